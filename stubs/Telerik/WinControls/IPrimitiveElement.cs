// Part of the stand-in for the UI library: the element a painter draws for (its size, font and shape).
using System.Drawing;

namespace Telerik.WinControls
{
    public interface IPrimitiveElement
    {
        Size Size { get; }

        Font Font { get; }

        ElementShape GetCurrentShape();
    }
}
