/*
 * Pairs a setting's text with a tag string; both are plain properties that keep whatever is
 * assigned, with no checks.
 */
using System.Windows.Forms;

namespace Cynotia.ReplaceMagic
{
    public class SettingsData
    {
        private string _SettingText;
        private string _SettingTag;
        /// <summary>
        /// Leaves both fields null until the properties are set.
        /// </summary>
        public SettingsData()
        {
        }
        public string SettingText
        {
            get
            {
                return _SettingText;
            }
            set
            {
                _SettingText = value;
            }
        }

        public string SettingTag
        {
            get
            {
                return _SettingTag;
            }

            set
            {
                _SettingTag = value;
            }
        }
    }
}
