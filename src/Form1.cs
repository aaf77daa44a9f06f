/*
 * Lists media files from a folder or from dropped files in a grid and renames them to names that
 * MediaItem works out; it also checks for duplicate videos, changes extensions in bulk and deletes
 * files. Loading runs SetDataGridViewWithFolderPath, then SetDataGridViewWithFileInfoArray, which
 * sets up MediaItem, builds one item per file and adjusts the names, then
 * SetDataGridViewWithMediaItems, which writes one row per item and keeps the MediaItem in row.Tag.
 * Every later handler reads the items back from those Tags. Checkbox and format choices are loaded
 * from Properties.Settings on Load and saved on FormClosing. Renaming runs in repeated passes, so
 * a file can take a name that another rename in the same batch frees.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Drawing.Printing;
using System.Text;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RenameMe
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Collects per-item error messages, each tied to the MediaItem that failed, and joins them
        /// into one text for display.
        /// </summary>
        internal class ErrorCollection
        {
            internal class Error
            {
                internal string Msg { get; set; }
                internal MediaItem Item { get; set; }
            }
            List<Error> ErrMsgList = new List<Error>();
            internal void Add(string msg, MediaItem item)
            {
                ErrMsgList.Add(new Error() { Msg = msg, Item = item });
            }
            internal int Count { get { return ErrMsgList.Count; } }
            /// <summary>
            /// Builds the text from the ErrorOccured header and then one entry per error: the
            /// message, the current name with extension, and on an indented line the new name with
            /// extension.
            /// </summary>
            internal string Message
            {
                get
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Properties.Resources.ErrorOccured);
                    foreach (var err in ErrMsgList)
                    {
                        sb.Append(err.Msg + Properties.Resources.Now + err.Item.FileName + err.Item.Extension + "\n  " + Properties.Resources.New + err.Item.NewFileName + err.Item.Extension + "\n");
                    }
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Holds the form most recently built by the constructor and is exposed through Instance;
        /// it stays null until a Form1 has been constructed.
        /// </summary>
        static Form1 _Instance = null;
        public static Form1 Instance
        {
            get { return _Instance; }
        }
        public static string Version
        {
            get
            {
                string v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                var vv = v.Split('.');
                v = vv[0] + "." + vv[1];
                if (vv[2].CompareTo("0") > 0) v += "." + vv[2];
                if (vv[3].CompareTo("0") > 0) v += "." + vv[3];
                return v;
            }
        }

        /// <summary>
        /// Number of built-in entries in cmbFormat, captured before Load appends the saved custom
        /// format, so the custom format, when present, always sits at index FormatComboBoxCount;
        /// btnFormatEdit_Click relies on this to add, replace or remove it.
        /// </summary>
        static int FormatComboBoxCount = 0;
        public Form1()
        {
            InitializeComponent();

            _Instance = this;
            // Must run after InitializeComponent and before Form1_Load adds the custom entry, or
            // the built-in count would include it.
            FormatComboBoxCount = cmbFormat.Items.Count;

            this.Text = this.Text + " " + Version;
            StartPosition = FormStartPosition.CenterScreen;

            Load += new EventHandler(Form1_Load);
            Shown += new EventHandler(Form1_Shown);
            FormClosing += new FormClosingEventHandler(Form1_FormClosing);

            AllowDrop = true;
            DragEnter += new DragEventHandler(Form1_DragEnter);
            DragDrop += new DragEventHandler(Form1_DragDrop);
        }
        /// <summary>
        /// Restores the folder path, the custom format and the checkbox states saved by
        /// Form1_FormClosing.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            txFolderPath.Text = Properties.Settings.Default.FolderPath;

            var str = Properties.Settings.Default.DateFormat;
            if (str != null && str.Length > 0)
            {
                // Appended after the designer's built-in formats, so it lands at index
                // FormatComboBoxCount.
                cmbFormat.Items.Add(str);
            }

            // A saved index that is out of range, for example one that pointed at a custom format
            // since cleared, falls back to the first built-in format.
            if (Properties.Settings.Default.FormatIndex < cmbFormat.Items.Count)
            {
                cmbFormat.SelectedIndex = Properties.Settings.Default.FormatIndex;
            }
            else
            {
                cmbFormat.SelectedIndex = 0;
            }
            cbMov.Checked = Properties.Settings.Default.cbMov;
            cbMp4.Checked = Properties.Settings.Default.cbMp4;
            cbM4v.Checked = Properties.Settings.Default.cbM4v;
            cbJpg.Checked = Properties.Settings.Default.cbJpg;
            cbHEIC.Checked = Properties.Settings.Default.cbHEIC;
            cbNonMedia.Checked = Properties.Settings.Default.cbNonMedia;
            cbApplyFileTimestamp.Checked = Properties.Settings.Default.ApplyFileTimestamp;
            cbApplyOlderTime.Checked = Properties.Settings.Default.ApplyOlderTime;
            cbExifMovMatching.Checked = Properties.Settings.Default.ExifMovMatching;
            cbChangeFileTimestamp.Checked = Properties.Settings.Default.ChangeFileTimestamp;
        }
        private void Form1_Shown(object sender, EventArgs e)
        {
            Notification.DoVerCheck();
        }
        /// <summary>
        /// Copies every option back into Properties.Settings and saves. This Save also persists
        /// values set elsewhere without saving, such as FolderDigPrevFolder and ApplyFileTimestamp.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.FolderPath = txFolderPath.Text;
            Properties.Settings.Default.FormatIndex = cmbFormat.SelectedIndex;
            Properties.Settings.Default.cbMov = cbMov.Checked;
            Properties.Settings.Default.cbMp4 = cbMp4.Checked;
            Properties.Settings.Default.cbM4v = cbM4v.Checked;
            Properties.Settings.Default.cbJpg = cbJpg.Checked;
            Properties.Settings.Default.cbHEIC = cbHEIC.Checked;
            Properties.Settings.Default.cbNonMedia = cbNonMedia.Checked;
            Properties.Settings.Default.ApplyFileTimestamp = cbApplyFileTimestamp.Checked;
            Properties.Settings.Default.ApplyOlderTime = cbApplyOlderTime.Checked;
            Properties.Settings.Default.ExifMovMatching = cbExifMovMatching.Checked;
            Properties.Settings.Default.ChangeFileTimestamp = cbChangeFileTimestamp.Checked;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Accepts only file-drop data; for anything else Effect stays unset and the drop is
        /// refused.
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }
        /// <summary>
        /// Sorts dropped paths into one folder or a set of media files. The first folder found wins
        /// and is loaded in full. A later folder, or files mixed with a folder, only trigger
        /// warnings after loading. When no folder is present, the files are shown and txFolderPath
        /// stays blank, which btnRefresh_Click later uses to tell the two modes apart.
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string[] st = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (st.Length == 0) return;

                bool FileDropAndFolderDrop = false;
                bool MultipleFolders = false;
                // Clearing the box lets the first folder fill it and makes any later folder count
                // as an extra one.
                txFolderPath.Text = null;
                dataGridView1.Rows.Clear();

                List<FileInfo> files = new List<FileInfo>();
                foreach (string f in st)
                {
                    FileInfo info = new FileInfo(f);
                    if ((info.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                    {
                        if (txFolderPath.Text.Length > 0)
                        {
                            MultipleFolders = true;
                        }
                        else
                        {
                            txFolderPath.Text = f;
                        }
                        if (files != null && files.Count > 0) FileDropAndFolderDrop = true;
                        // Setting files to null marks folder mode: files dropped after a folder
                        // are then ignored and flagged as mixed, and the folder branch below runs.
                        files = null;
                    }
                    else
                    {
                        string ext = Path.GetExtension(f).ToLower();
                        if (files == null) FileDropAndFolderDrop = true;
                        else if (files != null)
                        {
                            // Only these extensions are taken from a file drop, whatever the
                            // checkboxes say; CreateMediaItem filters them again by checkbox.
                            if (ext == ".mp4" || ext == ".mov" || ext == ".m4v" || ext == ".jpg" || ext == ".jpeg" || ext == ".heic")
                                files.Add(info);
                        }
                    }
                }

                // A folder takes precedence over any collected files.
                if (txFolderPath.Text.Length > 0)
                {
                    SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else  if( files != null && files.Count > 0) {
                    txFolderPath.Text = "";
                    SetDataGridViewWithFileInfoArray(files.ToArray());
                }
                else
                {
                    MessageBox.Show(Properties.Resources.NoValidFoldersOrFilesFound);
                }

                StringBuilder sb = new StringBuilder();
                if (MultipleFolders) sb.Append(Properties.Resources.MultipleFoldersFound);
                if (FileDropAndFolderDrop) sb.Append(Properties.Resources.BothFoldersAndFilesFound);
                if(sb.Length > 0) MessageBox.Show(sb.ToString());
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Renames every row whose RenameFlag is True to NewFileName plus its extension, in passes
        /// over a dictionary keyed by lower-cased path. An item leaves the dictionary when it is
        /// skipped, renamed or missing. A clash with an existing file keeps it for a later pass, in
        /// case another rename frees the name. Example: with A→B and B→C, the first pass renames B
        /// and A fails, and the second pass renames A. With a swap A→B and B→A, both fail, the
        /// count stays at 2 and the batch stops with CannotRenameSomeFiles.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.ExecBatchRename, Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return;

            Cursor.Current = Cursors.WaitCursor;
            MediaItem currItem = null;
            bool renamed = false;
            var sb = new StringBuilder();
            try
            {
                // The log is started for the current folder path before any file is moved, so
                // AppendLog below writes under it.
                FormLog.InitWithFolderPath(txFolderPath.Text);
                var itemList = new Dictionary<string, MediaItem>();
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    currItem = (MediaItem)(row.Tag);
                    // Dictionary.Add throws on a second row with the same lower-cased path; the
                    // outer catch then reports it and nothing is renamed.
                    itemList.Add(currItem.FilePath.ToLower(), currItem);
                }

                int count = -1;
                sb.Clear();
                while (itemList.Count > 0)
                {
                    // A pass that removed no item means the rest cannot progress, so the loop ends
                    // here rather than repeating. The count starts at -1 so the first pass always
                    // runs.
                    if (count == itemList.Count)
                    {
                        throw new Exception(Properties.Resources.CannotRenameSomeFiles);
                    }
                    count = itemList.Count;
                    // Works on a snapshot of the values because items are removed from the
                    // dictionary during the pass.
                    var ma = new MediaItem[itemList.Values.Count];
                    itemList.Values.CopyTo(ma, 0);
                    int k = 0;
                    foreach (var item in ma)
                    {
                        progressBar1.Value = (k++) * 100 / ma.Length;
                        currItem = item;
                        if (currItem.RenameFlag != MediaItem.RenameStatus.True)
                        {
                            itemList.Remove(currItem.FilePath.ToLower());  // いずれにしろ再処理不要
                            continue;
                        }
                        try
                        {
                            var folderPath = currItem.FolderPath;
                            var newFilePath = folderPath + currItem.NewFileName + currItem.Extension;
                            if (File.Exists(newFilePath))
                            {
                                // Leaves the item in the dictionary so it is retried next pass;
                                // the message is still added to sb for this pass.
                                throw new Exception(Properties.Resources.NewFileAlreadyExists);
                            }
                            var currFilePath = folderPath + currItem.FileName + currItem.Extension;
                            if (!File.Exists(currFilePath))
                            {
                                itemList.Remove(currItem.FilePath.ToLower());  // 再処理不要(ダーティな実装だが。。)
                                throw new Exception(Properties.Resources.CurrentFileNotFound);
                            }
                            // Only ever moves the last write time earlier, and only when
                            // NewCreationTime is later than MediaItem.Year1991; the write happens
                            // before the move, on the current path.
                            if (cbChangeFileTimestamp.Checked && currItem.NewCreationTime > MediaItem.Year1991 && File.GetLastWriteTime(currFilePath) > currItem.NewCreationTime)
                            {
                                File.SetLastWriteTime(currFilePath, currItem.NewCreationTime);
                            }
                            // The key is taken first: MoveTo points the item's FileInfo at the new
                            // name, so that a list rebuilt from the rows finds the file.
                            var currKey = currItem.FilePath.ToLower();
                            currItem.FileInfo.MoveTo(newFilePath);
                            itemList.Remove(currKey);
                            renamed = true;
                            FormLog.AppendLog(currFilePath, newFilePath);
                        }
                        catch (Exception ex)
                        {
                            // Messages collect across all passes, so an item that fails in several
                            // passes appears once per pass.
                            sb.Append(ex.Message + "\n  " + Properties.Resources.Now + currItem.FileName + currItem.Extension + "\n  "
                                + Properties.Resources.New + currItem.NewFileName + currItem.Extension + "\n");
                        }
                    } // foreach(item)
                    progressBar1.Value = 0;
                } //while(itemList.Count>0)
                progressBar1.Value = 0;
                if (sb.Length > 0)
                {
                    // Any failed item ends in the same catch as a stalled loop, so one dialog
                    // shows the summary and the collected details.
                    throw new Exception(Properties.Resources.CannotRenameSomeFiles);
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message + "\n" + sb.ToString();
                // The dialog text is cut to its first 500 characters and followed by the AndMore
                // note.
                if (message.Length > 500) message = message.Remove(500) + "\n" + Properties.Resources.AndMore;
                MessageBox.Show(message);
            }
            // Reloads the list only when at least one file moved, so new names and timestamps show
            // up; partial failures still trigger it.
            if (renamed) btnRefresh_Click(null, null);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads every file in the folder, not its subfolders, into the grid. An empty path does
        /// nothing and a missing folder throws FolderNotFound to the caller.
        /// </summary>
        private void SetDataGridViewWithFolderPath(string folderPath)
        {
            if (folderPath == null || folderPath.Length == 0) return;

            if (txFolderPath.Text != folderPath) txFolderPath.Text = folderPath;
            DirectoryInfo folder = new DirectoryInfo(folderPath);
            if (!folder.Exists)
            {
                throw new Exception(Properties.Resources.FolderNotFound + "\n" + folderPath);
            }
            SetDataGridViewWithFileInfoArray(folder.GetFiles());
        }
        /// <summary>
        /// Builds the MediaItem subclass that matches the lower-cased extension, but only when that
        /// type's checkbox is ticked. The new object is not kept here; the grid is filled
        /// afterwards from MediaItem.ItemList. Unknown extensions become NonMediaItem only when
        /// cbNonMedia is checked.
        /// </summary>
        void CreateMediaItem(string filePath, string ext)
        {
            switch (ext)
            {
                case ".mov":
                    if (cbMov.Checked) new Mov(filePath);
                    break;
                case ".mp4":
                    if (cbMp4.Checked) new Mov(filePath);
                    break;
                case ".m4v":
                    if (cbM4v.Checked) new Mov(filePath);
                    break;
                case ".jpg":
                case ".jpeg":
                    if (cbJpg.Checked) new Jpg(filePath);
                    break;
                case ".heic":
                    if (cbHEIC.Checked) new HEIC(filePath);
                    break;
                default:
                    {
                        if(cbNonMedia.Checked)  new NonMediaItem(filePath);
                        break;
                    }
            }
        }
        /// <summary>
        /// Orders FileInfo objects by Name using string.CompareTo, so items are created in
        /// file-name order.
        /// </summary>
        public class FileInfoComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Ascending by name.
            /// </summary>
            public int Compare(Object x, Object y)
            {
                FileInfo a = (FileInfo)x;
                FileInfo b = (FileInfo)y;
                return a.Name.CompareTo(b.Name);
            }
        }

        /// <summary>
        /// Builds items for the given files and shows them. InitWithDateFormat must run before any
        /// item is created, because it receives the chosen format and the older-time and
        /// EXIF-matching options. AdjustNewFileNames is called only after every item exists.
        /// </summary>
        private void SetDataGridViewWithFileInfoArray(FileInfo[] files)
        {
            Array.Sort(files, new FileInfoComparer());

            MediaItem.InitWithDateFormat(cmbFormat.SelectedItem.ToString(), cbApplyOlderTime.Checked, cbExifMovMatching.Checked);
            int i = 0;
            foreach (FileInfo file in files)
            {
                // Progress is computed after the increment, so with 4 files it reads 25, 50, 75
                // and 100; the cap keeps it at 100 or below.
                int p = (++i) * 100 / files.Length;
                progressBar1.Value = (p < 100) ? p : 100;
                CreateMediaItem(file.FullName, file.Extension.ToLower());
            }
            MediaItem.AdjustNewFileNames();
            SetDataGridViewWithMediaItems(MediaItem.ItemList);
            progressBar1.Value = 0;
        }
        /// <summary>
        /// Rebuilds the grid from the items, one row each in ItemList order, and closes any open
        /// preview first. The Duration column is hidden again, so duplicate-check mode ends. Each
        /// row's Tag keeps its MediaItem for the rename, check, preview and delete handlers.
        /// </summary>
        private void SetDataGridViewWithMediaItems(List<MediaItem> itemList)
        {
            FormPreview.CloseForm();
            Cursor.Current = Cursors.WaitCursor;
            DataGridViewRowCollection rows = dataGridView1.Rows;
            rows.Clear();
            dataGridView1.Columns["Duration"].Visible = false;
            foreach (MediaItem item in itemList)
            {
                // An item whose new name already equals its current name is marked Disabled, so
                // btnRename_Click skips it and its checkbox is locked below.
                if (item.FileName == item.NewFileName)
                {
                    item.RenameFlag = MediaItem.RenameStatus.Disabled;
                    item.Note = Properties.Resources.AlreadyRenamed;
                }
                int i = rows.Add();
                progressBar1.Value = (i + 1) * 100 / itemList.Count;
                DataGridViewRow row = rows[i];
                // Values must follow the column order set in the designer: flag, name, new name,
                // extension, creation time, last write time, duration and note.
                row.SetValues(item.RenameFlag == MediaItem.RenameStatus.True, item.FileName, item.NewFileName, item.Extension,
                    item.CreationTime, item.FileInfo.LastWriteTime, item.Duration, item.Note);
                row.Tag = item;
                if (item.RenameFlag == MediaItem.RenameStatus.Disabled)
                {
                    row.Cells[0].ReadOnly = true;
                    row.Cells[0].Style.BackColor = Color.LightGray;
                }
                if (item.IsLastWriteTimeApplied)
                {
                    row.Cells["lastWriteTime"].Style.BackColor = Color.Honeydew;
                }
            }
            txFolderPath.Text = txFolderPath.Text.Trim();
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
            // Both buttons work on the rows, so they are enabled only when at least one row
            // exists.
            btnExtChange.Enabled = btnMovieCheck.Enabled = dataGridView1.Rows.Count > 0;
        }
        /// <summary>
        /// A blank path means the list came from a file drop, so the list is rebuilt from the
        /// FileInfo of the current rows rather than from a folder. Errors such as a missing folder
        /// are shown in a message box. btnRename_Click and btnExtChange_Click also call this with
        /// null arguments.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (txFolderPath.Text.Trim().Length > 0)
                {
                    SetDataGridViewWithFolderPath(txFolderPath.Text);
                }
                else if (dataGridView1.Rows.Count > 0)
                {
                    List<FileInfo> fileInfoList = new List<FileInfo>();
                    foreach (DataGridViewRow row in dataGridView1.Rows)
                    {
                        fileInfoList.Add(((MediaItem)row.Tag).FileInfo);
                    }
                    SetDataGridViewWithFileInfoArray(fileInfoList.ToArray());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Cursor.Current = Cursors.Default;
            progressBar1.Value = 0;
        }
        /// <summary>
        /// Matches leading or trailing half-width and full-width spaces, and any newline, carriage
        /// return or tab anywhere, so a format made only of these cleans to empty.
        /// </summary>
        private static Regex reBlanks = new Regex(@"(^[ 　]+|[ 　]+$|[\n\r\t])");
        /// <summary>
        /// Edits the one user-defined format. An empty result, after confirming when a format
        /// existed, removes the custom entry and selects the first format. A changed result is
        /// added at, or replaces, the entry at FormatComboBoxCount and is selected. The result and
        /// the index are saved to settings at once.
        /// </summary>
        private void btnFormatEdit_Click(object sender, EventArgs e)
        {
            string format = Properties.Settings.Default.DateFormat;
            CustomFormatDialog dlg = new CustomFormatDialog(format);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string fmt = dlg.FormatString;
                fmt = reBlanks.Replace(fmt, "");
                if (fmt.Length == 0)
                {
                    if (format != null && format.Length > 0 && MessageBox.Show(string.Format(Properties.Resources.CustFormatRemovedForSpaces, format), Properties.Resources.Confirm, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return;
                    if (cmbFormat.Items.Count > FormatComboBoxCount)
                    {
                        cmbFormat.Items.RemoveAt(cmbFormat.Items.Count - 1);
                    }
                    cmbFormat.SelectedIndex = 0;
                }
                else
                {
                    if (fmt != format)
                    {
                        if (cmbFormat.Items.Count == FormatComboBoxCount)
                        {
                            cmbFormat.Items.Add(fmt);
                        }
                        else
                        {
                            cmbFormat.Items[FormatComboBoxCount] = fmt;
                        }
                    }
                    cmbFormat.SelectedIndex = cmbFormat.Items.Count - 1;
                }
                Properties.Settings.Default.DateFormat = fmt;
                Properties.Settings.Default.FormatIndex = cmbFormat.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Updates the setting in memory only; it is written to disk by the next Save, for example
        /// in Form1_FormClosing.
        /// </summary>
        private void cbApplyFileTimestamp_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ApplyFileTimestamp = cbApplyFileTimestamp.Checked;
        }

        private void btnInfo_Click(object sender, EventArgs e)
        {
            FormInfo.Instance.Show();
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            FormLog.Instance.Show();
        }

        /// <summary>
        /// Orders rows by their item's Duration, then by FileName, so videos of equal length sit
        /// next to each other for the duplicate check.
        /// </summary>
        private class RowComparer : System.Collections.IComparer
        {
            public int Compare(Object x, Object y)
            {
                var a = (MediaItem)((DataGridViewRow)x).Tag;
                var b = (MediaItem)((DataGridViewRow)y).Tag;
                int c = a.Duration.CompareTo(b.Duration);
                if (c == 0) c = a.FileName.CompareTo(b.FileName);
                return c;
            }
        }

        /// <summary>
        /// ダブル動画判定のための連続した動画の色付け
        /// </summary>
        internal class CellColor
        {
            /// <summary>
            /// Static, so the colour sequence carries over from one duplicate check to the next.
            /// </summary>
            static Color color = Color.LightBlue;
            static Color nextColor = Color.LightGreen;
            /// <summary>
            /// A white previous cell means a new run of equal durations starts, so the colour
            /// flips; inside a run it is kept. Example with durations 10, 10, 20, 20: both 10s get
            /// LightGreen, then both 20s get LightBlue, so neighbouring groups differ.
            /// </summary>
            internal static Color Next(DataGridViewCell prevCell)
            {
                if (prevCell.Style.BackColor == Color.White)  // 前の行のカラーと異なる
                {
                    color = nextColor;
                    nextColor = (nextColor == Color.LightBlue) ? Color.LightGreen : Color.LightBlue;
                }
                return color;
            }
        }

        /// <summary>
        /// Sorts rows by duration, resets every Duration cell to white and hides rows that are not
        /// video. Each video whose Duration equals the previous video's gets both cells coloured.
        /// The grid scrolls to the first equal pair. Then the Duration column is shown, which also
        /// turns on preview on cell click, and the first pair opens in the preview.
        /// </summary>
        private void btnMovieCheck_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.Sort(new RowComparer());  // 再生時間順に並び替え
                DataGridViewRow prevRow = null;
                DataGridViewRow headRow = null;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    // The reset happens before the comparison, so a row only keeps a colour when
                    // it matches the previous video or the next one.
                    row.Cells["Duration"].Style.BackColor = Color.White;
                    MediaItem item = (MediaItem)row.Tag;
                    if (item.IsVideo)
                    {
                        row.Visible = true;
                        if (prevRow != null)
                        {
                            if (item.Duration == ((MediaItem)prevRow.Tag).Duration)
                            {
                                // Only the first equal pair is scrolled to and made current.
                                if (headRow == null)
                                {
                                    headRow = prevRow;
                                    dataGridView1.FirstDisplayedScrollingRowIndex = headRow.Index;
                                    dataGridView1.CurrentCell = headRow.Cells[0];
                                }
                                var cell = prevRow.Cells["Duration"];
                                cell.Style.BackColor = row.Cells["Duration"].Style.BackColor = CellColor.Next(cell);
                            }
                        }
                        prevRow = row;
                    }
                    else
                    {
                        row.Visible = false;
                    }
                }
                dataGridView1.Columns["Duration"].Visible = true;
                ShowPreviewForm(Param.Forward);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Starting from the current row, moves in the given direction through highlighted rows
        /// until two in a row share a colour, which makes them a duplicate pair. Both items go to
        /// FormPreview. When no pair is found, row1 and row2 end as null and the preview gets two
        /// nulls.
        /// </summary>
        public void ShowPreviewForm(int forwardOrBack)
        {
            if (dataGridView1.Rows.Count == 0)
            {
                MessageBox.Show("動画がありません。");
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                dataGridView1.Rows[0].Selected = true;
            }
            DataGridViewRow row1 = null;
            DataGridViewRow row2 = null;
            row1 = dataGridView1.CurrentRow;
            if (row1 != null)
            {
                do
                {
                    row2 = FindNextHilightedRow(row1, forwardOrBack);
                    if (row2 != null)
                    {
                        // Neighbouring groups have different colours, so equal colours mean both
                        // rows are in the same group of equal duration.
                        if (row1.Cells["Duration"].Style.BackColor == row2.Cells["Duration"].Style.BackColor)
                        {
                            break;
                        }
                    }
                    row1 = row2;
                }
                while (row1 != null);
            }
            MediaItem item1 = (row1 == null) ? null : (MediaItem)row1.Tag;
            MediaItem item2 = (row2 == null) ? null : (MediaItem)row2.Tag;
            FormPreview.Instance.Show(item1, item2);
        }
        /// <summary>
        /// 前後方向にハイライトされた次の行を検索して選択する
        /// </summary>
        /// <param name="forwardOrBack">１(Forward) or -1(Back)</param>
        /// <returns>見つかった行、なければnull</returns>
        private DataGridViewRow FindNextHilightedRow(DataGridViewRow row, int forwardOrBack)
        {
            for (int i = row.Index + forwardOrBack; i < dataGridView1.Rows.Count && i >= 0; i += forwardOrBack)
            {
                if (!dataGridView1.Rows[i].Visible) continue;
                if (dataGridView1.Rows[i].Cells["Duration"].Style.BackColor != Color.White)
                {
                    // Each row found becomes the current row, so the next search starts from it.
                    dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells[0];
                    return dataGridView1.Rows[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Copies the checkbox state in column 0 into the item's RenameFlag, which btnRename_Click
        /// reads. EditedFormattedValue gives the value after this click, before the grid commits
        /// it. Header clicks (row -1) and other columns are ignored.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex != 0) return;

            var row = dataGridView1.Rows[e.RowIndex];
            DataGridViewCell cell = row.Cells[0];
            var item = (MediaItem)(row.Tag);
            if (item == null) return;
            item.RenameFlag = ((bool)cell.EditedFormattedValue) ? MediaItem.RenameStatus.True : MediaItem.RenameStatus.False;
        }

        /// <summary>
        /// Opens the preview from the clicked row, but only in duplicate-check mode, shown by the
        /// Duration column being visible.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (!dataGridView1.Columns["Duration"].Visible) return;

            ShowPreviewForm(Param.Forward);
        }
        /// <summary>
        /// Sends the item's file to the recycle bin and hides its row; the row is not removed, so
        /// it stays in dataGridView1.Rows. Nothing happens when the item is null, its file is
        /// missing or no visible row holds it. Items are matched by reference.
        /// </summary>
        public void DeleteItem(MediaItem item)
        {
            if (item == null) return;
            if (!File.Exists(item.FilePath)) return;

            try
            {
                DataGridViewRow prevRow = null;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    if (!row.Visible) continue;
                    var itm = (MediaItem)row.Tag;
                    if (itm == item)
                    {
                        // If the deleted row is the current one, the current row moves to the
                        // previous visible row.
                        if (dataGridView1.CurrentRow == row && prevRow != null)
                        {
                            dataGridView1.CurrentCell = prevRow.Cells[0];
                        }
                        row.Visible = false;
                        // Only error dialogs are shown, so the user is not asked to confirm the
                        // delete.
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(item.FilePath, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                        break;
                    }
                    prevRow = row;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a folder picker that starts at the folder last chosen, or My Computer when that
        /// folder no longer exists. It only fills txFolderPath: the list is not reloaded until
        /// Refresh is clicked. The chosen folder is saved to settings on the next Save.
        /// </summary>
        private void btnFolderDlg_Click(object sender, EventArgs e)
        {
            try
            {
                string prevFolderPath = Properties.Settings.Default.FolderDigPrevFolder;
                if( !System.IO.Directory.Exists(prevFolderPath))
                {
                    prevFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                }

                var dlg = new System.Windows.Forms.FolderBrowserDialog();
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;
                dlg.SelectedPath = prevFolderPath;
                dlg.ShowNewFolderButton = false;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    txFolderPath.Text = dlg.SelectedPath;
                    Properties.Settings.Default.FolderDigPrevFolder = dlg.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Moves every listed file whose lower-cased Extension equals the dialog's CurrExt to the
        /// same path with NewExt. Only the first 20 failing names are listed, with the total count.
        /// The grid is refreshed only when nothing failed and at least one file moved.
        /// </summary>
        private void btnExtChange_Click(object sender, EventArgs e)
        {
            try
            {
                var frm = new FormExtChange();
                if (frm.ShowDialog() == DialogResult.Cancel) return;

                StringBuilder sb = new StringBuilder();
                int errorCount = 0;
                int renameCount = 0;
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    var item = (MediaItem)row.Tag;
                    if (item.Extension.ToLower() == frm.CurrExt)
                    {
                        // Path.ChangeExtension replaces everything after the last dot, and adds a
                        // dot when NewExt has none.
                        string newFilePath = Path.ChangeExtension(item.FilePath, frm.NewExt);
                        try
                        {
                            item.FileInfo.MoveTo(newFilePath);
                            renameCount++;
                        }
                        catch
                        {
                            if (errorCount < 20)
                            {
                                sb.Append("\n" + item.FileName);
                            }
                            errorCount++;
                        }
                    }
                }
                if (errorCount > 0)
                {
                    sb.Insert(0, "エラーのためリネームできないファイルがあります。\n" + errorCount.ToString());
                    if(errorCount > 20) sb.Append("\n以下省略\nエラー件数: " + errorCount.ToString());
                    MessageBox.Show(sb.ToString());
                }
                else if (renameCount == 0)
                {
                    MessageBox.Show("リネームされたファイルはありません。\n拡張子の設定を確認してください。");
                }
                else
                {
                    btnRefresh_Click(null, null);
                    MessageBox.Show(renameCount.ToString() + "件のファイルがリネームされました。");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
