// Part of the stand-in for the UI library's diagram: reads the saved values of the diagram's elements.
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    public static class SerializationExtensions
    {
        public static bool GetBoolean(string value)
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }
    }
}
