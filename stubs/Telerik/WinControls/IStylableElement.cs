// Part of the stand-in for the UI library: a stylable node with a class, a theme role and a visual state.
namespace Telerik.WinControls
{
    public interface IStylableElement : IStylableNode
    {
        string Class { get; }

        string ThemeRole { get; set; }

        string VisualState { get; set; }
    }
}
