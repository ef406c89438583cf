/*
 * Checks the synchronize step. Each test builds folders, takes the target list from a real
 * Compare.Run and may change actions on its rows. It then runs CopyProc synchronously on the test
 * thread and inspects the folder trees, the counters and the error form. The tests cover a full
 * two-way copy, deletes and replacing files by folders and back, failure reporting with and
 * without stopping at the first error, aborting, and moving deleted items to the trash.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MulSync.Tests
{
    /// <summary>Synchronize: CopyProc on the list a real compare produced.</summary>
    public class CopyTests
    {
        /// <summary>
        /// Creates a symbolic link through the C library, so the test that uses it needs a
        /// Unix-like platform. A return value of 0 means success.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int symlink(string target, string link);

        /// <summary>
        /// Calls CopyProc.Run directly instead of starting the worker, so the whole copy finishes
        /// before this returns. Failures are listed in the given error form.
        /// </summary>
        private static CopyProc Copy(SyncTargets targets, ErrorForm errors, bool stopOnFirstError = false, bool useTrash = false)
        {
            var copyProc = new CopyProc {
                Trace = new TraceSource("MulSync.Tests"), Targets = targets.targets, ErrorReportForm = errors,
                StopOnFirstError = stopOnFirstError, UseTrash = useTrash,
                Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true },
            };
            copyProc.Run(copyProc.Worker, new DoWorkEventArgs(null));
            return copyProc;
        }

        private static string[] ErrorRows(ErrorForm errors)
        {
            // The form is shown and messages pumped so that the list view holds its rows before
            // they are read.
            errors.Show();
            Application.DoEvents();
            ListView list = Private.Get<ListView>(errors, "listViewErrors");
            // Each row becomes its column texts joined by a vertical bar.
            return list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void SynchronizingMakesBothFoldersEqual()
        {
            using (var f = new Folders())
            using (var errors = new ErrorForm())
            {
                f.File(f.Src, "newerSrc.txt", "new", 10); f.File(f.Dst, "newerSrc.txt", "old");
                f.File(f.Src, "newerDst.txt", "old"); f.File(f.Dst, "newerDst.txt", "new", 10);
                // dstDir/deep checks that nested folders missing on the source side are created
                // parent first.
                f.File(f.Src, "srcDir/in.txt", "s"); f.File(f.Dst, "dstDir/deep/in.txt", "d");
                // An empty folder must be copied as a folder.
                f.Folder(f.Src, "emptySrc");

                CopyProc copyProc = Copy(Compare.Run(false, f.Pair()), errors);

                Assert.True(copyProc.CopyResult);
                Assert.Equal(100, copyProc.Progress);
                // Tree lists folders with a trailing slash and files as name=content, sorted. Both
                // newer copies won.
                Assert.Equal(new[] { "dstDir/", "dstDir/deep/", "dstDir/deep/in.txt=d", "emptySrc/", "newerDst.txt=new",
                                     "newerSrc.txt=new", "srcDir/", "srcDir/in.txt=s" }, Folders.Tree(f.Src));
                Assert.Equal(Folders.Tree(f.Src), Folders.Tree(f.Dst));
                // A second compare that finds nothing confirms the two sides are now equal.
                Assert.Empty(Compare.Run(false, f.Pair()).targets);
            }
        }

        [Fact]
        public void ChangedActionsDeleteKeepAndReplaceFilesByFoldersAndBack()
        {
            using (var f = new Folders())
            using (var errors = new ErrorForm())
            {
                // delBoth.txt exists on both sides and is set to Delete below; it must vanish from
                // both.
                f.File(f.Src, "delBoth.txt", "a", 10); f.File(f.Dst, "delBoth.txt", "b");
                // delSrc is a source-only folder. Deleting it must remove the file inside even
                // though that file's row is set to NoAction.
                f.File(f.Src, "delSrc/in.txt");
                f.File(f.Dst, "keep.txt");
                f.File(f.Src, "fileWins"); f.File(f.Dst, "fileWins/x.txt");
                f.File(f.Src, "folderWins/y.txt", "y"); f.File(f.Dst, "folderWins");
                f.File(f.Src, "clash/c.txt"); f.File(f.Dst, "clash"); f.File(f.Src, "clash.txt", "c");
                // A file outside both folders, reachable from delSrc through a symbolic link.
                string outside = f.File(f.Root, "outside/keep.txt");
                // The link makes the compare list delSrc/link and the file behind it as rows,
                // which the lines below look up.
                Assert.Equal(0, symlink(Path.GetDirectoryName(outside), Path.Combine(f.Src, "delSrc", "link")));
                SyncTargets targets = Compare.Run(false, f.Pair());
                var rows = Compare.Rows(targets, f);
                // Actions are changed on the row objects, and the assertions show these are the
                // same items CopyProc receives through targets.targets.
                rows["delBoth.txt"].Direction = SyncAction.Delete;
                rows["delSrc"].Direction = SyncAction.Delete;
                rows["delSrc/in.txt"].Direction = SyncAction.NoAction;
                rows["delSrc/link"].Direction = SyncAction.NoAction;
                rows["delSrc/link/keep.txt"].Direction = SyncAction.NoAction;
                rows["keep.txt"].Direction = SyncAction.NoAction;
                // fileWins is a source file against a destination folder; forcing ToDestination
                // replaces the folder with the file.
                rows["fileWins"].Direction = SyncAction.ToDestination;
                // folderWins is the reverse. The destination file is replaced by the folder, and
                // the folder's child is copied too.
                rows["folderWins"].Direction = SyncAction.ToDestination;
                rows["folderWins/y.txt"].Direction = SyncAction.ToDestination;

                Assert.True(Copy(targets, errors).CopyResult);

                // clash keeps its conflict and is left untouched on both sides, while clash.txt is
                // copied. Files created without content show as =x.
                Assert.Equal(new[] { "clash.txt=c", "clash/", "clash/c.txt=x", "fileWins=x", "folderWins/", "folderWins/y.txt=y" }, Folders.Tree(f.Src));
                Assert.Equal(new[] { "clash.txt=c", "clash=x", "fileWins=x", "folderWins/", "folderWins/y.txt=y", "keep.txt=x" }, Folders.Tree(f.Dst));
                // Deleting delSrc removed the link without following it: the file outside is still
                // there.
                Assert.True(File.Exists(outside));
            }
        }

        [Fact]
        public void AFailureIsListedAndStopAtFirstErrorEndsTheRun()
        {
            using (var f = new Folders())
            {
                f.File(f.Src, "a/x.txt"); f.File(f.Src, "b.txt");
                // The compare runs before the blocking file exists, so the list still plans to
                // create folder a.
                SyncTargets targets = Compare.Run(false, f.Pair());
                // A destination file named a makes creating the folder a fail.
                f.File(f.Dst, "a", "blocks the folder");

                using (var errors = new ErrorForm())
                {
                    CopyProc copyProc = Copy(targets, errors);
                    Assert.False(copyProc.CopyResult);
                    // Two errors are counted, the folder and the file inside it, while b.txt is
                    // the one item copied.
                    Assert.Equal(2, copyProc.CopyErrorCount);
                    Assert.Equal(1, copyProc.CopiedCount);
                    Assert.Contains(Path.Combine(f.Src, "a"), copyProc.ErrorMessage);
                    // Each error row holds the source path, the action text and an empty last
                    // column.
                    Assert.Equal(new[] { Path.Combine(f.Src, "a") + "|" + Properties.Resources.mesFromTo + "|",
                                         Path.Combine(f.Src, "a", "x.txt") + "|" + Properties.Resources.mesFromTo + "|" }, ErrorRows(errors));
                }
                // Removing b.txt from the destination lets the second run show whether b.txt is
                // reached at all.
                File.Delete(Path.Combine(f.Dst, "b.txt"));
                using (var errors = new ErrorForm())
                {
                    // The same list runs again, now stopping at the first error. That error comes
                    // from a, before b.txt, so b.txt is never copied.
                    CopyProc copyProc = Copy(targets, errors, stopOnFirstError: true);
                    Assert.False(copyProc.CopyResult);
                    Assert.Equal(1, copyProc.CopyErrorCount);
                    Assert.Single(ErrorRows(errors));
                    Assert.False(File.Exists(Path.Combine(f.Dst, "b.txt")));
                }
            }
        }

        [Fact]
        public void AbortingStopsAfterTheCurrentItem()
        {
            using (var f = new Folders())
            using (var errors = new ErrorForm())
            {
                f.File(f.Src, "a.txt"); f.File(f.Src, "b.txt"); f.File(f.Src, "c.txt");
                // Built by hand rather than through Copy, so that the handler can be attached
                // before Run starts.
                var copyProc = new CopyProc {
                    Trace = new TraceSource("MulSync.Tests"), Targets = Compare.Run(false, f.Pair()).targets, ErrorReportForm = errors,
                    Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true },
                };
                // The first progress report sets Aborted, and the run stops once the item in hand
                // is done.
                copyProc.Worker.ProgressChanged += (s, e) => copyProc.Aborted = true;

                copyProc.Run(copyProc.Worker, new DoWorkEventArgs(null));

                // Only a.txt reached the destination; b.txt and c.txt were left.
                Assert.Equal(new[] { "a.txt=x" }, Folders.Tree(f.Dst));
                // After an abort, Progress stays at 0 instead of reaching 100.
                Assert.Equal(0, copyProc.Progress);
            }
        }

        [Fact]
        public void TheRecycleBinOptionMovesDeletedItemsToTheTrash()
        {
            using (var f = new Folders())
            using (var errors = new ErrorForm())
            {
                f.File(f.Src, "gone.txt", "bye"); f.File(f.Src, "goneDir/in.txt", "in");
                SyncTargets targets = Compare.Run(false, f.Pair());
                var rows = Compare.Rows(targets, f);
                // A file and a folder are deleted; the folder's child is set to NoAction and still
                // goes with the folder.
                rows["gone.txt"].Direction = SyncAction.Delete;
                rows["goneDir"].Direction = SyncAction.Delete;
                rows["goneDir/in.txt"].Direction = SyncAction.NoAction;

                Assert.True(Copy(targets, errors, useTrash: true).CopyResult);

                Assert.Empty(Folders.Tree(f.Src));
                // The trash under data/Trash follows the freedesktop layout that the assertions
                // read: files holds the moved items, and info holds one .trashinfo per item with a
                // Path= line naming the original location.
                string trash = Path.Combine(f.Root, "data", "Trash");
                Assert.Equal("bye", File.ReadAllText(Path.Combine(trash, "files", "gone.txt")));
                Assert.Contains("Path=" + Path.Combine(f.Src, "gone.txt"), File.ReadAllText(Path.Combine(trash, "info", "gone.txt.trashinfo")));
                // Both the child file and the folder are found directly under files, so the child
                // was moved to the trash on its own.
                Assert.True(File.Exists(Path.Combine(trash, "files", "in.txt")));
                Assert.True(Directory.Exists(Path.Combine(trash, "files", "goneDir")));

                string kept = f.File(f.Src, "kept.txt");
                targets = Compare.Run(false, f.Pair());
                // The single new source file is set to Delete.
                targets.targets[0].Direction = SyncAction.Delete;
                Directory.Delete(trash, true);
                // A plain file placed where the trash folder belongs makes the move into the trash
                // fail.
                File.WriteAllText(trash, "no trash folder here");
                CopyProc copyProc = Copy(targets, errors, useTrash: true);
                // The failure is counted and the source file is kept, so no plain delete follows a
                // failed move.
                Assert.False(copyProc.CopyResult);
                Assert.Equal(1, copyProc.CopyErrorCount);
                Assert.True(File.Exists(kept));
            }
        }
    }
}
