// Part of the stand-in for the UI library: a named command that can be run with settings.
namespace Telerik.WinControls.Commands
{
    public abstract class CommandBase
    {
        public string Name { get; set; }

        public virtual bool CanExecute(object parameter) => true;

        public abstract object Execute(params object[] settings);
    }
}
