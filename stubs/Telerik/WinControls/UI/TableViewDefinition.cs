// Part of the stand-in for the UI library: the plain table layout of a grid (the only one it has).
namespace Telerik.WinControls.UI
{
    public class TableViewDefinition
    {
    }
}
