// Stands in for Aspose.Diagram.Vba: the module texts of the diagram's VBA project (a compound file), read
// through NPOI's macro reader. Writing a module text back is not supported and says so.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Diagram.Vba
{
    public class VbaProject
    {
        public List<VbaModule> Modules { get; } = new List<VbaModule>();

        internal static VbaProject Read(byte[] compoundFile)
        {
            if (compoundFile == null)
                return null;
            var project = new VbaProject();
            try
            {
                var reader = new NPOI.POIFS.Macros.VBAMacroReader(new NPOI.POIFS.FileSystem.NPOIFSFileSystem(new MemoryStream(compoundFile)));
                foreach (KeyValuePair<string, string> module in reader.ReadMacros())
                    project.Modules.Add(new VbaModule(module.Value));
            }
            catch (Exception)
            {
                return null; // a project that can't be read is left alone, the rest of the diagram is still worked on
            }
            return project;
        }
    }

    public class VbaModule
    {
        private readonly string m_codes;

        internal VbaModule(string codes)
        {
            m_codes = codes;
        }

        public string Codes
        {
            get => m_codes;
            set => throw new NotSupportedException("VBA module text can be read but not written.");
        }
    }
}
