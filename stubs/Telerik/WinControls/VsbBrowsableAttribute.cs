// Part of the stand-in for the UI library: design-time attribute: whether the visual style builder shows a property.
using System;

namespace Telerik.WinControls
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class VsbBrowsableAttribute : Attribute
    {
        public VsbBrowsableAttribute(bool browsable)
        {
            this.Browsable = browsable;
        }

        public bool Browsable { get; private set; }
    }
}
