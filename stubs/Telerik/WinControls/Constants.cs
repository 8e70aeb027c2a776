// Part of the stand-in for the UI library: the window message numbers it reads.
namespace Telerik.WinControls
{
    public static class Constants
    {
        public const int WM_KILLFOCUS = 0x0008;
        public const int WM_KEYDOWN = 0x0100;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_NCLBUTTONUP = 0x00A2;
    }
}
