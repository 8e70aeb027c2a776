/*
 * Declares an empty attribute that can be applied only to an assembly.
 */
using System.Windows;

namespace System.Drawing
{
    [AttributeUsage(AttributeTargets.Assembly)]
    internal class AssemblyMarkerAttribute : Attribute
    {
    }
}
