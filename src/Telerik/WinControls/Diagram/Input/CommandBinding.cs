/*
 * Binds one command to the handlers that decide whether it can run and that run it. Handlers are
 * attached through the CanExecute and Executed events, whose accessors fold them into two private
 * multicast delegates. The internal OnCanExecute and OnExecuted methods then invoke those
 * delegates with the caller's sender and arguments. The shorter constructors pass through the
 * three-argument one, so every constructor except the parameterless one requires a command.
 */
using System;

namespace Telerik.WinControls.Diagram.Input
{
    public class CommandBinding
    {
        #region value
        private ICommand _command;
        /// <summary>
        /// Combined multicast delegates behind the CanExecute and Executed events; each is null
        /// while no handler is attached.
        /// </summary>
        private CanExecuteRoutedEventHandler canExecuteHandler;
        private ExecutedRoutedEventHandler executedHandler;
        #endregion value

        #region methods

        /// <summary>
        /// The setter rejects null, but the parameterless constructor leaves the field null until
        /// this is set.
        /// </summary>
        public ICommand Command
        {
            get { return _command; }
            set
            {
               if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _command = value;
            }
        }

        public CommandBinding() { }

        public CommandBinding(ICommand command)
            : this(command, null, null)
        {
        }

        public CommandBinding(ICommand command, ExecutedRoutedEventHandler executed)
            : this(command, executed, null)
        {
        }

        /// <summary>
        /// Null handlers are skipped, so passing only a command leaves both delegates null.
        /// </summary>
        public CommandBinding(ICommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            _command = command;
            if (executed != null)
            {
                this.Executed += executed;
            }
            if (canExecute != null)
            {
                this.CanExecute += canExecute;
            }
        }

        private bool CheckCanExecute(object sender, ExecutedRoutedEventArgs e)
        {
            return true;
        }

        /// <summary>
        /// Invokes the delegate directly, so a CanExecute handler must be attached before this is
        /// called; attached handlers run in the order they were added and can write their answer
        /// into e.
        /// </summary>
        internal void OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            canExecuteHandler(sender, e);
        }

        /// <summary>
        /// As with OnCanExecute, at least one Executed handler must be attached first.
        /// </summary>
        internal void OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            executedHandler(sender, e);
        }

        /// <summary>
        /// Delegate.Combine appends the handler, so adding the same one twice makes it run twice;
        /// Delegate.Remove drops its last occurrence, and removing the final handler sets the field
        /// back to null.
        /// </summary>
        public event CanExecuteRoutedEventHandler CanExecute
        {
            add
            {
                this.canExecuteHandler = (CanExecuteRoutedEventHandler)Delegate.Combine(this.canExecuteHandler, value);
            }
            remove
            {
                this.canExecuteHandler = (CanExecuteRoutedEventHandler)Delegate.Remove(this.canExecuteHandler, value);
            }
        }

        public event ExecutedRoutedEventHandler Executed
        {
            add
            {
                this.executedHandler = (ExecutedRoutedEventHandler)Delegate.Combine(this.executedHandler, value);
            }
            remove
            {
                this.executedHandler = (ExecutedRoutedEventHandler)Delegate.Remove(this.executedHandler, value);
            }
        }

        #endregion methods
    }
}
