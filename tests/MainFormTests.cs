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
            return Private.Get<T>(form, name);
        }

        /// <summary>Clicks a button, tool bar button or menu item of the form.</summary>
        private static void Click(MainForm form, string name)
        {
            object control = Private.Get<object>(form, name);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                ((ToolStripItem)control).PerformClick();
            }
            Application.DoEvents();
        }

        private static string[] Pairs(MainForm form)
        {
            return Ctl<CheckedListBox>(form, "checkedListBoxSettings").Items.Cast<string>().ToArray();
        }

        private static void Edit(MainForm form, string name, string from, string to)
        {
            Ctl<TextBox>(form, "textBoxSettingName").Text = name;
            Ctl<TextBox>(form, "textBoxFrom").Text = from;
            Ctl<TextBox>(form, "textBoxTo").Text = to;
        }

        private static string SettingsFile(Folders f, string file, params string[] names)
        {
            string path = Path.Combine(f.Root, file);
            File.WriteAllText(path, "<settings><version>1</version><dirset>" + string.Concat(names.Select(n =>
                "<set SetName=\"" + n + "\"><fromdir>" + f.Src + "</fromdir><todir>" + f.Dst + "</todir><nosyncsubfolder>0</nosyncsubfolder></set>"))
                + "</dirset></settings>");
            return path;
        }

        private static string StateFile(Folders f)
        {
            return Path.Combine(f.Root, "config", "MulSync", "MulSync.xml");
        }

        /// <summary>Compares all pairs as the toolbar does and waits for the list.</summary>
        private static void CompareAll(MainForm form)
        {
            Private.Click(form, "AllCheckButton_Click");
            Gui.Pump(() => form.Enabled && Private.Get<CheckForm>(form, "dialog").IsDisposed);
        }

        private static ListViewItem Row(MainForm form, string fileFrom)
        {
            return Ctl<ListView>(form, "syncList").Items.Cast<ListViewItem>().Single(i => i.Text == fileFrom);
        }

        private static void Select(MainForm form, params ListViewItem[] rows)
        {
            ListView list = Ctl<ListView>(form, "syncList");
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
                string last = SettingsFile(f, "last.mul", "docs");
                string argument = SettingsFile(f, "arg.mul", "photos", "music");
                Directory.CreateDirectory(Path.GetDirectoryName(StateFile(f)));
                File.WriteAllText(StateFile(f), "<settings><appliset><configfile>" + last + "</configfile><windowwidth>700</windowwidth>"
                    + "<windowleft>10</windowleft><windowtop>20</windowtop></appliset></settings>");

                MainForm form = Gui.Start();
                Assert.Equal(new[] { "docs" }, Pairs(form));
                Assert.Equal("last.mul - MulSync", form.Text);
                Assert.Equal("&1 " + last, Ctl<ToolStripMenuItem>(form, "historyMenuItem1").Text);
                Assert.Equal(700, form.Width);
                form.Dispose();

                string[] pairs = null;
                gui.On<MainForm>(main => { pairs = Pairs(main); main.Close(); });
                AppMain.Main(new[] { argument });
                Assert.Equal(new[] { "photos", "music" }, pairs);
                Assert.Contains("<configfile>" + argument + "</configfile><configfile2>" + last + "</configfile2>", File.ReadAllText(StateFile(f)));
            }
        }

        [Fact]
        public void PortableModeReadsAndWritesItsFilesBesideTheProgram()
        {
            using (var f = new Folders())
            {
                string app = Path.Combine(f.Root, "app");
                Program.Close(Program.Start(app, "/portable"));
                Assert.Contains("<dirset />", File.ReadAllText(Path.Combine(app, "MulSync.mul")));
                Assert.True(File.Exists(Path.Combine(app, "MulSync.xml")));

                SettingsFile(f, "app/MulSync.mul", "docs");
                File.WriteAllText(Path.Combine(app, "MulSync.xml"),
                    "<settings><appliset><windowwidth>720</windowwidth><windowleft>5</windowleft><windowtop>5</windowtop></appliset></settings>");
                Program.Close(Program.Start(app, "/portable"));
                Assert.Contains("SetName=\"docs\"", File.ReadAllText(Path.Combine(app, "MulSync.mul")));
                Assert.Contains("<windowwidth>720</windowwidth>", File.ReadAllText(Path.Combine(app, "MulSync.xml")));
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
                Assert.Equal("MulSync", form.Text);
                Edit(form, "two", f.Dst, f.Src);
                Click(form, "buttonAdd");
                Click(form, "buttonNew");
                foreach (string[] fields in new[] { new[] { "two", "x", "y" }, new[] { "", "x", "y" }, new[] { "three", "", "y" }, new[] { "three", "x", "" } })
                {
                    Edit(form, fields[0], fields[1], fields[2]);
                    Click(form, "buttonAdd");
                }
                Assert.Equal(new[] { Resources.mesAlreadyExists, Resources.mesSpecifyName, Resources.mesSpecifySource, Resources.mesSpecifyTarget }, gui.Messages);
                Assert.Equal(new[] { "one", "two" }, Pairs(form));

                CheckedListBox list = Ctl<CheckedListBox>(form, "checkedListBoxSettings");
                list.SelectedIndex = 1;
                Click(form, "buttonUp");
                Assert.Equal(new[] { "two", "one" }, Pairs(form));
                list.SelectedIndex = 0;
                Click(form, "buttonDown");
                Assert.Equal(new[] { "one", "two" }, Pairs(form));

                list.SelectedIndex = 0;
                Ctl<TextBox>(form, "textBoxTo").Text = f.Root;
                list.SelectedIndex = 1;
                Assert.Equal(Resources.mesQuerySettingChange, gui.Messages.Last());
                List<SyncSetting> settings = Private.Get<List<SyncSetting>>(form, "_syncSettings");
                Assert.Equal(f.Root, settings[0].SyncTo);
                Assert.Equal(f.Dst, Ctl<TextBox>(form, "textBoxFrom").Text);

                Ctl<TextBox>(form, "textBoxSettingName").Text = "second";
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
                Private.Set(form, "settingFileName", file);
                Click(form, "saveSettingMenuItem");
                Assert.Equal("saved.mul - MulSync", form.Text);
                Assert.Equal("&1 " + file, Ctl<ToolStripMenuItem>(form, "historyMenuItem1").Text);

                Edit(form, "more", f.Dst, f.Src);
                Click(form, "buttonAdd");
                Assert.Equal("saved.mul" + Resources.mesSettingSetChanged, form.Text);
                gui.Answers.Enqueue(DialogResult.Cancel);
                Click(form, "newSettingMenuItem");
                Assert.Equal(Resources.mesQuerySave, gui.Messages.Last());
                Assert.Equal(new[] { "docs", "more" }, Pairs(form));
                gui.Answers.Enqueue(DialogResult.No);
                Click(form, "newSettingMenuItem");
                Assert.Empty(Pairs(form));
                Assert.Equal("MulSync", form.Text);

                Click(form, "historyMenuItem1");
                Assert.Equal(new[] { "docs" }, Pairs(form));
                Assert.Equal("saved.mul - MulSync", form.Text);
                form.Close();
                Assert.Contains("<configfile>" + file + "</configfile>", File.ReadAllText(StateFile(f)));

                form = Gui.Start();
                Assert.Equal(new[] { "docs" }, Pairs(form));
            }
        }
    }
}
