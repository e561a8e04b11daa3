namespace FileMancer.CommonAdmin
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using App.FileTypeViews;

    /// <summary>
    /// Anything sent over the admin pipe. A packet is written as key/value entries: first its kind,
    /// then one entry per public field that is set (one per item for a list), so the same text
    /// form serves commands, responses and notifications.
    /// </summary>
    public class Packet
    {
        internal const char Separator = ';';
        private const string KindKey = "packet";

        public string ToConfigString()
        {
            List<string> entries = new List<string> { StringHelper.ToKeyValueString(KindKey, GetType().Name) };
            foreach (FieldInfo field in GetType().GetFields())
            {
                object value = field.GetValue(this);
                foreach (object item in value is IList ? (IList)value : new[] { value })
                {
                    if (item != null)
                    {
                        entries.Add(StringHelper.ToKeyValueString(field.Name, item is Packet ? ((Packet)item).ToConfigString() : Convert.ToString(item, CultureInfo.InvariantCulture)));
                    }
                }
            }
            return string.Join(Separator.ToString(), entries);
        }

        /// <summary>
        /// Reads text written by ToConfigString; entries of unknown fields are skipped.
        /// </summary>
        public static Packet Create(string text)
        {
            return Read(text, null);
        }

        internal static Packet Read(string text, Packet packet)
        {
            foreach (string entry in text.Split(Separator))
            {
                string key;
                string value;
                if (!StringHelper.TrySplitKeyValue(entry, out key, out value))
                    continue;

                if (key == KindKey)
                {
                    // A nested packet (a user's FileFilter) is read into the one its field holds.
                    packet = packet ?? (value == typeof(Command).Name ? new Command() : value == typeof(Response).Name ? new Response() : value == typeof(Notification).Name ? (Packet)new Notification() : null);
                    continue;
                }

                FieldInfo field = packet == null ? null : packet.GetType().GetField(key);
                if (field == null)
                    continue;

                Type type = field.FieldType;
                if (type == typeof(List<string>))
                    ((List<string>)field.GetValue(packet)).Add(value);
                else if (type == typeof(List<FileTypeSpec>))
                    ((List<FileTypeSpec>)field.GetValue(packet)).Add(new FileTypeSpec(value));
                else if (type == typeof(FileFilter))
                    field.SetValue(packet, Read(value, new FileFilter()));
                else if (type.IsEnum)
                    field.SetValue(packet, Enum.Parse(type, value));
                else
                    field.SetValue(packet, Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }
            return packet;
        }
    }

    /// <summary>
    /// The server's answer to a command; a blank error means the command succeeded.
    /// </summary>
    public class Response : Packet
    {
        public Command.CommandType commandType;
        public string message = string.Empty;
        public string error = string.Empty;
    }

    /// <summary>
    /// What the server reports unasked: a line for the history, or the changed user list.
    /// </summary>
    public class Notification : Packet
    {
        public enum NotificationType
        {
            HistoryLogEntry,
            UserUpdate
        }

        public NotificationType notificationType;
        public string contents = string.Empty;
    }
}
