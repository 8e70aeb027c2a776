// Part of the stand-in for the UI library: the style of an element: the groups of settings applied to it.
using System.Collections.Generic;

namespace Telerik.WinControls.Styles
{
    public class StyleSheet
    {
        private readonly List<PropertySettingGroup> groups = new List<PropertySettingGroup>();

        public List<PropertySettingGroup> PropertySettingGroups
        {
            get { return this.groups; }
        }

        public void Apply(RadObject element, bool initializing)
        {
            foreach (PropertySettingGroup group in this.groups)
            {
                group.Apply(element);
            }
        }
    }
}
