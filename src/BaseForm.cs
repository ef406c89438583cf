/*
 * A form base class that picks a UI font for the running culture and rescales the form when
 * Windows reports a DPI change. dpiOld is the DPI the layout was last scaled for: OnLoad seeds it,
 * and WndProc replaces it after each change. ApplyFont first chooses UpgradedFont by checking the
 * installed font families, then assigns that one Font instance to every descendant control.
 * Derived forms call ApplyFont themselves after InitializeComponent.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// ベースフォーム
/// </summary>
/// <history>
/// 製版
/// 2012-12-23, 2016-12-23 Dispose対応
/// 2016-02-05 BaseFormとして昇格
/// </history>
namespace MulSync
{
    public class BaseForm : Form
    {
        /// <summary>
        /// The single Font shared by every control that ApplyFontAll reaches. It stays null until
        /// FindBetterFont has run.
        /// </summary>
        protected Font UpgradedFont { get; set; }
		protected float dpiOld = 96f;
		protected float dpiNew = 96f;

		public BaseForm()
        {
			// These start-up values are replaced in OnLoad by the form's auto-scale DPI.
			dpiOld = Views.ViewCommon.GetDpi(this);
			dpiNew = Views.ViewCommon.GetDpi(this);
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// DPI変更チェック
			if (m.Msg == Win32.WM_DPICHANGED)
			{
				this.dpiNew = Views.ViewCommon.GetDpi(this);
				// Scale resizes every control in one call. The font is then rebuilt for the new
				// DPI and applied, and later changes are scaled relative to this DPI.
				if ((this.dpiOld != 0) && (this.dpiOld != this.dpiNew))
				{
					// ここにforで各コントロールのScaleを呼ぶことも可能だが衝撃がある
					// それをフォーム全体で出来る
					float ratio = this.dpiNew / this.dpiOld;
					this.Scale(new SizeF(ratio, ratio));
					this.ApplyFont(this);
					this.dpiOld = this.dpiNew;
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// With AutoScaleMode.Dpi this is the DPI the layout was built for, which is the
			// baseline for later scaling.
			this.dpiOld = this.CurrentAutoScaleDimensions.Height;
			this.dpiNew = this.dpiOld;
		}


		protected void FindBetterFont()
        { 
			// Only the exact culture name "ja-JP" picks the Japanese list. Every other culture
			// takes the English path.
			if(AppMain.RunningCulture == "ja-JP")
			{
				FindBetterFontJp();
				return;
			}
			FindBetterFontEn();
		}

		protected void ApplyFont(Control targetControl)
		{
			FindBetterFont();
			ApplyFontAll(targetControl);
		}
			

		/// <summary>
		/// Descendants receive the same UpgradedFont object. The form itself is only assigned when
		/// it has no children.
		/// </summary>
		void ApplyFontAll(Control targetControl)
		{
			if (!targetControl.HasChildren)
			{
				targetControl.Font = this.UpgradedFont;
				return;
			}

			foreach (Control childControl in targetControl.Controls)
			{
				childControl.Font = this.UpgradedFont;
				if (childControl.HasChildren)
				{
					this.ApplyFontAll(childControl);
				}
			}
		}

		void FindBetterFontJp()
        {
			InstalledFontCollection installedFontCollection = new InstalledFontCollection();

			// 游ゴシック Meduim
			FontFamily[] fontFamilies = installedFontCollection.Families;
			installedFontCollection.Dispose();

			// Families are tried in a fixed order, and the first one installed wins. If none of
			// the three is installed, the fallback family is used by name without checking that it
			// exists.
			var targetFamily = fontFamilies.Where(f => f.Name == "游ゴシック Medium").ToArray();
			if (targetFamily.Length != 0)
			{
				this.UpgradedFont = CreateFont(targetFamily[0].Name, 9.0f); // 既定
				return;
			}
			targetFamily = fontFamilies.Where(f => f.Name == "游ゴシック").ToArray();
			if (targetFamily.Length != 0)
			{
				this.UpgradedFont = CreateFont(targetFamily[0].Name, 9.0f); // 既定
				return;
			}
			targetFamily = fontFamilies.Where(f => f.Name == "メイリオ").ToArray();
			if (targetFamily.Length != 0)
			{
				this.UpgradedFont = CreateFont(targetFamily[0].Name, 9.0f); // 既定
				return;
			}
			// 決定打がないfallback
			this.UpgradedFont = CreateFont("MS UI Gothic", 9.0f);
		}

        void FindBetterFontEn()
        { 
			InstalledFontCollection installedFontCollection = new InstalledFontCollection();

			// Only one family is looked for. If it is missing, a fixed monospaced family is named
			// instead.
			var targetFamily = installedFontCollection.Families.Where(f => f.Name == "Segoe UI").ToArray();
			installedFontCollection.Dispose();

			if (targetFamily.Length != 0)
			{
				this.UpgradedFont = CreateFont(targetFamily[0].Name, 9.0f); // 既定
				return;
			}
			// 決定打がないfallback
			this.UpgradedFont = CreateFont("Courier New", 9.0f);
		}

		protected Font CreateFont(string name, float emSize)
		{
			this.dpiNew = Views.ViewCommon.GetDpi(this);
			// Points are converted to pixels. Example: the 9 pt default becomes 12 px at 96 DPI
			// and 15 px at 120 DPI.
			return new Font(name, emSize * this.dpiNew / 72f, GraphicsUnit.Pixel);
		}

	}
}
