// Part of the stand-in for the UI library's diagram: a command that tells when whether it can run changes.
using System;

namespace Telerik.WinControls.Diagram.Input
{
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;
    }
}
