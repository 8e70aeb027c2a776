// Part of the stand-in for the UI library: what an item shows, its image, its text or both.
namespace Telerik.WinControls
{
    public enum DisplayStyle
    {
        None,
        Image,
        Text,
        ImageAndText
    }
}
