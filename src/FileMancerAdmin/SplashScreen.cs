/*
 * Runs a borderless splash window on its own STA background thread and draws a progress bar whose
 * pace is learned from earlier runs. ShowSplashScreen starts the thread and waits for the window
 * handle. Other threads then report progress through the static SetStatus and SetReferencePoint
 * methods and end the splash with CloseForm, all through the shared static splash field. A 50 ms
 * timer fades the window in and out and advances the bar and the remaining-time text. When the
 * fade-out finishes, the timer saves this run's timings through XmlSettings and closes the form.
 */
using System;
using App.FileTypeViews;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Resources;

namespace FileMancerAdmin
{
    public class SplashScreen : Form
    {
        public delegate void FormClosedDelegate(object sender, EventArgs e);

        public static SplashScreen Instance;
        private static SplashScreen splash;
        private static Thread splashThread;
        /// <summary>
        /// Opacity change per 50 ms tick: fading in from 0 to 1 takes about 20 ticks. CloseForm
        /// replaces the step with -fadeOutStep, so fading out takes about 13 ticks.
        /// </summary>
        private double opacityStep = 0.05d;
        private double fadeOutStep = 0.08d;
        private const int TimerInterval = 50;
        private string statusText = "";
        private string timeRemainingText;
        private double targetProgress = 0d;
        private Rectangle progressRectangle;
        private double currentProgress = 0d;
        private double progressPerTick = 0.015d;
        /// <summary>
        /// Starts at 1 because sample 0 records the first reference call itself, at an elapsed time
        /// near zero.
        /// </summary>
        private int referenceIndex = 1;
        private int tickCount;
        private System.Collections.ArrayList referenceTimes;
        private System.Collections.ArrayList actualTimes = new System.Collections.ArrayList();
        private DateTime startTime;
        private bool noReferenceData;
        private bool referenceStarted;
        private System.ComponentModel.IContainer components;
        private Label labelStatus;
        private Label labelProgress;
        private System.Windows.Forms.Timer splashTimer;
        private Panel panelProgress;
        private Label labelVersion;
        public static Point s_mainWindowLocation;
        public static string DataPath;

        // A reference to the current handler delegate routine.
        public static FormClosedDelegate formClosedDelegate = null;
        public static bool splashScreenFailed;
        public SplashScreen()
        {
            Instance = this;
            InitializeComponent();
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);

        } // SplashScreen()

		// Summary:
		//     Show SplashScreen
        public static void ShowSplashScreen(Point mainWindowLocation)
        {
            // don't do more than one SplashScreen
            s_mainWindowLocation = mainWindowLocation;
            if (splash != null)
                return;

            // Go thread
            splashThread = new System.Threading.Thread(ShowForm);
            splashThread.IsBackground = true;
            splashThread.SetApartmentState(System.Threading.ApartmentState.STA);
            splashThread.Start();

            int i = 200;

            // --i runs before the test, so the loop sleeps at most 199 times (about 10 seconds)
            // while ShowForm creates the form and its handle. Ending with i == 0 means the wait
            // timed out.
            while (--i > 0 && (splash == null || !splash.IsHandleCreated))
            {
                Thread.Sleep(50);
            }

            if (i <= 0)
            {
                splashScreenFailed = true;
                try
                {
                    splashThread.Abort();
                    splash = null;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                if (formClosedDelegate != null)
                {
                    // Subscribes the handler that was registered before this call. It is raised on
                    // the splash thread with a null sender when the form closes.
                    splash.FormClosedEvent += formClosedDelegate.Invoke;
                }
            }
        }

        public event EventHandler<EventArgs> FormClosedEvent;

        protected void RaiseFormClosedEvent(EventArgs e)
        {
            var handler = FormClosedEvent;
            if ((handler != null))
                handler(null, e);
        }

        public static void CloseForm()
        {
            if (splash != null && !splash.IsDisposed)
            {
                // Only flips the fade direction; the splash thread's timer performs the fade,
                // stores the timings and closes the window. The static fields are cleared at once,
                // so later status calls are ignored and a new splash may be shown.
                splash.opacityStep = -splash.fadeOutStep;
            }

            splashThread = null;
            splash = null;
        }

        public static void SetStatus(string newStatus)
        {
            // With verbose logging on, each status change holds the calling thread for one second
            // before the update.
            if (Logger.settings != null && Logger.settings.VerboseLogging && splash != null)
            {
                Thread.Sleep(1000);
            }

            SetStatus(newStatus, true);
        }

        public static void SetStatus(string newStatus, bool setReference)
        {
            try
            {
                if (splash == null)
                {
                    return;
                }
                splash.statusText = newStatus;
                if (setReference)
                {
                    splash.SetReferenceInternal();
                }
            }
            catch (Exception)
            {
            }
        }

        public static void SetReferencePoint()
        {
            if (splash == null)
                return;
            splash.SetReferenceInternal();
        }

        private static void ShowForm()
        {
            splash = new SplashScreen();
            Application.Run(splash);
        }

        private void SetReferenceInternal()
        {
            if (!referenceStarted)
            {
                referenceStarted = true;
                startTime = DateTime.Now;
                // The first reference call starts the clock and loads the previous run's timings,
                // so all elapsed times are measured from this call.
                ReadReferenceTimes();
            }
            double elapsed = GetElapsedMilliseconds();
            actualTimes.Add(elapsed);
            // The bar jumps to the previous target and then heads for the next sample. Example
            // with stored samples 0 0.25 0.6: the first call targets 0.25. The second snaps to
            // 0.25 and targets 0.6. The third snaps to 0.6 and targets 1, because no samples
            // remain.
            currentProgress = targetProgress;
            if (referenceTimes != null && referenceIndex < referenceTimes.Count)
            {
                targetProgress = (double)referenceTimes[referenceIndex++];
            }
            else if (referenceIndex > 0)
            {
                targetProgress = 1d;
            }
            else
            {
                targetProgress = 0d;
            }
        }

        private double GetElapsedMilliseconds()
        {
            return (DateTime.Now - startTime).TotalMilliseconds;
        }

        private void ReadReferenceTimes()
        {
            double factor;
            // A stored factor replaces the per-tick step. Otherwise the step is 0.0015, about 667
            // ticks or 33 seconds to fill the bar.
            if (double.TryParse(XmlSettings.GetTimingFactor(), System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out factor))
            {
                progressPerTick = factor;
            }
            else
            {
                progressPerTick = 0.0015d;
            }

            string text = XmlSettings.GetTimingSamples();
            if (text != StringTable.GetText81())
            {
                // A null separator splits on whitespace. Entries that do not parse as
                // invariant-culture numbers become 1, a full bar.
                string[] parts = text.Split((char[])null);
                referenceTimes = new System.Collections.ArrayList();
                for (int i = 0; i < parts.Length; i++)
                {
                    double sample;
                    if (double.TryParse(parts[i], System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.InvariantInfo, out sample))
                    {
                        referenceTimes.Add(sample);
                    }
                    else
                    {
                        referenceTimes.Add(1d);
                    }
                }
                return;
            }

            // Without stored samples, the bar is never drawn and the remaining-time text keeps
            // this value.
            noReferenceData = true;
            timeRemainingText = StringTable.GetText81();
        }

        private void StoreReferenceTimes()
        {
            string text = StringTable.GetText81();
            double total = GetElapsedMilliseconds();
            for (int i = 0; i < actualTimes.Count; i++)
            {
                // Each sample is a reference call's elapsed time divided by the total time until
                // the fade-out ended. Example: calls at 0, 500 and 1500 ms in a 2000 ms run give
                // 0, 0.25 and 0.75.
                text += ((double)actualTimes[i] / total).ToString(StringTable.GetString716(), System.Globalization.NumberFormatInfo.InvariantInfo) + StringTable.GetString575();
            }

            XmlSettings.SetTimingSamples(text);
            // tickCount grows only while fading in or fully shown, so this is one tick's share of
            // that time. The next run's bar then fills in as many ticks as this one lasted; for
            // example, 200 ticks give 0.005.
            progressPerTick = 1d / tickCount;
            XmlSettings.SetTimingFactor(progressPerTick.ToString(StringTable.GetString717(), System.Globalization.NumberFormatInfo.InvariantInfo));
        }

        public static SplashScreen GetSplashScreen()
        {
            return splash;
        }

        private void SplashTimer_Tick(object sender, EventArgs e)
        {
            labelStatus.Text = statusText;
            if (opacityStep > 0d)
            {
                tickCount++;
                if (Opacity < 1d)
                {
                    Opacity += opacityStep;
                }
            }
            else
            {
                if (Opacity > 0d)
                {
                    Opacity += opacityStep;
                }
                else
                {
                    // Opacity has reached zero. The timings are saved before the timer stops and
                    // the form closes, which ends Application.Run on the splash thread.
                    StoreReferenceTimes();
                    splashTimer.Stop();
                    Close();
                }
            }

            if (!noReferenceData && currentProgress < targetProgress)
            {
                currentProgress += progressPerTick;
                // Width is the floored fraction of the panel: with a 392-pixel panel and progress
                // 0.25, the bar is 98 pixels wide.
                int width = (int)Math.Floor(panelProgress.ClientRectangle.Width * currentProgress);
                int height = panelProgress.ClientRectangle.Height;
                int x = panelProgress.ClientRectangle.X;
                int y = panelProgress.ClientRectangle.Y;
                if (width > 0 && height > 0)
                {
                    progressRectangle = new Rectangle(x, y, width, height);

                    if (!panelProgress.IsDisposed)
                    {
                        Graphics graphics = panelProgress.CreateGraphics();
                        System.Drawing.Drawing2D.LinearGradientBrush linearGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(progressRectangle, Color.FromArgb(58, 96, 151), Color.FromArgb(181, 237, 254), System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                        graphics.FillRectangle(linearGradientBrush, progressRectangle);
                        linearGradientBrush.Dispose();
                        graphics.Dispose();
                    }

                    // Ticks left are (1 - progress) / step, multiplied by 50 ms, integer-divided
                    // into seconds, plus one. Example: progress 0.5 and step 0.01 give 50 ticks,
                    // 2500 ms, and 2 + 1 = 3 seconds.
                    int secondsRemaining = 1 + (int)(TimerInterval * ((1d - currentProgress) / progressPerTick)) / 1000;
                    if (secondsRemaining == 1)
                    {
                        timeRemainingText = string.Format(StringTable.GetString719());
                    }
                    else
                    {
                        timeRemainingText = string.Format(StringTable.GetString718(), secondsRemaining);
                    }
                }
            }

            labelProgress.Text = timeRemainingText;
        }

        private void SplashScreen_DoubleClick(object sender, EventArgs e)
        {
        }

        private void SplashScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            RaiseFormClosedEvent(new EventArgs());
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            Opacity = 0d;
            splashTimer.Interval = TimerInterval;
            splashTimer.Start();
            // Sizes the window to its background image before centring, so Width and Height below
            // are final. Example: a 601-pixel-wide form on a 1920-pixel screen at X 0 gets X =
            // 659.
            ClientSize = BackgroundImage.Size;

            var screen = Screen.FromPoint(s_mainWindowLocation);

            Location = new Point(screen.Bounds.X + (screen.Bounds.Width - Width)/2, screen.Bounds.Y + (screen.Bounds.Height - Height)/2);

            labelVersion.Text = StringTable.GetString720() + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer interval is not set here; SplashScreen_Load sets it to 50 ms and starts the
        /// timer. StartPosition Manual lets Load place the window itself.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            labelStatus = new Label();
            panelProgress = new Panel();
            labelProgress = new Label();
            splashTimer = new System.Windows.Forms.Timer(components);
            labelVersion = new Label();
            SuspendLayout();
            // 
            // labelStatus
            // 
            labelStatus.BackColor = Color.Transparent;
            labelStatus.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelStatus.Location = new Point(186, 263);
            labelStatus.Name = StringTable.GetString721();
            labelStatus.Size = new Size(392, 26);
            labelStatus.TabIndex = 0;
            labelStatus.DoubleClick += SplashScreen_DoubleClick;
            // 
            // panelProgress
            // 
            panelProgress.BackColor = Color.Transparent;
            panelProgress.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            panelProgress.Location = new Point(186, 301);
            panelProgress.Name = StringTable.GetString722();
            panelProgress.Size = new Size(392, 24);
            panelProgress.TabIndex = 1;
            panelProgress.DoubleClick += SplashScreen_DoubleClick;
            // 
            // labelProgress
            // 
            labelProgress.BackColor = Color.Transparent;
            labelProgress.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelProgress.Location = new Point(186, 349);
            labelProgress.Name = StringTable.GetString723();
            labelProgress.Size = new Size(392, 16);
            labelProgress.TabIndex = 2;
            labelProgress.Text = StringTable.GetString724();
            labelProgress.DoubleClick += SplashScreen_DoubleClick;
            // 
            // splashTimer
            // 
            splashTimer.Tick += SplashTimer_Tick;
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.BackColor = Color.Transparent;
            labelVersion.Font = new System.Drawing.Font(StringTable.GetText341(), 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            labelVersion.Location = new Point(27, 305);
            labelVersion.Name = StringTable.GetString695();
            labelVersion.Size = new Size(107, 20);
            labelVersion.TabIndex = 3;
            labelVersion.Text = StringTable.GetString725();
            // 
            // SplashScreen
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = Color.LightGray;
            BackgroundImage = (System.Drawing.Image)resources.GetObject(StringTable.GetString726());
            ClientSize = new Size(601, 400);
            Controls.Add(labelVersion);
            Controls.Add(labelProgress);
            Controls.Add(panelProgress);
            Controls.Add(labelStatus);
            FormBorderStyle = FormBorderStyle.None;
            Name = StringTable.GetString727();
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = StringTable.GetString727();
            FormClosed += SplashScreen_FormClosed;
            Load += SplashScreen_Load;
            DoubleClick += SplashScreen_DoubleClick;
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
