// Part of the stand-in for the UI library's PDF document model: a font named by a document.
namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    public class FontBase
    {
        public FontBase(string fontName)
        {
            this.FontName = fontName;
        }

        public string FontName { get; private set; }
    }
}
