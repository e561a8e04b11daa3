using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Resources;

namespace App.FileTypeViews
{
  internal static class Installer
  {
    /// <summary>
    /// Candidate ports tried in this order when no port is configured.
    /// </summary>
    internal static int[] knownPorts = {
      2284, 3197, 3649, 3891, 4150, 4369, 4692, 5055, 5133, 5279,
      5325, 5829, 6032, 6184, 6249, 6293, 7085, 7423, 7351, 7552,
      7743, 7963, 8102, 8253, 8262, 8294, 8891, 9259, 9347, 9841
    };

    /// <summary>
    /// Setting the port also writes the info file at once, so every assignment persists.
    /// </summary>
    private static int CurrentPort
    {
      get { return Logger.settings.httpPort; }
      set
      {
        Logger.settings.httpPort = value;
        Logger.WriteInfoFile();
      }
    }

    /// <summary>
    /// Runs the elevated command, then parses its output file. It returns true when the error
    /// marker is absent; when the file never appears, the result is also true.
    /// </summary>
    public static bool ApplyEntry(int port, bool log)
    {
      if (log)
        Logger.Log(string.Format(StringTable.GetString546(), port));

      var portString = PortToString(port);
      bool created = false;

      try
      {
        var ruleArgs = StringTable.GetString547() + portString;
        var outputFW = Path.Combine(Logger.configFolder,
          StringTable.GetString548());

        // The output file is deleted first, so a stale result from an earlier run cannot be read
        // as this one's.
        AppInfo.DeleteFile(outputFW);
        DoCmd(ruleArgs + StringTable.GetString549() + outputFW +
          StringTable.GetText319(), true);

        if (log)
          Logger.Log(StringTable.GetString550() + portString +
            StringTable.GetString426());

        created = !FindText(outputFW, StringTable.GetString551(), log);

        if (log)
          Logger.Log(StringTable.GetString552() + portString +
            StringTable.GetString553() + (created ? StringTable.GetText81() :
              StringTable.GetString554()) + StringTable.GetString555());
      }
      catch (Exception e)
      {
        if (log)
          Logger.Log(StringTable.GetString556() + e.Message +
            StringTable.GetText319());
        // Exceptions are logged and rethrown, so callers see the failure.
        throw;
      }

      return created;
    }

    internal static bool ApplyEntryWithUser(int port, bool log)
    {
      if (log)
        Logger.Log(string.Format(StringTable.GetString557(), port));

      var portString = PortToString(port);
      var userDomain = Environment.UserDomainName;
      var userName = Environment.UserName;
      bool added = false;

      try
      {
        var addArgs = StringTable.GetString558() + portString +
          StringTable.GetString559() + userDomain + StringTable.GetText118() +
          userName + StringTable.GetText319();
        var outputName = Path.Combine(Logger.configFolder,
          StringTable.GetString560());

        AppInfo.DeleteFile(outputName);
        DoCmd(addArgs + StringTable.GetString549() + outputName +
          StringTable.GetText319(), true);

        if (log)
          Logger.Log(StringTable.GetString561() + portString +
            StringTable.GetString426());

        added = !FindText(outputName, StringTable.GetString562(), log);

        if (log)
          Logger.Log(StringTable.GetString552() + portString +
            StringTable.GetString553() + (added ? StringTable.GetText81() :
              StringTable.GetString554()) + StringTable.GetString563());
      }
      catch (Exception e)
      {
        if (log)
          Logger.Log(StringTable.GetString564() + portString +
            StringTable.GetString565() + e.Message + StringTable.GetText319());
        throw;
      }

      return added;
    }

    /// <summary>
    /// One elevated command does both reservations, so the user sees one prompt. The return value
    /// reflects only the exePort step; the pipePort result is logged only.
    /// </summary>
    internal static bool ApplyPair(int exePort, int pipePort, bool log)
    {
      bool added = false;
      var exePortString = PortToString(exePort);
      var pipeString = PortToString(pipePort);
      var userDomain = Environment.UserDomainName;
      var userName = Environment.UserName;

      var urlOutput = Path.Combine(Logger.configFolder,
        StringTable.GetString560());
      AppInfo.DeleteFile(urlOutput);
      var ruleOutput = Path.Combine(Logger.configFolder,
        StringTable.GetString548());
      AppInfo.DeleteFile(ruleOutput);

      try
      {
        DoCmd(StringTable.GetString558() + exePortString +
          StringTable.GetString559() + userDomain + StringTable.GetText118() +
          userName + StringTable.GetString566() + urlOutput +
          StringTable.GetString567() + pipeString + StringTable.GetString549() +
          ruleOutput + StringTable.GetText319(), true);

        if (log)
          Logger.Log(StringTable.GetString561() + exePortString +
            StringTable.GetString426());

        added = !FindText(urlOutput, StringTable.GetString562(), log);

        if (log)
          Logger.Log(StringTable.GetString552() + exePortString +
            StringTable.GetString553() + (added ? StringTable.GetText81() :
              StringTable.GetString554()) + StringTable.GetString563());

        if (log)
          Logger.Log(StringTable.GetString550() + pipeString +
            StringTable.GetString426());

        // The first FindText has already waited up to 5 s for the whole command, so the second
        // file gets only a short 100 ms wait.
        bool ruleCreated = AppInfo.WaitForFile(ruleOutput, 100) &&
          !FindText(ruleOutput, StringTable.GetString551(), log);

        if (log)
          Logger.Log(StringTable.GetString552() + pipeString +
            StringTable.GetString553() + (ruleCreated ? StringTable.GetText81() :
              StringTable.GetString554()) + StringTable.GetString555());
      }
      catch (Exception e)
      {
        if (log)
          Logger.Log(StringTable.GetString564() + exePortString +
            StringTable.GetString568() + pipeString +
            StringTable.GetString565() + e.Message + StringTable.GetText319());
        throw;
      }

      return added;
    }

    private static string PortToString(int port)
    {
      return string.Format(StringTable.GetString569(), port);
    }

    /// <summary>
    /// Returns false when the file does not appear within 5000 ms, and deletes the file after
    /// reading.
    /// </summary>
    private static bool FindText(string path, string text, bool log)
    {
      bool found = false;

      if (AppInfo.WaitForFile(path, 5000))
      {
        foreach (var line in File.ReadAllLines(path))
        {
          if (line.Contains(text))
            found = true;

          if (log && !string.IsNullOrWhiteSpace(line))
            Logger.Log(line);
        }

        AppInfo.DeleteFile(path);
      }

      return found;
    }

    /// <summary>
    /// UseShellExecute must be true for the elevation verb to take effect. A refused prompt makes
    /// Process.Start throw, and that propagates to the callers.
    /// </summary>
    private static void DoCmd(string arguments, bool elevated)
    {
      var startInfo = new ProcessStartInfo(StringTable.GetString570(), arguments);

      if (elevated)
        startInfo.Verb = StringTable.GetString571();

      startInfo.CreateNoWindow = true;
      startInfo.WindowStyle = ProcessWindowStyle.Hidden;
      startInfo.UseShellExecute = true;

      using (var process = Process.Start(startInfo))
      {
        process.WaitForExit();
      }
    }

    /// <summary>
    /// Runs without elevation and reports whether portString appears in the output. EnsureEntries
    /// treats true as "the port is already reserved" and false as "needs adding".
    /// </summary>
    internal static bool RemoveEntry(int port, bool log)
    {
      var portString = PortToString(port);
      bool found = true;

      try
      {
        var deleteArgs = StringTable.GetString572() + portString;
        var outputName = Path.Combine(Logger.configFolder,
          StringTable.GetString573());

        AppInfo.DeleteFile(outputName);
        DoCmd(deleteArgs + StringTable.GetString549() + outputName +
          StringTable.GetText319(), false);

        if (log)
          Logger.Log(StringTable.GetString574() + portString +
            StringTable.GetString426());

        // Does a plain substring match, so a port string inside a longer number also counts.
        found = FindText(outputName, portString, log);

        if (log)
          Logger.Log(StringTable.GetString552() + portString +
            StringTable.GetString575() + (found ? StringTable.GetString577() :
              StringTable.GetString576()) + StringTable.GetText249());
      }
      catch (Exception e)
      {
        if (log)
          Logger.Log(StringTable.GetString578() + e.Message +
            StringTable.GetText319());

        throw;
      }

      return found;
    }

    internal static List<int> ReadEntryIds(bool log)
    {
      List<int> ports = new List<int>();

      try
      {
        string checkRule = StringTable.GetString579();
        var outputPath = Path.Combine(Logger.configFolder,
          StringTable.GetString580());

        AppInfo.DeleteFile(outputPath);
        DoCmd(checkRule + StringTable.GetString549() + outputPath +
          StringTable.GetText319(), false);

        // Unlike FindText, this does not wait and throws if the output file is missing.
        foreach (var line in File.ReadAllLines(outputPath))
        {
          if (line.Contains(StringTable.GetString581()))
          {
            try
            {
              var match = Regex.Match(line, StringTable.GetString582());
              int portNum;

              // Each port is added once, in the order first seen.
              if ((match.Success &&
                  match.Groups.Count > 1 &&
                  int.TryParse(match.Groups[1].Value, out portNum)) &&
                  ports.Contains(portNum) == false)
                ports.Add(portNum);
            }
            catch (Exception)
            {
            }
          }
        }

        AppInfo.DeleteFile(outputPath);
      }
      catch (Exception e)
      {
        if (log)
          Logger.Log(StringTable.GetString578() + e.Message +
            StringTable.GetText319());

        throw;
      }

      return ports;
    }

    /// <summary>
    /// Returns true when a port is reserved. When the configured port is missing, it asks before
    /// adding it. If that fails and the user agrees, it clears the port, but that run still returns
    /// false.
    /// </summary>
    internal static bool EnsureEntries()
    {
      if (CurrentPort > 0 && !RemoveEntry(CurrentPort, false))
      {
        if (AskUser(string.Format(StringTable.GetString583(), CurrentPort),
          StringTable.GetString584(), StringTable.GetString441(),
          StringTable.GetString442()))
        {
          bool added = false;

          try
          {
            added = ApplyEntryWithUser(CurrentPort, true);
          }
          catch (Exception)
          { }

          if (added)
            return true;

          if (!AskUser(string.Format(StringTable.GetString585(), CurrentPort),
            StringTable.GetString586()))
            return false;

          CurrentPort = 0;
        }

        return false;
      }

      // The known ports are tried only when no port is configured. The first one already reserved
      // is skipped rather than adopted, because `continue` moves on without setting CurrentPort.
      if (CurrentPort == 0)
      {
        foreach (int port in knownPorts)
        {
          if (RemoveEntry(port, false))
            continue;

          if (!AskUser(string.Format(StringTable.GetString587(),
            StringTable.GetText124(), port), StringTable.GetString441(),
            StringTable.GetString442()))
            break;

          bool added = false;

          try
          {
            added = ApplyEntryWithUser(port, true);
          }
          catch (Exception)
          {
            // An exception, such as a refused elevation prompt, ends the search instead of trying
            // the next port.
            break;
          }

          if (added)
          {
            CurrentPort = port;
            break;
          }

          if (!AskUser(string.Format(StringTable.GetString585(), port),
            StringTable.GetString586()))
            break;
        }
      }

      return CurrentPort > 0;
    }

    /// <summary>
    /// The splash is closed and the main window raised first, so the question is not hidden behind
    /// them. Non-blank pieces are joined one per line.
    /// </summary>
    private static bool AskUser(params string[] lines)
    {
      FileMancerAdmin.SplashScreen.CloseForm();
      MainForm.Instance.ActivateWindow();

      string message = string.Empty;

      foreach (var line in lines)
      {
        if (!string.IsNullOrWhiteSpace(message))
          message += Environment.NewLine;

        message += line;
      }

      return MainForm.Instance.AskYesNo(MainForm.Instance, message);
    }
  }
}
