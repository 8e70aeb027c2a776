// Part of the stand-in for the UI library: compares typed text with an item text in keyboard search.
namespace Telerik.WinControls.UI
{
    public interface IFindStringComparer
    {
        bool Compare(string x, string y);
    }
}
