using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.FileTypeViews;
using Resources;
using Xunit;

// The program keeps its state in statics and windows, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileMancer.Tests
{
    /// <summary>
    /// Steps the tests share: a fresh data folder, table entries set for one test, the program's
    /// private members, and its message boxes answered.
    /// </summary>
    static class Harness
    {
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        internal static string ProgramFolder
        {
            get { return Path.GetDirectoryName(typeof(Logger).Assembly.Location); }
        }

        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Starts the session as the program's start does, in a new data folder (Mono reads the
        /// local application data folder from XDG_DATA_HOME), with the splash screen off.
        /// </summary>
        internal static string StartSession()
        {
            string home = NewFolder();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            RestartSession();
            return home;
        }

        // The next start in the same data folder.
        internal static void RestartSession()
        {
            if (Logger.logWriter != null)
                Logger.CloseLog(true);
            Logger.settings = new AppSettings { showGridLines = false };
            SetStatic(typeof(Logger), "installServer", true);
            Logger.Initialize();
        }

        /// <summary>
        /// The test's own values for the entries that the info file, its backup slots and the
        /// settings text are written with: separators, formats and line prefixes.
        /// </summary>
        internal static IDisposable SavedStateEntries()
        {
            return Entries(301, "version:", 306, "version:", 302, "settings:", 307, "settings:", 303, "pid:", 308, "pid:",
                599, "G", 600, ";", 605, "$", 617, "_*", 622, "_", 620, "o", 610, "[[[", 611, "]", 623, "[[[{0}]", 624, "D");
        }

        /// <summary>
        /// Writes the test's own values into string table slots until disposed.
        /// </summary>
        internal static IDisposable Entries(params object[] indexesAndValues)
        {
            var saved = new Dictionary<int, string>();
            for (int i = 0; i < indexesAndValues.Length; i += 2)
            {
                int index = (int)indexesAndValues[i];
                if (!saved.ContainsKey(index))
                    saved[index] = StringTable.CachedStrings[index];
                StringTable.CachedStrings[index] = (string)indexesAndValues[i + 1];
            }
            return new Restore(() =>
            {
                foreach (var slot in saved)
                    StringTable.CachedStrings[slot.Key] = slot.Value;
            });
        }

        internal static object Get(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Members);
                if (field != null)
                    return field.GetValue(target is Type ? null : target);
                PropertyInfo property = type.GetProperty(name, Members);
                if (property != null)
                    return property.GetValue(target is Type ? null : target);
            }
            throw new MissingMemberException(name);
        }

        internal static void SetStatic(Type type, string name, object value)
        {
            type.GetField(name, Members).SetValue(null, value);
        }

        internal static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Members).SetValue(target, value);
        }

        internal static object Call(object target, string name, params object[] arguments)
        {
            Type type = target as Type ?? target.GetType();
            for (; type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(Members).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    try
                    {
                        return method.Invoke(target is Type ? null : target, arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException;
                    }
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>
        /// The main window without its Load handler: the licence check stays in force, and the
        /// tests begin behind it.
        /// </summary>
        internal static MainForm NewMainForm()
        {
            MainForm form = new MainForm();
            form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "OnMainFormLoad");
            return form;
        }

        internal static void Subscribe(object form, string eventSourceName, string handlerName)
        {
            EventInfo source = typeof(ServerEvents).GetEvent(eventSourceName, Members);
            source.AddMethod.Invoke(null, new object[] { Delegate.CreateDelegate(source.EventHandlerType, form, handlerName) });
        }

        /// <summary>
        /// Runs an action that opens message boxes, answers each with the given result, and returns
        /// their texts.
        /// </summary>
        internal static List<string> AnswerMessageBoxes(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    texts.Add((string)Get(box, "msgbox_text"));
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Pumps the window messages until the condition holds, or fails after the time-out.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        sealed class Restore : IDisposable
        {
            readonly Action action;

            internal Restore(Action action)
            {
                this.action = action;
            }

            public void Dispose()
            {
                action();
            }
        }
    }
}
