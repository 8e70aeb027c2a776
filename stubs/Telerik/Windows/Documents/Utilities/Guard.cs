// Part of the stand-in for the UI library's PDF document model: argument checks.
using System;

namespace Telerik.Windows.Documents.Utilities
{
    internal static class Guard
    {
        public static void ThrowExceptionIfNull<T>(T param, string paramName)
        {
            if (param == null)
            {
                throw new ArgumentNullException(paramName);
            }
        }
    }
}
