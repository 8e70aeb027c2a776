// Part of the stand-in for the UI library's diagram: the members of the diagram item that its pieces use but do not hold.
using System.Linq;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public abstract partial class RadDiagramItem
    {
        /// <summary>
        /// Turns the item's connectors on or off for new connections, as the diagram's setting says.
        /// </summary>
        public bool IsRotatable
        {
            get { return true; }
        }

        public void ToggleConnectorsManipulation(bool isEnabled)
        {
            this.IsConnectorsManipulationEnabled = isEnabled;
            var shape = this as IShape;
            if (!isEnabled && shape != null)
            {
                foreach (IConnector connector in shape.Connectors.Where(c => c.IsActive).ToList())
                {
                    connector.IsActive = false;
                }
            }
        }
    }
}
