/*
 * Carries out a prepared list of sync actions on the file system, run as a BackgroundWorker DoWork
 * handler. Before Run, the caller sets Targets, Worker, Trace and ErrorReportForm, plus options
 * such as UseTrash and StopOnFirstError. Run resets its counters and calls SolveConfrict to turn
 * off entries under a missing side of a conflict. It then walks the list in order and applies each
 * item's Direction: it replaces one side with the other, creates a directory, or deletes both
 * sides. Deletions go through DirectoryDelete and FileDelete, which clear attributes first and
 * then either delete directly or send the item to the recycle bin through TrashItem.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace MulSync
{
	/// <summary>
	/// ファイルコピー処理クラス
	/// </summary>
	/// <history>
	/// 2011-04-27 新規作成
	/// 2011-08-31 フォルダコピー対応
	/// 2012-11-18 ファイル属性が設定できない不具合修正
	/// 2013-05-29 ファイル属性対応
	/// 2013-11-27 take.exeから*.cs化
	/// 2013-12-01 take.exeから*.cs化
	/// 2013-12-01 シンボリックリンク無視オプション消去
	/// 2014-04-04 比較オプション関連消去
	/// 2018-03-11 ProgressForm分離
	/// 2017-11-19 sourceとdestinationのアクセス権比較
	/// 2018-04-13 バグ修正
	/// 2019-10-26 ビルドエラー対応
	/// 2020-01-05 同期元と同期先削除で例外が発生する不具合対応
	/// 2020-01-18 停止ボタン処理修正
	/// 2020-02-09 削除時にアトリビュート変更
	/// </history>
	internal class CopyProc
	{
		/// <summary>
		/// Run writes every failed item to this source, so it must be set before any item can fail.
		/// </summary>
		public TraceSource Trace { get; set; }
		internal List<SyncTargetItem> Targets
		{
			get { return this.targets; }
			set { this.targets = value; }
		}
		/// <summary>
		/// Holds only the most recent failure. Each error overwrites it, and it is empty when no
		/// item failed.
		/// </summary>
		public string ErrorMessage { get { return this.errorMessage; } }
		public bool CopyResult
		{
			get { return this.copyResult; }
			set { this.copyResult = value; }
		}
		/// <summary>
		/// Run clears this at the start. Setting it during a run stops the loop before the next
		/// item and skips the final 100 percent report.
		/// </summary>
		public bool Aborted
		{
			get { return this.aborted; }
			set { this.aborted = value; }
		}

		public int Progress
		{
			get { return this.progress; }
			set { this.progress = value; }
		}

		/// <summary>
		/// Write-only. Run passes each failed item's names and direction to this form, so it must
		/// be set before Run.
		/// </summary>
		public ErrorForm ErrorReportForm
		{
			set { this.errorReportForm = value; }
		}

		/// <summary>
		/// When true, the first failure ends the loop. Items after it are neither attempted nor
		/// counted.
		/// </summary>
		public bool StopOnFirstError
		{
			get { return this.stopOnFirstError; }
			set { this.stopOnFirstError = value; }
		}

		/// <summary>コピーした数</summary>
		public int CopiedCount { get; set; }

		/// <summary>コピー出来ない数</summary>
		public int CopyErrorCount { get; set; }

		/// <summary>ごみ箱使用</summary>
		public bool UseTrash { get; set; }

		/// <summary>プログレスウィンドウ</summary>
		public IntPtr ProgressWindowHandle { get; set; }

		/// <summary>
		/// Run calls ReportProgress on this worker, so it must have WorkerReportsProgress enabled.
		/// It also polls CancellationPending before each item.
		/// </summary>
		public BackgroundWorker Worker
		{
			get { return this.worker; }
			set { this.worker = value; }
		}

		/// <summary>
		/// メイン処理
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント引数</param>
		public void Run(object sender, DoWorkEventArgs e)
		{
			// 変数初期化
			this.aborted = false;
			this.errorMessage = "";
			this.copyResult = true;
			this.progress = 0;

			// The count is read once. SolveConfrict only changes Direction values and never adds
			// or removes items.
			int maxIndex = this.targets.Count;
			this.CopiedCount = 0;
			this.CopyErrorCount = 0;

			// 競合した際にディレクトリによる削除を止める
			this.SolveConfrict();

			for (int i = 0; i < maxIndex; i++)
			{
				// Aborted breaks out of the loop. Cancellation, checked next, returns at once, so
				// no final progress report is sent.
				if (this.aborted)
				{
					break;
				}

				// キャンセル判定
				if (this.worker.CancellationPending) { return; }

				try
				{
					// Directions with no case here, such as NoAction and Confrict, do nothing but
					// are still counted in CopiedCount.
					switch (this.targets[i].Direction)
					{
						// The PathFrom side is removed first and then rebuilt from PathTo. For a
						// directory, only the folder itself is created, with PathTo's attributes.
						case SyncAction.ToSource:
							// コピーの場合
							// コピー元をコピー先にする
							// まず削除してから
							// 削除または作成
							if (!this.targets[i].FromIsFile)
							{
								// ディレクトリ削除処理
								if (Directory.Exists(this.targets[i].PathFrom))
								{
									DirectoryDelete(this.targets[i].PathFrom);
								}
							}
							else
							{
								if (File.Exists(this.targets[i].PathFrom))
								{
									FileDelete(this.targets[i].PathFrom);
								}
							}
							if (this.targets[i].ToIsFile)
							{
								File.Copy(this.targets[i].PathTo, this.targets[i].PathFrom, true);
							}
							else
							{
								// ディレクトリ作成処理
								DirectoryInfo dirino = new DirectoryInfo(this.targets[i].PathFrom);
								dirino.Create();
								this.SetDirectoryAttribute(dirino, this.targets[i].InfoTo.attribute);
							}
							break;
						// This mirrors ToSource with the roles swapped: PathTo is cleared and then
						// rebuilt from PathFrom.
						case SyncAction.ToDestination:
							// コピーの場合
							// コピー先をコピー元にする
							// まず削除してから
							// 削除または作成
							if (!this.targets[i].ToIsFile)
							{
								// ディレクトリ削除処理
								if (Directory.Exists(this.targets[i].PathTo))
								{
									DirectoryDelete(this.targets[i].PathTo);
								}
							}
							else
							{
								if (File.Exists(this.targets[i].PathTo))
								{
									FileDelete(this.targets[i].PathTo);
								}
							}
							if (this.targets[i].FromIsFile)
							{
								File.Copy(this.targets[i].PathFrom, this.targets[i].PathTo, true);
							}
							else
							{
								// ディレクトリ作成処理
								DirectoryInfo dirinf = new DirectoryInfo(this.targets[i].PathTo);
								dirinf.Create();
								this.SetDirectoryAttribute(dirinf, this.targets[i].InfoFrom.attribute);
							}
							break;

						// Create does nothing if the folder already exists. The attributes are
						// still copied from the other side.
						case SyncAction.CreateSource:
							{
								DirectoryInfo dirino = new DirectoryInfo(this.targets[i].PathFrom);
								dirino.Create();
								this.SetDirectoryAttribute(dirino, this.targets[i].InfoTo.attribute);
								break;
							}
						case SyncAction.CreateDestination:
							{
								DirectoryInfo dirino = new DirectoryInfo(this.targets[i].PathTo);
								dirino.Create();
								this.SetDirectoryAttribute(dirino, this.targets[i].InfoFrom.attribute);
								break;
							}
						// Each side is deleted only when its file name is not empty. FromIsFile or
						// ToIsFile chooses between a file delete and a directory delete.
						case SyncAction.Delete:
							if (!String.IsNullOrEmpty(this.targets[i].FileFrom))
							{
								if (this.targets[i].FromIsFile)
								{
									if (File.Exists(this.targets[i].PathFrom))
									{
										FileDelete(this.targets[i].PathFrom);
									}
								}
								else
								{
									if (Directory.Exists(this.targets[i].PathFrom))
									{
										DirectoryDelete(this.targets[i].PathFrom);
									}
								}
							}

							if (!String.IsNullOrEmpty(this.targets[i].FileTo))
							{
								if (this.targets[i].ToIsFile)
								{
									if (File.Exists(this.targets[i].PathTo))
									{
										FileDelete(this.targets[i].PathTo);
									}
								}
								else
								{
									if (Directory.Exists(this.targets[i].PathTo))
									{
										DirectoryDelete(this.targets[i].PathTo);
									}
								}
							}
							break;
					}
					// Every item that finishes without an exception is counted here, whether or
					// not it changed anything.
					this.CopiedCount++;
				}
				catch (Exception exc)
				{
					this.CopyErrorCount++;
					// The message has a source line, a destination line when FileTo is set, and
					// the exception text, joined by newlines.
					errorMessage = this.targets[i].FileFrom != null ? "同期元：" + this.targets[i].FileFrom : "";
					if (this.targets[i].FileTo != null) { errorMessage += "\n同期先：" + this.targets[i].FileTo; }
					errorMessage += "\n原因：" + exc.Message;
					this.Trace.TraceEvent(TraceEventType.Verbose, 5, "File copy error : " + this.errorMessage);
					this.errorReportForm.AddItem(this.targets[i].FileFrom, this.targets[i].Direction, this.targets[i].FileTo);
					this.copyResult = false;
					// Breaking here leaves copyResult false, so the closing 100 percent report is
					// skipped.
					if (stopOnFirstError)
					{
						break;
					}
				}
				// The index is read before it is incremented. With 4 items, the reports after each
				// item are 0, 25, 50 and 75. Only the block below reports 100.
				this.progress = i * 100 / maxIndex;
				this.worker.ReportProgress(this.progress);
			}
			// 100 percent is reported only when every item succeeded and nothing aborted the run.
			if (copyResult && !this.aborted)
			{
				this.progress = 100;
				this.worker.ReportProgress(this.progress);
			}
		}

		/// <summary>
		/// ごみ箱使用時の処理
		/// </summary>
		/// <param name_="itemName">アイテム名</param>
		private void TrashItem(string itemName)
		{
			// pFrom must be a list ended by two NUL characters. FOF_ALLOWUNDO sends the item to
			// the recycle bin, and the other flags suppress confirmation, error and progress
			// dialogs. The progress window is their owner.
			var fileopstruct = new Win32.SHFILEOPSTRUCT();
			fileopstruct.hwnd = this.ProgressWindowHandle;
			fileopstruct.wFunc = Win32.FO_DELETE;
			fileopstruct.pFrom = itemName + '\0' + '\0';
			fileopstruct.pTo = null;
			fileopstruct.fFlags = Win32.FOF_ALLOWUNDO | Win32.FOF_NOCONFIRMATION | Win32.FOF_NOERRORUI | Win32.FOF_SILENT;
			fileopstruct.fAnyOperationsAborted = true;
			fileopstruct.hNameMappings = IntPtr.Zero;
			fileopstruct.lpszProgressTitle = String.Empty;
			// With the error UI suppressed, a failure is known only from the result, which is
			// thrown so that the item counts as failed.
			int result = Win32.SHFileOperation(ref fileopstruct);
			if (result != 0)
			{
				throw new Win32Exception(result);
			}
		}

		#region ファイル/フォルダ削除系

		/// <summary>
		/// ディレクトリ削除処理
		/// </summary>
		/// <param name="dirName">ディレクトリ名</param>
		private void DirectoryDelete(string dirName)
		{
			DirectoryInfo dirinf = new DirectoryInfo(dirName);
			// Contents are removed one by one so each file passes through FileDelete's attribute
			// reset and the recycle bin choice. A junction or symbolic link is removed itself,
			// without entering the folder it points to.
			bool isLink = (dirinf.Attributes & FileAttributes.ReparsePoint) != 0;
			foreach (FileSystemInfo fsi in isLink ? new FileSystemInfo[0] : dirinf.GetFileSystemInfos())
			{
				// Subfolders are handled recursively and files go through FileDelete, so the
				// folder is empty before it is deleted itself.
				if ((fsi.Attributes & FileAttributes.Directory) != 0)
				{
					DirectoryDelete(fsi.FullName);
				}
				else
				{
					FileDelete(fsi.FullName);
				}
			}

			try
			{
				// Leaving only the Directory bit clears ReadOnly, Hidden and System before
				// deletion. A failure here is ignored, and the delete is still attempted.
				dirinf.Attributes = FileAttributes.Directory;
			}
			catch (Exception)
			{
				// スルー
			}

			if (this.UseTrash)
			{
				this.TrashItem(dirinf.FullName);
			}
			else
			{
				// By this point the folder is empty, unless it is a link whose target was not
				// entered. The recursive flag removes what is left.
				dirinf.Delete(true);
			}
		}

		/// <summary>
		/// ファイル削除処理
		/// </summary>
		/// <param name="fileName">ファイル名</param>
		private void FileDelete(string fileName)
		{
			FileInfo info = new FileInfo(fileName);
			try
			{
				// Replacing all attributes with Archive clears ReadOnly, which would otherwise
				// make FileInfo.Delete throw. If it fails, for example because the file is gone,
				// the error is ignored.
				info.Attributes = FileAttributes.Archive;
			}
			catch (Exception)
			{
				// スルー
			}
			if (this.UseTrash)
			{
				this.TrashItem(info.FullName);
			}
			else
			{
				info.Delete();
			}

		}

		#endregion


		/// <summary>
		/// ファイルアトリビュート設定処理
		/// ※作成時のみ設定可だが、本来はアトリビュートに依存した形式がありうるので、属性ビットだけでは難しい
		/// </summary>
		/// <param name="attribute">アトリビュート</param>
		/// <history>
		/// 2012-11-18 ファイル属性が設定できない不具合修正
		/// </history>
		private void SetDirectoryAttribute(DirectoryInfo info, uint attribute)
		{
			// Only the listed bits are carried over and all others are dropped. For example,
			// ReadOnly | Hidden | Archive gives Directory | ReadOnly | Hidden | Archive.
			FileAttributes attributes = FileAttributes.Directory;

			if ((attribute & (uint)FileAttributes.ReadOnly) != 0)
			{
				attributes |= FileAttributes.ReadOnly;
			}
			if ((attribute & (uint)FileAttributes.Hidden) != 0)
			{
				attributes |= FileAttributes.Hidden;
			}
			if ((attribute & (uint)FileAttributes.System) != 0)
			{
				attributes |= FileAttributes.System;
			}
			if ((attribute & (uint)FileAttributes.Archive) != 0)
			{
				attributes |= FileAttributes.Archive;
			}
			if ((attribute & (uint)FileAttributes.Encrypted) != 0)
			{
				attributes |= FileAttributes.Encrypted;
			}
			if ((attribute & (uint)FileAttributes.Compressed) != 0)
			{
				attributes |= FileAttributes.Compressed;
			}
			// The assignment replaces the folder's attributes outright, so any bit not in the list
			// above is cleared.
			info.Attributes = attributes;
		}

		#region プライベート変数

		/// <summary>同期情報リスト</summary>
		private System.Collections.Generic.List<SyncTargetItem> targets;
		/// <summary>エラーメッセージ</summary>
		private string errorMessage;
		/// <summary>コピー結果</summary>
		private bool copyResult;
		/// <summary>打ち切り</summary>
		private bool aborted;
		/// <summary>進捗</summary>
		private int progress;
		/// <summary>エラー報告フォーム</summary>
		private ErrorForm errorReportForm;
		/// <summary>最初のエラーで処理停止するかどうか</summary>
		private bool stopOnFirstError;
		/// <summary>
		/// Shared with the caller through Worker, and used for cancellation checks and progress
		/// reports.
		/// </summary>
		private System.ComponentModel.BackgroundWorker worker;

		#endregion

		/// <summary>
		/// 同期先と同期元が片方に競合した際に、片方を決定する
		/// </summary>
		private void SolveConfrict()
		{
			// For a conflict whose side is missing (AttributeFrom or AttributeTo false), later
			// entries at that path or under it, the path followed by the separator, are set to
			// NoAction. Only entries after i are checked, so items must follow their folder in the
			// list.
			for (int i = 0; i < this.targets.Count; i++)
			{
				// 競合して同期先確認時ダイレクトリ
				if (this.targets[i].Direction == SyncAction.Confrict)
				{
					// 同期元フォルダが存在しない場合
					if (!this.targets[i].AttributeFrom)
					{
						for (int j = (i + 1); j < this.targets.Count; j++)
						{
							if (this.targets[j].PathFrom != null)
							{
								// The separator is added to both sides so that siblings do not
								// match on a shared prefix. For example, "C:\ab\" does not start
								// with "C:\a\", but "C:\a\x\" does.
								if ((this.targets[j].PathFrom + Path.DirectorySeparatorChar).StartsWith(this.targets[i].PathFrom + Path.DirectorySeparatorChar))
								{
									// 無効化されたファイルは同期処理の対象外になる
									this.targets[j].Direction = SyncAction.NoAction;
								}
							}
						}
					}
					// 同期先フォルダが存在しない場合
					if (!this.targets[i].AttributeTo)
					{
						// This is the same pass as above, applied to destination paths when the
						// destination side of the conflict is missing.
						for (int j = (i + 1); j < this.targets.Count; j++)
						{
							if (this.targets[j].PathTo != null)
							{
								if ((this.targets[j].PathTo + Path.DirectorySeparatorChar).StartsWith(this.targets[i].PathTo + Path.DirectorySeparatorChar))
								{
									// 無効化されたファイルは同期処理の対象外になる
									this.targets[j].Direction = SyncAction.NoAction;
								}
							}
						}
					}
				}
			}
		}
	}
}
