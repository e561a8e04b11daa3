using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.FileTypeViews;
using FileMancer.CommonAdmin;
using FileMancerAdmin;
using Resources;
using Xunit;

namespace FileMancer.Tests
{
    public class FormTests
    {
        // A second start signals the first, whose waiting thread restores its window.
        [Fact]
        public void SecondStartRestoresTheFirstWindow()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = Harness.NewMainForm())
                {
                    Harness.Show(form);
                    Harness.Loaded(form);
                    Harness.Minimize(form);
                    Thread waiting = null;
                    try
                    {
                        Assert.True((bool)Harness.Call(typeof(SingleInstanceHost), "BCheckForOtherProcesses"));
                        waiting = (Thread)Harness.Get(typeof(SingleInstanceHost), "mSecondProcessIndicatorThread");
                        // A later start comes once the first waits for it.
                        Harness.WaitFor(() => waiting.ThreadState == ThreadState.WaitSleepJoin);
                        Assert.False((bool)Harness.Call(typeof(SingleInstanceHost), "BCheckForOtherProcesses"));
                        Harness.WaitFor(() => form.Visible && form.WindowState == FormWindowState.Normal);
                    }
                    finally
                    {
                        if (waiting != null)
                            waiting.Abort();
                    }
                }
            });
        }

        // In the user dialog, include-all empties the type list; the add button's dialog
        // stays open on an empty type, one without a leading dot, a lone dot, a duplicate, a second
        // dot or an invalid character, and adds a new one lowercased; the last type cannot be
        // removed, and a header click sorts.
        [Fact]
        public void UserDialogEditsTheFileTypes()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                User user = new User { UserName = "ann", RootFolder = Harness.NewFolder() };
                user.FileFilter.includedFileTypes = FileTypeSpec.GetFileTypeSpecs(new[] { ".txt", ".mp3" });
                using (MainForm main = Harness.NewMainForm())
                    Harness.WhileOpen(form => form is UserEditDialog, dialog =>
                    {
                        FileTypeGridView grid = (FileTypeGridView)Harness.Get(dialog, "filesTypeGrid");
                        CheckBox includeAll = (CheckBox)Harness.Get(dialog, "checkBoxIncludeAll");
                        Assert.Equal(new[] { ".mp3", ".txt" }, Extensions(grid));
                        includeAll.Checked = true;
                        Assert.Empty(grid.FileTypes);
                        Assert.False(((Button)Harness.Get(dialog, "buttonRemoveFileType")).Enabled);
                        includeAll.Checked = false;
                        Assert.Equal(new[] { ".mp3", ".txt" }, Extensions(grid));

                        Harness.WhileOpen(form => form is ExtensionInputForm, form =>
                        {
                            TextBox input = (TextBox)Harness.Get(form, "txt_Extension");
                            Button ok = (Button)Harness.Get(form, "btn_OK");
                            var refused = new Dictionary<string, string>
                            {
                                { "", StringTable.GetText267() },
                                { "flac", StringTable.GetText268() },
                                { ".", StringTable.GetText269() },
                                { ".MP3", StringTable.GetText270() + ".mp3" + StringTable.GetText271() },
                                { ".tar.gz", StringTable.GetText272() },
                                { ".a" + Path.GetInvalidFileNameChars().First(c => c != '\0'), StringTable.GetText273() },
                            };
                            foreach (var entry in refused)
                            {
                                input.Text = entry.Key;
                                Assert.Equal(new[] { entry.Value }, Harness.AnswerMessageBoxes(DialogResult.OK, ok.PerformClick));
                                Harness.AssertOpen(form);
                            }
                            input.Text = " .FLAC ";
                            ok.PerformClick();
                        }, () => Harness.Call(dialog, "buttonAddFileType_Click", null, EventArgs.Empty));
                        Assert.Equal(new[] { ".flac", ".mp3", ".txt" }, Extensions(grid));
                        Assert.Equal(".flac", grid.GetCurrentFileType().fileExtension);

                        Harness.Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                        Assert.Equal(new[] { ".txt", ".mp3", ".flac" }, Extensions(grid));
                        Assert.Equal(SortOrder.Descending, grid.Columns[1].HeaderCell.SortGlyphDirection);
                        Assert.Equal(".flac", grid.GetCurrentFileType().fileExtension);

                        Harness.Call(dialog, "buttonRemoveFileType_Click", null, EventArgs.Empty);
                        grid.SelectRow(0);
                        Harness.Call(dialog, "buttonRemoveFileType_Click", null, EventArgs.Empty);
                        Assert.Equal(new[] { ".txt" }, Extensions(grid));
                        List<string> errors = Harness.AnswerMessageBoxes(DialogResult.OK, () => Harness.Call(dialog, "buttonRemoveFileType_Click", null, EventArgs.Empty));
                        Assert.Equal(new[] { StringTable.GetString361() }, errors);
                        Assert.Equal(new[] { ".txt" }, Extensions(grid));
                        dialog.Close();
                    }, () => Harness.Call(main, "EditUser", user));
            });
        }

        // The port dialog lists the reserved ports and the free known ones, and fills the
        // box with the first of those; it stays open on a port below 1024, above 65535, the
        // current one, or one in use that the user does not confirm, and closes with OK on a free
        // port, which the main window then asks to apply.
        [Fact]
        public void ChangePortRefusesBadPortsAndClosesOnAFreeOne()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                Logger.settings.httpPort = 2284;
                // The network shell's list of reserved ports, in the test's own entries.
                string shell = Script(Path.Combine(Harness.NewFolder(), "shell"), "echo 'reserved 3197' > \"$1\"");
                using (Harness.Entries(334, "99999", 570, shell, 579, "", 549, "", 319, "", 581, "reserved", 582, "(\\d+)"))
                using (MainForm main = Harness.NewMainForm())
                {
                    List<string> boxes = Harness.AnswerMessageBoxes(DialogResult.No, () => Harness.WhileOpen(form => form is ChangePortDialog, dialog =>
                    {
                        SortableResultGrid used = (SortableResultGrid)Harness.Get(dialog, "dgvAvailablePorts");
                        SortableResultGrid suggested = (SortableResultGrid)Harness.Get(dialog, "dgvSuggestedPorts");
                        MaskedTextBox portBox = (MaskedTextBox)Harness.Get(dialog, "portNumberBox");
                        Assert.Equal(new object[] { 3197 }, used.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value));
                        Assert.Equal(Installer.knownPorts.Length - 2, suggested.Rows.Count);
                        Assert.Equal("3649", portBox.Text);
                        suggested.SelectRow(1);
                        Assert.Equal("3891", portBox.Text);

                        foreach (string port in new[] { "1000", "70000", "2284", "3197" })
                        {
                            portBox.Text = port;
                            ((Button)Harness.Get(dialog, "btnOk")).PerformClick();
                            Harness.AssertOpen(dialog);
                        }
                        portBox.Text = "3649";
                        ((Button)Harness.Get(dialog, "btnOk")).PerformClick();
                    }, () => Harness.Call(main, "ChangePortButton_Click", null, EventArgs.Empty)));

                    string confirmation = string.Join(Environment.NewLine, StringTable.GetString439(), StringTable.GetString440(), StringTable.GetString441(), StringTable.GetString442());
                    Assert.Equal(new[] { StringTable.GetText324(), StringTable.GetText324(), StringTable.GetText325(), StringTable.GetText326() + Environment.NewLine + StringTable.GetText327(), confirmation }, boxes);
                    Assert.Equal(2284, Logger.settings.httpPort);
                }
            });
        }

        // A shell script with the given body, made executable.
        static string Script(string path, string body)
        {
            File.WriteAllText(path, "#!/bin/sh\n" + body + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        // The options window stores the changed settings; a new font size is applied to
        // the main window.
        [Fact]
        public void OptionsAreStoredAndANewFontSizeIsApplied()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = Harness.NewMainForm())
                {
                    float fontSize = form.Font.Size;
                    Harness.WhileOpen(dialog => dialog is OptionsDialog, dialog =>
                    {
                        ((CheckBox)Harness.Get(dialog, "tooltipsBox")).Checked = false;
                        ((CheckBox)Harness.Get(dialog, "confirmExitBox")).Checked = false;
                        ((ComboBox)Harness.Get(dialog, "fontSizeBox")).SelectedItem = AppSettings.FontSizeXLarge;
                        ((Button)Harness.Get(dialog, "okButton")).PerformClick();
                    }, () => Harness.Call(form, "OptionsButton_Click", null, EventArgs.Empty));

                    Assert.False(Logger.settings.showTooltips);
                    Assert.False(Logger.settings.confirmOnExit);
                    Assert.False(Logger.settings.showSplashScreen);
                    Assert.Equal(AppSettings.FontSizeXLarge, Logger.settings.fontSize);
                    Assert.Equal(AppSettings.FontSizeXLarge, form.Font.Size);
                    Assert.False(((ToolTip)Harness.Get(form, "toolTip")).Active);
                }
            });
        }

        // The details dialog opens from its button, from the tray menu and from the system
        // menu's command, with the version and the build time; restoring the window closes an open
        // one, which opens again afterwards.
        [Fact]
        public void DetailsOpenFromButtonTrayAndSystemMenu()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (Harness.Entries(688, "{0} {1}"))
                using (MainForm form = Harness.NewMainForm())
                {
                    Harness.Show(form);
                    Harness.Loaded(form);
                    Harness.Call(form, "CreateSystemMenu");
                    var builds = new List<string>();
                    Action<Form> close = dialog =>
                    {
                        builds.Add(((Label)Harness.Get(dialog, "labelBuild")).Text);
                        dialog.Close();
                    };

                    Harness.WhileOpen(dialog => dialog is DetailsDialog, close, () => Harness.Call(form, "DetailsButton_Click", null, EventArgs.Empty));
                    Harness.WhileOpen(dialog => dialog is DetailsDialog, close, () => Harness.Call(form, "DetailsMenuItem_Click", null, EventArgs.Empty));
                    Message command = Message.Create(form.Handle, 0x0112, (IntPtr)SystemMenu.FirstCommandId, IntPtr.Zero);
                    Harness.WhileOpen(dialog => dialog is DetailsDialog, close, () => Harness.Call(form, "WndProc", command));
                    Form restored = null;
                    Harness.WhileOpen(dialog => dialog is DetailsDialog, dialog =>
                    {
                        restored = dialog;
                        form.RestoreWindow();
                    }, () => Harness.Call(form, "DetailsButton_Click", null, EventArgs.Empty));
                    Assert.True(restored.IsDisposed);
                    Harness.WhileOpen(dialog => dialog is DetailsDialog, close, () => Harness.Call(form, "DetailsButton_Click", null, EventArgs.Empty));

                    Assert.Equal(4, builds.Count);
                    Assert.All(builds, build => Assert.Equal(typeof(MainForm).Assembly.GetName().Version + " " + StatusFormatter.FormatTimestamp(Timestamp.BuildAt), build));
                    Assert.InRange(Timestamp.BuildAt, DateTime.UtcNow.AddDays(-1), DateTime.UtcNow);
                }
            });
        }

        // Minimising hides the loaded window to the tray and its menu restores it, with the
        // session going on; exit asks when the setting is on; a busy window only beeps.
        [Fact]
        public void TrayHidesRestoresAndAsksBeforeExit()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = Harness.NewMainForm())
                {
                    Harness.Show(form);
                    Harness.Loaded(form);
                    List<string> errors = Harness.AnswerMessageBoxes(DialogResult.OK, () =>
                    {
                        Harness.Minimize(form);
                        Assert.False(form.ShowInTaskbar);

                        Harness.Set(form, "messageBoxIsOpen", true);
                        Harness.Call(form, "RestoreMenuItem_Click", null, EventArgs.Empty);
                        Assert.False(form.Visible);
                        Harness.Set(form, "messageBoxIsOpen", false);
                        Harness.Call(form, "RestoreMenuItem_Click", null, EventArgs.Empty);
                        Harness.WaitFor(() => form.Visible && form.WindowState == FormWindowState.Normal);
                        Assert.True(form.ShowInTaskbar);
                    });
                    Assert.Empty(errors);
                    Logger.Log("restored");
                    Assert.EndsWith("restored", File.ReadAllLines(Logger.logFilePath).Last());

                    Logger.settings.confirmOnExit = true;
                    List<string> questions = Harness.AnswerMessageBoxes(DialogResult.No, () => Harness.Call(form, "ExitMenuItem_Click", null, EventArgs.Empty));
                    Assert.Equal(new[] { StringTable.GetString427() }, questions);
                    Assert.False(form.IsDisposed);
                    Assert.True(form.Visible);
                }
            });
        }

        // The client beside the program, the log folder and the server link each start
        // their target; a client that cannot start is logged.
        [Fact]
        public void OpenClientLogFolderAndLinkStartTheirTargets()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = Harness.NewMainForm())
                {
                    Harness.Call(form, "OpenClientButton_Click", null, EventArgs.Empty);
                    string clientPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString435());
                    Assert.Contains(StringTable.GetString436() + clientPath + StringTable.GetString437(), File.ReadAllText(Logger.logFilePath));

                    string folder = Harness.NewFolder();
                    string started = Path.Combine(folder, "started");
                    string target = Script(Path.Combine(folder, "target"), "echo started >> '" + started + "'");
                    string client = "client-" + Guid.NewGuid().ToString("N");
                    Script(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, client), "echo started >> '" + started + "'");
                    using (Harness.Entries(435, client, 433, target))
                    {
                        Harness.Call(form, "OpenClientButton_Click", null, EventArgs.Empty);
                        Harness.Call(form, "OpenLogFolderButton_Click", null, EventArgs.Empty);
                    }
                    ((LinkLabel)Harness.Get(form, "serverLink")).Text = target;
                    Harness.Call(form, "ServerLink_LinkClicked", null, null);
                    Harness.WaitFor(() => File.Exists(started) && File.ReadAllLines(started).Length == 3);
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, client));
                }
            });
        }

        // Each tick shows a message of a shown category with its picture and tooltip.
        [Fact]
        public void AdBarShowsMessagesOfShownCategories()
        {
            Harness.Ui(() =>
            {
                using (AdBarControl bar = new AdBarControl())
                {
                    Label message = (Label)Harness.Get(bar, "lbl_Message");
                    PictureBox picture = (PictureBox)Harness.Get(bar, "pic_ImageWithMessage");
                    ToolTip tip = (ToolTip)Harness.Get(bar, "tt");
                    string[] pages = (string[])Harness.Get(bar, "categoryToFilename");
                    Array ads = (Array)Harness.Get(bar, "ads");
                    for (int tick = 0; tick < 40; tick++)
                    {
                        Harness.Call(bar, "ShowNextAd_Handler", null, EventArgs.Empty);
                        object ad = ads.GetValue((int)Harness.Get(bar, "currentAdIndex"));
                        int category = Convert.ToInt32(Harness.Get(ad, "Category"));
                        Assert.NotEqual(5, category);
                        Assert.Equal((string)Harness.Get(ad, "Caption"), message.Text);
                        Assert.NotNull(picture.Image);
                        Assert.Equal(StringTable.GetText248() + pages[category] + StringTable.GetText249(), tip.GetToolTip(message));
                    }
                }
            });
        }

        // The placement is restored at start and saved at exit, and a window mostly off
        // screen is moved back.
        [Fact]
        public void WindowPlacementIsRestoredSavedAndKeptOnScreen()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (MainForm form = Harness.NewMainForm())
                {
                    Harness.Show(form);
                    Logger.settings.placement = new WindowPlacement(new Size(600, 450), new Point(30, 40), false);
                    Harness.Call(form, "RestoreWindowState");
                    Assert.Equal(new Rectangle(30, 40, 600, 450), form.Bounds);

                    form.Location = new Point(50, 60);
                    Harness.Call(form, "SaveWindowState");
                    Assert.Equal(new Point(50, 60), Logger.settings.placement.WindowLocation);

                    Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                    form.Location = new Point(screen.Right - 50, screen.Bottom - 50);
                    form.EnsureVisibleOnScreen();
                    Assert.Equal(new Point(100, 100), form.Location);
                }
            });
        }

        // Typing in a grid selects the next row whose cell holds the typed text, Shift with
        // an arrow steps between the matches and a plain arrow ends the search; the users grid's
        // folder column is searched, not edited.
        [Fact]
        public void TypingInAGridSearchesItsRows()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                using (Form host = new Form())
                {
                    UserGridView grid = new UserGridView { Dock = DockStyle.Fill };
                    host.Controls.Add(grid);
                    Harness.Show(host);
                    grid.Initialize();
                    grid.PopulateUsers(new[] { "anna", "japan", "otto", "paula", "ron", "spark" }.Select(name => new User { UserName = name, RootFolder = "/srv/" + name }).ToList(), true, true, true);
                    // The keys go to the active window.
                    Harness.WaitFor(() => Form.ActiveForm == host);
                    grid.Focus();
                    foreach (string[] step in new[] { new[] { "pa", "japan" }, new[] { "+{DOWN}", "paula" }, new[] { "+{DOWN}", "spark" }, new[] { "+{UP}", "paula" } })
                    {
                        SendKeys.SendWait(step[0]);
                        Assert.Equal(step[1], grid.SelectedUser.UserName);
                        Assert.Equal("pa", grid.GetSearchText());
                    }
                    SendKeys.SendWait("{DOWN}");
                    Assert.Equal("ron", grid.SelectedUser.UserName);
                    Assert.Equal(string.Empty, grid.GetSearchText());

                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    SendKeys.SendWait("/srv/o");
                    Assert.Equal("otto", grid.SelectedUser.UserName);
                    Assert.False(grid.IsCurrentCellInEditMode);
                    Assert.Equal("/srv/otto", grid.CurrentCell.Value);

                    // In a grid narrower than its fixed columns the folder column keeps its least
                    // width; a search still typed when the rows go is cleared by a click.
                    List<User> users = grid.Rows.Cast<DataGridViewRow>().Select(row => (User)row.Tag).ToList();
                    host.ClientSize = new Size(60, host.ClientSize.Height);
                    grid.PopulateUsers(users, true, true, true);
                    Assert.Equal(grid.Columns[1].MinimumWidth, grid.Columns[1].Width);
                    SendKeys.SendWait("an");
                    grid.PopulateUsers(new List<User>(), true, false, false);
                    Harness.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.Equal(string.Empty, grid.GetSearchText());
                }
            });
        }

        static string[] Extensions(FileTypeGridView grid)
        {
            return grid.FileTypes.Select(type => type.fileExtension).ToArray();
        }
    }
}
