/*
 * Keeps three editable lists for one pair: folder exclusions, file exclusions and copy-direction
 * entries. SetSetting fills them with fresh copies and draws them. After that, list-view
 * selection, the Add, Update and Remove buttons and the folder pickers change only these lists,
 * and each change redraws its list view. The Source and Destination folders serve only as the
 * roots that the folder picker browses from and that picked paths are made relative to. The caller
 * reads DirFilter, FileFilter and CopySettings once the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// 詳細設定フォーム
	/// </summary>
	/// <remarks>
	/// Edits the folder exclusions, file exclusions and forced copy directions of one pair. The
	/// dialog works on its own copies, so the caller's lists and entries change only when it reads
	/// the properties after OK.
	/// </remarks>
	public partial class DetailSetForm : BaseForm
	{
		#region プロパティ

		private List<FilterSet> dirFilter = new List<FilterSet>();
		/// <summary>
		/// フォルダ除外条件
		/// </summary>
		public List<FilterSet> DirFilter
		{
			// Returns the dialog's own list, not a copy, so a caller that reads it before OK sees
			// edits in progress.
			get { return this.dirFilter; }
		}

		private List<FilterSet> fileFilter = new List<FilterSet>();
		/// <summary>
		/// ファイル除外条件
		/// </summary>
		public List<FilterSet> FileFilter
		{
			get { return this.fileFilter; }
		}

		private List<CopySet> copySettings = new List<CopySet>();
		/// <summary>
		/// コピー方向の設定
		/// </summary>
		public List<CopySet> CopySettings
		{
			get { return this.copySettings; }
		}

		/// <summary>
		/// Set by the caller before showing the dialog; an empty value makes the source pickers
		/// warn and do nothing.
		/// </summary>
		private string sourceFolder = "";
		/// <summary>
		/// 同期元フォルダ (フォルダ選択の基点)
		/// </summary>
		public string SourceFolder
		{
			get { return this.sourceFolder; }
			set { this.sourceFolder = value; }
		}

		private string targetFolder = "";
		/// <summary>
		/// 同期先フォルダ (フォルダ選択の基点)
		/// </summary>
		public string TargetFolder
		{
			get { return this.targetFolder; }
			set { this.targetFolder = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DetailSetForm()
		{
			this.InitializeComponent();
			this.ApplyFont(this);
			this.buttonDirSource.Text = Properties.Resources.mesSource + "...";
			this.buttonCopySource.Text = Properties.Resources.mesSource + "...";
			this.buttonDirTarget.Text = Properties.Resources.mesTarget + "...";
			this.buttonCopyTarget.Text = Properties.Resources.mesTarget + "...";
			// With DropDownList style and a starting index of 0, the combo boxes never report -1,
			// so Add and Update always store a valid kind or direction.
			this.comboBoxDirType.SelectedIndex = 0;
			this.comboBoxFileType.SelectedIndex = 0;
			this.comboBoxCopyDirection.SelectedIndex = 0;
		}

		/// <summary>
		/// 設定を読み込む
		/// </summary>
		/// <param name="setting">読み込む設定。リストと要素はコピーされる</param>
		public void SetSetting(SyncSetting setting)
		{
			// Each entry is rebuilt field by field, so editing a row here never changes the
			// FilterSet or CopySet objects held by the setting passed in.
			this.dirFilter.Clear();
			foreach (FilterSet filter in setting.DirFilter)
			{
				this.dirFilter.Add(new FilterSet { FilterPattern = filter.FilterPattern, FilterType = filter.FilterType });
			}
			this.fileFilter.Clear();
			foreach (FilterSet filter in setting.FileFilter)
			{
				this.fileFilter.Add(new FilterSet { FilterPattern = filter.FilterPattern, FilterType = filter.FilterType });
			}
			this.copySettings.Clear();
			foreach (CopySet copySet in setting.CopySettings)
			{
				this.copySettings.Add(new CopySet { CopyPath = copySet.CopyPath, CopyDirection = copySet.CopyDirection });
			}
			this.ShowFilters(this.listViewDir, this.comboBoxDirType, this.dirFilter, -1);
			this.ShowFilters(this.listViewFile, this.comboBoxFileType, this.fileFilter, -1);
			this.ShowCopySettings(-1);
		}

		#region 内部処理

		/// <summary>
		/// 除外条件の一覧を表示する
		/// </summary>
		/// <param name="listView">表示先</param>
		/// <param name="comboBox">種類の表示名を持つコンボボックス</param>
		/// <param name="filters">除外条件</param>
		/// <param name="selected">選択する行 (-1 で選択なし)</param>
		private void ShowFilters(ListView listView, ComboBox comboBox, List<FilterSet> filters, int selected)
		{
			// Clearing the items can raise SelectedIndexChanged with nothing selected; the
			// handlers return early on row -1, so the input boxes are left as they were.
			listView.Items.Clear();
			foreach (FilterSet filter in filters)
			{
				ListViewItem item = listView.Items.Add(filter.FilterPattern);
				item.SubItems.Add(ItemText(comboBox, filter.FilterType));
			}
			// An out-of-range index such as -1 leaves every row unselected instead of throwing.
			if (selected >= 0 && selected < listView.Items.Count)
			{
				// Selecting the row raises SelectedIndexChanged, which loads that row's values
				// back into the input boxes.
				listView.Items[selected].Selected = true;
				listView.Items[selected].EnsureVisible();
			}
		}

		/// <summary>
		/// コピー方向の一覧を表示する
		/// </summary>
		/// <param name="selected">選択する行 (-1 で選択なし)</param>
		private void ShowCopySettings(int selected)
		{
			this.listViewCopy.Items.Clear();
			foreach (CopySet copySet in this.copySettings)
			{
				ListViewItem item = this.listViewCopy.Items.Add(copySet.CopyPath);
				item.SubItems.Add(ItemText(this.comboBoxCopyDirection, copySet.CopyDirection));
			}
			if (selected >= 0 && selected < this.listViewCopy.Items.Count)
			{
				this.listViewCopy.Items[selected].Selected = true;
				this.listViewCopy.Items[selected].EnsureVisible();
			}
		}

		/// <summary>
		/// 番号に対応するコンボボックスの項目名 (範囲外は番号そのもの)
		/// </summary>
		private static string ItemText(ComboBox comboBox, int index)
		{
			if (index >= 0 && index < comboBox.Items.Count)
			{
				return comboBox.Items[index].ToString();
			}
			// A stored number outside the combo's items is shown as the number itself, so a
			// FilterType of 5 with three items shows "5".
			return index.ToString();
		}

		/// <summary>
		/// 選択行の番号 (選択なしは -1)
		/// </summary>
		private static int SelectedRow(ListView listView)
		{
			if (listView.SelectedIndices.Count == 0)
			{
				return -1;
			}
			return listView.SelectedIndices[0];
		}

		/// <summary>
		/// 選択中の除外条件を入力欄に表示する
		/// </summary>
		private static void LoadFilter(ListView listView, TextBox textBox, ComboBox comboBox, List<FilterSet> filters)
		{
			int row = SelectedRow(listView);
			if (row == -1)
			{
				return;
			}
			textBox.Text = filters[row].FilterPattern;
			// An out-of-range stored kind leaves the combo box on its previous choice rather than
			// throwing.
			if (filters[row].FilterType >= 0 && filters[row].FilterType < comboBox.Items.Count)
			{
				comboBox.SelectedIndex = filters[row].FilterType;
			}
		}

		/// <summary>
		/// 入力欄の除外条件を追加する (空のパターンは追加しない)
		/// </summary>
		private void AddFilter(ListView listView, TextBox textBox, ComboBox comboBox, List<FilterSet> filters)
		{
			// Empty patterns are ignored; duplicate patterns are accepted.
			if (textBox.Text.Length == 0)
			{
				return;
			}
			filters.Add(new FilterSet { FilterPattern = textBox.Text, FilterType = comboBox.SelectedIndex });
			// The new entry is last, so with three existing filters it lands at index 3, and that
			// row is selected.
			this.ShowFilters(listView, comboBox, filters, filters.Count - 1);
		}

		/// <summary>
		/// 選択中の除外条件を入力欄の内容に変更する
		/// </summary>
		private void UpdateFilter(ListView listView, TextBox textBox, ComboBox comboBox, List<FilterSet> filters)
		{
			int row = SelectedRow(listView);
			if (row == -1 || textBox.Text.Length == 0)
			{
				return;
			}
			// The FilterSet is changed in place; since it belongs to the dialog's copy, the
			// caller's setting is untouched until it reads the list back.
			filters[row].FilterPattern = textBox.Text;
			filters[row].FilterType = comboBox.SelectedIndex;
			this.ShowFilters(listView, comboBox, filters, row);
		}

		/// <summary>
		/// 選択中の除外条件を削除する
		/// </summary>
		private void RemoveFilter(ListView listView, ComboBox comboBox, List<FilterSet> filters)
		{
			int row = SelectedRow(listView);
			if (row == -1)
			{
				return;
			}
			filters.RemoveAt(row);
			// After removal no row is selected, but the input boxes keep the removed entry's text.
			this.ShowFilters(listView, comboBox, filters, -1);
		}

		/// <summary>
		/// 同期元または同期先の中のフォルダを選択させる
		/// </summary>
		/// <param name="source">true: 同期元、false: 同期先</param>
		/// <returns>基点からの相対パス (区切り文字で始まる)。選択しなかった時は null</returns>
		private string PickFolder(bool source)
		{
			string folder = source ? this.sourceFolder : this.targetFolder;
			if (string.IsNullOrEmpty(folder))
			{
				this.Warn(source ? Properties.Resources.mesInputSource : Properties.Resources.mesInputTarget);
				return null;
			}
			// The folder is resolved through Util.GetRealPath before checking that it exists and
			// before it becomes the browse start and comparison root.
			string root = Util.GetRealPath(folder);
			if (!Directory.Exists(root))
			{
				this.Warn(source ? Properties.Resources.mesNoSource : Properties.Resources.mesNoTarget);
				return null;
			}
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = root;
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return null;
				}
				// The root itself and folders outside it are refused. The relative path keeps the
				// leading separator, like the relative paths SyncTargets builds.
				root = root.TrimEnd(Path.DirectorySeparatorChar);
				// Trimming both paths makes "C:\Data\" and "C:\Data" compare equal.
				string picked = dialog.SelectedPath.TrimEnd(Path.DirectorySeparatorChar);
				// Appending the separator rejects the root itself and siblings with the same
				// prefix, such as "C:\Data2" under root "C:\Data". The compare ignores case.
				if (!picked.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
				{
					this.Warn(source ? Properties.Resources.mesSpecifySource : Properties.Resources.mesSpecifyTarget);
					return null;
				}
				// For root "C:\Data" and picked "C:\Data\logs\old" the result is "\logs\old".
				return picked.Substring(root.Length);
			}
		}

		/// <summary>
		/// 警告を表示する
		/// </summary>
		private void Warn(string message)
		{
			// Every warning uses the mesError resource as its title and is owned by this dialog,
			// so it stays in front of it.
			MessageBox.Show(this, message, Properties.Resources.mesError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		#endregion

		#region イベント処理

		private void ListViewDir_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadFilter(this.listViewDir, this.textBoxDir, this.comboBoxDirType, this.dirFilter);
		}

		private void ButtonDirAdd_Click(object sender, EventArgs e)
		{
			this.AddFilter(this.listViewDir, this.textBoxDir, this.comboBoxDirType, this.dirFilter);
		}

		private void ButtonDirUpdate_Click(object sender, EventArgs e)
		{
			this.UpdateFilter(this.listViewDir, this.textBoxDir, this.comboBoxDirType, this.dirFilter);
		}

		private void ButtonDirRemove_Click(object sender, EventArgs e)
		{
			this.RemoveFilter(this.listViewDir, this.comboBoxDirType, this.dirFilter);
		}

		/// <summary>
		/// 同期元からフォルダ除外条件のフォルダを選択する
		/// </summary>
		private void ButtonDirSource_Click(object sender, EventArgs e)
		{
			this.PickDirFilter(true);
		}

		/// <summary>
		/// 同期先からフォルダ除外条件のフォルダを選択する
		/// </summary>
		private void ButtonDirTarget_Click(object sender, EventArgs e)
		{
			this.PickDirFilter(false);
		}

		/// <summary>
		/// The picked path only fills the input boxes; the user still has to press Add or Update to
		/// store it.
		/// </summary>
		private void PickDirFilter(bool source)
		{
			string path = this.PickFolder(source);
			if (path == null)
			{
				return;
			}
			// A picked folder is one exact path.
			this.textBoxDir.Text = path;
			// The kind is switched to the combo index of FilterType.PlaneText, so the path is not
			// read as a wildcard or regular expression.
			this.comboBoxDirType.SelectedIndex = (int)MulSync.FilterType.PlaneText;
		}

		private void ListViewFile_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadFilter(this.listViewFile, this.textBoxFile, this.comboBoxFileType, this.fileFilter);
		}

		private void ButtonFileAdd_Click(object sender, EventArgs e)
		{
			this.AddFilter(this.listViewFile, this.textBoxFile, this.comboBoxFileType, this.fileFilter);
		}

		private void ButtonFileUpdate_Click(object sender, EventArgs e)
		{
			this.UpdateFilter(this.listViewFile, this.textBoxFile, this.comboBoxFileType, this.fileFilter);
		}

		private void ButtonFileRemove_Click(object sender, EventArgs e)
		{
			this.RemoveFilter(this.listViewFile, this.comboBoxFileType, this.fileFilter);
		}

		private void ListViewCopy_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Mirrors LoadFilter for copy entries: no selection does nothing, and an out-of-range
			// direction keeps the combo's current choice.
			int row = SelectedRow(this.listViewCopy);
			if (row == -1)
			{
				return;
			}
			this.textBoxCopy.Text = this.copySettings[row].CopyPath;
			if (this.copySettings[row].CopyDirection >= 0 && this.copySettings[row].CopyDirection < this.comboBoxCopyDirection.Items.Count)
			{
				this.comboBoxCopyDirection.SelectedIndex = this.copySettings[row].CopyDirection;
			}
		}

		private void ButtonCopyAdd_Click(object sender, EventArgs e)
		{
			// As with filters, an empty path is ignored and duplicate paths are allowed.
			if (this.textBoxCopy.Text.Length == 0)
			{
				return;
			}
			this.copySettings.Add(new CopySet { CopyPath = this.textBoxCopy.Text, CopyDirection = this.comboBoxCopyDirection.SelectedIndex });
			// Selects the appended row, which reloads it into the input boxes.
			this.ShowCopySettings(this.copySettings.Count - 1);
		}

		private void ButtonCopyUpdate_Click(object sender, EventArgs e)
		{
			int row = SelectedRow(this.listViewCopy);
			if (row == -1 || this.textBoxCopy.Text.Length == 0)
			{
				return;
			}
			// Changes the dialog's own CopySet in place.
			this.copySettings[row].CopyPath = this.textBoxCopy.Text;
			this.copySettings[row].CopyDirection = this.comboBoxCopyDirection.SelectedIndex;
			this.ShowCopySettings(row);
		}

		private void ButtonCopyRemove_Click(object sender, EventArgs e)
		{
			int row = SelectedRow(this.listViewCopy);
			if (row == -1)
			{
				return;
			}
			this.copySettings.RemoveAt(row);
			// Leaves the list with no selection; the text box keeps the removed path.
			this.ShowCopySettings(-1);
		}

		/// <summary>
		/// 同期元からコピー方向を設定するフォルダを選択する
		/// </summary>
		private void ButtonCopySource_Click(object sender, EventArgs e)
		{
			// Unlike the folder-exclusion pickers, these only set the path and keep the chosen
			// direction.
			string path = this.PickFolder(true);
			if (path != null)
			{
				this.textBoxCopy.Text = path;
			}
		}

		/// <summary>
		/// 同期先からコピー方向を設定するフォルダを選択する
		/// </summary>
		private void ButtonCopyTarget_Click(object sender, EventArgs e)
		{
			string path = this.PickFolder(false);
			if (path != null)
			{
				this.textBoxCopy.Text = path;
			}
		}

		/// <summary>
		/// 表示時処理 (モニタの DPI に合わせる)
		/// </summary>
		private void DetailSetForm_Shown(object sender, EventArgs e)
		{
			// Reads the DPI of the monitor the form is on once it is shown.
			this.dpiNew = Views.ViewCommon.GetDpi(this);
			// A zero dpiOld skips scaling; otherwise the form and its controls are scaled by the
			// new-to-old ratio and the font is applied again.
			if (this.dpiOld != 0)
			{
				float ratio = this.dpiNew / this.dpiOld;
				this.Scale(new SizeF(ratio, ratio));
				this.ApplyFont(this);
			}
			// Storing the current DPI makes the next Shown event scale relative to this one
			// instead of the first.
			this.dpiOld = this.dpiNew;
		}

		#endregion
	}
}
