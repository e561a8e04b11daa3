/*
 * Keeps the admin application's process-wide state in static fields and coordinates startup,
 * logging and control of a separate server process. Initialize must run first: it creates the data
 * folders, opens a dated append-mode log, reads the saved info file to restore settings and end a
 * leftover process recorded there, and extracts the bundled server archive when needed. Log writes
 * timestamped lines to the file, to an in-memory list and to the Logged event. The server is
 * launched with StartServer, driven by commands sent through ServerEvents, and stopped with
 * StopServer or ForceStopServer. WriteInfoFile saves the state that the next Initialize reads
 * back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Resources;

namespace App.FileTypeViews
{
    internal static class Logger
    {
        /// <summary>
        /// Reset by Initialize once the log is open, so it marks when logging began rather than
        /// when the class was first touched.
        /// </summary>
        internal static DateTime startTime = DateTime.Now;

        /// <summary>
        /// Null until Initialize runs, and ReadInfoFile may replace it from the saved line; the
        /// beep methods check for null so they do nothing before then.
        /// </summary>
        internal static AppSettings settings = null;

        internal static string DataFolder;
        internal static string logFolder;
        internal static string configFolder;
        private static string resourcesPath;
        private static string serverPath;

        /// <summary>
        /// Read once when the class is first used; GetInfoFilePath appends it to resourcesPath.
        /// </summary>
        private static readonly string infoFilename = StringTable.GetText315();

        /// <summary>
        /// Created in Initialize with the info file path; ReadInfoFile and WriteInfoFile both use
        /// it, so neither works before Initialize.
        /// </summary>
        private static BackupFile backupFile = null;

        /// <summary>
        /// Set by CloseLog and never cleared here.
        /// </summary>
        internal static bool closing = false;

        internal static bool ready = true;

        /// <summary>
        /// Set only through EnableDebug; when true, StartServer launches nothing and the startup
        /// log line includes an extra marker text.
        /// </summary>
        private static bool separateProcess = false;

        /// <summary>
        /// Starts true so the server archive is extracted, unless ReadInfoFile finds a saved
        /// version equal to the running assembly's.
        /// </summary>
        private static bool installServer = true;

        /// <summary>
        /// Handle of the server launched by StartServer; cleared once the process has exited or
        /// been killed, and its id is saved by WriteInfoFile while set.
        /// </summary>
        private static Process process = null;

        /// <summary>
        /// Cache filled by LoadUsers and queried by UserExists, keyed by user name with the default
        /// case-sensitive comparer.
        /// </summary>
        internal static Dictionary<string, FileMancerAdmin.User> users = new Dictionary<string, FileMancerAdmin.User>();

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed unless DEBUG is
        /// defined where they are compiled, so release builds never enter debug mode through it.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        internal static void EnableDebug()
        {
            separateProcess = true;
        }

        internal static bool IsDebugMode
        {
            get { return separateProcess; }
        }

        /// <summary>
        /// Order matters: the folders must exist before the log file opens, and the log must be
        /// open before ReadInfoFile logs anything. ReadInfoFile may also replace settings and clear
        /// installServer before they are read below.
        /// </summary>
        internal static void Initialize()
        {
            // The data folder is the local application data folder plus a fixed suffix; making it
            // the current directory lets relative paths resolve inside it.
            DataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + StringTable.GetText283();

            Directory.CreateDirectory(DataFolder);
            Directory.SetCurrentDirectory(DataFolder);

            RandomFileReader.LoadMethods();

            LineStore.FilePath = DataFolder + StringTable.GetText284();

            logFolder = DataFolder + StringTable.GetText285();
            Directory.CreateDirectory(logFolder);

            configFolder = DataFolder + StringTable.GetText286();
            Directory.CreateDirectory(configFolder);

            resourcesPath = DataFolder + StringTable.GetText287();
            Directory.CreateDirectory(resourcesPath);

            serverPath = DataFolder + StringTable.GetText288();

            // The log name holds the current date in a fixed format and the writer appends, so
            // every start that produces the same formatted name adds to one file.
            logFilePath = logFolder + StringTable.GetText289() + DateTime.Now.ToString(StringTable.GetText290()) + StringTable.GetText291();
            logWriter = new System.IO.StreamWriter(logFilePath, true);
            // Logging is enabled only here, so any Log call made before this point writes nothing.
            loggingEnabled = true;
            startTime = DateTime.Now;

            Log(StringTable.GetText292(), StringTable.GetText124(), AppInfo.getAssemblyVersion(), separateProcess ? StringTable.GetText293() : string.Empty, TimeFormatter.DateToStringIso(FileMancerAdmin.Timestamp.BuildAt));
            Log(StringTable.GetText294() + SystemInfo.GetWorkingDirectory());

            backupFile = new BackupFile(GetInfoFilePath(), 10);
            ReadInfoFile();

            // Only falls back to defaults when ReadInfoFile found no saved settings line.
            if (settings == null)
            {
                settings = new AppSettings();
            }

            FileMancerAdmin.SplashScreen.DataPath = resourcesPath;

            // The splash screen appears at the saved window location, which comes either from the
            // info file or from the defaults.
            if (settings.showSplashScreen)
            {
                FileMancerAdmin.SplashScreen.ShowSplashScreen(settings.placement.WindowLocation);
            }

            FileMancerAdmin.SplashScreen.SetStatus(StringTable.GetText295());

            // Extraction runs when the saved version differs from this build, when no version line
            // was read, or when the server folder is missing.
            if (installServer || !Directory.Exists(serverPath))
            {
                ApplyUpdate();
            }
        }

        internal static void ApplyUpdate()
        {
            // Removes the old server folder first; any error, such as the folder not existing, is
            // ignored.
            try
            {
                Directory.Delete(serverPath, true);
            }
            catch (Exception)
            {
            }

            // The archive is looked for next to the running assembly, not in the data folder.
            string serverFile = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), StringTable.GetText296());

            // With no archive the method returns after the delete, so the server folder may stay
            // absent.
            if (!File.Exists(serverFile))
            {
                return;
            }

            FileMancerAdmin.SplashScreen.SetStatus(StringTable.GetText297());

            // The handler is static, so it is detached after extraction, even a failed one, to
            // avoid duplicate log lines on a later update.
            Archive.ProgressChanged += Archive_ProgressChanged;
            try
            {
                Archive archive = new Archive(serverFile, Archive.ArchiveMode.Extract);

                archive.extractToDirectory(serverPath);
            }
            finally
            {
                Archive.ProgressChanged -= Archive_ProgressChanged;
            }
        }

        /// <summary>
        /// Forwards each extraction progress message to the log, one line per message.
        /// </summary>
        private static void Archive_ProgressChanged(object sender, Archive.ArchiveEventArgs e)
        {
            Log(e.updateMessage);
        }

        internal static string GetServerFolder()
        {
            return serverPath;
        }

        internal static string GetDataPath()
        {
            return resourcesPath;
        }

        /// <summary>
        /// Built from resourcesPath, so the path is only meaningful after Initialize has set it.
        /// </summary>
        private static string GetInfoFilePath()
        {
            return resourcesPath + StringTable.GetText118() + infoFilename;
        }

        internal static string logFilePath;
        internal static System.IO.StreamWriter logWriter;
        /// <summary>
        /// Holds the last formatted line, timestamp included, for the duplicate check in Log.
        /// </summary>
        private static string lastLogMessage = string.Empty;
        /// <summary>
        /// Every written line is kept here for the whole run; it is added under the writer lock.
        /// </summary>
        internal static List<string> logLines = new List<string>();

        /// <summary>
        /// string.Format runs outside any try, so a bad format string or too few arguments throws a
        /// FormatException to the caller.
        /// </summary>
        internal static void Log(string format, params object[] args)
        {
            Log(string.Format(format, args));
        }
        internal static bool loggingEnabled = false;
        /// <summary>
        /// Replaces two texts, prefixes the current timestamp and a separator, then sends the line
        /// to the list, the file and the Logged event.
        /// </summary>
        internal static void Log(string str)
        {
            str = str.Replace(StringTable.GetText298(), StringTable.GetText81());
            str = str.Replace(StringTable.GetText299(), StringTable.GetText81());

            string msg = TimeFormatter.DateTimeToStringIso(DateTime.Now) + StringTable.GetText300() + str;

            // Because the timestamp is part of msg, a repeat is dropped only when the same text
            // arrives with the same formatted time; this comparison and the update below run even
            // while logging is disabled.
            if (msg == lastLogMessage)
            {
                return;
            }
            lastLogMessage = msg;

            if (loggingEnabled && logWriter != null)
            {
                try
                {
                    // Locking on the writer keeps logLines and the file in the same order when
                    // several threads log at once; the flush puts each line on disk immediately.
                    lock (logWriter)
                    {
                        logLines.Add(msg);

                        logWriter.WriteLine(msg);
                        logWriter.Flush();
                    }

                    // Raised outside the lock so handlers do not hold the writer; an exception
                    // from a handler is swallowed by the catch below, as are write errors.
                    RaiseLogged(new LogEventArgs(msg));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Backing delegate for Logged; each change replaces it as a whole and never modifies it in
        /// place.
        /// </summary>
        private static System.EventHandler<LogEventArgs> LogEvent;
        internal static event System.EventHandler<LogEventArgs> Logged
        {
            // Lock-free add: a combined delegate is built from a snapshot and swapped in only if
            // LogEvent still equals that snapshot; if another thread changed it meanwhile,
            // CompareExchange returns the newer value and the loop retries with it.
            add
            {
                System.EventHandler<LogEventArgs> logEvt = LogEvent;
                System.EventHandler<LogEventArgs> tmpEvt;
                do
                {
                    tmpEvt = logEvt;
                    System.EventHandler<LogEventArgs> newEvt = (System.EventHandler<LogEventArgs>)System.Delegate.Combine(tmpEvt, value);
                    logEvt = System.Threading.Interlocked.CompareExchange(ref LogEvent, newEvt, tmpEvt);
                } while (logEvt != tmpEvt);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // subscribed leaves the delegate unchanged.
            remove
            {
                System.EventHandler<LogEventArgs> logEvt = LogEvent;
                System.EventHandler<LogEventArgs> tmpEvt;
                do
                {
                    tmpEvt = logEvt;
                    System.EventHandler<LogEventArgs> newEvt = (System.EventHandler<LogEventArgs>)System.Delegate.Remove(tmpEvt, value);
                    logEvt = System.Threading.Interlocked.CompareExchange(ref LogEvent, newEvt, tmpEvt);
                } while (logEvt != tmpEvt);
            }
        }

        /// <summary>
        /// The sender is null because the source is static; with no subscribers nothing is invoked.
        /// </summary>
        internal static void RaiseLogged(LogEventArgs e)
        {
            LogEvent?.Invoke(null, e);
        }

        /// <summary>
        /// Reads each valid line from the backup file and acts on three prefixes: the saved
        /// version, the settings and a process id. Lines with any other prefix are ignored. Returns
        /// false if any line failed to parse or a recorded process could not be found or killed,
        /// but it still handles the remaining lines.
        /// </summary>
        private static bool ReadInfoFile()
        {
            bool result = true;

            string[] lines = backupFile.GetValidBackupLines();

            if (lines.Length != 0)
            {
                foreach (string line in lines)
                {
                    try
                    {
                        if (line.StartsWith(StringTable.GetText301()))
                        {
                            // Only an exact match with the running assembly version skips the
                            // server extraction in Initialize.
                            if (StringHelper.Remove(line, StringTable.GetText301()) == AppInfo.getAssemblyVersion().ToString())
                            {
                                installServer = false;
                            }

                            continue;
                        }

                        if (line.StartsWith(StringTable.GetText302()))
                        {
                            // If several settings lines are present, the last one wins; an
                            // exception from the constructor is caught below and logged together
                            // with the line.
                            settings = new AppSettings(StringHelper.Remove(line, StringTable.GetText302()));

                            continue;
                        }

                        if (line.StartsWith(StringTable.GetText303()))
                        {
                            string pidText = StringHelper.Remove(line, StringTable.GetText303());
                            // An empty id is skipped; a non-numeric one makes int.Parse throw,
                            // which the outer catch logs as a bad line.
                            if (!string.IsNullOrEmpty(pidText))
                            {
                                int pidInt = int.Parse(pidText);

                                if (pidInt > 0)
                                {
                                    try
                                    {
                                        // GetProcessById throws when no process has that id; the
                                        // exception lands in the catch below and is logged with
                                        // the id.
                                        Process oldProcess = Process.GetProcessById(pidInt);

                                        // Kills only when the name matches the expected text, so a
                                        // reused id belonging to another program is left alone.
                                        if (oldProcess != null && oldProcess.ProcessName == StringTable.GetText124())
                                        {
                                            oldProcess.Kill();
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        result = false;

                                        Log(string.Format(StringTable.GetText304(), pidInt, e.Message));
                                    }
                                }
                            }

                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                        Log(StringTable.GetText305() + line);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Saves version, settings and, while a process handle exists, its pid. This is the data
        /// ReadInfoFile reads on the next start.
        /// </summary>
        internal static void WriteInfoFile()
        {
            // Lines are separated by Environment.NewLine; settings must be set here, so this
            // cannot run before Initialize.
            string configStr = StringTable.GetText306() + AppInfo.getAssemblyVersion();
            configStr += Environment.NewLine + StringTable.GetText307() + settings.Serialize();
            if (process != null)
            {
                configStr += Environment.NewLine + StringTable.GetText308() + process.Id;
            }

            backupFile.SaveBackup(configStr);
        }

        /// <summary>
        /// forceExit skips saving the info file; the closing message is logged before logging is
        /// disabled, and afterwards Log writes nothing because loggingEnabled is false and
        /// logWriter is null.
        /// </summary>
        internal static void CloseLog(bool forceExit)
        {
            closing = true;

            if (!forceExit)
            {
                WriteInfoFile();
            }

            if (logWriter != null && loggingEnabled)
            {
                Log(StringTable.GetText309(), StringTable.GetText124());

                loggingEnabled = false;
                logWriter.Close();
                logWriter = null;
            }
        }

        /// <summary>
        /// Returns true both when the server was launched and in debug mode, where nothing is
        /// started; the info file is rewritten right after launch so the new process id is on disk
        /// for the next run's leftover check.
        /// </summary>
        internal static bool StartServer()
        {
            bool result = false;
            try
            {
                if (!IsDebugMode)
                {
                    process = Process.Start(new ProcessStartInfo(Path.Combine(serverPath, StringTable.GetText310()))
                    {
                        WorkingDirectory = serverPath,
                        UseShellExecute = false,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        CreateNoWindow = true
                    });
                    WriteInfoFile();
                }
                result = true;
            }
            catch (Exception e)
            {
                Log(StringTable.GetText311() + e.Message);
            }
            return result;
        }

        /// <summary>
        /// Sends a shutdown command and waits up to msecs for the tracked process to exit; without
        /// a tracked process, a send that does not throw counts as exited. If sending throws, the
        /// result is false, and after a timed-out wait the handle is kept so ForceStopServer can
        /// still kill it.
        /// </summary>
        internal static bool StopServer(int msecs = 10000)
        {
            Log(StringTable.GetText312());

            bool exited = false;

            FileMancer.CommonAdmin.Command command = new FileMancer.CommonAdmin.Command();
            command.commandType = FileMancer.CommonAdmin.Command.CommandType.Shutdown;

            try
            {
                ServerEvents.Send(command.ToConfigString());

                if (process != null)
                {
                    exited = process.WaitForExit(msecs);
                    if (exited)
                    {
                        process = null;
                    }
                }
                else
                {
                    exited = true;
                }
            }
            catch (Exception)
            {
            }

            return exited;
        }

        /// <summary>
        /// Tries a graceful stop with a ten-second wait, then kills the process if one is still
        /// tracked; an error from Kill is ignored and leaves the handle set.
        /// </summary>
        internal static void ForceStopServer()
        {
            if (!StopServer(10000) && process != null)
            {
                try
                {
                    process.Kill();
                    process = null;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns the result of ServerEvents.Send, or false if it throws.
        /// </summary>
        private static bool sendCommand(FileMancer.CommonAdmin.Command command)
        {
            bool result = false;

            try
            {
                result = ServerEvents.Send(command.ToConfigString());
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns false without sending anything when the license does not validate or validation
        /// throws.
        /// </summary>
        internal static bool SendApplyConditions()
        {
            string serverString = LicenseManager.LoadLicenseText();

            LicenseData license = null;

            try
            {
                license = LicenseManager.ValidateLicense();
            }
            catch (Exception)
            {
            }

            if (license == null)
            {
                return false;
            }

            FileMancer.CommonAdmin.Command command = new FileMancer.CommonAdmin.Command();
            command.commandType = FileMancer.CommonAdmin.Command.CommandType.ApplyConditions;

            // The current tick count is sent as a string, and the SHA-256 digest of the license
            // text followed by that string is sent Base64-encoded, so the command carries both the
            // value and its digest; a 32-byte digest encodes to 44 characters.
            string ticks = System.DateTime.Now.Ticks.ToString();
            command.userPassword = ticks;

            using (System.Security.Cryptography.SHA256 sha256Hash = System.Security.Cryptography.SHA256.Create())
            {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(serverString + ticks);
                byte[] hash = sha256Hash.ComputeHash(bytes);
                command.userDefaultFileBasePath = Convert.ToBase64String(hash);
            }

            return sendCommand(command);
        }

        /// <summary>
        /// Always sends an AddUser command with an empty id, never EditUser, whatever the user's
        /// state.
        /// </summary>
        internal static bool SaveUser(FileMancerAdmin.User user)
        {
            return AddUser(user.UserName, user.Password, user.RootFolder, user.FileFilter, user.Enabled);
        }

        internal static bool EditUser(string userId, string userName, string userPassword, string userDefaultFileBasePath, FileMancer.CommonAdmin.FileFilter fileFilter, bool enabled)
        {
            return SendUserInfo(FileMancer.CommonAdmin.Command.CommandType.EditUser, userId, userName, userPassword, userDefaultFileBasePath, fileFilter, enabled);
        }

        internal static bool AddUser(string userName, string userPassword, string userDefaultFileBasePath, FileMancer.CommonAdmin.FileFilter fileFilter, bool enabled)
        {
            return SendUserInfo(FileMancer.CommonAdmin.Command.CommandType.AddUser, string.Empty, userName, userPassword, userDefaultFileBasePath, fileFilter, enabled);
        }

        /// <summary>
        /// A null, empty or whitespace name returns false without contacting the server; otherwise
        /// the result comes from sendCommand.
        /// </summary>
        private static bool SendUserInfo(FileMancer.CommonAdmin.Command.CommandType commandType, string userId, string userName, string userPassword, string userDefaultFileBasePath, FileMancer.CommonAdmin.FileFilter fileFilter, bool enabled)
        {
            if (string.IsNullOrWhiteSpace(userName))
            {
                return false;
            }

            return sendCommand(new FileMancer.CommonAdmin.Command()
            {
                commandType = commandType,
                userId = userId,
                userName = userName,
                userPassword = userPassword,
                userDefaultFileBasePath = userDefaultFileBasePath,
                userFileFilter = fileFilter,
                enabled = enabled
            });
        }

        /// <summary>
        /// Uses the same blank-name check as SendUserInfo; only the name is sent.
        /// </summary>
        internal static bool RemoveUser(string userName)
        {
            if (string.IsNullOrWhiteSpace(userName))
            {
                return false;
            }

            return sendCommand(new FileMancer.CommonAdmin.Command()
            {
                commandType = FileMancer.CommonAdmin.Command.CommandType.RemoveUser,
                userName = userName
            });
        }

        /// <summary>
        /// Reads settings, so it needs Initialize to have run first.
        /// </summary>
        internal static bool SetPort()
        {
            // The port comes from settings.httpPort.
            return sendCommand(new FileMancer.CommonAdmin.Command()
            {
                commandType = FileMancer.CommonAdmin.Command.CommandType.SetPort,
                serverPort = settings.httpPort
            });
        }

        internal static bool UpdateSearchCache()
        {
            return sendCommand(new FileMancer.CommonAdmin.Command()
            {
                commandType = FileMancer.CommonAdmin.Command.CommandType.UpdateSearchCache
            });
        }

        /// <summary>
        /// Only requests the list; the bool says whether the request was sent, and the users cache
        /// is not filled here.
        /// </summary>
        internal static bool GetUsers()
        {
            return sendCommand(new FileMancer.CommonAdmin.Command()
            {
                commandType = FileMancer.CommonAdmin.Command.CommandType.GetUsers
            });
        }

        /// <summary>
        /// Replaces the cache with a new dictionary before parsing, with one User per non-empty
        /// line. A repeated user name makes Dictionary.Add throw, leaving the cache with the users
        /// read so far; null data throws before the cache is touched.
        /// </summary>
        internal static Dictionary<string, FileMancerAdmin.User> LoadUsers(string data)
        {
            string[] lines = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            users = new Dictionary<string, FileMancerAdmin.User>();

            foreach (string line in lines)
            {
                FileMancerAdmin.User user = new FileMancerAdmin.User(line);

                users.Add(user.UserName, user);
            }
            return users;
        }

        /// <summary>
        /// Answers only from the last LoadUsers result; a null name makes ContainsKey throw.
        /// </summary>
        internal static bool UserExists(string userName)
        {
            return users.ContainsKey(userName);
        }

        /// <summary>
        /// Finds the local IPv4 address by connecting a UDP socket, which sends no packets but
        /// makes the system pick the local endpoint for that route. Ports 65530 down to 65501 are
        /// tried, thirty attempts, stopping at the first one that yields an address; if all of them
        /// fail, the initial default text is returned.
        /// </summary>
        internal static string GetLocalIpAddress()
        {
            string localIP = StringTable.GetText313();

            for (int port = 65530; port > 65500; port--)
            {
                try
                {
                    using (System.Net.Sockets.Socket socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Dgram, System.Net.Sockets.ProtocolType.IP))
                    {
                        socket.Connect(StringTable.GetText314(), port);
                        string ip = (socket.LocalEndPoint as System.Net.IPEndPoint).Address.ToString();
                        if (!string.IsNullOrWhiteSpace(ip))
                        {
                            localIP = ip;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }

            return localIP;
        }

        /// <summary>
        /// Plays 800 Hz then 1000 Hz for 200 ms each, only when settings exist and beeps are
        /// enabled.
        /// </summary>
        internal static void PlayAlertBeep()
        {
            if (settings != null && settings.playBeeps)
            {
                System.Console.Beep(800, 200);
                System.Console.Beep(1000, 200);
            }
        }

        /// <summary>
        /// Plays a single 700 Hz beep for 200 ms under the same conditions as PlayAlertBeep.
        /// </summary>
        internal static void PlayWarningBeep()
        {
            if (settings != null && settings.playBeeps)
            {
                System.Console.Beep(700, 200);
            }
        }
    }
}
