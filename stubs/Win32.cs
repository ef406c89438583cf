// Stand-in for the Windows API (kernel32, user32, mpr, shell32) that this program calls.
// Those libraries are not on this machine, so each call does its work with .NET and Mono here:
// the find calls list a real folder, SHFileOperation deletes or moves into the desktop trash,
// WNetAddConnection2 checks that the share is a reachable folder, the properties call shows the
// file's facts in a message box. GetVersion reports Windows 6.1.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Windows.Forms;

namespace MulSync
{
    public static class Win32
    {
        public const int WM_DPICHANGED = 0x02E0;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MAXIMIZE = 0xF030;

        public const int FO_DELETE = 0x0003;
        public const int FOF_SILENT = 0x0004;
        public const int FOF_NOCONFIRMATION = 0x0010;
        public const int FOF_ALLOWUNDO = 0x0040;
        public const int FOF_NOERRORUI = 0x0400;

        public const int SEE_MASK_INVOKEIDLIST = 0x0000000C;
        public const int SW_SHOW = 5;

        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_PATH_NOT_FOUND = 3;
        private const int ERROR_ACCESS_DENIED = 5;
        private const int ERROR_INVALID_HANDLE = 6;
        private const int ERROR_NO_MORE_FILES = 18;
        private const int ERROR_BAD_NET_NAME = 67;
        private const int ERROR_NOT_CONNECTED = 2250;

        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        [Flags]
        public enum FileAttributes : uint
        {
            FILE_ATTRIBUTE_READONLY = 0x1,
            FILE_ATTRIBUTE_HIDDEN = 0x2,
            FILE_ATTRIBUTE_SYSTEM = 0x4,
            FILE_ATTRIBUTE_DIRECTORY = 0x10,
            FILE_ATTRIBUTE_ARCHIVE = 0x20,
            FILE_ATTRIBUTE_NORMAL = 0x80,
        }

        public enum FINDEX_SEARCH_OPS
        {
            SearchNameMatch,
            SearchLimitToDirectories,
            SearchLimitToDevices,
        }

        public struct WIN32_FIND_DATA
        {
            public FileAttributes dwFileAttributes;
            public FILETIME ftCreationTime;
            public FILETIME ftLastAccessTime;
            public FILETIME ftLastWriteTime;
            public uint nFileSizeHigh;
            public uint nFileSizeLow;
            public string cFileName;
        }

        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        public struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        public struct SHFILEOPSTRUCT
        {
            public IntPtr hwnd;
            public int wFunc;
            public string pFrom;
            public string pTo;
            public int fFlags;
            public bool fAnyOperationsAborted;
            public IntPtr hNameMappings;
            public string lpszProgressTitle;
        }

        public struct SHELLEXECUTEINFO
        {
            public int cbSize;
            public int fMask;
            public IntPtr hwnd;
            public string lpVerb;
            public string lpFile;
            public string lpParameters;
            public string lpDirectory;
            public int nShow;
        }

        public static int MajorVersion { get { return 6; } }
        public static int MinorVersion { get { return 1; } }

        /// <summary>Major version in the low byte, minor in the next, build in the high word.</summary>
        public static uint GetVersion()
        {
            return (uint)MajorVersion | ((uint)MinorVersion << 8) | (7601u << 16);
        }

        [ThreadStatic]
        private static int lastError;

        public static int GetLastError()
        {
            return lastError;
        }

        #region find calls

        private static readonly object findLock = new object();
        private static readonly Dictionary<long, Queue<WIN32_FIND_DATA>> findHandles = new Dictionary<long, Queue<WIN32_FIND_DATA>>();
        private static long nextHandle = 1;

        public static IntPtr FindFirstFile(string fileName, out WIN32_FIND_DATA findData)
        {
            findData = new WIN32_FIND_DATA();
            int cut = fileName.LastIndexOfAny(new char[] { '\\', '/' });
            string folder = fileName.Substring(0, cut + 1);
            string pattern = fileName.Substring(cut + 1);

            var entries = new Queue<WIN32_FIND_DATA>();
            try
            {
                var folderInfo = new DirectoryInfo(folder);
                if (!folderInfo.Exists)
                {
                    lastError = ERROR_PATH_NOT_FOUND;
                    return INVALID_HANDLE_VALUE;
                }
                // The dot entries come only for the patterns * and *.*, and also for a drive's
                // root folder, whereas on Windows a root folder lists neither.
                if (pattern == "*" || pattern == "*.*")
                {
                    entries.Enqueue(ToFindData(folderInfo, "."));
                    entries.Enqueue(ToFindData(folderInfo, ".."));
                }
                foreach (FileSystemInfo info in folderInfo.GetFileSystemInfos(pattern))
                {
                    entries.Enqueue(ToFindData(info, info.Name));
                }
            }
            catch (UnauthorizedAccessException)
            {
                lastError = ERROR_ACCESS_DENIED;
                return INVALID_HANDLE_VALUE;
            }
            catch (IOException)
            {
                lastError = ERROR_PATH_NOT_FOUND;
                return INVALID_HANDLE_VALUE;
            }
            if (entries.Count == 0)
            {
                lastError = ERROR_FILE_NOT_FOUND;
                return INVALID_HANDLE_VALUE;
            }

            findData = entries.Dequeue();
            lock (findLock)
            {
                long handle = nextHandle++;
                findHandles.Add(handle, entries);
                return new IntPtr(handle);
            }
        }

        /// <summary>
        /// The info level, search operation, filter and flags are ignored and the plain
        /// FindFirstFile search runs; Windows takes them into account, for example skipping short
        /// names for the basic info level.
        /// </summary>
        public static IntPtr FindFirstFileEx(string fileName, int infoLevelId, out WIN32_FIND_DATA findFileData,
                                             FINDEX_SEARCH_OPS searchOp, IntPtr searchFilter, int additionalFlags)
        {
            return FindFirstFile(fileName, out findFileData);
        }

        public static bool FindNextFile(IntPtr findFile, out WIN32_FIND_DATA findData)
        {
            findData = new WIN32_FIND_DATA();
            Queue<WIN32_FIND_DATA> entries;
            lock (findLock)
            {
                if (!findHandles.TryGetValue(findFile.ToInt64(), out entries))
                {
                    lastError = ERROR_INVALID_HANDLE;
                    return false;
                }
            }
            if (entries.Count == 0)
            {
                lastError = ERROR_NO_MORE_FILES;
                return false;
            }
            findData = entries.Dequeue();
            return true;
        }

        public static bool FindClose(IntPtr findFile)
        {
            lock (findLock)
            {
                return findHandles.Remove(findFile.ToInt64());
            }
        }

        private static WIN32_FIND_DATA ToFindData(FileSystemInfo info, string name)
        {
            var data = new WIN32_FIND_DATA();
            data.dwFileAttributes = (FileAttributes)(uint)info.Attributes;
            data.ftCreationTime = ToFileTime(info.CreationTimeUtc);
            data.ftLastAccessTime = ToFileTime(info.LastAccessTimeUtc);
            data.ftLastWriteTime = ToFileTime(info.LastWriteTimeUtc);
            FileInfo file = info as FileInfo;
            if (file != null)
            {
                ulong size = (ulong)file.Length;
                data.nFileSizeHigh = (uint)(size >> 32);
                data.nFileSizeLow = (uint)size;
            }
            data.cFileName = name;
            return data;
        }

        private static FILETIME ToFileTime(DateTime utc)
        {
            long value = utc.ToFileTimeUtc();
            var time = new FILETIME();
            time.dwHighDateTime = (int)(value >> 32);
            time.dwLowDateTime = (int)(value & 0xFFFFFFFF);
            return time;
        }

        private static long ToLong(FILETIME time)
        {
            return ((long)time.dwHighDateTime << 32) | (uint)time.dwLowDateTime;
        }

        public static int CompareFileTime(ref FILETIME fileTime1, ref FILETIME fileTime2)
        {
            return Math.Sign(ToLong(fileTime1).CompareTo(ToLong(fileTime2)));
        }

        #endregion

        #region windows

        /// <summary>
        /// Only handles of controls made in this process resolve, and other windows fail with
        /// ERROR_INVALID_HANDLE; the Windows call accepts the handle of any window.
        /// </summary>
        public static bool GetClientRect(IntPtr hWnd, out RECT rect)
        {
            rect = new RECT();
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                lastError = ERROR_INVALID_HANDLE;
                return false;
            }
            Rectangle client = control.ClientRectangle;
            rect.Right = client.Width;
            rect.Bottom = client.Height;
            return true;
        }

        /// <summary>There is no monitor handle here; only Windows 6.3 and later ask for one.</summary>
        public static IntPtr MonitorFromWindow(IntPtr hwnd, int flags)
        {
            return IntPtr.Zero;
        }

        #endregion

        #region network

        /// <summary>No drive letters are mapped to shares here.</summary>
        public static int WNetGetConnection(string localName, StringBuilder remoteName, ref int length)
        {
            return ERROR_NOT_CONNECTED;
        }

        public static int WNetAddConnection2(ref NETRESOURCE netResource, string password, string username, int flags)
        {
            // No drive letter is connected and the password, user name and flags are ignored,
            // whereas Windows connects lpLocalName, when given, to the share with those
            // credentials.
            return Directory.Exists(netResource.lpRemoteName) ? 0 : ERROR_BAD_NET_NAME;
        }

        #endregion

        #region shell

        /// <summary>
        /// Deletes each item of the double-null-terminated list in pFrom. With FOF_ALLOWUNDO the
        /// item is moved into the desktop trash folder instead. Returns 0 when all went well.
        /// </summary>
        public static int SHFileOperation(ref SHFILEOPSTRUCT fileOp)
        {
            // Copy, move and rename requests fail here with a nonzero code, while the shell
            // carries them out.
            if (fileOp.wFunc != FO_DELETE)
            {
                return ERROR_INVALID_HANDLE;
            }
            foreach (string item in fileOp.pFrom.Split(new char[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
            {
                try
                {
                    // FOF_SILENT, FOF_NOCONFIRMATION and FOF_NOERRORUI change nothing here, since
                    // no confirmation, progress or error window is ever shown; the shell shows
                    // these unless the flags suppress them.
                    if ((fileOp.fFlags & FOF_ALLOWUNDO) != 0)
                    {
                        MoveToTrash(item);
                    }
                    else if (Directory.Exists(item))
                    {
                        Directory.Delete(item, true);
                    }
                    else
                    {
                        File.Delete(item);
                    }
                }
                catch (Exception)
                {
                    fileOp.fAnyOperationsAborted = true;
                    return ERROR_ACCESS_DENIED;
                }
            }
            fileOp.fAnyOperationsAborted = false;
            return 0;
        }

        /// <summary>
        /// The trash folder of the freedesktop.org layout: files/ holds the items, info/ a
        /// .trashinfo file each with the original path and the time of deletion.
        /// </summary>
        private static string TrashFolder()
        {
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (String.IsNullOrEmpty(dataHome))
            {
                dataHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share");
            }
            return Path.Combine(dataHome, "Trash");
        }

        private static void MoveToTrash(string item)
        {
            string fullPath = Path.GetFullPath(item);
            bool isFolder = Directory.Exists(fullPath);
            if (!isFolder && !File.Exists(fullPath))
            {
                throw new FileNotFoundException(fullPath);
            }
            string files = Path.Combine(TrashFolder(), "files");
            string infos = Path.Combine(TrashFolder(), "info");
            Directory.CreateDirectory(files);
            Directory.CreateDirectory(infos);

            string name = Path.GetFileName(fullPath.TrimEnd(Path.DirectorySeparatorChar));
            string trashName = name;
            for (int i = 2; File.Exists(Path.Combine(infos, trashName + ".trashinfo")) ||
                            File.Exists(Path.Combine(files, trashName)) || Directory.Exists(Path.Combine(files, trashName)); i++)
            {
                trashName = name + "." + i;
            }
            File.WriteAllText(Path.Combine(infos, trashName + ".trashinfo"),
                "[Trash Info]\nPath=" + Uri.EscapeUriString(fullPath) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");

            string target = Path.Combine(files, trashName);
            if (!isFolder)
            {
                File.Move(fullPath, target);
                return;
            }
            try
            {
                Directory.Move(fullPath, target);
            }
            catch (IOException)
            {
                // another file system: copy, then remove the original
                CopyFolder(fullPath, target);
                Directory.Delete(fullPath, true);
            }
        }

        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                CopyFolder(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }

        /// <summary>
        /// The shell's verb call. Only the "properties" verb is known here: it shows the file's
        /// name, size, time and attributes in a message box.
        /// </summary>
        public static bool ShellExecuteEx(ref SHELLEXECUTEINFO execInfo)
        {
            FileSystemInfo info = Directory.Exists(execInfo.lpFile)
                ? (FileSystemInfo)new DirectoryInfo(execInfo.lpFile) : new FileInfo(execInfo.lpFile);
            // Any verb but properties fails with ERROR_FILE_NOT_FOUND, where Windows would look up
            // the verb for the file's type and report ERROR_NO_ASSOCIATION when none is
            // registered.
            if (execInfo.lpVerb != "properties" || !info.Exists)
            {
                lastError = ERROR_FILE_NOT_FOUND;
                return false;
            }
            FileInfo file = info as FileInfo;
            string text = info.FullName + "\n\n"
                + (file != null ? file.Length.ToString("N0") + " bytes\n" : "")
                + info.LastWriteTime.ToString() + "\n"
                + info.Attributes.ToString();
            Control owner = Control.FromHandle(execInfo.hwnd);
            // The message box is modal, so this call returns only once it is closed, whereas the
            // shell's properties dialog is modeless and ShellExecuteEx returns while it is still
            // open.
            MessageBox.Show(owner, text, info.Name, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        #endregion
    }
}
