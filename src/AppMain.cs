using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace MulSync
{
    /// <summary>
    /// The program's start. "/portable" keeps the settings beside the program; the first other
    /// argument names a settings file to open.
    /// </summary>
    public static class AppMain
    {
        /// <summary>The current UI culture's name, such as "ja-JP".</summary>
        public static string RunningCulture = CultureInfo.CurrentUICulture.Name;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            TraceSource traceSource = new TraceSource("MulSync");
            MainForm mainForm = new MainForm(traceSource);
            foreach (string arg in args)
            {
                if (arg.Equals("/portable", StringComparison.OrdinalIgnoreCase))
                {
                    mainForm.PortableMode = true;
                }
                else if (mainForm.FileNameArgument.Length == 0)
                {
                    mainForm.FileNameArgument = arg;
                }
            }
            Application.Run(mainForm);
        }
    }
}
