using Resources;

namespace App.FileTypeViews
{
	partial class UserEditDialog
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.TextBox textUserName;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Label labelRootFolder;
		private System.Windows.Forms.TextBox textRootFolder;
		private System.Windows.Forms.Button buttonRootFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private FileTypeGridView filesTypeGrid;
		private System.Windows.Forms.Button buttonAddFileType;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button buttonRemoveFileType;
		private System.Windows.Forms.CheckBox checkBoxIncludeAll;
		private System.Windows.Forms.GroupBox groupBoxFileTypes;
		private System.Windows.Forms.Button buttonIncludeAllTypes;
		private System.Windows.Forms.TextBox textBoxExcludes;
		private System.Windows.Forms.Label labelExcludes;
		private System.Windows.Forms.Label labelExcludesNote;
		private System.Windows.Forms.Label labelEnabledNote;
		private System.Windows.Forms.CheckBox checkBoxEnabled;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.filesTypeGrid = new FileTypeGridView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelUserName = new System.Windows.Forms.Label();
			this.textUserName = new System.Windows.Forms.TextBox();
			this.labelPassword = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.labelRootFolder = new System.Windows.Forms.Label();
			this.textRootFolder = new System.Windows.Forms.TextBox();
			this.buttonRootFolder = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.buttonAddFileType = new System.Windows.Forms.Button();
			this.buttonRemoveFileType = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.checkBoxIncludeAll = new System.Windows.Forms.CheckBox();
			this.buttonIncludeAllTypes = new System.Windows.Forms.Button();
			this.textBoxExcludes = new System.Windows.Forms.TextBox();
			this.labelExcludes = new System.Windows.Forms.Label();
			this.groupBoxFileTypes = new System.Windows.Forms.GroupBox();
			this.labelExcludesNote = new System.Windows.Forms.Label();
			this.labelEnabledNote = new System.Windows.Forms.Label();
			this.checkBoxEnabled = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.filesTypeGrid)).BeginInit();
			this.groupBoxFileTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// filesTypeGrid
			// 
			this.filesTypeGrid.AllowUserToAddRows = false;
			this.filesTypeGrid.AllowUserToDeleteRows = false;
			this.filesTypeGrid.AllowUserToResizeRows = false;
			this.filesTypeGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.filesTypeGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.filesTypeGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.filesTypeGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Control;
			cellStyle.Font = new System.Drawing.Font(StringTable.GetText341(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.filesTypeGrid.DefaultCellStyle = cellStyle;
			this.filesTypeGrid.Location = new System.Drawing.Point(22, 49);
			this.filesTypeGrid.MultiSelect = false;
			this.filesTypeGrid.Name = StringTable.GetString362();
			this.filesTypeGrid.RowHeadersVisible = false;
			this.filesTypeGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.filesTypeGrid.Size = new System.Drawing.Size(139, 202);
			this.filesTypeGrid.StandardTab = true;
			this.filesTypeGrid.TabIndex = 2;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonOK.Location = new System.Drawing.Point(251, 444);
			this.buttonOK.Name = StringTable.GetText274();
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = StringTable.GetText275();
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(332, 444);
			this.buttonCancel.Name = StringTable.GetText276();
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = StringTable.GetText277();
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// labelUserName
			// 
			this.labelUserName.AutoSize = true;
			this.labelUserName.Location = new System.Drawing.Point(25, 15);
			this.labelUserName.Name = StringTable.GetString363();
			this.labelUserName.Size = new System.Drawing.Size(38, 13);
			this.labelUserName.TabIndex = 0;
			this.labelUserName.Text = StringTable.GetString364();
			this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textUserName
			// 
			this.textUserName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textUserName.Location = new System.Drawing.Point(64, 12);
			this.textUserName.Name = StringTable.GetString365();
			this.textUserName.Size = new System.Drawing.Size(343, 20);
			this.textUserName.TabIndex = 1;
			// 
			// labelPassword
			// 
			this.labelPassword.AutoSize = true;
			this.labelPassword.Location = new System.Drawing.Point(7, 43);
			this.labelPassword.Name = StringTable.GetString366();
			this.labelPassword.Size = new System.Drawing.Size(56, 13);
			this.labelPassword.TabIndex = 2;
			this.labelPassword.Text = StringTable.GetString367();
			this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textPassword
			// 
			this.textPassword.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textPassword.Location = new System.Drawing.Point(64, 40);
			this.textPassword.Name = StringTable.GetString368();
			this.textPassword.Size = new System.Drawing.Size(343, 20);
			this.textPassword.TabIndex = 3;
			// 
			// labelRootFolder
			// 
			this.labelRootFolder.AutoSize = true;
			this.labelRootFolder.Location = new System.Drawing.Point(19, 107);
			this.labelRootFolder.Name = StringTable.GetString369();
			this.labelRootFolder.Size = new System.Drawing.Size(78, 13);
			this.labelRootFolder.TabIndex = 6;
			this.labelRootFolder.Text = StringTable.GetString370();
			this.labelRootFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textRootFolder
			// 
			this.textRootFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textRootFolder.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.textRootFolder.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
			this.textRootFolder.Location = new System.Drawing.Point(99, 104);
			this.textRootFolder.Name = StringTable.GetString371();
			this.textRootFolder.Size = new System.Drawing.Size(255, 20);
			this.textRootFolder.TabIndex = 7;
			this.textRootFolder.Leave += new System.EventHandler(this.textRootFolder_Leave);
			// 
			// buttonRootFolder
			// 
			this.buttonRootFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.buttonRootFolder.AutoSize = true;
			this.buttonRootFolder.Location = new System.Drawing.Point(360, 102);
			this.buttonRootFolder.Name = StringTable.GetString372();
			this.buttonRootFolder.Size = new System.Drawing.Size(47, 23);
			this.buttonRootFolder.TabIndex = 8;
			this.buttonRootFolder.Text = StringTable.GetString373();
			this.buttonRootFolder.UseVisualStyleBackColor = true;
			this.buttonRootFolder.Click += new System.EventHandler(this.buttonRootFolder_Click);
			// 
			// folderBrowserDialog
			// 
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// buttonAddFileType
			// 
			this.buttonAddFileType.Location = new System.Drawing.Point(22, 20);
			this.buttonAddFileType.Name = StringTable.GetString374();
			this.buttonAddFileType.Size = new System.Drawing.Size(39, 23);
			this.buttonAddFileType.TabIndex = 0;
			this.buttonAddFileType.Text = StringTable.GetString375();
			this.toolTip.SetToolTip(this.buttonAddFileType, StringTable.GetString376());
			this.buttonAddFileType.UseVisualStyleBackColor = true;
			this.buttonAddFileType.Click += new System.EventHandler(this.buttonAddFileType_Click);
			// 
			// buttonRemoveFileType
			// 
			this.buttonRemoveFileType.Location = new System.Drawing.Point(65, 20);
			this.buttonRemoveFileType.Name = StringTable.GetString377();
			this.buttonRemoveFileType.Size = new System.Drawing.Size(56, 23);
			this.buttonRemoveFileType.TabIndex = 1;
			this.buttonRemoveFileType.Text = StringTable.GetString378();
			this.toolTip.SetToolTip(this.buttonRemoveFileType, StringTable.GetString379());
			this.buttonRemoveFileType.UseVisualStyleBackColor = true;
			this.buttonRemoveFileType.Click += new System.EventHandler(this.buttonRemoveFileType_Click);
			// 
			// checkBoxIncludeAll
			// 
			this.checkBoxIncludeAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxIncludeAll.AutoSize = true;
			this.checkBoxIncludeAll.Location = new System.Drawing.Point(22, 286);
			this.checkBoxIncludeAll.Name = StringTable.GetString380();
			this.checkBoxIncludeAll.Size = new System.Drawing.Size(108, 17);
			this.checkBoxIncludeAll.TabIndex = 4;
			this.checkBoxIncludeAll.Text = StringTable.GetString381();
			this.toolTip.SetToolTip(this.checkBoxIncludeAll, StringTable.GetString382());
			this.checkBoxIncludeAll.UseVisualStyleBackColor = true;
			this.checkBoxIncludeAll.CheckedChanged += new System.EventHandler(this.checkBoxIncludeAll_CheckedChanged);
			// 
			// buttonIncludeAllTypes
			// 
			this.buttonIncludeAllTypes.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.buttonIncludeAllTypes.Location = new System.Drawing.Point(22, 257);
			this.buttonIncludeAllTypes.Name = StringTable.GetString383();
			this.buttonIncludeAllTypes.Size = new System.Drawing.Size(139, 23);
			this.buttonIncludeAllTypes.TabIndex = 3;
			this.buttonIncludeAllTypes.Text = StringTable.GetString384();
			this.toolTip.SetToolTip(this.buttonIncludeAllTypes, StringTable.GetString385());
			this.buttonIncludeAllTypes.UseVisualStyleBackColor = true;
			this.buttonIncludeAllTypes.Click += new System.EventHandler(this.buttonIncludeAllTypes_Click);
			// 
			// textBoxExcludes
			// 
			this.textBoxExcludes.AcceptsReturn = true;
			this.textBoxExcludes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.textBoxExcludes.Location = new System.Drawing.Point(173, 49);
			this.textBoxExcludes.Multiline = true;
			this.textBoxExcludes.Name = StringTable.GetString386();
			this.textBoxExcludes.Size = new System.Drawing.Size(218, 202);
			this.textBoxExcludes.TabIndex = 6;
			this.toolTip.SetToolTip(this.textBoxExcludes, StringTable.GetString387());
			// 
			// labelExcludes
			// 
			this.labelExcludes.AutoSize = true;
			this.labelExcludes.Location = new System.Drawing.Point(172, 25);
			this.labelExcludes.Name = StringTable.GetString388();
			this.labelExcludes.Size = new System.Drawing.Size(216, 13);
			this.labelExcludes.TabIndex = 5;
			this.labelExcludes.Text = StringTable.GetString389();
			this.toolTip.SetToolTip(this.labelExcludes, StringTable.GetString387());
			// 
			// groupBoxFileTypes
			// 
			this.groupBoxFileTypes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBoxFileTypes.Controls.Add(this.labelExcludesNote);
			this.groupBoxFileTypes.Controls.Add(this.textBoxExcludes);
			this.groupBoxFileTypes.Controls.Add(this.labelExcludes);
			this.groupBoxFileTypes.Controls.Add(this.buttonIncludeAllTypes);
			this.groupBoxFileTypes.Controls.Add(this.filesTypeGrid);
			this.groupBoxFileTypes.Controls.Add(this.checkBoxIncludeAll);
			this.groupBoxFileTypes.Controls.Add(this.buttonRemoveFileType);
			this.groupBoxFileTypes.Controls.Add(this.buttonAddFileType);
			this.groupBoxFileTypes.Location = new System.Drawing.Point(11, 129);
			this.groupBoxFileTypes.Name = StringTable.GetString390();
			this.groupBoxFileTypes.Size = new System.Drawing.Size(397, 309);
			this.groupBoxFileTypes.TabIndex = 9;
			this.groupBoxFileTypes.TabStop = false;
			this.groupBoxFileTypes.Text = StringTable.GetString391();
			// 
			// labelExcludesNote
			// 
			this.labelExcludesNote.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelExcludesNote.BackColor = System.Drawing.SystemColors.Info;
			this.labelExcludesNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelExcludesNote.Location = new System.Drawing.Point(173, 257);
			this.labelExcludesNote.Name = StringTable.GetString392();
			this.labelExcludesNote.Padding = new System.Windows.Forms.Padding(3, 2, 0, 0);
			this.labelExcludesNote.Size = new System.Drawing.Size(217, 46);
			this.labelExcludesNote.TabIndex = 7;
			this.labelExcludesNote.Text = StringTable.GetString393();
			// 
			// labelEnabledNote
			// 
			this.labelEnabledNote.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelEnabledNote.BackColor = System.Drawing.SystemColors.Info;
			this.labelEnabledNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelEnabledNote.Location = new System.Drawing.Point(135, 68);
			this.labelEnabledNote.Name = StringTable.GetString394();
			this.labelEnabledNote.Padding = new System.Windows.Forms.Padding(4);
			this.labelEnabledNote.Size = new System.Drawing.Size(272, 24);
			this.labelEnabledNote.TabIndex = 5;
			this.labelEnabledNote.Text = StringTable.GetString395();
			this.labelEnabledNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxEnabled
			// 
			this.checkBoxEnabled.AutoSize = true;
			this.checkBoxEnabled.Location = new System.Drawing.Point(65, 73);
			this.checkBoxEnabled.Name = StringTable.GetString396();
			this.checkBoxEnabled.Size = new System.Drawing.Size(65, 17);
			this.checkBoxEnabled.TabIndex = 4;
			this.checkBoxEnabled.Text = StringTable.GetString397();
			this.checkBoxEnabled.UseVisualStyleBackColor = true;
			// 
			// UserEditDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(419, 475);
			this.Controls.Add(this.labelEnabledNote);
			this.Controls.Add(this.checkBoxEnabled);
			this.Controls.Add(this.groupBoxFileTypes);
			this.Controls.Add(this.buttonRootFolder);
			this.Controls.Add(this.labelRootFolder);
			this.Controls.Add(this.textRootFolder);
			this.Controls.Add(this.labelPassword);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.labelUserName);
			this.Controls.Add(this.textUserName);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(435, 400);
			this.Name = StringTable.GetString398();
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.GetString399();
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserEditDialog_FormClosed);
			this.Load += new System.EventHandler(this.UserEditDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.filesTypeGrid)).EndInit();
			this.groupBoxFileTypes.ResumeLayout(false);
			this.groupBoxFileTypes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
