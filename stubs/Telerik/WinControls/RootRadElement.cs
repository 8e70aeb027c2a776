// Part of the stand-in for the UI library: the root of a control's element tree.
namespace Telerik.WinControls
{
    public class RootRadElement : RadItem
    {
        public RootRadElement()
        {
            this.ShouldHandleMouseInput = false;
        }

        public string ThemeName
        {
            get { return this.ElementTree != null ? this.ElementTree.ThemeName : string.Empty; }
        }
    }
}
