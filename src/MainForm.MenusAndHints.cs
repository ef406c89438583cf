/*
 * Handles the main window's menus, context menu and status-bar hints for a two-way folder sync
 * tool. It opens, saves and creates setting files, switches between settings in the checked list,
 * and changes the planned action of rows in the comparison list. Each list row's Tag holds its
 * index into SyncTargetItems, and ItemPosToViewPos maps that index back to a view row. Edits to
 * the setting fields raise settingModified, which CheckSettingModified reads before switching,
 * opening, saving or starting new, while configSaved drives the save prompts. Folder rows push a
 * chosen action to the rows beneath them, and ChangeCount keeps the status counts in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Threading;
using System.Globalization;
namespace MulSync {
	/// <summary>
	/// フォルダ抽出してファルダ・ファイルを比較して、抽出フォルダに一致させるユーティリティー。双方向の同期できるようにしてある。
	/// </summary>
    public partial class MainForm : BaseForm
    {
		/// <summary>
		/// 削除に設定する
		/// </summary>
		private void ChangeDelete() {	//setToDeleteMenu
			int viewPos = -1;
			// Returns before BeginUpdate, so the BeginUpdate/EndUpdate pair stays balanced when
			// nothing is selected.
			if (this.syncList.SelectedIndices.Count < 1) return;
			this.syncList.BeginUpdate();
			int count = this.syncList.SelectedIndices.Count;
			int[] indices = new int[count];
			// The selected indices are copied into an array first, so the loop runs over a fixed
			// snapshot while rows are relabelled and recoloured.
			this.syncList.SelectedIndices.CopyTo(indices, 0);
			for (int i = 0; i < count; i++) {
				viewPos = indices[i];
				ListViewItem item = this.syncList.Items[viewPos];
				// Tag holds the row's index into SyncTargetItems, not its view position; that
				// index is also the start passed to the child walks.
				int itemPos = (int)item.Tag;
				SyncTargetItem syncItem = this.SyncTargetItems[itemPos];
				// Rows whose action is governed by a parent folder are skipped; only the folder
				// row itself can be changed, and its children were already set by the walk.
				if (syncItem.ParentDirection != SyncAction.NotSet) continue;
				// The previous action is kept so ChangeCount can move this row from its old count
				// to the Delete count.
				SyncAction original = syncItem.Direction;
				// The branch follows the action first computed for the row, not its current one,
				// so a row set to Keep earlier can still be turned to Delete. ToSource and
				// ToDestination change only the row. Any other original action, such as NoAction,
				// leaves the row as it is.
				switch (syncItem.OriginalDirection) {
					case SyncAction.ToSource:
						syncItem.Direction = SyncAction.Delete;
						ChangeCount(original, SyncAction.Delete);
						item.SubItems[ActionColumn].Text = Properties.Resources.mesDelete;
						SetDeleteColor(item);
						break;
					case SyncAction.ToDestination:
						syncItem.Direction = SyncAction.Delete;
						ChangeCount(original, SyncAction.Delete);
						item.SubItems[ActionColumn].Text = Properties.Resources.mesDelete;
						SetDeleteColor(item);
						break;
					case SyncAction.CreateSource:
						// Only the destination side exists, so the children under FileTo are
						// pinned to Keep with ParentDirection Delete, and later edits then pass
						// them over.
						SetToSubItemAction(syncItem.FileTo, itemPos, SyncAction.Delete);
						syncItem.Direction = SyncAction.Delete;
						ChangeCount(original, SyncAction.Delete);
						item.SubItems[ActionColumn].Text = Properties.Resources.mesDelete;
						SetDeleteColor(item);
						break;
					case SyncAction.CreateDestination:
						// Only the source side exists, so the children under FileFrom are pinned
						// to Keep with ParentDirection Delete.
						SetFromSubItemAction(syncItem.FileFrom, itemPos, SyncAction.Delete);
						syncItem.Direction = SyncAction.Delete;
						ChangeCount(original, SyncAction.Delete);
						item.SubItems[ActionColumn].Text = Properties.Resources.mesDelete;
						SetDeleteColor(item);
						break;
					case SyncAction.Confrict:
						// In a conflict either side may be a folder; each side that is not a file
						// has its children pinned, so a folder against a file walks only one side.
						if (!syncItem.FromIsFile) SetFromSubItemAction(syncItem.FileFrom, itemPos, SyncAction.Delete);
						if (!syncItem.ToIsFile) SetToSubItemAction(syncItem.FileTo, itemPos, SyncAction.Delete);
						syncItem.Direction = SyncAction.Delete;
						ChangeCount(original, SyncAction.Delete);
						item.SubItems[ActionColumn].Text = Properties.Resources.mesDelete;
						SetDeleteColor(item);
						break;
				}
			}
			// Counts are refreshed once after all rows, and EndUpdate lets the ListView repaint
			// once.
			SetStatusCount();
			this.syncList.EndUpdate();
		}
		/// <summary>
		/// Walks the rows that follow the parent at index start, for as long as their FileFrom lies
		/// under parentDir, and sets them to follow the action given for the parent. SyncTargetItems
		/// is ordered by path with OrdinalIgnoreCase, so a folder's contents follow it, with only the
		/// rows beside it whose names start with its name (such as "docs.txt" beside "docs") sorting
		/// in between. Those are passed over, and the first other path ends the walk. parentDir must
		/// not be empty, because its last character is read.
		/// </summary>
		private void SetFromSubItemAction(string parentDir, int start, SyncAction direction) {
			string targetDir;
			// A separator is added when missing: parentDir C:\a gives targetDir C:\a\, so C:\ab\x
			// fails the prefix test while C:\a\x passes.
			if (parentDir[parentDir.Length - 1] == Path.DirectorySeparatorChar) targetDir = parentDir;
			else targetDir = parentDir + Path.DirectorySeparatorChar;
			int count = this.SyncTargetItems.Count;
			// The walk starts just after the parent row; rows before it are never looked at.
			for (int i = start+1; i < count; i++) {
                SyncTargetItem item = this.SyncTargetItems[i];
				// Rows with no source path exist only on the destination side and are passed over
				// without ending the walk.
				if (string.IsNullOrEmpty(item.FileFrom)) continue;
				if (targetDir.Length > item.FileFrom.Length ||
					!item.FileFrom.Substring(0, targetDir.Length).Equals(targetDir, StringComparison.OrdinalIgnoreCase)) {
					// A longer path that starts with the folder's name is a row beside it. The
					// folder's own path again is a later pair's row and ends the walk.
					if (item.FileFrom.Length > parentDir.Length && item.FileFrom.StartsWith(parentDir, StringComparison.OrdinalIgnoreCase)) continue;
					break;
				}

				// The view position comes from a linear scan, so each child costs a pass over the
				// whole list.
				int si = this.ItemPosToViewPos(i);
				ListViewItem li = this.syncList.Items[si];
				SyncAction original = item.Direction;
				// ToDestination and CreateDestination free the children: ParentDirection is
				// cleared and each row gets back its own first-computed action, shown with the
				// source-to-destination label and colour. Conflict, NoAction and Delete pin every
				// child to Keep and record the parent's action in ParentDirection, which makes
				// ChangeDelete and the context menu leave them alone. Other values change no row.
				switch (direction) {
					case SyncAction.ToDestination:
						item.ParentDirection = SyncAction.NotSet;
						item.Direction = item.OriginalDirection;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesFromTo;
						SetFromToColor(li);
						// The count moved to is the parent's action, not the child's restored
						// OriginalDirection.
						ChangeCount(original, direction);
						break;
					case SyncAction.CreateDestination:
						item.ParentDirection = SyncAction.NotSet;
						item.Direction = item.OriginalDirection;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesFromTo;
						SetFromToColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.Confrict:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.NoAction:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.Delete:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						// Children of a deleted folder are both shown and counted as Keep, not
						// Delete.
						ChangeCount(original, SyncAction.NoAction);
						break;
				}
			}
		}
		/// <summary>
		/// Mirrors SetFromSubItemAction on the destination side: the walk tests FileTo, ToSource
		/// and CreateSource restore the children to their own first-computed action with the
		/// destination-to-source label, and Conflict, NoAction and Delete pin them to Keep under
		/// the parent's action.
		/// </summary>
		private void SetToSubItemAction(string parentDir, int start, SyncAction direction) {
			string targetDir;
			if (parentDir[parentDir.Length - 1] == Path.DirectorySeparatorChar) targetDir = parentDir;
			else targetDir = parentDir + Path.DirectorySeparatorChar;
			int count = this.SyncTargetItems.Count;
			for (int i = start + 1; i < count; i++) {
                SyncTargetItem item = this.SyncTargetItems[i];
				// Rows with no destination path exist only on the source side and do not end the
				// walk.
				if (string.IsNullOrEmpty(item.FileTo)) continue;
				if (targetDir.Length > item.FileTo.Length ||
					!item.FileTo.Substring(0, targetDir.Length).
					Equals(targetDir, StringComparison.OrdinalIgnoreCase)) {
					// Rows beside the folder are passed over as in SetFromSubItemAction.
					if (item.FileTo.Length > parentDir.Length && item.FileTo.StartsWith(parentDir, StringComparison.OrdinalIgnoreCase)) continue;
					break;
				}

				int si = this.ItemPosToViewPos(i);
				ListViewItem li = this.syncList.Items[si];
				SyncAction original = item.Direction;
				switch (direction) {
					case SyncAction.ToSource:
						item.ParentDirection = SyncAction.NotSet;
						item.Direction = item.OriginalDirection;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesToFrom;
						SetToFromColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.CreateSource:
						item.ParentDirection = SyncAction.NotSet;
						item.Direction = item.OriginalDirection;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesToFrom;
						SetToFromColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.Confrict:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.NoAction:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						ChangeCount(original, direction);
						break;
					case SyncAction.Delete:
						item.ParentDirection = direction;
						item.Direction = SyncAction.NoAction;
						li.SubItems[ActionColumn].Text = Properties.Resources.mesKeep;
						SetKeepColor(li);
						// As on the source side, children of a deleted folder are counted under
						// NoAction.
						ChangeCount(original, SyncAction.NoAction);
						break;
				}
			}
		}
		/// <summary>
		/// Listのindexを実際のビューでの順番に変換する
		/// WinFormの仕掛けでソートしたときにListの先頭がItem0になるとは限らなくなるので
		/// </summary>
		/// <param name="i">Listのindex</param>
		/// <returns>ビューの位置（ソート順考慮）</returns>
		private int ItemPosToViewPos(int i) {
			// A result of -1 means no row is tagged with index i; the scan is linear in the number
			// of rows.
			int result = -1;
			int count = this.syncList.Items.Count;
			for (int j = 0; j < count; j++) {
				if ((int)this.syncList.Items[j].Tag == i) {
					result = j;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// 設定を開くメニューが選択された
		/// </summary>
		private void OpenSettingMenuItem_Click(object sender, EventArgs e) {
			// currNo may be -1. The else branch further down indexes _syncSettings with it only
			// when it is not and settingModified is set.
			int currNo = checkedListBoxSettings.SelectedIndex;
			// Pending edits to the selected setting are offered first; changeError stops the open
			// so those edits are kept in the form.
			if (checkedListBoxSettings.SelectedIndex != -1) {
				if (this.CheckSettingModified(currNo) == SettingChangeResult.changeError) return;
			}
			// Then the whole file: Cancel aborts, Yes saves and aborts if configSaved is still
			// false afterwards, and No goes on without saving.
			if (!this.configSaved) {
				DialogResult dr = this.QuerySave();
				if (dr == DialogResult.Cancel) return;
				if (dr == DialogResult.Yes) {
					this.SaveSettingMenuItem_Click(sender, e);
					if (!this.configSaved) return;	// セーブに失敗した
				}
			}
			FileDialog dlg;
			dlg = new OpenFileDialog();
			dlg.Title = Properties.Resources.mesOpenSetting;
			dlg.Filter = Properties.Resources.mesMaskSetting;
			dlg.FilterIndex = 0;
			// Only on OK is anything replaced; the chosen file becomes the save target, and the
			// fields, comparison list and SyncTargetItems are emptied so no results from the old
			// settings remain.
			if (dlg.ShowDialog() == DialogResult.OK) {
				this.ReadSyncSettingFile(dlg.FileName);
				this.settingFileName = dlg.FileName;
				this.SetTitle(this.settingFileName, false);
				this.textBoxFrom.Text = "";
				this.textBoxTo.Text = "";
				this.textBoxSettingName.Text = "";
				this.syncList.Items.Clear();
				if (this.SyncTargetItems != null) {
					this.SyncTargetItems.Clear();
				}
				this.SetCopyEnabled(false);
			} else {
				// When the dialog is cancelled after an edit was flagged, the list entry is
				// relabelled from the stored setting and prevSel is reset.
				if (this.settingModified && currNo != -1) {
					this.prevSel = -1;
					SyncSetting setting = this._syncSettings[currNo];
					this.checkedListBoxSettings.Items[currNo] = setting.Name;
				}
			}
		}
		private void SaveAsMenuItem_Click(object sender, EventArgs e) {
			int currNo = checkedListBoxSettings.SelectedIndex;
			if (checkedListBoxSettings.SelectedIndex != -1) {
				// settingChanged means the edit was applied, so the list shows the possibly renamed
				// entry. prevSel is reset so the next selection change does not ask again.
				SettingChangeResult ret = this.CheckSettingModified(currNo);
				if (ret == SettingChangeResult.settingChanged) {
					this.prevSel = -1;
					SyncSetting setting = this._syncSettings[currNo];
					this.checkedListBoxSettings.Items[currNo] = setting.Name;
				} else if (ret == SettingChangeResult.changeError) {
					return;
				}
			}
			// 名前を付けて保存のダイアログを表示して設定ファイルを書く
			this.SettingFileSaveAs();
		}
		private void SettingFileSaveAs() {
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Title = Properties.Resources.mesSaveAsSetting;
			dlg.Filter = Properties.Resources.mesMaskSetting;
			dlg.FilterIndex = 0;
			if (dlg.ShowDialog() == DialogResult.OK) {
				// The file name, configSaved and title change only after a successful write; a
				// cancelled dialog or failed write leaves configSaved as it was, which is how
				// callers of SaveSettingMenuItem_Click detect failure.
				if (this.WriteSyncSettingFile(dlg.FileName)) {
					this.settingFileName = dlg.FileName;
					this.configSaved = true;
					this.SetTitle(this.settingFileName, false);
				}
			}
		}
		/// <summary>
		/// 新規の設定ファイルを作る。
		/// </summary>
		private void NewSettingMenuItem_Click(object sender, EventArgs e) {
			// Same two checks as opening a file: pending setting edits first, then the unsaved
			// file.
			if (checkedListBoxSettings.SelectedIndex != -1) {
				if ( this.CheckSettingModified(checkedListBoxSettings.SelectedIndex) == SettingChangeResult.changeError) return;
			}
			if (!this.configSaved) {
				DialogResult dr = this.QuerySave();
				if (dr == DialogResult.Cancel) return;
				if (dr == DialogResult.Yes) {
					this.SaveSettingMenuItem_Click(sender, e);
					if (!this.configSaved) return;	// セーブに失敗した
				}
			}
			// Everything is reset: settings, list entries, action counts, fields, file name and
			// comparison results.
			_syncSettings.Clear();
			this.checkedListBoxSettings.Items.Clear();
			this.targetsCount = 0;
			// Every action counter is zeroed before SetStatusCount, so the status bar shows zero
			// for each.
			for (int i = 0; i < Consts.ACTION_STATUSES; i++) this.itemsCount[i] = 0;
			this.SetStatusCount();
			this.textBoxFrom.Text = "";
			this.textBoxTo.Text = "";
			this.textBoxSettingName.Text = "";
			checkBoxNoSubFolder.Checked = false;
			this.settingFileName = "";
			this.syncList.Items.Clear();
			if (this.SyncTargetItems != null) {
				this.SyncTargetItems.Clear();
			}
			this.SetCopyEnabled(false);
			// The check button and menu item are disabled while no setting is loaded.
			this.checkButton.Enabled = false;
			this.checkMenuItem.Enabled = false;
			// An empty set counts as saved, so closing or opening right after does not prompt.
			this.configSaved = true;
			this.Text = "MulSync";
		}
		/// <summary>
		/// 設定を保存する
		/// </summary>
		private void SaveSettingMenuItem_Click(object sender, EventArgs e) {
			int currNo = checkedListBoxSettings.SelectedIndex;
			if (checkedListBoxSettings.SelectedIndex != -1) {
				// Edits to the selected setting are applied first so they reach the file;
				// changeError stops the save.
				SettingChangeResult ret = this.CheckSettingModified(currNo);
				if (ret == SettingChangeResult.settingChanged) {
					this.prevSel = -1;
					SyncSetting setting = this._syncSettings[currNo];
					this.checkedListBoxSettings.Items[currNo] = setting.Name;
				} else if (ret == SettingChangeResult.changeError) {
					return;
				}
			}
			// With no file name yet, as after New, saving falls back to the Save As dialog.
			if (string.IsNullOrEmpty(this.settingFileName)) {
				this.SettingFileSaveAs();
			} else {
				if (this.WriteSyncSettingFile(this.settingFileName)) {
					this.configSaved = true;
					this.SetTitle(this.settingFileName, false);
				}
				
			}
		}

		private DialogResult QuerySave() {
			// Returns Yes, No or Cancel; each caller treats Cancel as abort, Yes as save and
			// continue, and No as continue without saving.
			return MessageBox.Show(this, Properties.Resources.mesQuerySave, "MulSync", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}
		/// <summary>
		/// ヘルプボタンがクリックされた
		/// </summary>
		private void HelpMenuItem_Click(object sender, EventArgs e) {
			HelpNavigator navigator = HelpNavigator.TopicId;
			CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			// The help file is looked for in a folder named by the UI culture's language tag, for
			// example StartupPath\ja-JP\MulSync.chm for ja-JP, and the global folder is used when
			// that file does not exist.
			string helpFile = Application.StartupPath + "\\" + culture.IetfLanguageTag + "\\MulSync.chm";
			if (!File.Exists(helpFile)) {
				helpFile = Application.StartupPath + "\\global\\MulSync.chm";
			}
			// The page is chosen by topic id through HelpNavigator.TopicId.
			Help.ShowHelp(this, helpFile, navigator, 1001.ToString());
		}
		#region ヘルプテキストを表示する
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void TextBoxSettingName_MouseEnter(object sender, EventArgs e) {
			// Each enter handler in this region writes its hint to the one status label and each
			// leave handler clears it, so the latest event wins.
			this.toolStripStatusLabel1.Text = Properties.Resources.mesNameTextbox;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void TextBoxSettingName_MouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		private void TextBoxSettingName_Leave(object sender, EventArgs e) {
			// Leaving by focus also clears the hint. The name is then compared with the stored one
			// case-sensitively, unlike CheckSettingModified; a difference raises settingModified
			// and retitles the group box, but a match never clears the flag.
			this.TextBoxSettingName_MouseLeave(sender, e);
			int currNo = this.checkedListBoxSettings.SelectedIndex;
			if (currNo == -1) return;
			SyncSetting setting = this._syncSettings[currNo];
			if (!setting.Name.Equals(this.textBoxSettingName.Text)) {
				this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
				this.settingModified = true;
			}
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void TextBoxFromMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSourceTextBox;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void TextBoxFromMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		private void TextBoxFromEnterProc(object sender, EventArgs e) {
			// Focus entering the box shows the same hint as the mouse does.
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSourceTextBox;
		}
		private void TextBoxFromLeaveProc(object sender, EventArgs e) {
			this.TextBoxFromMouseLeave(sender, e);
			// Same change test as for the name, on SyncFrom; with nothing selected there is no
			// stored setting to compare, so nothing is marked.
			int currNo = this.checkedListBoxSettings.SelectedIndex;
			if (currNo == -1) return;
			SyncSetting setting = this._syncSettings[currNo];
			if (!setting.SyncFrom.Equals(this.textBoxFrom.Text)) {
				this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
				this.settingModified = true;
			}
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void TextBoxToMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesTargetTextBox;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void TextBoxToMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		private void TextBoxToLeaveProc(object sender, EventArgs e) {
			this.TextBoxToMouseLeave(sender, e);
			int currNo = this.checkedListBoxSettings.SelectedIndex;
			if (currNo == -1) return;
			SyncSetting setting = this._syncSettings[currNo];
			// Same change test on SyncTo.
			if (!setting.SyncTo.Equals(this.textBoxTo.Text)) {
				this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
				this.settingModified = true;
			}
		}
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void ButtonFromSelectEnter(object sender, EventArgs e) {
			// Focus and mouse events both route to the Proc pair, so keyboard and mouse show the
			// same hint.
			this.ButtonFromSelectEnterProc(sender, e);
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void ButtonFromSelectLeave(object sender, EventArgs e) {
			this.ButtonFromSelectLeaveProc(sender, e);
		}
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void ButtonFromSelectMouseEnter(object sender, EventArgs e) {
			this.ButtonFromSelectEnterProc(sender, e);
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void ButtonFromSelectMouseLeave(object sender, EventArgs e) {
			this.ButtonFromSelectLeaveProc(sender, e);
		}

		private void ButtonFromSelectEnterProc(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSourceSelect;
		}
		private void ButtonFromSelectLeaveProc(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}


		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void ButtonToSelectEnterProc(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesTargetSelect;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void ButtonToSelectLeaveProc(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		private void checkBoxNoSubFolder_Enter(object sender, EventArgs e) {
			// Shown when the checkbox gets focus and cleared when it loses it.
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSubFolderSync;
		}

		private void checkBoxNoSubFolder_Leave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void NewSettingMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesCreateSettingsSet;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void NewSettingMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void OpenSettingMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesOpenSettingsSet;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void OpenSettingMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void SaveSettingMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSaveSettingsSet;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void SaveSettingMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void SaveAsMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSaveAsSettingsSet;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void SaveAsMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void ExitMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesExit;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void ExitMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void LeftMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSetToFrom;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void LeftMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void RightMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSetFromTo;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void RightMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void KeepMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSetKeepBoth;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void KeepMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void DeleteMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesSetDelete;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void DeleteMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void CheckMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesCheckItems;
		}

		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void CheckMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}

		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void AllCheckMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesCheckItemsAll;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void AllCheckMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void CopyMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesStartSync;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void CopyMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void HelpMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesShowHelp;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void HelpMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		
		/// <summary>
		/// マウスが入ったので使い方を表示する
		/// </summary>
		private void AboutMenuItemMouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesShowVersion;
		}
		
		/// <summary>
		/// マウスが出たのでヘルプテキストを消去する
		/// </summary>
		private void AboutMenuItemMouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		#endregion
		#region メインフォーム
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Only the file's saved state is checked here; e.Cancel keeps the window open when the
			// user cancels or when the save started by Yes leaves configSaved false.
			if (!this.configSaved) {
				DialogResult dr = this.QuerySave();
				if (dr == DialogResult.Cancel) {
					e.Cancel = true;
					return;
				}
				if (dr == DialogResult.Yes) {
					// The FormClosingEventArgs is passed on as plain EventArgs; the save handler
					// does not read it.
					this.SaveSettingMenuItem_Click(sender, e);
					if (!this.configSaved) {
						e.Cancel = true;
						return;
					}	// セーブに失敗した
				}
			}
		}
		#endregion
		#region 詳細設定関連
		/// <summary>
		/// 詳細フォームを開いて設定を適用する
		/// </summary>
		private void ButtonDetail_Click(object sender, EventArgs e) {
				// The dialog gets a new SyncSetting filled with copies of the form's three lists,
				// so cancelling leaves the form's lists untouched.
				SyncSetting setting = new SyncSetting();
				for (int i = 0; i < this.dirFilter.Count; i++) setting.DirFilter.Add(this.dirFilter[i]);
				for (int i = 0; i < this.fileFilter.Count; i++) setting.FileFilter.Add(this.fileFilter[i]);
				for (int i = 0; i < this.copySettings.Count; i++) setting.CopySettings.Add(this.copySettings[i]);
				DetailSetForm dlg = new DetailSetForm();
				dlg.SetSetting(setting);
				dlg.SourceFolder = this.textBoxFrom.Text;
				dlg.TargetFolder = this.textBoxTo.Text;
				// Cancel disposes the dialog and returns before settingModified is raised.
				if (dlg.ShowDialog(this) != DialogResult.OK) {
					dlg.Dispose();
					return;
				}
				// On OK each list is emptied and refilled from the dialog in place, so the list
				// objects held by the form are reused.
				this.dirFilter.Clear();
				for (int i = 0; i < dlg.DirFilter.Count; i++) this.dirFilter.Add(dlg.DirFilter[i]);
				this.fileFilter.Clear();
				for (int i = 0; i < dlg.FileFilter.Count; i++) this.fileFilter.Add(dlg.FileFilter[i]);
				this.copySettings.Clear();
				for (int i = 0; i < dlg.CopySettings.Count; i++) this.copySettings.Add(dlg.CopySettings[i]);
				dlg.Dispose();
			// The setting is marked changed after any OK, even when nothing in the dialog was
			// edited.
			this.settingModified = true;
			this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
		}
		private void ButtonDetailHover(object sender, System.EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesEditDetail;
		}

		private void ButtonDetailLeaved(object sender, System.EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		#endregion
		private void checkBoxNoSubFolder_CheckedChanged(object sender, EventArgs e) {
			int currNo = this.checkedListBoxSettings.SelectedIndex;
			if (currNo == -1) return;
			SyncSetting setting = this._syncSettings[currNo];
			// This also runs when CopySettingToForm sets the box during a selection change; the
			// value then equals the stored one, so nothing is marked. The flag is only raised
			// here, never cleared.
			if (checkBoxNoSubFolder.Checked != setting.NoSyncSubFolder) {
				this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSettingChanged;
				this.settingModified = true;
			}
		}
		private void CheckedListBoxSettings_SelectedIndexChanged(object sender, EventArgs e) {
			// eventSkip lets other code change the selection without this handler running.
			if (this.eventSkip) return;
			// prevSel is the setting currently loaded in the form, -1 when none; reselecting it
			// does nothing.
			if (this.prevSel != -1) {
				if (this.prevSel == this.checkedListBoxSettings.SelectedIndex) return;
				// 変更されているとき
				SettingChangeResult ret = this.CheckSettingModified(this.prevSel);
				if (ret == SettingChangeResult.settingChanged) {
					SyncSetting setting = this._syncSettings[this.prevSel];
					this.checkedListBoxSettings.Items[this.prevSel] = setting.Name;
				} else if (ret == SettingChangeResult.changeError) {
					// The previous setting could not be applied. The form is left holding its
					// edits, prevSel is not moved, and the selection goes back to it; that
					// reselection returns above without a second prompt.
					this.checkedListBoxSettings.SelectedIndex = this.prevSel;
					return;	// セーブ出来ない
				}
			}
			// With no selection the fields and filter lists are emptied; prevSel keeps its old
			// value.
			if (checkedListBoxSettings.SelectedIndex == -1) {
				textBoxFrom.Text = "";
				textBoxTo.Text = "";
				textBoxSettingName.Text = "";
				this.dirFilter = new List<FilterSet>();
				this.fileFilter = new List<FilterSet>();
				this.copySettings = new List<CopySet>();
				return;
			}
			// The newly selected setting is loaded, remembered as prevSel, and starts with no
			// pending edits.
			SyncSetting syncSetting = this._syncSettings[checkedListBoxSettings.SelectedIndex];
			this.CopySettingToForm(syncSetting);
			this.prevSel = this.checkedListBoxSettings.SelectedIndex;
			this.settingModified = false;
			this.groupBoxSetting.Text = Properties.Resources.mesGroupBoxSetting;
		}
		private void CopySettingToForm(SyncSetting setting) {
			this.textBoxFrom.Text = setting.SyncFrom;
			this.textBoxTo.Text = setting.SyncTo;
			this.textBoxSettingName.Text = setting.Name;
			this.checkBoxNoSubFolder.Checked = setting.NoSyncSubFolder;
			// New lists are built, so later Clear and Add calls on the form's lists, as in
			// ButtonDetail_Click, do not alter the stored setting's lists.
			this.dirFilter = new List<FilterSet>();
			for (int i = 0; i < setting.DirFilter.Count; i++) {
				this.dirFilter.Add(setting.DirFilter[i]);
			}
			this.fileFilter = new List<FilterSet>();
			for (int i = 0; i < setting.FileFilter.Count; i++) {
				this.fileFilter.Add(setting.FileFilter[i]);
			}
			this.copySettings = new List<CopySet>();
			for (int i = 0; i < setting.CopySettings.Count; i++) {
				this.copySettings.Add(setting.CopySettings[i]);
			}
		}
		/// <summary>
		/// 設定の変更をチェックして変更が有れば適用するかどうかを問い合せる
		/// </summary>
		private SettingChangeResult CheckSettingModified(int no) {
			SettingChangeResult result = SettingChangeResult.notChanged;
			// An index at or past the end counts as no change; each caller here passes a selected
			// index or prevSel only when it is not -1.
			if (this._syncSettings.Count <= no) return SettingChangeResult.notChanged;
			SyncSetting syncSetting = this._syncSettings[no];
			// 設定名の変更はここでチェックするが、他のものはイベントで変更フラグが立てられているので使う
			if (!syncSetting.Name.Equals(this.textBoxSettingName.Text, StringComparison.OrdinalIgnoreCase)) {
				this.settingModified = true;
			}
			if (!syncSetting.SyncFrom.Equals(this.textBoxFrom.Text, StringComparison.OrdinalIgnoreCase)) {
				this.settingModified = true;
			}
			if (!syncSetting.SyncTo.Equals(this.textBoxTo.Text, StringComparison.OrdinalIgnoreCase)) {
				this.settingModified = true;
			}
			// OK applies the form to setting no through ApplySetting, whose result is returned;
			// Cancel returns notChanged and leaves settingModified set.
			if (this.settingModified) {
				DialogResult dr = MessageBox.Show(Properties.Resources.mesQuerySettingChange, Properties.Resources.mesConfirmSettingChange, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dr == DialogResult.OK) {
					result = this.ApplySetting(no);
				}
			}
			return result;
		}

		#region コンテキストメニュー関連
		/// <summary>
		/// リストのコンテキストメニューを開く直前
		/// </summary>
		private void ListContextMenuStrip_Opening(object sender, CancelEventArgs e) {
			#region 選択数で表示の仕方全体を分ける
			// Which items are enabled depends on how many rows are selected: none, one, or
			// several.
			switch (this.syncList.SelectedIndices.Count) {
				case 0:	// 何も選ばれていないとき
					this.fromOpenContextMenuItem.Enabled = false;
					this.fromPropertyContextMenuItem.Enabled = false;
					this.toOpenContextMenuItem.Enabled = false;
					this.toPropertyContextMenuItem.Enabled = false;
					this.compareBaseContextMenuItem.Enabled = false;
					this.propCompareToolStripMenuItem.Enabled = false;
					this.fromToContextMenuItem.Enabled = false;
					this.toFromContextMenuItem.Enabled = false;
					this.keepContextMenuItem.Enabled = false;
					this.deleteContextMenuItem.Enabled = false;
					break;
				case 1:	// 一つ選ばれているとき
					// With one row, the open and property items follow which sides exist: the
					// original action gives a first guess, and an empty path on either side then
					// turns that side off.
					int i = (int)(this.syncList.SelectedItems[0].Tag);
					SyncAction original = this.SyncTargetItems[i].OriginalDirection;	// 元々の指定
					bool haveFrom = true;
					bool haveTo = true;
					// Conflict and any other action keep both sides on until the path test.
					switch (original) {
						case SyncAction.ToSource:
							haveFrom = true; haveTo = true;
							break;
						case SyncAction.ToDestination:
							haveFrom = true; haveTo = true;
							break;
						case SyncAction.CreateSource:
							haveFrom = false; haveTo = true;
							break;
						case SyncAction.CreateDestination:
							haveFrom = true; haveTo = false;
							break;
					}
					if (string.IsNullOrEmpty(this.SyncTargetItems[i].FileFrom)) haveFrom = false;
					if (string.IsNullOrEmpty(this.SyncTargetItems[i].FileTo)) haveTo = false;
					this.fromOpenContextMenuItem.Enabled = haveFrom;
            		this.fromPropertyContextMenuItem.Enabled = haveFrom;
					this.toOpenContextMenuItem.Enabled = haveTo;
					this.toPropertyContextMenuItem.Enabled = haveTo;

					// A row under a parent's decision keeps its open and property items, but its
					// action items are disabled; the compare items are not set in that branch and
					// keep their state from the last opening.
					if (this.SyncTargetItems[i].ParentDirection == SyncAction.NotSet) {
						this.compareBaseContextMenuItem.Enabled = true;
						this.propCompareToolStripMenuItem.Enabled = true;
						// A direction is offered only when the side it copies from exists: FromTo
						// needs the source path, ToFrom the destination path.
						this.fromToContextMenuItem.Enabled = haveFrom;
						this.toFromContextMenuItem.Enabled = haveTo;
						this.keepContextMenuItem.Enabled = true;
						this.deleteContextMenuItem.Enabled = true;
					} else {
						this.fromToContextMenuItem.Enabled = false;
						this.toFromContextMenuItem.Enabled = false;
						this.keepContextMenuItem.Enabled = false;
						this.deleteContextMenuItem.Enabled = false;
					}
					break;
				default:	// 複数行選ばれているとき
					this.fromOpenContextMenuItem.Enabled = false;
					this.fromPropertyContextMenuItem.Enabled = false;
					this.toOpenContextMenuItem.Enabled = false;
					this.toPropertyContextMenuItem.Enabled = false;
					this.compareBaseContextMenuItem.Enabled = false;
					this.propCompareToolStripMenuItem.Enabled = false;
					// With several rows the action changes are enabled together, and ChangeDelete
					// itself skips rows under a parent; opening, properties and compare need a
					// single row.
					this.fromToContextMenuItem.Enabled = true;
					this.toFromContextMenuItem.Enabled = true;
					this.keepContextMenuItem.Enabled = true;
					this.deleteContextMenuItem.Enabled = true;
					break;
			}
			#endregion
		}
		/// <summary>
		/// 左側で開く
		/// </summary>
		private void FromOpenContextMenuItemClick(object sender, EventArgs e) {
			this.OpenLeft();
		}

		private void ToOpenContextMenuItemClick(object sender, EventArgs e) {
			this.OpenRight();
		}

		/// <summary>
		/// 左を右へ
		/// </summary>
		private void FromToContextMenuItemClick(object sender, EventArgs e) {
			this.ChangeRight();
		}
		/// <summary>
		/// 右を左へ
		/// </summary>
		private void ToFromContextMenuItemClick(object sender, EventArgs e) {
			this.ChangeLeft();
		}
		/// <summary>
		/// 保持
		/// </summary>
		private void KeepContextMenuItemClick(object sender, EventArgs e) {
			this.ChangeKeep();
		}
		/// <summary>
		/// 削除
		/// </summary>
		private void DeleteContextMenuItemClick(object sender, EventArgs e) {
			// ChangeDelete works on every selected row, not only the one under the mouse.
			this.ChangeDelete();
		}
		#endregion
	    #region Menu Open Button Event
		/// <summary>
		/// Main menu items and toolbar buttons route to the same OpenLeft and OpenRight as the
		/// context menu, so each path opens the same side.
		/// </summary>
		private void FromOpenMenuItem_Click(object sender, EventArgs e) {
			this.OpenLeft();
		}

		private void ToOpenMenuItem_Click(object sender, EventArgs e) {
			this.OpenRight();
		}
		private void LeftOpenButton_Click(object sender, EventArgs e) {
			this.OpenLeft();
		}

		private void RightOpenButton_Click(object sender, EventArgs e) {
			this.OpenRight();
		}

		private void FromOpenMenuItem_MouseEnter(object sender, EventArgs e) {
			// The open menu items show their hint on mouse enter and clear it on leave, like the
			// other hint handlers.
			this.toolStripStatusLabel1.Text = Properties.Resources.mesOpenFrom;
		}

		private void FromOpenMenuItem_MouseLeave(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = "";
		}
		private void ToOpenMenuItem_MouseEnter(object sender, EventArgs e) {
			this.toolStripStatusLabel1.Text = Properties.Resources.mesOpenTo;
		}
		#endregion Menu Open Button Event

	}
}
