/*
 * Reads and writes the user's settings as string values under one registry key for the current
 * user, through a small set of private helpers. The get helper opens the key read-only and falls
 * back to a default when the key or value is absent; the set helper creates the key if needed and
 * stores the ToString text of the value. Integers and colours are parsed back from that text, so
 * every public property touches the registry on each read and write, with no cache.
 */
using System;
using System.Drawing;
using Microsoft.Win32;

namespace SQRDebug
{
    /// <summary>
    /// The user's settings, kept in the registry under HKEY_CURRENT_USER\Software\SQRDebug.
    /// Each setter writes its value at once. A setting that was never saved returns its default;
    /// string settings never return null. Colours are stored as ARGB numbers.
    /// </summary>
    class RegistrySettings
    {
        private const string KEY = @"Software\SQRDebug";

        /// <summary>
        /// Opens the key read-only. A missing key gives a null rk and a missing value gives a null
        /// value, and both yield defaultValue. A stored value of any registry kind comes back as
        /// its ToString text.
        /// </summary>
        private static string get(string name, string defaultValue)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(KEY))
            {
                object value = (rk == null) ? null : rk.GetValue(name);
                return (value == null) ? defaultValue : value.ToString();
            }
        }

        /// <summary>
        /// CreateSubKey opens the key for writing or creates it first, so the first save of any
        /// setting also creates the key. Every value is stored as text, such as 2 as "2".
        /// </summary>
        private static void set(string name, object value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(KEY))
            {
                rk.SetValue(name, value.ToString());
            }
        }

        /// <summary>
        /// Passing "" as the fallback makes an absent value fail TryParse, as does any text that is
        /// not a whole number, so both give defaultValue; a stored "7" gives 7.
        /// </summary>
        private static int getInt(string name, int defaultValue)
        {
            int value;
            return int.TryParse(get(name, ""), out value) ? value : defaultValue;
        }

        /// <summary>
        /// The colour is kept as its signed ARGB int; Color.Blue, for example, has ToArgb -16776961
        /// and is parsed back from that text. The colour read back is built from its number, so it
        /// matches a named colour such as Color.Blue only when compared by ToArgb, not by Equals.
        /// </summary>
        private static Color getColor(string name, Color defaultValue)
        {
            return Color.FromArgb(getInt(name, defaultValue.ToArgb()));
        }

        private static void setColor(string name, Color value)
        {
            set(name, value.ToArgb());
        }

        // Factory colours, used before a colour is saved and by the Options "Use Default" buttons.
        public static Color DefaultBackgroundColor { get { return Color.FromArgb(220, 235, 255); } }
        public static Color DefaultColorKeyword { get { return Color.Blue; } }
        public static Color DefaultColorVariable { get { return Color.FromArgb(128, 0, 128); } }
        public static Color DefaultColorConstant { get { return Color.FromArgb(163, 21, 21); } }
        public static Color DefaultColorComment { get { return Color.Green; } }
        public static Color DefaultColorOther { get { return Color.Black; } }
        public static Color DefaultColorInactive { get { return Color.Gray; } }
        public static Color DefaultColorIncludeCodeLine { get { return Color.FromArgb(255, 160, 64); } }
        public static Color DefaultColorLocalCodeLine { get { return Color.FromArgb(64, 160, 255); } }

        /// <summary>
        /// Each colour property uses its own name as the value name. A background colour of (220,
        /// 235, 255) is saved as ARGB 0xFFDCEBFF, the text -2298881, because FromArgb with three
        /// parts sets alpha to 255.
        /// </summary>
        public static Color BackgroundColor { get { return getColor("BackgroundColor", DefaultBackgroundColor); } set { setColor("BackgroundColor", value); } }
        public static Color ColorKeyword { get { return getColor("ColorKeyword", DefaultColorKeyword); } set { setColor("ColorKeyword", value); } }
        public static Color ColorVariable { get { return getColor("ColorVariable", DefaultColorVariable); } set { setColor("ColorVariable", value); } }
        public static Color ColorConstant { get { return getColor("ColorConstant", DefaultColorConstant); } set { setColor("ColorConstant", value); } }
        public static Color ColorComment { get { return getColor("ColorComment", DefaultColorComment); } set { setColor("ColorComment", value); } }
        public static Color ColorOther { get { return getColor("ColorOther", DefaultColorOther); } set { setColor("ColorOther", value); } }
        public static Color ColorInactive { get { return getColor("ColorInactive", DefaultColorInactive); } set { setColor("ColorInactive", value); } }
        public static Color ColorIncludeCodeLine { get { return getColor("ColorIncludeCodeLine", DefaultColorIncludeCodeLine); } set { setColor("ColorIncludeCodeLine", value); } }
        public static Color ColorLocalCodeLine { get { return getColor("ColorLocalCodeLine", DefaultColorLocalCodeLine); } set { setColor("ColorLocalCodeLine", value); } }

        /// <summary>
        /// These are stored as text and parsed by getInt; unreadable text falls back to the default
        /// shown, such as 9 for FontSize and 3 for AutoStepSpeed.
        /// </summary>
        public static int IncludeCodeLineWidth { get { return getInt("IncludeCodeLineWidth", 2); } set { set("IncludeCodeLineWidth", value); } }
        public static int LocalCodeLineWidth { get { return getInt("LocalCodeLineWidth", 2); } set { set("LocalCodeLineWidth", value); } }
        public static int AutoStepSpeed { get { return getInt("AutoStepSpeed", 3); } set { set("AutoStepSpeed", value); } }
        public static int FontSize { get { return getInt("FontSize", 9); } set { set("FontSize", value); } }
        public static int WizardStatus { get { return getInt("WizardStatus", 0); } set { set("WizardStatus", value); } }

        /// <summary>
        /// String settings return the stored text as it is, with no check. The Y and N flags
        /// therefore hold whatever text was last set, and an empty default stays empty, never null.
        /// </summary>
        public static string FontName { get { return get("FontName", "Courier New"); } set { set("FontName", value); } }
        public static string CDOption { get { return get("CDOption", "S"); } set { set("CDOption", value); } }
        public static string CDValue { get { return get("CDValue", ""); } set { set("CDValue", value); } }
        public static string CheckVersion { get { return get("CheckVersion", "Y"); } set { set("CheckVersion", value); } }
        public static string CodeAlertsMain { get { return get("CodeAlertsMain", "Y"); } set { set("CodeAlertsMain", value); } }
        public static string CodeAlertsIncl { get { return get("CodeAlertsIncl", "N"); } set { set("CodeAlertsIncl", value); } }
        public static string CompatibilityOption1 { get { return get("CompatibilityOption1", "N"); } set { set("CompatibilityOption1", value); } }
        public static string CompatibilityOption2 { get { return get("CompatibilityOption2", "N"); } set { set("CompatibilityOption2", value); } }
        public static string CompatibilityOption3 { get { return get("CompatibilityOption3", "N"); } set { set("CompatibilityOption3", value); } }
        public static string ConfigFile { get { return get("ConfigFile", ""); } set { set("ConfigFile", value); } }
        public static string LicenseKey { get { return get("LicenseKey", ""); } set { set("LicenseKey", value); } }
        public static string LVarFormat { get { return get("LVarFormat", "1"); } set { set("LVarFormat", value); } }
        public static string SQLErrorTrap { get { return get("SQLErrorTrap", "Y"); } set { set("SQLErrorTrap", value); } }
        public static string StartupCode { get { return get("StartupCode", ""); } set { set("StartupCode", value); } }
        public static string TempFolder { get { return get("TempFolder", ""); } set { set("TempFolder", value); } }
        public static string UsePS { get { return get("UsePS", ""); } set { set("UsePS", value); } }
        public static string WarningGo { get { return get("WarningGo", "Y"); } set { set("WarningGo", value); } }
        public static string WarningRun { get { return get("WarningRun", "Y"); } set { set("WarningRun", value); } }
        public static string WarningCommit { get { return get("WarningCommit", "Y"); } set { set("WarningCommit", value); } }
        public static string WarningDebugOff { get { return get("WarningDebugOff", "Y"); } set { set("WarningDebugOff", value); } }
        /// <summary>
        /// Only the exact text "2" gives 12; the default "1" and any other stored text give 5.
        /// </summary>
        public static string WarningStartupCode { get { return get("WarningStartupCode", "Y"); } set { set("WarningStartupCode", value); } }

        /// <summary>
        /// Digits of the procedure number in SQR's internal names of local variables, as found
        /// by the SQR test (LVarFormat "1" or "2").
        /// </summary>
        public static int LVFormatProcNoLength { get { return (LVarFormat == "2") ? 12 : 5; } }
    }
}
