// Part of the stand-in for the UI library: the tab strip of tool windows, with a caption to drag it by.
namespace Telerik.WinControls.UI.Docking
{
    public class ToolTabStrip : DockTabStrip
    {
        public ToolTabStrip(RadDock dockManager) : base(dockManager)
        {
            Controls.Add(CaptionElement);
            StartDragFrom(CaptionElement, () => this);
        }

        public ToolWindowCaptionElement CaptionElement { get; } = new ToolWindowCaptionElement();

        protected override void OnActiveWindowChanged()
        {
            base.OnActiveWindowChanged();
            CaptionElement.Text = ActiveWindow?.Text;
        }
    }
}
