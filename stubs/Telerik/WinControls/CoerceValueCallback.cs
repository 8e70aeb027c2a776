// Part of the stand-in for the UI library: a callback that corrects a value before it is stored.
namespace Telerik.WinControls
{
    public delegate object CoerceValueCallback(RadObject d, object baseValue);
}
