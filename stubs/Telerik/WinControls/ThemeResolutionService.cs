// Part of the stand-in for the UI library: keeps the application's theme name and the registered themes; applies a theme name to a control tree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public static class ThemeResolutionService
    {
        public const string ControlDefaultThemeName = "ControlDefault";

        private static readonly List<string> themes = new List<string> { ControlDefaultThemeName };
        private static string applicationThemeName = string.Empty;

        public static event ThemeNameChangedEventHandler ApplicationThemeChanged;

        public static string ApplicationThemeName
        {
            get
            {
                return applicationThemeName;
            }

            set
            {
                string old = applicationThemeName;
                applicationThemeName = value ?? string.Empty;
                ThemeNameChangedEventHandler handler = ApplicationThemeChanged;
                if (handler != null && old != applicationThemeName)
                {
                    handler(null, new ThemeNameChangedEventArgs(old, applicationThemeName));
                }
            }
        }

        public static bool AllowAnimations { get; set; }

        public static IList<string> GetAvailableThemes()
        {
            return themes.AsReadOnly();
        }

        public static void RegisterTheme(string themeName)
        {
            if (!string.IsNullOrEmpty(themeName) && !themes.Contains(themeName))
            {
                themes.Add(themeName);
            }
        }

        /// <summary>Sets the theme name on the control and every RadControl below it.</summary>
        public static void ApplyThemeToControlTree(Control control, string themeName)
        {
            RadControl radControl = control as RadControl;
            if (radControl != null)
            {
                radControl.ThemeName = themeName;
            }

            foreach (Control child in control.Controls)
            {
                ApplyThemeToControlTree(child, themeName);
            }
        }

        /// <summary>The font family of that name, or the default control font's where there is no such family.</summary>
        public static FontFamily GetCustomFont(string fontName)
        {
            try
            {
                return new FontFamily(fontName);
            }
            catch (ArgumentException)
            {
                return Control.DefaultFont.FontFamily;
            }
        }
    }
}
