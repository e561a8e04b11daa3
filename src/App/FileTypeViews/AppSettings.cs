using System;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
    // Application settings stored as separated key/value pairs.
    class AppSettings
    {
        internal const char SettingSeparator = ';';
        internal FormWindowState WindowState;
        internal int httpPort;
        internal const float FontSizeSmall = 8.25f;
        internal const float FontSizeNormal = 9f;
        internal const float FontSizeLarge = 9.75f;
        internal const float FontSizeXLarge = 10.25f;
        internal WindowPlacement placement = new WindowPlacement(DefaultLayouts.DefaultPlacement);
        public int SplitterPosition = 128;
        internal bool showTooltips = true;
        internal bool playBeeps = true;
        internal bool showSplashScreen = true;
        internal bool confirmOnExit = true;
        internal bool confirmUserRemoval = true;
        internal float fontSize = FontSizeSmall;
        internal bool VerboseLogging;

        internal AppSettings()
        {
        }

        internal AppSettings(string text)
        {
            // Entries that do not split into a key and value are skipped; unknown keys are
            // ignored.
            foreach (string entry in text.Split(SettingSeparator))
            {
                string key;
                string value;
                if (!StringHelper.TrySplitKeyValue(entry, out key, out value))
                    continue;

                if (key == StringTable.GetString589())
                    WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), value);
                else if (key == StringTable.GetString590())
                    placement = new WindowPlacement(value);
                else if (key == StringTable.GetString591())
                    SplitterPosition = int.Parse(value);
                else if (key == StringTable.GetString592())
                    showSplashScreen = bool.Parse(value);
                else if (key == StringTable.GetString593())
                    showTooltips = bool.Parse(value);
                else if (key == StringTable.GetString594())
                    playBeeps = bool.Parse(value);
                else if (key == StringTable.GetString595())
                    confirmOnExit = bool.Parse(value);
                else if (key == StringTable.GetString596())
                    confirmUserRemoval = bool.Parse(value);
                else if (key == StringTable.GetString597())
                    httpPort = int.Parse(value);
                else if (key == StringTable.GetString598())
                    fontSize = StringHelper.ParseFloat(value);
            }
        }

        internal string Serialize()
        {
            string separator = StringTable.GetString600();
            string windowState = Enum.Format(typeof(FormWindowState), WindowState, StringTable.GetString599());

            // Writes the same keys the string constructor reads, so a saved string loads back
            // field by field.
            return StringTable.GetText81()
                + StringHelper.ToKeyValueString(StringTable.GetString589(), windowState) + separator
                + StringHelper.ToKeyValueString(StringTable.GetString590(), placement.Serialize()) + separator
                + StringHelper.ToKeyValue(StringTable.GetString591(), SplitterPosition) + separator
                + StringHelper.ToKeyValue(StringTable.GetString592(), showSplashScreen) + separator
                + StringHelper.ToKeyValue(StringTable.GetString593(), showTooltips) + separator
                + StringHelper.ToKeyValue(StringTable.GetString594(), playBeeps) + separator
                + StringHelper.ToKeyValue(StringTable.GetString595(), confirmOnExit) + separator
                + StringHelper.ToKeyValue(StringTable.GetString596(), confirmUserRemoval) + separator
                + StringHelper.ToKeyValue(StringTable.GetString597(), httpPort) + separator
                + StringHelper.ToKeyValueString(StringTable.GetString598(), StringHelper.FormatFloat(fontSize));
        }
    }
}
