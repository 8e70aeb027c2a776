// Part of the stand-in for the UI library's PDF document model: drawn content made for a signature's look.
using System.Windows;

namespace Telerik.Windows.Documents.Fixed.Model.Resources
{
    public class FormSource
    {
        public Size Size { get; set; }
    }
}
