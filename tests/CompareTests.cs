/*
 * Checks the compare step end to end on real temporary folders. Each test builds files on the
 * source and destination sides through Folders, runs Compare.Run with one or more pairs and reads
 * the result back through Compare.Rows as rows keyed by relative path. The first argument of
 * Compare.Run is the ignore-under-two-seconds option; the remaining arguments are the pairs,
 * compared in order. The tests pin down several things: the action chosen for each kind of
 * difference, the file and folder filters, forced directions, the subfolder and time options,
 * which pairs are compared, how a missing folder fails and how cancelling ends a compare.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Xunit;

namespace MulSync.Tests
{
    /// <summary>Compare and the compare half of the detail settings: SyncTargets on temporary folders.</summary>
    public class CompareTests
    {
        /// <summary>
        /// Builds one example of every difference the compare tells apart. equal.txt is written
        /// identically on both sides and must produce no row, which the whole-dictionary comparison
        /// below checks by its absence.
        /// </summary>
        [Fact]
        public void CompareListsEveryKindOfDifferenceWithItsAction()
        {
            using (var f = new Folders())
            {
                // Judging by the expectations, the copy written with the trailing 10 is the newer
                // one, so its side wins: newerSrc.txt goes to the destination and newerDst.txt to
                // the source.
                f.File(f.Src, "newerSrc.txt", "new", 10); f.File(f.Dst, "newerSrc.txt", "old");
                f.File(f.Src, "newerDst.txt", "old"); f.File(f.Dst, "newerDst.txt", "new", 10);
                // An item on one side only is copied toward the side that lacks it.
                f.File(f.Src, "onlySrc.txt"); f.File(f.Dst, "onlyDst.txt");
                // A folder on one side only gets a create action of its own plus one row for each
                // file inside it.
                f.File(f.Src, "srcDir/in.txt"); f.File(f.Dst, "dstDir/in.txt");
                // Same name, contents of different length: the expected action is ToDestination.
                f.File(f.Src, "size.txt", "longer"); f.File(f.Dst, "size.txt", "short");
                f.File(f.Src, "equal.txt"); f.File(f.Dst, "equal.txt");
                // A source file named like a destination folder is a conflict, and the folder's
                // contents get NoAction. clash.txt and clash2.txt only begin with the clashing
                // name, so they are still compared on their own.
                f.File(f.Src, "clash"); f.File(f.Dst, "clash/x.txt"); f.File(f.Dst, "clash.txt"); f.File(f.Dst, "clash2.txt");
                // The mirror case: a destination file against a source folder of the same name,
                // with the same sibling checks.
                f.File(f.Dst, "fold"); f.File(f.Src, "fold/y.txt"); f.File(f.Src, "fold.txt"); f.File(f.Src, "fold2.txt");

                SyncTargets targets = Compare.Run(false, f.Pair());

                Assert.True(targets.CheckResult);
                var rows = Compare.Rows(targets, f);
                var expected = new Dictionary<string, SyncAction> {
                    { "newerSrc.txt", SyncAction.ToDestination }, { "newerDst.txt", SyncAction.ToSource },
                    { "onlySrc.txt", SyncAction.ToDestination }, { "onlyDst.txt", SyncAction.ToSource },
                    { "srcDir", SyncAction.CreateDestination }, { "srcDir/in.txt", SyncAction.ToDestination },
                    { "dstDir", SyncAction.CreateSource }, { "dstDir/in.txt", SyncAction.ToSource },
                    { "size.txt", SyncAction.ToDestination }, { "clash", SyncAction.Confrict },
                    { "clash/x.txt", SyncAction.NoAction }, { "clash.txt", SyncAction.ToSource }, { "clash2.txt", SyncAction.ToSource },
                    { "fold", SyncAction.Confrict }, { "fold/y.txt", SyncAction.NoAction },
                    { "fold.txt", SyncAction.ToDestination }, { "fold2.txt", SyncAction.ToDestination },
                };
                // Both sides are sorted by key, so the assertion compares the whole mapping
                // whatever the dictionary order. Any extra, missing or mis-directed row fails it.
                Assert.Equal(expected.OrderBy(p => p.Key), rows.ToDictionary(p => p.Key, p => p.Value.Direction).OrderBy(p => p.Key));
                // Children of a conflicting item carry the conflict as their ParentDirection,
                // while their own Direction stays NoAction.
                Assert.Equal(SyncAction.Confrict, rows["clash/x.txt"].ParentDirection);
                Assert.Equal(SyncAction.Confrict, rows["fold/y.txt"].ParentDirection);
                // PathTo is the destination-side path and PathFrom the source-side path, whatever
                // the direction. dstDir/in.txt exists only in the destination, yet its PathFrom
                // points into Src. GetFullPath normalises the stored paths before comparing.
                Assert.Equal(Path.Combine(f.Dst, "onlySrc.txt"), Path.GetFullPath(rows["onlySrc.txt"].PathTo));
                Assert.Equal(Path.Combine(f.Src, "dstDir", "in.txt"), Path.GetFullPath(rows["dstDir/in.txt"].PathFrom));
                // Worked counts from the table above. ToSource is 6: newerDst, onlyDst, dstDir,
                // dstDir/in, clash.txt, clash2.txt. ToDestination is 7: newerSrc, onlySrc, srcDir,
                // srcDir/in, size, fold.txt, fold2.txt. Confrict is 2, Delete 0 and NoAction 2. So
                // CreateSource and CreateDestination rows are counted with their direction.
                Assert.Equal(new[] { 6, 7, 2, 0, 2 },
                    new[] { targets.ToSrcItems, targets.ToDestItems, targets.ConfrictItems, targets.DeleteItems, targets.NoActionItems });
            }
        }

        [Fact]
        public void EachFilterKindLeavesItsItemsOut()
        {
            using (var f = new Folders())
            {
                // Each name is meant to be caught by one of the filters below or to pass all of
                // them. All are created on the source only, so every survivor shows up as a row.
                foreach (string name in new[] { "keep.txt", "skip.txt", "a.tmp", "a.tmp.tmp", "re12.log", "re.log", "cache/c.txt",
                                                 "sub/cache/c.txt", "build/b.txt", "sub/build/b.txt", "sub/x.txt" })
                {
                    f.File(f.Src, name);
                }
                SyncSetting pair = f.Pair();
                // The patterns are written in upper case while the files are lower case. The
                // expected survivors show that matching ignores case: skip.txt, a.tmp and re12.log
                // all disappear.
                pair.FileFilter.Add(new FilterSet { FilterPattern = "SKIP.txt", FilterType = (int)FilterType.PlaneText });
                pair.FileFilter.Add(new FilterSet { FilterPattern = "*.TMP", FilterType = (int)FilterType.Wildcard });
                // Matches names of nine or more characters. sub/x.txt is nine characters as a
                // relative path but must stay, so this pattern is not applied to the folder part.
                pair.FileFilter.Add(new FilterSet { FilterPattern = "?????????*", FilterType = (int)FilterType.Wildcard });
                // Regex kind: re12.log is dropped, but re.log stays because \d+ needs at least one
                // digit.
                pair.FileFilter.Add(new FilterSet { FilterPattern = @"^RE\d+\.log$", FilterType = (int)FilterType.Regex });
                // A folder filter without a separator drops cache both at the root and under sub.
                pair.DirFilter.Add(new FilterSet { FilterPattern = "cache", FilterType = (int)FilterType.PlaneText });
                // A leading separator anchors the folder filter at the pair's root: the root build
                // folder goes, but sub/build and its file remain.
                pair.DirFilter.Add(new FilterSet { FilterPattern = Folders.Sep + "build", FilterType = (int)FilterType.PlaneText });

                var rows = Compare.Rows(Compare.Run(false, pair), f);

                // Ordinal ordering keeps the expected order independent of culture. sub and
                // sub/build are listed because those folders exist only in the source.
                Assert.Equal(new[] { "keep.txt", "re.log", "sub", "sub/build", "sub/build/b.txt", "sub/x.txt" },
                    rows.Keys.OrderBy(k => k, System.StringComparer.Ordinal));
            }
        }

        [Fact]
        public void ForcedDirectionsOverrideTimesByRootPathAndByFolderName()
        {
            using (var f = new Folders())
            {
                // f.txt is newer in the source, yet it lies under the root-anchored forced folder
                // and must go to the source.
                f.File(f.Src, "forced/f.txt", "new", 10); f.File(f.Dst, "forced/f.txt", "old");
                f.File(f.Src, "forced/onlySrc.txt");
                // The same folder name one level down is not matched by the anchored path, so
                // g.txt keeps its time-based direction.
                f.File(f.Src, "x/forced/g.txt", "new", 10); f.File(f.Dst, "x/forced/g.txt", "old");
                f.File(f.Src, "x/named/h.txt", "old"); f.File(f.Dst, "x/named/h.txt", "new", 10);
                f.File(f.Dst, "x/named/onlyDst.txt");
                f.File(f.Src, "plain.txt", "new", 10); f.File(f.Dst, "plain.txt", "old");
                SyncSetting pair = f.Pair();
                // CopyDirection 1 forces toward the source. The separator prefix ties the path to
                // the pair's root.
                pair.CopySettings.Add(new CopySet { CopyPath = Folders.Sep + "forced", CopyDirection = 1 });
                // CopyDirection 0 forces toward the destination, and a bare name matches a folder
                // of that name at any depth. Here it overrides the newer destination copy of
                // h.txt.
                pair.CopySettings.Add(new CopySet { CopyPath = "named", CopyDirection = 0 });

                var rows = Compare.Rows(Compare.Run(false, pair), f);

                Assert.Equal(SyncAction.ToSource, rows["forced/f.txt"].Direction);
                // Forcing toward the source makes the destination the model, so a file present
                // only in the source is deleted rather than copied across.
                Assert.Equal(SyncAction.Delete, rows["forced/onlySrc.txt"].Direction);
                Assert.Equal(SyncAction.ToDestination, rows["x/forced/g.txt"].Direction);
                Assert.Equal(SyncAction.ToDestination, rows["x/named/h.txt"].Direction);
                // Likewise, forcing toward the destination deletes a file present only in the
                // destination.
                Assert.Equal(SyncAction.Delete, rows["x/named/onlyDst.txt"].Direction);
                // A file outside every forced path keeps the normal newer-wins choice.
                Assert.Equal(SyncAction.ToDestination, rows["plain.txt"].Direction);
            }
        }

        [Fact]
        public void NoSyncSubFolderComparesOnlyTheTopFiles()
        {
            using (var f = new Folders())
            {
                // Only top.txt sits at the root. sub exists only in the source and other only in
                // the destination, and with the option set neither they nor their files may
                // appear.
                f.File(f.Src, "top.txt"); f.File(f.Src, "sub/in.txt"); f.File(f.Dst, "other/in.txt");
                SyncSetting pair = f.Pair();
                pair.NoSyncSubFolder = true;

                Assert.Equal(new[] { "top.txt" }, Compare.Rows(Compare.Run(false, pair), f).Keys);
            }
        }

        [Fact]
        public void TheTwoSecondOptionIgnoresSmallerTimeDifferences()
        {
            using (var f = new Folders())
            {
                // Judging by the expectations, the trailing number sets how far the source copy's
                // time differs: 1.5 here and 0.5 on the next line, with the same content.
                f.File(f.Src, "a.txt", "x", 1.5); f.File(f.Dst, "a.txt", "x");
                f.File(f.Src, "b.txt", "x", 0.5); f.File(f.Dst, "b.txt", "x");

                // With the option off, the 1.5 difference is listed while the 0.5 one is not.
                Assert.Equal(new[] { "a.txt" }, Compare.Rows(Compare.Run(false, f.Pair()), f).Keys);
                // With the option on, neither difference produces a target.
                Assert.Empty(Compare.Run(true, f.Pair()).targets);
            }
        }

        [Fact]
        public void OnlyCheckedPairsAreComparedAndEachKeepsItsRoots()
        {
            using (var f = new Folders())
            using (var g = new Folders())
            {
                // f has a file only in its source and g only in its destination, so each pair
                // contributes one row that can be told apart.
                f.File(f.Src, "f.txt"); g.File(g.Dst, "g.txt");
                SyncSetting skipped = g.Pair("skipped");
                skipped.Execute = false;

                // A pair with Execute false is skipped entirely, so only f's row is found.
                SyncTargets targets = Compare.Run(false, f.Pair(), skipped);
                Assert.Equal(new[] { "f.txt" }, Compare.Rows(targets, f).Keys);

                skipped.Execute = true;
                targets = Compare.Run(false, f.Pair(), skipped);
                // Once checked, both pairs are compared and their targets are collected into one
                // list, in the order the pairs were given.
                Assert.Equal(2, targets.targets.Count);
                // The second target comes from g and resolves against g's own source folder, not
                // f's, even though g.txt exists only on g's destination side.
                Assert.Equal(Path.Combine(g.Src, "g.txt"), Path.GetFullPath(targets.targets[1].PathFrom));
            }
        }

        [Fact]
        public void AMissingFolderFailsTheCompareWithItsSide()
        {
            using (var f = new Folders())
            {
                SyncSetting pair = f.Pair();
                // A source folder that does not exist makes CheckResult false.
                pair.SyncFrom = Path.Combine(f.Root, "missing");
                SyncTargets targets = Compare.Run(false, pair);
                Assert.False(targets.CheckResult);
                // StartsWith is used because more text follows the source-side prefix.
                Assert.StartsWith(Properties.Resources.mesSourceInfoFailed, targets.ErrorMessage);

                pair = f.Pair();
                // An empty destination is rejected before any folder is read, and the message is
                // exactly the two resources joined.
                pair.SyncTo = "";
                targets = Compare.Run(false, pair);
                Assert.False(targets.CheckResult);
                Assert.Equal(Properties.Resources.mesTargetInfoFailed + Properties.Resources.mesEmptyTargetFolder, targets.ErrorMessage);
            }
        }

        [Fact]
        public void CancellingStopsTheCompareWithoutAResult()
        {
            using (var f = new Folders())
            {
                f.File(f.Src, "a.txt");
                // OnDoWork is called directly on the test thread, so Settings and Worker must be
                // in place first.
                var targets = new SyncTargets(false) { Settings = new List<SyncSetting> { f.Pair() } };
                targets.Worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
                // Cancellation is requested before the work starts. The compare must notice it,
                // leave CheckResult false and return no targets.
                targets.Worker.CancelAsync();

                targets.OnDoWork(targets.Worker, new DoWorkEventArgs(null));

                Assert.False(targets.CheckResult);
                Assert.Empty(targets.targets);
            }
        }
    }
}
