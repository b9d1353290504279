/*
 * Declares user-scoped settings stored through ApplicationSettingsBase; each property reads and
 * writes the base indexer under a key equal to its own name, and the default is given as a string
 * that is converted to the property's type (bool, string, char or int).
 */
using System.Configuration;

namespace Nexo_Import_Kontrahentow_XLS.Properties
{
    /// <summary>
    /// Ustawienia użytkownika: CSV i okno programu
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once on first use and wrapped by Synchronized so the shared instance can be used
        /// from several threads.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Ustawienia poprzedniej wersji jeszcze nie przeniesione
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool wymaganaAktualizacja
        {
            // The key must match the property name; an unknown key throws
            // SettingsPropertyNotFoundException.
            get { return (bool)this["wymaganaAktualizacja"]; }
            set { this["wymaganaAktualizacja"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("UTF-8")]
        public string kodowanieCSV
        {
            get { return (string)this["kodowanieCSV"]; }
            set { this["kodowanieCSV"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool pierwszyWierszJakoNaglowek
        {
            get { return (bool)this["pierwszyWierszJakoNaglowek"]; }
            set { this["pierwszyWierszJakoNaglowek"] = value; }
        }

        /// <summary>
        /// A char default must be a one-character string, as ";" here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(";")]
        public char separatorKolumn
        {
            get { return (char)this["separatorKolumn"]; }
            set { this["separatorKolumn"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("\"")]
        public char separatorTekstu
        {
            get { return (char)this["separatorTekstu"]; }
            set { this["separatorTekstu"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool separatorTManual
        {
            get { return (bool)this["separatorTManual"]; }
            set { this["separatorTManual"] = value; }
        }

        /// <summary>
        /// The key keeps this exact spelling, so renaming the property means renaming the key
        /// string too.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool seperatorKManual
        {
            get { return (bool)this["seperatorKManual"]; }
            set { this["seperatorKManual"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UI_AutomatycznieSkracaj
        {
            get { return (bool)this["UI_AutomatycznieSkracaj"]; }
            set { this["UI_AutomatycznieSkracaj"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("Symbol")]
        public string UI_RozpoznajWg
        {
            get { return (string)this["UI_RozpoznajWg"]; }
            set { this["UI_RozpoznajWg"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("1")]
        public int timer_RodzajOperIdx
        {
            get { return (int)this["timer_RodzajOperIdx"]; }
            set { this["timer_RodzajOperIdx"] = value; }
        }

        /// <summary>
        /// Kept as a string with default "60", so callers must parse it before using it as a
        /// number.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("60")]
        public string timer_Czas
        {
            get { return (string)this["timer_Czas"]; }
            set { this["timer_Czas"] = value; }
        }
    }
}
