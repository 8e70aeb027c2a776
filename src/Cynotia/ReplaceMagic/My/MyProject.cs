using System;
using System.Reflection;

namespace Cynotia.ReplaceMagic.My
{
    /// <summary>
    /// What the VB application framework generated as "My": default instances of the screens and
    /// the assembly's information.
    /// </summary>
    internal static class MyProject
    {
        internal static readonly MyForms Forms = new MyForms();
        internal static readonly MyApplicationInfoHost Application = new MyApplicationInfoHost();

        internal sealed class MyForms
        {
            /// <summary>
            /// The backing fields are static, so every MyForms object shares the same windows.
            /// </summary>
            private static frmMain m_frmMain;

            public frmMain frmMain
            {
                get { return Instance(ref m_frmMain); }
                // Setting null makes the next get build a fresh window, because Instance treats
                // null as absent.
                set { m_frmMain = value; }
            }

            private static FrmSetClaims m_FrmSetClaims;

            public FrmSetClaims FrmSetClaims
            {
                get { return Instance(ref m_FrmSetClaims); }
                set { m_FrmSetClaims = value; }
            }

            private static FrmConfigurationTabbed m_FrmConfigurationTabbed;

            public FrmConfigurationTabbed FrmConfigurationTabbed
            {
                get { return Instance(ref m_FrmConfigurationTabbed); }
                set { m_FrmConfigurationTabbed = value; }
            }

            private static FrmPasswordsImport m_FrmPasswordsImport;

            public FrmPasswordsImport FrmPasswordsImport
            {
                get { return Instance(ref m_FrmPasswordsImport); }
                set { m_FrmPasswordsImport = value; }
            }

            // A default instance is made on first use, and made again once it has been closed.
            private static T Instance<T>(ref T form) where T : System.Windows.Forms.Form, new()
            {
                // A disposed window is replaced, not returned, so callers never get a window they
                // cannot show again.
                if (form == null || form.IsDisposed)
                {
                    form = new T();
                }
                return form;
            }
        }

        internal sealed class MyApplicationInfoHost
        {
            internal readonly AssemblyInfo Info = new AssemblyInfo(typeof(MyProject).Assembly);
        }

        internal sealed class AssemblyInfo
        {
            private readonly Assembly assembly;

            internal AssemblyInfo(Assembly assembly)
            {
                this.assembly = assembly;
            }

            public string Title => assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? "";

            public string AssemblyName => assembly.GetName().Name;

            /// <summary>
            /// This is the AssemblyVersion value, which AssemblyInfo.cs sets to 1.0.0.0.
            /// </summary>
            public Version Version => assembly.GetName().Version;

            public string Copyright => assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";
        }
    }
}

namespace Cynotia.ReplaceMagic
{
    /// <summary>The report screen's name for the main window's default instance.</summary>
    internal static class Project
    {
        /// <summary>
        /// It goes through the same default instance, so this is the window that
        /// MyApplication.Start hands to Application.Run.
        /// </summary>
        internal static frmMain frmMain => My.MyProject.Forms.frmMain;
    }
}
