/*
 * Adds or edits one user in a dialog. The caller sets EditedUser and IsAddMode before showing the
 * form, because Load copies EditedUser's fields into the controls. The file-type grid and the
 * include-all check box both edit the same file-type list, and isLoadingGlobal stops their
 * handlers from feeding back into each other. On OK the input is validated and passed to
 * Logger.SaveUser or Logger.EditUser. The dialog then waits on ServerEvents.ResponseReceived until
 * an AddUser or EditUser response either closes it with OK or shows an error. The subscription is
 * removed again in FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using FileMancer.CommonAdmin;
using FileMancerAdmin;
using Resources;

namespace App.FileTypeViews
{
	internal partial class UserEditDialog: Form
	{
		/// <summary>
		/// Must not be null even in add mode, since Load reads its UserName, Password, Enabled and
		/// RootFolder. In add mode its FileFilter is replaced, and on OK the whole object is
		/// replaced with a new User.
		/// </summary>
		internal User EditedUser;
		internal bool IsAddMode;

		/// <summary>
		/// Started by DisableFormForAction and ended by EnableFormAfterAction, which the response
		/// handler calls. It stays null if no add has been submitted.
		/// </summary>
		private WaitState waitState;
		/// <summary>
		/// True while code itself sets checkBoxIncludeAll, so checkBoxIncludeAll_CheckedChanged
		/// does not reload the grid at that moment.
		/// </summary>
		private bool isLoadingGlobal;

		internal UserEditDialog()
		{
			this.InitializeComponent();
			this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			this.Text = (StringTable.GetText323() + this.Text);
		}

		private void UserEditDialog_Load(object sender, EventArgs e)
		{
			ControlLayout.Apply(this);
			this.Text = (IsAddMode ? StringTable.GetText348() : (StringTable.GetText347() + EditedUser.UserName));
			this.textUserName.Text = EditedUser.UserName;
			this.textPassword.Text = EditedUser.Password;
			this.checkBoxEnabled.Checked = EditedUser.Enabled;
			bool folderExists = AppInfo.FolderExists(EditedUser.RootFolder, 10000);
			// When an edited user's folder is missing, an error is shown and the box falls back to
			// the Personal folder. In add mode that folder is used without any message.
			if(!IsAddMode && !folderExists)
			{
				ShowErrorMessage((StringTable.GetText349() + EditedUser.RootFolder + StringTable.GetText350()));
			}
			if(IsAddMode || !folderExists)
			{
				textRootFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			else
			{
				textRootFolder.Text = EditedUser.RootFolder;
			}
			if(IsAddMode)
			{
				EditedUser.FileFilter = new FileFilter { includedFileTypes = FileTypeSpec.GetFileTypeSpecs(ConfigKeyList.Keys) };
			}
			filesTypeGrid.ConfigureGrid();
			// The grid gets the result of DeepCopy rather than the user's own list.
			// checkBoxIncludeAll_CheckedChanged later reloads from that stored list.
			filesTypeGrid.LoadFileTypes(FileTypeSpec.DeepCopy(EditedUser.FileFilter.includedFileTypes), true, true, true);
			isLoadingGlobal = true;
			// An empty list stands for "include all types". The guard keeps this first setting
			// from replacing the grid's contents.
			checkBoxIncludeAll.Checked = filesTypeGrid.FileTypes.Count == 0;
			isLoadingGlobal = false;
			textBoxExcludes.Lines = EditedUser.FileFilter.excludes.ToArray();
			UpdateToolTips();
			SetFileTypeButtonsEnabled();
			// Paired with the removal in UserEditDialog_FormClosed, so a closed dialog no longer
			// receives responses.
			ServerEvents.ResponseReceived += AdminMessage_MessageReceived;
		}

		/// <summary>
		/// Server responses may arrive on another thread, so the call is moved to the UI thread
		/// with BeginInvoke. Note that e.Message is passed as userName and e.Error as message.
		/// </summary>
		private void AdminMessage_MessageReceived(object sender, ServerEvents.ResponseEventArgs e)
		{
			if(InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(() => AdminMessage_MessageReceived(e.CommandType, e.Message, e.Error)));
				return;
			}
			AdminMessage_MessageReceived(e.CommandType, e.Message, e.Error);
		}

		private void AdminMessage_MessageReceived(Command.CommandType commandType, string userName, string message)
		{
			// Responses to other commands are ignored. For these two, the form is re-enabled
			// first. A blank message counts as success and closes the dialog with OK; otherwise
			// the error is shown and the dialog stays open for correction.
			if((commandType == Command.CommandType.AddUser) || (commandType == Command.CommandType.EditUser))
			{
				EnableFormAfterAction();
				if(string.IsNullOrWhiteSpace(message))
				{
					if(!string.IsNullOrWhiteSpace(userName))
					{
						Logger.Log(userName);
					}
					DialogResult = DialogResult.OK;
					Close();
					return;
				}
				ShowErrorMessage(message);
			}
		}

		internal void UpdateToolTips()
		{
			// One setting drives both the ToolTip component and the grid's cell tooltips.
			toolTip.Active = filesTypeGrid.ShowCellToolTips = Logger.settings.showTooltips;
		}

		private void SetFileTypeButtonsEnabled()
		{
			bool hasFileTypes = filesTypeGrid.FileTypes.Count > 0;
			// With include-all (an empty list) both Add and Remove are disabled; either button
			// needs at least one listed type.
			buttonAddFileType.Enabled = buttonRemoveFileType.Enabled = hasFileTypes;
		}

		private void ShowErrorMessage(string strError, params object[] args)
		{
			// String.Format runs only when args are given, so a message containing braces and
			// passed without args is shown as is.
			string text = ((args != null) && (args.Length > 0)) ? String.Format(strError, args) : strError;
			MainForm.Instance.ShowMessage(this, text, MessageBoxIcon.Error);
		}

		private bool ValidateUsername(string userName)
		{
			bool valid = false;
			if(string.IsNullOrWhiteSpace(userName))
			{
				ShowErrorMessage(StringTable.GetText351());
			}
			else
			{
				valid = true;
			}
			if(!valid)
			{
				textUserName.Focus();
			}
			return valid;
		}


		private bool ValidatePassword(string password)
		{
			bool good = true;
			// A blank password is not rejected outright. The user gets an OK/Cancel warning, and
			// only a result other than OK fails the check.
			if(string.IsNullOrWhiteSpace(password) && (MainForm.Instance.ShowMessageBox(this, StringTable.GetString352() + System.Environment.NewLine + StringTable.GetString353(), StringTable.GetString354(), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, false, false) != DialogResult.OK))
			{
				good = false;
			}
			return good;
		}

		private bool ValidateRootDirectory(string rootDirectory)
		{
			bool rootFolderExists = !string.IsNullOrWhiteSpace(rootDirectory);
			if(!rootFolderExists)
			{
				ShowErrorMessage(StringTable.GetString355());
			}
			if(rootFolderExists)
			{
				// This local WaitState hides the field of the same name and covers only the
				// reachability check.
				WaitState waitState = new WaitState(this);
				rootFolderExists = AppInfo.FolderIsReachable(rootDirectory, 10000);
				waitState.EndWait();
				if(!rootFolderExists)
				{
					ShowErrorMessage(StringTable.GetString356() + System.Environment.NewLine + StringTable.GetString357() + rootDirectory + StringTable.GetText319() + System.Environment.NewLine + StringTable.GetString358());
				}
			}
			if(!rootFolderExists)
			{
				textRootFolder.Focus();
			}
			return rootFolderExists;
		}

		private bool ValidateExcludes(FileFilter filter)
		{
			bool valid = true;
			foreach(string exclusion in filter.excludes)
			{
				for(int characterPosition = 0; characterPosition < exclusion.Length; characterPosition++)
				{
					char character = exclusion[characterPosition];
					// The directory separator is skipped because it is an invalid file-name
					// character, yet excludes may hold paths.
					if(character!= Path.DirectorySeparatorChar)
					{
						if(Path.GetInvalidPathChars().Contains(character) || Path.GetInvalidFileNameChars().Contains(character))
						{
							ShowErrorMessage(string.Format(StringTable.GetString359(), character));
							valid = false;
							// Break leaves only the inner loop, so each bad exclusion shows one
							// message. On Windows, the lines "a:b" and "c*d" give two messages,
							// one for ':' and one for '*'.
							break;
						}
					}
				}
			}
			if(!valid)
			{
				textBoxExcludes.Focus();
			}
			return valid;
		}


		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The dialog stays open until the server confirms or the edit proves unchanged.
			string userName = textUserName.Text.Trim();
			string password = textPassword.Text.Trim();
			bool enabled = checkBoxEnabled.Checked;
			string rootDirectory = textRootFolder.Text.Trim();
			// Blank lines in the excludes box are dropped, so an empty box yields an empty list.
			List<string> strExcludes = new List<string>();
			foreach(string strExclude in textBoxExcludes.Lines)
			{
				if(!string.IsNullOrWhiteSpace(strExclude))
				{
					strExcludes.Add(strExclude);
				}
			}
			FileFilter fileFilter = new FileFilter { includedFileTypes = filesTypeGrid.FileTypes, excludes = strExcludes };

			bool goodSoFar = true;
			// In add mode every field is checked in order, and the first failure stops the chain.
			// The form is disabled before Logger.SaveUser so nothing changes until the response
			// handler re-enables it.
			if(IsAddMode)
			{
				goodSoFar = ValidateUsername(userName);
				if(goodSoFar)
				{
					goodSoFar = ValidatePassword(password);
				}
				if(goodSoFar)
				{
					goodSoFar = ValidateRootDirectory(rootDirectory);
				}
				if(goodSoFar)
				{
					goodSoFar = ValidateExcludes(fileFilter);
				}
				if(goodSoFar)
				{
					User newUser = new User();
					newUser.UserName = userName;
					newUser.Password = password;
					newUser.RootFolder = rootDirectory;
					newUser.FileFilter = fileFilter;
					newUser.Enabled = enabled;
					EditedUser = newUser;
					DisableFormForAction();
					Logger.SaveUser(EditedUser);
				}
			}
			else
			{
				// File filters are compared through ToConfigString, so identical settings count as
				// unchanged even though the two FileFilter objects differ.
				if((EditedUser.UserName == userName) && (EditedUser.Password == password) && (EditedUser.RootFolder == rootDirectory) && (EditedUser.FileFilter.ToConfigString() == fileFilter.ToConfigString()) && (EditedUser.Enabled == enabled))
				{
					DialogResult = DialogResult.OK;
					return;
				}
				string oldUserName = EditedUser.UserName;
				string oldPassword = EditedUser.Password;
				// In edit mode only changed fields are validated. For example, an unchanged root
				// folder that has become unreachable does not block a password change.
				if(userName != oldUserName)
				{
					goodSoFar = ValidateUsername(userName);
				}
				if(goodSoFar && (password != oldPassword))
				{
					goodSoFar = ValidatePassword(password);
				}
				if(goodSoFar && (rootDirectory != EditedUser.RootFolder))
				{
					goodSoFar = ValidateRootDirectory(rootDirectory);
				}
				if(goodSoFar && (fileFilter.ToConfigString() != EditedUser.FileFilter.ToConfigString()))
				{
					goodSoFar = ValidateExcludes(fileFilter);
				}
				if(goodSoFar)
				{
					Logger.EditUser(EditedUser.Id, userName, password, rootDirectory, fileFilter, enabled);
				}
			}
		}

		private void DisableFormForAction()
		{
			waitState = new WaitState(this);
			waitState.BeginWait();
			Enabled = false;
		}

		private void EnableFormAfterAction()
		{
			if(waitState != null)
			{
				waitState.EndWait();
			}
			Enabled = true;
		}

		private void UserEditDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			ServerEvents.ResponseReceived -= AdminMessage_MessageReceived;
		}

		private void buttonRootFolder_Click(object sender, EventArgs e)
		{
			CommonOpenFileDialog dialog = new CommonOpenFileDialog();
			string folder = textRootFolder.Text;
			// The picker starts at the typed folder, or at My Music when FolderExists rejects it.
			if(!AppInfo.FolderExists(folder, 100))
			{
				folder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			}
			dialog.InitialDirectory = folder;
			dialog.IsFolderPicker = true;
			dialog.AllowNonFileSystemItems = false;
			dialog.AllowPropertyEditing = false;
			dialog.EnsureValidNames = true;
			dialog.EnsurePathExists = true;
			dialog.Title = StringTable.GetString360();
			// The form is disabled while the picker is open and activated again afterwards. The
			// process's current directory is then set back to Logger.DataFolder.
			Enabled = false;
			if(dialog.ShowDialog() == CommonFileDialogResult.Ok)
			{
				textRootFolder.Text = dialog.FileName;
			}
			Enabled = true;
			Activate();
			Directory.SetCurrentDirectory(Logger.DataFolder);
		}

		private void textRootFolder_Leave(object sender, EventArgs e)
		{
			// Trailing separators are removed: "C:\Music\" becomes "C:\Music". A root keeps its
			// own, as "C:" alone names the drive's current folder and "/" would be left empty.
			string folder = textRootFolder.Text.TrimEnd(new char[] { Path.DirectorySeparatorChar });
			if(folder.Length > 0 && folder[folder.Length - 1] != Path.VolumeSeparatorChar)
			{
				textRootFolder.Text = folder;
			}
		}

		private void buttonAddFileType_Click(object sender, EventArgs e)
		{
			ExtensionInputForm form = new ExtensionInputForm();
			// The entry form receives the grid's current list. On OK the new extension is appended
			// to that list, the grid is reloaded and the new row is selected.
			form.fileTypes = filesTypeGrid.FileTypes;
			if(form.ShowDialog(this) == DialogResult.OK)
			{
				List<FileTypeSpec> fileTypes = filesTypeGrid.FileTypes;
				FileTypeSpec fileType = new FileTypeSpec
				{
					fileExtension = form.enteredExtension
				};
				fileTypes.Add(fileType);
				filesTypeGrid.LoadFileTypes(fileTypes, true, true, true);
				filesTypeGrid.SelectFileType(fileType);
			}
		}

		private void buttonRemoveFileType_Click(object sender, EventArgs e)
		{
			// Removing the last type is refused, because an empty list is what Load reads as
			// "include all".
			if(filesTypeGrid.FileTypes.Count == 1)
			{
				ShowErrorMessage((StringTable.GetString361()));
				return;
			}
			if(filesTypeGrid.RemoveCurrentFileType())
			{
				SetFileTypeButtonsEnabled();
			}
		}

		private void buttonIncludeAllTypes_Click(object sender, EventArgs e)
		{
			// Resets the grid to every known type and clears the include-all box without
			// triggering its handler.
			filesTypeGrid.LoadFileTypes(FileTypeSpec.GetFileTypeSpecs(ConfigKeyList.Keys), true, true, true);
			isLoadingGlobal = true;
			checkBoxIncludeAll.Checked = false;
			isLoadingGlobal = false;
			SetFileTypeButtonsEnabled();
		}

		private void checkBoxIncludeAll_CheckedChanged(object sender, EventArgs e)
		{
			if(!isLoadingGlobal)
			{
				List<FileTypeSpec> fileTypes;
				if(checkBoxIncludeAll.Checked)
				{
					fileTypes = new List<FileTypeSpec>();
				}
				else
				{
					// When unchecking, the user's stored types are restored. If that stored list
					// is empty (the user was include-all), every known type is loaded instead.
					if(EditedUser.FileFilter.includedFileTypes.Count > 0)
					{
						fileTypes = FileTypeSpec.DeepCopy(EditedUser.FileFilter.includedFileTypes);
					}
					else
					{
						fileTypes = FileTypeSpec.GetFileTypeSpecs(ConfigKeyList.Keys);
					}
				}
				filesTypeGrid.LoadFileTypes(fileTypes, true, true, true);
				SetFileTypeButtonsEnabled();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The components container owns the ToolTip, so disposing it releases that too before
			// the base form is disposed.
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
