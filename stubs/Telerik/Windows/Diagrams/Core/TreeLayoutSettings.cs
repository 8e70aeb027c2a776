// Part of the stand-in for the UI library's diagram: the settings of a tree layout (kind, separations, roots, radial angles).
using System.Collections.Generic;

namespace Telerik.Windows.Diagrams.Core
{
    public class TreeLayoutSettings
    {
        public TreeLayoutSettings()
        {
            this.TreeLayoutType = TreeLayoutType.TreeDown;
            this.HorizontalSeparation = 90;
            this.VerticalSeparation = 50;
            this.UnderneathHorizontalOffset = 15;
            this.UnderneathVerticalSeparation = 15;
            this.UnderneathVerticalTopOffset = 15;
            this.TipOverTreeStartLevel = 1;
            this.RadialSeparation = 150;
            this.RadialFirstLEvelSeparation = 200;
            this.StartRadialAngle = 0;
            this.EndRadialAngle = 360;
            this.ComponentsGridWidth = 1500;
            this.TotalMargin = new Size(50, 50);
            this.ComponentMargin = new Size(50, 50);
            this.IgnoreInvisible = true;
            this.Roots = new List<IShape>();
        }

        public TreeLayoutType TreeLayoutType { get; set; }

        public double HorizontalSeparation { get; set; }

        public double VerticalSeparation { get; set; }

        public double UnderneathHorizontalOffset { get; set; }

        public double UnderneathVerticalSeparation { get; set; }

        public double UnderneathVerticalTopOffset { get; set; }

        public int TipOverTreeStartLevel { get; set; }

        public double RadialSeparation { get; set; }

        public double RadialFirstLEvelSeparation { get; set; }

        public double StartRadialAngle { get; set; }

        public double EndRadialAngle { get; set; }

        public bool KeepComponentsInOneRadialLayout { get; set; }

        public double ComponentsGridWidth { get; set; }

        public Size TotalMargin { get; set; }

        public Size ComponentMargin { get; set; }

        public bool IgnoreContainers { get; set; }

        public bool IgnoreInvisible { get; set; }

        public bool LayoutContainerChildren { get; set; }

        public bool AnimateTransitions { get; set; }

        public IList<IShape> Roots { get; private set; }
    }
}
