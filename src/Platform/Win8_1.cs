/*
 * Supplies per-monitor DPI through the IWin8_1 interface, choosing once between a real call into
 * shcore.dll and a fallback that always reports 96 by 96. Callers get the shared object from
 * Win8_1.GetInstance and cannot construct one themselves.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MulSync.Platform
{
    public interface IWin8_1
    {
        int GetDpiForMonitorX(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);
    }

    public class Win8_1 
    {
        private static IWin8_1 _instance;
        private Win8_1()
        {
        }

        // Singleton pattern implementation
        public static IWin8_1 GetInstance()
        {
            if (_instance == null)
            {
                // GetDpiForMonitor is available in shcore.dll only from Windows 8.1, version 6.3.
                // Earlier versions get the fallback, so the DLL function is never called there.
                if (Win32.MajorVersion > 6 || (Win32.MajorVersion == 6 && Win32.MinorVersion >= 3))
                {
                    _instance = new RealWin8_1();
                }
                else
                {
                    _instance = new FakeWin8_1();
                }
            }

            return _instance;
        }

        private class RealWin8_1 : IWin8_1
        {
            [DllImport("shcore.dll", EntryPoint = "GetDpiForMonitor", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern int GetDpiForMonitor(
                IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY);
            public int GetDpiForMonitorX(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY)
            {
                return GetDpiForMonitor(hmonitor, dpiType, out dpiX, out dpiY);
            }
        }

        private class FakeWin8_1 : IWin8_1
        {
            public int GetDpiForMonitorX(IntPtr hmonitor, int dpiType, out uint dpiX, out uint dpiY)
            {
                // 96 DPI is the 100 percent scaling baseline, and returning 0 reports success, so
                // callers treat older systems as unscaled.
                dpiX = 96;
                dpiY = 96;
                return 0;
            }
        }
    }
}
