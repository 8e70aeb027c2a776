// Part of the stand-in for the UI library: a keyboard shortcut (modifier keys and a sequence of keys).
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls.Commands
{
    public class RadShortcut
    {
        public RadShortcut(Keys modifiers, params Keys[] mappings)
        {
            Modifiers = modifiers;
            KeyMappings = mappings;
        }

        public Keys Modifiers { get; }

        public Keys[] KeyMappings { get; }

        /// <summary>The same modifiers and the whole key sequence.</summary>
        public bool IsShortcutCombination(Keys modifiers, params Keys[] mappings) => modifiers == Modifiers && mappings.SequenceEqual(KeyMappings);

        /// <summary>The same modifiers and the start of the key sequence.</summary>
        public bool IsPartialShortcutCombination(Keys modifiers, params Keys[] mappings) =>
            modifiers == Modifiers && mappings.Length <= KeyMappings.Length && mappings.SequenceEqual(KeyMappings.Take(mappings.Length));

        public bool IsMappingKey(Keys key) => KeyMappings.Contains(key);
    }
}
