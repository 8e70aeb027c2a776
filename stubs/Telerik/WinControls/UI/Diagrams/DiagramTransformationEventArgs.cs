// Part of the stand-in for the UI library's diagram: the data of a pan or zoom of the diagram surface.
using System;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class DiagramTransformationEventArgs : EventArgs
    {
        private readonly DiagramTransformationService service;

        public DiagramTransformationEventArgs(DiagramTransformationType transformationType, bool isAsync, DiagramTransformationService service)
        {
            this.TransformationType = transformationType;
            this.IsAsync = isAsync;
            this.service = service;
        }

        public DiagramTransformationType TransformationType { get; private set; }

        public bool IsAsync { get; private set; }

        public Rect FromTransformedToBase(Rect rect)
        {
            Point topLeft = this.service.TransformToOriginal(new Point(rect.Left, rect.Top));
            Point bottomRight = this.service.TransformToOriginal(new Point(rect.Right, rect.Bottom));
            return new Rect(topLeft, bottomRight);
        }
    }
}
