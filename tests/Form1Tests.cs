/*
 * xUnit tests that drive a visible Form1 by invoking its private handlers through Call. Message
 * boxes and dialogs are answered through Answering, and results are checked in the grid rows, in
 * the files under Dir and in the saved settings. The constructor gives each test reset settings
 * and a new form, and Dispose closes the shared preview window and the form. Media files are
 * produced with the TestMedia helpers Write, Jpg and Mov.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RenameMe.Tests
{
    public class Form1Tests : TestMedia
    {
        readonly Form1 form;

        public Form1Tests()
        {
            // Mono's Reset sets back only the values already loaded.
            Properties.Settings.Default.DoVerUpCheck = false;
            // The assignment just before this line loads the setting, so Reset also covers it.
            Properties.Settings.Default.Reset();
            // Reset turns the update check back on, so it is switched off again before the form is
            // built.
            Properties.Settings.Default.DoVerUpCheck = false;
            form = new Form1();
            form.Show();
        }

        /// <summary>
        /// The preview window is a static single instance, so it is closed here to keep it from
        /// carrying into the next test.
        /// </summary>
        public override void Dispose()
        {
            FormPreview.CloseForm();
            form.Dispose();
            base.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            // The key lookup searches only the form's direct children. A missing name returns
            // null, and casting null to T also gives null.
            return (T)form.Controls[name];
        }

        DataGridView Grid { get { return Find<DataGridView>("dataGridView1"); } }

        DataGridViewRow Row(string fileName)
        {
            // Single throws unless exactly one row matches, so each lookup also asserts that the
            // name is unique. FileName holds the name without its extension.
            return Grid.Rows.Cast<DataGridViewRow>().Single(r => ((MediaItem)r.Tag).FileName == fileName);
        }

        void Refresh(string folder)
        {
            Find<TextBox>("txFolderPath").Text = folder;
            // The path is entered first, the way a user would, and then the refresh handler reads
            // it.
            Call(form, "btnRefresh_Click", null, EventArgs.Empty);
        }

        /// <summary>Drops the paths on the window and returns the messages shown.</summary>
        string Drop(params string[] paths)
        {
            // The messages are concatenated so one string can be compared, and an empty string
            // means no message was shown.
            return string.Concat(Answering(() => Call(form, "Form1_DragDrop", null,
                new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy))));
        }

        [Fact]
        public void Start_RecordsTheVersionOnceAndSurvivesACorruptSettingsFile()
        {
            // XDG_DATA_HOME points at Dir, so the launched program writes user.config under the
            // test folder, where config searches for it.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RenameMe.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["XDG_DATA_HOME"] = Dir;
            Func<string> config = () => Directory.GetFiles(Dir, "user.config", SearchOption.AllDirectories).FirstOrDefault();
            Func<bool> runs = () =>
            {
                using (var program = Process.Start(start))
                {
                    // The loop waits up to 200 × 100 ms = 20 s for the config file to appear. It
                    // then waits 2 s more, and runs reports true only if the process is still
                    // alive, which is then killed.
                    for (int i = 0; i < 200 && config() == null; i++)
                        Thread.Sleep(100);
                    Thread.Sleep(2000);
                    bool running = !program.HasExited;
                    if (running) program.Kill();
                    return running;
                }
            };

            Assert.True(runs());
            Assert.Contains("<value>" + typeof(Form1).Assembly.GetName().Version + "</value>", File.ReadAllText(config()));
            // The config is replaced with truncated XML to check that a second start still keeps
            // running.
            File.WriteAllText(config(), "<configuration><userSettings><broken");
            // The restart message waits for its OK instead of the program failing.
            Assert.True(runs());
        }

        [Fact]
        public void Refresh_ListsOneRowPerFileAndDisablesFilesAlreadyRenamed()
        {
            Write("a.jpg", Jpg("2021:05:06 07:08:09"));
            Write("20200102_030405.jpg", Jpg("2020:01:02 03:04:05"));
            // The text file gets its new name from the time passed to Write, shown in the
            // assertion below.
            Write("note.txt", new byte[] { 65 }, new DateTime(2022, 2, 2, 2, 2, 2));
            Find<CheckBox>("cbNonMedia").Checked = true;
            Refresh(Dir);

            // The first five cells are the tick box, the current name, the new name, the extension
            // and the date.
            Assert.Equal(new object[] { true, "a", "20210506_070809", ".jpg", new DateTime(2021, 5, 6, 7, 8, 9) },
                Row("a").Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
            Assert.Equal("20220202_020202", Row("note").Cells["NewFileName"].Value);
            // A file already named in the target format stays listed but is disabled and noted.
            Assert.Equal(Properties.Resources.AlreadyRenamed, Row("20200102_030405").Cells["Note"].Value);
            Assert.Equal(MediaItem.RenameStatus.Disabled, ((MediaItem)Row("20200102_030405").Tag).RenameFlag);

            var messages = Answering(() => Refresh(Path.Combine(Dir, "missing")));
            // A missing folder produces exactly one message.
            Assert.StartsWith(Properties.Resources.FolderNotFound, Assert.Single(messages));
        }

        [Fact]
        public void DragDrop_FolderWinsAndMixedOrEmptyDropsAreReported()
        {
            string sub = Directory.CreateDirectory(Path.Combine(Dir, "sub")).FullName;
            string jpg = Write("sub/a.jpg", Jpg("2021:05:06 07:08:09"));
            string txt = Write("b.txt", new byte[1]);
            string photo = Write("c.jpg", new byte[1]);
            // A file and two folders are dropped together, which produces both warnings. The first
            // dropped folder, sub, is loaded, so the grid shows only its a.jpg.
            Assert.Equal(Properties.Resources.MultipleFoldersFound + Properties.Resources.BothFoldersAndFilesFound, Drop(photo, sub, Dir));
            Assert.Equal(sub, Find<TextBox>("txFolderPath").Text);
            Assert.Equal(1, Grid.Rows.Count);
            // A drop of files alone shows no message, clears the folder box and lists the dropped
            // files.
            Assert.Equal("", Drop(jpg, txt));
            Assert.Equal("", Find<TextBox>("txFolderPath").Text);
            Assert.Equal("20210506_070809", Row("a").Cells["NewFileName"].Value);
            // With default options a lone text file counts as nothing valid.
            Assert.Equal(Properties.Resources.NoValidFoldersOrFilesFound, Drop(txt));
        }

        [Fact]
        public void CustomFormat_IsAddedOnceReplacedAndRemoved()
        {
            var combo = Find<ComboBox>("cmbFormat");
            int builtIn = combo.Items.Count;
            // Each text is taken from the queue and OK is clicked. A rejected text leaves the
            // dialog open, so the next text is tried in the same dialog.
            Func<string[], string> edit = texts =>
            {
                var queue = new System.Collections.Generic.Queue<string>(texts);
                return string.Concat(Answering(() => Call(form, "btnFormatEdit_Click", null, EventArgs.Empty), dialog =>
                {
                    dialog.Controls["txFormat"].Text = queue.Dequeue();
                    ((Button)dialog.Controls["btnOK"]).PerformClick();
                }));
            };

            // "yyyy/MM" is rejected for "/". The second text is accepted with its surrounding
            // spaces and tab trimmed, and FormatIndex then points at the first item after the
            // built-in ones.
            Assert.Equal("/" + Properties.Resources.InvalidCharsForFileName, edit(new[] { "yyyy/MM", " yyyy-MM-dd\t" }));
            Assert.Equal("yyyy-MM-dd", combo.SelectedItem);
            Assert.Equal(builtIn, Properties.Settings.Default.FormatIndex);
            edit(new[] { "MMdd" });
            // A second edit replaces the custom entry instead of adding one, so the count stays at
            // builtIn + 1.
            Assert.Equal(new object[] { builtIn + 1, "MMdd", "MMdd" }, new object[] { combo.Items.Count, combo.SelectedItem, Properties.Settings.Default.DateFormat });
            // A text holding only spaces, including a full-width one, removes the custom format.
            // Selection returns to index 0 and DateFormat is cleared.
            Assert.Equal(string.Format(Properties.Resources.CustFormatRemovedForSpaces, "MMdd"), edit(new[] { " 　" }));
            Assert.Equal(new object[] { builtIn, 0, "" }, new object[] { combo.Items.Count, combo.SelectedIndex, Properties.Settings.Default.DateFormat });
        }

        [Fact]
        public void UntickingARow_LeavesItsFileOut()
        {
            Write("a.jpg", Jpg("2021:05:06 07:08:09"));
            Refresh(Dir);
            Row("a").Cells[0].Value = false;
            // Setting a cell value does not raise the content-click event, so the handler is
            // called directly to copy the tick into the item's flag.
            Call(form, "dataGridView1_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));

            Assert.Equal(MediaItem.RenameStatus.False, ((MediaItem)Row("a").Tag).RenameFlag);
        }

        [Fact]
        public void Rename_MovesTickedFilesSetsTheirTimeAndLogsEachMove()
        {
            Write("a.jpg", Jpg("2021:05:06 07:08:09"));
            Write("b.jpg", Jpg("2020:01:02 03:04:05"));
            Write("c.jpg", Jpg("2019:01:02 03:04:05"));
            Refresh(Dir);
            Row("c").Cells[0].Value = false;
            Call(form, "dataGridView1_CellContentClick", null, new DataGridViewCellEventArgs(0, Row("c").Index));
            var messages = Answering(() => Call(form, "btnRename_Click", null, EventArgs.Empty));

            Assert.Equal(new[] { Properties.Resources.ExecBatchRename }, messages);
            // Files a and b are renamed, while the unticked c keeps its name.
            Assert.Equal(new[] { "20200102_030405.jpg", "20210506_070809.jpg", "c.jpg" }, Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(n => n));
            // The renamed file's last write time is set to its capture date.
            Assert.Equal(new DateTime(2021, 5, 6, 7, 8, 9), File.GetLastWriteTime(Path.Combine(Dir, "20210506_070809.jpg")));
            Assert.Equal(MediaItem.RenameStatus.Disabled, ((MediaItem)Row("20210506_070809").Tag).RenameFlag);
            // Backslashes are turned into slashes so the check holds whichever separator the log
            // uses.
            Assert.Contains(Path.Combine(Dir, "a.jpg") + " -> ", FormLog.Instance.Controls["txLog"].Text.Replace('\\', '/'));

            // Dropped files have no folder path: the list is reloaded from the rows' own files.
            Drop(Write("d.jpg", Jpg("2018:01:02 03:04:05")));
            Answering(() => Call(form, "btnRename_Click", null, EventArgs.Empty));
            // After a rename of dropped files, the grid is rebuilt from those files, so the single
            // row now shows the already-renamed note.
            Assert.Equal(Properties.Resources.AlreadyRenamed, Assert.Single(Grid.Rows.Cast<DataGridViewRow>()).Cells["Note"].Value);
        }

        [Fact]
        public void Rename_NeverOverwritesAFileThatAppearedMeanwhile()
        {
            Write("a.jpg", Jpg("2021:05:06 07:08:09"));
            Refresh(Dir);
            // The target name is created after the list was built, so the conflict is met only at
            // rename time.
            Write("20210506_070809.jpg", new byte[] { 7 });
            var messages = Answering(() => Call(form, "btnRename_Click", null, EventArgs.Empty));

            Assert.StartsWith(Properties.Resources.CannotRenameSomeFiles + "\n" + Properties.Resources.NewFileAlreadyExists, messages.Last());
            Assert.True(File.Exists(Path.Combine(Dir, "a.jpg")));
            // The source file stays in place, and the file that appeared keeps its single byte.
            Assert.Equal(new byte[] { 7 }, File.ReadAllBytes(Path.Combine(Dir, "20210506_070809.jpg")));
        }

        [Fact]
        public void DuplicateCheck_ColoursRunsAndStepsThroughPairs()
        {
            var day = new DateTime(2021, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The second argument to Mov groups the clips into two at 10, three at 20 and one at
            // 30. The jpg is not a clip.
            Write("a.mov", Mov(day, 10));
            Write("b.mov", Mov(day.AddHours(1), 10));
            Write("c.mp4", Mov(day.AddHours(2), 20));
            Write("d.mp4", Mov(day.AddHours(3), 20));
            Write("e.mp4", Mov(day.AddHours(4), 20));
            Write("g.mov", Mov(day.AddHours(5), 30));
            Write("f.jpg", Jpg("2021:05:06 07:08:09"));
            Refresh(Dir);
            Call(form, "btnMovieCheck_Click", null, EventArgs.Empty);
            Func<string, Color> colour = name => Row(name).Cells["Duration"].Style.BackColor;
            var preview = FormPreview.Instance;
            Func<string> shown = () => preview.Controls["lblItem1"].Text.Split('\n')[0] + " " + preview.Controls["lblItem2"].Text.Split('\n')[0];
            Action<string> press = button => ((Button)preview.Controls[button]).PerformClick();

            Assert.False(Row("f").Visible);
            // Clips with the same duration share a colour, and a clip with no partner stays white.
            Assert.Equal(new[] { colour("a"), colour("c"), colour("c"), Color.White }, new[] { colour("b"), colour("d"), colour("e"), colour("g") });
            Assert.NotEqual(colour("a"), colour("c"));
            Assert.Equal("a.mov b.mov", shown());
            press("btnNext");
            Assert.Equal("c.mp4 d.mp4", shown());
            press("btnPrev");
            press("btnPrev");
            // Two steps back from c/d end on b then a.
            Assert.Equal("b.mov a.mov", shown());

            Grid.CurrentCell = Row("c").Cells[1];
            // Selecting a row's cell jumps the preview to that row's pair.
            Call(form, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(1, Row("c").Index));
            Assert.Equal("c.mp4 d.mp4", shown());
            press("btnDelete2");
            Assert.False(File.Exists(Path.Combine(Dir, "d.mp4")));
            Assert.False(Row("d").Visible);
            // Deleting d removes its file and hides its row, and c is then paired with e.
            Assert.Equal("c.mp4 e.mp4", shown());
            press("btnNext");
            Assert.Equal(" ", shown());
            // Stepping past the last pair leaves both labels empty and disables the delete
            // buttons.
            Assert.False(preview.Controls["btnDelete1"].Enabled);
        }

        [Fact]
        public void ExtensionChange_RenamesEveryFileWithTheExtension()
        {
            Write("a.JPEG", Jpg("2021:05:06 07:08:09"));
            Write("b.jpeg", Jpg("2020:01:02 03:04:05"));
            Refresh(Dir);
            // The lambda fills in the extension dialog and sets its DialogResult, which closes it
            // with that result.
            Func<string, string, DialogResult, string> change = (from, to, result) => string.Concat(Answering(
                () => Call(form, "btnExtChange_Click", null, EventArgs.Empty), dialog =>
                {
                    dialog.Controls["txCurrExt"].Text = from;
                    dialog.Controls["txNewExt"].Text = to;
                    dialog.DialogResult = result;
                }));

            // A cancelled dialog renames nothing and shows no message.
            Assert.Equal("", change("jpeg", "png", DialogResult.Cancel));
            // "JPEG" matches both a.JPEG and b.jpeg, because CurrExt lowercases the entry and both
            // files are renamed.
            Assert.Equal("2件のファイルがリネームされました。", change("JPEG", "jpg", DialogResult.OK));
            Assert.Equal(new[] { "a.jpg", "b.jpg" }, Directory.GetFiles(Dir).Select(Path.GetFileName).OrderBy(n => n));
            // The grid row is refreshed with the new extension.
            Assert.Equal(".jpg", Row("a").Cells["Ext"].Value);
            Assert.StartsWith("リネームされたファイルはありません。", change(".heic", "jpg", DialogResult.OK));
        }

        [Fact]
        public void Closing_SavesOptionsThatTheNextStartRestores()
        {
            Find<TextBox>("txFolderPath").Text = Dir;
            // Index 3 is the "[fn]_yyyyMMdd" entry checked below.
            Find<ComboBox>("cmbFormat").SelectedIndex = 3;
            Find<CheckBox>("cbMov").Checked = false;
            Find<CheckBox>("cbNonMedia").Checked = true;
            // The closing handler saves the options. Reload then rereads the stored values, so the
            // next form is filled from storage rather than from memory.
            Call(form, "Form1_FormClosing", null, null);
            Properties.Settings.Default.Reload();

            using (var next = new Form1())
            {
                next.Show();
                Assert.Equal(Dir, next.Controls["txFolderPath"].Text);
                Assert.Equal("[fn]_yyyyMMdd", ((ComboBox)next.Controls["cmbFormat"]).SelectedItem);
                Assert.False(((CheckBox)next.Controls["cbMov"]).Checked);
                Assert.True(((CheckBox)next.Controls["cbNonMedia"]).Checked);
            }
        }
    }
}
