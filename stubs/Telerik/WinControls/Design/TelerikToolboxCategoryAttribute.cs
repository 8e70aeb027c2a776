// Part of the stand-in for the UI library: design-time attribute: the toolbox tab a control appears on.
using System;

namespace Telerik.WinControls.Design
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TelerikToolboxCategoryAttribute : Attribute
    {
        public TelerikToolboxCategoryAttribute(string categoryTitle)
        {
            this.CategoryTitle = categoryTitle;
        }

        public string CategoryTitle { get; private set; }
    }
}
