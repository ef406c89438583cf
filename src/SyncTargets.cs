/*
 * 対象ファイル一覧取得クラス
 * 起動時対象ファイルを一覧にしてメモリ上に配置するクラス
 * このクラスでファイルの出し入れは行わない
 * 
*/

using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using System.Diagnostics;
using System.Globalization;

namespace MulSync
{
    /// <summary>
    /// Builds, for each enabled sync setting, a list of actions that would bring a source folder
    /// tree and a destination folder tree into agreement, without copying or deleting anything
    /// itself. GetTarget, called directly or through OnDoWork on a BackgroundWorker, lists both
    /// trees at once on two threads. Each tree goes into a case-insensitive sorted dictionary keyed
    /// by each entry's path relative to its root, and filtered names are left out. CompareFromTo
    /// then pairs source entries with destination entries by key, and CompareToFrom turns the
    /// destination entries left over into actions. Results build up in targets and the counters
    /// across settings. Worker must be set before GetTarget, because the scan polls its
    /// CancellationPending and reports progress through it.
    /// </summary>
    class SyncTargets
    {
        /// <summary>
        /// Source listing for the setting being processed, filled by GetFromFiles on its own thread
        /// and recreated for each setting by GetTarget. Keys are partName, the path below the root
        /// starting with a separator, such as "\a\b.txt". The comparison passes set isChecked on
        /// its values to mark entries already handled.
        /// </summary>
        private SortedDictionary<string, FileItem> fromInfo;
        /// <summary>
        /// Destination listing, built like fromInfo by GetToFiles. CompareFromTo removes each
        /// destination entry it pairs with a non-folder source entry, so CompareToFrom mostly sees
        /// entries that exist only in the destination.
        /// </summary>
        private SortedDictionary<string, FileItem> toInfo;

        /// <summary>
        /// The five counters are reset by GetTarget and incremented by the comparison passes, one
        /// per added SyncTargetItem. The entries listed under a conflict folder count in
        /// NoActionItems.
        /// </summary>
        public int ToSrcItems { get; set; }
        public int ToDestItems { get; set; }
        public int ConfrictItems { get; set; }
        public int DeleteItems { get; set; }
        public int NoActionItems { get; set; }
        /// <summary>
        /// Must be filled before GetTarget runs. Only settings whose Execute is true are processed,
        /// and GetTarget writes their resolved paths back into RealSyncFrom and RealSyncTo.
        /// </summary>
        internal List<SyncSetting> Settings { get; set; }
        /// <summary>
        /// Replaced with a new list on every GetTarget run, and then collects the items of every
        /// executed setting in turn.
        /// </summary>
        internal List<SyncTargetItem> targets { get; set; }

        /// <summary>
        /// Set by GetTarget before the listing threads start. CreateFileItem reads its
        /// NoSyncSubFolder on both threads.
        /// </summary>
        SyncSetting activeSetting;
        /// <summary>
        /// Win32 error code that the FindNextFile loop in GetFiles treats as a reason to keep
        /// reading rather than as a failure.
        /// </summary>
        const int ERROR_MORE_DATA = 234;

        /// <summary>
        /// Written by the listing threads when they finish, and read by GetTarget only after both
        /// threads have stopped.
        /// </summary>
        bool fromListResult = false;
        bool toListResult = false;

        /// <summary>
        /// Set to true only at the very end of GetTarget, after every executed setting has been
        /// listed and compared without abort, cancellation or listing failure.
        /// </summary>
        public bool CheckResult { get; set; }
        /// <summary>
        /// Polled by the listing loop in GetFiles, by the wait loop in GetTarget and by both
        /// comparison passes. GetTarget resets it to false when it starts, so it only has an effect
        /// when set during a run.
        /// </summary>
        public bool Aborted { get; set; }
        /// <summary>
        /// Percentage sent through Worker.ReportProgress: a share of the settings handled after
        /// each setting, and 100 at the end.
        /// </summary>
        public int Progress { get; set; }
        /// <summary>
        /// GetFiles, GetTarget and the comparison passes read CancellationPending and GetTarget
        /// calls ReportProgress, so a null Worker throws. ReportProgress also throws
        /// InvalidOperationException unless the worker's WorkerReportsProgress is true.
        /// </summary>
        public BackgroundWorker Worker { get; set; }

        /// <summary>
        /// Roots of the current setting, set by GetTarget. GetFromFiles and GetToFiles strip a
        /// trailing separator from them in place.
        /// </summary>
        string fromDirectory;
        string toDirectory;

        /// <summary>
        /// Chosen by GetTarget from the Windows version. When true, GetFiles opens listings with
        /// FindFirstFileEx at the level in _findexInfoLevels instead of FindFirstFile.
        /// </summary>
        bool _isWin7AndLater = false;
        /// <summary>
        /// Copies of the active setting's folder and file filters. GetTarget compiles every filter
        /// in them before the listing threads read them.
        /// </summary>
        FilterSet[] _currentDirFilter;
        FilterSet[] _currentFileFilter;
        /// <summary>
        /// GetTarget sets this to 1 (FindExInfoBasic) on 6.1 and later, which leaves the short 8.3
        /// name out of the find data.
        /// </summary>
        int _findexInfoLevels = 0;	// FindExInfoStandard

        /// <summary>
        /// Smallest gap in last-write time that counts as one side being newer. Gaps below it fall
        /// through to the size comparison in CompareFromTo.
        /// </summary>
        TimeSpan thresholdNewer;
        long ThresholdNewerMax = 2;

        public string ErrorMessage { get; set; }

        /// <summary>
        /// With IgnoreLess2Sec, a source written 1.5 s after its destination copy is not treated as
        /// newer, because 1.5 s is under the 2 s threshold. Without it, the threshold is 1 s and
        /// the same pair counts as newer.
        /// </summary>
        public SyncTargets(Boolean IgnoreLess2Sec)
        {
            ErrorMessage = "";
            if (IgnoreLess2Sec)
            {
                thresholdNewer = TimeSpan.FromSeconds(ThresholdNewerMax);
            }
            else
            {
                thresholdNewer = TimeSpan.FromSeconds(1);
            }
        }

        /// <summary>
        /// 対象情報を取得する(再帰)
        /// </summary>
        /// <param name="infoList">対象情報格納先</param>
        /// <param name="targetDir">対象Directory</param>
        /// <param name="baseLen">基底Directory</param>
        /// <returns>false 取得失敗、true 通常終了または中止</returns>
        private bool GetFiles(SortedDictionary<string, FileItem> infoList, StringBuilder targetDir, int baseLen)
        {
            IntPtr findHandle;
            Win32.WIN32_FIND_DATA newInfo;
            int builderLen;

            // The separator is appended once per folder, and builderLen marks the end of "dir\" so
            // CreateFileItem can cut each child name back off. Example: "D:\work" becomes
            // "D:\work\" with builderLen 8.
            targetDir.Append(System.IO.Path.DirectorySeparatorChar);
            builderLen = targetDir.Length;

            // The "*" pattern lists every entry in the folder. It lives only for the open call and
            // is removed again right after it.
            targetDir.Append("*");
            if (_isWin7AndLater)
            {
                // Name match with no search filter and no extra flags, so the result matches
                // FindFirstFile apart from the info level.
                findHandle = Win32.FindFirstFileEx(targetDir.ToString(), _findexInfoLevels, out newInfo, Win32.FINDEX_SEARCH_OPS.SearchNameMatch, IntPtr.Zero, 0);
            }
            else
            {
                findHandle = Win32.FindFirstFile(targetDir.ToString(), out newInfo);
            }
            // Drops the "*", so the buffer ends exactly at builderLen again before names are
            // appended.
            targetDir.Length--;

            // -1 is INVALID_HANDLE_VALUE. The folder could not be opened, so the message gets the
            // folder path (now ending in a separator) and the Win32 code, and there is no handle
            // to close.
            if (findHandle.ToInt64() == -1)
            {
                var uecode = Win32.GetLastError();
                ErrorMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.mesContentsFindFail, targetDir.ToString(), uecode);
                return false;
            }

            // The first entry arrives with the find handle and must be handled before
            // FindNextFile, or it would be lost. Any entry that is a subfolder which cannot be
            // listed makes this whole listing fail.
            bool listed = CreateFileItem(infoList, targetDir, baseLen, builderLen, ref newInfo);

            bool ret = listed;
            while (ret)
            {
                // Abort and cancellation stop the listing between entries, but listed stays true.
                // An interrupted listing therefore reports success, and GetTarget checks Aborted
                // and CancellationPending itself before using the results.
                if (Aborted || Worker.CancellationPending)
                {
                    break;
                }

                ret = Win32.FindNextFile(findHandle, out newInfo);
                if (ret)
                {
                    // A subfolder that fails sets ret to false, which ends this loop. The false
                    // result then passes up through every level of the recursion.
                    ret = listed = CreateFileItem(infoList, targetDir, baseLen, builderLen, ref newInfo);
                    continue;
                }
                var ecode = Win32.GetLastError();
                switch (ecode)
                {
                    // ERROR_MORE_DATA keeps the loop going. ERROR_NO_MORE_FILES (18) is the normal
                    // end of the listing. Any other code ends the loop with ErrorMessage set, and
                    // the listing fails.
                    case ERROR_MORE_DATA:
                        ret = true;
                        break;
                    case 18:    // ERROR_NO_MORE_FILES
                        break;
                    default:
                        ErrorMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.mesContentsFindFail, targetDir.ToString(), ecode);
                        listed = false;
                        break;
                }
            }
            // Reached on every path once the handle is open, including cancellation and failure,
            // so each opened handle is closed exactly once.
            Win32.FindClose(findHandle);
            return listed;
        }

        private bool CreateFileItem(SortedDictionary<string, FileItem> infoList, StringBuilder targetDir, int baseLen,
                                        int builderLen, ref Win32.WIN32_FIND_DATA newInfo)
        {
            // The "." and ".." entries are skipped, because descending into them would list the
            // same folder again without end or climb above the root.
            if (newInfo.cFileName == "." || newInfo.cFileName == "..")
            {
                return true;
            }
            targetDir.Append(newInfo.cFileName);
            string fullName = targetDir.ToString();
            // partName is the path below the root and keeps its leading separator. Example:
            // baseLen 7 for "D:\work", so fullName "D:\work\a\b.txt" gives "\a\b.txt".
            string partName = fullName.Substring(baseLen);

            if ((newInfo.dwFileAttributes & Win32.FileAttributes.FILE_ATTRIBUTE_DIRECTORY) == Win32.FileAttributes.FILE_ATTRIBUTE_DIRECTORY)
            {
                // A filtered folder, or any folder when NoSyncSubFolder is set, is neither added
                // nor descended into. The code then falls through to the trim and returns true.
                if (!IsFilterdDirectory(fullName, newInfo.cFileName, partName))
                {
                    if (!activeSetting.NoSyncSubFolder)
                    {
                        // Combines the two 32-bit halves of the size. Example: high 1 and low 5
                        // give 4294967301.
                        ulong FileSize = newInfo.nFileSizeHigh;
                        FileSize <<= 32;
                        FileSize |= newInfo.nFileSizeLow;
                        FileItem newitem;
                        newitem = new FileItem(fullName, partName, newInfo.cFileName, newInfo.ftLastWriteTime,
                                                newInfo.dwFileAttributes, false, FileSize);
                        // SortedDictionary.Add throws ArgumentException when a key already exists.
                        // With the case-insensitive comparer, that includes a name that differs
                        // only in case.
                        infoList.Add(newitem.partName, newitem);
                        // The recursion reuses the same buffer, which now ends with the folder
                        // name. GetFiles adds the separator and builds its own builderLen from
                        // there.
                        var ret = GetFiles(infoList, targetDir, baseLen);
                        // Trims back to "dir\" after the recursion too, so the next sibling is
                        // appended to the right folder.
                        targetDir.Length = builderLen;
                        return ret;
                    }
                }
            }
            else
            {
                // File filters are matched against the bare file name only, never against the
                // relative path.
                if (!IsFilterdFile(newInfo.cFileName))
                {
                    ulong FileSize = newInfo.nFileSizeHigh;
                    FileSize <<= 32;
                    FileSize |= newInfo.nFileSizeLow;
                    FileItem newitem;
                    newitem = new FileItem(fullName, partName, newInfo.cFileName, newInfo.ftLastWriteTime,
                                            newInfo.dwFileAttributes, true, FileSize);
                    infoList.Add(newitem.partName, newitem);
                }
            }
            targetDir.Length = builderLen;
            return true;
        }

        /// <summary>
        /// filterに該当するか調べる
        ///  filterは小文字対応済みです
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private bool IsFilterdFile(string name)
        {
            // Returns true at the first filter that matches, and false when none match or the set
            // is empty. PlaneText and Wildcard ignore case. Regex goes through the filter's
            // RegexObj, and GetTarget calls compile on every filter before listing starts. Filters
            // of any other type never match.
            foreach (FilterSet nowSet in _currentFileFilter)
            {
                var filter = nowSet.FilterPattern;
                int ftype = nowSet.FilterType;
                switch (ftype)
                {
                    case (int)FilterType.PlaneText:
                        if (name.Equals(filter, StringComparison.OrdinalIgnoreCase))
                            return true;
                        break;
                    case (int)FilterType.Wildcard:
                        if (WildCard.IsMatch(name, filter, StringComparison.OrdinalIgnoreCase))
                            return true;
                        break;
                    case (int)FilterType.Regex:
                        if (nowSet.RegexObj.IsMatch(name))
                            return true;
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// filterに該当するか調べる
        ///  filterは小文字対応済みです
        /// </summary>
        /// <param name="fullName"></param>
        /// <param name="fileName"></param>
        /// <param name="partName"></param>
        /// <returns></returns>
        private bool IsFilterdDirectory(string fullName, string fileName, string partName)
        {
            foreach (FilterSet nowSet in _currentDirFilter)
            {
                var filter = nowSet.FilterPattern;
                string checkName;
                int ftype = nowSet.FilterType;

                // A pattern starting with a separator is matched against the path below the root,
                // and any other pattern against the folder name alone. For PlaneText, "\bin"
                // matches only the top-level "\bin", while "bin" matches a folder named bin at any
                // depth, such as "\a\bin".
                if (filter[0] == System.IO.Path.DirectorySeparatorChar)
                {
                    checkName = partName;
                }
                else
                {
                    checkName = fileName;
                }

                switch (ftype)
                {
                    case (int)FilterType.PlaneText:
                        if (checkName.Equals(filter, StringComparison.OrdinalIgnoreCase))
                            return true;
                        break;
                    case (int)FilterType.Wildcard:
                        if (WildCard.IsMatch(checkName, filter, StringComparison.OrdinalIgnoreCase))
                            return true;
                        break;
                    case (int)FilterType.Regex:
                        if (nowSet.RegexObj.IsMatch(checkName))
                            return true;
                        break;
                    default:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// スレッドで情報を取得する (エントリポイント)
        /// </summary>
        public void GetFromFiles()
        {
            // Runs on its own thread, started by GetTarget. An empty source path fails with its
            // own message and lists nothing.
            if (String.IsNullOrEmpty(fromDirectory))
            {
                fromListResult = false;
                ErrorMessage = Properties.Resources.mesEmptySourceFolder;
                return;
            }

            // The trailing separator is stripped so that fromLength ends just before the
            // separator. Relative keys then start with "\". Example: "D:\work\" becomes "D:\work"
            // with length 7.
            int fromLength = fromDirectory.Length;
            if (fromDirectory[fromLength - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                fromLength--;
                fromDirectory = fromDirectory.Substring(0, fromLength);
            }
            var sbFrom = new StringBuilder(fromDirectory, 1024);
            // A missing folder fails without setting ErrorMessage, so GetTarget prefixes the
            // source-failure text to whatever ErrorMessage already holds.
            if (!System.IO.Directory.Exists(fromDirectory))
            {
                fromListResult = false;
                return;
            }

            // Fills fromInfo, which GetTarget has just created empty, starting with the key base
            // length worked out above.
            fromListResult = GetFiles(fromInfo, sbFrom, fromLength);
            Trace.TraceInformation("fromListResult={0}", fromListResult);
        }

        /// <summary>
        /// スレッドで情報を取得する (エントリポイント)
        /// </summary>
        public void GetToFiles()
        {
            if (String.IsNullOrEmpty(toDirectory))
            {
                toListResult = false;
                ErrorMessage = Properties.Resources.mesEmptyTargetFolder;
                return;
            }

            // Works like GetFromFiles on the destination root, writing into toInfo and
            // toListResult. The same trailing-separator strip makes destination keys line up with
            // source keys.
            int toLength = toDirectory.Length;
            if (toDirectory[toLength - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                toLength--;
                toDirectory = toDirectory.Substring(0, toLength);
            }
            var sbTo = new StringBuilder(toDirectory, 1024);
            if (!System.IO.Directory.Exists(toDirectory))
            {
                toListResult = false;
                return;
            }

            toListResult = GetFiles(toInfo, sbTo, toLength);
            Trace.TraceInformation("toListResult={0}", toListResult);
        }

        /// <summary>
        /// BackgroundWorker向けのエントリポイント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDoWork(object sender, DoWorkEventArgs e)
        {
            // Runs the whole scan on the worker's thread. Results are left in targets, the
            // counters, CheckResult and ErrorMessage.
            GetTarget();
        }

        #region "マルチスレッゾビーム"
        /// <summary>
        /// 実行対象の設定ごとに同期対象を取得する
        /// </summary>
        public void GetTarget()
        {
            Trace.TraceInformation("Target get start");
            // Clears everything from a previous run, so items and counts never carry over between
            // calls.
            targets = new List<SyncTargetItem>();
            ToSrcItems = 0;
            ToDestItems = 0;
            ConfrictItems = 0;
            DeleteItems = 0;
            NoActionItems = 0;
            CheckResult = false;
            Aborted = false;

            int settingCount = this.Settings.Count;

            // Picks the listing call. Example: version 6.0 keeps FindFirstFile, 6.1 uses
            // FindFirstFileEx at level 1, and 10.0 takes the first branch because its major
            // version is above 6.
            _findexInfoLevels = 0;
            if (Win32.MajorVersion > 6)     // 7.0
            {
                _findexInfoLevels = 1;	// FindExInfoBasic
                _isWin7AndLater = true;
            }
            else if (Win32.MajorVersion == 6 && Win32.MinorVersion > 0) // 6.1, (6.1>6.0), (7.1>6.1)
            {
                _findexInfoLevels = 1;	// FindExInfoBasic
                _isWin7AndLater = true;
            }
            Trace.TraceInformation("target count={0}", settingCount);

            for (int i = 0; i < settingCount; i++)
            {
                // A skipped setting is neither listed nor compared, and sends no progress report
                // of its own.
                if (!this.Settings[i].Execute)
                {
                    continue;
                }

                // The active setting and compiled filters must be in place before the threads
                // start, because both listing threads read them.
                activeSetting = this.Settings[i];
                _currentDirFilter = activeSetting.DirFilter.ToArray();
                _currentFileFilter = activeSetting.FileFilter.ToArray();
                for (int d = 0; d < _currentDirFilter.Length; d++)
                {
                    _currentDirFilter[d].compile();
                }
                for (int f = 0; f < _currentFileFilter.Length; f++)
                {
                    _currentFileFilter[f].compile();
                }

                // New dictionaries for each setting. The case-insensitive comparer makes "\A.txt"
                // on one side pair with "\a.txt" on the other.
                fromInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);
                toInfo = new SortedDictionary<string, FileItem>(StringComparer.OrdinalIgnoreCase);

                // The resolved paths are stored back into the setting, because CompareFromTo and
                // CompareToFrom read them from there instead of from these fields.
                fromDirectory = Util.GetRealPath(this.Settings[i].SyncFrom);
                this.Settings[i].RealSyncFrom = fromDirectory;
                toDirectory = Util.GetRealPath(this.Settings[i].SyncTo);
                this.Settings[i].RealSyncTo = toDirectory;
                Trace.TraceInformation("fromDirectory={0}", fromDirectory);
                Trace.TraceInformation("toDirectory={0}", toDirectory);

                // Source and destination are listed at the same time on two threads, each writing
                // only its own dictionary and result flag.
                var tFrom = new Thread(GetFromFiles);
                var tTo = new Thread(GetToFiles);

                tFrom.Start();
                tTo.Start();

                bool FromAlive = true;
                bool ToAlive = true;

                try
                {
                    // Polls every 50 ms. On abort or cancellation it returns without joining, and
                    // the listing threads stop on their own at their next entry because GetFiles
                    // checks the same flags.
                    while (true)
                    {
                        if (Aborted)
                        {
                            return;
                        }
                        if (Worker.CancellationPending)
                        {
                            return;
                        }

                        // Once a thread is seen finished its flag stays false, so IsAlive is not
                        // asked again.
                        if (FromAlive)
                        {
                            FromAlive = tFrom.IsAlive;
                        }
                        if (ToAlive)
                        {
                            ToAlive = tTo.IsAlive;
                        }
                        if (!FromAlive && !ToAlive)
                        {
                            break;
                        }
                        Thread.Sleep(50);
                    }
                }
                catch (ThreadInterruptedException)
                {
                }
                catch (ThreadStateException)
                {
                }

                // Either exception above ends the wait, so the abort and cancellation checks run
                // again before any result is used.
                if (Aborted)
                {
                    return;
                }

                if (Worker.CancellationPending)
                {
                    return;
                }

                // The source result is checked first, and either failure ends the whole run. Later
                // settings are then not processed and CheckResult stays false.
                if (fromListResult == false)
                {
                    ErrorMessage = Properties.Resources.mesSourceInfoFailed + ErrorMessage;
                    return;
                }
                if (toListResult == false)
                {
                    ErrorMessage = Properties.Resources.mesTargetInfoFailed + ErrorMessage;
                    return;
                }

                // The order matters. CompareFromTo marks or removes every destination entry it
                // handles, so CompareToFrom sees only the rest.
                CompareFromTo(i);
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }

                CompareToFrom(i);
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }

                // Reports the share before the current setting, not after it. Example: with 3
                // settings it reports 0, 33 and 66, and then 100 below.
                Progress = ((i) * 100) / settingCount;
                Worker.ReportProgress(Progress);
            }
            CheckResult = true;
            Progress = 100;
            Worker.ReportProgress(Progress);
        }

        /// <summary>
        /// Lists every source entry below a folder that clashes with a destination file. Each is
        /// added as NoAction under a Confrict parent and marked as checked so later passes skip it.
        /// All entries are walked, because entries beside the folder whose names start with its
        /// name (such as "clash.txt" beside "clash") may sort between the folder and its contents.
        /// </summary>
        private bool SetFromConfrict(string parentDir, string toDir)
        {
            SyncTargetItem nowTarget;
            bool attribute = true;

            foreach (KeyValuePair<string, FileItem> pair in fromInfo)
            {
                string fullName = pair.Value.fullName;
                string part;

                part = pair.Value.partName;
                // Shorter paths cannot lie inside the folder, and skipping them also keeps the
                // Substring below in range.
                if (fullName.Length < parentDir.Length)
                {
                    continue;
                }
                // Only the folder itself and the entries inside it, its path followed by the
                // separator, match.
                if (fullName.Substring(0, parentDir.Length).Equals(parentDir, StringComparison.OrdinalIgnoreCase) &&
                    (fullName.Length == parentDir.Length || fullName[parentDir.Length] == System.IO.Path.DirectorySeparatorChar))
                {
                    if (fullName.Length == parentDir.Length)
                    {
                        continue;
                    }
                    else
                    {
                        // Folders inside become CreateDestination and files ToDestination. These
                        // actions are only recorded as OriginalDirection, while Direction stays
                        // NoAction.
                        attribute = pair.Value.isFile;

                        nowTarget = new SyncTargetItem();
                        nowTarget.FileTo = "";
                        if (attribute == false)
                        {
                            nowTarget.OriginalDirection = SyncAction.CreateDestination;
                        }
                        else
                        {
                            nowTarget.OriginalDirection = SyncAction.ToDestination;
                        }
                        pair.Value.isChecked = true;
                        nowTarget.FileFrom = fullName;
                        nowTarget.PathFrom = fullName;
                        nowTarget.InfoFrom = pair.Value;
                        // toDir has no trailing separator and part starts with one. Example:
                        // "E:\backup" plus "\clash\a.txt" gives "E:\backup\clash\a.txt".
                        nowTarget.PathTo = toDir;
                        nowTarget.PathTo += part;
                        nowTarget.AttributeFrom = attribute;
                        nowTarget.FromIsFile = attribute;
                        nowTarget.ToIsFile = attribute;
                        nowTarget.ParentDirection = SyncAction.Confrict;
                        nowTarget.Direction = SyncAction.NoAction;
                        NoActionItems++;
                        targets.Add(nowTarget);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Counterpart of SetFromConfrict for a destination folder that clashes with a source file.
        /// It lists each destination entry inside the folder as NoAction under a Confrict parent,
        /// records CreateSource or ToSource as the original action, and marks each one checked so
        /// CompareToFrom skips it.
        /// </summary>
        private void SetToConfrict(string parentDir, string fromDir)
        {
            SyncTargetItem nowTarget;
            bool attribute = true;
            foreach (KeyValuePair<string, FileItem> pair in toInfo)
            {
                string fullName = pair.Value.fullName;
                string part;

                if (fullName.Length < parentDir.Length)
                {
                    continue;
                }
                // Only the folder itself and the entries inside it, its path followed by the
                // separator, match.
                if (fullName.Substring(0, parentDir.Length).Equals(parentDir, StringComparison.OrdinalIgnoreCase) &&
                    (fullName.Length == parentDir.Length || fullName[parentDir.Length] == System.IO.Path.DirectorySeparatorChar))
                {
                    if (fullName.Length == parentDir.Length)
                    {
                        continue;
                    }
                    else
                    {
                        // partName is shared by both trees, so adding it to fromDir gives the
                        // matching source path, such as "D:\work" plus "\clash\a.txt".
                        part = pair.Value.partName;
                        attribute = pair.Value.isFile;

                        nowTarget = new SyncTargetItem();
                        nowTarget.FileFrom = "";
                        if (attribute == false)
                        {
                            nowTarget.OriginalDirection = SyncAction.CreateSource;
                        }
                        else
                        {
                            nowTarget.OriginalDirection = SyncAction.ToSource;
                        }
                        pair.Value.isChecked = true;
                        nowTarget.FileTo = fullName;
                        nowTarget.PathTo = fullName;
                        nowTarget.InfoTo = pair.Value;
                        nowTarget.PathFrom = fromDir;
                        nowTarget.PathFrom += part;
                        nowTarget.AttributeTo = attribute;
                        nowTarget.FromIsFile = attribute;
                        nowTarget.ToIsFile = attribute;
                        nowTarget.ParentDirection = SyncAction.Confrict;
                        nowTarget.Direction = SyncAction.NoAction;
                        NoActionItems++;
                        targets.Add(nowTarget);
                    }
                }
            }
            return;
        }

        /// <summary>
        /// First comparison pass over the source listing in key order. Each unchecked source entry
        /// is paired with the destination entry of the same key. The pass picks an action from its
        /// type, its time and size, and any copy setting whose path matches, then adds a
        /// SyncTargetItem and counts it. Paired destination entries are marked checked, and all
        /// except folder pairs are removed from toInfo.
        /// </summary>
        private void CompareFromTo(int target)
        {
            // The roots come back from the setting, where GetTarget stored them. They are stripped
            // of a trailing separator so that joined paths line up.
            string fromDir = Util.GetRealPath(this.Settings[target].RealSyncFrom);
            string toDir = Util.GetRealPath(this.Settings[target].RealSyncTo);

            int fromDirLength = fromDir.Length;
            int toDirLength = toDir.Length;
            bool fromAttribute = true;
            bool toAttribute = true;

            int targCount = this.Settings[target].CopySettings.Count;

            if (fromDir[fromDir.Length - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                fromDirLength--;
                fromDir = fromDir.Substring(0, fromDirLength);
            }
            if (toDir[toDir.Length - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                toDirLength--;
                toDir = toDir.Substring(0, toDirLength);
            }

            // The reused buffer holds "toDir\". Each entry's key is appended to it and then
            // trimmed back to bufBase.
            var sbTo = new StringBuilder(toDir, 1024);
            sbTo.Append(System.IO.Path.DirectorySeparatorChar);
            int bufBase = sbTo.Length;


            foreach (KeyValuePair<string, FileItem> pair in fromInfo)
            {
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }

                // Entries already listed under a conflict folder by SetFromConfrict are skipped
                // here.
                if (!pair.Value.isChecked)
                {
                    string pathName;
                    FileItem nowToInfo = null;
                    SyncTargetItem nowTarget;

                    FileItem fromNowItem;
                    FileItem toNowItem;

                    int direction;

                    pathName = pair.Key;
                    fromAttribute = pair.Value.isFile;
                    bool isFound;

                    isFound = toInfo.TryGetValue(pair.Key, out nowToInfo);
                    direction = -1;
                    // direction stays -1 when no copy setting matches. A rooted copy path ends the
                    // search at its first prefix match. A path without a leading separator lets
                    // later matching settings override earlier ones.
                    for (int j = 0; j < targCount; j++)
                    {
                        //自分以外
                        string targ = System.IO.Path.DirectorySeparatorChar + this.Settings[target].CopySettings[j].CopyPath + System.IO.Path.DirectorySeparatorChar;
                        // Example: "\docs" matches "\docs" and "\docs\a.txt". For "\docsX" the
                        // prefix matches but the next character is not a separator, so the search
                        // stops there with direction as it was.
                        if (this.Settings[target].CopySettings[j].CopyPath[0] == System.IO.Path.DirectorySeparatorChar)
                        {
                            if (pathName.Length < this.Settings[target].CopySettings[j].CopyPath.Length)
                            {
                                continue;
                            }
                            if (pathName.Substring(0, this.Settings[target].CopySettings[j].CopyPath.Length).Equals(this.Settings[target].CopySettings[j].CopyPath, StringComparison.OrdinalIgnoreCase))
                            {
                                if (this.Settings[target].CopySettings[j].CopyPath.Length == pathName.Length)
                                {
                                    direction = this.Settings[target].CopySettings[j].CopyDirection;
                                    break;
                                }
                                if (pathName[this.Settings[target].CopySettings[j].CopyPath.Length] == System.IO.Path.DirectorySeparatorChar)
                                {
                                    direction = this.Settings[target].CopySettings[j].CopyDirection;
                                    break;
                                }
                                //指定が未来のフォルダと同じだが配下ではない時は飛ばす
                                else
                                {
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // A folder whose own name equals the copy path takes its direction.
                            // Example: "logs" matches the folder "\app\logs".
                            if (fromAttribute == false)
                            {
                                if (pair.Value.fileName.Equals(this.Settings[target].CopySettings[j].CopyPath, StringComparison.OrdinalIgnoreCase))
                                {
                                    direction = this.Settings[target].CopySettings[j].CopyDirection;
                                    continue;
                                }
                            }

                            // targ is the copy path wrapped in separators, so it matches entries
                            // at any depth inside a folder of that name. Example: "\logs\" is
                            // found in "\app\logs\x.txt".
                            if (pathName.IndexOf(targ, StringComparison.OrdinalIgnoreCase) > -1)
                            {
                                direction = this.Settings[target].CopySettings[j].CopyDirection;
                                continue;
                            }
                        }
                    }

                    var operation = SyncAction.NotSet;
                    pair.Value.isChecked = true;

                    if (isFound)
                    {
                        // The destination entry is marked too, so CompareToFrom skips it even in
                        // the both-folders case, where it is not removed.
                        nowToInfo.isChecked = true;

                        toAttribute = nowToInfo.isFile;

                        // 両方ディレクトリの場合はフォルダの中身は考慮しない
                        if (fromAttribute == false && toAttribute == false)
                        {
                            // Two folders add no item and are not counted. Their contents are
                            // compared entry by entry on their own keys.
                            continue;
                        }

                        // A file on one side and a folder on the other is a conflict, and copy
                        // settings never override it.
                        if (fromAttribute != toAttribute)
                        {
                            operation = SyncAction.Confrict;
                        }
                        else
                        {
                            fromNowItem = pair.Value;
                            toNowItem = nowToInfo;

                            // A positive result means the source was written later, and a negative
                            // result means the destination was.
                            int toDiff = Win32.CompareFileTime(ref fromNowItem.ftLastWriteTime, ref toNowItem.ftLastWriteTime);
                            if (toDiff != 0)
                            {
                                // Joins the two FILETIME halves into 100 ns ticks, reading the low
                                // half as unsigned, and converts them to UTC.
                                DateTime dateFrom = DateTime.FromFileTimeUtc((long)fromNowItem.ftLastWriteTime.dwHighDateTime << 32 | (uint)fromNowItem.ftLastWriteTime.dwLowDateTime);
                                DateTime dateTo = DateTime.FromFileTimeUtc((long)toNowItem.ftLastWriteTime.dwHighDateTime << 32 | (uint)toNowItem.ftLastWriteTime.dwLowDateTime);
                                if (toDiff > 0)
                                {
                                    // Example: with a 2 s threshold, a source 3 s newer becomes
                                    // ToDestination, and one only 1 s newer stays NotSet for the
                                    // size check.
                                    if ((dateFrom - dateTo) >= thresholdNewer)
                                    {
                                        operation = SyncAction.ToDestination;
                                    }
                                }
                                else
                                {
                                    if ((dateTo - dateFrom) >= thresholdNewer)
                                    {
                                        operation = SyncAction.ToSource;
                                    }
                                }
                            }

                            if (operation == SyncAction.NotSet)
                            {
                                //更新日時が同じなのでサイズのみで判断
                                if (fromNowItem.FileSize != toNowItem.FileSize)
                                {
                                    // Times within the threshold but different sizes always send
                                    // the source to the destination, whichever side is newer.
                                    operation = SyncAction.ToDestination;
                                }
                                else
                                {
                                    // Same time within the threshold and same size: the pair is in
                                    // sync and gets no item.
                                    continue;
                                }
                            }
                        }

                        // A matching copy setting overrides the time and size result, but not a
                        // conflict. Direction 0 forces ToDestination, and any other value forces
                        // ToSource.
                        if (direction != -1)
                        {
                            if (operation != SyncAction.Confrict)
                            {
                                if (direction == 0)
                                {
                                    operation = SyncAction.ToDestination;
                                }
                                else
                                {
                                    operation = SyncAction.ToSource;
                                }
                            }
                        }

                        nowTarget = new SyncTargetItem();
                        nowTarget.FileTo = nowToInfo.fullName;
                        nowTarget.AttributeTo = nowToInfo.isFile;
                        nowTarget.InfoTo = nowToInfo;
                        nowTarget.Direction = operation;
                        nowTarget.OriginalDirection = operation;
                        // Removes the paired destination entry by its key, so CompareToFrom never
                        // turns it into an action of its own.
                        toInfo.Remove(nowToInfo.partName);
                    }
                    else
                    {
                        nowTarget = new SyncTargetItem();
                        nowTarget.FileTo = "";
                        // A source-only entry under a copy setting with direction 1 becomes
                        // Delete, and OriginalDirection is left unset for it. Otherwise folders
                        // become CreateDestination and files ToDestination.
                        if (direction == 1)
                        {
                            nowTarget.Direction = SyncAction.Delete;
                            operation = SyncAction.Delete;
                        }
                        else if (pair.Value.isFile == false)
                        {
                            nowTarget.Direction = SyncAction.CreateDestination;
                            nowTarget.OriginalDirection = SyncAction.CreateDestination;
                            operation = SyncAction.CreateDestination;
                        }
                        else
                        {
                            nowTarget.Direction = SyncAction.ToDestination;
                            nowTarget.OriginalDirection = SyncAction.ToDestination;
                            operation = SyncAction.ToDestination;
                        }
                    }
                    nowTarget.FileFrom = pair.Value.fullName;
                    nowTarget.PathFrom = pair.Value.fullName;
                    nowTarget.InfoFrom = pair.Value;
                    sbTo.Append(pathName);
                    nowTarget.PathTo = sbTo.ToString();
                    sbTo.Length = bufBase;
                    nowTarget.AttributeFrom = pair.Value.isFile;
                    nowTarget.ParentDirection = SyncAction.NotSet;
                    nowTarget.FromIsFile = fromAttribute;
                    nowTarget.ToIsFile = toAttribute;
                    targets.Add(nowTarget);
                    // ToSource and CreateSource count as to-source, and ToDestination and
                    // CreateDestination as to-destination. NotSet and NoAction are not counted
                    // here.
                    switch (operation)
                    {
                        case SyncAction.ToSource:
                            this.ToSrcItems++;
                            break;
                        case SyncAction.ToDestination:
                            this.ToDestItems++;
                            break;
                        case SyncAction.CreateSource:
                            this.ToSrcItems++;
                            break;
                        case SyncAction.CreateDestination:
                            this.ToDestItems++;
                            break;
                        case SyncAction.Confrict:
                            this.ConfrictItems++;
                            // If the source side is the folder, its contents are listed from
                            // fromInfo. Otherwise the destination side is the folder, already
                            // removed from toInfo above, and its contents are listed from toInfo.
                            if (fromAttribute == false)
                            {
                                SetFromConfrict(pair.Value.fullName, toDir);
                            }
                            else
                            {
                                SetToConfrict(nowToInfo.fullName, fromDir);
                            }
                            break;
                        case SyncAction.Delete:
                            this.DeleteItems++;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Second pass, over what CompareFromTo left in toInfo. Each unchecked entry there exists
        /// only in the destination. It becomes Delete when a matching copy setting has direction 0,
        /// and otherwise CreateSource for a folder or ToSource for a file.
        /// </summary>
        private void CompareToFrom(int target)
        {
            string fromDir = Util.GetRealPath(this.Settings[target].RealSyncFrom);
            string toDir = Util.GetRealPath(this.Settings[target].RealSyncTo);

            int fromDirLength = fromDir.Length;
            int toDirLength = toDir.Length;
            bool fromAttribute = true;
            bool toAttribute = true;

            int targCount = this.Settings[target].CopySettings.Count;

            if (fromDir[fromDir.Length - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                fromDirLength--;
                fromDir = fromDir.Substring(0, fromDirLength);
            }
            if (toDir[toDir.Length - 1] == System.IO.Path.DirectorySeparatorChar)
            {
                toDirLength--;
                toDir = toDir.Substring(0, toDirLength);
            }

            // The reused buffer holds "fromDir\". Each key is appended to it to form PathFrom and
            // then trimmed back to bufBase.
            var sbFrom = new StringBuilder(fromDir, 1024);
            sbFrom.Append(System.IO.Path.DirectorySeparatorChar);
            int bufBase = sbFrom.Length;


            foreach (KeyValuePair<string, FileItem> pair in toInfo)
            {
                if (Aborted)
                {
                    return;
                }
                if (Worker.CancellationPending)
                {
                    return;
                }

                // Checked entries were already handled, either as folder pairs in CompareFromTo or
                // under a conflict folder by SetToConfrict.
                if (pair.Value.isChecked)
                {
                    continue;
                }

                string pathName;
                SyncTargetItem nowTarget;

                pathName = pair.Value.partName;
                toAttribute = pair.Value.isFile;
                int direction = -1;
                // Copy paths are matched by the same rules as in CompareFromTo, with -1 meaning no
                // match.
                for (int j = 0; j < targCount; j++)
                {
                    //自分以外
                    if (this.Settings[target].CopySettings[j].CopyPath[0] == System.IO.Path.DirectorySeparatorChar)
                    {
                        if (pathName.Length < this.Settings[target].CopySettings[j].CopyPath.Length)
                        {
                            continue;
                        }
                        if (pathName.Substring(0, this.Settings[target].CopySettings[j].CopyPath.Length).Equals(this.Settings[target].CopySettings[j].CopyPath, StringComparison.OrdinalIgnoreCase))
                        {
                            if (this.Settings[target].CopySettings[j].CopyPath.Length == pathName.Length)
                            {
                                direction = this.Settings[target].CopySettings[j].CopyDirection;
                                break;
                            }
                            if (pathName[this.Settings[target].CopySettings[j].CopyPath.Length] == System.IO.Path.DirectorySeparatorChar)
                            {
                                direction = this.Settings[target].CopySettings[j].CopyDirection;
                                break;
                            }
                            else
                            {//指定が未来のフォルダと同じだが配下ではない時は飛ばす
                                break;
                            }
                        }
                    }
                    else
                    {
                        string targ = System.IO.Path.DirectorySeparatorChar + this.Settings[target].CopySettings[j].CopyPath + System.IO.Path.DirectorySeparatorChar;
                        if (toAttribute == false)
                        {
                            var matchDir = this.Settings[target].CopySettings[j].CopyPath;

                            if (pair.Value.fileName.Equals(matchDir, StringComparison.OrdinalIgnoreCase))
                            {
                                // Looks at the character just before the folder name in the
                                // relative path. Example: "\a\logs" with "logs" gives 7 - 4 - 1 =
                                // 2, which is the separator.
                                var startCut = pathName.Length - matchDir.Length - 1;
                                if (pathName[startCut] == System.IO.Path.DirectorySeparatorChar)
                                {
                                    direction = this.Settings[target].CopySettings[j].CopyDirection;
                                }
                                continue;
                            }
                        }

                        if (pathName.IndexOf(targ, StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            direction = this.Settings[target].CopySettings[j].CopyDirection;
                            continue;
                        }
                    }
                }

                nowTarget = new SyncTargetItem();
                nowTarget.FileFrom = "";
                // Direction 0 sends data from source to destination, so an entry that exists only
                // in the destination is listed for deletion. Every other case brings it over to
                // the source.
                if (direction == 0)
                {
                    nowTarget.Direction = SyncAction.Delete;
                    this.DeleteItems++;
                }
                else if (pair.Value.isFile == false)
                {
                    nowTarget.Direction = SyncAction.CreateSource;
                    nowTarget.OriginalDirection = SyncAction.CreateSource;
                    this.ToSrcItems++;
                }
                else
                {
                    nowTarget.Direction = SyncAction.ToSource;
                    nowTarget.OriginalDirection = SyncAction.ToSource;
                    this.ToSrcItems++;
                }
                pair.Value.isChecked = true;
                nowTarget.FileTo = pair.Value.fullName;
                nowTarget.PathTo = pair.Value.fullName;
                nowTarget.InfoTo = pair.Value;
                sbFrom.Append(pathName);
                nowTarget.PathFrom = sbFrom.ToString();
                sbFrom.Length = bufBase;
                nowTarget.AttributeTo = pair.Value.isFile;
                nowTarget.ParentDirection = SyncAction.NotSet;
                nowTarget.FromIsFile = fromAttribute;
                nowTarget.ToIsFile = toAttribute;
                targets.Add(nowTarget);
            }
        }

        #endregion
    }
}
