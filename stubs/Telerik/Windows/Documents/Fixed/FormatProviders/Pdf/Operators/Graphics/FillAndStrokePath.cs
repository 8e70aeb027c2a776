// Part of the stand-in for the UI library's PDF document model: the "B" operator.
using Telerik.Windows.Documents.Fixed.Model.Graphics;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Operators.Graphics
{
    internal class FillAndStrokePath : PaintPathBase
    {
        public override string Name
        {
            get { return "B"; }
        }

        protected override bool IsFilled
        {
            get { return true; }
        }

        protected override bool IsStroked
        {
            get { return true; }
        }

        protected override FillRule FillRule
        {
            get { return FillRule.Nonzero; }
        }
    }
}
