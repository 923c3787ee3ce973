/*
 * Holds four per-user settings on ApplicationSettingsBase. Each one is read and written through
 * the indexer under its own property name, and its attribute gives the value used until one is
 * saved. Default hands out one synchronized instance, so all callers share the same values.
 */
using System.Configuration;

namespace DM037.Properties
{
    // The user settings of both parts (001: DM037.Properties, 002: DM037_V2.Properties).
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes access to the settings thread-safe.
        /// </summary>
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // USB is the link the radio stand-in serves.
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool IfUSB
        {
            get { return (bool)this["IfUSB"]; }
            set { this["IfUSB"] = value; }
        }

        // The radio's address on the UDP link (NetworkHelper.ResolveAddress).
        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string RadioAddress
        {
            get { return (string)this["RadioAddress"]; }
            set { this["RadioAddress"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IDIncrement
        {
            // IncrementBox.UILoad reads this to set its Auto check box.
            get { return (bool)this["IDIncrement"]; }
            set { this["IDIncrement"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("English")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
