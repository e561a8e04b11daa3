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

        // Windows are minimised, restored and placed by a window manager, which a bare X server
        // (xvfb-run) lacks; it lives as long as that X server.
        static Harness()
        {
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openbox", "--sm-disable") { UseShellExecute = false, RedirectStandardError = true });
            Thread.Sleep(2000);
            Thread uiThread = new Thread(() =>
            {
                foreach (Action work in uiWork.GetConsumingEnumerable())
                    work();
            });
            uiThread.IsBackground = true;
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
        }

        static readonly System.Collections.Concurrent.BlockingCollection<Action> uiWork = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// Runs a test's steps on the one window thread that all tests share, as the program has
        /// one: Mono's window system serves calls from other threads through the first one.
        /// </summary>
        internal static void Ui(Action steps)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                uiWork.Add(() =>
                {
                    try
                    {
                        steps();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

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
            Logger.settings = new AppSettings { showSplashScreen = false };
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

        // Shows a form and waits until the window system has shown it.
        internal static void Show(Form form)
        {
            bool shown = false;
            form.Shown += (sender, e) => shown = true;
            form.Show();
            WaitFor(() => shown);
        }

        // Minimises a shown window, asking again while the window manager has not yet taken it.
        internal static void Minimize(Form form)
        {
            for (int attempt = 0; attempt < 30 && form.Visible; attempt++)
            {
                form.WindowState = FormWindowState.Minimized;
                for (int pump = 0; pump < 15 && form.Visible; pump++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            Assert.False(form.Visible);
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
            WhileOpen(form => form.GetType().Name == "MessageBoxForm", box =>
            {
                texts.Add((string)Get(box, "msgbox_text"));
                box.DialogResult = answer;
            }, action);
            return texts;
        }

        /// <summary>
        /// Runs an action that opens modal windows and answers each matching one once, from a
        /// timer of the window loop. An answer that fails closes its window, and the failure is
        /// thrown once the action has returned.
        /// </summary>
        internal static void WhileOpen(Func<Form, bool> match, Action<Form> answer, Action action)
        {
            var answered = new HashSet<Form>();
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && match(f) && answered.Add(f)).ToList())
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception error)
                    {
                        failure = failure ?? error;
                        form.Close();
                    }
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
            if (failure != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        }

        // A modal window that a refused value leaves open: shown, and not closing with a result.
        internal static void AssertOpen(Form form)
        {
            Assert.True(form.Visible);
            Assert.Equal(DialogResult.None, form.DialogResult);
        }

        /// <summary>
        /// Leaves a main window as a finished Load leaves it: loaded, with its Load handler, which
        /// Mono raises again when the window's handle is re-created.
        /// </summary>
        internal static void Loaded(MainForm form)
        {
            Set(form, "completelyLoaded", true);
            form.Load += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "OnMainFormLoad");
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
