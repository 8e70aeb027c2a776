// Part of the stand-in for the UI library: design-time attribute: names the property holding the image list an image index or key refers to.
using System;

namespace Telerik.WinControls
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class RelatedImageListAttribute : Attribute
    {
        public RelatedImageListAttribute(string imageListPropertyName)
        {
            this.ImageListPropertyName = imageListPropertyName;
        }

        public string ImageListPropertyName { get; private set; }
    }
}
