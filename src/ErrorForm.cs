using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// エラー報告フォーム
	/// </summary>
	/// <remarks>
	/// Lists the items the synchronization could not handle. AddItem runs on the copy worker's
	/// thread, so the rows are kept and the list is filled when the form loads.
	/// </remarks>
	public partial class ErrorForm : BaseForm
	{
		/// <summary>失敗した項目</summary>
		private readonly List<string[]> rows = new List<string[]>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ErrorForm()
		{
			this.InitializeComponent();
			this.Text = Properties.Resources.mesErrorReportTitle;
			this.columnHeaderSource.Text = Properties.Resources.mesSource;
			this.columnHeaderTarget.Text = Properties.Resources.mesTarget;
			this.ApplyFont(this);
		}

		/// <summary>
		/// 失敗した項目を追加する
		/// </summary>
		/// <param name="fileFrom">同期元</param>
		/// <param name="direction">動作</param>
		/// <param name="fileTo">同期先</param>
		public void AddItem(string fileFrom, SyncAction direction, string fileTo)
		{
			string action;
			// The same texts as the action column of the main list.
			switch (direction)
			{
				case SyncAction.ToSource:
				case SyncAction.CreateSource:
					action = Properties.Resources.mesToFrom;
					break;
				case SyncAction.ToDestination:
				case SyncAction.CreateDestination:
					action = Properties.Resources.mesFromTo;
					break;
				case SyncAction.Confrict:
					action = Properties.Resources.mesConfrict;
					break;
				case SyncAction.Delete:
					action = Properties.Resources.mesDelete;
					break;
				default:
					action = Properties.Resources.mesKeep;
					break;
			}
			this.rows.Add(new string[] { fileFrom, action, fileTo });
		}

		#region イベント処理

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void ErrorFormLoad(object sender, EventArgs e)
		{
			this.listViewErrors.BeginUpdate();
			this.listViewErrors.Items.Clear();
			foreach (string[] row in this.rows)
			{
				this.listViewErrors.Items.Add(new ListViewItem(row));
			}
			this.listViewErrors.EndUpdate();
		}

		#endregion
	}
}
