using System;
using System.Drawing;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
    // Size, location and maximized state of a window.
    class WindowPlacement
    {
        const char PartSeparator = '$';
        internal Size WindowSize;
        internal Point WindowLocation;
        internal bool IsMaximized = true;

        internal WindowPlacement()
        {
        }

        internal WindowPlacement(Size size, Point location, bool isMaximized)
        {
            WindowSize = size;
            WindowLocation = location;
            IsMaximized = isMaximized;
        }

        internal WindowPlacement(WindowPlacement other)
        {
            WindowSize = other.WindowSize;
            WindowLocation = other.WindowLocation;
            IsMaximized = other.IsMaximized;
        }

        internal WindowPlacement(string text)
        {
            // Needs exactly three parts (size, location, maximized) in that order; anything else
            // throws.
            string[] parts = text.Split(PartSeparator);
            if (parts.Length != 3)
            {
                throw new ApplicationException(string.Format(StringTable.GetString601(), text));
            }
            WindowSize = StringHelper.ParseSize(parts[0], StringTable.GetString602());
            WindowLocation = StringHelper.ParsePoint(parts[1], StringTable.GetString603());
            IsMaximized = StringHelper.ParseBool(parts[2], StringTable.GetString604());
        }

        internal string Serialize()
        {
            string separator = StringTable.GetString605();
            return string.Empty
                + StringHelper.ToKeyValue(StringTable.GetString602(), WindowSize) + separator
                + StringHelper.ToKeyValue(StringTable.GetString603(), WindowLocation) + separator
                + StringHelper.ToKeyValue(StringTable.GetString604(), IsMaximized);
        }

        internal void ApplyTo(Form form)
        {
            if (form == null)
                return;

            // Prepare is called before location and size are applied; IsMaximized is not applied
            // here.
            ControlLayout.Prepare(form);
            form.Location = WindowLocation;
            form.Size = WindowSize;
        }

        /// <summary>
        /// The maximized state is passed in rather than read from the form.
        /// </summary>
        internal void CaptureFrom(Form form, bool isMaximized)
        {
            if (form == null)
                return;

            WindowSize = form.Size;
            WindowLocation = form.Location;
            IsMaximized = isMaximized;
        }
    }
}
