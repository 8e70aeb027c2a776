// Part of the stand-in for the UI library: shows element shapes in the property grid.
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class ElementShapeConverter : ExpandableObjectConverter
    {
    }
}
