// Stands in for Aspose.Diagram.Vba: the types the program names. The stand-in reads no VBA project
// (Diagram.VbaProject is null), so no module is ever listed.
using System.Collections.Generic;

namespace Aspose.Diagram.Vba
{
    public class VbaProject
    {
        public List<VbaModule> Modules { get; } = new List<VbaModule>();
    }

    public class VbaModule
    {
        public string Codes { get; set; }
    }
}
