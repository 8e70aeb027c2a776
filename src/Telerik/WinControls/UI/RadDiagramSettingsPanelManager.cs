/*
 * Hides the diagram element's settings pane when the mouse wheel turns or a mouse button goes
 * down, since both notification methods call one method that hides the pane only if the element
 * has one.
 */
using System.Runtime.CompilerServices;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI
{
    class RadDiagramSettingsPanelManager
    {
        private readonly RadDiagramElement radDiagramElement;


        public RadDiagramSettingsPanelManager(RadDiagramElement radDiagramElement)
        {
            this.radDiagramElement = radDiagramElement;
        }

        internal void RegisterMouseWheel()
        {
            this.HideSettingsPanel();
        }

        internal void RegisterMousButtonDown()
        {
            this.HideSettingsPanel();
        }

        public void HideSettingsPanel()
        {

            if (this.radDiagramElement.SettingsPane != null)
            {
                this.radDiagramElement.SettingsPane.Hide();
            }
        }
    }
}
