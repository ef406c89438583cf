using System.Collections.Generic;

namespace MulSync
{
    /// <summary>
    /// One pair of folders to synchronize, with its exclusion filters and forced copy directions.
    /// </summary>
    public class SyncSetting
    {
        public SyncSetting()
        {
            Name = "";
            SyncFrom = "";
            SyncTo = "";
            DirFilter = new List<FilterSet>();
            FileFilter = new List<FilterSet>();
            CopySettings = new List<CopySet>();
        }

        public string Name { get; set; }
        public string SyncFrom { get; set; }
        public string SyncTo { get; set; }
        /// <summary>SyncFrom and SyncTo with environment variables expanded, set at each compare.</summary>
        public string RealSyncFrom { get; set; }
        public string RealSyncTo { get; set; }
        public bool NoSyncSubFolder { get; set; }
        public List<FilterSet> DirFilter { get; set; }
        public List<FilterSet> FileFilter { get; set; }
        public List<CopySet> CopySettings { get; set; }
        public int SettingVersion { get; set; }
        /// <summary>Whether the next compare takes this pair.</summary>
        public bool Execute { get; set; }
    }
}
