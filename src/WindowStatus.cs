/*
 * Plain holders for saved window geometry and for history entries. The two Set flags are stored
 * independently of X and Y, and nothing here keeps them in step. The constructor sets nothing, so
 * every number starts at zero and every flag starts false.
 */
namespace MulSync
{
    /// <summary>
    /// ウィンドウ状態
    /// </summary>
    public class WindowStatus
    {
        /// <summary>Left</summary>
        public int X { get; set; }
        /// <summary>Left設定済み</summary>
        public bool LeftSet { get; set; }
        /// <summary>Top</summary>
        public int Y { get; set; }
        /// <summary>Top設定済み</summary>
        public bool TopSet { get; set; }
        /// <summary>Width</summary>
        public int Width { get; set; }
        /// <summary>Height</summary>
        public int Height { get; set; }
        /// <summary>同期元の幅</summary>
        public int SyncFromWidth { get; set; }
        /// <summary>同期先の幅</summary>
        public int SyncToWidth { get; set; }
        /// <summary>最大化</summary>
        public bool IsMaximized { get; set; }
        /// <summary>コンストラクタ</summary>
        public WindowStatus()
        {
        }
    };


    /// <summary>
    /// Holds a file name, a display name and an enabled flag. The strings start null until they are
    /// assigned.
    /// </summary>
    public class HistoryStatus
    {
        public string Filename { get; set; }
        public string Displayname { get; set; }
        public bool IsEnabled { get; set; }
    }
}
