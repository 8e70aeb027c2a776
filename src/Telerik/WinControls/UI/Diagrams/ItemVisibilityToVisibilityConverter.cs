/*
 * Maps the diagram's ItemVisibility values to ElementVisibility and back. The mapping is not
 * symmetric. Convert turns Virtualized into Collapsed, and ConvertBack turns Hidden into
 * Collapsed, so Virtualized round-trips to Collapsed. Values of any other type, or enum values
 * missing from a switch, are returned unchanged. The targetType, parameter and culture arguments
 * are ignored.
 */
using System;
using telerik = Telerik.Windows;
using Telerik.Windows.Diagrams.Core;
using System.Globalization;

namespace Telerik.WinControls.UI.Diagrams
{
    public class ItemVisibilityToVisibilityConverter
    {
        /// <summary>
        /// Creates the shared Instance once, before first use. The setter is public, so callers can
        /// replace it.
        /// </summary>
        static ItemVisibilityToVisibilityConverter()
        {
            ItemVisibilityToVisibilityConverter.Instance = new ItemVisibilityToVisibilityConverter();
        }

        public static ItemVisibilityToVisibilityConverter Instance { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ItemVisibility)
            {
                ItemVisibility itemVisibility = (ItemVisibility)value;

                switch (itemVisibility)
                {
                    case ItemVisibility.Collapsed:
                        return ElementVisibility.Collapsed;
                    case ItemVisibility.Visible:
                        return ElementVisibility.Visible;
                    // A virtualized item is treated like a collapsed one, so it takes no layout
                    // space.
                    case ItemVisibility.Virtualized:
                        return ElementVisibility.Collapsed;
                }
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ElementVisibility)
            {
                var visiblity = (ElementVisibility)value;
                switch (visiblity)
                {
                    case ElementVisibility.Collapsed:
                        return ItemVisibility.Collapsed;
                    // ElementVisibility has a Hidden state that ItemVisibility lacks, so Hidden
                    // maps to Collapsed.
                    case ElementVisibility.Hidden:
                        return ItemVisibility.Collapsed;
                    case ElementVisibility.Visible:
                        return ItemVisibility.Visible;
                }
            }

            return value;
        }
    }
}
