// Stands in for the provisioning namespaces of OfficeDevPnP.Core: the program names them in using directives
// only and calls nothing in them, so each holds just a marker for the namespace to exist.
namespace OfficeDevPnP.Core.Framework.Provisioning { internal static class NamespaceMarker { } }
namespace OfficeDevPnP.Core.Framework.Provisioning.ObjectHandlers { internal static class NamespaceMarker { } }
namespace OfficeDevPnP.Core.Framework.Provisioning.Providers { internal static class NamespaceMarker { } }
namespace OfficeDevPnP.Core.Framework.Provisioning.Providers.Xml { internal static class NamespaceMarker { } }
