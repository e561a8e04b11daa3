/*
 * Shows a small fixed dialog where the user types a new file extension and checks it before
 * closing with OK. The OK handler trims and lowercases the text into enteredExtension, then runs
 * its checks in order. The first check that fails shows an error through MainForm.Instance, puts
 * focus back in the text box and leaves the dialog open. The caller must set fileTypes before OK
 * is pressed, because the duplicate check reads it. Cancel closes the dialog through the button's
 * DialogResult without running any check.
 */
using FileMancer.CommonAdmin;
using FileMancerAdmin;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    //
    // Encapsulates a dialog box for creating a new file type.
    //
    internal class ExtensionInputForm : Form
    {
        // Properties and fields.
        internal string enteredExtension = string.Empty;
        /// <summary>
        /// Existing file types that the duplicate check compares against; the dialog never fills
        /// this list itself.
        /// </summary>
        internal List<FileTypeSpec> fileTypes;

        // Designer fields.
        private IContainer components;
        private Button btn_OK;
        private Button btn_Cancel;
        private Label lbl_Extension;
        private TextBox txt_Extension;

        // Constructor.
        internal ExtensionInputForm()
        {
            this.InitializeComponent();
            // The window icon is taken from the running executable.
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }

        //
        // Event handlers.
        //
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Check the extension.

            // The dialog closes with OK only when all checks pass. Lowercasing makes ".TXT" and
            // ".txt" count as the same extension in the duplicate check.
            this.enteredExtension = this.txt_Extension.Text.Trim().ToLower();

            // Ensure not empty.
            if (string.IsNullOrEmpty(this.enteredExtension))
            {
                // This check must come first, because the next one reads the character at index 0,
                // which an empty string does not have.
                ShowError(StringTable.GetText267());
                return;
            }
            // Begins with a dot:
            if (!(this.enteredExtension[0] == '.'))
            {
                ShowError(StringTable.GetText268());
                return;
            }
            // Must be longer than a dot:
            if(this.enteredExtension.Length == 1)
            {
                ShowError(StringTable.GetText269());
                return;
            }
            // Ensure not already exits:
            if (FileTypeSpec.ContainsExtension(this.fileTypes, this.enteredExtension))
            {
                // Example: with ".txt" already present, entering " .TXT " becomes ".txt" and is
                // rejected here.
                ShowError(StringTable.GetText270() +this.enteredExtension + StringTable.GetText271());
                return;
            }
            // Ensure doesn't contain another period:
            if (this.enteredExtension.Substring(1).Contains('.'))
            {
                // Example: "..txt" passes every check above and fails here, because the text after
                // the first dot still holds a dot.
                ShowError(StringTable.GetText272());
                return;
            }
            // Ensure doesn't contain invalid filename chars:
            foreach(char ch in this.enteredExtension)
            {
                if (Path.GetInvalidFileNameChars().Contains(ch))
                {
                    // The scan runs left to right, so only the first invalid character is
                    // reported.
                    ShowError(string.Format(StringTable.GetText273(), ch));
                    return;
                }
            }
            // Setting DialogResult on a modal form closes it, so the form only closes here when
            // every check has passed.
            this.DialogResult = DialogResult.OK;
        }
        // Show an error;
        private void ShowError(string message, params object[] args)
        {
            MainForm.Instance.ShowMessage(this, string.Format(message, args), MessageBoxIcon.Error);
            // Focus goes back to the text box so the user can correct the entry right away.
            this.txt_Extension.Focus();
        }
        private void ExtensionInputForm_Load(object sender, EventArgs e)
        {
            ControlLayout.Apply(this);
        }

        //
        // Designer code.
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.lbl_Extension = new Label();
            this.txt_Extension = new TextBox();
            this.SuspendLayout();
            //
            // btn_OK
            //
            this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_OK.Location = new Point(71, 51);
            this.btn_OK.Name = StringTable.GetText274();
            this.btn_OK.Size = new Size(75, 23);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = StringTable.GetText275();
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            //
            // btn_Cancel
            //
            this.btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(152, 51);
            this.btn_Cancel.Name = StringTable.GetText276();
            this.btn_Cancel.Size = new Size(75, 23);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = StringTable.GetText277();
            this.btn_Cancel.UseVisualStyleBackColor = true;
            //
            // lbl_Extension
            //
            this.lbl_Extension.AutoSize = true;
            this.lbl_Extension.Location = new Point(12, 20);
            this.lbl_Extension.Name = StringTable.GetText278();
            this.lbl_Extension.Size = new Size(50, 13);
            this.lbl_Extension.TabIndex = 0;
            this.lbl_Extension.Text = StringTable.GetText279();
            //
            // txt_Extension
            //
            this.txt_Extension.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Extension.Location = new Point(68, 17);
            this.txt_Extension.Name = StringTable.GetText280();
            this.txt_Extension.Size = new Size(159, 20);
            this.txt_Extension.TabIndex = 1;
            //
            // ExtensionInputForm
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(237, 82);
            this.Controls.Add(this.txt_Extension);
            this.Controls.Add(this.lbl_Extension);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetText281();
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.GetText282();
            this.Load += new EventHandler(this.ExtensionInputForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
