/*
 * Holds arbitrary content and mirrors it into the element tree. When the value changes, old
 * RadElement content is removed from Children and new RadElement content is added; any other
 * object is only stored.
 */
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.Design;

namespace Telerik.WinControls.UI.Diagrams
{
    public class ContentControl : FrameworkElement
    {
        private object content;

        public object Content
        {
            get
            {
                return this.content;
            }
            set
            {
                // Assigning the same reference again does nothing, so the child is never added
                // twice.
                if (this.content != value)
                {
                    if (this.content is RadElement)
                    {
                        this.Children.Remove((RadElement)this.content);
                    }

                    this.content = value;

                    if (this.content is RadElement)
                    {
                        this.Children.Add((RadElement)this.content);
                    }
                }
            }
        }
    }
}
