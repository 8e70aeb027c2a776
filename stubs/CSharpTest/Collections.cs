// Stands in for the namespace CSharpTest.Net.Collections: the program only imports it (using lines) and calls none of its types.
namespace CSharpTest.Net.Collections
{
    internal static class NamespaceMarker
    {
    }
}
