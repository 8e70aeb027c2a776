// Part of the stand-in for the UI library: the base of the string providers; CurrentProvider is the one in use (a new T until another is set).
using System;

namespace Telerik.WinControls.Localization
{
    public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
    {
        private static T currentProvider;

        public static event EventHandler CurrentProviderChanged;

        public static T CurrentProvider
        {
            get
            {
                if (currentProvider == null)
                {
                    currentProvider = (T)Activator.CreateInstance(typeof(T), true);
                }

                return currentProvider;
            }

            set
            {
                currentProvider = value;
                EventHandler handler = CurrentProviderChanged;
                if (handler != null)
                {
                    handler(null, EventArgs.Empty);
                }
            }
        }

        public virtual string GetLocalizedString(string id)
        {
            return id;
        }
    }
}
