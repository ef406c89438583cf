using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MulSync
{
    /// <summary>
    /// Helpers for paths, the per-user data folder and dialog placement.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Expands environment variables such as %USERPROFILE%. Relative paths stay relative.
        /// </summary>
        public static string GetRealPath(string path)
        {
            return Environment.ExpandEnvironmentVariables(path);
        }

        /// <summary>
        /// The program's folder in the per-user application data folder. Throws when it does not
        /// exist yet.
        /// </summary>
        public static string GetDataFolder()
        {
            string folder = DataFolderPath();
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException(folder);
            }
            return folder;
        }

        /// <summary>
        /// Creates the program's data folder when it is missing and returns it.
        /// </summary>
        public static string CreateDataFolder()
        {
            string folder = DataFolderPath();
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string DataFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MulSync");
        }

        /// <summary>
        /// Moves the form so that its top-left corner lies on the screen it is on.
        /// </summary>
        public static void AdjustLeftTop(Form form)
        {
            Rectangle area = Screen.FromControl(form).WorkingArea;
            int left = Math.Max(area.Left, Math.Min(form.Left, area.Right - 1));
            int top = Math.Max(area.Top, Math.Min(form.Top, area.Bottom - 1));
            form.Location = new Point(left, top);
        }

        /// <summary>
        /// Centres the dialog on its owner.
        /// </summary>
        public static void Centering(Form owner, Form dialog)
        {
            if (owner == null)
            {
                return;
            }
            dialog.Location = new Point(owner.Left + (owner.Width - dialog.Width) / 2,
                                        owner.Top + (owner.Height - dialog.Height) / 2);
        }
    }
}
