using System;
using System.Drawing;
using System.Windows.Forms;

namespace MulSync.Views
{
    /// <summary>
    /// Works out the DPI a form should scale to, picking the API by the Windows version reported by
    /// GetVersion.
    /// </summary>
    public class ViewCommon
    {
        private const int MONITOR_DEFAULTTONEAREST = 2;

        public static float GetDpi(Form form)
        {
            uint ver = Win32.GetVersion();

            // GetVersion packs the major version in the low byte and the minor in the next byte.
            // Only from 6.3 on is the per-monitor API used.
            int major = (int)ver & 0xFF;
            int minor = (int)(ver >> 8) & 0xFF;
            if (major < 6)
            {
                return GetDpiClassic(form);
            }
            else if (major == 6 && minor < 3)   // for Vista and windows 7 and 8_0
            {
                return GetDpiClassic(form);
            }
            else                                    // for Windows8_1 higher
            {
                // Nearest is asked for so that a window spanning screens, or off every screen,
                // still maps to one monitor handle.
                IntPtr monitor = Win32.MonitorFromWindow(form.Handle, MONITOR_DEFAULTTONEAREST);
                // 96 is the standard DPI at 100% scaling.
                uint dpiX = 96, dpiY = 96;
                Platform.Win8_1.GetInstance().GetDpiForMonitorX(monitor, (int)MonitorDpiType.MDT_EFFECTIVE_DPI, out dpiX, out dpiY);

                // Only the vertical value is returned; the horizontal one is discarded.
                return dpiY;
            }
        }

        private static float GetDpiClassic(Form form)
        {
            // The Graphics is disposed straight after reading so no device context stays held.
            Graphics g = form.CreateGraphics();
            float ret = g.DpiX;
            g.Dispose();

            return ret;
        }
    }
}
