/*
 * Shows a fixed-size dialog with product details: logo and title images, build and version lines,
 * company text, two clickable links and a tip banner above a Close button. The constructor first
 * lets InitializeComponent create and place every control with StringTable text. It then
 * overwrites the window title and three labels with values read at run time from the executing
 * assembly and the build timestamp. The Get methods read assembly attributes by reflection and
 * fall back to StringTable.GetText81() or the executable name. The link handlers start a process
 * from the link text and ignore any failure.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
	internal class DetailsDialog : Form
	{
        private System.ComponentModel.IContainer components;
        private Button buttonClose;
        private Label labelVersion;
        private Label labelBuild;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private Label labelCompanyName;
        private Label labelProductName;
        private Label labelCopyright;
        private LinkLabel linkLabelWebsite;
        private LinkLabel linkLabelContact;
        private Label labelWarning;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.PictureBox pictureBoxSubtitle;
        private TipBanner tipBanner;
        private Panel panelSeparator;

        public DetailsDialog()
        {
            // Must come first: the control fields stay null until InitializeComponent creates
            // them, and the StringTable texts it assigns to Text, labelBuild, labelVersion and
            // labelCompanyName are replaced by the assignments below.
            InitializeComponent();
            Text = string.Format(StringTable.GetString687(), GetTitle());
            labelBuild.Text = string.Format(StringTable.GetString688(), GetVersion(), StatusFormatter.FormatTimestamp(FileMancerAdmin.Timestamp.BuildAt));
            labelVersion.Text = GetCopyright();
            labelCompanyName.Text = StringTable.GetString689();
        }

		// Summary:
		//     Returns the assembly title in the Assembly Information attributes.
        public string GetTitle()
        {
            // Get all Title attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
            // If there is at least one Title attribute
            if (attributes.Length > 0)
            {
                // Select the first one
                System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                // If it is not an empty string, return it
                if (titleAttribute.Title != StringTable.GetText81())
                {
                    // The attribute title is used only when it differs from
                    // StringTable.GetText81(). The other getters return that same value when their
                    // attribute is missing, so all of them share one marker for no value.
                    return titleAttribute.Title;
                }
            }

            // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
            return Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
        }

		// Summary:
		//     Returns the assembly version.
        public string GetVersion()
        {
			return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		// Summary:
		//     Returns the Description attribute.
        public string GetDescription()
        {
            // Get all Description attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
            // If there aren't any Description attributes, return an empty string
            if (attributes.Length == 0)
            {
                return StringTable.GetText81();
            }
            // If there is a Description attribute, return its value
            return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
        }

		// Summary:
		//     Returns the Product attribute.
        public string GetProduct()
        {
            // Get all Product attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
            // If there aren't any Product attributes, return an empty string
            if (attributes.Length == 0)
            {
                return StringTable.GetText81();
            }
            // If there is a Product attribute, return its value
            return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
        }

		// Summary:
		//     Returns the Copyright attribute.
        public string GetCopyright()
        {
            // Get all Copyright attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            // If there aren't any Copyright attributes, return an empty string
            if (attributes.Length == 0)
            {
                return StringTable.GetText81();
            }
            // If there is a Copyright attribute, return its value
            return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }

		// Summary:
		//     Returns the Company attribute.
        public string GetCompany()
        {
            // Get all Company attributes on this assembly
            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
            // If there aren't any Company attributes, return an empty string
            if (attributes.Length == 0)
            {
                return StringTable.GetText81();
            }
            // If there is a Company attribute, return its value
            return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
        }

        /// <summary>
        /// Passes the link label's current text straight to Process.Start, so the label text
        /// decides what is opened. Any exception from the launch is swallowed, and the dialog stays
        /// open without a message.
        /// </summary>
        private void LinkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(linkLabelWebsite.Text);
            }
            catch (Exception)
            {
            }
        }

        private void LinkLabelContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Builds the launch string from a StringTable prefix, the displayed contact text
                // and a StringTable suffix. Failures are ignored, as in the website handler.
                System.Diagnostics.Process.Start(StringTable.GetString690() + linkLabelContact.Text + StringTable.GetString691());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, not on the finalizer path.
        /// The base call always runs, so the form's handle and child controls are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in designer style. BeginInit/EndInit wrap the picture boxes, and
        /// SuspendLayout/ResumeLayout wrap all settings so they apply together before
        /// PerformLayout. buttonClose is both AcceptButton and CancelButton with
        /// DialogResult.Cancel, so Enter and Esc both dismiss a modal dialog with Cancel. Images
        /// are read from the form's resources under StringTable keys.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsDialog));
            tipBanner = new TipBanner();
            buttonClose = new Button();
            labelVersion = new Label();
            labelBuild = new Label();
            logoPictureBox = new System.Windows.Forms.PictureBox();
            labelCompanyName = new Label();
            labelProductName = new Label();
            labelCopyright = new Label();
            linkLabelWebsite = new LinkLabel();
            linkLabelContact = new LinkLabel();
            labelWarning = new Label();
            pictureBoxTitle = new System.Windows.Forms.PictureBox();
            pictureBoxSubtitle = new System.Windows.Forms.PictureBox();
            tipBanner = new TipBanner();
            panelSeparator = new Panel();
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTitle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSubtitle).BeginInit();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new System.Drawing.Point(547, 488);
            buttonClose.Name = StringTable.GetText274();
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 0;
            buttonClose.Text = StringTable.GetString692();
            // 
            // labelVersion
            // 
            labelVersion.AutoSize = true;
            labelVersion.Font = new System.Drawing.Font(StringTable.GetText341(), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelVersion.Location = new System.Drawing.Point(11, 207);
            labelVersion.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelVersion.Name = StringTable.GetString693();
            labelVersion.Size = new System.Drawing.Size(71, 18);
            labelVersion.TabIndex = 4;
            labelVersion.Text = StringTable.GetString694();
            labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBuild
            // 
            labelBuild.AutoSize = true;
            labelBuild.Font = new System.Drawing.Font(StringTable.GetText341(), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelBuild.Location = new System.Drawing.Point(11, 180);
            labelBuild.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelBuild.Name = StringTable.GetString695();
            labelBuild.Size = new System.Drawing.Size(58, 18);
            labelBuild.TabIndex = 3;
            labelBuild.Text = StringTable.GetString696();
            labelBuild.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // logoPictureBox
            // 
            logoPictureBox.BackgroundImageLayout = ImageLayout.Center;
            logoPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString697());
            logoPictureBox.Location = new System.Drawing.Point(11, 12);
            logoPictureBox.Name = StringTable.GetString698();
            logoPictureBox.Size = new System.Drawing.Size(163, 156);
            logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            logoPictureBox.TabIndex = 12;
            logoPictureBox.TabStop = false;
            // 
            // labelCompanyName
            // 
            labelCompanyName.Font = new System.Drawing.Font(StringTable.GetText341(), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCompanyName.Location = new System.Drawing.Point(184, 121);
            labelCompanyName.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            labelCompanyName.Name = StringTable.GetString699();
            labelCompanyName.Size = new System.Drawing.Size(437, 47);
            labelCompanyName.TabIndex = 2;
            labelCompanyName.Text = StringTable.GetString700();
            labelCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelProductName
            // 
            labelProductName.AutoSize = true;
            labelProductName.Font = new System.Drawing.Font(StringTable.GetString515(), 18f, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelProductName.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            labelProductName.Location = new System.Drawing.Point(305, 78);
            labelProductName.Name = StringTable.GetString701();
            labelProductName.Size = new System.Drawing.Size(35, 27);
            labelProductName.TabIndex = 1;
            labelProductName.Text = StringTable.GetString517();
            // 
            // labelCopyright
            // 
            labelCopyright.AutoSize = true;
            labelCopyright.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCopyright.Location = new System.Drawing.Point(68, 266);
            labelCopyright.Name = StringTable.GetString702();
            labelCopyright.Size = new System.Drawing.Size(159, 16);
            labelCopyright.TabIndex = 7;
            labelCopyright.Text = StringTable.GetString703();
            // 
            // linkLabelWebsite
            // 
            linkLabelWebsite.AutoSize = true;
            linkLabelWebsite.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkLabelWebsite.Location = new System.Drawing.Point(226, 266);
            linkLabelWebsite.Name = StringTable.GetString704();
            linkLabelWebsite.Size = new System.Drawing.Size(197, 16);
            linkLabelWebsite.TabIndex = 8;
            linkLabelWebsite.TabStop = true;
            linkLabelWebsite.Text = StringTable.GetString705();
            linkLabelWebsite.LinkClicked += LinkLabelWebsite_LinkClicked;
            // 
            // linkLabelContact
            // 
            linkLabelContact.AutoSize = true;
            linkLabelContact.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            linkLabelContact.Location = new System.Drawing.Point(226, 240);
            linkLabelContact.Name = StringTable.GetString706();
            linkLabelContact.Size = new System.Drawing.Size(153, 16);
            linkLabelContact.TabIndex = 6;
            linkLabelContact.TabStop = true;
            linkLabelContact.Text = StringTable.GetString707();
            linkLabelContact.LinkClicked += LinkLabelContact_LinkClicked;
            // 
            // labelWarning
            // 
            labelWarning.AutoSize = true;
            labelWarning.Font = new System.Drawing.Font(StringTable.GetText341(), 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelWarning.Location = new System.Drawing.Point(21, 240);
            labelWarning.Name = StringTable.GetString708();
            labelWarning.Size = new System.Drawing.Size(206, 16);
            labelWarning.TabIndex = 5;
            labelWarning.Text = StringTable.GetString709();
            // 
            // pictureBoxTitle
            // 
            pictureBoxTitle.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString710());
            pictureBoxTitle.Location = new System.Drawing.Point(201, 17);
            pictureBoxTitle.Name = StringTable.GetString711();
            pictureBoxTitle.Size = new System.Drawing.Size(258, 50);
            pictureBoxTitle.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBoxTitle.TabIndex = 33;
            pictureBoxTitle.TabStop = false;
            // 
            // pictureBoxSubtitle
            // 
            pictureBoxSubtitle.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString712());
            pictureBoxSubtitle.Location = new System.Drawing.Point(346, 73);
            pictureBoxSubtitle.Name = StringTable.GetString713();
            pictureBoxSubtitle.Size = new System.Drawing.Size(194, 36);
            pictureBoxSubtitle.TabIndex = 34;
            pictureBoxSubtitle.TabStop = false;
            // 
            // tipBanner
            // 
            tipBanner.Location = new System.Drawing.Point(28, 307);
            tipBanner.Name = StringTable.GetString714();
            tipBanner.Size = new System.Drawing.Size(593, 177);
            tipBanner.TabIndex = 10;
            // 
            // panelSeparator
            // 
            panelSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            panelSeparator.BorderStyle = BorderStyle.FixedSingle;
            panelSeparator.ForeColor = System.Drawing.SystemColors.ControlLight;
            panelSeparator.Location = new System.Drawing.Point(14, 300);
            panelSeparator.Name = StringTable.GetString524();
            panelSeparator.Size = new System.Drawing.Size(608, 1);
            panelSeparator.TabIndex = 9;
            // 
            // DetailsDialog
            // 
            AcceptButton = buttonClose;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(634, 519);
            Controls.Add(tipBanner);
            Controls.Add(panelSeparator);
            Controls.Add(pictureBoxSubtitle);
            Controls.Add(pictureBoxTitle);
            Controls.Add(linkLabelContact);
            Controls.Add(labelWarning);
            Controls.Add(linkLabelWebsite);
            Controls.Add(labelCopyright);
            Controls.Add(labelProductName);
            Controls.Add(labelCompanyName);
            Controls.Add(logoPictureBox);
            Controls.Add(labelBuild);
            Controls.Add(labelVersion);
            Controls.Add(buttonClose);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.GetString715();
            Padding = new System.Windows.Forms.Padding(9);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringTable.GetString715();
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxTitle).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSubtitle).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
