using System;
using System.ComponentModel;

namespace MulSync
{
	/// <summary>
	/// ファイルのプロパティダイアログ
	/// </summary>
	/// <remarks>
	/// Asks the shell to show its properties dialog for a file or folder.
	/// </remarks>
	public class FilePropertyDialog
	{
		/// <summary>オーナーウィンドウ</summary>
		public IntPtr Handle { get; set; }

		/// <summary>
		/// プロパティダイアログを表示する
		/// </summary>
		/// <param name="path">ファイル名</param>
		public void ShowDialog(string path)
		{
			Win32.SHELLEXECUTEINFO info = new Win32.SHELLEXECUTEINFO();
			info.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(info);
			info.fMask = Win32.SEE_MASK_INVOKEIDLIST;
			info.hwnd = this.Handle;
			info.lpVerb = "properties";
			info.lpFile = path;
			info.nShow = Win32.SW_SHOW;
			if (!Win32.ShellExecuteEx(ref info))
			{
				throw new Win32Exception(Win32.GetLastError());
			}
		}
	}
}
