// Part of the stand-in for the UI library's diagram: an interface the diagram's elements are used through.
using System;
using System.Collections;
using System.Collections.Generic;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public interface ISupportDrop
    {
    }
}
