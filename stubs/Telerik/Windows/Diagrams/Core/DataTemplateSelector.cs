// Part of the stand-in for the UI library's diagram: picks the template for an item.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class DataTemplateSelector
    {
    }
}
