// Part of the stand-in for the UI library's diagram: a list of render transforms applied in turn (scale, rotation, translation).
using System.Collections.Generic;

namespace Telerik.WinControls.UI.Diagrams
{
    public class TransformGroup : Transform
    {
        public TransformGroup()
        {
            this.Children = new List<Transform>();
        }

        public List<Transform> Children { get; private set; }

        public override Matrix Value
        {
            get
            {
                Matrix matrix = Matrix.Identity;
                foreach (Transform child in this.Children)
                {
                    if (child != null)
                    {
                        matrix = matrix * child.Value;
                    }
                }

                return matrix;
            }
        }

        public void EnsureTransforms()
        {
            while (this.Children.Count < 3)
            {
                this.Children.Add(null);
            }

            if (!(this.Children[0] is ScaleTransform))
            {
                this.Children[0] = new ScaleTransform();
            }

            if (!(this.Children[1] is RotateTransform))
            {
                this.Children[1] = new RotateTransform();
            }

            if (!(this.Children[2] is TranslateTransform))
            {
                this.Children[2] = new TranslateTransform();
            }
        }
    }
}
