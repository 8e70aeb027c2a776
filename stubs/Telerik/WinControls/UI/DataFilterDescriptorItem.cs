// Part of the stand-in for the UI library: a property a data filter offers, with its type and shown name.
using System;

namespace Telerik.WinControls.UI
{
    public class DataFilterDescriptorItem
    {
        public DataFilterDescriptorItem() { }

        public DataFilterDescriptorItem(string descriptorName, Type descriptorType)
        {
            DescriptorName = descriptorName;
            DescriptorType = descriptorType;
        }

        public string DescriptorName { get; set; }

        public Type DescriptorType { get; set; }

        public string DisplayName { get; set; }
    }
}
