/*
 * Keeps the theme as four user-scoped values behind one shared instance reached through Default.
 * Each property reads and writes the settings base through a string key that must stay equal to
 * the property's name. Changes reach the user's file only when the base class's Save runs.
 */
using System.Configuration;
using DevExpress.LookAndFeel;

namespace Win.Properties
{
    /// <summary>
    /// The user's theme, kept between runs in the user's settings file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so that reads and writes from several threads are
        /// serialized.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Caramel")]
        public string LookAndFeelSkinName
        {
            get { return (string)this["LookAndFeelSkinName"]; }
            set { this["LookAndFeelSkinName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Skin")]
        public LookAndFeelStyle LookAndFeelStyle
        {
            // When nothing is saved, the default text Skin is converted to the enum member of that
            // name.
            get { return (LookAndFeelStyle)this["LookAndFeelStyle"]; }
            set { this["LookAndFeelStyle"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool LookAndFeelUseWindowsXPTheme
        {
            get { return (bool)this["LookAndFeelUseWindowsXPTheme"]; }
            set { this["LookAndFeelUseWindowsXPTheme"] = value; }
        }

        /// <summary>
        /// The checked item of the Theme menu, 0 to 11.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SkinMenuIndex
        {
            get { return (int)this["SkinMenuIndex"]; }
            set { this["SkinMenuIndex"] = value; }
        }
    }
}
