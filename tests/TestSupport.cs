/*
 * Supports the MulSync tests with four helpers. Folders gives each test temporary source and
 * destination folders and points the XDG config and data variables inside them. Compare runs
 * SyncTargets on a BackgroundWorker and keys its rows by relative path. Private reaches non-public
 * members by reflection, and Gui opens the main window and answers modal dialogs from a timer.
 * Program starts a copy of the built program under mono and closes it over X11. Compare.Run,
 * Gui.Start and Program.Close all wait through Gui.Pump, which processes window messages until a
 * condition holds or 30 seconds pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MulSync.Tests
{
    /// <summary>
    /// A source and a destination folder under a fresh temporary folder, which also holds this
    /// test's per-user configuration and data folders.
    /// </summary>
    public class Folders : IDisposable
    {
        public static readonly char Sep = Path.DirectorySeparatorChar;
        /// <summary>
        /// Fixed UTC base write time; File adds an offset to it, so seconds: 1.5 gives 12:00:01.5
        /// and differences between files are exact.
        /// </summary>
        public static readonly DateTime Time = new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc);

        public readonly string Root;
        public readonly string Src;
        public readonly string Dst;

        public Folders()
        {
            // The GUID in "N" form is 32 hex digits without dashes, giving each test its own root
            // folder.
            Root = Path.Combine(Path.GetTempPath(), "mulsync-" + Guid.NewGuid().ToString("N"));
            Src = Path.Combine(Root, "src");
            Dst = Path.Combine(Root, "dst");
            Directory.CreateDirectory(Src);
            Directory.CreateDirectory(Dst);
            // These variables are process-wide and stay set after Dispose until the next Folders
            // replaces them.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
        }

        /// <summary>Writes a file under a root, its folders first, with the given write time.</summary>
        public string File(string root, string relative, string content = "x", double seconds = 0)
        {
            // Tests write paths with '/', which is turned into the platform separator here.
            string path = Path.Combine(root, relative.Replace('/', Sep));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, content);
            // The write time is set after writing, because writing would otherwise stamp the
            // current time.
            System.IO.File.SetLastWriteTimeUtc(path, Time.AddSeconds(seconds));
            return path;
        }

        public string Folder(string root, string relative)
        {
            return Directory.CreateDirectory(Path.Combine(root, relative.Replace('/', Sep))).FullName;
        }

        public SyncSetting Pair(string name = "pair")
        {
            return new SyncSetting { Name = name, SyncFrom = Src, SyncTo = Dst, Execute = true };
        }

        /// <summary>Every file and folder under a root, relative, with '/' and the file contents.</summary>
        public static string[] Tree(string root)
        {
            // Substring(root.Length + 1) drops the root and its separator; folders end in "/" and
            // files in "=content". For example, src/a/b.txt holding "x" yields "a/" and
            // "a/b.txt=x". The ordinal sort makes the result independent of enumeration order, so
            // it can be compared with an expected array.
            return Directory.GetFileSystemEntries(root, "*", SearchOption.AllDirectories)
                .Select(p => p.Substring(root.Length + 1).Replace(Sep, '/')
                    + (System.IO.File.Exists(p) ? "=" + System.IO.File.ReadAllText(p) : "/"))
                .OrderBy(p => p, StringComparer.Ordinal).ToArray();
        }

        public void Dispose()
        {
            // An IOException during cleanup is swallowed so it does not fail the test; the folder
            // then stays in the temp folder.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Runs a compare as MainForm.CheckTargetFiles does: SyncTargets on a BackgroundWorker that
    /// reports progress and supports cancelling.
    /// </summary>
    internal static class Compare
    {
        public static SyncTargets Run(bool ignoreLess2Sec, params SyncSetting[] settings)
        {
            var targets = new SyncTargets(ignoreLess2Sec);
            targets.Settings = settings.ToList();
            var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            targets.Worker = worker;
            var done = new ManualResetEvent(false);
            worker.DoWork += new DoWorkEventHandler(targets.OnDoWork);
            // An exception thrown by OnDoWork reaches the completion event as e.Error, so
            // asserting null makes such an exception fail the test.
            worker.RunWorkerCompleted += (s, e) => { Assert.Null(e.Error); done.Set(); };
            worker.RunWorkerAsync();
            // WaitOne(0) polls without blocking, so progress and completion events posted to this
            // thread keep being processed while the work runs.
            Gui.Pump(() => done.WaitOne(0));
            return targets;
        }

        /// <summary>Rows by their path relative to the pair's root, with '/'.</summary>
        public static Dictionary<string, SyncTargetItem> Rows(SyncTargets targets, Folders folders)
        {
            // ToDictionary throws if two rows give the same relative path.
            return targets.targets.ToDictionary(item => Relative(item, folders));
        }

        public static string Relative(SyncTargetItem item, Folders folders)
        {
            // The source path is used unless it is null or empty, as for rows that exist only in
            // the destination. For example, Src + "/a/b.txt" becomes "/a/b.txt", and the next line
            // drops the leading separator to give "a/b.txt".
            string path = String.IsNullOrEmpty(item.FileFrom) ? item.FileTo.Substring(folders.Dst.Length) : item.FileFrom.Substring(folders.Src.Length);
            return path.Substring(1).Replace(Folders.Sep, '/');
        }
    }

    /// <summary>Reaches the private members the program's own events call.</summary>
    internal static class Private
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                // The name must match exactly one method on the runtime type; overloads make
                // GetMethod throw AmbiguousMatchException.
                return target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the invoked method's own exception, so tests see it instead of the
                // reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>Calls an event handler with no sender and empty arguments.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            // Walks the base types because GetField does not return private fields declared on a
            // base class.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, All);
                if (info != null)
                {
                    return (T)info.GetValue(target);
                }
            }
            throw new MissingFieldException(field);
        }

        public static void Set(object target, string field, object value)
        {
            // Unlike Get, only fields visible on the runtime type itself are searched.
            target.GetType().GetField(field, All).SetValue(target, value);
        }
    }

    /// <summary>
    /// Opens the main window as AppMain does and answers the dialogs the program opens
    /// modally: message boxes get the next queued answer (OK when none is queued) and their
    /// texts are kept; file dialogs are cancelled; the program's own forms go to the handler
    /// given for their type.
    /// </summary>
    internal sealed class Gui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        private readonly Dictionary<Type, Action<Form>> handlers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// Forms already answered, so a form still visible on a later tick is not answered or
        /// recorded twice.
        /// </summary>
        private readonly List<Form> seen = new List<Form>();
        /// <summary>
        /// A Forms timer ticks on this thread only while messages are processed, that is during
        /// Pump or a modal dialog's own loop; that is how modal dialogs get answered.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Gui()
        {
            // BackgroundWorker raises its progress and completion events through the context
            // captured when it starts, so this makes them run on the test thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            timer.Interval = 20;
            timer.Tick += Answer;
            timer.Start();
        }

        public static MainForm Start(bool portable = false, string argument = "")
        {
            var form = new MainForm(new TraceSource("MulSync.Tests"));
            form.PortableMode = portable;
            form.FileNameArgument = argument;
            form.Show();
            // Show only queues the window's creation, so messages are pumped until it is visible.
            Pump(() => form.Visible);
            return form;
        }

        public void On<T>(Action<T> handle) where T : Form
        {
            // Handlers are keyed by exact type, and a later call for the same type replaces the
            // earlier one.
            handlers[typeof(T)] = form => handle((T)form);
        }

        /// <summary>Processes window messages until the condition holds.</summary>
        public static void Pump(Func<bool> done, int timeout = 30000)
        {
            var clock = Stopwatch.StartNew();
            do
            {
                // The do-while runs DoEvents at least once even if the condition already holds,
                // and the final DoEvents handles messages posted during the last check.
                Application.DoEvents();
                Thread.Sleep(5);
                Assert.True(clock.ElapsedMilliseconds < timeout, "timed out");
            } while (!done());
            Application.DoEvents();
        }

        private void Answer(object sender, EventArgs e)
        {
            // A form is answered only once its Show has returned.
            if (new StackTrace().GetFrames().Any(frame => frame.GetMethod().Name == "SetVisibleCore"))
            {
                return;
            }
            // Copied to a list because setting DialogResult closes a modal form and changes
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || seen.Contains(form))
                {
                    continue;
                }
                Action<Form> handle;
                // Matched by type name, so no reference to those dialog types is needed.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    seen.Add(form);
                    Messages.Add(Private.Get<string>(form, "msgbox_text"));
                    // Answers are taken in the order the boxes appear. With Yes and No queued, the
                    // first box gets Yes, the second No, and any further box OK.
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.OK;
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    seen.Add(form);
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (handlers.TryGetValue(form.GetType(), out handle))
                {
                    // The form is added to seen before its handler runs, so a tick while the
                    // handler processes messages does not handle it again.
                    seen.Add(form);
                    handle(form);
                }
            }
        }

        public void Dispose()
        {
            // The timer is stopped first so no tick answers forms while they are being disposed.
            timer.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }
    }
}

namespace MulSync.Tests
{
    /// <summary>
    /// Runs a copy of the built program as its own process (Application.StartupPath is then its
    /// folder) and closes its main window as a window manager does, with WM_DELETE_WINDOW.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// XOpenDisplay with a null name connects to the display named by the DISPLAY variable.
        /// </summary>
        const string Lib = "libX11.so.6";
        [DllImport(Lib)] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport(Lib)] static extern int XCloseDisplay(IntPtr display);
        [DllImport(Lib)] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport(Lib)] static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
        [DllImport(Lib)] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport(Lib)] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport(Lib)] static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref ClientMessage message);
        [DllImport(Lib)] static extern int XFlush(IntPtr display);
        [DllImport(Lib)] static extern int XFree(IntPtr data);

        /// <summary>
        /// Mirrors the X11 client message event; Size 192 pads it to the full event size that
        /// XSendEvent reads, and data0 is the first long of its data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct ClientMessage
        {
            public int type;
            public IntPtr serial;
            public int sendEvent;
            public IntPtr display;
            public IntPtr window;
            public IntPtr messageType;
            public int format;
            public IntPtr data0;
        }

        /// <summary>Copies the program beside a new folder and starts it there.</summary>
        public static Process Start(string folder, params string[] args)
        {
            string built = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(folder);
            // Copies MulSync.exe, any files beginning with that name such as its config, and
            // System.*.dll, overwriting earlier copies.
            foreach (string file in Directory.GetFiles(built, "MulSync.exe*").Concat(Directory.GetFiles(built, "System.*.dll")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
            // Arguments are joined with spaces without quoting, so each one must be free of
            // spaces. Redirecting standard error needs UseShellExecute off, and it lets Close show
            // the error text on failure.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "MulSync.exe") + "\" " + string.Join(" ", args)) { UseShellExecute = false, RedirectStandardError = true };
            return Process.Start(start);
        }

        /// <summary>
        /// Waits for a window whose title ends with "MulSync" and, once it has had time to show,
        /// asks it to close.
        /// </summary>
        public static void Close(Process process)
        {
            Gui.Pump(() => FindOrClose(false) || process.HasExited);
            // Gives the window time to finish showing; this sleep does not process messages.
            Thread.Sleep(1500);
            // On the first pass that finds a matching window, a close request goes to each match
            // and the wait ends; otherwise it keeps looking until the process exits.
            Gui.Pump(() => FindOrClose(true) || process.HasExited);
            Assert.True(process.WaitForExit(30000));
            Assert.True(process.ExitCode == 0, process.StandardError.ReadToEnd());
        }

        private static bool FindOrClose(bool close)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            bool found = false;
            try
            {
                IntPtr root, parent, children;
                int count;
                // Only direct children of the root window are searched.
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
                for (int i = 0; i < count; i++)
                {
                    // The children array holds pointer-sized window ids, read one by one at i *
                    // IntPtr.Size.
                    IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size);
                    IntPtr name;
                    XFetchName(display, window, out name);
                    // Windows without a name give a null pointer and are skipped.
                    if (name == IntPtr.Zero)
                    {
                        continue;
                    }
                    string title = Marshal.PtrToStringAnsi(name);
                    XFree(name);
                    if (title.EndsWith("MulSync") && close)
                    {
                        // Type 33 is the X11 ClientMessage event. Format 32 means the data is read
                        // as longs. WM_PROTOCOLS carrying WM_DELETE_WINDOW is the standard request
                        // for a window to close.
                        var message = new ClientMessage {
                            type = 33, window = window, format = 32,
                            messageType = XInternAtom(display, "WM_PROTOCOLS", false),
                            data0 = XInternAtom(display, "WM_DELETE_WINDOW", false),
                        };
                        // A zero mask with propagate off delivers the event to the client that
                        // created the window.
                        XSendEvent(display, window, false, IntPtr.Zero, ref message);
                    }
                    // found is set for a matching title whether or not a close was sent.
                    found |= title.EndsWith("MulSync");
                }
                XFree(children);
                // Pushes the queued close requests to the server before the connection is closed.
                XFlush(display);
            }
            finally
            {
                XCloseDisplay(display);
            }
            return found;
        }
    }
}
