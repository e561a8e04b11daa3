/*
 * Modal dialog for choosing a new port. One grid lists the ports from Installer.ReadEntryIds and
 * selects the current HTTP port; the other lists Installer.knownPorts minus those ports and minus
 * the HTTP port. On load, the port box is filled from the suggested grid's selection, and picking
 * a suggested row copies its port into the box. OK checks the typed port before storing it in
 * selectedPort.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.FileTypeViews;
using Resources;

namespace FileMancerAdmin
{
    public class ChangePortDialog : Form
    {
        /// <summary>
        /// Set only at the end of btnOk_Click, after a port passes every check.
        /// </summary>
        public int selectedPort;

        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        private Label lblNewPort;
        private MaskedTextBox portNumberBox;
        private Label lblHttpPort;
        private Label txtHTTPPort;
        private RichTextBox infoBox;
        private SortableResultGrid dgvAvailablePorts = new SortableResultGrid();
        private SortableResultGrid dgvSuggestedPorts = new SortableResultGrid();

        public ChangePortDialog()
        {
            InitializeComponent();

            Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Text = StringTable.GetText323() + Text;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int port = 0;
            string stringPort = portNumberBox.Text;
            // Because TextMaskFormat is ExcludePromptAndLiterals, Text holds only the characters
            // typed into the mask.
            if (!string.IsNullOrEmpty(stringPort) && int.TryParse(stringPort, out port))
            {
                // The accepted range is 1024 to 65535 inclusive: 80 is rejected and 8080 passes.
                // Returning without setting DialogResult keeps the dialog open.
                if (port < 1024 || port > 65535)
                {
                    MainForm.Instance.ShowMessage(this, StringTable.GetText324(), MessageBoxIcon.Hand);
                    return;
                }
                else if (port == Logger.settings.httpPort)
                {
                    MainForm.Instance.ShowMessage(this, StringTable.GetText325(), MessageBoxIcon.Hand);
                    return;
                }
                else if (Installer.ReadEntryIds(true).Contains(port))
                {
                    // A port that is already in use is not rejected outright. Answering No keeps
                    // the dialog open, and Yes falls through and accepts the port.
                    if (!MainForm.Instance.AskYesNo(this, string.Format(StringTable.GetText326(), port) + Environment.NewLine + StringTable.GetText327()))
                    {
                        return;
                    }
                }

                selectedPort = port;
            }
            // An empty or non-numeric port closes with OK and leaves selectedPort at 0.
            DialogResult = DialogResult.OK;
        }

        private void ChangePortDialog_Load(object sender, EventArgs e)
        {
            ControlLayout.Apply(this);

            dgvAvailablePorts.ShowCellToolTips = Logger.settings.showTooltips;
            dgvSuggestedPorts.ShowCellToolTips = Logger.settings.showTooltips;

            // Read once and used both to fill the first grid and to filter the suggestions.
            var usedPorts = Installer.ReadEntryIds(true);

            dgvAvailablePorts.idHeaderText = StringTable.GetText328();
            dgvAvailablePorts.valueHeaderText = StringTable.GetText329();
            dgvAvailablePorts.ConfigureGrid();
            dgvAvailablePorts.LoadRows(usedPorts, true, true, true);
            dgvAvailablePorts.SelectRowById(Logger.settings.httpPort);

            dgvSuggestedPorts.idHeaderText = StringTable.GetText330();
            dgvSuggestedPorts.valueHeaderText = StringTable.GetText331();
            dgvSuggestedPorts.ConfigureGrid();
            dgvSuggestedPorts.RowSelected += dgvSuggestedPorts_RowSelected;

            // Example: if knownPorts is {8080, 8081, 8443}, the HTTP port is 8080 and the used
            // ports are {8443}, only 8081 remains. List.Remove drops only the first match, so a
            // port that appears twice in knownPorts keeps one entry.
            List<int> suggestions = Installer.knownPorts.ToList();
            suggestions.Remove(Logger.settings.httpPort);
            foreach (int unavailablePort in usedPorts)
            {
                suggestions.Remove(unavailablePort);
            }
            dgvSuggestedPorts.LoadRows(suggestions, true, true, true);

            txtHTTPPort.Text = Logger.settings.httpPort.ToString();
            portNumberBox.Text = dgvSuggestedPorts.GetSelectedId().ToString();
        }

        private void dgvSuggestedPorts_RowSelected(object sender, RowSelectedEventArgs e)
        {
            // The selected row's ID is the port that the row shows.
            portNumberBox.Text = e.Id.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base disposal runs here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk has no DialogResult of its own and closes the dialog only when btnOk_Click sets
        /// one. btnCancel closes the dialog through its DialogResult.Cancel and the form's
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePortDialog));
            DataGridViewCellStyle suggestedCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle availableCellStyle = new DataGridViewCellStyle();
            btnCancel = new Button();
            btnOk = new Button();
            dgvSuggestedPorts = new SortableResultGrid();
            dgvAvailablePorts = new SortableResultGrid();
            lblNewPort = new Label();
            portNumberBox = new MaskedTextBox();
            lblHttpPort = new Label();
            txtHTTPPort = new Label();
            infoBox = new RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(dgvSuggestedPorts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvAvailablePorts)).BeginInit();
            SuspendLayout();

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(445, 309);
            btnCancel.Name = StringTable.GetText276();
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 8;
            btnCancel.Text = StringTable.GetText277();
            btnCancel.UseVisualStyleBackColor = true;

            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(358, 309);
            btnOk.Name = StringTable.GetText274();
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 7;
            btnOk.Text = StringTable.GetText275();
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);

            lblNewPort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNewPort.AutoSize = true;
            lblNewPort.Location = new Point(51, 281);
            lblNewPort.Name = StringTable.GetText332();
            lblNewPort.Size = new Size(73, 13);
            lblNewPort.TabIndex = 5;
            lblNewPort.Text = StringTable.GetText333();

            portNumberBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            portNumberBox.Location = new Point(128, 277);
            portNumberBox.Mask = StringTable.GetText334();
            portNumberBox.Name = StringTable.GetText335();
            portNumberBox.PromptChar = ' ';
            portNumberBox.Size = new Size(105, 20);
            portNumberBox.TabIndex = 6;
            portNumberBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            portNumberBox.ValidatingType = typeof(int);

            lblHttpPort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblHttpPort.AutoSize = true;
            lblHttpPort.Location = new Point(58, 252);
            lblHttpPort.Name = StringTable.GetText336();
            lblHttpPort.Size = new Size(66, 13);
            lblHttpPort.TabIndex = 3;
            lblHttpPort.Text = StringTable.GetText337();

            txtHTTPPort.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtHTTPPort.BackColor = SystemColors.ControlLightLight;
            txtHTTPPort.BorderStyle = BorderStyle.FixedSingle;
            txtHTTPPort.Location = new Point(128, 248);
            txtHTTPPort.Name = StringTable.GetText338();
            txtHTTPPort.Size = new Size(105, 21);
            txtHTTPPort.TabIndex = 4;
            txtHTTPPort.TextAlign = ContentAlignment.MiddleLeft;

            infoBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            infoBox.BackColor = SystemColors.Info;
            infoBox.Location = new Point(251, 8);
            infoBox.MinimumSize = new Size(4, 60);
            infoBox.Name = StringTable.GetText339();
            infoBox.ReadOnly = true;
            infoBox.ScrollBars = RichTextBoxScrollBars.None;
            infoBox.ShowSelectionMargin = true;
            infoBox.Size = new Size(267, 290);
            infoBox.TabIndex = 2;
            infoBox.Text = resources.GetString(StringTable.GetText340());

            dgvSuggestedPorts.AllowUserToAddRows = false;
            dgvSuggestedPorts.AllowUserToDeleteRows = false;
            dgvSuggestedPorts.AllowUserToResizeRows = false;
            dgvSuggestedPorts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvSuggestedPorts.BackgroundColor = SystemColors.Control;
            dgvSuggestedPorts.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvSuggestedPorts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            suggestedCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            suggestedCellStyle.BackColor = SystemColors.Control;
            suggestedCellStyle.Font = new Font(StringTable.GetText341(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            suggestedCellStyle.ForeColor = SystemColors.ControlText;
            suggestedCellStyle.SelectionBackColor = SystemColors.Highlight;
            suggestedCellStyle.SelectionForeColor = SystemColors.HighlightText;
            suggestedCellStyle.WrapMode = DataGridViewTriState.False;
            dgvSuggestedPorts.DefaultCellStyle = suggestedCellStyle;
            dgvSuggestedPorts.Location = new Point(127, 8);
            dgvSuggestedPorts.MultiSelect = false;
            dgvSuggestedPorts.Name = StringTable.GetText342();
            dgvSuggestedPorts.RowHeadersVisible = false;
            dgvSuggestedPorts.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvSuggestedPorts.Size = new Size(106, 224);
            dgvSuggestedPorts.StandardTab = true;
            dgvSuggestedPorts.TabIndex = 1;

            dgvAvailablePorts.AllowUserToAddRows = false;
            dgvAvailablePorts.AllowUserToDeleteRows = false;
            dgvAvailablePorts.AllowUserToResizeRows = false;
            dgvAvailablePorts.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            dgvAvailablePorts.BackgroundColor = SystemColors.Control;
            dgvAvailablePorts.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvAvailablePorts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            availableCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            availableCellStyle.BackColor = SystemColors.Control;
            availableCellStyle.Font = new Font(StringTable.GetText341(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            availableCellStyle.ForeColor = SystemColors.ControlText;
            availableCellStyle.SelectionBackColor = SystemColors.Highlight;
            availableCellStyle.SelectionForeColor = SystemColors.HighlightText;
            availableCellStyle.WrapMode = DataGridViewTriState.False;
            dgvAvailablePorts.DefaultCellStyle = availableCellStyle;
            dgvAvailablePorts.Location = new Point(12, 8);
            dgvAvailablePorts.MultiSelect = false;
            dgvAvailablePorts.Name = StringTable.GetText343();
            dgvAvailablePorts.RowHeadersVisible = false;
            dgvAvailablePorts.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvAvailablePorts.Size = new Size(109, 224);
            dgvAvailablePorts.StandardTab = true;
            dgvAvailablePorts.TabIndex = 0;

            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(530, 339);
            Controls.Add(infoBox);
            Controls.Add(txtHTTPPort);
            Controls.Add(lblHttpPort);
            Controls.Add(portNumberBox);
            Controls.Add(lblNewPort);
            Controls.Add(dgvSuggestedPorts);
            Controls.Add(dgvAvailablePorts);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(546, 378);
            Name = StringTable.GetText344();
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.GetText345();
            Load += new EventHandler(ChangePortDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(dgvSuggestedPorts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvAvailablePorts)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
