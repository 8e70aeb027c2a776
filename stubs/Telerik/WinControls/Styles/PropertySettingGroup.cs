// Part of the stand-in for the UI library: the style settings (own and from repositories) for one kind of element.
using System.Collections.Generic;

namespace Telerik.WinControls.Styles
{
    public class PropertySettingGroup
    {
        private readonly List<PropertySetting> propertySettings = new List<PropertySetting>();
        private readonly List<StyleRepository> repositories = new List<StyleRepository>();

        public List<PropertySetting> PropertySettings
        {
            get { return this.propertySettings; }
        }

        public List<StyleRepository> Repositories
        {
            get { return this.repositories; }
        }

        /// <summary>
        /// This stub applies the group to whatever element it is given, while the library's group
        /// first matches its selectors against the element.
        /// </summary>
        public void Apply(RadObject element)
        {
            foreach (StyleRepository repository in this.repositories)
            {
                foreach (PropertySetting setting in repository.Settings)
                {
                    setting.ApplyValue(element);
                }
            }

            foreach (PropertySetting setting in this.propertySettings)
            {
                setting.ApplyValue(element);
            }
        }
    }
}
