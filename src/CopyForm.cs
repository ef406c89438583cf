using System;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// 同期中フォーム
	/// </summary>
	/// <remarks>
	/// Modeless progress dialog shown while CopyProc runs; its stop button ends the copy.
	/// </remarks>
	public partial class CopyForm : BaseForm
	{
		#region プロパティ

		private CopyProc copyProc;
		internal CopyProc CopyProc
		{
			get { return this.copyProc; }
			set { this.copyProc = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CopyForm()
		{
			this.InitializeComponent();
			this.Text = "MulSync";
			this.ApplyFont(this);
		}

		#region イベント処理

		/// <summary>
		/// 中断ボタン押下処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void ButtonStop_Click(object sender, EventArgs e)
		{
			// The abort flag ends the copy loop with break, the cancellation request with return.
			this.copyProc.Aborted = true;
			this.copyProc.Worker.CancelAsync();
		}

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void CopyFormLoad(object sender, EventArgs e)
		{
			Util.AdjustLeftTop(this);
		}

		#endregion
	}
}
