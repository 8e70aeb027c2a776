using System.Collections.Generic;

using System.Windows.Forms;
using Telerik.WinControls.Commands;
using System;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI.Docking {
    /// <summary>
    /// Serves as a base class for all RadDock related commands. Use it whenever you want to create your own RadDock command to be 
    /// invoked from a menu, a toolstrip or a keyboard shortcut.
    /// </summary>
    public abstract class RadDockCommand : CommandBase {
        /// <summary>
        /// The list is created once and handed out directly by Shortcuts, so callers add and remove
        /// shortcuts on it.
        /// </summary>
        private List<RadShortcut> shortcuts;

        /// <summary>
        /// Creates a new instance of <see cref="RadDockCommand">RadDockCommand</see>.
        /// </summary>
        public RadDockCommand() {
            this.shortcuts = new List<RadShortcut>();
        }

        /// <summary>
        /// Resolves whether the command can be executed by certain parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if the supplied parameter is a valid RadDock, otherwise false.</returns>
        public override bool CanExecute(object parameter) {
            RadDock dock = parameter as RadDock;
            if (dock == null) {
                return false;
            }

            // The command runs only while the active form is the dock's own form, or a floating
            // window or auto-hide popup that belongs to this dock. Form.ActiveForm is null while
            // another application has focus.
            Form dockParentForm = dock.FindForm();
            Form currentActiveForm = Form.ActiveForm;

            if (currentActiveForm == dockParentForm) {
                return true;
            }

            FloatingWindow floatingWindow = currentActiveForm as FloatingWindow;
            if (floatingWindow != null && floatingWindow.DockManager == dock) {
                return true;
            }

            AutoHidePopup autoHidePopup = currentActiveForm as AutoHidePopup;
            if (autoHidePopup != null && autoHidePopup.DockManager == dock) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the supplied parameters correspond to at least one of the internal shortcut mappings for the current command.
        /// </summary>
        /// <param name="modifiers">The shortcut modifiers</param>
        /// <param name="mappings">The shortcut mappings</param>
        /// <returns>True if the supplied parameters match the current command shortcuts, otherwise false.</returns>
        public bool IsShortcut(Keys modifiers, params Keys[] mappings){
            // With no shortcuts the result is false. Otherwise it is true when any
            // registered shortcut matches, and the first match ends the loop.
            if (shortcuts.Count == 0) {
                return false;
            }
            bool isShortcutCombination = false;
            foreach (RadShortcut shortcut in shortcuts) {
                if (shortcut.IsShortcutCombination(modifiers, mappings)) {
                    isShortcutCombination = true;
                    break;
                }
            }
            return isShortcutCombination;
        }

        /// <summary>
        /// Checks whether the specified key represents at least one of the mapping keys in all the registered shortcuts
        /// for the current command.
        /// </summary>
        /// <param name="key">The key value to check</param>
        /// <returns>True if the supplied key is one of the mapping keys otherwise false.</returns>
        public bool IsMappingKey(Keys key) {
            // This follows the same rule: false when the list is empty, true when any
            // shortcut treats the key as a mapping key.
            if (this.shortcuts.Count == 0) {
                return false;
            }
            bool isMappingKey = false;
            foreach (RadShortcut shortcut in this.shortcuts) {
                if (shortcut.IsMappingKey(key)) {
                    isMappingKey = true;
                    break;
                }
            }
            return isMappingKey;
        }

        /// <summary>
        /// Gets whether the currently pressed shortcut combination is part of one of the current command shortcut combinations.
        /// </summary>
        /// <param name="modifiers">The shortcut modifiers</param>
        /// <param name="mappings">The shortcut mappings</param>
        /// <returns>True if the currently pressed shortcut combination is part of a valid shortcut combination, otherwise false</returns>
        public bool IsPartialShortcut(Keys modifiers, params Keys[] mappings) {
            // This follows the same rule: true when the pressed keys are a partial
            // combination of any registered shortcut.
            if (shortcuts.Count == 0) {
                return false;
            }
            bool isPartialShortcut = false;
            foreach (RadShortcut shortcut in shortcuts) {
                if (shortcut.IsPartialShortcutCombination(modifiers, mappings)) {
                    isPartialShortcut = true;
                    break;
                }
            }
            return isPartialShortcut;
        }

        /// <summary>
        /// Gets the shortcuts used by the command.
        /// </summary>
        public List<RadShortcut> Shortcuts {
            get {
                return this.shortcuts;
            }
        }
    }

    /// <summary>
    /// Represents a command used for activating the next document. Should be invoked in order to imitate the following 
    /// key sequence <seealso cref="Keys.Control"/>+<seealso cref="Keys.F6"/>
    /// </summary>
    class NextDocumentCommand : RadDockCommand {
        /// <summary>
        /// Initializes a new instance of the <see cref="NextDocumentCommand"/> class.
        /// </summary>
        public NextDocumentCommand() {
            // Ctrl+F6 is the only shortcut registered for this command.
            this.Shortcuts.Add(new RadShortcut(Keys.Control, Keys.F6));
            this.Name = PredefinedCommandNames.NextDocument;
        }

        /// <summary>
        /// Executes the current command with the supplied parameters.
        /// </summary>
        /// <param name="settings">An array containing the execution settings. In this particular case, only one argument should be supplied representing
        /// the contenxt in which the command is executed. This context should be a valid RadDock instance.</param>
        public override object Execute(params object[] settings) {
            // settings[0] must be a RadDock. An empty array throws before this check, and any
            // other type throws ArgumentNullException.
            RadDock dock = settings[0] as RadDock;
            if (dock == null) {
                throw new ArgumentNullException("DockManager");
            }
            dock.DocumentManager.ActivateNextDocument();
            // The command has no result, so null is always returned.
            return null;
        }
    }

    /// <summary>
    /// Represents a collection of string constants representing the command names of the predefine RadDock commands.
    /// </summary>
    public static class PredefinedCommandNames {
        /// <summary>
        /// Represents the command name of the DisplayQuickNavigatorCommand.
        /// </summary>
        public static readonly string DisplayQuickNavigator = "DisplayQuickNavigator";

        /// <summary>
        /// Represents the command name of the CloseActiveDocumentCommand.
        /// </summary>
        public static readonly string CloseActiveDocument = "CloseActiveDocument";

        /// <summary>
        /// Represents the command name of the NextDocumentCommand.
        /// </summary>
        public static readonly string NextDocument = "NextDocument";

        /// <summary>
        /// Represents the command name of the PreviousDocumentCommand.
        /// </summary>
        public static readonly string PreviousDocument = "PreviousDocument";
    }
}
