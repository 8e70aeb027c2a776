// Part of the stand-in for the UI library: a style's value for one property.
namespace Telerik.WinControls.Styles
{
    public interface IPropertySetting
    {
        RadProperty Property { get; set; }

        object GetCurrentValue(RadObject forObject);
    }
}
