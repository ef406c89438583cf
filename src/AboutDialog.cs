/*
 * A fixed-size dialog that shows the runtime version, a link that opens a web page, and a label
 * that starts in the background colour and is revealed by clicking it. It also keeps its layout
 * and fonts in step with the window's DPI. dpiOld holds the DPI the layout was last scaled for.
 * Load seeds it from the form's auto-scale dimensions, Shown rescales from it to the window's
 * actual DPI, and WM_DPICHANGED does the same after later moves. Fonts are rebuilt in pixels by
 * CreateFont for whatever DPI is current.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MulSync
{
	/// <summary>
	/// バージョン情報ダイアログ
	/// </summary>
	/// <history>
    /// 2011-11-14 新規作成
	/// 2015-12-23 Dispose対応
	/// 2012-12-23, 2016-12-23 DispOse対応
	/// 2019-01-20 リンク先変更
	/// </history>
	public partial class AboutDialog : Form
    {
        /// <summary>
        /// Counts clicks on label4. It is reset to zero on every second click, so the label
        /// alternates between two texts.
        /// </summary>
        int clickCount;
		protected float dpiOld = 96f;
		protected float dpiNew = 96f;
        
        public AboutDialog()
		{
            dpiOld = Views.ViewCommon.GetDpi(this);
            dpiNew = Views.ViewCommon.GetDpi(this);
            InitializeComponent();
            clickCount = 0;
        }

		void ApplyFontAll(Control targetControl)
		{
			// 再起処理しているので、こちらで初期化する
			dpiNew = Views.ViewCommon.GetDpi(this);

			// CreateFont converts the point size at the new DPI, which alone scales the font.
			if (!targetControl.HasChildren)
			{
				// A control with no children gets its own font rebuilt. For a parent, only its
				// children are changed here, so the form's own font is left as it was.
				targetControl.Font = this.CreateFont(targetControl.Font.Name, targetControl.Font.SizeInPoints, targetControl.Font.Style);
				return;
			}

			foreach (Control childControl in targetControl.Controls)
			{
				childControl.Font = this.CreateFont(childControl.Font.Name, childControl.Font.SizeInPoints, childControl.Font.Style);
				if (childControl.HasChildren)
				{
					this.ApplyFontAll(childControl);
				}
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// DPI変更チェック
			if (m.Msg == Win32.WM_DPICHANGED)
			{
				this.dpiNew = Views.ViewCommon.GetDpi(this);
				if ((this.dpiOld != 0) && (this.dpiOld != this.dpiNew))
				{
					// Example: moving from a 96 DPI screen to a 144 DPI screen gives a ratio of
					// 1.5. Scale then grows sizes and positions by half, after the fonts have been
					// rebuilt.
					float ratio = this.dpiNew / this.dpiOld;
					this.ApplyFontAll(this);
					this.Scale(new SizeF(ratio, ratio));
				}
				// This runs even when the DPI did not change, so the next message is always
				// compared with the last DPI that was seen.
				this.dpiOld = this.dpiNew;
			}
		}

		void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.author-site.example/");
        }

        void label4_Click(object sender, EventArgs e)
        {
            // The label starts in SystemColors.Control, so it is drawn in the form's background
            // colour until it is first clicked.
            label4.ForeColor = SystemColors.ControlText;
            clickCount++;
            switch (clickCount)
            {
                case 0:
                case 1:
                    {
                        label4.Text = "(Hoshino)";
                        label4.Font = new Font("Arial", 9.75f, FontStyle.Regular);
                        break;
                    }
                case 2:
                    {
                        clickCount = 0;
                        label4.Text = "(Not Hoshino)";
                        label4.Font = new Font("Arial", 9.75f, FontStyle.Regular);
                        break;
                    }
                case 3:
                    break;
                default:
                    break;
            }
        }
        
        void AboutDialogLoad(object sender, EventArgs e)
        {
			// With AutoScaleMode.Dpi this height is the DPI the form was laid out for. Shown
			// compares it with the window's real DPI.
			this.dpiOld = this.CurrentAutoScaleDimensions.Height;
			this.dpiNew = this.dpiOld;
			// CLR Version
			labelCLRVersion.Text = RuntimeEnvironment.GetSystemVersion();

			Util.Centering(this.Owner, this);

		}

		private void AboutDialog_Shown(object sender, EventArgs e)
		{
			this.dpiNew = Views.ViewCommon.GetDpi(this);
			// Unlike WndProc, this scales and rebuilds fonts even when the two DPIs are equal. In
			// that case the ratio is 1, so only the fonts are refreshed.
			if (this.dpiOld != 0)
			{
				float ratio = this.dpiNew / this.dpiOld;
				this.Scale(new SizeF(ratio, ratio));
				this.dpiOld = this.dpiNew;
				this.ApplyFontAll(this);
			}
			this.dpiOld = this.dpiNew;
		}

		protected Font CreateFont(string name, float emSize, FontStyle style)
		{
			this.dpiNew = Views.ViewCommon.GetDpi(this);
			// Converts points to pixels at the current DPI. Example: 9 pt at 96 DPI gives 9 × 96 /
			// 72 = 12 px, and at 144 DPI it gives 18 px.
			return new Font(name, emSize * this.dpiNew / 72f, style, GraphicsUnit.Pixel);
		}
	}
}
