// Part of the stand-in for the UI library: a named set of style settings that groups can share.
using System.Collections.Generic;

namespace Telerik.WinControls.Styles
{
    public class StyleRepository
    {
        private readonly List<PropertySetting> settings = new List<PropertySetting>();

        public string Key { get; set; }

        public string ItemType { get; set; }

        public string Name { get; set; }

        public List<PropertySetting> Settings
        {
            get { return this.settings; }
        }
    }
}
