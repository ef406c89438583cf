using System.Runtime.InteropServices.ComTypes;

namespace MulSync
{
    /// <summary>
    /// One file or folder found while listing a side of a pair.
    /// </summary>
    public class FileItem
    {
        public string fullName;
        /// <summary>Path relative to the pair's root, starting with a separator.</summary>
        public string partName;
        public string fileName;
        public FILETIME ftLastWriteTime;
        public uint attribute;
        public bool isFile;
        public ulong FileSize;
        /// <summary>Set once the compare has handled this entry.</summary>
        public bool isChecked;

        public FileItem(string fullName, string partName, string fileName, FILETIME ftLastWriteTime,
                        Win32.FileAttributes attribute, bool isFile, ulong size)
        {
            this.fullName = fullName;
            this.partName = partName;
            this.fileName = fileName;
            this.ftLastWriteTime = ftLastWriteTime;
            this.attribute = (uint)attribute;
            this.isFile = isFile;
            this.FileSize = size;
            this.isChecked = false;
        }
    }
}
