/*
 * Describes a routed event by name, handler type, owner type and routing strategy; only this class
 * can set these values.
 */
using System;

namespace Telerik.WinControls.UI.Diagrams
{
    public sealed class RoutedEvent
    {
        public Type HandlerType { get; private set; }
        public string Name { get; private set; }
        public Type OwnerType { get; private set; }
        public RoutingStrategy RoutingStrategy { get; private set; }
    }
}
