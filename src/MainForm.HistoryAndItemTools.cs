/*
 * Handles the main form's status-bar hints, the recent-settings history menu, the From/To property
 * and compare dialogs for the selected sync row, reordering of sync settings, list sorting, row
 * colouring and the window title. Each hover or focus handler writes a resource message to
 * toolStripStatusLabel1 on entry and clears it on exit. History clicks pass a slot index to
 * OpenSyncSetting, which settles pending edits and unsaved changes before it reads the chosen
 * file. The up and down buttons swap neighbouring entries in _syncSettings and reset the editor,
 * using the shared prevSel, eventSkip, settingModified and configSaved fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using MulSync.Properties;
using MulSync.Settings;


namespace MulSync {
    /// <summary>ファイル同期用メインフォーム</summary>
    public partial class MainForm : MulSync.BaseForm {
        
        /// <summary>
        /// Clears the status-bar hint when the pointer leaves this item, so the label stays blank
        /// until another control sets a message.
        /// </summary>
        private void ToOpenMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// Each context-menu item has an Enter/Leave pair: Enter shows the matching Resources
        /// message in the status bar and Leave empties it, the same pattern used by the buttons
        /// further down.
        /// </summary>
        private void FromOpenContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesOpenFrom;
        }
        
        private void FromOpenContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void ToOpenContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesOpenTo;
        }
        
        private void ToOpenContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void FromToContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetFromTo;
        }
        
        private void FromToContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void ToFromContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetToFrom;
        }
        
        private void ToFromContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void KeepContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetKeepBoth;
        }
        
        private void KeepContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void DeleteContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetDelete;
        }
        
        private void DeleteContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// History slot 0. An empty Filename marks an unused slot, so the click does nothing. The
        /// slot index is passed on so that a failed open can remove exactly this entry.
        /// </summary>
        private void HistoryMenuItem1Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(syncSettingFileHistories[0].Filename))
                return;
            else
                OpenSyncSetting(0, syncSettingFileHistories[0].Filename, sender, e);
        }
        
        /// <summary>
        /// History slot 1, handled the same way as slot 0.
        /// </summary>
        private void HistoryMenuItem2Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(syncSettingFileHistories[1].Filename))
                return;
            else
                OpenSyncSetting(1, syncSettingFileHistories[1].Filename, sender, e);
        }
        
        /// <summary>
        /// History slot 2, handled the same way as slot 0.
        /// </summary>
        private void HistoryMenuItem3Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(syncSettingFileHistories[2].Filename))
                return;
            else
                OpenSyncSetting(2, syncSettingFileHistories[2].Filename, sender, e);
        }
        
        /// <summary>
        /// History slot 3, handled the same way as slot 0.
        /// </summary>
        private void HistoryMenuItem4Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(syncSettingFileHistories[3].Filename))
                return;
            else
                OpenSyncSetting(3, syncSettingFileHistories[3].Filename, sender, e);
        }

        /// <summary>
        /// History slot 4, the last of the five fixed history menu entries.
        /// </summary>
        private void HistoryMenuItem5Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(syncSettingFileHistories[4].Filename))
                return;
            else
                OpenSyncSetting(4, syncSettingFileHistories[4].Filename, sender, e);
        }
        
        /// <summary>
        /// Opens a settings file from the history in three guarded stages: settle edits of the
        /// selected setting, settle unsaved changes to the whole set, then read the file. Any stage
        /// can abort, and the current state stays untouched until the read succeeds.
        /// </summary>
        private void OpenSyncSetting(int index, string filename, object sender, EventArgs e) {
            // The selection is captured before CheckSettingModified runs, so the check applies to
            // the setting that is being shown.
            int idx = checkedListBoxSettings.SelectedIndex;

            if(checkedListBoxSettings.SelectedIndex != -1) {
                // A changeError result aborts the open before any save prompt is shown.
                SettingChangeResult scr = CheckSettingModified(idx);
                if(scr == SettingChangeResult.changeError)
                    return;
            }
            // configSaved is false while the current set has unsaved changes, so the user decides
            // whether to save, discard or cancel.
            if(!configSaved) {
                DialogResult result = QuerySave();

                if(result == DialogResult.Cancel)
                    return;
                else if(result == System.Windows.Forms.DialogResult.Yes) {
                    // configSaved is checked again after the save handler, because that handler
                    // can return without saving; opening the file then would drop the changes.
                    SaveSettingMenuItem_Click(sender, e);
                    if(!configSaved)
                        return;
                }
            }
            // On failure the current file name, title and list below are left as they were.
            bool ret = ReadSyncSettingFile(filename);
            if(!ret) {
                DialogResult r = System.Windows.Forms.MessageBox.Show(Resources.mesFailedOpenSettingsSet, Resources.mesError, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation);
                if(r == System.Windows.Forms.DialogResult.Yes) {
                    // Removing the broken entry and appending an empty one keeps the history the
                    // same length, so the five fixed menu slots still index valid entries.
                    // Example: a failure on slot 1 of [a,b,c,d,e] gives [a,c,d,e,empty].
                    syncSettingFileHistories.RemoveAt(index);
                    syncSettingFileHistories.Add(new SyncSettingFileHistory{
                        Filename = "",
                        Displayname = "",
                        IsEnabled = false
                    });
                    // The menu is rebuilt from the shortened history first, and WriteSetting then
                    // writes the change out.
                    SetSettingFilesMenu(syncSettingFileHistories);
                    WriteSetting();
                }
                return;
            }
            // The newly read file becomes the current one and counts as saved, so the title is
            // shown without the changed marker.
            settingFileName = filename;
            configSaved = true;
            SetTitle(settingFileName, false);

            // The editor and the sync list still describe the previous set, so they are cleared.
            // SyncTargetItems can be null if no comparison has run yet, which is why it is
            // checked.
            textBoxFrom.Text = "";
            textBoxTo.Text = "";
            textBoxSettingName.Text = "";
            syncList.Items.Clear();
            if(SyncTargetItems != null) {
                SyncTargetItems.Clear();
            }
            // Copy is disabled because the cleared list holds nothing to synchronise.
            SetCopyEnabled(false);
        }
        
        /// <summary>
        /// ItemCheck fires before the new state is applied, so CheckedIndices still gives the old
        /// count and is adjusted for the pending change. Example: with one checked item being
        /// unchecked, the count goes from 1 to 0 and checking is disabled.
        /// </summary>
        private void CheckedListBoxSettings_ItemCheck(object sender, ItemCheckEventArgs e) {
            int i = checkedListBoxSettings.CheckedIndices.Count;
            if(e.CurrentValue == CheckState.Checked && e.NewValue == CheckState.Unchecked)
                i--;
            if(e.CurrentValue == CheckState.Unchecked && e.NewValue == CheckState.Checked)
                i++;
            // The check button and menu item are enabled only while at least one setting will be
            // checked.
            if(i > 0) {
                checkButton.Enabled = true;
                checkMenuItem.Enabled = true;
            } else {
                checkButton.Enabled = false;
                checkMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the copy menu item and the copy button in the same state.
        /// </summary>
        private void SetCopyEnabled(bool enabled) {
            copyMenuItem.Enabled = enabled;
            copyButton.Enabled = enabled;
        }

        /// <summary>
        /// 左側(From)のプロパティダイアログを表示する。
        /// </summary>
        private void PropertyLeft() {

            // Works only when exactly one row is selected. The row's Tag holds its index into
            // SyncTargetItems rather than its position in the list, so the lookup still works
            // after the list is re-sorted.
            int itemIndex = -1;
            if(syncList.SelectedIndices.Count < 1)
                return;
            if(syncList.SelectedIndices.Count > 1)
                return;
            itemIndex = (int)syncList.SelectedItems[0].Tag;

            string path = SyncTargetItems[itemIndex].PathFrom;

            // A row with no From path has nothing to show, so nothing happens.
            if(string.IsNullOrEmpty(path))
                return;

            try {
                // The form's handle is passed to the dialog. Any exception raised while showing it
                // becomes an error message box instead of propagating.
                FilePropertyDialog dlg = new FilePropertyDialog {
                    Handle = this.Handle
                };
                dlg.ShowDialog(path);
            } catch (Exception) {
                MessageBox.Show(Resources.mesCantOpenItem, Resources.mesError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 右側(To)のプロパティダイアログを表示する。
        /// </summary>
        private void PropertyRight() {
            // Mirrors PropertyLeft, but reads the row's PathTo.
            int itemIndex = -1;
            if(syncList.SelectedIndices.Count < 1)
                return;
            if(syncList.SelectedIndices.Count > 1)
                return;
            itemIndex = (int)syncList.SelectedItems[0].Tag;

            string path = SyncTargetItems[itemIndex].PathTo;

            if(string.IsNullOrEmpty(path))
                return;

            try {
                FilePropertyDialog dlg = new FilePropertyDialog {
                    Handle = this.Handle
                };
                dlg.ShowDialog(path);
            } catch (Exception) {
                MessageBox.Show(Resources.mesCantOpenItem, Resources.mesError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        #region プロパティ
        
        /// <summary>
        /// The menu, context-menu and button click handlers in this region all route to
        /// PropertyLeft or PropertyRight, so the selection rules live in one place.
        /// </summary>
        private void FromPropertyMenuItem_Click(object sender, System.EventArgs e) {
            PropertyLeft();
        }
        
        private void FromPropertyMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowFromProperty;
        }
        
        private void FromPropertyMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void ToPropertyMenuItem_Click(object sender, System.EventArgs e) {
            PropertyRight();
        }
        
        private void ToPropertyMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowToProperty;
        }
        
        private void ToPropertyMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void FromPropertyContextMenuItem_Click(object sender, System.EventArgs e) {
            PropertyLeft();
        }
        
        private void FromPropertyContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowFromProperty;
        }
        
        private void FromPropertyContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void ToPropertyContextMenuItem_Click(object sender, System.EventArgs e) {
            PropertyRight();
        }
        
        private void ToPropertyContextMenuItem_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowToProperty;
        }
        
        private void ToPropertyContextMenuItem_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }

        private void LeftPropertyButton_Click(object sender, System.EventArgs e) {
            PropertyLeft();
        }
        
        private void LeftPropertyButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowFromProperty;
        }
        
        private void LeftPropertyButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void RightPropertyButton_Click(object sender, System.EventArgs e) {
            PropertyRight();
        }
        
        private void RightPropertyButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesShowToProperty;
        }
        
        private void RightPropertyButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        #endregion
        
        /// <summary>
        /// The open buttons reuse the same status messages as the open menu items.
        /// </summary>
        private void LeftOpenButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesOpenFrom;
        }
        
        private void LeftOpenButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void RightOpenButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesOpenTo;
        }
        
        private void RightOpenButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// The left button shows the To-to-From hint and the right button shows the From-to-To
        /// hint, matching the context-menu items with those messages.
        /// </summary>
        private void LeftButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetToFrom;
        }
        
        private void LeftButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void RightButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetFromTo;
        }
        
        private void RightButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void KeepButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetKeepBoth;
        }
        
        private void KeepButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void DeleteButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSetDelete;
        }
        
        private void DeleteButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void CopyButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesStartSync;
        }
        
        private void CopyButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void CheckButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesCheckItems;
        }
        
        private void CheckButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void AllCheckButton_MouseEnter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesCheckItemsAll;
        }
        
        private void AllCheckButton_MouseLeave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// Each colour setter paints a row's background from a form-level colour field, one per
        /// sync action or state.
        /// </summary>
        private void SetToFromColor(ListViewItem item) {
            item.BackColor = toFromColor;
        }
        
        private void SetFromToColor(ListViewItem item) {
            item.BackColor = fromToColor;
        }
        
        /// <summary>
        /// Used for rows whose state is marked by confrictColor.
        /// </summary>
        private void SetConfrictColor(ListViewItem item) {
            item.BackColor = confrictColor;
        }

        /// <summary>
        /// Paints a row with the keep colour.
        /// </summary>
        private void SetKeepColor(ListViewItem item) {
            item.BackColor = keepColor;
        }
        
        /// <summary>
        /// Paints a row with the delete colour.
        /// </summary>
        private void SetDeleteColor(ListViewItem item) {
            item.BackColor = deleteColor;
        }

        /// <summary>
        /// Only the file name part is shown. Example: C:\sets\work.xml gives "work.xml - MulSync",
        /// and when updated is true the changed-marker resource replaces the " - MulSync" suffix.
        /// With no file the title is just the program name.
        /// </summary>
        private void SetTitle(string settingFilePath, bool updated) {
            if(string.IsNullOrEmpty(settingFilePath)) {
                this.Text = "MulSync";
            } else {
                FileInfo info = new FileInfo(settingFilePath);
                string name = info.Name;
                if(updated) {
                    this.Text = name + Resources.mesSettingSetChanged;
                } else {
                    this.Text = name + " - MulSync";
                }
            }
        }
        
        /// <summary>
        /// Clicking the current sort column reverses the order, and None becomes Ascending.
        /// Clicking a different column makes it the sort column and starts it ascending.
        /// </summary>
        private void SyncList_ColumnClick(object sender, ColumnClickEventArgs e) {
            if(listSorter.Column == e.Column) {
                switch (syncList.Sorting) {
                            case SortOrder.Ascending:
                                syncList.Sorting = SortOrder.Descending;
                                break;
                            case SortOrder.Descending:
                                syncList.Sorting = SortOrder.Ascending;
                                break;
                            case SortOrder.None:
                                syncList.Sorting = SortOrder.Ascending;
                                break;
                            default:
                                break;
                        }
            } else {
                listSorter.Column = e.Column;
                syncList.Sorting = SortOrder.Ascending;
            }
            // The chosen order is copied into listSorter before it is set as the comparer and Sort
            // is called, so the comparer and the list agree on direction.
            listSorter.Sorting = syncList.Sorting;
            syncList.ListViewItemSorter = listSorter;
            syncList.Sort();
        }
        
        /// <summary>
        /// SelectedIndex &lt; 1 covers both no selection (-1) and the top row (0), which has
        /// nothing above it.
        /// </summary>
        private void buttonUp_Click(object sender, System.EventArgs e) {
            if(checkedListBoxSettings.SelectedIndex < 1) {
                return;
            }
            // eventSkip stays raised while the list is changed from code below and is lowered on
            // every return path.
            eventSkip = true;
            // Edits to the setting last shown in the editor are settled first. A changed setting
            // has its list text refreshed, since its name may have been edited, and a changeError
            // aborts the move.
            if(prevSel != -1) {
                SettingChangeResult scr = CheckSettingModified(prevSel);
                if(scr == SettingChangeResult.settingChanged) {
                    SyncSetting ss = _syncSettings[prevSel];
                    checkedListBoxSettings.Items[prevSel] = ss.Name;
                } else if(scr == SettingChangeResult.changeError) {
                    eventSkip = false;
                    return;
                }
            }
            int selIdx = checkedListBoxSettings.SelectedIndex;
            // The moving item is unchecked first so that no checkmark is carried over to the other
            // setting after the swap.
            if(checkedListBoxSettings.GetItemCheckState(selIdx) == CheckState.Checked) {
                checkedListBoxSettings.SetItemCheckState(selIdx, CheckState.Unchecked);
            }
            // Swaps the selected setting with the one above it. Example: selIdx 2 swaps entries 2
            // and 1.
            SyncSetting s = _syncSettings[selIdx];
            _syncSettings[selIdx] = _syncSettings[selIdx - 1];
            _syncSettings[selIdx - 1] = s;

            // After the reorder no setting is loaded into the editor: the fields are blanked, the
            // filter and copy lists are replaced with empty ones, and prevSel and the selection
            // are reset.
            textBoxFrom.Text = "";
            textBoxTo.Text = "";
            textBoxSettingName.Text = "";
            dirFilter = new List<FilterSet>();
            fileFilter = new List<FilterSet>();
            copySettings = new List<CopySet>();
            prevSel = -1;
            checkedListBoxSettings.SelectedIndex = -1;
            // Only the two swapped positions need new text, taken from the reordered
            // _syncSettings.
            checkedListBoxSettings.Items[selIdx] = _syncSettings[selIdx].Name;
            checkedListBoxSettings.Items[selIdx - 1] = _syncSettings[selIdx - 1].Name;
            settingModified = false;
            
            // A reorder counts as an unsaved change to the set, so the title shows the changed
            // marker.
            configSaved = false;
            SetTitle(settingFileName, true);
            groupBoxSetting.Text = Resources.mesGroupBoxSetting;
            eventSkip = false;
        }
        
        /// <summary>
        /// Returns when nothing is selected or the last row is selected. Example: with 3 items,
        /// index 2 cannot move down.
        /// </summary>
        private void buttonDown_Click(object sender, System.EventArgs e) {
            if(checkedListBoxSettings.SelectedIndex == -1) {
                return;
            }
            if(checkedListBoxSettings.SelectedIndex == checkedListBoxSettings.Items.Count - 1) {
                return;
            }
            eventSkip = true;

            // Settles the edits of the previously shown setting in the same way as buttonUp_Click.
            if(prevSel != -1) {
                SettingChangeResult scr = CheckSettingModified(prevSel);
                if(scr == SettingChangeResult.settingChanged) {
                    SyncSetting ss = _syncSettings[prevSel];
                    checkedListBoxSettings.Items[prevSel] = ss.Name;
                } else if(scr == SettingChangeResult.changeError) {
                    eventSkip = false;
                    return;
                }
            }
            int selIdx = checkedListBoxSettings.SelectedIndex;
            if(checkedListBoxSettings.GetItemCheckState(selIdx) == CheckState.Checked) {
                checkedListBoxSettings.SetItemCheckState(selIdx, CheckState.Unchecked);
            }
            // Swaps the selected setting with the one below it, mirroring the upward move.
            SyncSetting s = _syncSettings[selIdx];
            _syncSettings[selIdx] = _syncSettings[selIdx + 1];
            _syncSettings[selIdx + 1] = s;

            // The editor is reset, the two list texts are refreshed and the set is marked changed,
            // exactly as in buttonUp_Click.
            textBoxFrom.Text = "";
            textBoxTo.Text = "";
            textBoxSettingName.Text = "";
            dirFilter = new List<FilterSet>();
            fileFilter = new List<FilterSet>();
            copySettings = new List<CopySet>();
            prevSel = -1;
            checkedListBoxSettings.SelectedIndex = -1;
            checkedListBoxSettings.Items[selIdx] = _syncSettings[selIdx].Name;
            checkedListBoxSettings.Items[selIdx + 1] = _syncSettings[selIdx + 1].Name;
            settingModified = false;

            configSaved = false;
            SetTitle(settingFileName, true);
            groupBoxSetting.Text = Resources.mesGroupBoxSetting;
            eventSkip = false;
        }
        
        /// <summary>
        /// These handlers respond to Enter and Leave focus events, not mouse events, so the hint
        /// appears when the button receives focus.
        /// </summary>
        private void buttonUp_Enter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSettingUp;
        }
        
        private void buttonUp_Leave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        private void buttonDown_Enter(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesSettingDown;
        }
        
        private void buttonDown_Leave(object sender, System.EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// Opens the comparison window for the selected row.
        /// </summary>
        private void propCompareToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowCompare();
        }
        
        // ファイル比較ウインドウ
        private void ShowCompare() {
            // Uses the same single-selection rule as the property dialogs. The form receives both
            // sides' info from SyncTargetItems through the row's Tag index.
            int itemIndex = -1;
            if(syncList.SelectedIndices.Count < 1)
                return;
            if(syncList.SelectedIndices.Count > 1)
                return;
            itemIndex = (int)syncList.SelectedItems[0].Tag;

            PropCompareForm dlg = new PropCompareForm {
                InfoFrom = SyncTargetItems[itemIndex].InfoFrom,
                InfoTo = SyncTargetItems[itemIndex].InfoTo
            };
            dlg.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            dlg.Dispose();
        }
        
        private void propCompareToolStripMenuItem_Enter(object sender, EventArgs e) {
            toolStripStatusLabel1.Text = Resources.mesCompare;
        }
        
        private void propCompareToolStripMenuItem_Leave(object sender, EventArgs e) {
            toolStripStatusLabel1.Text = "";
        }
        
        /// <summary>
        /// Each of these option menu items copies its Checked state into the matching form property
        /// whenever it is toggled.
        /// </summary>
        private void useRecycleBinToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            this.UseRecycleBin = useRecycleBinToolStripMenuItem.Checked;
        }
        
        private void stop1stToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            this.Stop1stFailed = stop1stToolStripMenuItem.Checked;
        }
        
        private void ignoreLess2ToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            this.IgnoreLess2Second = ignoreLess2ToolStripMenuItem.Checked;
        }
        
        /// <summary>
        /// The components container is disposed only when disposing is true, and the base class
        /// cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)  {
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
