/*
 * Subclasses the scrollable panel container without adding behavior, hiding it from the toolbox
 * and naming its design-time designer.
 */
namespace Telerik.WinControls.UI
{
    using System;
    using System.ComponentModel;
    using Telerik.WinControls;

    [ToolboxItem(false),
    Designer("Telerik.WinControls.UI.Design.DataEntryScrollablePanelContainerDesigner, Telerik.WinControls.UI.Design, Version=2018.3.1016.40, Culture=neutral, PublicKeyToken=5bb2a467cbec794e")]
    public class DataEntryScrollablePanelContainer : RadScrollablePanelContainer
    {
        /// <summary>
        /// Passes null to the base constructor in place of an owning scrollable panel.
        /// </summary>
        public DataEntryScrollablePanelContainer()
            : base(null)
        {
        }

        /// <summary>
        /// Forwards the given owning panel unchanged to the base constructor.
        /// </summary>
        public DataEntryScrollablePanelContainer(RadScrollablePanel parentPanel)
            : base(parentPanel)
        {
        }
    }
}
