/*
 * Event data for the two command steps. ExecutedRoutedEventArgs carries the command and its
 * parameter to an Executed handler. CanExecuteRoutedEventArgs carries the same pair plus two flags
 * that a CanExecute handler sets to report back. Both constructors are internal, so only code in
 * this assembly creates them, and both throw on a null command while allowing a null parameter.
 */
using System;

namespace Telerik.WinControls.Diagram.Input
{
    public sealed class ExecutedRoutedEventArgs : EventArgs
    {
        public ICommand Command
        {
            get
            {
                return _command;
            }
        }

        public object Parameter
        {
            get
            {
                return _parameter;
            }
        }

        internal ExecutedRoutedEventArgs(ICommand command, object parameter)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            _command = command;
            _parameter = parameter;
        }

        #region value
        private ICommand _command;
        private object _parameter;
        #endregion value
    }

    public sealed class CanExecuteRoutedEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false, so the command reads as not executable unless a handler sets this to true.
        /// </summary>
        public bool CanExecute
        {
            get { return _canExecute; }
            set { _canExecute = value; }
        }

        public ICommand Command
        {
            get
            {
                return _command;
            }
        }

        /// <summary>
        /// Also starts false and is only stored here; the code that raised the event reads it
        /// afterwards.
        /// </summary>
        public bool ContinueRouting
        {
            get
            {
                return _continueRouting;
            }
            set
            {
                _continueRouting = value;
            }
        }

        public object Parameter
        {
            get
            {
                return _parameter;
            }
        }

        internal CanExecuteRoutedEventArgs(ICommand command, object parameter)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            _command = command;
            _parameter = parameter;
        }

        #region value

        private ICommand _command;
        private object _parameter;
        private bool _canExecute;
        private bool _continueRouting;

        #endregion value
    }
}
