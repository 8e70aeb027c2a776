// Part of the stand-in for the UI library: a width and how many items have it.
namespace Telerik.WinControls.UI
{
    public struct WidthCountPair
    {
        public WidthCountPair(int width, int count)
        {
            this.Width = width;
            this.Count = count;
        }

        public int Width { get; set; }

        public int Count { get; set; }
    }
}
