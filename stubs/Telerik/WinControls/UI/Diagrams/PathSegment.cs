// Part of the stand-in for the UI library's diagram: the base of the segments of a path figure.
using System;
using System.Collections.Generic;

namespace Telerik.WinControls.UI.Diagrams
{
    public class PathSegment
    {
    }
}
