/*
 * Panel that reports a hit for every point, including its empty areas.
 */
using System.Drawing;

namespace Telerik.WinControls.UI
{
    internal class HitTestablePanel : Diagrams.Panel
    {
        public override bool HitTest(Point point)
        {
            return true;
        }
    }
}
