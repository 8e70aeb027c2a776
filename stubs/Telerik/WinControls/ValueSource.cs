// Part of the stand-in for the UI library: where a property's current value comes from.
namespace Telerik.WinControls
{
    public enum ValueSource
    {
        Unknown,
        DefaultValue,
        Inherited,
        DefaultValueOverride,
        Style,
        Local,
        PropertyBinding,
        LocalFromBinding,
        Animation
    }
}
