using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App.FileTypeViews;
using FileMancer.CommonAdmin;
using FileMancerAdmin;
using Resources;
using Xunit;
using CommandType = FileMancer.CommonAdmin.Command.CommandType;

namespace FileMancer.Tests
{
    public class ServerTests
    {
        // StartServer runs the server from the server folder, StopServer's Shutdown ends it,
        // ForceStopServer kills a server that does not stop, and the restart button starts it
        // again and shows the status that SendApplyConditions reports (refused here: no licence).
        // A new main window's first report of "not running" shows, logs and enables restart.
        [Fact]
        public void ServerStartsStopsRestartsAndIsKilledWhenItDoesNotStop()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (ServerStandIn server = new ServerStandIn())
                {
                    Assert.Equal(Path.Combine(Logger.GetServerFolder(), StringTable.GetText310()), server.Process.StartInfo.FileName);
                    Assert.False(server.Process.HasExited);
                    Assert.True(Logger.StopServer());
                    Assert.True(server.Process.HasExited);
                }
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn(connect: false))
                {
                    PictureBox status = (PictureBox)Harness.Get(form, "serverStatusDisplay");
                    Button restart = (Button)Harness.Get(form, "restartServerButton");
                    string stopped = "#300" + StringTable.GetString408();
                    Harness.Call(form, "UpdateServerIndicator", false);
                    Assert.NotNull(status.Image);
                    Assert.True(restart.Enabled);
                    Assert.Contains(stopped, File.ReadAllText(Logger.logFilePath));
                    Harness.Call(form, "UpdateServerIndicator", true);
                    Assert.False(restart.Enabled);

                    Harness.Call(form, "RestartServerButton_Click", null, EventArgs.Empty);

                    Assert.True(server.Process.WaitForExit(5000));
                    Process restarted = (Process)Harness.Get(typeof(Logger), "process");
                    Assert.NotSame(server.Process, restarted);
                    Assert.False(restarted.HasExited);
                    Assert.True(restart.Enabled);
                    Assert.Equal(2, File.ReadAllLines(Logger.logFilePath).Count(line => line.Contains(stopped)));
                }
            });
        }

        // The server's Connect reply enables the buttons and leads to SetPort, then GetUsers.
        [Fact]
        public void ConnectReplyEnablesTheButtonsThenSetsThePortAndGetsTheUsers()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn())
                {
                    Assert.False(((Button)Harness.Get(form, "addUserButton")).Enabled);

                    Assert.Equal(CommandType.Connect, server.ReceiveResponse().commandType);
                    Assert.True(((Button)Harness.Get(form, "addUserButton")).Enabled);
                    Assert.True(((Button)Harness.Get(form, "changePortButton")).Enabled);
                    Assert.Equal(CommandType.SetPort, server.ReceiveResponse().commandType);
                    Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);
                }
            });
        }

        // A GetUsers reply fills the users grid, a UserUpdate notification refreshes it
        // keeping the selected user, and a HistoryLogEntry notification goes to the log.
        [Fact]
        public void UsersReplyFillsTheGridAndUpdatesRefreshIt()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn())
                {
                    server.ReceiveHandshake();
                    Logger.AddUser("ann", "a", "/srv/ann", new FileFilter(), true);
                    server.ReceiveResponse();
                    Logger.AddUser("bob", "b", "/srv/bob", new FileFilter(), false);
                    server.ReceiveResponse();
                    UserGridView grid = (UserGridView)Harness.Get(form, "usersGridView");
                    Harness.Set(grid, "UserChanged", null);

                    Logger.GetUsers();
                    Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);

                    Assert.Equal(new[] { "ann/srv/annTrue", "bob/srv/bobFalse" }, Rows(grid));
                    grid.Select("bob");
                    Logger.EditUser(Logger.users["bob"].Id, "bob", "b", "/srv/robert", new FileFilter(), true);
                    server.ReceiveResponse();
                    Assert.Equal(Notification.NotificationType.UserUpdate, ((Notification)server.Receive()).notificationType);
                    Assert.Equal(new[] { "ann/srv/annTrue", "bob/srv/robertTrue" }, Rows(grid));
                    Assert.Equal("bob", grid.SelectedUser.UserName);
                    string history = ((Notification)server.Receive()).contents;
                    Assert.Contains("#300" + history, File.ReadAllText(Logger.logFilePath));
                }
            });
        }

        // The add dialog refuses a blank name and shows the server's error for a name it
        // has, staying open each time; it closes only on the server's reply to a user whose name,
        // folder and exclusions hold the format's separators and a line break, and the main window
        // then asks for the users and selects the new one, stored unchanged.
        [Fact]
        public void AddUserClosesOnTheServersReplyAndSelectsTheNewUser()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                string folder = Path.Combine(Harness.NewFolder(), "a;b=c%d$e|f");
                Directory.CreateDirectory(folder);
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn())
                {
                    server.ReceiveHandshake();
                    Logger.AddUser("ann", "a", folder, new FileFilter(), true);
                    server.ReceiveResponse();
                    string name = "x;y=z%\r\n$|w";

                    Harness.WhileOpen(dialog => dialog is UserEditDialog, dialog =>
                    {
                        Button ok = (Button)Harness.Get(dialog, "buttonOK");
                        Fill(dialog, "  ", "secret", folder);
                        Assert.Equal(new[] { StringTable.GetText351() }, Harness.AnswerMessageBoxes(DialogResult.OK, ok.PerformClick));
                        Harness.AssertOpen(dialog);

                        Fill(dialog, "ann", "secret", folder);
                        ok.PerformClick();
                        List<string> errors = Harness.AnswerMessageBoxes(DialogResult.OK, () => server.ReceiveResponse());
                        Assert.Contains("ann", Assert.Single(errors));
                        Harness.AssertOpen(dialog);
                        Assert.True(dialog.Enabled);

                        Fill(dialog, name, "p;=%", folder);
                        ((TextBox)Harness.Get(dialog, "textBoxExcludes")).Lines = new[] { "one;two=three", "%four$|" };
                        ok.PerformClick();
                        Harness.AssertOpen(dialog);
                        Assert.Equal(CommandType.AddUser, server.ReceiveResponse().commandType);
                    }, () => Harness.Call(form, "AddUserButton_Click", null, EventArgs.Empty));

                    Assert.Equal(name, Harness.Get(form, "addUsername"));
                    Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);
                    User stored = ((UserGridView)Harness.Get(form, "usersGridView")).SelectedUser;
                    Assert.Equal(name, stored.UserName);
                    Assert.Equal("p;=%", stored.Password);
                    Assert.Equal(folder, stored.RootFolder);
                    Assert.Equal(new[] { "one;two=three", "%four$|" }, stored.FileFilter.excludes);
                    Assert.Equal(ConfigKeyList.Keys, stored.FileFilter.includedFileTypes.Select(type => type.fileExtension));
                }
            });
        }

        // An unchanged edit closes at once; a changed name is checked, and the dialog stays
        // open on a blank one; a changed password is sent, the server's reply closes the dialog,
        // and the main window asks for the users again.
        [Fact]
        public void EditUserSendsOnlyAChange()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                string folder = Harness.NewFolder();
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn())
                {
                    server.ReceiveHandshake();
                    Logger.AddUser("ann", "old", folder, new FileFilter(), true);
                    server.ReceiveResponse();
                    Logger.GetUsers();
                    User ann = Logger.LoadUsers(server.ReceiveResponse().message)["ann"];

                    Harness.WhileOpen(dialog => dialog is UserEditDialog, dialog => ((Button)Harness.Get(dialog, "buttonOK")).PerformClick(),
                        () => Harness.Call(form, "EditUser", ann));
                    Assert.Equal("ann", Harness.Get(form, "editUsername"));
                    Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);

                    Harness.WhileOpen(dialog => dialog is UserEditDialog, dialog =>
                    {
                        Button ok = (Button)Harness.Get(dialog, "buttonOK");
                        Fill(dialog, "", "new", folder);
                        Assert.Equal(new[] { StringTable.GetText351() }, Harness.AnswerMessageBoxes(DialogResult.OK, ok.PerformClick));
                        Harness.AssertOpen(dialog);
                        // Leaving the folder box drops a trailing separator, but not the root's own.
                        TextBox root = (TextBox)Harness.Get(dialog, "textRootFolder");
                        foreach (string[] entered in new[] { new[] { folder + "/", folder }, new[] { "/", "/" } })
                        {
                            root.Text = entered[0];
                            Harness.Call(dialog, "textRootFolder_Leave", null, EventArgs.Empty);
                            Assert.Equal(entered[1], root.Text);
                        }
                        Fill(dialog, "ann", "new", folder);
                        ok.PerformClick();
                        Harness.AssertOpen(dialog);
                        Assert.Equal(CommandType.EditUser, server.ReceiveResponse().commandType);
                    }, () => Harness.Call(form, "EditUser", ann));
                    Assert.Equal("ann", Harness.Get(form, "editUsername"));
                    Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);
                    User edited = Logger.users["ann"];
                    Assert.Equal("new", edited.Password);
                    Assert.Equal(ann.Id, edited.Id);
                }
            });
        }

        // Removal asks first when the setting is on, the server's error for a user it does
        // not know is shown, and the list is refreshed.
        [Fact]
        public void RemoveUserShowsTheServerErrorAndRefreshesTheList()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = MainWindow())
                using (ServerStandIn server = new ServerStandIn())
                {
                    server.ReceiveHandshake();
                    UserGridView grid = (UserGridView)Harness.Get(form, "usersGridView");
                    grid.PopulateUsers(new List<User> { new User { UserName = "ghost" } }, true, true, true);

                    Logger.settings.confirmUserRemoval = true;
                    List<string> boxes = Harness.AnswerMessageBoxes(DialogResult.Yes, () =>
                    {
                        Harness.Call(form, "RemoveUserButton_Click", null, EventArgs.Empty);
                        Assert.Equal(CommandType.RemoveUser, server.ReceiveResponse().commandType);
                        Assert.Equal(CommandType.GetUsers, server.ReceiveResponse().commandType);
                    });

                    Assert.Equal(2, boxes.Count);
                    Assert.StartsWith(StringTable.GetString430() + "ghost", boxes[0]);
                    Assert.Contains("ghost", boxes[1]);
                    Assert.Empty(Rows(grid));
                }
            });
        }

        // The main window behind the licence check, joined to the server's events as its Load
        // joins it.
        static MainForm MainWindow()
        {
            MainForm form = Harness.NewMainForm();
            IntPtr handle = form.Handle;
            Harness.Call(form, "SetButtonsEnabled", false);
            ((UserGridView)Harness.Get(form, "usersGridView")).Initialize();
            Harness.Subscribe(form, "ResponseReceived", "Server_ResponseReceived");
            Harness.Subscribe(form, "NotificationReceived", "Server_NotificationReceived");
            return form;
        }

        static void Fill(Form dialog, string name, string password, string folder)
        {
            ((TextBox)Harness.Get(dialog, "textUserName")).Text = name;
            ((TextBox)Harness.Get(dialog, "textPassword")).Text = password;
            ((TextBox)Harness.Get(dialog, "textRootFolder")).Text = folder;
        }

        static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(row => string.Concat(row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))).ToArray();
        }
    }
}
