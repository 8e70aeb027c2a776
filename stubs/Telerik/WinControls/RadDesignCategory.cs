// Part of the stand-in for the UI library: the property grid categories of the library's properties.
namespace Telerik.WinControls
{
    public static class RadDesignCategory
    {
        public const string ActionCategory = "Action";
        public const string AppearanceCategory = "Appearance";
        public const string BehaviorCategory = "Behavior";
        public const string DataCategory = "Data";
        public const string LayoutCategory = "Layout";
    }
}
