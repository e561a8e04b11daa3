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
        internal int recentLimit;
        internal const float FontSizeSmall = 8.25f;
        internal const float FontSizeNormal = 9f;
        internal const float FontSizeLarge = 9.75f;
        internal const float FontSizeXLarge = 10.25f;
        internal WindowPlacement placement = new WindowPlacement(DefaultLayouts.DefaultPlacement);
        public int HistoryLimit = 128;
        internal bool showToolbar = true;
        internal bool showStatusBar = true;
        internal bool showGridLines = true;
        internal bool confirmOnExit = true;
        internal bool rememberWindow = true;
        internal float fontSize = 8.25f;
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
                    HistoryLimit = int.Parse(value);
                else if (key == StringTable.GetString592())
                    showGridLines = bool.Parse(value);
                else if (key == StringTable.GetString593())
                    showToolbar = bool.Parse(value);
                else if (key == StringTable.GetString594())
                    showStatusBar = bool.Parse(value);
                else if (key == StringTable.GetString595())
                    confirmOnExit = bool.Parse(value);
                else if (key == StringTable.GetString596())
                    rememberWindow = bool.Parse(value);
                else if (key == StringTable.GetString597())
                    recentLimit = int.Parse(value);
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
                + StringHelper.ToKeyValue(StringTable.GetString591(), HistoryLimit) + separator
                + StringHelper.ToKeyValue(StringTable.GetString592(), showGridLines) + separator
                + StringHelper.ToKeyValue(StringTable.GetString593(), showToolbar) + separator
                + StringHelper.ToKeyValue(StringTable.GetString594(), showStatusBar) + separator
                + StringHelper.ToKeyValue(StringTable.GetString595(), confirmOnExit) + separator
                + StringHelper.ToKeyValue(StringTable.GetString596(), rememberWindow) + separator
                + StringHelper.ToKeyValue(StringTable.GetString597(), recentLimit) + separator
                + StringHelper.ToKeyValueString(StringTable.GetString598(), StringHelper.FormatFloat(fontSize));
        }
    }
}
