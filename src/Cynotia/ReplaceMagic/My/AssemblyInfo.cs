using System.Reflection;

[assembly: AssemblyDescription("Finds documents, lists the links inside them and replaces text and links in them.")]
[assembly: AssemblyCopyright("Copyright ©")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
