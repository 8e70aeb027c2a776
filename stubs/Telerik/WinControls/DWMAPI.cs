// Part of the stand-in for the UI library: the desktop composition facts it asks for (there is no desktop window manager composition here).
namespace Telerik.WinControls
{
    public static class DWMAPI
    {
        public static bool IsCompositionEnabled => false;
    }
}
