/*
 * Holds the window geometry, column widths and option flags that ApplicationStateService reads
 * from and writes to XML.
 */
namespace MulSync.Settings
{
    public class ApplicationStatus
    {
        public int X { get; set; }
        /// <summary>
        /// True only when the file gave a window position, since X alone cannot tell 0 from unset.
        /// </summary>
        public bool LeftSet { get; set; }
        public int Y { get; set; }
        public bool TopSet { get; set; }
        public int Width { set; get; }
        public int Height { set; get; }
        public int SyncFromWidth { set; get; }
        public int SyncToWidth { set; get; }
        public bool IsMaximized { set; get; }
        public bool Stop1stFailed { set; get; }
        public bool IgnoreLess2Second { set; get; }
        public bool UseRecycleBin { set; get; }
    }
}
