// Part of the stand-in for the UI library's diagram: the texts of the argument errors of the extension helpers.
namespace Telerik.Windows.Diagrams.Core
{
    public static class Format
    {
        public static string ExtensionUsed(string extension)
        {
            return "The " + extension + " extension was called on a null value.";
        }

        public static string NullFor(string name)
        {
            return "The " + name + " may not be null.";
        }
    }
}
