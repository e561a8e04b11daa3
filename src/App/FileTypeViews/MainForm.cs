/*
 * Runs the admin window for a local server. On load it checks the license, starts the server
 * through Logger and connects ServerEvents, then shows a user grid and a history log. Server
 * responses and notifications arrive off the UI thread, are marshalled onto it and dispatched by
 * type; a GetUsers response either rebuilds the grid or reselects the user just added or edited,
 * through addUsername and editUsername. A one-second timer checks server status and the license at
 * most once a minute. Minimizing hides the window into the tray icon, and closing saves window
 * state, stops the server and disconnects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using FileMancerAdmin;
using Resources;
using CommandType = FileMancer.CommonAdmin.Command.CommandType;

namespace App.FileTypeViews {

  internal class MainForm : Form {
    #region Constants
    internal const string AppTitle = "FileMancer";
    internal const string AppName = "FileMancer";

    const int WM_SYSCOMMAND = 0x0112;
    /// <summary>
    /// WndProc watches for this message so that IsClosing is set before the closing that follows
    /// it, which makes OnFormClosing skip the exit confirmation.
    /// </summary>
    const int WM_QUERYENDSESSION = 0x0011;
    const int SC_CLOSE = 0xF060;
    #endregion

    #region Fields
    /// <summary>
    /// Set by the constructor; the static IsWindowMinimized and ChangePortButton_Click read it, so
    /// it refers to the single main window.
    /// </summary>
    internal static MainForm Instance;
    /// <summary>
    /// Starts at MinValue, so the first check in ServerTimer_Tick always passes the one-minute
    /// test.
    /// </summary>
    DateTime lastGetStatusTime = DateTime.MinValue;
    /// <summary>
    /// Set at the end of OnMainFormLoad. It stops a second Load from rerunning startup, keeps
    /// ShowDetails inert during startup, and makes CloseProgram kill the process outright if
    /// startup never finished.
    /// </summary>
    bool completelyLoaded;
    /// <summary>
    /// Null until the first report, so UpdateServerIndicator always draws the first state, whether
    /// running or stopped.
    /// </summary>
    bool? serverStatusDisplayIsRunning;
    /// <summary>
    /// Set when the session ends; OnFormClosing then skips confirmation, and ServerTimer_Tick does
    /// nothing.
    /// </summary>
    internal bool IsClosing;
    /// <summary>
    /// Guards ShowMessage: while one of its boxes is shown, a further ShowMessage call, such as one
    /// from a timer tick, is dropped rather than stacked.
    /// </summary>
    bool messageBoxIsActive;
    /// <summary>
    /// True while any ShowMessageBox box is open; IsBusy reads it to refuse tray menu actions.
    /// </summary>
    bool messageBoxIsOpen;
    /// <summary>
    /// Returns a nonzero handle when a top-level window with the given class name exists;
    /// PreventDoubleRun treats any nonzero result as another running instance.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    private static extern int FindWindow(string lpClassName, string lpWindowName);
    /// <summary>
    /// Rebuilt by CreateSystemMenu on load and on restore; WndProc hands it every message after
    /// base handling.
    /// </summary>
    SystemMenu systemMenu;
    /// <summary>
    /// Non-null only while the details dialog is showing. ShowDetails uses it to avoid opening a
    /// second dialog, and RestoreWindow closes the dialog through it.
    /// </summary>
    DetailsDialog detailsDialog;
    /// <summary>
    /// Holds the name entered in the add dialog until the next GetUsers response selects that row;
    /// then it is cleared. editUsername works the same way for the edit dialog.
    /// </summary>
    string addUsername = string.Empty;
    string editUsername = string.Empty;
    #endregion

    #region Controls
    IContainer components;
    NotifyIcon notifyIcon;
    Button addUserButton;
    Button removeUserButton;
    UserGridView usersGridView;
    Panel usersPanel;
    Button editUserButton;
    Label usersLabel;
    ToolTip toolTip;
    System.Windows.Forms.Timer serverTimer;
    Button detailsButton;
    Button openClientButton;
    Panel topPanel;
    Panel historyPanel;
    Label startTimeLabel;
    Label startTimeCaptionLabel;
    Button openLogFolderButton;
    Label historyLabel;
    Splitter splitter;
    LogTextBox historyTextBox;
    ContextMenuStrip notifyIconMenu;
    ToolStripMenuItem restoreMenuItem;
    ToolStripMenuItem detailsMenuItem;
    ToolStripMenuItem exitMenuItem;
    LinkLabel serverLink;
    Label serverLabel;
    Button optionsButton;
    Button changePortButton;
    Panel bottomPanel;
    AdBarControl adBarControl;
    Button restartServerButton;
    PictureBox serverStatusDisplay;
    #endregion

    #region Constructors
    internal MainForm() {
      adBarControl = new AdBarControl();
      usersGridView = new UserGridView();
      InitializeComponent();
      // The executable's own icon is shared by the tray icon and the window.
      notifyIcon.Icon = Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
      Instance = this;
      // The window stays invisible during startup, while the splash screen is up, until
      // ActivateWindow sets Opacity back to 1.
      Opacity = 0;
    }
    #endregion

    #region Methods
    #region PreventDoubleRun
    /// <summary>
    /// Checks for two window class names; if either already exists, this process ends at once.
    /// </summary>
    void PreventDoubleRun() {
      if (FindWindow(StringTable.GetString400(), null) != 0 || FindWindow(StringTable.GetString401(), null) != 0) {
        Process.GetCurrentProcess().Kill();
      }
    }
    #endregion

    #region ActivateLicense
    /// <summary>
    /// Builds an activation request from the product version and asks LicenseManager for a license.
    /// An error text, a null license or an empty license is reported and returns without saving
    /// anything; only a non-empty license is written to the license file.
    /// </summary>
    void ActivateLicense() {
      string request = LicenseManager.CreateLicenseString(StringTable.GetText81(), Application.ProductVersion);
      string error = StringTable.GetText81();
      byte[] license = LicenseManager.RequestActivation(request, out error);
      if (!string.IsNullOrEmpty(error) || license == null || license.Length == 0) {
        SplashScreen.CloseForm();
        ActivateWindow();
        ShowMessage(this, string.Format(StringTable.GetString402(), error), MessageBoxIcon.Error);
        return;
      }
      LicenseManager.SaveLicenseFile(license);
    }
    #endregion

    #region OnMainFormLoad
    /// <summary>
    /// Startup runs in a fixed order: license, installer entries, grid, server start and
    /// connection, layout and window state, then the first status check and the timer. Each fatal
    /// failure closes the splash screen, shows an error and kills the process.
    /// </summary>
    void OnMainFormLoad(object sender, EventArgs e) {
      // Mono raises Load again when the window's handle is re-created (hidden to the tray and
      // shown again); the program is loaded once.
      if (DesignMode || completelyLoaded) {
        return;
      }

      // Buttons stay disabled until CommandNotification receives a successful Connect response.
      SetButtonsEnabled(false);
      CreateSystemMenu();
      // The splash screen calls OnSplashScreenClosed when it closes, which makes the main window
      // visible.
      SplashScreen.formClosedDelegate = OnSplashScreenClosed;
      Logger.Logged += Logger_Logged;
      SystemEvents.SessionEnding += OnSessionEnding;
      LicenseManager.SetProductName(StringTable.GetText124());

      #region start server
      // Any exception from logger initialization or the license check is fatal: it is shown with
      // its message and the process is killed.
      try {
        Logger.Initialize();
        LicenseManager.LicenseError += new EventHandler<LicenseManager.LicenseErrorEventArgs>(OnLicenseError);
        CheckLicense();
      } catch (Exception ex) {
        SplashScreen.CloseForm();
        ActivateWindow();
        ShowMessage(this, StringTable.GetString403() + ex.Message, MessageBoxIcon.Error);
        Process.GetCurrentProcess().Kill();
      }
      #endregion

      // Holds the splash screen up for one extra second when it is enabled.
      if (Logger.settings.showSplashScreen) {
        Thread.Sleep(1000);
      }
      startTimeLabel.Text = StatusFormatter.Format(Logger.startTime);
      if (!Installer.EnsureEntries()) {
        SplashScreen.CloseForm();
        ShowMessage(this, StringTable.GetString404(), MessageBoxIcon.Error);
        Process.GetCurrentProcess().Kill();
      }

      usersGridView.Initialize();
      usersGridView.UserChanged += UsersGridView_UserChanged;
      usersGridView.Select(); // so a user can immediately press an arrow key to hightlight next row

      SplashScreen.SetStatus(string.Format(StringTable.GetString405(), Logger.settings.httpPort));

      // Response and notification handlers are attached only if the server started; StartPolling
      // attaches them later on a restart or a port change.
      if (Logger.StartServer()) {
        ServerEvents.ResponseReceived += Server_ResponseReceived;
        ServerEvents.NotificationReceived += Server_NotificationReceived;
        ServerEvents.Connect();
      }

      SetLinkText();
      ControlLayout.Apply(this);
      RestoreWindowState();
      RefreshToolTipSetting();

      SplashScreen.SetStatus(StringTable.GetString406());
      SplashScreen.CloseForm();

      EnsureVisibleOnScreen();
      // With the splash screen enabled, the window is normally activated by its closed callback.
      // If the splash screen failed, it is switched off in settings and the window is activated
      // here.
      if (!Logger.settings.showSplashScreen) {
        ActivateWindow();
      } else if (SplashScreen.splashScreenFailed) {
        Logger.settings.showSplashScreen = false;
        ActivateWindow();
      }
      completelyLoaded = true;
      // A direct call runs the status and license check now rather than after the first interval,
      // because lastGetStatusTime is still MinValue.
      ServerTimer_Tick(this, new EventArgs());

      serverTimer.Start();
    }
    #endregion

    #region UsersGridView_UserChanged
    /// <summary>
    /// The grid raises UserChanged with a user, and this opens the edit dialog for that user.
    /// </summary>
    void UsersGridView_UserChanged(object sender, UserListEventArgs e) {
      EditUser(e.User);
    }
    #endregion

    #region OnLicenseError
    /// <summary>
    /// License errors raised by LicenseManager are only written to the history log.
    /// </summary>
    void OnLicenseError(object sender, LicenseManager.LicenseErrorEventArgs e) {
      Logger.Log(e.Message);
    }
    #endregion

    #region SetLinkText
    /// <summary>
    /// The link is shown only for a positive port; otherwise it stays hidden with its designer
    /// text. For port 8080, the format string is filled with the local address and 8080.
    /// </summary>
    void SetLinkText() {
      int port = Logger.settings.httpPort;
      if (port > 0) {
        string address = Logger.GetLocalIpAddress();
        serverLink.Text = string.Format(StringTable.GetString407(), address, port);
        serverLink.Visible = true;
      }
    }
    #endregion

    #region UpdateServerIndicator
    void UpdateServerIndicator(bool isRunning) {
      // The indicator only reacts to a change of state. The field starts unset, so the first
      // report always shows.
      if (serverStatusDisplayIsRunning != isRunning) {
        serverStatusDisplayIsRunning = isRunning;
        toolTip.SetToolTip(serverStatusDisplay, isRunning ? StringTable.GetString409() : StringTable.GetString408());
        // The old bitmap is disposed before it is replaced. The icon is disposed after ToBitmap,
        // which makes a separate bitmap for the picture box.
        if (serverStatusDisplay.Image != null) {
          serverStatusDisplay.Image.Dispose();
        }
        using (var icon = isRunning ? StatusIcons.GetRunningIcon() : StatusIcons.GetStoppedIcon()) {
          serverStatusDisplay.Image = icon.ToBitmap();
        }
        // Restart is offered only while the server is stopped.
        restartServerButton.Enabled = !isRunning;
        if (!isRunning) {
          Logger.Log(StringTable.GetString408());
        }
      }
    }
    #endregion

    #region RestartServer
    /// <summary>
    /// Stops the server and drops the event connection, then StartPolling starts and reconnects
    /// them. The indicator shows the result of the status query, not the return value of
    /// StartPolling.
    /// </summary>
    void RestartServer() {
      Logger.ForceStopServer();
      ServerEvents.Disconnect();
      StartPolling();
      var serverIsRunning = Logger.SendApplyConditions();
      UpdateServerIndicator(serverIsRunning);
    }
    #endregion

    #region Server_NotificationReceived
    void Server_NotificationReceived(object sender, ServerEvents.NotificationEventArgs e) {
      // BeginInvoke posts the work without waiting, so the server event thread is not held up by
      // the UI.
      if (InvokeRequired) {
        BeginInvoke(new MethodInvoker(delegate {
          HistoryNotification(e.NotificationType, e.Contents);
        }));
        return;
      }
      HistoryNotification(e.NotificationType, e.Contents);
    }
    #endregion

    #region HistoryNotification
    /// <summary>
    /// Only history entries and user updates are handled; any other notification type is ignored.
    /// </summary>
    void HistoryNotification(FileMancer.CommonAdmin.Notification.NotificationType type, string message) {
      if (type == FileMancer.CommonAdmin.Notification.NotificationType.HistoryLogEntry) {
        Logger.Log(message);
        return;
      }
      if (type == FileMancer.CommonAdmin.Notification.NotificationType.UserUpdate) {
        usersGridView.UpdateUsers(message);
      }
    }
    #endregion

    #region Logger_Logged
    void Logger_Logged(object sender, LogEventArgs e) {
      // Invoke waits until the line has been appended to the history box, so the logging thread
      // does not go on before the line is shown.
      if (InvokeRequired) {
        Invoke(new MethodInvoker(delegate {
          LogAdminNotification(e.Message);
        }));
        return;
      }
      LogAdminNotification(e.Message);
    }
    #endregion

    #region LogAdminNotification
    void LogAdminNotification(string logEntry) {
      historyTextBox.AppendLogLine(logEntry);
    }
    #endregion

    #region RestoreWindowState
    /// <summary>
    /// Bounds are applied before WindowState, so a window restored as maximized keeps its saved
    /// normal bounds to return to.
    /// </summary>
    void RestoreWindowState() {
      var adminSettings = Logger.settings;
      adminSettings.placement.ApplyTo(this);
      splitter.SplitPosition = adminSettings.SplitterPosition;
      WindowState = adminSettings.WindowState;
      ApplyToolTipSetting();
    }
    #endregion

    #region SaveWindowState
    /// <summary>
    /// When the window is minimized or maximized, its current bounds are not the normal ones, so
    /// RestoreBounds is saved instead. If settings were never loaded, nothing is saved.
    /// </summary>
    void SaveWindowState() {
      var adminSettings = Logger.settings;
      if (adminSettings != null) {
        adminSettings.WindowState = WindowState;
        if (WindowState == FormWindowState.Normal) {
          adminSettings.placement.CaptureFrom(this, true);
        } else {
          adminSettings.placement = new WindowPlacement(RestoreBounds.Size, RestoreBounds.Location, true);
        }
        adminSettings.SplitterPosition = splitter.SplitPosition;
      }
    }
    #endregion

    #region ApplyToolTipSetting
    /// <summary>
    /// A single setting switches both the form's tooltips and the grid's cell tooltips.
    /// </summary>
    void ApplyToolTipSetting() {
      toolTip.Active = usersGridView.ShowCellToolTips = Logger.settings.showTooltips;
    }
    #endregion

    #region CheckLicense
    /// <summary>
    /// Order matters: the key is imported and LineStore loaded before the license file is checked.
    /// A missing file triggers activation, and empty license text is fatal. An invalid license is
    /// reported and activation is tried again, after which the code continues. A validation
    /// exception is remembered rather than thrown, so renewal and the blocked check still run. A
    /// blocked license is fatal. A failed validation only closes the splash screen and shows the
    /// window, skipping the final status text.
    /// </summary>
    void CheckLicense() {
      SplashScreen.SetStatus(StringTable.GetString410());
      LicenseManager.ImportFourthKey();
      LineStore.Load();
      if (!File.Exists(StringTable.GetString411())) {
        ActivateLicense();
      }
      string licenseText = LicenseManager.LoadLicenseText();
      bool validationFailed;
      if (string.IsNullOrWhiteSpace(licenseText)) {
        SplashScreen.CloseForm();
        ActivateWindow();
        string message = StringTable.GetString412();
        ShowMessage(this, message, MessageBoxIcon.Error);
        Logger.Log(message);
        Process.GetCurrentProcess().Kill();
      }
      if (!LicenseManager.IsLicenseValid(licenseText)) {
        string message = StringTable.GetString413();
        SplashScreen.CloseForm();
        ActivateWindow();
        ShowMessage(this, message, MessageBoxIcon.Error);
        Logger.Log(message);
        ActivateLicense();
      }
      LineStore.Flush();
      validationFailed = false;
      try {
        LicenseManager.ReportLicense(LicenseManager.ValidateLicense());
      } catch (Exception) {
        validationFailed = true;
      }
      LicenseManager.RenewLicenseIfDue();
      if (LicenseManager.IsLicenseBlocked()) {
        SplashScreen.CloseForm();
        ActivateWindow();
        ShowMessage(this, StringTable.GetString414(), MessageBoxIcon.Error);
        Process.GetCurrentProcess().Kill();
        return;
      }
      if (validationFailed) {
        SplashScreen.CloseForm();
        ActivateWindow();
        return;
      }
      SplashScreen.SetStatus(StringTable.GetString415());
    }
    #endregion

    #region ServerTimer_Tick
    void ServerTimer_Tick(object sender, EventArgs e) {
      // Once IsClosing is set, no status check, license check or message runs during shutdown.
      if (IsClosing) {
        return;
      }

      DateTime timeNow = DateTime.Now;
      // The timer fires every 1000 ms, but this block runs at most once a minute. With the last
      // check at T, ticks at T+59s are skipped and the tick at T+60s or later runs.
      if ((timeNow - lastGetStatusTime).TotalMinutes >= 1) {
        bool serverIsRunning = Logger.SendApplyConditions();
        UpdateServerIndicator(serverIsRunning);
        lastGetStatusTime = timeNow;

        // A validation exception becomes an error message, and EnforceLicense still runs
        // afterward.
        bool showMessage = false;
        try {
          LicenseManager.ValidateLicense();
        } catch (Exception) {
          showMessage = true;
        }
        if (showMessage) {
          ShowMessage(this, StringTable.GetString416(), MessageBoxIcon.Error);
        }
        LicenseManager.EnforceLicense();
        // The process is ended only when the server reports not running while the event connection
        // is still up; a stopped server without a connection just leaves the indicator red.
        if (serverIsRunning || !ServerEvents.IsConnected) {
          return;
        }
        // The timer is stopped before the modal message, so no further ticks run while it is open.
        serverTimer.Stop();
        ShowMessage(this, StringTable.GetString417(), MessageBoxIcon.Error);
        Process.GetCurrentProcess().Kill();
      }
    }
    #endregion

    #region Server_ResponseReceived
    void Server_ResponseReceived(object sender, ServerEvents.ResponseEventArgs e) {
      if (InvokeRequired) {
        BeginInvoke(new MethodInvoker(delegate {
          CommandNotification(e.CommandType, e.Message, e.Error);
        }));
        return;
      }
      CommandNotification(e.CommandType, e.Message, e.Error);
    }
    #endregion

    #region CommandNotification
    void CommandNotification(CommandType commandType, string response, string error) {
      if (commandType == CommandType.Connect) {
        if (response.StartsWith(StringTable.GetString418())) {
          SetButtonsEnabled(true);
          var serverVersion = new Version(response.Substring(StringTable.GetString419().Length).Trim());
          Logger.Log(StringTable.GetString420());
          if (serverVersion < new Version(1, 1, 2, 0)) {
            Logger.Log(StringTable.GetString421());
            return;
          }
          Logger.SetPort();
          return;
        }
        // A Connect response without the expected prefix is logged, and the buttons stay disabled.
        Logger.Log(StringTable.GetString422() + response);
        return;
      }
      if (commandType == CommandType.SetPort) {
        // The logged port is read from settings, so it reflects any change made by
        // ChangePortButton_Click.
        Logger.Log(string.Format(StringTable.GetString423(), Logger.settings.httpPort));
        Logger.GetUsers();
        return;
      }

      if (commandType == CommandType.GetUsers) {
        Dictionary<string, FileMancerAdmin.User> users = Logger.LoadUsers(response);

        // the edited user is selected without rebuilding the list
        if (!string.IsNullOrEmpty(editUsername)) {
          var user = users.Values.FirstOrDefault(UsernameEquals);
          usersGridView.Select(user);
          editUsername = string.Empty;
          return;
        }

        // The three flags are passed through to PopulateUsers unchanged.
        usersGridView.PopulateUsers(users.Values.ToList(), true, true, true);

        // seek the added user
        if (!string.IsNullOrEmpty(addUsername)) {
          usersGridView.Select(addUsername);
          addUsername = string.Empty;
          return;
        }
      } else if (commandType == CommandType.RemoveUser) {
        // An error is shown as a message box; otherwise any non-blank response is logged. The list
        // is refreshed in both cases.
        if (!string.IsNullOrWhiteSpace(error)) {
          ShowMessage(this, error, MessageBoxIcon.Error);
        } else if (!string.IsNullOrWhiteSpace(response)) {
          Logger.Log(response);
        }
        Logger.GetUsers();
      }
    }
    #endregion

    #region WndProc
    protected override void WndProc(ref Message m) {
      // IsClosing is set before the base window procedure handles this message, so any close it
      // leads to skips confirmation.
      if (m.Msg == WM_QUERYENDSESSION) {
        IsClosing = true;
      }
      base.WndProc(ref m);
      // The system menu sees each message after the form's own handling.
      if (systemMenu != null) {
        systemMenu.HandleMessage(ref m);
      }
    }
    #endregion

    #region OnSessionEnding
    /// <summary>
    /// On session end the program is shut down directly, without confirmation.
    /// </summary>
    void OnSessionEnding(object sender, SessionEndingEventArgs e) {
      IsClosing = true;
      CloseProgram();
    }
    #endregion

    #region OnFormClosing
    /// <summary>
    /// When IsClosing is already set, the close goes ahead untouched. Otherwise a declined
    /// confirmation cancels the close, and an accepted one hides the tray icon and shuts down.
    /// </summary>
    void OnFormClosing(object sender, FormClosingEventArgs e) {
      if (!IsClosing) {
        if (ClosingMayProceed()) {
          notifyIcon.Visible = false;
          CloseProgram();
          return;
        }
        e.Cancel = true;
      }
    }
    #endregion

    #region CloseProgram
    void CloseProgram() {
      // The timer is stopped first so no status check runs during shutdown.
      serverTimer.Stop();
      usersGridView.UserChanged -= UsersGridView_UserChanged;

      // If startup never finished, there is no state to save and the process is killed here.
      if (!completelyLoaded) {
        Process.GetCurrentProcess().Kill();
      }

      // The middle part of the log line depends on whether the session is ending.
      Logger.Log(StringTable.GetString424() + (IsClosing ? StringTable.GetString425() : StringTable.GetText81()) + StringTable.GetString426());

      SystemEvents.SessionEnding -= OnSessionEnding;
      ServerEvents.ResponseReceived -= Server_ResponseReceived;
      ServerEvents.NotificationReceived -= Server_NotificationReceived;

      // Window state is saved before the server is stopped and the log closed. The grid's column
      // state is saved last.
      SaveWindowState();
      Logger.ForceStopServer();
      ServerEvents.Disconnect();
      Logger.CloseLog(IsClosing);
      usersGridView.SaveColumnStateValues();
    }
    #endregion

    #region ClosingMayProceed
    bool ClosingMayProceed() {
      var canClose = true;
      if (Logger.settings.confirmOnExit) {
        // The window is brought to the front before the question is asked.
        Activate();
        if (!AskYesNo(this, StringTable.GetString427())) {
          canClose = false;
        }
      }
      return canClose;
    }
    #endregion

    #region property IsWindowMinimized
    public static bool IsWindowMinimized {
      get {
        // A window hidden in the tray counts as minimized: Mono reads a hidden window's state as
        // normal.
        return Instance.WindowState == FormWindowState.Minimized || !Instance.Visible && !Instance.ShowInTaskbar;
      }
    }
    #endregion

    #region ConfirmIfRequired
    public bool ConfirmIfRequired(Form form, string message) {
      // When confirmation of user removal is off, this returns true without asking.
      return !Logger.settings.confirmUserRemoval || AskYesNo(form, message);
    }
    #endregion

    #region AskYesNo
    internal bool AskYesNo(Form form, string message) {
      // Only Yes counts as consent; No or closing the box returns false. It does not go through
      // ShowMessage, so it is not subject to the messageBoxIsActive guard.
      return ShowMessageBox(form, message, StringTable.GetText124(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, false, false) == DialogResult.Yes;
    }
    #endregion

    #region ShowMessage
    internal void ShowMessage(Form form, string message, MessageBoxIcon icon = MessageBoxIcon.Error) {
      // The flag is cleared after the box closes, so a later message is shown again.
      if (!messageBoxIsActive) {
        messageBoxIsActive = true;
        ShowMessageBox(form, message, StringTable.GetText124(), MessageBoxButtons.OK, icon, false, false);
        messageBoxIsActive = false;
      }
    }
    #endregion

    #region ShowBalloonMessage
    void ShowBalloonMessage(string message, ToolTipIcon toolTipIcon) {
      // The balloon uses a 10000 ms timeout.
      notifyIcon.ShowBalloonTip(10000, StringTable.GetText124(), message, toolTipIcon);
    }
    #endregion

    #region ShowBalloonOnUiThread
    private delegate void ShowBalloonHandler(string message, ToolTipIcon toolTipIcon);
    internal void ShowBalloonOnUiThread(string message, ToolTipIcon toolTipIcon) {
      // Calls from other threads are marshalled and wait for the balloon call to finish.
      if (InvokeRequired) {
        ShowBalloonHandler invokeMethod = ShowBalloonOnUiThread;
        Invoke(invokeMethod, new object[] { message, toolTipIcon });
        return;
      }
      ShowBalloonMessage(message, toolTipIcon);
    }
    #endregion

    #region ShowMessageBox
    private delegate DialogResult ShowMessageBoxHandler(Form form, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool isNotification, bool topMost);
    /// <summary>
    /// Runs on the UI thread, using a synchronous Invoke when needed so the caller gets the
    /// DialogResult. A notification also shows a tray balloon, and the box is then shown as well.
    /// The icon maps Error to Error, Warning to Warning and None to None; anything else, such as
    /// Information or Question, maps to Info.
    /// </summary>
    internal DialogResult ShowMessageBox(Form form, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, bool isNotification, bool topMost = false) {
      if (InvokeRequired) {
        var invokeMethod = new ShowMessageBoxHandler(ShowMessageBox);
        return (DialogResult)Invoke(invokeMethod, new object[] { form, message, caption, buttons, icon, isNotification, topMost });
      }
      if (isNotification) {
        var tooltip = ToolTipIcon.Info;
        if (icon == MessageBoxIcon.Error) {
          tooltip = ToolTipIcon.Error;
        } else if (icon == MessageBoxIcon.Warning) {
          tooltip = ToolTipIcon.Warning;
        } else if (icon == MessageBoxIcon.None) {
          tooltip = ToolTipIcon.None;
        }
        ShowBalloonMessage(message, tooltip);
      }
      messageBoxIsOpen = true;
      var result = DialogResult.None;
      // Two key sequences are queued before the box opens, so they are processed once it is shown.
      SendKeys.Send(StringTable.GetString428());
      SendKeys.Send(StringTable.GetString429());
      // For topMost, a hidden TopMost form is the owner, which keeps the box above other windows;
      // that form is disposed afterward.
      if (topMost) {
        using (var dummy = new Form()) {
          dummy.TopMost = true;
          result = MessageBox.Show(dummy, message, caption, buttons, icon);
        }
      } else {
        result = MessageBox.Show(form, message, caption, buttons, icon);
      }
      messageBoxIsOpen = false;
      return result;
    }
    #endregion

    #region AddUserButton_Click
    /// <summary>
    /// On OK the new name is remembered and the user list is requested; the GetUsers response then
    /// rebuilds the grid and selects that name.
    /// </summary>
    void AddUserButton_Click(object sender, EventArgs e) {
      var dialog = new UserEditDialog {
        EditedUser = new FileMancerAdmin.User(),
        IsAddMode = true
      };
      if (dialog.ShowDialog(this) == DialogResult.OK) {
        addUsername = dialog.EditedUser.UserName;
        Logger.GetUsers();
      }
      dialog.Dispose();
      dialog = null;
      GC.Collect();
    }

    /// <summary>
    /// Removal is asynchronous: the RemoveUser response shows an error or logs the result, then
    /// refreshes the list. With no selection, or a blank name, the only result is a warning beep.
    /// </summary>
    void RemoveUserButton_Click(object sender, EventArgs e) {
      var selectedUser = usersGridView.SelectedUser;
      if (selectedUser != null && !string.IsNullOrWhiteSpace(selectedUser.UserName)) {
        if (ConfirmIfRequired(this, StringTable.GetString430() +
          selectedUser.UserName + StringTable.GetString431())) {
          Logger.RemoveUser(selectedUser.UserName);
          return;
        }
      } else {
        Logger.PlayWarningBeep();
      }
    }

    /// <summary>
    /// On OK the name of the edited user is remembered, and the next GetUsers response reselects
    /// that user without rebuilding the grid.
    /// </summary>
    void EditUser(FileMancerAdmin.User user) {
      var dialog = new UserEditDialog {
        EditedUser = user,
        IsAddMode = false
      };
      if (dialog.ShowDialog(this) == DialogResult.OK) {
        editUsername = user.UserName;
        Logger.GetUsers();
      }
      dialog.Dispose();
      GC.Collect();
    }

    void EditUserButton_Click(object sender, EventArgs e) {
      var selectedUser = usersGridView.SelectedUser;
      if (selectedUser != null) {
        EditUser(selectedUser);
        return;
      }
      Logger.PlayWarningBeep();
    }
    #endregion

    #region ShowDetails
    /// <summary>
    /// Only one details dialog opens at a time, and none opens before loading finishes. The field
    /// is cleared once the modal dialog returns.
    /// </summary>
    void ShowDetails() {
      if (completelyLoaded && detailsDialog == null) {
        var dialog = detailsDialog = new DetailsDialog();
        dialog.ShowDialog(this);
        dialog.Dispose();
        detailsDialog = null;
        GC.Collect();
      }
    }
    #endregion

    #region OnSizeChanged
    void OnSizeChanged(object sender, EventArgs e) {
      // Autoscaling in InitializeComponent (font metrics other than the designer's, as under Mono)
      // resizes the form before its window exists; there is nothing to hide or show yet.
      if (!IsHandleCreated) {
        return;
      }
      // A minimized window is hidden and taken off the taskbar, so it lives only in the tray.
      if (IsWindowMinimized) {
        Hide();
        ShowInTaskbar = false;
        return;
      }
      base.Show();
      ShowInTaskbar = true;
      EnsureVisibleOnScreen();
      Activate();
      // The splitter is capped so the bottom panel keeps its minimum height. For a client height
      // of 501 and a minimum of 160, the cap is 341.
      int maxSplitPosition = ClientSize.Height - bottomPanel.MinimumSize.Height;
      if (splitter.SplitPosition > maxSplitPosition) {
        splitter.SplitPosition = maxSplitPosition;
      }
      // The history box scrolls to its caret after the window is shown again.
      historyTextBox.ScrollToCaret();
    }
    #endregion

    #region SetButtonsEnabled
    /// <summary>
    /// Sets four buttons together. The Details, Options, Open client and Restart buttons are not
    /// affected.
    /// </summary>
    public void SetButtonsEnabled(bool enabled) {
      changePortButton.Enabled = addUserButton.Enabled = removeUserButton.Enabled = editUserButton.Enabled = enabled;
    }
    #endregion

    #region EnsureVisibleOnScreen
    public void EnsureVisibleOnScreen() {
      ClampToWorkArea(this);
    }
    #endregion

    #region ClampToWorkArea
    /// <summary>
    /// Acts only on a normal window. It first enforces the minimum size; then, if less than a
    /// quarter of the window lies on any work area, it moves the window to 100,100. A 540 by 400
    /// window needs at least 54000 square pixels visible.
    /// </summary>
    public static void ClampToWorkArea(Form form) {
      if (form != null && form.WindowState == FormWindowState.Normal) {
        if (form.Width < form.MinimumSize.Width) {
          form.Width = form.MinimumSize.Width;
        }
        if (form.Height < form.MinimumSize.Height) {
          form.Height = form.MinimumSize.Height;
        }
        if (!IsMostlyVisible(new Rectangle(form.Location, form.Size), 0.25)) {
          form.Location = new Point(100, 100);
        }
      }
    }
    #endregion

    #region IsMostlyVisible
    /// <summary>
    /// Adds up the window's overlap with each screen's working area and compares the total with the
    /// given fraction of the window's area. A zero-sized rectangle passes, because 0 &gt;= 0.
    /// </summary>
    public static bool IsMostlyVisible(Rectangle bounds, double fraction = 0.25) {
      double visibleArea = 0;
      foreach (Screen screen in Screen.AllScreens) {
        Rectangle intersection = Rectangle.Intersect(bounds, screen.WorkingArea);
        if (intersection.Width != 0 && intersection.Height != 0) {
          visibleArea += intersection.Width * intersection.Height;
        }
      }
      return visibleArea >= bounds.Width * bounds.Height * fraction;
    }
    #endregion

    #region Tray menu
    /// <summary>
    /// Each tray action is refused with a beep while IsBusy reports true.
    /// </summary>
    void RestoreMenuItem_Click(object sender, EventArgs e) {
      if (!IsBusy(true)) {
        RestoreWindow();
      }
    }

    void DetailsMenuItem_Click(object sender, EventArgs e) {
      if (!IsBusy(true)) {
        sm_OnDetails();
      }
    }

    void ExitMenuItem_Click(object sender, EventArgs e) {
      if (!IsBusy(true)) {
        Close();
      }
    }

    /// <summary>
    /// A double-click on the tray icon runs the same path as the Restore menu item.
    /// </summary>
    void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
      if (!IsBusy(true)) {
        restoreMenuItem.PerformClick();
      }
    }
    #endregion

    #region IsBusy
    bool IsBusy(bool beep = true) {
      // Busy means a message box is open, or the window is shown but cannot take focus, for
      // example behind a modal dialog. A window hidden in the tray is not busy on the second
      // count.
      bool busy = messageBoxIsOpen || !IsWindowMinimized && !CanFocus;
      if (busy && beep) {
        Logger.PlayWarningBeep();
      }
      return busy;
    }
    #endregion

    #region RestoreWindow
    private delegate void RestoreWindowHandler();
    /// <summary>
    /// Can be called from any thread. A window coming back from the tray is shown, returned to the
    /// taskbar and normal state, and given a fresh system menu. An open details dialog is closed
    /// before the window is activated.
    /// </summary>
    public void RestoreWindow() {
      if (InvokeRequired) {
        var invokeMethod = new RestoreWindowHandler(RestoreWindow);
        Invoke(invokeMethod);
        return;
      }
      if (IsWindowMinimized) {
        base.Show();
        ShowInTaskbar = true;
        WindowState = FormWindowState.Normal;
        CreateSystemMenu();
      }
      EnsureVisibleOnScreen();
      if (detailsDialog != null) {
        detailsDialog.Close();
        detailsDialog = null;
      }
      Activate();
    }
    #endregion

    #region ActivateWindow
    public void ActivateWindow() {
      // Opacity 1 ends the hidden startup state. Activation is skipped while minimized, so the
      // tray state is kept.
      Opacity = 1;
      if (!IsWindowMinimized) {
        Activate();
      }
    }
    #endregion

    #region DetailsButton_Click
    void DetailsButton_Click(object sender, EventArgs e) {
      ShowDetails();
    }
    #endregion

    #region Details on SystemMenu
    void sm_OnDetails() {
      ShowDetails();
    }
    #endregion

    #region CreateSystemMenu
    /// <summary>
    /// Adds the details command to a new system menu, then any commands already queued.
    /// </summary>
    void CreateSystemMenu() {
      systemMenu = new SystemMenu(this);
      systemMenu.AddCommand(StringTable.GetString432(), sm_OnDetails, true);
      systemMenu.AddPendingCommands();
    }
    #endregion

    #region OnSplashScreenClosed
    void OnSplashScreenClosed(object sender, EventArgs e) {
      // A call from the splash screen's thread is run synchronously on the UI thread.
      if (InvokeRequired) {
        Invoke(new MethodInvoker(SplashScreenClosed));
        return;
      }
      ActivateWindow();
    }
    #endregion

    #region OpenLogFolderButton_Click
    void OpenLogFolderButton_Click(object sender, EventArgs e) {
      try {
        // A failed start only gives a warning beep.
        Process.Start(StringTable.GetString433(), StringTable.GetString434() + Logger.logFolder + StringTable.GetText319());
      } catch (Exception) {
        Logger.PlayWarningBeep();
      }
    }
    #endregion

    #region OpenClientButton_Click
    void OpenClientButton_Click(object sender, EventArgs e) {
      // The file is started with shell execution from the program's folder, which is also its
      // working directory. A failure beeps and logs the path and the exception message.
      string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, StringTable.GetString435());
      try {
        var process = new Process {
          StartInfo = {
            FileName = path,
            UseShellExecute = true,
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
          }
        };
        process.Start();
      } catch (Exception ex) {
        Logger.PlayWarningBeep();
        Logger.Log(StringTable.GetString436() + path + StringTable.GetString437() + ex.Message + StringTable.GetString438());
      }
    }
    #endregion

    #region ServerLink_LinkClicked
    void ServerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      try {
        // The link text itself is passed to Process.Start.
        Process.Start(serverLink.Text);
      } catch (Exception) {
        Logger.PlayWarningBeep();
      }
    }
    #endregion

    #region ChangePortButton_Click
    /// <summary>
    /// A new port is applied only when the dialog returns OK with a positive port that differs from
    /// the current one and the user confirms. The indicator is set to stopped first, then the
    /// server is stopped and disconnected. Errors from ApplyPair are ignored, and the new port is
    /// stored, written out, and used to restart and relabel the link.
    /// </summary>
    void ChangePortButton_Click(object sender, EventArgs e) {
      int serverPort = Logger.settings.httpPort;
      var dialog = new ChangePortDialog();
      if (dialog.ShowDialog(this) == DialogResult.OK && dialog.selectedPort > 0 && dialog.selectedPort != serverPort) {
        int newPort = dialog.selectedPort;
        if (newPort > 0 && newPort != serverPort && Instance.AskYesNo(Instance,
          string.Format(StringTable.GetString439(), StringTable.GetText124(), newPort) + Environment.NewLine +
          string.Format(StringTable.GetString440(), serverPort) + Environment.NewLine +
          StringTable.GetString441() + Environment.NewLine +
          StringTable.GetString442())) {

          UpdateServerIndicator(false);
          Logger.ForceStopServer();
          ServerEvents.Disconnect();
          try {
            Installer.ApplyPair(newPort, serverPort, true);
          } catch (Exception) {
            // proceed
          }
          // httpPort holds the listening port. SetLinkText and the SetPort log read it.
          Logger.settings.httpPort = newPort;
          Logger.WriteInfoFile();
          StartPolling();
          SetLinkText();
          bool serverIsRunning = Logger.SendApplyConditions();
          UpdateServerIndicator(serverIsRunning);
        }
      }
      dialog.Dispose();
    }
    #endregion

    #region StartPolling
    /// <summary>
    /// Handlers are removed before they are added, so repeated restarts leave a single
    /// subscription; removing a handler that is not attached does nothing.
    /// </summary>
    bool StartPolling() {
      var serverStarted = Logger.StartServer();
      if (serverStarted) {
        ServerEvents.ResponseReceived -= Server_ResponseReceived;
        ServerEvents.ResponseReceived += Server_ResponseReceived;
        ServerEvents.NotificationReceived -= Server_NotificationReceived;
        ServerEvents.NotificationReceived += Server_NotificationReceived;
        ServerEvents.Connect();
      }
      return serverStarted;
    }
    #endregion

    #region OptionsButton_Click
    void OptionsButton_Click(object sender, EventArgs e) {
      var dialog = new OptionsDialog();
      if (dialog.ShowDialog(this) == DialogResult.OK) {
        // The wait state covers the layout and tooltip updates and ends after them.
        var waitState = new WaitState(this);
        if (dialog.LayoutChanged()) {
          ApplyLayout(this);
        }
        RefreshToolTipSetting();
        waitState.EndWait();
      }
      dialog.Dispose();
    }
    #endregion

    #region RefreshToolTipSetting
    void RefreshToolTipSetting() {
      toolTip.Active = usersGridView.ShowCellToolTips = Logger.settings.showTooltips;
    }
    #endregion

    #region ApplyLayout
    /// <summary>
    /// Applies ControlLayout to this form; the form argument is not used.
    /// </summary>
    void ApplyLayout(Form form) {
      ControlLayout.Apply(this);
    }
    #endregion

    #region OnKeyDown
    /// <summary>
    /// KeyPreview is on, so the form sees key presses before the focused control does and passes
    /// them to ControlLayout.
    /// </summary>
    void OnKeyDown(object sender, KeyEventArgs e) {
      ControlLayout.HandleKeyDown(this, e);
    }
    #endregion

    #region SetDrawingState
    public void SetDrawingState(Form form, bool active) {
      ControlLayout.SetDrawingState(this, active);
    }
    #endregion

    #region RestartServerButton_Click
    void RestartServerButton_Click(object sender, EventArgs e) {
      RestartServer();
    }
    #endregion
    #endregion

    #region Dispose
    protected override void Dispose(bool disposing) {
      // Disposes the container that owns the tray icon, its menu, the tooltip and the timer.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Builds and wires the controls. The splitter docks to the top with a MinSize of 128 and a
    /// MinExtra of 200, the top panel keeps a minimum height of 128, and the bottom panel fills the
    /// rest with a minimum height of 160. The form adds bottomPanel, splitter and topPanel in that
    /// order, so docking puts the top panel first, then the splitter, then the fill panel. Layout
    /// is suspended, and the grid and picture box stay in BeginInit, until the closing Resume and
    /// EndInit calls.
    /// </summary>
    void InitializeComponent() {
      components = new Container();
      var cellStyle = new DataGridViewCellStyle();
      notifyIcon = new NotifyIcon(components);
      notifyIconMenu = new ContextMenuStrip(components);
      restoreMenuItem = new ToolStripMenuItem();
      detailsMenuItem = new ToolStripMenuItem();
      exitMenuItem = new ToolStripMenuItem();
      usersGridView = new UserGridView();
      adBarControl = new AdBarControl();
      addUserButton = new Button();
      removeUserButton = new Button();
      usersPanel = new Panel();
      usersLabel = new Label();
      editUserButton = new Button();
      changePortButton = new Button();
      serverLink = new LinkLabel();
      serverLabel = new Label();
      toolTip = new ToolTip(components);
      detailsButton = new Button();
      openClientButton = new Button();
      optionsButton = new Button();
      openLogFolderButton = new Button();
      restartServerButton = new Button();
      serverTimer = new System.Windows.Forms.Timer(components);
      topPanel = new Panel();
      serverStatusDisplay = new PictureBox();
      historyPanel = new Panel();
      historyTextBox = new LogTextBox();
      startTimeLabel = new Label();
      startTimeCaptionLabel = new Label();
      historyLabel = new Label();
      splitter = new Splitter();
      bottomPanel = new Panel();
      notifyIconMenu.SuspendLayout();
      ((ISupportInitialize)usersGridView).BeginInit();
      usersPanel.SuspendLayout();
      topPanel.SuspendLayout();
      ((ISupportInitialize)serverStatusDisplay).BeginInit();
      historyPanel.SuspendLayout();
      bottomPanel.SuspendLayout();
      SuspendLayout();
      // 
      // notifyIcon
      // 
      notifyIcon.ContextMenuStrip = notifyIconMenu;
      notifyIcon.Text = StringTable.GetText124();
      notifyIcon.Visible = true;
      notifyIcon.MouseDoubleClick += NotifyIcon_MouseDoubleClick;
      // 
      // notifyIconMenu
      // 
      notifyIconMenu.Items.AddRange(new ToolStripItem[] { restoreMenuItem, detailsMenuItem, exitMenuItem });
      notifyIconMenu.Name = StringTable.GetString443();
      notifyIconMenu.Size = new Size(117, 70);
      // 
      // restoreMenuItem
      // 
      restoreMenuItem.Name = StringTable.GetString444();
      restoreMenuItem.Size = new Size(116, 22);
      restoreMenuItem.Text = StringTable.GetString445();
      restoreMenuItem.Click += RestoreMenuItem_Click;
      // 
      // detailsMenuItem
      // 
      detailsMenuItem.Name = StringTable.GetString446();
      detailsMenuItem.Size = new Size(116, 22);
      detailsMenuItem.Text = StringTable.GetString447();
      detailsMenuItem.Click += DetailsMenuItem_Click;
      // 
      // exitMenuItem
      // 
      exitMenuItem.Name = StringTable.GetString448();
      exitMenuItem.Size = new Size(116, 22);
      exitMenuItem.Text = StringTable.GetString449();
      exitMenuItem.Click += ExitMenuItem_Click;
      // 
      // usersGridView
      // 
      usersGridView.AllowUserToAddRows = false;
      usersGridView.AllowUserToDeleteRows = false;
      usersGridView.AllowUserToResizeRows = false;
      usersGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      usersGridView.BackgroundColor = SystemColors.Control;
      usersGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
      usersGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
      cellStyle.BackColor = SystemColors.Control;
      cellStyle.Font = new Font(StringTable.GetText341(), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
      cellStyle.ForeColor = SystemColors.ControlText;
      cellStyle.SelectionBackColor = SystemColors.Highlight;
      cellStyle.SelectionForeColor = SystemColors.HighlightText;
      cellStyle.WrapMode = DataGridViewTriState.False;
      usersGridView.DefaultCellStyle = cellStyle;
      usersGridView.Location = new Point(2, 30);
      usersGridView.MultiSelect = false;
      usersGridView.Name = StringTable.GetString450();
      usersGridView.RowHeadersVisible = false;
      usersGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
      usersGridView.Size = new Size(514, 56);
      usersGridView.StandardTab = true;
      usersGridView.TabIndex = 4;
      // 
      // adBarControl
      // 
      adBarControl.Dock = DockStyle.Bottom;
      adBarControl.Location = new Point(0, 331);
      adBarControl.Name = StringTable.GetString451();
      adBarControl.Size = new Size(524, 36);
      adBarControl.TabIndex = 1;
      // 
      // addUserButton
      // 
      addUserButton.AutoSize = true;
      addUserButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      addUserButton.Location = new Point(42, 1);
      addUserButton.Name = StringTable.GetString452();
      addUserButton.Size = new Size(36, 23);
      addUserButton.TabIndex = 1;
      addUserButton.Text = StringTable.GetString453();
      addUserButton.UseVisualStyleBackColor = true;
      addUserButton.Click += AddUserButton_Click;
      // 
      // removeUserButton
      // 
      removeUserButton.AutoSize = true;
      removeUserButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      removeUserButton.Location = new Point(125, 1);
      removeUserButton.Name = StringTable.GetString454();
      removeUserButton.Size = new Size(57, 23);
      removeUserButton.TabIndex = 3;
      removeUserButton.Text = StringTable.GetString378();
      removeUserButton.UseVisualStyleBackColor = true;
      removeUserButton.Click += RemoveUserButton_Click;
      // 
      // usersPanel
      // 
      usersPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      usersPanel.Controls.Add(usersGridView);
      usersPanel.Controls.Add(usersLabel);
      usersPanel.Controls.Add(editUserButton);
      usersPanel.Controls.Add(removeUserButton);
      usersPanel.Controls.Add(addUserButton);
      usersPanel.Location = new Point(3, 38);
      usersPanel.Name = StringTable.GetString455();
      usersPanel.Size = new Size(518, 89);
      usersPanel.TabIndex = 7;
      // 
      // usersLabel
      // 
      usersLabel.AutoSize = true;
      usersLabel.Location = new Point(3, 6);
      usersLabel.Name = StringTable.GetString456();
      usersLabel.Size = new Size(37, 13);
      usersLabel.TabIndex = 0;
      usersLabel.Text = StringTable.GetString457();
      // 
      // editUserButton
      // 
      editUserButton.AutoSize = true;
      editUserButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      editUserButton.Location = new Point(84, 1);
      editUserButton.Name = StringTable.GetString458();
      editUserButton.Size = new Size(35, 23);
      editUserButton.TabIndex = 2;
      editUserButton.Text = StringTable.GetString459();
      editUserButton.UseVisualStyleBackColor = true;
      editUserButton.Click += EditUserButton_Click;
      // 
      // changePortButton
      // 
      changePortButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      changePortButton.AutoSize = true;
      changePortButton.Location = new Point(270, 9);
      changePortButton.Name = StringTable.GetString460();
      changePortButton.Size = new Size(76, 23);
      changePortButton.TabIndex = 3;
      changePortButton.Text = StringTable.GetText345();
      toolTip.SetToolTip(changePortButton, StringTable.GetString461());
      changePortButton.UseVisualStyleBackColor = true;
      changePortButton.Click += ChangePortButton_Click;
      // 
      // serverLink
      // 
      serverLink.AutoSize = true;
      serverLink.Location = new Point(57, 14);
      serverLink.Name = StringTable.GetString462();
      serverLink.Size = new Size(122, 13);
      serverLink.TabIndex = 1;
      serverLink.TabStop = true;
      serverLink.Text = StringTable.GetString463();
      serverLink.Visible = false;
      serverLink.LinkClicked += ServerLink_LinkClicked;
      // 
      // serverLabel
      // 
      serverLabel.AutoSize = true;
      serverLabel.Location = new Point(7, 14);
      serverLabel.Name = StringTable.GetString464();
      serverLabel.Size = new Size(49, 13);
      serverLabel.TabIndex = 0;
      serverLabel.Text = StringTable.GetString465();
      // 
      // detailsButton
      // 
      detailsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      detailsButton.AutoSize = true;
      detailsButton.Location = new Point(413, 9);
      detailsButton.Name = StringTable.GetString466();
      detailsButton.Size = new Size(53, 23);
      detailsButton.TabIndex = 5;
      detailsButton.Text = StringTable.GetString467();
      toolTip.SetToolTip(detailsButton, StringTable.GetString468());
      detailsButton.UseVisualStyleBackColor = true;
      detailsButton.Click += DetailsButton_Click;
      // 
      // openClientButton
      // 
      openClientButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      openClientButton.AutoSize = true;
      openClientButton.Location = new Point(473, 9);
      openClientButton.Name = StringTable.GetString469();
      openClientButton.Size = new Size(42, 23);
      openClientButton.TabIndex = 6;
      openClientButton.Text = StringTable.GetString470();
      toolTip.SetToolTip(openClientButton, StringTable.GetString471());
      openClientButton.UseVisualStyleBackColor = true;
      openClientButton.Click += OpenClientButton_Click;
      // 
      // optionsButton
      // 
      optionsButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      optionsButton.AutoSize = true;
      optionsButton.Location = new Point(352, 9);
      optionsButton.Name = StringTable.GetString472();
      optionsButton.Size = new Size(55, 23);
      optionsButton.TabIndex = 4;
      optionsButton.Text = StringTable.GetString473();
      toolTip.SetToolTip(optionsButton, StringTable.GetString474());
      optionsButton.UseVisualStyleBackColor = true;
      optionsButton.Click += OptionsButton_Click;
      // 
      // openLogFolderButton
      // 
      openLogFolderButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      openLogFolderButton.Location = new Point(430, 8);
      openLogFolderButton.Name = StringTable.GetString475();
      openLogFolderButton.Size = new Size(87, 23);
      openLogFolderButton.TabIndex = 3;
      openLogFolderButton.Text = StringTable.GetString476();
      toolTip.SetToolTip(openLogFolderButton, StringTable.GetString477());
      openLogFolderButton.UseVisualStyleBackColor = true;
      openLogFolderButton.Click += OpenLogFolderButton_Click;
      // 
      // restartServerButton
      // 
      restartServerButton.AutoSize = true;
      restartServerButton.Enabled = false;
      restartServerButton.Location = new Point(214, 9);
      restartServerButton.Name = StringTable.GetString478();
      restartServerButton.Size = new Size(51, 23);
      restartServerButton.TabIndex = 2;
      restartServerButton.Text = StringTable.GetString479();
      toolTip.SetToolTip(restartServerButton, StringTable.GetString480());
      restartServerButton.UseVisualStyleBackColor = true;
      restartServerButton.Click += RestartServerButton_Click;
      // 
      // serverTimer
      // 
      serverTimer.Interval = 1000;
      serverTimer.Tick += ServerTimer_Tick;
      // 
      // topPanel
      // 
      topPanel.Controls.Add(restartServerButton);
      topPanel.Controls.Add(serverStatusDisplay);
      topPanel.Controls.Add(optionsButton);
      topPanel.Controls.Add(changePortButton);
      topPanel.Controls.Add(usersPanel);
      topPanel.Controls.Add(detailsButton);
      topPanel.Controls.Add(serverLink);
      topPanel.Controls.Add(openClientButton);
      topPanel.Controls.Add(serverLabel);
      topPanel.Dock = DockStyle.Top;
      topPanel.Location = new Point(0, 0);
      topPanel.MinimumSize = new Size(0, 128);
      topPanel.Name = StringTable.GetString481();
      topPanel.Size = new Size(524, 128);
      topPanel.TabIndex = 0;
      // 
      // serverStatusDisplay
      // 
      serverStatusDisplay.BackgroundImageLayout = ImageLayout.None;
      serverStatusDisplay.Location = new Point(185, 8);
      serverStatusDisplay.Name = StringTable.GetString482();
      serverStatusDisplay.Size = new Size(24, 24);
      serverStatusDisplay.SizeMode = PictureBoxSizeMode.StretchImage;
      serverStatusDisplay.TabIndex = 27;
      serverStatusDisplay.TabStop = false;
      // 
      // historyPanel
      // 
      historyPanel.Controls.Add(historyTextBox);
      historyPanel.Controls.Add(startTimeLabel);
      historyPanel.Controls.Add(startTimeCaptionLabel);
      historyPanel.Controls.Add(openLogFolderButton);
      historyPanel.Controls.Add(historyLabel);
      historyPanel.Dock = DockStyle.Fill;
      historyPanel.Location = new Point(0, 0);
      historyPanel.Name = StringTable.GetString483();
      historyPanel.Size = new Size(524, 331);
      historyPanel.TabIndex = 0;
      // 
      // historyTextBox
      // 
      historyTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      historyTextBox.BackColor = SystemColors.Window;
      historyTextBox.Location = new Point(3, 37);
      historyTextBox.Name = StringTable.GetString484();
      historyTextBox.ReadOnly = true;
      historyTextBox.Size = new Size(518, 291);
      historyTextBox.TabIndex = 4;
      historyTextBox.Text = StringTable.GetText81();
      // 
      // startTimeLabel
      // 
      startTimeLabel.BackColor = SystemColors.ControlLightLight;
      startTimeLabel.BorderStyle = BorderStyle.FixedSingle;
      startTimeLabel.Location = new Point(162, 8);
      startTimeLabel.Name = StringTable.GetString485();
      startTimeLabel.Size = new Size(121, 23);
      startTimeLabel.TabIndex = 2;
      startTimeLabel.TextAlign = ContentAlignment.MiddleRight;
      // 
      // startTimeCaptionLabel
      // 
      startTimeCaptionLabel.AutoSize = true;
      startTimeCaptionLabel.Location = new Point(73, 13);
      startTimeCaptionLabel.Name = StringTable.GetString486();
      startTimeCaptionLabel.Size = new Size(87, 13);
      startTimeCaptionLabel.TabIndex = 1;
      startTimeCaptionLabel.Text = StringTable.GetString487();
      // 
      // historyLabel
      // 
      historyLabel.AutoSize = true;
      historyLabel.Location = new Point(7, 13);
      historyLabel.Name = StringTable.GetString488();
      historyLabel.Size = new Size(60, 13);
      historyLabel.TabIndex = 0;
      historyLabel.Text = StringTable.GetString489();
      // 
      // splitter
      // 
      splitter.BorderStyle = BorderStyle.FixedSingle;
      splitter.Dock = DockStyle.Top;
      splitter.Location = new Point(0, 128);
      splitter.MinExtra = 200;
      splitter.MinSize = 128;
      splitter.Name = StringTable.GetString490();
      splitter.Size = new Size(524, 6);
      splitter.TabIndex = 0;
      splitter.TabStop = false;
      // 
      // bottomPanel
      // 
      bottomPanel.Controls.Add(historyPanel);
      bottomPanel.Controls.Add(adBarControl);
      bottomPanel.Dock = DockStyle.Fill;
      bottomPanel.Location = new Point(0, 134);
      bottomPanel.MinimumSize = new Size(0, 160);
      bottomPanel.Name = StringTable.GetString491();
      bottomPanel.Size = new Size(524, 367);
      bottomPanel.TabIndex = 3;
      // 
      // MainForm
      // 
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(524, 501);
      Controls.Add(bottomPanel);
      Controls.Add(splitter);
      Controls.Add(topPanel);
      KeyPreview = true;
      MinimumSize = new Size(540, 400);
      Name = StringTable.GetString492();
      Text = StringTable.GetText124();
      FormClosing += OnFormClosing;
      Load += OnMainFormLoad;
      SizeChanged += OnSizeChanged;
      KeyDown += OnKeyDown;
      notifyIconMenu.ResumeLayout(false);
      ((ISupportInitialize)usersGridView).EndInit();
      usersPanel.ResumeLayout(false);
      usersPanel.PerformLayout();
      topPanel.ResumeLayout(false);
      topPanel.PerformLayout();
      ((ISupportInitialize)serverStatusDisplay).EndInit();
      historyPanel.ResumeLayout(false);
      historyPanel.PerformLayout();
      bottomPanel.ResumeLayout(false);
      ResumeLayout(false);
    }
    #endregion

    #region UsernameEquals
    /// <summary>
    /// An exact, case-sensitive match against editUsername, used to find the edited user in a
    /// GetUsers response.
    /// </summary>
    bool UsernameEquals(FileMancerAdmin.User user) {
      return user.UserName == editUsername;
    }
    #endregion

    #region SplashScreenClosed
    /// <summary>
    /// The UI-thread target that OnSplashScreenClosed invokes when the call comes from another
    /// thread.
    /// </summary>
    private void SplashScreenClosed() {
      ActivateWindow();
    }
    #endregion
  }
}
