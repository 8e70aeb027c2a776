// Lets the tests reach the library's internal types (the PDF document model stand-in and the fragments are internal).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
