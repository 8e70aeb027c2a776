// Part of the stand-in for the UI library's PDF viewer: the slant of a font (the framework's own is not on this platform).
namespace System.Windows
{
    public struct FontStyle
    {
        private readonly int style;

        private FontStyle(int style)
        {
            this.style = style;
        }

        public static FontStyle Normal
        {
            get { return new FontStyle(0); }
        }

        public static FontStyle Italic
        {
            get { return new FontStyle(1); }
        }

        public override string ToString()
        {
            return this.style == 0 ? "Normal" : "Italic";
        }
    }
}
