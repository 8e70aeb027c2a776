/*
 * Pairs error content with an exception; only this class can assign either.
 */
using System;
namespace Telerik.WinControls.Diagrams
{
    public class ValidationError
    {
        public object ErrorContent { get; private set; }

        public Exception Exception { get; private set; }
    }
}
