// Part of the stand-in for the UI library's PDF document model: draws text blocks into drawn content.
using System.Windows;
using Telerik.Windows.Documents.Fixed.Model.Editing.Flow;
using Telerik.Windows.Documents.Fixed.Model.Resources;

namespace Telerik.Windows.Documents.Fixed.Model.Editing
{
    // Kept for the signature look, which signing needs; signing is not supported, so nothing is drawn.
    public class FixedContentEditor
    {
        public FixedContentEditor(FormSource target)
        {
            this.Target = target;
        }

        public FormSource Target { get; private set; }

        public void DrawBlock(Block block, Size size)
        {
        }
    }
}
