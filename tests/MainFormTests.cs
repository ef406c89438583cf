/*
 * Drives the main window the way a user would, through its own private handlers and named controls
 * reached via Private. gui.Messages collects the texts shown, gui.Answers queues replies to
 * questions, and gui.On runs code when a form of the given type appears. Tests start the window
 * with Gui.Start, set up pairs through the text boxes and buttons, compare through CompareAll, and
 * read back the list, the status counts and the saved files. They cover startup and portable
 * files, editing pairs, settings files, comparing, changing row actions, sorting, synchronizing,
 * inspecting items, detail settings, the about box, persisted options and status-bar hints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MulSync.Properties;
using Xunit;

namespace MulSync.Tests
{
    /// <summary>The jobs started from the main window, driven through its own handlers.</summary>
    public class MainFormTests
    {
        private static T Ctl<T>(MainForm form, string name)
        {
            // Reads a private field of the form by name, typed as the control the test needs.
            return Private.Get<T>(form, name);
        }

        /// <summary>Clicks a button, tool bar button or menu item of the form.</summary>
        private static void Click(MainForm form, string name)
        {
            // Buttons and tool strip items each have their own PerformClick, so the field is
            // checked for Button first. Anything else is cast to ToolStripItem and fails if it is
            // neither.
            object control = Private.Get<object>(form, name);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                ((ToolStripItem)control).PerformClick();
            }
            // Pumps pending window messages so that work posted by the click runs before the test
            // continues.
            Application.DoEvents();
        }

        private static string[] Pairs(MainForm form)
        {
            // The checked list shows the pair names in their current order.
            return Ctl<CheckedListBox>(form, "checkedListBoxSettings").Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Fills the three pair fields without committing them; a button click does that.
        /// </summary>
        private static void Edit(MainForm form, string name, string from, string to)
        {
            Ctl<TextBox>(form, "textBoxSettingName").Text = name;
            Ctl<TextBox>(form, "textBoxFrom").Text = from;
            Ctl<TextBox>(form, "textBoxTo").Text = to;
        }

        private static string SettingsFile(Folders f, string file, params string[] names)
        {
            string path = Path.Combine(f.Root, file);
            // Writes a minimal settings file in the version 1 format, with one set per name. Every
            // set points at the same Src and Dst and synchronizes subfolders.
            File.WriteAllText(path, "<settings><version>1</version><dirset>" + string.Concat(names.Select(n =>
                "<set SetName=\"" + n + "\"><fromdir>" + f.Src + "</fromdir><todir>" + f.Dst + "</todir><nosyncsubfolder>0</nosyncsubfolder></set>"))
                + "</dirset></settings>");
            return path;
        }

        private static string StateFile(Folders f)
        {
            // The location where the tests expect the window state file, under the config folder
            // of the test root.
            return Path.Combine(f.Root, "config", "MulSync", "MulSync.xml");
        }

        /// <summary>Compares all pairs as the toolbar does and waits for the list.</summary>
        private static void CompareAll(MainForm form)
        {
            // Calls the toolbar handler directly. It then pumps until the form is enabled again
            // and the progress dialog held in the dialog field has been disposed, which marks the
            // end of the compare.
            Private.Click(form, "AllCheckButton_Click");
            Gui.Pump(() => form.Enabled && Private.Get<CheckForm>(form, "dialog").IsDisposed);
        }

        /// <summary>The row whose source path, or with column 2 whose destination path, is given.</summary>
        private static ListViewItem Row(MainForm form, string path, int column = 0)
        {
            // Single throws when no row, or more than one, matches, so a missing or duplicate row
            // fails here.
            return Ctl<ListView>(form, "syncList").Items.Cast<ListViewItem>().Single(i => i.SubItems[column].Text == path);
        }

        private static void Select(MainForm form, params ListViewItem[] rows)
        {
            ListView list = Ctl<ListView>(form, "syncList");
            // Clears first so that exactly the given rows end up selected. DoEvents then lets
            // selection handlers update the buttons.
            list.SelectedItems.Clear();
            foreach (ListViewItem row in rows)
            {
                row.Selected = true;
            }
            Application.DoEvents();
        }

        [Fact]
        public void StartReadsTheStateFileAndOpensTheLastSettingsFileOrTheArgument()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                // last.mul is named only by the state file; arg.mul is given only on the command
                // line.
                string last = SettingsFile(f, "last.mul", "docs");
                string argument = SettingsFile(f, "arg.mul", "photos", "music");
                Directory.CreateDirectory(Path.GetDirectoryName(StateFile(f)));
                // The state file records the last settings file and the window geometry that the
                // start must apply.
                File.WriteAllText(StateFile(f), "<settings><appliset><configfile>" + last + "</configfile><windowwidth>700</windowwidth>"
                    + "<windowleft>10</windowleft><windowtop>20</windowtop></appliset></settings>");

                MainForm form = Gui.Start();
                Assert.Equal(new[] { "docs" }, Pairs(form));
                // The title shows the file name before the program name, and the file heads the
                // recent list.
                Assert.Equal("last.mul - MulSync", form.Text);
                Assert.Equal("&1 " + last, Ctl<ToolStripMenuItem>(form, "historyMenuItem1").Text);
                Assert.Equal(700, form.Width);
                form.Dispose();

                // With the state folder removed there is no last file, so the command-line
                // argument decides what opens.
                Directory.Delete(Path.GetDirectoryName(StateFile(f)), true);
                string[] pairs = null;
                // Main runs the message loop and returns only after the window closes, so the
                // pairs are read and the window closed from inside the handler.
                gui.On<MainForm>(main => { pairs = Pairs(main); main.Close(); });
                AppMain.Main(new[] { argument });
                Assert.Equal(new[] { "photos", "music" }, pairs);
                // Closing writes the state file anew, now naming the argument as the settings
                // file.
                Assert.Contains("<configfile>" + argument + "</configfile><frompathwidth>", File.ReadAllText(StateFile(f)));
            }
        }

        [Fact]
        public void PortableModeReadsAndWritesItsFilesBesideTheProgram()
        {
            using (var f = new Folders())
            {
                string app = Path.Combine(f.Root, "app");
                // A first portable start with no files creates an empty settings file and a state
                // file in the program folder.
                Program.Close(Program.Start(app, "/portable"));
                Assert.Contains("<dirset />", File.ReadAllText(Path.Combine(app, "MulSync.mul")));
                Assert.True(File.Exists(Path.Combine(app, "MulSync.xml")));

                SettingsFile(f, "app/MulSync.mul", "docs");
                File.WriteAllText(Path.Combine(app, "MulSync.xml"),
                    "<settings><appliset><windowwidth>720</windowwidth><windowleft>5</windowleft><windowtop>5</windowtop></appliset></settings>");
                // The second start must read these files back and write them to the same place
                // again.
                Program.Close(Program.Start(app, "/portable"));
                Assert.Contains("SetName=\"docs\"", File.ReadAllText(Path.Combine(app, "MulSync.mul")));
                Assert.Contains("<windowwidth>720</windowwidth>", File.ReadAllText(Path.Combine(app, "MulSync.xml")));
                // Nothing was written to the per-user config folder.
                Assert.False(Directory.Exists(Path.Combine(f.Root, "config", "MulSync")));
            }
        }

        [Fact]
        public void PairsAreAddedChangedMovedAndRemovedWithTheirWarnings()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                MainForm form = Gui.Start();
                Edit(form, "one", f.Src, f.Dst);
                Click(form, "buttonAdd");
                // With no settings file yet, the title stays the bare program name.
                Assert.Equal("MulSync", form.Text);
                Edit(form, "two", f.Dst, f.Src);
                Click(form, "buttonAdd");
                // buttonNew clears the fields before the invalid entries are tried.
                Click(form, "buttonNew");
                // Each entry breaks one rule: a duplicate name, an empty name, an empty source,
                // then an empty target. Each is refused with its own message, in that order, and
                // the list keeps its two pairs.
                foreach (string[] fields in new[] { new[] { "two", "x", "y" }, new[] { "", "x", "y" }, new[] { "three", "", "y" }, new[] { "three", "x", "" } })
                {
                    Edit(form, fields[0], fields[1], fields[2]);
                    Click(form, "buttonAdd");
                }
                Assert.Equal(new[] { Resources.mesAlreadyExists, Resources.mesSpecifyName, Resources.mesSpecifySource, Resources.mesSpecifyTarget }, gui.Messages);
                Assert.Equal(new[] { "one", "two" }, Pairs(form));

                CheckedListBox list = Ctl<CheckedListBox>(form, "checkedListBoxSettings");
                list.SelectedIndex = 1;
                // Up moves the selected pair one place earlier and Down one place later.
                Click(form, "buttonUp");
                Assert.Equal(new[] { "two", "one" }, Pairs(form));
                list.SelectedIndex = 0;
                Click(form, "buttonDown");
                Assert.Equal(new[] { "one", "two" }, Pairs(form));

                list.SelectedIndex = 0;
                // Editing the selected pair and then selecting another asks whether to keep the
                // change. The assertions show the change is written into _syncSettings and the
                // fields load the newly selected pair.
                Ctl<TextBox>(form, "textBoxTo").Text = f.Root;
                list.SelectedIndex = 1;
                Assert.Equal(Resources.mesQuerySettingChange, gui.Messages.Last());
                List<SyncSetting> settings = Private.Get<List<SyncSetting>>(form, "_syncSettings");
                Assert.Equal(f.Root, settings[0].SyncTo);
                Assert.Equal(f.Dst, Ctl<TextBox>(form, "textBoxFrom").Text);

                int shown = gui.Messages.Count;
                // An empty name fails validation on leaving: the name warning follows the query,
                // and the selection stays on the edited pair.
                Ctl<TextBox>(form, "textBoxSettingName").Text = "";
                list.SelectedIndex = 0;
                Assert.Equal(new[] { Resources.mesQuerySettingChange, Resources.mesSpecifyName }, gui.Messages.Skip(shown));
                Assert.Equal(1, list.SelectedIndex);
                Ctl<TextBox>(form, "textBoxSettingName").Text = "second";
                // Update commits the rename in place. Delete then removes the selected pair from
                // the list and from _syncSettings, the same list object read earlier.
                Click(form, "buttonUpdate");
                Assert.Equal(new[] { "one", "second" }, Pairs(form));
                Click(form, "buttonDelete");
                Assert.Equal(new[] { "one" }, Pairs(form));
                Assert.Single(settings);
            }
        }

        [Fact]
        public void SettingsFilesAreSavedReopenedFromTheRecentListAndGuardUnsavedChanges()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                string file = Path.Combine(f.Root, "saved.mul");
                MainForm form = Gui.Start();
                Edit(form, "docs", f.Src, f.Dst);
                Click(form, "buttonAdd");
                // Setting the private file name lets the save go straight to that file.
                Private.Set(form, "settingFileName", file);
                Click(form, "saveSettingMenuItem");
                Assert.Equal("saved.mul - MulSync", form.Text);
                // Saving puts the file first in the recent list.
                Assert.Equal("&1 " + file, Ctl<ToolStripMenuItem>(form, "historyMenuItem1").Text);

                Edit(form, "more", f.Dst, f.Src);
                Click(form, "buttonAdd");
                // An unsaved change replaces the " - MulSync" suffix with the changed marker.
                Assert.Equal("saved.mul" + Resources.mesSettingSetChanged, form.Text);
                // Cancel on the save question aborts New and keeps the pairs; No then discards
                // them.
                gui.Answers.Enqueue(DialogResult.Cancel);
                Click(form, "newSettingMenuItem");
                Assert.Equal(Resources.mesQuerySave, gui.Messages.Last());
                Assert.Equal(new[] { "docs", "more" }, Pairs(form));
                gui.Answers.Enqueue(DialogResult.No);
                Click(form, "newSettingMenuItem");
                Assert.Empty(Pairs(form));
                Assert.Equal("MulSync", form.Text);

                // Reopening from the recent list loads the saved file and clears the changed
                // state.
                Click(form, "historyMenuItem1");
                Assert.Equal(new[] { "docs" }, Pairs(form));
                Assert.Equal("saved.mul - MulSync", form.Text);
                form.Close();
                // Closing records the open file in the state file, and the next start reopens it.
                Assert.Contains("<configfile>" + file + "</configfile>", File.ReadAllText(StateFile(f)));

                form = Gui.Start();
                Assert.Equal(new[] { "docs" }, Pairs(form));
                // Overwriting the file with broken XML makes reopening fail with a message and
                // leaves the list empty.
                File.WriteAllText(file, "<settings>");
                gui.Answers.Enqueue(DialogResult.No);
                Click(form, "historyMenuItem1");
                Assert.Equal(Resources.mesFailedOpenSettingsSet, gui.Messages.Last());
                Assert.Empty(Pairs(form));

                gui.On<DetailSetForm>(dialog => Private.Get<Button>(dialog, "buttonOK").PerformClick());
                Click(form, "buttonDetail");
                Click(form, "openSettingMenuItem");
                // A folder path cannot be written as a file, so saving reports the write failure
                // together with the path.
                Private.Set(form, "settingFileName", f.Src);
                Click(form, "saveSettingMenuItem");
                Assert.Equal(Resources.mesSyncFileWriteFailed + ":" + f.Src, gui.Messages.Last());
            }
        }

        /// <summary>A main window holding one checked pair of the folders, compared.</summary>
        private static MainForm Compared(Folders f)
        {
            MainForm form = Gui.Start();
            Edit(form, "pair", f.Src, f.Dst);
            Click(form, "buttonAdd");
            CompareAll(form);
            return form;
        }

        private static string Status(MainForm form)
        {
            return Ctl<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text;
        }

        /// <summary>
        /// Builds the status text in the order the status bar uses: total, then to-source,
        /// to-destination, delete, conflict and keep counts.
        /// </summary>
        private static string Counts(int total, int toSource, int toDestination, int delete, int conflict, int keep)
        {
            return Resources.mesItems + total + " " + Resources.mesToFrom + ":" + toSource + " " + Resources.mesFromTo + ":" + toDestination
                + " " + Resources.mesDelete + ":" + delete + " " + Resources.mesConfrict + ":" + conflict + " " + Resources.mesKeep + ":" + keep;
        }

        [Fact]
        public void CompareListsTheRowsWithActionTextColourAndCounts()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                f.File(f.Src, "new.txt", "new", 10); f.File(f.Dst, "new.txt", "old");
                f.File(f.Dst, "dst.txt");
                // The 1.5 offset is within the two-second window, so close.txt has no row while
                // that option is checked.
                f.File(f.Src, "close.txt", "x", 1.5); f.File(f.Dst, "close.txt", "x");
                f.File(f.Src, "clash"); f.File(f.Dst, "clash/in.txt");
                MainForm form = Compared(f);

                ListViewItem row = Row(form, Path.Combine(f.Src, "new.txt"));
                Assert.Equal(new[] { Path.Combine(f.Src, "new.txt"), Resources.mesFromTo, Path.Combine(f.Dst, "new.txt") },
                    row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
                // A row going to the destination gets this background colour.
                Assert.Equal(System.Drawing.Color.FromArgb(220, 253, 198), row.BackColor);
                // dst.txt is looked up through column 2 because its source column is empty.
                Assert.Equal(Resources.mesToFrom, Row(form, Path.Combine(f.Dst, "dst.txt"), 2).SubItems[1].Text);
                Assert.Equal(Resources.mesConfrict, Row(form, Path.Combine(f.Src, "clash")).SubItems[1].Text);
                // Worked count: the rows are new.txt, dst.txt, clash and clash/in.txt, so 4 in
                // all. clash/in.txt is the one kept, under the conflicting clash.
                Assert.Equal(Counts(4, 1, 1, 0, 1, 1), Status(form));
                Assert.True(Ctl<ToolStripButton>(form, "copyButton").Enabled);

                // Unchecking the option lets close.txt through, giving a total of 5 and 2 to the
                // destination.
                Ctl<ToolStripMenuItem>(form, "ignoreLess2ToolStripMenuItem").Checked = false;
                CompareAll(form);
                Assert.Equal(Counts(5, 1, 2, 0, 1, 1), Status(form));

                // A missing source shows the failure message. It leaves an empty list and zero
                // counts rather than the previous result.
                Ctl<TextBox>(form, "textBoxFrom").Text = Path.Combine(f.Root, "missing");
                Click(form, "buttonUpdate");
                CompareAll(form);
                Assert.Equal(Resources.mesChackItemFailed + "\n\n" + Resources.mesSourceInfoFailed, gui.Messages.Last());
                Assert.Empty(Ctl<ListView>(form, "syncList").Items);
                Assert.Equal(Counts(0, 0, 0, 0, 0, 0), Status(form));
            }
        }

        [Fact]
        public void AShareThatCannotBeReachedAsksToRetryAndEndsTheCompare()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                MainForm form = Gui.Start();
                // A share on a host that cannot be reached triggers the question whether to wait
                // for the connection.
                Edit(form, "share", @"\\nohost\share\folder", f.Dst);
                Click(form, "buttonAdd");
                // No declines waiting. The drive-not-ready message follows, the window becomes
                // usable again and no targets are kept.
                gui.Answers.Enqueue(DialogResult.No);
                Click(form, "allCheckButton");
                Assert.Equal(new[] { Resources.mesQueryWaitConnection, Resources.mesDriveNotReady }, gui.Messages);
                Assert.True(form.Enabled);
                Assert.Null(Private.Get<SyncTargets>(form, "targets"));
            }
        }

        [Fact]
        public void ChangingAFolderRowCarriesItsChildrenAndTheCounts()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                // The rows are srcDir, its two files, srcDir.txt, dstDir, c.txt, dstDir.txt and
                // both.txt, 8 in all. Three go to the source and five to the destination.
                f.File(f.Src, "srcDir/a.txt"); f.File(f.Src, "srcDir/b.txt"); f.File(f.Src, "srcDir.txt");
                f.File(f.Dst, "dstDir/c.txt"); f.File(f.Dst, "dstDir.txt");
                f.File(f.Src, "both.txt", "new", 10); f.File(f.Dst, "both.txt", "old");
                MainForm form = Compared(f);
                ListViewItem folder = Row(form, Path.Combine(f.Src, "srcDir"));
                ListViewItem[] children = { Row(form, Path.Combine(f.Src, "srcDir", "a.txt")), Row(form, Path.Combine(f.Src, "srcDir", "b.txt")) };
                Func<string[]> actions = () => new[] { folder }.Concat(children).Select(r => r.SubItems[1].Text).ToArray();
                Assert.Equal(Counts(8, 3, 5, 0, 0, 0), Status(form));

                Select(form, folder);
                // A source-only folder can be deleted but not copied to the source.
                Assert.True(Ctl<ToolStripButton>(form, "deleteButton").Enabled);
                Assert.False(Ctl<ToolStripButton>(form, "leftButton").Enabled);
                Click(form, "deleteButton");
                // Deleting a folder sets its children to keep. To-destination drops from 5 to 2,
                // with delete at 1 and keep at 2.
                Assert.Equal(new[] { Resources.mesDelete, Resources.mesKeep, Resources.mesKeep }, actions());
                Assert.Equal(Counts(8, 3, 2, 1, 0, 2), Status(form));
                Select(form, children[0]);
                // A child under a folder set to delete can neither be sent to the destination nor
                // set to keep on its own.
                Assert.False(Ctl<ToolStripButton>(form, "rightButton").Enabled);
                Assert.False(Ctl<ToolStripMenuItem>(form, "keepMenuItem").Enabled);

                Select(form, folder);
                // Sending the folder right again carries its children back to copying and restores
                // the first counts.
                Click(form, "rightButton");
                Assert.Equal(new[] { Resources.mesFromTo, Resources.mesFromTo, Resources.mesFromTo }, actions());
                Assert.Equal(Counts(8, 3, 5, 0, 0, 0), Status(form));
                // Keep on the folder also applies to its children, and a kept row turns white.
                Click(form, "keepMenuItem");
                Assert.Equal(new[] { Resources.mesKeep, Resources.mesKeep, Resources.mesKeep }, actions());
                Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 255), children[1].BackColor);

                ListViewItem dstFolder = Row(form, Path.Combine(f.Dst, "dstDir"), 2);
                Select(form, dstFolder);
                // The same carrying works for a destination-only folder; left then sends it to the
                // source.
                Click(form, "deleteButton");
                Assert.Equal(Resources.mesKeep, Row(form, Path.Combine(f.Dst, "dstDir", "c.txt"), 2).SubItems[1].Text);
                Click(form, "leftButton");
                Assert.Equal(Resources.mesToFrom, dstFolder.SubItems[1].Text);

                ListViewItem both = Row(form, Path.Combine(f.Src, "both.txt"));
                Select(form, both);
                // A file on both sides can be turned around, and the row takes the to-source
                // colour.
                Click(form, "toFromMenuItem");
                Assert.Equal(Resources.mesToFrom, both.SubItems[1].Text);
                Assert.Equal(System.Drawing.Color.FromArgb(196, 255, 255), both.BackColor);
                Select(form, both, children[0]);
                // With two rows selected, open needs a single item and is disabled, while keep
                // still applies to all of them.
                Assert.False(Ctl<ToolStripButton>(form, "leftOpenButton").Enabled);
                Assert.True(Ctl<ToolStripButton>(form, "keepButton").Enabled);
            }
        }

        [Fact]
        public void ClickingAColumnHeaderSortsAndAgainReverses()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                f.File(f.Src, "b.txt"); f.File(f.Src, "a.txt"); f.File(f.Dst, "c.txt");
                MainForm form = Compared(f);
                ListView list = Ctl<ListView>(form, "syncList");
                Func<int, string[]> column = i => list.Items.Cast<ListViewItem>().Select(r => r.SubItems[i].Text).ToArray();

                // The handler is called directly with a column index. Ascending order puts c.txt's
                // empty source path first, and a second click on the same column reverses the
                // order.
                Private.Call(form, "SyncList_ColumnClick", list, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { "", Path.Combine(f.Src, "a.txt"), Path.Combine(f.Src, "b.txt") }, column(0));
                Private.Call(form, "SyncList_ColumnClick", list, new ColumnClickEventArgs(0));
                Assert.Equal(new[] { Path.Combine(f.Src, "b.txt"), Path.Combine(f.Src, "a.txt"), "" }, column(0));
                // Sorting by destination puts the two empty destination paths first.
                Private.Call(form, "SyncList_ColumnClick", list, new ColumnClickEventArgs(2));
                Assert.Equal(new[] { "", "", Path.Combine(f.Dst, "c.txt") }, column(2));
                // After sorting, keep acts on the row now shown at index 2, so actions follow the
                // displayed order.
                Select(form, list.Items[2]);
                Click(form, "keepButton");
                Assert.Equal(Resources.mesKeep, list.Items[2].SubItems[1].Text);
            }
        }

        [Fact]
        public void SynchronizeCopiesReportsTheOutcomeAndListsFailures()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                f.File(f.Src, "a/x.txt", "a"); f.File(f.Dst, "b.txt", "b");
                MainForm form = Compared(f);
                // The copy runs in the background, so the pump waits until the window is enabled
                // and a message has been shown.
                Click(form, "copyButton");
                Gui.Pump(() => form.Enabled && gui.Messages.Count > 0);
                Assert.Equal(new[] { Resources.mesCompleted }, gui.Messages);
                Assert.Equal(Folders.Tree(f.Src), Folders.Tree(f.Dst));
                Assert.Equal(new[] { "a/", "a/x.txt=a", "b.txt=b" }, Folders.Tree(f.Dst));
                Assert.Empty(Ctl<ListView>(form, "syncList").Items);
                // When the copy ends, the taskbar progress is left at 100 with the no-progress
                // state.
                CoTaskbarList taskbar = Private.Get<CoTaskbarList>(form, "taskbar");
                Assert.Equal(100UL, taskbar.ProgressCompleted);
                Assert.Equal(TBPFLAG.TBPF_NOPROGRESS, taskbar.ProgressState);

                f.File(f.Src, "c/y.txt"); f.File(f.Src, "d.txt");
                CompareAll(form);
                // The blocking file is made after the compare, so the planned creation of folder c
                // fails during the copy.
                f.File(f.Dst, "c", "blocks");
                string[] errors = null;
                gui.On<ErrorForm>(dialog => {
                    errors = Private.Get<ListView>(dialog, "listViewErrors").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    dialog.Close();
                });
                // With stop at first error, the copy stops at folder c. The error dialog lists
                // only that path, and d.txt is never copied.
                Ctl<ToolStripMenuItem>(form, "stop1stToolStripMenuItem").Checked = true;
                Click(form, "copyMenuItem");
                Gui.Pump(() => form.Enabled && errors != null);
                Assert.StartsWith(Resources.mesFileCopyFailed, gui.Messages.Last());
                Assert.Equal(new[] { Path.Combine(f.Src, "c") }, errors);
                Assert.False(File.Exists(Path.Combine(f.Dst, "d.txt")));
            }
        }

        [Fact]
        public void OpenPropertiesAndCompareShowTheSelectedItem()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                string file = f.File(f.Src, "only.txt", "12345");
                MainForm form = Compared(f);
                Select(form, Row(form, file));

                Click(form, "leftOpenButton");
                // Here opening the file shows the cannot-open message.
                Assert.Equal(Resources.mesCantOpenFile, gui.Messages.Last());

                // The property message names the file and its size in bytes.
                Click(form, "leftPropertyButton");
                Assert.Contains(file, gui.Messages.Last());
                Assert.Contains("5 bytes", gui.Messages.Last());
                // Only the source side exists, so the destination property button is disabled.
                Assert.False(Ctl<ToolStripButton>(form, "rightPropertyButton").Enabled);

                string[][] shown = null;
                ColumnHeader header = null;
                int needed = 0;
                // The comparison dialog lists Name, Path, Size and the last write time, source in
                // column 1 and destination in column 2. A missing destination shows mesNoTarget
                // for its name and blanks elsewhere.
                gui.On<PropCompareForm>(dialog => {
                    ListView list = Private.Get<ListView>(dialog, "listViewCompare");
                    shown = list.Items.Cast<ListViewItem>()
                        .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                    header = list.Columns[0];
                    needed = TextRenderer.MeasureText("Last write time", list.Font).Width;
                    dialog.Close();
                });
                Click(form, "compareButton");
                Assert.Equal(new[] { "Name", "only.txt", Resources.mesNoTarget }, shown[0]);
                Assert.Equal(new[] { "Path", file, "" }, shown[1]);
                Assert.Equal(new[] { "Size", "5", "" }, shown[2]);
                // The time is compared in the default DateTime text form.
                Assert.Equal(File.GetLastWriteTime(file).ToString(), shown[3][1]);
                Assert.Equal("", header.Text);
                // The first header has no text but must be wide enough for the longest row label.
                Assert.True(header.Width > needed);
            }
        }

        [Fact]
        public void DetailSettingsGoIntoThePairTheFileAndTheCompare()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                f.File(f.Src, "keep.txt"); f.File(f.Src, "skip.bak"); f.File(f.Src, "cache/in.txt");
                f.File(f.Src, "sub/s.txt", "new", 10); f.File(f.Dst, "sub/s.txt", "old");
                MainForm form = Gui.Start();
                Edit(form, "pair", f.Src, f.Dst);
                Click(form, "buttonAdd");

                // The dialog receives the pair's source folder. It adds a plain folder filter, a
                // wildcard file filter and a forced direction before closing with OK.
                gui.On<DetailSetForm>(dialog => {
                    Assert.Equal(f.Src, dialog.SourceFolder);
                    Private.Get<TextBox>(dialog, "textBoxDir").Text = "cache";
                    Private.Get<Button>(dialog, "buttonDirAdd").PerformClick();
                    Private.Get<TextBox>(dialog, "textBoxFile").Text = "*.BAK";
                    Private.Get<ComboBox>(dialog, "comboBoxFileType").SelectedIndex = (int)FilterType.Wildcard;
                    Private.Get<Button>(dialog, "buttonFileAdd").PerformClick();
                    Private.Get<TextBox>(dialog, "textBoxCopy").Text = Folders.Sep + "sub";
                    // Direction index 1 forces toward the source.
                    Private.Get<ComboBox>(dialog, "comboBoxCopyDirection").SelectedIndex = 1;
                    Private.Get<Button>(dialog, "buttonCopyAdd").PerformClick();
                    Private.Get<Button>(dialog, "buttonOK").PerformClick();
                });
                Click(form, "buttonDetail");
                // OK marks the pair's group box as changed, and Update then commits the detail
                // settings to the pair.
                Assert.Equal(Resources.mesGroupBoxSettingChanged, Ctl<GroupBox>(form, "groupBoxSetting").Text);
                Click(form, "buttonUpdate");
                string file = Path.Combine(f.Root, "detail.mul");
                Private.Set(form, "settingFileName", file);
                Click(form, "saveSettingMenuItem");
                string saved = File.ReadAllText(file);
                // The saved file stores each filter with its type number and the forced path with
                // its direction.
                Assert.Contains("<excludedir filtertype=\"0\">cache</excludedir>", saved);
                Assert.Contains("<excludefile filtertype=\"1\">*.BAK</excludefile>", saved);
                Assert.Contains("<copydir direction=\"1\">" + Folders.Sep + "sub</copydir>", saved);

                // No answers the save question so that New discards; the recent list then reopens
                // the saved file.
                gui.Answers.Enqueue(DialogResult.No);
                Click(form, "newSettingMenuItem");
                Click(form, "historyMenuItem1");
                CompareAll(form);
                // skip.bak is dropped by the upper-case pattern and cache by its folder filter.
                // sub/s.txt is newer in the source but forced toward it.
                Assert.Equal(new[] { Path.Combine(f.Src, "keep.txt"), Path.Combine(f.Src, "sub", "s.txt") },
                    Ctl<ListView>(form, "syncList").Items.Cast<ListViewItem>().Select(r => r.Text).OrderBy(t => t));
                Assert.Equal(Resources.mesToFrom, Row(form, Path.Combine(f.Src, "sub", "s.txt")).SubItems[1].Text);

                Ctl<CheckedListBox>(form, "checkedListBoxSettings").SelectedIndex = 0;
                gui.On<DetailSetForm>(dialog => {
                    // Reopening shows one folder filter and one file filter. Removing one and
                    // cancelling must leave the form's dirFilter unchanged.
                    Assert.Equal(2, Private.Get<ListView>(dialog, "listViewDir").Items.Count + Private.Get<ListView>(dialog, "listViewFile").Items.Count);
                    Private.Get<ListView>(dialog, "listViewDir").Items[0].Selected = true;
                    Private.Get<Button>(dialog, "buttonDirRemove").PerformClick();
                    Private.Get<Button>(dialog, "buttonCancel").PerformClick();
                });
                Click(form, "buttonDetail");
                Assert.Single(Private.Get<List<FilterSet>>(form, "dirFilter"));
            }
        }

        [Fact]
        public void DetailFolderPickingWarnsOfAnEmptyOrMissingFolder()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            using (var dialog = new DetailSetForm())
            {
                dialog.SetSetting(new SyncSetting());
                dialog.Show();
                // Each picking button checks its folder first. An empty folder asks for input, a
                // missing one reports it is absent, and no filter or copy entry is added either
                // way.
                dialog.TargetFolder = Path.Combine(f.Root, "missing");
                Private.Get<Button>(dialog, "buttonDirSource").PerformClick();
                Private.Get<Button>(dialog, "buttonCopyTarget").PerformClick();
                dialog.SourceFolder = Path.Combine(f.Root, "missing");
                dialog.TargetFolder = "";
                Private.Get<Button>(dialog, "buttonCopySource").PerformClick();
                Private.Get<Button>(dialog, "buttonDirTarget").PerformClick();
                Assert.Equal(new[] { Resources.mesInputSource, Resources.mesNoTarget, Resources.mesNoSource, Resources.mesInputTarget }, gui.Messages);
                Assert.Empty(dialog.DirFilter);
                Assert.Empty(dialog.CopySettings);
            }
        }

        [Fact]
        public void AboutShowsTheRuntimeAndHelpAsksForTopic1001()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                MainForm form = Gui.Start();
                string version = null, hidden = null;
                // The handler reads the runtime version label, clicks label4 twice, reads its text
                // and closes with OK.
                gui.On<AboutDialog>(dialog => {
                    version = Private.Get<Label>(dialog, "labelCLRVersion").Text;
                    Label label4 = Private.Get<Label>(dialog, "label4");
                    Private.Call(dialog, "label4_Click", label4, EventArgs.Empty);
                    Private.Call(dialog, "label4_Click", label4, EventArgs.Empty);
                    hidden = label4.Text;
                    Private.Get<Button>(dialog, "okButton").PerformClick();
                });
                Click(form, "aboutMenuItem");
                Assert.Equal(System.Runtime.InteropServices.RuntimeEnvironment.GetSystemVersion(), version);
                Assert.Equal("(Not Hoshino)", hidden);
                // Once the about box has closed, the main window is fully opaque again.
                Assert.Equal(1.0, form.Opacity);

                // Help shows no message.
                Click(form, "helpMenuItem");
                Assert.Empty(gui.Messages);
            }
        }

        [Fact]
        public void WindowOptionsAndRecentFilesAreKeptFromExitToStart()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                MainForm form = Gui.Start();
                // The window geometry, a column width and three menu options are changed before
                // exit.
                form.SetBounds(30, 40, 900, 650);
                Ctl<ColumnHeader>(form, "columnHeader1").Width = 150;
                foreach (string option in new[] { "stop1stToolStripMenuItem", "useRecycleBinToolStripMenuItem" })
                {
                    Ctl<ToolStripMenuItem>(form, option).Checked = true;
                }
                Ctl<ToolStripMenuItem>(form, "ignoreLess2ToolStripMenuItem").Checked = false;
                // AddHistory is called twice; the later file heads the list, so one.mul ends up
                // second.
                Private.Call(form, "AddHistory", SettingsFile(f, "one.mul", "a"));
                Private.Call(form, "AddHistory", SettingsFile(f, "two.mul", "b"));
                // Exit saves the options and geometry, and the next start must restore all of
                // them.
                Click(form, "exitMenuItem");
                Gui.Pump(() => form.IsDisposed || !form.Visible);

                form = Gui.Start();
                Assert.Equal(new System.Drawing.Rectangle(30, 40, 900, 650), form.Bounds);
                TableLayoutPanel table = Ctl<TableLayoutPanel>(form, "mainTable");
                // After restoring, the two table columns together fill the client width.
                Assert.Equal(form.ClientSize.Width, (int)(table.ColumnStyles[0].Width + table.ColumnStyles[1].Width));
                Assert.Equal(150, Ctl<ColumnHeader>(form, "columnHeader1").Width);
                Assert.True(form.Stop1stFailed);
                Assert.True(form.UseRecycleBin);
                Assert.False(Ctl<ToolStripMenuItem>(form, "ignoreLess2ToolStripMenuItem").Checked);
                Assert.Equal("&2 " + Path.Combine(f.Root, "one.mul"), Ctl<ToolStripMenuItem>(form, "historyMenuItem2").Text);
                // The start loads two.mul, whose only set is b.
                Assert.Equal(new[] { "b" }, Pairs(form));


            }
        }

        [Fact]
        public void HintsAppearOnEnteringAndClearOnLeaving()
        {
            using (var f = new Folders())
            using (var gui = new Gui())
            {
                MainForm form = Gui.Start();
                ToolStripStatusLabel status = Ctl<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
                var hints = new List<string>();
                // For each target the status text is reset and the enter handler called. If that
                // set a text, the hint is recorded and the leave handler must clear the text to
                // empty.
                Action<object, string, string> hover = (target, enter, leave) => {
                    status.Text = "none";
                    Private.Call(target, enter, EventArgs.Empty);
                    if (status.Text != "none")
                    {
                        hints.Add(status.Text);
                        Private.Call(target, leave, EventArgs.Empty);
                        Assert.Equal("", status.Text);
                    }
                };
                // Every control at any depth is tried with both mouse and focus events.
                foreach (Control control in All(form))
                {
                    hover(control, "OnMouseEnter", "OnMouseLeave");
                    hover(control, "OnEnter", "OnLeave");
                }
                // Tool strip items are tried with mouse events, including menu items nested at any
                // depth.
                foreach (ToolStripItem item in new[] { "menuStrip1", "toolStrip1", "toolStrip2" }.SelectMany(s => Items(Ctl<ToolStrip>(form, s).Items)))
                {
                    hover(item, "OnMouseEnter", "OnMouseLeave");
                }
                Assert.DoesNotContain("", hints);
                // At least 30 hints must appear, and none may be empty.
                Assert.True(hints.Count >= 30, hints.Count.ToString());
                Assert.Contains(Resources.mesStartSync, hints);
                Assert.Contains(Resources.mesSourceTextBox, hints);
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth first: each control is followed by all of its descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
        {
            // Each item is followed by its drop-down items at any depth; an item that is not a
            // menu item adds none.
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? Items(((ToolStripMenuItem)i).DropDownItems) : new ToolStripItem[0]));
        }
    }
}
