/*
 * Gives a command a display text and a name on top of RoutedCommand, which here adds only the
 * CanExecuteChanged event that ICommand requires. The parameterless constructor starts both
 * strings empty, and the other constructor stores the given text and name as passed.
 */
using System;

namespace Telerik.WinControls.Diagram.Input
{
    public partial class RoutedCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;
    }

    public class RoutedUICommand : RoutedCommand
    {
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Only this setter refuses null; Name accepts any value, null included.
        /// </summary>
        public string Text
        {
            get
            {
                if (_text == null)
                {
                    _text = GetText();
                }
                return _text;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException("value"); }
                _text = value;
            }
        }

        public RoutedUICommand()
        {
            _text = String.Empty;
            _name = String.Empty;
        }

        public RoutedUICommand(string text, string name, Type ownerType)
        {
            _text = text;
            _name = name;
        }

        #region private
        private string GetText()
        {
            return _text;
        }
        #endregion
        private string _text;
        private string _name;
    }
}
