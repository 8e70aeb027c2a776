// Part of the stand-in for the UI library's diagram: the canvas that holds the diagram's items and keeps each item's virtualization state.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI.Diagrams;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramSurface : Canvas
    {
        private static readonly ConditionalWeakTable<object, StrongBox<ItemVisibility>> ItemVisibilities = new ConditionalWeakTable<object, StrongBox<ItemVisibility>>();

        public static ItemVisibility GetItemVisibility(object item)
        {
            StrongBox<ItemVisibility> box;
            return ItemVisibilities.TryGetValue(item, out box) ? box.Value : ItemVisibility.Visible;
        }

        public static void SetItemVisibility(object item, ItemVisibility value)
        {
            ItemVisibilities.GetValue(item, i => new StrongBox<ItemVisibility>()).Value = value;
        }

        public override bool HitTest(System.Drawing.Point point)
        {
            return false;
        }
    }
}
