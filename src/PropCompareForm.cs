using System;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// プロパティ比較フォーム
	/// </summary>
	/// <remarks>
	/// Shows the name, path, size, last write time and attributes of both sides of a row. Either
	/// side may be missing.
	/// </remarks>
	public partial class PropCompareForm : BaseForm
	{
		#region プロパティ

		/// <summary>同期元の情報、無い時は null</summary>
		public FileItem InfoFrom { get; set; }

		/// <summary>同期先の情報、無い時は null</summary>
		public FileItem InfoTo { get; set; }

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PropCompareForm()
		{
			this.InitializeComponent();
			this.columnHeaderSource.Text = Properties.Resources.mesSource;
			this.columnHeaderTarget.Text = Properties.Resources.mesTarget;
			this.ApplyFont(this);
		}

		/// <summary>
		/// 項目ごとの値を返す
		/// </summary>
		/// <param name="info">ファイル情報</param>
		/// <param name="missing">無い時の表示</param>
		/// <returns>名前、パス、サイズ、更新日時、属性</returns>
		private static string[] Describe(FileItem info, string missing)
		{
			if (info == null)
			{
				return new string[] { missing, "", "", "", "" };
			}
			long time = ((long)info.ftLastWriteTime.dwHighDateTime << 32) | (uint)info.ftLastWriteTime.dwLowDateTime;
			return new string[] {
				info.fileName,
				info.fullName,
				info.isFile ? info.FileSize.ToString("N0") : "",
				DateTime.FromFileTimeUtc(time).ToLocalTime().ToString(),
				((System.IO.FileAttributes)info.attribute).ToString(),
			};
		}

		#region イベント処理

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void PropCompareFormLoad(object sender, EventArgs e)
		{
			string[] names = { "Name", "Path", "Size", "Last write time", "Attributes" };
			string[] from = Describe(this.InfoFrom, Properties.Resources.mesNoSource);
			string[] to = Describe(this.InfoTo, Properties.Resources.mesNoTarget);
			this.listViewCompare.BeginUpdate();
			for (int i = 0; i < names.Length; i++)
			{
				this.listViewCompare.Items.Add(new ListViewItem(new string[] { names[i], from[i], to[i] }));
			}
			this.listViewCompare.EndUpdate();
			this.listViewCompare.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		#endregion
	}
}
