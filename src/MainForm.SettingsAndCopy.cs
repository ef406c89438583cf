/*
 * Manages the sync-pair settings of the main window and the start and end of a copy run. The add,
 * update and delete handlers turn the form's text boxes, check box and filter and copy lists into
 * SyncSetting objects, kept in _syncSettings at the same index as their names in the checked list
 * box. Pairs are saved as XML by WriteSyncSettings and read back through appModel, and each file
 * that is loaded or saved moves to the front of a recent-file history whose first five entries are
 * mirrored into five menu items. IsConnected makes a UNC path or mapped drive reachable before
 * use, prompting for logon when needed. StartFileCopy hands the compared targets to a CopyProc
 * running on a BackgroundWorker, whose progress and completion events drive the copy dialog, the
 * taskbar button and the counters.
 */
using MulSync.Services;
using MulSync.Properties;
using MulSync.Settings;
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml;

namespace MulSync
{
    public partial class MainForm : BaseForm
	{
		/// <summary>
		/// Returns whether the path can be used. A drive letter that is not a network drive passes
		/// if the drive is ready, and a path with neither a UNC nor a drive-letter prefix passes at
		/// once. A UNC path or mapped network drive goes through WNetAddConnection2, which is
		/// repeated while logon fails and, for other errors, retried after a wait for as long as
		/// the user answers Yes.
		/// </summary>
		bool IsConnected(string path) {
			string localResource = "";
			string remoteResource;
			int pos = -1;
			int pos2 = -1;

			string temp = Util.GetRealPath(path);

			// Path length must be at least 2
			if (temp.Length < 2) {
				return false;
			}
			// A UNC path is cut down to server and share. For \\srv\data\sub, pos is the separator
			// after srv and pos2 the one after data, so remoteResource is \\srv\data. A bare \\srv
			// has no separator after the server and returns false.
			if (temp.Substring(0,2).Equals(@"\\")) {
				pos = temp.IndexOf(@"\", 2);
				if (pos != -1) {
					pos2 = temp.IndexOf(@"\", pos+1);
				} else {
					return false;
				}

				if (pos2 != -1) {
					remoteResource = temp.Substring(0, pos2);
				} else {
					remoteResource = temp;
				}

			} else if (temp[1] == ':') {
				// A local drive needs no connection, so the answer is just whether it is ready; an
				// optical drive with no disc, for example, returns false.
				DriveInfo di = new DriveInfo(temp.Substring(0, 1));
				if (di.DriveType != DriveType.Network) {
					if (di.IsReady) {
						return true;
					} else {
						return false;
					}
				}

				// For a mapped drive, the UNC name behind the letter is fetched into a
				// 256-character buffer, and localResource keeps the letter with its colon so
				// reconnecting restores the mapping on the same letter. A nonzero return ends with
				// false.
				StringBuilder sb = new StringBuilder(256);
				int capacity = 256;
				localResource = temp.Substring(0, 2);

				if (Win32.WNetGetConnection(localResource, sb, ref capacity) != 0) {
					return false;
				}

				remoteResource = sb.ToString();

			} else {
				// Relative paths and other forms without a drive or UNC prefix are counted as
				// reachable without any check.
				return true;
			}

			toolStripStatusLabel1.Text = Resources.mesCheckConnection;
			Application.DoEvents();

			// lpLocalName is empty for a UNC path, so the share is connected without a drive
			// letter; for a mapped drive it is the letter, so the mapping is restored.
			Win32.NETRESOURCE nr = new Win32.NETRESOURCE();

			nr.dwScope = 0;
			nr.dwType = 1;			// disk
			nr.dwDisplayType = 0;
			nr.dwUsage = 0;
			nr.lpLocalName = localResource;
			nr.lpRemoteName = remoteResource;
			nr.lpProvider = null;

			int result;
			do {
				// Null user name and password use the current logon; the interactive flag lets the
				// system show its own credential prompt.
				result = Win32.WNetAddConnection2(
					ref nr,
					null,
					null,
					8);			// interactive

				// The status text is cleared after each attempt, whatever its result.
				toolStripStatusLabel1.Text = "";
				Application.DoEvents();

				// BAD USER NAME, INVALID PASSWORD (TRY AGAIN)
				if (result == 2202 ||
					result == 86) {
					// These codes go straight back to WNetAddConnection2 without asking the user,
					// so the interactive logon prompt appears again. A user who keeps failing
					// logon is only released by cancelling it. An aborted connection shows no
					// prompt, so it is asked about and waited for below like other failures.
					continue;
				}

				// CANCELLED
				if (result == 1223) {
					// result keeps the cancel code, so the loop condition does not matter and the
					// method returns false.
					break;
				}

				// ALREADY CONNECTED
				if (result == 85) {
					// An existing connection counts as success: result is reset to zero so the
					// method returns true.
					result = 0;
					break;
				}

				// RETRY
				if (result != 0) {
					// Reconnect?
					if (MessageBox.Show(
						Resources.mesQueryWaitConnection,
						Resources.mesSharedFolderError,
						MessageBoxButtons.YesNo, MessageBoxIcon.Question)
						!= DialogResult.Yes) {
						// Answering No leaves result nonzero and returns false; Yes shows the
						// checking message, sleeps NETWORK_WAIT milliseconds and tries the
						// connection again.
						break;
					}

					toolStripStatusLabel1.Text = Resources.mesCheckConnection;
					Application.DoEvents();

					Thread.Sleep(NETWORK_WAIT);
				}
			} while(result != 0);

			if (result == 0) {
				return true;
			}

			return false;
		}

		// Process when the new button is pressed
		void ButtonNew_Click(object sender, EventArgs e) {
			// Empties the edit area for a new pair without touching _syncSettings, which changes
			// only through the add, update and delete handlers.
			textBoxFrom.Text = "";
			textBoxTo.Text   = "";
			textBoxSettingName.Text = "";
			checkBoxNoSubFolder.Checked = false;

			dirFilter = new List<FilterSet>();
			fileFilter = new List<FilterSet>();
			copySettings = new List<CopySet>();

			settingModified = false;

			groupBoxSetting.Text = Resources.mesGroupBoxSetting;

			// prevSel is reset before the selection is cleared, so no previous row is on record
			// when the selection changes.
			prevSel = -1;
			checkedListBoxSettings.SelectedIndex = -1;
		}

		void ButtonNewHover(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = Resources.mesCreateSetting;
		}

		void ButtonNewLeaved(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = "";
		}

		// Process when the add button is pressed
		void ButtonAdd_Click(object sender, EventArgs e) {
			// All three text fields must be non-empty; text made only of spaces passes these
			// checks.
			if (textBoxFrom.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifySource,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (textBoxTo.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifyTarget,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (textBoxSettingName.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifyName,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The name is compared case-sensitively with every name in the list, so "Backup" and
			// "backup" may both exist.
			for (int i = 0; i < checkedListBoxSettings.Items.Count; i++) {
				if (textBoxSettingName.Text.Equals(checkedListBoxSettings.Items[i])) {
					MessageBox.Show(
						Resources.mesAlreadyExists,
						Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// The new setting is appended to _syncSettings and its name to the list box, so both
			// stay at the same index.
			SyncSetting setting = new SyncSetting();
			CopyFormToSetting(setting);

			_syncSettings.Add(setting);

			checkedListBoxSettings.Items.Add(setting.Name);

			// Marks the configuration unsaved and refreshes the title; the true argument is passed
			// wherever settings change without a save.
			configSaved = false;
			SetTitle(settingFileName, true);

			// Change selection status
			prevSel = -1;
			// Selects the row just added, which is always the last one.
			checkedListBoxSettings.SelectedIndex = checkedListBoxSettings.Items.Count - 1;
		}

		void ButtonAddHover(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = Resources.mesAddSetting;
		}

		void ButtonAddLeaved(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = "";
		}

		// Process when the update setting button is pressed
		void ButtonUpdate_Click(object sender, EventArgs e) {
			// SelectedIndex may be -1. ApplySetting then returns changeError after its field
			// checks, so the indexers below are only reached with a valid row.
			int position = checkedListBoxSettings.SelectedIndex;

			SettingChangeResult result = ApplySetting(position);
			if (result == SettingChangeResult.settingChanged) {
				// Do not check for updates due to the update setting
				prevSel = -1;

				SyncSetting setting = _syncSettings[position];
				// Only the displayed name needs refreshing; ApplySetting has already replaced the
				// whole SyncSetting at this index.
				checkedListBoxSettings.Items[position] = setting.Name;
			}
		}

		//
		// Apply the current form state to the sync item specified by settingNo
		//
		SettingChangeResult ApplySetting(int settingNo) {
			// Check the input values
			if (textBoxFrom.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifySource,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}

			if (textBoxTo.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifyTarget,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}

			if (textBoxSettingName.Text.Equals("")) {
				MessageBox.Show(
					Resources.mesSpecifyName,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return SettingChangeResult.changeError;
			}

			// No item is selected
			if (settingNo == -1) {
				return SettingChangeResult.changeError;
			}

			// The row being edited is skipped, so a pair may be saved again under its own name; a
			// name taken by any other row is refused.
			for (int i = 0; i < checkedListBoxSettings.Items.Count; i++) {
				if (i != settingNo && textBoxSettingName.Text.Equals(checkedListBoxSettings.Items[i])) {
					MessageBox.Show(
						Resources.mesAlreadyExists,
						Resources.mesError,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return SettingChangeResult.changeError;
				}
			}

			// Apply the setting live
			SyncSetting setting;
			// A new SyncSetting replaces the old object instead of editing it in place.
			setting = new SyncSetting();
			CopyFormToSetting(setting);

			_syncSettings[settingNo]  = setting;

			// Refresh title
			configSaved = false;
			SetTitle(settingFileName, true);

			// Setting changed
			return SettingChangeResult.settingChanged;
		}

		// Copy current form values into the sync item
		void CopyFormToSetting(SyncSetting setting) {
			// Filter and copy entries are appended to the setting's DirFilter, FileFilter and
			// CopySettings in form order, so on a new SyncSetting these must already exist and be
			// empty for the result to match the form.
			setting.Name          = textBoxSettingName.Text;
			setting.SyncFrom      = textBoxFrom.Text;
			setting.SyncTo        = textBoxTo.Text;
			setting.NoSyncSubFolder = checkBoxNoSubFolder.Checked;

			for (int i = 0; i < dirFilter.Count; i++) {
				setting.DirFilter.Add(dirFilter[i]);
			}

			for (int i = 0; i < fileFilter.Count; i++) {
				setting.FileFilter.Add(fileFilter[i]);
			}

			for (int i = 0; i < copySettings.Count; i++) {
				setting.CopySettings.Add(copySettings[i]);
			}

			// Version 1 matches the version element that WriteSyncSettings writes.
			setting.SettingVersion = 1;
		}

		// Display status
		void ButtonUpdateHover(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = Resources.mesUpdateSetting;
		}

		// Clear status
		void ButtonUpdateLeaved(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = "";
		}

		// Process when the delete button is pressed
		void ButtonDelete_Click(object sender, EventArgs e) {
			if (checkedListBoxSettings.SelectedIndex == -1) {
				return;
			}

			// The index is saved first because the next step sets SelectedIndex to -1.
			int positionItem = checkedListBoxSettings.SelectedIndex;
			// Prevent setting check changed events
			prevSel = -1;
			checkedListBoxSettings.SelectedIndex = -1;
			// Removed from _syncSettings and from the list box at the same index, which keeps the
			// two aligned.
			_syncSettings.RemoveAt(positionItem);

			checkedListBoxSettings.Items.RemoveAt(positionItem);

			configSaved = false;
			SetTitle(settingFileName, true);

			// Clear form
			textBoxFrom.Text = "";
			textBoxTo.Text = "";
			textBoxSettingName.Text = "";
			dirFilter = new List<FilterSet>();
			fileFilter = new List<FilterSet>();
			copySettings = new List<CopySet>();
		}

		void ButtonDeleteHover(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = Resources.mesDeleteSetting;
		}

		void ButtonDeleteLeaved(object sender, EventArgs e) {
			toolStripStatusLabel1.Text = "";
		}

		// Setting save processing
		void WriteSetting() {
			// In portable mode, both the pair file MulSync.mul and the state file MulSync.xml go
			// next to the executable. Otherwise only the state file is written, into the folder
			// from Util.CreateDataFolder, and any exception while creating that folder, gathering
			// the state or writing is ignored.
			if (PortableMode) {
				string appPath = System.Windows.Forms.Application.StartupPath;
				// WriteSyncSettingFile moves this path to the top of the history, so the history
				// written just after already includes it.
				WriteSyncSettingFile(appPath + @"\MulSync.mul");

				string appFilename = System.Windows.Forms.Application.StartupPath + @"\MulSync.xml";

				ApplicationStatus appStatus = new ApplicationStatus();
				GetApplicationStatus(appStatus);

				ApplicationStateService ctl = new ApplicationStateService();
				ctl.WriteAppliSettingFile(appFilename, appStatus, syncSettingFileHistories);
			} else {
				try {
					string dataDirectory = Util.CreateDataFolder();

					string appFilename = dataDirectory + @"\MulSync.xml";

					ApplicationStatus appStatus = new ApplicationStatus();
					GetApplicationStatus(appStatus);

					ApplicationStateService ctl = new ApplicationStateService();
					ctl.WriteAppliSettingFile(appFilename, appStatus, syncSettingFileHistories);
				}
				catch {
				}
			}
		}

		/// <summary>
		/// Returns true after the XML is written and the path recorded in the history. Each of the
		/// four caught exception types shows a warning naming the file and returns false; other
		/// exceptions reach the caller.
		/// </summary>
		bool WriteSyncSettingFile(string configPath) {
			try {
				// Disposing the writer at the end of the using block closes the file before
				// AddHistory runs.
				using (XmlWriter configWriter = XmlWriter.Create(configPath)) {
					WriteSyncSettings(configWriter);
				}

				// Update history
				AddHistory(configPath);

				return true;
			} catch (DirectoryNotFoundException) {
				MessageBox.Show(Resources.mesNoSyncFileDIr + ":" + configPath,
					Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} catch (IOException) {
				MessageBox.Show("IOException:" + configPath,
					Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} catch (InvalidOperationException) {
				MessageBox.Show(Resources.mesSyncFileWriteFailed + ":" + configPath,
					Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} catch (UnauthorizedAccessException) {
				MessageBox.Show(Resources.mesSyncFileWriteFailed + ":" + configPath,
					Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return false;
		}

		/// <summary>
		/// Writes a settings root holding a version element with 1 and a dirset element. dirset has
		/// one set element per pair, in list order, with SetName as an attribute and fromdir, todir
		/// and nosyncsubfolder children. Each set then has one excludedir or excludefile per filter
		/// and one copydir per copy entry.
		/// </summary>
		void WriteSyncSettings(XmlWriter configWriter) {
			configWriter.WriteStartElement("settings");
			configWriter.WriteStartElement("version");
			configWriter.WriteString("1");
			configWriter.WriteEndElement();

			configWriter.WriteStartElement("dirset");

			for (int i = 0; i < _syncSettings.Count; i++) {
				configWriter.WriteStartElement("set");
				configWriter.WriteAttributeString("SetName",    _syncSettings[i].Name);

				configWriter.WriteStartElement("fromdir");
				configWriter.WriteString(_syncSettings[i].SyncFrom);
				configWriter.WriteEndElement();

				configWriter.WriteStartElement("todir");
				configWriter.WriteString(_syncSettings[i].SyncTo);
				configWriter.WriteEndElement();

				configWriter.WriteStartElement("nosyncsubfolder");
				// The flag is stored as 1 or 0, not as true or false.
				configWriter.WriteValue(_syncSettings[i].NoSyncSubFolder?1:0);
				configWriter.WriteEndElement();

				for (int j = 0; j < _syncSettings[i].DirFilter.Count; j++) {
					configWriter.WriteStartElement("excludedir");
					// The filter type goes into the attribute named by FILTER_TYPE as its ToString
					// text, with the pattern as the element text.
					configWriter.WriteAttributeString(FILTER_TYPE, _syncSettings[i].DirFilter[j].FilterType.ToString());
					configWriter.WriteString(_syncSettings[i].DirFilter[j].FilterPattern);
					configWriter.WriteEndElement();
				}

				for (int j = 0; j < _syncSettings[i].FileFilter.Count; j++) {
					configWriter.WriteStartElement("excludefile");
					configWriter.WriteAttributeString(FILTER_TYPE, _syncSettings[i].FileFilter[j].FilterType.ToString());
					configWriter.WriteString(_syncSettings[i].FileFilter[j].FilterPattern);
					configWriter.WriteEndElement();
				}
				for (int j = 0; j < _syncSettings[i].CopySettings.Count; j++) {
					configWriter.WriteStartElement("copydir");
					// Any CopyDirection other than 1 is written as "0", so only the values 0 and 1
					// ever appear in the file.
					string direction = "0";
					if (_syncSettings[i].CopySettings[j].CopyDirection == 1) direction = "1";
					configWriter.WriteAttributeString("direction", direction);
					configWriter.WriteString(_syncSettings[i].CopySettings[j].CopyPath);
					configWriter.WriteEndElement();
				}

				configWriter.WriteEndElement();
			}

			// Closes dirset and then the settings root, matching the two elements opened first.
			configWriter.WriteEndElement();
			configWriter.WriteEndElement();

			configWriter.Flush();
		}

		void ExitApplication(object sender, EventArgs e) {
			// State is saved before the application is asked to exit.
			WriteSetting();

			Application.Exit();
		}

		// Save when the form is closed
		void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			WriteSetting();
		}

		// Control panel processing

		// Read configuration file from command line argument during startup or last opened file
		void ReadSettingOnStart() {
			ApplicationStateService appStateService = new ApplicationStateService();

			// Initialize the history
			ApplicationStatus appStatus = null;
			// History entries are blanked first so that, if no state file is read, none of them
			// still holds an old name.
			for (int i = 0; i < syncSettingFileHistories.Count; i++) {
				syncSettingFileHistories[i].Filename = "";
				syncSettingFileHistories[i].Displayname = "";
				syncSettingFileHistories[i].IsEnabled = false;
			}

			if (PortableMode) {
				// Read the application's current directory when in portable mode
				string appPath = Application.StartupPath;
				// settingFileName points at MulSync.mul even when the file is missing; the title
				// changes only after a successful read.
				settingFileName = appPath + @"\MulSync.mul";
				if (System.IO.File.Exists(settingFileName)) {
					// mul file exists
					if (ReadSyncSettingFile(settingFileName)) {
						configSaved = true;
						SetTitle(settingFileName, false);
					}
				}

				string appFilename = appPath + @"\MulSync.xml";
				if (System.IO.File.Exists(appFilename)) {
					appStateService.ReadAppSettingFile(
						appFilename, PortableMode,
						out appStatus, out syncSettingFileHistories);
				}

				// appStatus is still null when MulSync.xml is absent, a case SetApplicationStatus
				// handles.
				this.SetApplicationStatus(appStatus);
				this.SetSettingFilesMenu(syncSettingFileHistories);
			} else {

				string dataDirectory = null;

				try {
					dataDirectory = Util.GetDataFolder();
				}
				catch (Exception) {
					// Without a data folder the state file and the recent list are not read, and
					// the plain title is kept unless a file named as argument is loaded below.
					this.Text = "MulSync";
				}

				// If GetDataFolder threw, dataDirectory is null and concatenation gives just
				// \MulSync.xml; the null check below keeps that path from being read.
				string appFilename = dataDirectory + @"\MulSync.xml";
				Trace.TraceEvent(TraceEventType.Verbose, 2,
					"Application setting file : " + appFilename);

				// A missing state file would leave an empty history, which is indexed below.
				if (dataDirectory != null && System.IO.File.Exists(appFilename)) {
					appStateService.ReadAppSettingFile(
						appFilename, PortableMode,
						out appStatus, out syncSettingFileHistories);
				}

				this.SetApplicationStatus(appStatus);
				this.SetSettingFilesMenu(syncSettingFileHistories);

				// If a file name is specified in the startup argument,
				//   it will be read preferentially.
				if (FileNameArgument.Length > 0) {
					bool settingRead = ReadSyncSettingFile(FileNameArgument);
					settingFileName = FileNameArgument;

					if (settingRead) {
						configSaved = true;
						SetTitle(settingFileName, false);
					}
				} else {
					// Load the file name in the history
					settingFileName = syncSettingFileHistories[0].Filename;
					if (String.IsNullOrEmpty(settingFileName) == false) {
						bool settingRead = ReadSyncSettingFile(settingFileName);

						if (settingRead) {
							// ReadSyncSettingFile has already moved this path to slot 0 through
							// AddHistory; the first menu item and the separator are set directly
							// as well.
							syncSettingFileHistories[0].Filename = settingFileName;
							historyMenuItem1.Text = @"&1 " + settingFileName;
							historyMenuItem1.Visible = true;
							historySeparator.Visible = true;

							configSaved = true;
							SetTitle(settingFileName, false);
						} else {
							// If the reading fails, slide the history
							for (int i = 1; i < syncSettingFileHistories.Count; i++) {
								syncSettingFileHistories[i - 1].Filename = syncSettingFileHistories[i].Filename;
								syncSettingFileHistories[i - 1].Displayname = syncSettingFileHistories[i].Displayname;
								syncSettingFileHistories[i - 1].IsEnabled = syncSettingFileHistories[i].IsEnabled;
							}

							syncSettingFileHistories[syncSettingFileHistories.Count -1].Filename = "";
							syncSettingFileHistories[syncSettingFileHistories.Count -1].Displayname = "";
							syncSettingFileHistories[syncSettingFileHistories.Count -1].IsEnabled = false;

							historyMenuItem5.Text = "";
							historyMenuItem5.Visible = false;
						}
					}
				}

				// The menu is rebuilt because AddHistory or the slide above may have changed the
				// entries.
				this.SetSettingFilesMenu(syncSettingFileHistories);
			}
		}

		// Read the sync settings file
		bool ReadSyncSettingFile(string confFile) {
			eventSkip = false;

			// Load the file
			if (appModel.ReadSyncSettingFile(confFile) == false) {
				// The failed read has emptied or partly filled the pairs, so the list is made to
				// show just those, with none selected or checked.
				prevSel = -1;
				checkedListBoxSettings.Items.Clear();
				foreach (SyncSetting setting in _syncSettings) {
					checkedListBoxSettings.Items.Add(setting.Name);
				}
				checkButton.Enabled = false;
				checkMenuItem.Enabled = false;
				eventSkip = false;
				return false;
			}

			// Reflect the settings in the UI
			_syncSettings = appModel.SyncSettings;

			// Clear the current display
			checkedListBoxSettings.Items.Clear();

			// Checking stays disabled after a load and the counters start from zero, since no
			// comparison has run on the new pairs yet.
			checkButton.Enabled = false;
			checkMenuItem.Enabled = false;

			// Clear the counter
			targetsCount = 0;
			for (int i = 0; i < Consts.ACTION_STATUSES; i++) {
				itemsCount[i] = 0;
			}
			SetStatusCount();

			// Reflect the file contents in the list
			checkedListBoxSettings.BeginUpdate();
			try {
				for (int i = 0; i < _syncSettings.Count; i++) {
					SyncSetting setting = _syncSettings[i];

					checkedListBoxSettings.Items.Add(setting.Name);
				}
			}
			finally {
				checkedListBoxSettings.EndUpdate();
			}

			// Remember the selected line
			prevSel = checkedListBoxSettings.SelectedIndex;

			settingModified = false;
			groupBoxSetting.Text = Resources.mesGroupBoxSetting;

			// Update history
			AddHistory(confFile);

			// Refresh the display
			checkedListBoxSettings.Refresh();
			Application.DoEvents();

			// Processing end
			eventSkip = false;

			return true;
		}

		/// <summary>
		/// appStatus is null when the state file is missing; the window then keeps its designer
		/// layout and the options their designer ticks, which the two-second option is set to follow.
		/// </summary>
		void SetApplicationStatus(ApplicationStatus appStatus) {
			if (appStatus == null) {
				IgnoreLess2Second = ignoreLess2ToolStripMenuItem.Checked;
				return;
			}
			// Column widths apply at once; the window bounds and their set flags are only stored
			// in fields here.
			columnHeader1.Width = appStatus.SyncFromWidth;
			columnHeader3.Width = appStatus.SyncToWidth;

			_winLeft = appStatus.X;
			_setLeft = appStatus.LeftSet;
			_winTop  = appStatus.Y;
			_setTop  = appStatus.TopSet;
			_winWidth = appStatus.Width;
			_winHeight = appStatus.Height;
			WindowState = appStatus.IsMaximized ? FormWindowState.Maximized : FormWindowState.Normal;

			// Each option sets both the menu tick and the matching property, keeping the two in
			// step.
			stop1stToolStripMenuItem.Checked = appStatus.Stop1stFailed;
			Stop1stFailed = appStatus.Stop1stFailed;

			ignoreLess2ToolStripMenuItem.Checked = appStatus.IgnoreLess2Second;
			IgnoreLess2Second = appStatus.IgnoreLess2Second;

			useRecycleBinToolStripMenuItem.Checked = appStatus.UseRecycleBin;
			UseRecycleBin = appStatus.UseRecycleBin;
		}

		void GetApplicationStatus(ApplicationStatus appStatus) {
			// The reverse of SetApplicationStatus: it reads the current widths, bounds and menu
			// ticks. LeftSet and TopSet are set to true because a live position is recorded.
			appStatus.SyncFromWidth = columnHeader1.Width;
			appStatus.SyncToWidth = columnHeader3.Width;

			appStatus.X = this.Left;
			appStatus.LeftSet = true;
			appStatus.Y = this.Top;
			appStatus.TopSet = true;
			appStatus.Width = this.Width;
			appStatus.Height = this.Height;
			appStatus.IsMaximized = (WindowState == FormWindowState.Maximized);

			appStatus.Stop1stFailed = stop1stToolStripMenuItem.Checked;
			appStatus.IgnoreLess2Second = ignoreLess2ToolStripMenuItem.Checked;
			appStatus.UseRecycleBin = useRecycleBinToolStripMenuItem.Checked;
			appStatus.Stop1stFailed = stop1stToolStripMenuItem.Checked;
		}

		// Set up history menu
		void SetSettingFilesMenu(List<SyncSettingFileHistory> syncSettingFileHistories)
		{
			// All five items are hidden first, so any slot beyond the list's count stays hidden.
			historyMenuItem1.Text = "";
			historyMenuItem1.Visible = false;
			historyMenuItem2.Text = "";
			historyMenuItem2.Visible = false;
			historyMenuItem3.Text = "";
			historyMenuItem3.Visible = false;
			historyMenuItem4.Text = "";
			historyMenuItem4.Visible = false;
			historyMenuItem5.Text = "";
			historyMenuItem5.Visible = false;

			// Index 0 to 4 maps to menu items 1 to 5, and any later entry is ignored. Text is set
			// even for a disabled entry, whose item simply stays hidden.
			for (int i = 0; i < syncSettingFileHistories.Count; i++)
			{
				switch (i)
				{
				case 0:
					historyMenuItem1.Text = @"&1 " + syncSettingFileHistories[i].Filename;
					historyMenuItem1.Visible = syncSettingFileHistories[i].IsEnabled;
					break;

				case 1:
					historyMenuItem2.Text = @"&2 " + syncSettingFileHistories[i].Filename;
					historyMenuItem2.Visible = syncSettingFileHistories[i].IsEnabled;
					break;

				case 2:
					historyMenuItem3.Text = @"&3 " + syncSettingFileHistories[i].Filename;
					historyMenuItem3.Visible = syncSettingFileHistories[i].IsEnabled;
					break;

				case 3:
					historyMenuItem4.Text = @"&4 " + syncSettingFileHistories[i].Filename;
					historyMenuItem4.Visible = syncSettingFileHistories[i].IsEnabled;
					break;

				case 4:
					historyMenuItem5.Text = @"&5 " + syncSettingFileHistories[i].Filename;
					historyMenuItem5.Visible = syncSettingFileHistories[i].IsEnabled;
					break;

				default:
					break;
				}
			}
		}

		// Add a history
		void AddHistory(string filename) {
			// Find existing history
			int positionNew = -1;
			// Stops at the first empty slot or at the first case-insensitive match of the name,
			// whichever comes first; the list must have at least SettingFileHistories entries.
			for (int i = 0; i < SettingFileHistories; i++) {
				// History have not been recorded there
				if (String.IsNullOrEmpty(syncSettingFileHistories[i].Filename)) {
					positionNew = i;
					break;
				}

				if (filename.Equals(syncSettingFileHistories[i].Filename,
					StringComparison.OrdinalIgnoreCase)) {
					positionNew = i;
					break;
				}
			}

			// History is full
			int pos;
			if (positionNew == -1) {
				// No match and no empty slot means the history is full: sliding from slot 4 drops
				// the oldest entry. With A, B, C, D, E and a new file F, the result is F, A, B, C,
				// D.
				pos = 4;
			} else {
				// Found in the history
				pos = positionNew;
			}

			// Slide the existing history down
			for (int i = pos; i > 0; i--) {
				syncSettingFileHistories[i].Filename = syncSettingFileHistories[i - 1].Filename;
				// The display name is rebuilt with the accelerator number of its new position.
				syncSettingFileHistories[i].Displayname = @"&" + (i + 1) + " " + syncSettingFileHistories[i - 1].Filename;
				syncSettingFileHistories[i].IsEnabled = true;

				// The initial value only satisfies definite assignment, because the switch has no
				// default.
				ToolStripMenuItem toolStripMenuItem = historyMenuItem1;
				switch (i)
				{
					case 0:
						toolStripMenuItem = historyMenuItem1;
						break;
					case 1:
						toolStripMenuItem = historyMenuItem2;
						break;
					case 2:
						toolStripMenuItem = historyMenuItem3;
						break;
					case 3:
						toolStripMenuItem = historyMenuItem4;
						break;
					case 4:
						toolStripMenuItem = historyMenuItem5;
						break;
				}
				toolStripMenuItem.Visible = true;
				toolStripMenuItem.Text = @"&" + (i + 1) + " " + syncSettingFileHistories[i].Filename;
			}

			// Record the new history
			syncSettingFileHistories[0].Filename = filename;
			syncSettingFileHistories[0].Displayname = @"&1 " + syncSettingFileHistories[0].Filename;
			syncSettingFileHistories[0].IsEnabled = true;
			historyMenuItem1.Visible = true;
			historyMenuItem1.Text = @"&1 " + syncSettingFileHistories[0].Filename;
			historySeparator.Visible = true;

			// Change title
			SetTitle(filename, false);
		}

		void AboutMenuItem_Click(object sender, EventArgs e) {
			// The main window is made translucent while the modal About dialog is open, and
			// restored after it closes.
			Opacity = 0.8;

			AboutDialog dlg = new AboutDialog();
			dlg.ShowDialog(this);

			Opacity = 1.0;
		}

		void CopyButton_Click(object sender, EventArgs e) {
			StartFileCopy();
		}

		void StartFileCopy() {
			copyProc = new CopyProc();

			// Modeless dialog for indicating copy status
			copyDialog = new MulSync.CopyForm();

			copyProc.Trace = Trace;

			// Check if the OS is Windows 7 or higher
			uint winVersion = Win32.GetVersion();
			uint windowsMajorVersion = winVersion & 0x000000ff;
			uint windowsMinorVersion = (winVersion & 0x0000ff00) >> 8;
			if (windowsMajorVersion >  6 ||
			    windowsMajorVersion == 6 && windowsMinorVersion > 0) {
				// Instantiate the progress display on the taskbar
				taskbar = (ITaskbarList3)new CoTaskbarList();
			}

			// Check for target existence
			if (targets == null) {
				MessageBox.Show(
					Resources.mesNoCheck,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (targets.targets == null) {
				MessageBox.Show(
					Resources.mesNoCheck,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (targets.targets.Count < 1) {
				MessageBox.Show(
					Resources.mesNoCheck,
					Resources.mesError,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Disable the owner window
			this.AddOwnedForm(copyDialog);
			this.Enabled = false;

			// Show the copy status dialog
			copyDialog.Show(this);

			// Pass the copy processor
			copyDialog.CopyProc = copyProc;

			// Prepare to report error at the end of copy
			errorForm = new ErrorForm();
			copyProc.ErrorReportForm = errorForm;

			// Set of processing items to be copied
			copyProc.StopOnFirstError = stop1stToolStripMenuItem.Checked;
			Trace.TraceEvent(TraceEventType.Verbose, 4,
				"Stop on first error : " + stop1stToolStripMenuItem.Checked.ToString());

			copyProc.UseTrash = UseRecycleBin;

			// Pass the HWND of copy status dialog
			copyProc.ProgressWindowHandle = copyDialog.Handle;

			copyProc.Targets = targets.targets;

			// Start background processing
			worker = new BackgroundWorker();

			// Pass the worker to the file copy procedure
			copyProc.Worker = worker;

			// Establish worker events
			worker.DoWork += new DoWorkEventHandler(copyProc.Run);
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CopyFileEnd);
			worker.ProgressChanged += new ProgressChangedEventHandler(CopyProgressChanged);

			// Both flags are set before RunWorkerAsync; without them, ReportProgress and
			// CancelAsync calls on the worker would throw.
			worker.WorkerSupportsCancellation = true;
			worker.WorkerReportsProgress = true;
			worker.RunWorkerAsync();
		}

		void CopyProgressChanged(Object sender, ProgressChangedEventArgs e) {
			// Progress bar in the copy dialog
			copyDialog.progressBar1.Value = e.ProgressPercentage;

			// Progress bar in the taskbar
			if (taskbar != null) {
				taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NORMAL);
				taskbar.SetProgressValue(Handle, (ulong)e.ProgressPercentage, 100);
			}
		}

		void CopyFileEnd(object sender, RunWorkerCompletedEventArgs e) {
			// Runs after every copy run, whatever its outcome. The target list is emptied, so
			// StartFileCopy refuses another copy until a new comparison fills it.
			syncList.Items.Clear();
			// Discard the comparison results
			targets.targets.Clear();

			// Set the enable / disable of the copy-related buttons under list
			SetCopyEnabled(false);

			// Clear the counters
			for (int i = 0; i < Consts.ACTION_STATUSES; i++) {
				itemsCount[i] = 0;
			}
			targetsCount = 0;
			SetStatusCount();

			// List-item-specific button
			leftOpenButton.Enabled   = false;
			leftPropertyButton.Enabled   = false;
			rightOpenButton.Enabled    = false;
			rightPropertyButton.Enabled    = false;
			compareButton.Enabled    = false;
			leftButton.Enabled = false;
			rightButton.Enabled = false;
			keepButton.Enabled = false;
			deleteButton.Enabled = false;

			// List-item-specific button(menu)
			fromOpenMenuItem.Enabled     = false;
			fromPropertyMenuItem.Enabled     = false;
			toOpenMenuItem.Enabled = false;
			toPropertyMenuItem.Enabled = false;
			toFromMenuItem.Enabled = false;
			fromToMenuItem.Enabled = false;
			keepMenuItem.Enabled = false;
			deleteMenuItem.Enabled = false;

			// Restore the disabled parent window
			this.Enabled = true;

			// Display the result to the user
			if (copyProc.Aborted || e.Cancelled) {
				// User interruption
				if (taskbar != null) {
					taskbar.SetProgressState(Handle, TBPFLAG.TBPF_INDETERMINATE);
				}
				// Display a completion dialog
				MessageBox.Show(
					Resources.mesAborted,
					"MulSync",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else if (copyProc.CopyResult) {
				// All successful
				if (taskbar != null) {
					taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NORMAL);
					taskbar.SetProgressValue(Handle, 100, 100);
				}

				Trace.TraceEvent(TraceEventType.Error, 6,
					Resources.mesCompleted);
				Trace.TraceEvent(TraceEventType.Verbose, 8,
					"Copied files : " + copyProc.CopiedCount.ToString());
				Trace.TraceEvent(TraceEventType.Verbose, 9,
					"Copy error files : " + copyProc.CopyErrorCount.ToString());

				// Display a completion dialog
				MessageBox.Show(
					Resources.mesCompleted,
					"MulSync",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			} else {
				// Partially failed
				if (taskbar != null) {
					taskbar.SetProgressState(Handle, TBPFLAG.TBPF_ERROR);
					taskbar.SetProgressValue(Handle, 100, 100);
				}

				string message;

				// With stop-on-first-error, the message includes the failing file's error text;
				// otherwise a general message is shown and the error form lists the details.
				if (stop1stToolStripMenuItem.Checked) {
					message = Resources.mesFileCopyFailed + copyProc.ErrorMessage;
				} else {
					message = Resources.mesSomeCopyFailed;
				}

				Trace.TraceEvent(TraceEventType.Error, 7,
					Resources.mesFileCopyFailed);
				Trace.TraceEvent(TraceEventType.Error, 8,
					"Copied files : " + copyProc.CopiedCount.ToString());
				Trace.TraceEvent(TraceEventType.Error, 9,
					"Copy error files : " + copyProc.CopyErrorCount.ToString());

				// Display a completion dialog
				MessageBox.Show(
					message,
					"MulSync",
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				// Display an error dialog
				errorForm.ShowDialog(this);
			}

			// Close the copy dialog
			copyDialog.Close();
			// The error form is disposed only after its modal display has closed, or straight away
			// if it was never shown.
			errorForm.Dispose();

			if (taskbar != null) {
				// Removes the taskbar progress last, after the user has dismissed the result
				// dialogs.
				taskbar.SetProgressState(Handle, TBPFLAG.TBPF_NOPROGRESS);
			}
		}
	}
}
