using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using App.FileTypeViews;
using Xunit;

namespace FileMancer.Tests
{
    public class StartTests
    {
        // The built program builds its window, makes its folders and session log, then the
        // licence check refuses and the program waits on its error box.
        [Fact]
        public void StartEndsAtTheLicenceErrorBox()
        {
            string home = Harness.NewFolder();
            var start = new ProcessStartInfo("mono", "\"" + typeof(MainForm).Assembly.Location + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
            using (Process program = Process.Start(start))
            {
                try
                {
                    string log = null;
                    for (int i = 0; i < 300 && log == null; i++)
                    {
                        Thread.Sleep(100);
                        log = Directory.GetFiles(home).FirstOrDefault(file => File.ReadAllText(file).Length > 0 && Directory.GetFiles(home).Length >= 4);
                    }
                    Thread.Sleep(3000);
                    Assert.False(program.HasExited, "the program died instead of showing its error box");
                    Assert.Equal(4, Directory.GetDirectories(home).Length);
                    string[] lines = File.ReadAllLines(Directory.GetFiles(home).Single());
                    Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d", lines[0]);
                    Assert.EndsWith("#292", lines[0]);
                }
                finally
                {
                    program.Kill();
                }
            }
        }
    }
}
