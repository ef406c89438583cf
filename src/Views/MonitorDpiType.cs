namespace MulSync.Views
{
    /// <summary>
    /// The kinds of DPI that GetDpiForMonitor reports.
    /// </summary>
    public enum MonitorDpiType
    {
        MDT_EFFECTIVE_DPI = 0,
        MDT_ANGULAR_DPI = 1,
        MDT_RAW_DPI = 2,
    }
}
