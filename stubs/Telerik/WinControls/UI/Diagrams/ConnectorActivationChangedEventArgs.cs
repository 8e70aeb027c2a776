// Part of the stand-in for the UI library's diagram: the data of a connector becoming active or inactive.
using System;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.WinControls.UI.Diagrams
{
    public class ConnectorActivationChangedEventArgs : EventArgs
    {
        public ConnectorActivationChangedEventArgs(IConnector connector)
        {
            this.Connector = connector;
        }

        public IConnector Connector { get; private set; }
    }
}
