/*
 * A small form with a label, a progress bar and a stop button, shown while a background job runs.
 * The caller assigns TargetProc and Worker before the button can be used, because pressing it sets
 * the target's Aborted flag and requests cancellation of the worker. The form refuses to maximize
 * and, besides BaseForm's DPI handling, reapplies its font whenever a DPI change arrives.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// 確認フォーム
	/// </summary>
	/// <history>
	/// 2011-04-27 新規作成
	/// 2015-12-23 メソッド定義
	/// 2018-03-11 masc.dllとMasTake.exe
	/// 2018-04-13 Dispose
	/// </history>
	public partial class CheckForm : BaseForm
	{
		#region プロパティ

		private SyncTargets targetProc;
		/// <summary>
		/// Must be set before the stop button is clicked, because the click writes Aborted through
		/// it.
		/// </summary>
		internal SyncTargets TargetProc
		{
			get { return this.targetProc; }
			set { this.targetProc = value; }
		}

		private BackgroundWorker worker;
		public BackgroundWorker Worker
		{
			get { return this.worker; }
			set { this.worker = value; }
		}

		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CheckForm()
		{
			this.InitializeComponent();
			this.ApplyFont(this);
		}

	protected override void WndProc(ref Message m)
		{
			// 最大化の抑制
			// https://social.msdn.microsoft.com/Forums/vstudio/en-US/412d6318-95e6-4531-8651-02a1b96c8b81/prevent-form-resize-on-maximize
			if (m.Msg == Win32.WM_SYSCOMMAND)
			{
				// The low four bits of a WM_SYSCOMMAND wParam are used by the system, so they are
				// masked off before comparing. Returning early keeps the message from base
				// handling, so the window never maximizes.
				long command = m.WParam.ToInt64() & 0xfff0;
				if (command == Win32.SC_MAXIMIZE)
				{
					return;
				}
			}
			base.WndProc(ref m);			
			// BaseForm.WndProc has already rescaled if the DPI really changed. This reapplies the
			// font for every DPI message, including one that repeats the same DPI.
			if (m.Msg == Win32.WM_DPICHANGED)
			{
				this.ApplyFont(this);
				this.dpiOld = this.dpiNew;
			}
		}

		#region イベント処理

		/// <summary>
		/// 中断ボタン押下処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void Button1_Click(object sender, EventArgs e)
		{
			// Both flags are set. The job can stop through either one, and CancelAsync requires
			// the worker to allow cancellation.
			this.targetProc.Aborted = true;
			this.worker.CancelAsync();
		}

		/// <summary>
		/// フォームロード時処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		private void CheckFormLoad(object sender, EventArgs e)
		{
			Util.AdjustLeftTop(this);
		}
		#endregion

		private void CheckForm_Shown(object sender, EventArgs e)
		{
			dpiNew = Views.ViewCommon.GetDpi(this);
			// The scale ratio is 1 when the DPI has not changed since Load, so in that case only
			// the font is reapplied.
			if (dpiOld != 0)
			{
				float ratio = dpiNew / dpiOld;
				this.Scale(new SizeF(ratio, ratio));
				this.ApplyFont(this);
			}
			dpiOld = dpiNew;
		}
	}
}
