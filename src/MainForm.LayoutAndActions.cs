/*
 * Lays out the settings area of the main form on every resize and handles the sync list's
 * direction actions. MainForm_Resize runs only after the form is shown and while it is not
 * minimized. It scales fixed 96-dpi design sizes by dpiNew, sizes the columns from the client
 * width, then stacks the setting controls top to bottom, each placed from the one above it. Each
 * syncList row carries in its Tag an index into SyncTargetItems, which is how
 * ChangeDirectionButtons and the Change and Open methods find that row's data.
 * ChangeDirectionButtons enables buttons and their paired menu items from the selection count and
 * the item's OriginalDirection. ChangeLeft, ChangeRight and ChangeKeep rewrite Direction for each
 * selected item not ruled by a parent folder, move counts with ChangeCount, relabel and recolor
 * the row, and refresh the status counts once at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.ConstrainedExecution;


namespace MulSync
{
    /// <summary>
    /// 同期の実施
    /// メインフォーム
    /// </summary>
    public partial class MainForm : BaseForm
    {
        #region イベント処理

        /// <summary>
        /// ウィンドウサイズ変更直後に発生するイベント
        /// 各コントロールの位置と大きさを再設定する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MainForm_Resize(object sender, System.EventArgs e)
        {
            // 起動直後
            if (!_shown)
            {
                // 何もしない
                return;
            }

            // 最小化
            if (WindowState == FormWindowState.Minimized)
            {
                // 何もしない
                return;
            }

            // 画面を固定し、一括更新で再描画を許可しない
            // 要素の配置及びサイズを設定
            SuspendLayout();

            // 画面に配置されている全部のコントロールにフォントを適用する
            ApplyFont(this);

            // 画面のクライアント領域のサイズを取得
            Win32.RECT _r;
            // GetClientRect fills _r in client coordinates, so Left and Top are zero and Right is
            // the usable width. That width sizes the right-hand column below.
            Win32.GetClientRect(this.Handle, out _r);

            // グループボックスの枠線の幅を求めておく
            int _group_width = 4 + groupBoxSetting.Padding.Left + groupBoxSetting.Padding.Right;

            // 設定一覧のパネルの上端の位置
            int _offset = 16;
            // Every fixed size in this method is a 96-dpi design value multiplied by dpiNew / 96
            // and truncated by the int cast. At 144 dpi the factor is 1.5, so this 16-pixel offset
            // becomes 24.
            _offset = (int)(_offset * (dpiNew / 96.0f));

            // 設定一覧のパネルの余白
            int _side_bar = 2;
            // The side margin scales the same way, 2 becoming 3 at 144 dpi. It is subtracted twice
            // from the group box width and used as the padding around the settings panel.
            _side_bar = (int)(_side_bar * (dpiNew / 96.0f));

            // 左側の列の幅と上側の行の高さ
            mainTable.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, (int)(220.0f * (dpiNew / 96.0f)));
            // Column 0 and row 0 are replaced with new absolute styles on each resize rather than
            // edited in place. At 120 dpi the column is 275 pixels wide and the row 325 high.
            mainTable.RowStyles[0] = new RowStyle(SizeType.Absolute, (int)(260.0f * (dpiNew / 96.0f)));

            // メインの幅を求めておく
            int _menu_width = (int)(_r.Right - mainTable.ColumnStyles[0].Width);

            // 右側の列の幅
            mainTable.ColumnStyles[1] = new ColumnStyle(SizeType.Absolute, _menu_width);

            // 設定一覧のグループボックスの大きさ
            SettingGroup.Size = new Size((int)(216.0f * (dpiNew / 96.0f)), (int)(256.0f * (dpiNew / 96.0f)));

            // 設定内容のグループボックス
            groupBoxSetting.Location = new Point(0, 0);
            // The right column gets the client width left after column 0, for example 900 - 220 =
            // 680 at 96 dpi. The settings group box is that width less two side margins, 676.
            // Every later width in the folder, detail and name rows is derived from this group box
            // width.
            groupBoxSetting.Size = new Size(_menu_width - _side_bar * 2, (int)(256.0f * (dpiNew / 96.0f)));

            // 設定一覧のパネルの大きさ
            flowLayoutPanelSettings.Size = new Size((int)(212.0f * (dpiNew / 96.0f)), (int)(230.0f * (dpiNew / 96.0f)));
            // The settings list panel sits below the group box caption at _offset and is indented
            // by _side_bar, matching the margin set on the next line.
            flowLayoutPanelSettings.Location = new Point(_side_bar, _offset);
            // All four margins use the scaled side margin, so the gap around the panel grows with
            // the DPI like everything else.
            flowLayoutPanelSettings.Margin = new Padding(_side_bar, _side_bar, _side_bar, _side_bar);

            // 上下移動ボタンと操作ボタンのパネルの大きさ
            tableLayoutPanelUpDown.Size = new Size((int)(200.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));
            // The up/down panel and the action panel share one 200 by 32 design size so the two
            // button rows line up.
            tableLayoutPanelAction.Size = new Size((int)(200.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));

            // Each panel is split into two 100-pixel design columns that together fill its
            // 200-pixel design width.
            tableLayoutPanelUpDown.ColumnStyles[0].Width = (int)(100.0f * (dpiNew / 96.0f));
            tableLayoutPanelUpDown.ColumnStyles[1].Width = (int)(100.0f * (dpiNew / 96.0f));

            // Same two-column split as the up/down panel.
            tableLayoutPanelAction.ColumnStyles[0].Width = (int)(100.0f * (dpiNew / 96.0f));
            tableLayoutPanelAction.ColumnStyles[1].Width = (int)(100.0f * (dpiNew / 96.0f));

            // パネルの最小の大きさ
            flowLayoutPanelSource.MinimumSize = new Size((int)(320.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));
            // Source and target panels share a 320 by 32 design minimum, so the folder rows do not
            // shrink below that even when the width computed further down is smaller.
            flowLayoutPanelTarget.MinimumSize = new Size((int)(320.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));
            // The command button panel gets a smaller 200-pixel design minimum width.
            flowLayoutPanelCommands.MinimumSize = new Size((int)(200.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));

            // 設定一覧の大きさ
            checkedListBoxSettings.Width = (int)(200.0f * (dpiNew / 96.0f));
            // The settings checklist is fixed at 200 by 160 design pixels, inside the 212 by 230
            // panel sized above.
            checkedListBoxSettings.Height = (int)(160.0f * (dpiNew / 96.0f));

            // ラベルの最小の大きさ
            int _x;
            int _y;
            // The three caption labels share a 90 by 17 design minimum so they keep one common
            // size at every DPI.
            labelSettingName.MinimumSize = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));
            labelSyncSource.MinimumSize = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));
            labelSyncDestination.MinimumSize = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));

            // 詳細のパネルの最小の大きさ
            tableLayoutPanelDetail.MinimumSize = new Size((int)(320.0f * (dpiNew / 96.0f)), (int)(32.0f * (dpiNew / 96.0f)));

            // 各コントロールの最小の大きさ
            textBoxSettingName.MinimumSize = new Size((int)(320.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            // Both folder text boxes use 258 design pixels, narrower than the 320 of the name box.
            // This leaves room on the same row for the 59-pixel select button and its gap.
            textBoxFrom.MinimumSize = new Size((int)(258.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            textBoxTo.MinimumSize = new Size((int)(258.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            // The subfolder check box minimum is 238 by 28 design pixels. Its width is recomputed
            // from the detail panel further down.
            checkBoxNoSubFolder.MinimumSize = new Size((int)(238.0f * (dpiNew / 96.0f)), (int)(28.0f * (dpiNew / 96.0f)));
            // Unlike the controls around it, the command panel gets a size directly here, 200 by
            // 33, one pixel taller than its 32-pixel minimum.
            flowLayoutPanelCommands.Size = new Size((int)(200.0f * (dpiNew / 96.0f)), (int)(33.0f * (dpiNew / 96.0f)));

            // 各コントロールの大きさを変更する
            labelSettingName.Size = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));
            // These direct sizes repeat the minimums, so a control that was larger returns to its
            // design size before the width calculations below run.
            labelSyncSource.Size = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));
            labelSyncDestination.Size = new Size((int)(90.0f * (dpiNew / 96.0f)), (int)(17.0f * (dpiNew / 96.0f)));
            textBoxSettingName.Size = new Size((int)(320.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            textBoxFrom.Size = new Size((int)(258.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            textBoxTo.Size = new Size((int)(258.0f * (dpiNew / 96.0f)), (int)(27.0f * (dpiNew / 96.0f)));
            checkBoxNoSubFolder.Size = new Size((int)(238.0f * (dpiNew / 96.0f)), (int)(28.0f * (dpiNew / 96.0f)));

            // ボタンの大きさを調整する
            buttonFromSelect.Width = (int)(59.0f * (dpiNew / 96.0f));
            // Select buttons are 59 by 30. Their width is subtracted when the folder text box
            // widths are computed below, so it must be set before those lines.
            buttonFromSelect.Height = (int)(30.0f * (dpiNew / 96.0f));

            buttonToSelect.Width = (int)(59.0f * (dpiNew / 96.0f));
            buttonToSelect.Height = (int)(30.0f * (dpiNew / 96.0f));

            // buttonDetail's width feeds the subfolder check box width computed later, so it too
            // must be set first.
            buttonDetail.Width = (int)(72.0f * (dpiNew / 96.0f));
            buttonDetail.Height = (int)(30.0f * (dpiNew / 96.0f));

            // Add and update buttons share a 70 by 28 design size.
            buttonAdd.Width = (int)(70.0f * (dpiNew / 96.0f));
            buttonAdd.Height = (int)(28.0f * (dpiNew / 96.0f));

            buttonUpdate.Width = (int)(70.0f * (dpiNew / 96.0f));
            buttonUpdate.Height = (int)(28.0f * (dpiNew / 96.0f));

            // Up, down, new and delete buttons share a 93-pixel design width. Up and down are 28
            // high; new and delete are 30.
            buttonUp.Width = (int)(93.0f * (dpiNew / 96.0f));
            buttonUp.Height = (int)(28.0f * (dpiNew / 96.0f));

            buttonDown.Width = (int)(93.0f * (dpiNew / 96.0f));
            buttonDown.Height = (int)(28.0f * (dpiNew / 96.0f));

            buttonNew.Width = (int)(93.0f * (dpiNew / 96.0f));
            buttonNew.Height = (int)(30.0f * (dpiNew / 96.0f));

            buttonDelete.Width = (int)(93.0f * (dpiNew / 96.0f));
            buttonDelete.Height = (int)(30.0f * (dpiNew / 96.0f));

            // 設定名のテキストボックスの幅
            _y = groupBoxSetting.Width - _group_width;
            // The name box fills the group box interior, which is the group box width minus the
            // border and padding total. The floor of 2 keeps a very narrow window from giving a
            // zero or negative width. With paddings of 3, _group_width is 10, so a 676-pixel group
            // box gives 666.
            if (_y < 2)
            {
                _y = 2;
            }
            // The MinimumSize set above still applies to this width, so the box does not get
            // narrower than the scaled 320.
            textBoxSettingName.Width = _y;

            /* ******************************************************* */

            // ソースディレクトリのパネルの幅
            flowLayoutPanelSource.Width = groupBoxSetting.Width - _group_width;

            // ソースディレクトリのパネルの高さ
            flowLayoutPanelSource.Height = (int)(32.0f * (dpiNew / 96.0f));

            // ソースディレクトリのテキストボックスの幅
            _x = flowLayoutPanelSource.Width;
            // The text box width is derived from the panel width in steps, each floored at 2. It
            // is the panel width, minus the select button width and a 12-pixel gap, then minus
            // both side margins.
            if (_x < 2)
            {
                _x = 2;
            }
            // Worked example at 96 dpi: a 666-pixel panel with a 59-pixel button gives 666 - 59 -
            // 12 = 595.
            _x = _x - buttonFromSelect.Width - 12;
            if (_x < 2)
            {
                _x = 2;
            }
            // Removing both 2-pixel side margins turns the 595 from the example into a text box
            // width of 591.
            textBoxFrom.Width = _x - _side_bar * 2;

            // ボタンの座標
            buttonFromSelect.Left = textBoxFrom.Left + textBoxFrom.Width + 5;

            /* ******************************************************* */

            // ターゲットディレクトリのパネルの幅
            flowLayoutPanelTarget.Width = groupBoxSetting.Width - _group_width;

            // ターゲットディレクトリのパネルの高さ
            flowLayoutPanelTarget.Height = (int)(32.0f * (dpiNew / 96.0f));

            // ターゲットディレクトリのテキストボックスの幅
            _x = flowLayoutPanelTarget.Width;
            // Same derivation as the source row, using the target panel and buttonToSelect. Both
            // buttons are 59 design pixels wide, so both text boxes come out equally wide.
            if (_x < 2)
            {
                _x = 2;
            }
            _x = _x - buttonToSelect.Width - 12;
            if (_x < 2)
            {
                _x = 2;
            }
            textBoxTo.Width = _x - _side_bar * 2;

            // ボタンの座標
            buttonToSelect.Left = textBoxTo.Left + textBoxTo.Width + 5;

            /* ******************************************************* */

            // 詳細のパネルの大きさ
            tableLayoutPanelDetail.Width = groupBoxSetting.Width - _group_width;
            // The detail panel spans the group box interior like the folder panels and is one
            // 32-pixel design row high.
            tableLayoutPanelDetail.Height = (int)(32.0f * (dpiNew / 96.0f));

            // ボタンの列の幅を設定し、残りをチェックボックスの列の幅とする
            int _minimum_width = 249;
            // The button column is 78 px scaled. The checkbox column takes the remaining width but
            // is never narrower than _minimum_width. That minimum is 249 and is not DPI-scaled.
            tableLayoutPanelDetail.ColumnStyles[1].Width = (int)(78.0f * (dpiNew / 96.0f));
            // The checkbox column gets whatever the panel width leaves after the button column. At
            // 96 dpi a 666-pixel panel gives 666 - 78 = 588.
            _y = tableLayoutPanelDetail.Width - (int)tableLayoutPanelDetail.ColumnStyles[1].Width;

            // The comparison is strict, so a remainder of exactly 249 or less takes the else
            // branch. A 300-pixel panel leaves 222, so column 0 becomes 249.
            if (_minimum_width < _y)
            {
                // 残りの幅が最小幅より大きいときは残りの幅にする
                tableLayoutPanelDetail.ColumnStyles[0].Width = _y;
            }
            else
            {
                // それ以外は最小幅にする
                tableLayoutPanelDetail.ColumnStyles[0].Width = _minimum_width;
            }

            // The check box width is taken from the whole panel width, not from column 0. It is
            // that width less the detail button width and a 14-pixel gap, floored at 2. At 96 dpi
            // that is 666 - 72 - 14 = 580.
            _x = tableLayoutPanelDetail.Width;
            _x = _x - buttonDetail.Width - 14;
            if (_x < 2)
            {
                _x = 2;
            }
            checkBoxNoSubFolder.Width = _x;
            checkBoxNoSubFolder.Height = (int)(20.0f * (dpiNew / 96.0f));

            /* ******************************************************* */
            // 縦の座標変更

            // 設定名のテキストボックスを配置する縦の座標
            _y = labelSettingName.Top + labelSettingName.Height + labelSettingName.Margin.Bottom * 2;
            // Each Top is the previous control's Top plus its Height plus twice its bottom margin,
            // so these assignments must run in this order. A label at Top 3, Height 17 and bottom
            // margin 3 puts the name box at 26.
            textBoxSettingName.Top = _y;

            // 同期元のラベルを配置する縦の座標
            _y = textBoxSettingName.Top + textBoxSettingName.Height + textBoxSettingName.Margin.Bottom * 2;
            // This uses the name box Top just assigned, so a change in any earlier height carries
            // down to every control that follows.
            labelSyncSource.Top = _y;

            // ソースディレクトリのパネルを配置する縦の座標
            _y = labelSyncSource.Top + labelSyncSource.Height + labelSyncSource.Margin.Bottom * 2;
            // The source folder panel goes under its caption label, with the label's doubled
            // bottom margin as the gap.
            flowLayoutPanelSource.Top = _y;

            // 同期先のラベルを配置する縦の座標
            _y = flowLayoutPanelSource.Top + flowLayoutPanelSource.Height + flowLayoutPanelSource.Margin.Bottom * 2;
            // The destination caption follows the source panel, whose 32-pixel design height was
            // set above.
            labelSyncDestination.Top = _y;

            // ターゲットディレクトリのパネルを配置する縦の座標
            _y = labelSyncDestination.Top + labelSyncDestination.Height + labelSyncDestination.Margin.Bottom * 2;
            // The target folder panel sits under its caption, the same way as the source row.
            flowLayoutPanelTarget.Top = _y;

            // 詳細のパネルを配置する縦の座標
            _y = flowLayoutPanelTarget.Top + flowLayoutPanelTarget.Height + flowLayoutPanelTarget.Margin.Bottom * 2;
            // The detail panel follows the target folder panel.
            tableLayoutPanelDetail.Top = _y;

            // （上、下、新規作成、削除）や（変更、追加）ボタンが入るパネルの配置する縦の座標
            _y = tableLayoutPanelDetail.Top + tableLayoutPanelDetail.Height + tableLayoutPanelDetail.Margin.Bottom * 2;
            // The command panel is last in the chain and lands below the detail panel.
            flowLayoutPanelCommands.Top = _y;

            // ステータスバーを2等分して、それぞれの大きさを求める
            _x = statusStrip1.Width;
            // Shifting right by one halves the strip width and drops an odd pixel, so an 801-pixel
            // strip gives two labels of 400 each.
            _x >>= 1;
            toolStripStatusLabel1.Width = _x;
            toolStripStatusLabel2.Width = _x;

            // 一括更新で再描画を許可する
            // 要素の配置及びサイズを設定
            ResumeLayout(false);
        }

        /// <summary>
        /// 現在の状態を調べるメニューを押下したときに起動するイベント
        /// 現在の状態を調べるを実行する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CheckMenuItem_Click(object sender, System.EventArgs e)
        {
            // Passes false. AllCheckMenuItem_Click calls the same method with true; that argument
            // is the only difference between the two menus.
            CheckTargetFiles(false);
        }

        /// <summary>
        /// すべての状態を調べるメニューを押下したときに起動するイベント
        /// すべて有効な設定を無条件で調べる
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void AllCheckMenuItem_Click(object sender, System.EventArgs e)
        {
            // Only the true argument differs from CheckMenuItem_Click.
            CheckTargetFiles(true);
        }

        /// <summary>
        /// 同期の実施メニューを押下したときに起動するイベント
        /// 同期の実施を実行する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CopyMenuItem_Click(object sender, System.EventArgs e)
        {
            // This menu hands the whole sync run to StartFileCopy.
            StartFileCopy();
        }

        /// <summary>
        /// 一覧でフォーカスと選択項目が変化したときに発生するイベント
        /// 各ボタンの有効無効を切りかえる
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SyncList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A selection change and entering the list share ChangeDirectionButtons. The button
            // states follow the selection whenever it changes or the list gains focus.
            ChangeDirectionButtons();
        }

        /// <summary>
        /// 一覧がアクティブになったときに発生するイベント
        /// 各ボタンの有効無効を切りかえる
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SyncList_Enter(object sender, System.EventArgs e)
        {
            // Entering the list recomputes the states with the same rules as a selection change.
            ChangeDirectionButtons();
        }

        /// <summary>
        /// ボタンの有効無効を切りかえる
        /// </summary>
        private void ChangeDirectionButtons()
        {
            // アイテムを取得
            int _syncTargetItemIndex = -1;

            // 1つも選択されていないとき
            if (syncList.SelectedIndices.Count < 1)
            {
                // すべてのボタンを無効にする
                leftOpenButton.Enabled = false;
                // With nothing selected, every list action button and its menu counterpart is
                // turned off. Buttons and menu items are switched together so both offer the same
                // actions.
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;
                leftButton.Enabled = false;
                rightButton.Enabled = false;
                keepButton.Enabled = false;
                deleteButton.Enabled = false;
                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toFromMenuItem.Enabled = false;
                fromToMenuItem.Enabled = false;
                keepMenuItem.Enabled = false;
                deleteMenuItem.Enabled = false;

                // 終了
                return;
            }

            // 複数選択されているとき
            if (syncList.SelectedIndices.Count > 1)
            {
                // 比較と開くと属性は無効に設定する
                leftOpenButton.Enabled = false;
                // Open, property and compare work on one file, so they are off for a
                // multi-selection. OpenLeft and OpenRight also return when more than one item is
                // selected.
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;

                // それ以外は有効にする
                leftButton.Enabled = true;
                // Direction changes apply to every selected item. ChangeLeft and ChangeRight skip
                // items that cannot take the requested direction, so no per-item check is needed
                // here.
                rightButton.Enabled = true;
                keepButton.Enabled = true;
                deleteButton.Enabled = true;

                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                // toFromMenuItem pairs with leftButton and fromToMenuItem with rightButton; each
                // pair calls the same ChangeLeft or ChangeRight method.
                toFromMenuItem.Enabled = true;
                fromToMenuItem.Enabled = true;
                keepMenuItem.Enabled = true;
                deleteMenuItem.Enabled = true;

                return;
            }

            // １つだけ選択しているとき
            // アイテムを取得
            _syncTargetItemIndex = (int)syncList.SelectedItems[0].Tag;

            // 親ディレクトリの設定に従うときは操作できない
            if (SyncTargetItems[_syncTargetItemIndex].ParentDirection != SyncAction.NotSet)
            {
                // ボタンを無効にして終了
                leftOpenButton.Enabled = false;
                // An item whose direction comes from its parent folder cannot be changed on its
                // own, so everything is disabled.
                leftPropertyButton.Enabled = false;
                rightOpenButton.Enabled = false;
                rightPropertyButton.Enabled = false;
                compareButton.Enabled = false;

                leftButton.Enabled = false;
                rightButton.Enabled = false;
                keepButton.Enabled = false;
                deleteButton.Enabled = false;
                fromOpenMenuItem.Enabled = false;
                fromPropertyMenuItem.Enabled = false;
                toOpenMenuItem.Enabled = false;
                toPropertyMenuItem.Enabled = false;
                compareBaseMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toFromMenuItem.Enabled = false;
                fromToMenuItem.Enabled = false;
                keepMenuItem.Enabled = false;
                deleteMenuItem.Enabled = false;
                return;
            }

            // The choice depends on the result of the original comparison, not on the direction
            // the user picked later. So repeated clicks do not change which buttons are offered.
            // OriginalDirection values without a case here, such as Delete, leave the previous
            // enabled states unchanged.
            switch (SyncTargetItems[_syncTargetItemIndex].OriginalDirection)
            {
                // When the first comparison said copy right to left, both directions are offered
                // unless the left file name is empty.
                case SyncAction.ToSource:
                    
                    // すべてのボタンを有効にする
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;

                    // Nothingがあれば → 無効とする
                    if (string.IsNullOrEmpty(SyncTargetItems[_syncTargetItemIndex].FileFrom))
                    {
                        // With no left file, a left-to-right copy and opening or inspecting the
                        // left side have nothing to act on. These are turned back off after the
                        // blanket enable above.
                        rightButton.Enabled = false;
                        fromToMenuItem.Enabled = false;
                        fromOpenMenuItem.Enabled = false;
                        fromPropertyMenuItem.Enabled = false;
                        leftOpenButton.Enabled = false;
                        leftPropertyButton.Enabled = false;
                    }

                    break;

                // Mirror of ToSource: when FileTo is empty, the leftward copy and the right-side
                // open and property actions are turned off.
                case SyncAction.ToDestination:
                    // すべてのボタンを有効にする
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;

                    // Nothingがあれば → 無効とする
                    if (string.IsNullOrEmpty(SyncTargetItems[_syncTargetItemIndex].FileTo))
                    {
                        // No right file: the leftward copy and the right-side open and property
                        // actions are turned back off.
                        leftButton.Enabled = false;
                        toFromMenuItem.Enabled = false;
                        toOpenMenuItem.Enabled = false;
                        toPropertyMenuItem.Enabled = false;
                        rightOpenButton.Enabled = false;
                        rightPropertyButton.Enabled = false;
                    }

                    break;

                // CreateSource leaves the left-side open and property actions and the rightward
                // copy off; compare, keep, delete and the leftward copy stay on.
                case SyncAction.CreateSource:
                    
                    // 左用のボタンを無効にする
                    leftOpenButton.Enabled = false;
                    leftPropertyButton.Enabled = false;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    fromOpenMenuItem.Enabled = false;
                    fromPropertyMenuItem.Enabled = false;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = false;

                    // それ以外を有効にする
                    leftButton.Enabled = true;
                    // rightButton is off here, like fromToMenuItem above, because there is no left
                    // file to copy rightward.
                    rightButton.Enabled = false;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;

                    // 終了
                    break;

                // CreateDestination is the mirror case: the right-side open and property actions
                // and the leftward copy are off.
                case SyncAction.CreateDestination:

                    // 右用のボタンを無効にする
                    leftOpenButton.Enabled = true;
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = false;
                    rightPropertyButton.Enabled = false;
                    compareButton.Enabled = true;
                    leftButton.Enabled = false;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = false;
                    toPropertyMenuItem.Enabled = false;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = false;
                    fromToMenuItem.Enabled = true;

                    // それ以外を有効にする
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;

                    // 終了
                    break;
                // Conflict and no-action items share one branch that turns on every action.
                case SyncAction.Confrict:
                case SyncAction.NoAction:

                    // すべてのボタンを有効にする
                    leftOpenButton.Enabled = true;
                    // In a conflict both sides exist, so every action is offered; ChangeLeft and
                    // ChangeRight pass over a side that is missing from a no-action item.
                    leftPropertyButton.Enabled = true;
                    rightOpenButton.Enabled = true;
                    rightPropertyButton.Enabled = true;
                    compareButton.Enabled = true;
                    leftButton.Enabled = true;
                    rightButton.Enabled = true;
                    keepButton.Enabled = true;
                    deleteButton.Enabled = true;
                    fromOpenMenuItem.Enabled = true;
                    fromPropertyMenuItem.Enabled = true;
                    toOpenMenuItem.Enabled = true;
                    toPropertyMenuItem.Enabled = true;
                    compareBaseMenuItem.Enabled = true;
                    compareToolStripMenuItem.Enabled = true;
                    toFromMenuItem.Enabled = true;
                    fromToMenuItem.Enabled = true;
                    keepMenuItem.Enabled = true;
                    deleteMenuItem.Enabled = true;

                    break;
            }
        }

        /// <summary>
        /// 左 ←　ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void LeftButton_Click(object sender, EventArgs e)
        {
            // The button and ToFromMenuItem_Click both call ChangeLeft, so the rules for a
            // leftward change live in one method.
            ChangeLeft();
        }

        /// <summary>
        /// 左 ←　メニューをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToFromMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of LeftButton_Click.
            ChangeLeft();
        }

        /// <summary>
        /// → 右ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void RightButton_Click(object sender, EventArgs e)
        {
            // The button and FromToMenuItem_Click both call ChangeRight.
            ChangeRight();
        }

        /// <summary>
        /// → 右メニューをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FromToMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of RightButton_Click.
            ChangeRight();
        }

        /// <summary>
        /// 変更しないボタンをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KeepButton_Click(object sender, EventArgs e)
        {
            // The button and KeepMenuItem_Click both call ChangeKeep.
            ChangeKeep();
        }

        /// <summary>
        /// 変更しないメニューをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void KeepMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of KeepButton_Click.
            ChangeKeep();
        }

        /// <summary>
        /// 削除ボタンをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // The button and DeleteMenuItem_Click both call ChangeDelete.
            ChangeDelete();
        }

        /// <summary>
        /// 削除メニューをクリックしたとき
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Menu counterpart of DeleteButton_Click.
            ChangeDelete();
        }

        /// <summary>
        /// ファイルを関連づけで開く
        /// </summary>
        private void OpenLeft()
        {
            // アイテムを取得
            int _syncTargetItemIndex = -1;

            // Opening needs exactly one selected item. An empty or multiple selection returns here
            // without showing a message.
            if (syncList.SelectedIndices.Count < 1)
            {
                // 処理を終了する
                return;
            }

            if (syncList.SelectedIndices.Count > 1)
            {
                // 処理を終了する
                return;
            }

            // The row's Tag is the index into SyncTargetItems. Every action in this class uses it
            // to link a list row to its data.
            _syncTargetItemIndex = (int)syncList.SelectedItems[0].Tag;

            // The left-side path comes from PathFrom. A null or empty value returns without trying
            // to open anything.
            string _path = SyncTargetItems[_syncTargetItemIndex].PathFrom;
            // パスがないときはなにもしない
            if (string.IsNullOrEmpty(_path))
            {
                return;
            }

            // ファイルを関連づけで開いて終了する
            try
            {
                // Process.Start receives the path on its own. Any exception it throws is caught
                // below instead of leaving the handler.
                System.Diagnostics.Process.Start(_path);
            }
            catch (Exception)
            {
                // The exception itself is discarded, and a warning box shows the resource texts
                // for a file that cannot be opened.
                MessageBox.Show(
                    MulSync.Properties.Resources.mesCantOpenFile,
                    MulSync.Properties.Resources.mesError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            };
        }

        /// <summary>
        /// ファイルを関連づけで開く
        /// </summary>
        private void OpenRight()
        {
            // アイテムを取得
            int _syncTargetItemIndex = -1;

            // Same single-selection rule as OpenLeft.
            if (syncList.SelectedIndices.Count < 1)
            {
                // 処理を終了する
                return;
            }

            if (syncList.SelectedIndices.Count > 1)
            {
                // 処理を終了する
                return;
            }

            _syncTargetItemIndex = (int)syncList.SelectedItems[0].Tag;

            // This differs from OpenLeft only in reading PathTo, the right-side path.
            string _path = SyncTargetItems[_syncTargetItemIndex].PathTo;
            // パスがないときはなにもしない
            if (string.IsNullOrEmpty(_path))
            {
                return;
            }

            // ファイルを関連づけで開いて終了する
            try
            {
                System.Diagnostics.Process.Start(_path);
            }
            catch (Exception)
            {
                // The same warning box as OpenLeft is shown when the right-side file cannot be
                // started.
                MessageBox.Show(
                    MulSync.Properties.Resources.mesCantOpenFile,
                    MulSync.Properties.Resources.mesError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            };
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 同期結果の比較結果のアクションから、
        /// 同期情報の件数をカウントする
        /// </summary>
        /// <param name="previous">変更前のアクション</param>
        /// <param name="next">変更後のアクション</param>
        private void ChangeCount(SyncAction previous, SyncAction next)
        {
            // 今の件数から引く
            switch (previous)
            {
                // 左へコピーする場合
                case SyncAction.ToSource:

                    // 左へコピーする件数を減らす
                    itemsCount[0] -= 1;
                    // Slot 0 counts every item headed to the left side, whether copied (ToSource)
                    // or created (CreateSource), so both cases decrement it.
                    break;

                // 右へコピーする場合
                case SyncAction.ToDestination:

                    // 右へコピーする件数を減らす
                    itemsCount[1] -= 1;
                    // Slot 1 likewise gathers ToDestination and CreateDestination.
                    break;

                // 左に新規作成する場合
                case SyncAction.CreateSource:

                    // 左へコピーする件数を減らす
                    itemsCount[0] -= 1;
                    break;

                // 右に新規作成する場合
                case SyncAction.CreateDestination:

                    // 右へコピーする件数を減らす
                    itemsCount[1] -= 1;
                    break;

                // 競合の場合
                case SyncAction.Confrict:

                    // 競合件数を減らす
                    itemsCount[3] -= 1;

                    // Slot 3 holds conflicts. Any value with no case here, such as NotSet, leaves
                    // all counts untouched.
                    break;

                // 操作なしの場合
                case SyncAction.NoAction:

                    // 変更なし件数を減らす
                    itemsCount[4] -= 1;
                    // Slot 4 holds no-action items.
                    break;

                // 削除する場合
                case SyncAction.Delete:

                    // 削除件数を減らす
                    itemsCount[2] -= 1;
                    // Slot 2 holds deletions. The slots are 0 left, 1 right, 2 delete, 3 conflict
                    // and 4 no action.
                    break;
            }

            // 次の件数に足す
            switch (next)
            {
                // 左へコピーする場合
                case SyncAction.ToSource:

                    // 左へコピーする件数を増やす
                    itemsCount[0] += 1;
                    // The second switch mirrors the first, so each call moves one count between
                    // slots. For example, Confrict to ToSource lowers slot 3 and raises slot 0,
                    // and passing the same value twice nets to zero.
                    break;

                // 右へコピーする場合
                case SyncAction.ToDestination:

                    // 右へコピーする件数を増やす
                    itemsCount[1] += 1;
                    // Increments slot 1, the same slot that ToDestination was taken from above.
                    break;

                // 左に新規作成する場合
                case SyncAction.CreateSource:

                    // 左へコピーする件数を増やす
                    itemsCount[0] += 1;
                    break;

                // 右に新規作成する場合
                case SyncAction.CreateDestination:

                    // 右へコピーする件数を増やす
                    itemsCount[1] += 1;
                    break;

                // 競合の場合
                case SyncAction.Confrict:

                    // 競合件数を増やす
                    itemsCount[3] += 1;
                    // Increments slot 3, the conflict slot.
                    break;

                // 操作なしの場合
                case SyncAction.NoAction:

                    // 変更なし件数を増やす
                    itemsCount[4] += 1;
                    break;

                // 削除する場合
                case SyncAction.Delete:

                    // 削除件数を増やす
                    itemsCount[2] += 1;
                    // Increments slot 2, the delete slot.
                    break;
            }
        }

        /// <summary>
        /// 選択した同期対象のアイテムを
        /// 左(すなわち　←　に同期する)に変更する
        /// </summary>
        private void ChangeLeft()
        {
            // アイテムを取得
            int _listIndex = -1;

            // 選択要素
            if (syncList.SelectedIndices.Count < 1)
            {
                // With nothing selected the method returns before BeginUpdate, so there is no
                // update left to end.
                return;
            }

            // ちらつき防止
            syncList.BeginUpdate();

            // 配列を取得
            int _selectedCount = syncList.SelectedIndices.Count;
            // The selected indices are copied into an array so the loop works on a fixed snapshot
            // of list positions.
            int[] _selectedindex = new int[_selectedCount];
            syncList.SelectedIndices.CopyTo(_selectedindex, 0);

            // 選択要素
            for (int _i = 0; _i < _selectedCount; _i++)
            {
                // アイテムを取得
                _listIndex = _selectedindex[_i];

                // ListView
                ListViewItem _item = syncList.Items[_listIndex];

                // 比較対象要素
                int _targetindex = (int)_item.Tag;
                // The Tag index links this row to its SyncTargetItems entry. Rows whose direction
                // follows a parent folder are skipped by the check below.
                SyncTargetItem _target = SyncTargetItems[_targetindex];

                // 親ディレクトリの設定に従わないときだけ処理をする
                if (_target.ParentDirection == SyncAction.NotSet)
                {
                    // 変更前の動作を取っておく
                    SyncAction _previous = _target.Direction;

                    // 比較対象の比較結果のアクションを修正する
                    switch (_target.OriginalDirection)
                    {

                        // 左 ← 右の場合 → 左 ←　右
                        case SyncAction.ToSource:
                            // コピー元がなければ
                            // 何もしない
                            if (string.IsNullOrEmpty(_target.FileTo))
                            {
                                // 次へ
                                continue;
                            }

                            // 左←右として変更する
                            _target.Direction = SyncAction.ToSource;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToSource);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesToFrom;
                            // The action column shows the leftward label, and SetToFromColor
                            // restyles the row to match.
                            SetToFromColor(_item);
                            // This break leaves only the switch. The continue statements instead
                            // skip to the next selected item and leave its Direction, counts and
                            // row untouched.
                            break;

                        // 左 → 右のとき → 左 ←　右
                        case SyncAction.ToDestination:
                            // コピー元がなければ
                            // 何もしない
                            if (string.IsNullOrEmpty(_target.FileTo))
                            {
                                // 次へ
                                continue;
                            }

                            // 左←右として変更する
                            _target.Direction = SyncAction.ToSource;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToSource);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesToFrom;
                            // Even an item first judged as rightward becomes leftward here, as
                            // long as the right file exists.
                            SetToFromColor(_item);
                            break;

                        // 左が新規作成のとき → 左 ←　右
                        case SyncAction.CreateSource:

                            // The item's right-side name, its index and CreateSource go to
                            // SetToSubItemAction before the item itself is reset. This case makes
                            // no FileTo check.
                            SetToSubItemAction(_target.FileTo, _targetindex, SyncAction.CreateSource);
                            // 左に新規作成として変更する
                            _target.Direction = SyncAction.CreateSource;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.CreateSource);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesToFrom;
                            // Direction stays CreateSource rather than ToSource, yet ChangeCount
                            // still puts it in slot 0 and the row shows the same leftward label.
                            SetToFromColor(_item);
                            break;

                        // 競合のとき → 左 ←　右
                        case SyncAction.Confrict:

                            // A left-side folder is passed to SetFromSubItemAction with Delete,
                            // and a right-side folder to SetToSubItemAction with ToSource. Both
                            // calls run when both sides are folders, and neither runs when both
                            // are files.
                            if (!_target.FromIsFile)
                            {
                                // フォルダのときは
                                // 左側の配下を削除にする
                                SetFromSubItemAction(_target.FileFrom, _targetindex, SyncAction.Delete);
                            }

                            if (!_target.ToIsFile)
                            {
                                // フォルダのときは
                                // 右側の配下を左へのコピーにする
                                SetToSubItemAction(_target.FileTo, _targetindex, SyncAction.ToSource);
                            }

                            // 左←右として変更する
                            _target.Direction = SyncAction.ToSource;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToSource);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesToFrom;
                            // Whatever the two sides are, the conflict item itself becomes
                            // ToSource and moves from slot 3 to slot 0.
                            SetToFromColor(_item);
                            break;

                        // 必要なし → 左 ←　右
                        case SyncAction.NoAction:

                            // 右に存在しないときは
                            if (string.IsNullOrEmpty(_target.FileTo))
                            {
                                // やっても仕方ないので次へ
                                continue;
                            }

                            // 左←右として変更する
                            _target.Direction = SyncAction.ToSource;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToSource);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesToFrom;
                            // A no-action item becomes leftward only when a right file exists.
                            // Otherwise the continue above leaves it as it was.
                            SetToFromColor(_item);
                            // Original directions without a case here, CreateDestination and
                            // Delete, leave the item unchanged; leftButton is already off for
                            // CreateDestination.
                            break;

                    }
                }
            }

            // 件数を設定する
            SetStatusCount();

            // 一覧描画の再開
            syncList.EndUpdate();
        }

        /// <summary>
        /// 選択した同期対象のアイテムを
        /// 右(すなわち　→　に同期する)に変更する
        /// </summary>
        private void ChangeRight()
        {
            // アイテムを取得
            int _listIndex = -1;

            // 選択要素
            if (syncList.SelectedIndices.Count < 1)
            {
                // ChangeRight uses the same guard and snapshot as ChangeLeft, with the left side
                // as the copy source.
                return;
            }

            // ちらつき防止
            syncList.BeginUpdate();

            // 配列を取得
            int _selectedCount = syncList.SelectedIndices.Count;
            // The loop below is bounded by the array length, which equals _selectedCount.
            int[] _selectedindex = new int[_selectedCount];
            syncList.SelectedIndices.CopyTo(_selectedindex, 0);

            // 選択要素
            for (int _i = 0; _i < _selectedindex.Length; _i++)
            {
                // アイテムを取得
                _listIndex = _selectedindex[_i];

                // ListView
                ListViewItem _item = syncList.Items[_listIndex];

                // 比較対象要素
                int _targetindex = (int)_item.Tag;
                // Rows that follow a parent folder's direction are skipped here, just as in
                // ChangeLeft.
                SyncTargetItem _target = SyncTargetItems[_targetindex];

                // 親ディレクトリの設定に従わないときだけ処理をする
                if (_target.ParentDirection == SyncAction.NotSet)
                {
                    // 変更前の動作を取っておく
                    SyncAction _previous = _target.Direction;

                    // 比較対象の比較結果のアクションを修正する
                    switch (_target.OriginalDirection)
                    {

                        // 左 ← 右のとき → 左 → 右
                        case SyncAction.ToSource:
                            // コピー元がなければ
                            // 何もしない
                            if (string.IsNullOrEmpty(_target.FileFrom))
                            {
                                // 次へ
                                continue;
                            }

                            // 左→右に変更する
                            _target.Direction = SyncAction.ToDestination;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToDestination);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesFromTo;

                            // Rightward label and color. The ToSource branch reverses the first
                            // comparison only when a left file exists.
                            SetFromToColor(_item);
                            break;

                        // 左 → 右のとき → 左 →　右
                        case SyncAction.ToDestination:

                            // コピー元がなければ
                            // 何もしない
                            if (string.IsNullOrEmpty(_target.FileFrom))
                            {
                                // 次へ
                                continue;
                            }

                            // 左→右に変更する
                            _target.Direction = SyncAction.ToDestination;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToDestination);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesFromTo;
                            // An item already judged rightward is set again; ChangeCount still
                            // moves it out of whatever slot the user's last choice left it in.
                            SetFromToColor(_item);
                            break;

                        // 右が新規作成のとき → 左 →　右
                        case SyncAction.CreateDestination:

                            // Mirror of ChangeLeft's CreateSource branch: the left-side name goes
                            // to SetFromSubItemAction with CreateDestination, and no FileFrom
                            // check is made.
                            SetFromSubItemAction(_target.FileFrom, _targetindex, SyncAction.CreateDestination);

                            // 右に新規作成として変更する
                            _target.Direction = SyncAction.CreateDestination;
                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.CreateDestination);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesFromTo;
                            // The count lands in slot 1 whether Direction ends as
                            // CreateDestination or ToDestination.
                            SetFromToColor(_item);
                            break;

                        // 競合のとき → 左 →　右
                        case SyncAction.Confrict:

                            // フォルダのとき
                            if (!_target.FromIsFile)
                            {
                                // 左側の配下を右へのコピーにする
                                SetFromSubItemAction(_target.FileFrom, _targetindex, SyncAction.ToDestination);
                            }

                            // フォルダのとき
                            if (!_target.ToIsFile)
                            {
                                // 右側の配下を削除にする
                                SetToSubItemAction(_target.FileTo, _targetindex, SyncAction.Delete);
                            }

                            // 左→右に変更する
                            _target.Direction = SyncAction.ToDestination;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToDestination);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesFromTo;
                            // This conflict branch is the reverse of ChangeLeft's. A left folder
                            // is passed with ToDestination and a right folder with Delete before
                            // the row shows the rightward label.
                            SetFromToColor(_item);
                            break;

                        // 必要なし → 左 →　右
                        case SyncAction.NoAction:

                            // A rightward copy needs a left file; without one, continue skips the
                            // item.
                            if (string.IsNullOrEmpty(_target.FileFrom))
                            {
                                // 左にないときは
                                // やっても仕方ないので次へ
                                continue;
                            }

                            // 左→右に変更する
                            _target.Direction = SyncAction.ToDestination;
                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.ToDestination);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesFromTo;
                            SetFromToColor(_item);
                            // CreateSource and Delete originals have no case, so ChangeRight
                            // leaves them as they are. rightButton is already off for
                            // CreateSource.
                            break;
                    }
                }
            }

            // 件数を設定する
            SetStatusCount();

            // 一覧描画の再開
            syncList.EndUpdate();
        }

        /// <summary>
        /// 変更しないボタンを押下したときに起動する
        /// </summary>
        private void ChangeKeep()
        {
            // アイテムを取得
            int _listIndex = -1;

            // 選択要素
            if (syncList.SelectedIndices.Count < 1)
            {
                // ChangeKeep uses the same guard, snapshot and parent-folder filter as ChangeLeft.
                // No side has to exist, because nothing will be copied.
                return;
            }

            // ちらつき防止
            syncList.BeginUpdate();

            // 配列を取得
            int _selectedCount = syncList.SelectedIndices.Count;
            int[] _selectedindex = new int[_selectedCount];
            syncList.SelectedIndices.CopyTo(_selectedindex, 0);

            // 選択要素
            for (int _i = 0; _i < _selectedindex.Length; _i++)
            {
                // アイテムを取得
                _listIndex = _selectedindex[_i];

                // ListView
                ListViewItem _item = syncList.Items[_listIndex];

                // 比較対象要素
                int _targetindex = (int)_item.Tag;
                SyncTargetItem _target = SyncTargetItems[_targetindex];

                // 親ディレクトリの設定に従わないときだけ処理をする
                if (_target.ParentDirection == SyncAction.NotSet)
                {
                    // 変更前の動作を取っておく
                    SyncAction _previous = _target.Direction;

                    // 比較対象の比較結果のアクションを修正する
                    switch (_target.OriginalDirection)
                    {
                        // 左 ← 右のとき → 操作なし(変更なし)
                        case SyncAction.ToSource:
                            // 変更しないにする
                            _target.Direction = SyncAction.NoAction;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.NoAction);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesKeep;
                            // Each handled case ends in NoAction, counted in slot 4, and shows the
                            // keep label and color.
                            SetKeepColor(_item);
                            break;

                        // 左 → 右のとき → 操作なしにする
                        case SyncAction.ToDestination:
                            // 変更しないにする
                            _target.Direction = SyncAction.NoAction;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.NoAction);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesKeep;
                            // A rightward item is switched to no action in the same way, with no
                            // check of either side.
                            SetKeepColor(_item);
                            break;

                        // 左が新規作成のとき → 操作なしにする
                        case SyncAction.CreateSource:

                            // 右側の配下を操作なしにする
                            SetToSubItemAction(_target.FileTo, _targetindex, SyncAction.NoAction);

                            // 変更しないにする
                            _target.Direction = SyncAction.NoAction;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.NoAction);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesKeep;
                            // For CreateSource, the right-side name goes to SetToSubItemAction
                            // with NoAction before the item itself is set to NoAction.
                            SetKeepColor(_item);
                            break;

                        // 右が新規作成のとき → 操作なしにする
                        case SyncAction.CreateDestination:

                            // 左側の配下を操作なしにする
                            SetFromSubItemAction(_target.FileFrom, _targetindex, SyncAction.NoAction);

                            // 変更しないにする
                            _target.Direction = SyncAction.NoAction;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.NoAction);

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesKeep;
                            // Mirror for CreateDestination: the left-side name goes to
                            // SetFromSubItemAction with NoAction.
                            SetKeepColor(_item);
                            break;

                        // 競合のとき → 左右を操作しない(変更なし)
                        case SyncAction.Confrict:

                            // 変更しないにする
                            // 左右は操作しない
                            _target.Direction = SyncAction.NoAction;

                            // 件数を更新する
                            ChangeCount(_previous, SyncAction.NoAction);

                            // フォルダのとき
                            if (!_target.FromIsFile)
                            {
                                // 左側の配下を操作なしにする
                                SetFromSubItemAction(_target.FileFrom, _targetindex, SyncAction.NoAction);
                            }

                            // フォルダのとき
                            if (!_target.ToIsFile)
                            {
                                // 右側の配下を操作なしにする
                                SetToSubItemAction(_target.FileTo, _targetindex, SyncAction.NoAction);
                            }

                            // 一覧の状態を更新する
                            _item.SubItems[ActionColumn].Text = MulSync.Properties.Resources.mesKeep;
                            // Here Direction and the counts change before the folder sides are
                            // passed on with NoAction. Each side is passed only when it is a
                            // folder.
                            SetKeepColor(_item);
                            // NoAction and Delete originals have no case here, so ChangeKeep
                            // leaves those items as they are.
                            break;

                    }
                }
            }

            // 件数を設定する
            SetStatusCount();

            // 一覧描画の再開
            syncList.EndUpdate();
        }

        #endregion
    }
}
