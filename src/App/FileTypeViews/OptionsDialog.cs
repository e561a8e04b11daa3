using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.FileTypeViews
{
    /// <summary>
    /// The settings window: a control for each setting of Logger.settings that the program reads.
    /// OK stores them; LayoutChanged then tells whether the font size changed.
    /// </summary>
    class OptionsDialog : Form
    {
        readonly float initialFontSize = Logger.settings.fontSize;
        readonly CheckBox tooltipsBox = new CheckBox { Text = "Show tooltips", AutoSize = true };
        readonly CheckBox beepsBox = new CheckBox { Text = "Beep on warnings", AutoSize = true };
        readonly CheckBox splashBox = new CheckBox { Text = "Show the splash screen at start", AutoSize = true };
        readonly CheckBox confirmExitBox = new CheckBox { Text = "Ask before exiting", AutoSize = true };
        readonly CheckBox confirmRemovalBox = new CheckBox { Text = "Ask before removing a user", AutoSize = true };
        readonly ComboBox fontSizeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        internal OptionsDialog()
        {
            AppSettings settings = Logger.settings;
            tooltipsBox.Checked = settings.showTooltips;
            beepsBox.Checked = settings.playBeeps;
            splashBox.Checked = settings.showSplashScreen;
            confirmExitBox.Checked = settings.confirmOnExit;
            confirmRemovalBox.Checked = settings.confirmUserRemoval;
            fontSizeBox.Items.AddRange(ControlLayout.FontSizes.Cast<object>().ToArray());
            fontSizeBox.SelectedItem = ControlLayout.FontSizes.Contains(settings.fontSize) ? settings.fontSize : AppSettings.FontSizeSmall;

            FlowLayoutPanel fontSizePanel = new FlowLayoutPanel { AutoSize = true };
            fontSizePanel.Controls.Add(new Label { Text = "Font size", AutoSize = true, Anchor = AnchorStyles.Left });
            fontSizePanel.Controls.Add(fontSizeBox);
            FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, Anchor = AnchorStyles.Right };
            buttonPanel.Controls.AddRange(new Control[] { okButton, cancelButton });
            FlowLayoutPanel panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panel.Controls.AddRange(new Control[] { tooltipsBox, beepsBox, splashBox, confirmExitBox, confirmRemovalBox, fontSizePanel, buttonPanel });

            Controls.Add(panel);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoScaleMode = AutoScaleMode.Font;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Options";
            AcceptButton = okButton;
            CancelButton = cancelButton;
            okButton.Click += OkButton_Click;
            Load += (sender, e) => ControlLayout.Apply(this);
        }

        internal bool LayoutChanged()
        {
            return Logger.settings.fontSize != initialFontSize;
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            AppSettings settings = Logger.settings;
            settings.showTooltips = tooltipsBox.Checked;
            settings.playBeeps = beepsBox.Checked;
            settings.showSplashScreen = splashBox.Checked;
            settings.confirmOnExit = confirmExitBox.Checked;
            settings.confirmUserRemoval = confirmRemovalBox.Checked;
            settings.fontSize = (float)fontSizeBox.SelectedItem;
        }
    }
}
