// Part of the stand-in for the UI library (used by the diagram's settings pane): the element of a title bar. Children: 0 fill, 1 border, 2 the layout holding the icon (0), the system buttons (1: help, minimize, maximize, close) and the caption (2).
using Telerik.WinControls.Layouts;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    public class RadTitleBarElement : LightVisualElement
    {
        public RadTitleBarElement()
        {
            IconPrimitive = new ImagePrimitive();
            HelpButton = new RadImageButtonElement { Visibility = ElementVisibility.Collapsed };
            MinimizeButton = new RadImageButtonElement();
            MaximizeButton = new RadImageButtonElement();
            CloseButton = new RadImageButtonElement { Text = "\u2716" };
            SystemButtons = new StackLayoutPanel();
            SystemButtons.Children.Add(HelpButton);
            SystemButtons.Children.Add(MinimizeButton);
            SystemButtons.Children.Add(MaximizeButton);
            SystemButtons.Children.Add(CloseButton);
            TitlePrimitive = new TextPrimitive();
            var layout = new DockLayoutPanel();
            layout.Children.Add(IconPrimitive);
            layout.Children.Add(SystemButtons);
            layout.Children.Add(TitlePrimitive);
            Children.Add(new FillPrimitive());
            Children.Add(new BorderPrimitive());
            Children.Add(layout);
        }

        public ImagePrimitive IconPrimitive { get; }

        public TextPrimitive TitlePrimitive { get; }

        public StackLayoutPanel SystemButtons { get; }

        public RadImageButtonElement HelpButton { get; }

        public RadImageButtonElement MinimizeButton { get; }

        public RadImageButtonElement MaximizeButton { get; }

        public RadImageButtonElement CloseButton { get; }
    }
}
