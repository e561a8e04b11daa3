using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FileMancerAdmin;

namespace App.FileTypeViews
{
    /// <summary>
    /// The users of the main window, a row each, found again by name. A double click on a row asks
    /// for that user to be edited. Column widths are kept in the XML settings between starts.
    /// </summary>
    class UserGridView : BetterGridView
    {
        const string ColumnWidthsKey = "UserColumnWidths";
        const char WidthSeparator = ' ';

        int nameColumn;
        int folderColumn;
        int enabledColumn;

        internal event EventHandler<UserListEventArgs> UserChanged;

        internal void Initialize()
        {
            Columns.Clear();
            // The name and enabled columns keep their widths; the folder column fills the rest.
            nameColumn = AddSizedTextColumn("User", 120);
            folderColumn = AddTextColumn("Root folder");
            enabledColumn = AddFixedWidthCheckBoxColumn("Enabled", 60);
            // The list is the server's: its cells are searched, never edited.
            Columns[folderColumn].ReadOnly = true;
            SetAutoSizeEnabled(nameColumn, false);
            SetAutoSizeEnabled(enabledColumn, false);
            AddSearchColumn(nameColumn);
            AddSearchColumn(folderColumn);

            string[] widths = XmlSettings.ReadSetting(ColumnWidthsKey, string.Empty).Split(new[] { WidthSeparator }, StringSplitOptions.RemoveEmptyEntries);
            for (int column = 0; column < widths.Length && column < Columns.Count; column++)
                Columns[column].Width = int.Parse(widths[column], CultureInfo.InvariantCulture);
        }

        internal User SelectedUser
        {
            get { return CurrentRow == null ? null : CurrentRow.Tag as User; }
        }

        internal void Select(User user)
        {
            if (user != null)
                Select(user.UserName);
        }

        internal void Select(string userName)
        {
            DataGridViewRow row = Rows.Cast<DataGridViewRow>().FirstOrDefault(candidate => ((User)candidate.Tag).UserName == userName);
            if (row != null)
            {
                CurrentCell = row.Cells[nameColumn];
                ScrollCurrentRowIntoView();
            }
        }

        /// <summary>
        /// Shows the users; reset orders them by name, otherwise the user's last sort is applied again.
        /// </summary>
        internal void PopulateUsers(List<User> users, bool selectFirst, bool resize, bool reset)
        {
            DataGridViewColumn sortedColumn = SortedColumn;
            ListSortDirection direction = SortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            Rows.Clear();
            foreach (User user in users.OrderBy(user => user.UserName))
                Rows[Rows.Add(user.UserName, user.RootFolder, user.Enabled)].Tag = user;

            if (reset)
                SetSortGlyphs(-1, true);
            else if (sortedColumn != null)
                Sort(sortedColumn, direction);

            if (resize)
                FillRemainingWidth(folderColumn);
            if (selectFirst && Rows.Count > 0)
                CurrentCell = Rows[0].Cells[nameColumn];
        }

        // A UserUpdate notification: the server's new user list, keeping the selected user.
        internal void UpdateUsers(string usersText)
        {
            User selected = SelectedUser;
            PopulateUsers(Logger.LoadUsers(usersText).Values.ToList(), selected == null, false, false);
            Select(selected);
        }

        internal void SaveColumnStateValues()
        {
            XmlSettings.WriteSetting(ColumnWidthsKey, string.Join(WidthSeparator.ToString(), Columns.Cast<DataGridViewColumn>().Select(column => column.Width.ToString(CultureInfo.InvariantCulture))));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0)
                UserChanged?.Invoke(this, new UserListEventArgs((User)Rows[e.RowIndex].Tag));
        }
    }
}
