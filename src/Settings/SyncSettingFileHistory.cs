/*
 * One recent settings-file entry: its path, menu label and enabled state.
 */
namespace MulSync.Settings
{
    public class SyncSettingFileHistory
    {
        public string Filename { get; set; }
        public string Displayname { get; set; }
        public bool IsEnabled { get; set; }
    }
}
