using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using App.FileTypeViews;
using FileMancerAdmin;
using Resources;
using Xunit;

namespace FileMancer.Tests
{
    public class SessionTests
    {
        // A logged line lands in the log file and the history box with its time, once.
        [Fact]
        public void LoggedLinesReachTheFileAndTheHistoryBoxOnce()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                MainForm form = Harness.NewMainForm();
                EventHandler<LogEventArgs> toHistory = (EventHandler<LogEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<LogEventArgs>), form, "Logger_Logged");
                Logger.Logged += toHistory;
                try
                {
                    // Both copies within one second, where the log drops the second.
                    while (DateTime.Now.Millisecond > 500)
                        Thread.Sleep(10);
                    Logger.Log("first {0}", "line");
                    Logger.Log("first line");
                    Logger.CloseLog(true);
                    Logger.Log("after closing");

                    string[] lines = File.ReadAllLines(Logger.logFilePath);
                    string line = lines.Single(candidate => candidate.Contains("first line"));
                    Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d#300first line$", line);
                    Assert.DoesNotContain(lines, candidate => candidate.Contains("after closing"));
                    LogTextBox history = (LogTextBox)Harness.Get(form, "historyTextBox");
                    Assert.Contains(line, history.Text);
                    Assert.Single(history.Lines, candidate => candidate.Contains("first line"));
                }
                finally
                {
                    Logger.Logged -= toHistory;
                    form.Dispose();
                }
            });
        }

        // The info file written at exit brings settings, window placement, version and the
        // server's pid back at the next start; damaged and future-dated slots are deleted.
        [Fact]
        public void SavedStateComesBackAtTheNextStart()
        {
            Harness.Ui(() =>
            {
                using (Harness.SavedStateEntries())
                using (Harness.Entries(124, "sleep"))
                using (Process server = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false }))
                {
                    Harness.StartSession();
                    Logger.settings.fontSize = AppSettings.FontSizeLarge;
                    Logger.settings.httpPort = 4321;
                    Logger.settings.placement = new WindowPlacement(new Size(600, 450), new Point(30, 40), false);
                    Harness.SetStatic(typeof(Logger), "process", server);
                    Logger.WriteInfoFile();
                    Harness.SetStatic(typeof(Logger), "process", null);

                    string infoFile = (string)Harness.Call(typeof(Logger), "GetInfoFilePath");
                    string slot = Directory.GetFiles(Path.GetDirectoryName(infoFile), Path.GetFileName(infoFile) + "_*").Single();
                    string damaged = infoFile + "_5";
                    File.WriteAllText(damaged, File.ReadAllText(slot).Replace("4321", "4322"));
                    string future = infoFile + "_6";
                    string content = DateTime.UtcNow.AddDays(1).ToString("o") + Environment.NewLine + "settings:";
                    File.WriteAllText(future, content + Environment.NewLine + "[[[" + content.ComputeHash() + "]");

                    Harness.RestartSession();

                    Assert.Equal(AppSettings.FontSizeLarge, Logger.settings.fontSize);
                    Assert.Equal(4321, Logger.settings.httpPort);
                    Assert.Equal(new Rectangle(30, 40, 600, 450), new Rectangle(Logger.settings.placement.WindowLocation, Logger.settings.placement.WindowSize));
                    Assert.False((bool)Harness.Get(typeof(Logger), "installServer"));
                    Assert.True(server.WaitForExit(5000));
                    Assert.True(File.Exists(slot));
                    Assert.False(File.Exists(damaged));
                    Assert.False(File.Exists(future));
                }
            });
        }

        // The archive beside the program is extracted into the server folder, a log line
        // for each file.
        [Fact]
        public void ApplyUpdateExtractsTheServerArchive()
        {
            Harness.Ui(() =>
            {
                Harness.StartSession();
                string archive = Path.Combine(Harness.ProgramFolder, StringTable.GetText296());
                try
                {
                    using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                    {
                        using (StreamWriter writer = new StreamWriter(zip.CreateEntry("server.txt").Open()))
                            writer.Write("one");
                        using (StreamWriter writer = new StreamWriter(zip.CreateEntry("data/users.txt").Open()))
                            writer.Write("two");
                    }

                    Logger.ApplyUpdate();

                    string serverFolder = Logger.GetServerFolder();
                    Assert.Equal("one", File.ReadAllText(Path.Combine(serverFolder, "server.txt")));
                    Assert.Equal("two", File.ReadAllText(Path.Combine(serverFolder, "data", "users.txt")));
                    string log = File.ReadAllText(Logger.logFilePath);
                    Assert.Contains(Path.Combine(serverFolder, "server.txt"), log);
                    Assert.Contains(Path.Combine(serverFolder, "data", "users.txt"), log);
                }
                finally
                {
                    File.Delete(archive);
                }
            });
        }

        // The splash screen stores its timing samples and factor, and the next splash
        // screen reads them back for its progress estimate.
        [Fact]
        public void SplashTimingsAreStoredForTheNextStart()
        {
            Harness.Ui(() =>
            {
                using (Harness.Entries(728, "samples", 729, "factor", 730, "timings", 731, "timings.xml", 716, "0.000", 717, "0.00000", 575, " "))
                {
                    SplashScreen.DataPath = Harness.NewFolder();
                    SplashScreen.ShowSplashScreen(new Point(100, 100));
                    SplashScreen.SetStatus("first step");
                    Thread.Sleep(300);
                    SplashScreen.SetStatus("second step");
                    SplashScreen form = SplashScreen.Instance;
                    SplashScreen.CloseForm();
                    Harness.WaitFor(() => form.IsDisposed);

                    string[] samples = XmlSettings.GetTimingSamples().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(2, samples.Length);
                    Assert.True(double.Parse(samples[0]) < double.Parse(samples[1]));
                    double factor = double.Parse(XmlSettings.GetTimingFactor());
                    Assert.True(factor > 0 && factor <= 1);

                    SplashScreen.ShowSplashScreen(new Point(100, 100));
                    SplashScreen.SetStatus("first step");
                    SplashScreen next = SplashScreen.GetSplashScreen();
                    Assert.Equal(samples.Select(double.Parse), ((System.Collections.ArrayList)Harness.Get(next, "referenceTimes")).Cast<double>().Take(2));
                    Assert.Equal(factor, (double)Harness.Get(next, "progressPerTick"), 5);
                    SplashScreen.CloseForm();
                    Harness.WaitFor(() => next.IsDisposed);
                }
            });
        }
    }
}
