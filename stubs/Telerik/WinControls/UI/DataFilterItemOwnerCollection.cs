// Part of the stand-in for the UI library: the properties a data filter offers.
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    public class DataFilterItemOwnerCollection : Collection<DataFilterDescriptorItem>
    {
    }
}
