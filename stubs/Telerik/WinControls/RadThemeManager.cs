// Part of the stand-in for the UI library: the component that loads themes onto a form; themes are not drawn here, so it only keeps the names it is given.
using System.Collections.Generic;
using System.ComponentModel;

namespace Telerik.WinControls
{
    public class RadThemeManager : Component
    {
        private readonly List<string> loadedThemes = new List<string>();

        public RadThemeManager()
        {
        }

        public RadThemeManager(IContainer container)
        {
            container.Add(this);
        }

        public IList<string> LoadedThemes
        {
            get { return this.loadedThemes; }
        }

        public void LoadTheme(string themeName)
        {
            if (!this.loadedThemes.Contains(themeName))
            {
                this.loadedThemes.Add(themeName);
                ThemeResolutionService.RegisterTheme(themeName);
            }
        }
    }
}
