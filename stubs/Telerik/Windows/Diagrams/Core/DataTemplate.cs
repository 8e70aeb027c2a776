// Part of the stand-in for the UI library's diagram: a template for an item's content.
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class DataTemplate
    {
    }
}
