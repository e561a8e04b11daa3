using System;
using System.Drawing;
using System.Globalization;
using System.Text;

namespace App.FileTypeViews
{
    /// <summary>
    /// Key/value entries shared by the saved settings and the admin pipe: the key, '=', then the
    /// value. Every character of a value that could end an entry or the text around it is written
    /// as '%' and two hex digits, so a value may hold any character, even other entries.
    /// </summary>
    static class StringHelper
    {
        const char KeyValueSeparator = '=';
        const char PairSeparator = ',';
        const string EscapedCharacters = "%;$=|";

        internal static bool TrySplitKeyValue(string entry, out string key, out string value)
        {
            int separator = entry.IndexOf(KeyValueSeparator);
            key = separator > 0 ? entry.Substring(0, separator).Trim() : null;
            value = separator > 0 ? Uri.UnescapeDataString(entry.Substring(separator + 1)) : null;
            return separator > 0;
        }

        internal static string ToKeyValueString(string key, string value)
        {
            StringBuilder text = new StringBuilder(key).Append(KeyValueSeparator);
            foreach (char character in value)
            {
                if (character < ' ' || EscapedCharacters.IndexOf(character) >= 0)
                    text.Append('%').Append(((int)character).ToString("X2"));
                else
                    text.Append(character);
            }
            return text.ToString();
        }

        internal static string ToKeyValue(string key, int value)
        {
            return ToKeyValueString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        internal static string ToKeyValue(string key, bool value)
        {
            return ToKeyValueString(key, value.ToString());
        }

        internal static string ToKeyValue(string key, Size value)
        {
            return ToKeyValueString(key, ToPair(value.Width, value.Height));
        }

        internal static string ToKeyValue(string key, Point value)
        {
            return ToKeyValueString(key, ToPair(value.X, value.Y));
        }

        internal static float ParseFloat(string value)
        {
            return float.Parse(value, CultureInfo.InvariantCulture);
        }

        internal static string FormatFloat(float value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        internal static Size ParseSize(string entry, string key)
        {
            int[] pair = ParsePair(ValueOf(entry, key));
            return new Size(pair[0], pair[1]);
        }

        internal static Point ParsePoint(string entry, string key)
        {
            int[] pair = ParsePair(ValueOf(entry, key));
            return new Point(pair[0], pair[1]);
        }

        internal static bool ParseBool(string entry, string key)
        {
            return bool.Parse(ValueOf(entry, key));
        }

        internal static string Remove(string text, string prefix)
        {
            return text.StartsWith(prefix) ? text.Substring(prefix.Length) : text;
        }

        static string ToPair(int first, int second)
        {
            return first.ToString(CultureInfo.InvariantCulture) + PairSeparator + second.ToString(CultureInfo.InvariantCulture);
        }

        static int[] ParsePair(string value)
        {
            string[] parts = value.Split(PairSeparator);
            if (parts.Length != 2)
                throw new FormatException(value);
            return new[] { int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture) };
        }

        // The value of an entry that must have the given key.
        static string ValueOf(string entry, string key)
        {
            string foundKey;
            string value;
            if (!TrySplitKeyValue(entry, out foundKey, out value) || foundKey != key)
                throw new FormatException(entry);
            return value;
        }
    }
}
