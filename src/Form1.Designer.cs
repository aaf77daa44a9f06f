namespace RenameMe
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.RenameFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NewFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastWriteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txFolderPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbMov = new System.Windows.Forms.CheckBox();
            this.cbMp4 = new System.Windows.Forms.CheckBox();
            this.cbJpg = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.btnFormatEdit = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbApplyFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnInfo = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLog = new System.Windows.Forms.Button();
            this.cbApplyOlderTime = new System.Windows.Forms.CheckBox();
            this.cbHEIC = new System.Windows.Forms.CheckBox();
            this.cbM4v = new System.Windows.Forms.CheckBox();
            this.cbExifMovMatching = new System.Windows.Forms.CheckBox();
            this.cbChangeFileTimestamp = new System.Windows.Forms.CheckBox();
            this.btnMovieCheck = new System.Windows.Forms.Button();
            this.cbNonMedia = new System.Windows.Forms.CheckBox();
            this.btnExtChange = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.btnFolderDlg = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RenameFlag,
            this.FileName,
            this.NewFileName,
            this.Ext,
            this.CreationTime,
            this.lastWriteTime,
            this.Duration,
            this.Note});
            this.dataGridView1.Location = new System.Drawing.Point(5, 104);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 21;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(756, 258);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // RenameFlag
            // 
            this.RenameFlag.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RenameFlag.DataPropertyName = "RenameFlag";
            this.RenameFlag.HeaderText = "変更";
            this.RenameFlag.Name = "RenameFlag";
            this.RenameFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RenameFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RenameFlag.Width = 52;
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FileName.DataPropertyName = "FileNameWithoutExtension";
            this.FileName.HeaderText = "現ファイル名";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.Width = 123;
            // 
            // NewFileName
            // 
            this.NewFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NewFileName.DataPropertyName = "NewFileName";
            this.NewFileName.HeaderText = "新ファイル名";
            this.NewFileName.Name = "NewFileName";
            this.NewFileName.ReadOnly = true;
            this.NewFileName.Width = 122;
            // 
            // Ext
            // 
            this.Ext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Ext.DataPropertyName = "Extension";
            this.Ext.HeaderText = "拡張子";
            this.Ext.Name = "Ext";
            this.Ext.ReadOnly = true;
            this.Ext.Width = 64;
            // 
            // CreationTime
            // 
            this.CreationTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.CreationTime.DataPropertyName = "CreationTime";
            this.CreationTime.HeaderText = "撮影/作成日時";
            this.CreationTime.Name = "CreationTime";
            this.CreationTime.ReadOnly = true;
            this.CreationTime.Width = 110;
            // 
            // lastWriteTime
            // 
            this.lastWriteTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.lastWriteTime.HeaderText = "更新日時";
            this.lastWriteTime.Name = "lastWriteTime";
            this.lastWriteTime.ReadOnly = true;
            this.lastWriteTime.Width = 110;
            // 
            // Duration
            // 
            this.Duration.HeaderText = "再生時間";
            this.Duration.Name = "Duration";
            this.Duration.ReadOnly = true;
            this.Duration.Visible = false;
            // 
            // Note
            // 
            this.Note.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Note.HeaderText = "注記";
            this.Note.Name = "Note";
            this.Note.ReadOnly = true;
            // 
            // txFolderPath
            // 
            this.txFolderPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txFolderPath.Location = new System.Drawing.Point(78, 6);
            this.txFolderPath.Name = "txFolderPath";
            this.txFolderPath.Size = new System.Drawing.Size(483, 19);
            this.txFolderPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txFolderPath, "対象フォルダ、ファイルをドラッグ＆ドロップした場合はブランク");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "フォルダ";
            // 
            // btnRename
            // 
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(639, 4);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(70, 23);
            this.btnRename.TabIndex = 3;
            this.btnRename.Text = "リネーム";
            this.toolTip1.SetToolTip(this.btnRename, "ファイル名リネーム実行");
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(565, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "再表示";
            this.toolTip1.SetToolTip(this.btnRefresh, "フォルダ内を再検索、一覧再表示");
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbMov
            // 
            this.cbMov.AutoSize = true;
            this.cbMov.Checked = true;
            this.cbMov.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMov.Location = new System.Drawing.Point(56, 32);
            this.cbMov.Name = "cbMov";
            this.cbMov.Size = new System.Drawing.Size(47, 16);
            this.cbMov.TabIndex = 5;
            this.cbMov.Text = ".mov";
            this.toolTip1.SetToolTip(this.cbMov, "チェックした場合、拡張子movを対象に含める");
            this.cbMov.UseVisualStyleBackColor = true;
            // 
            // cbMp4
            // 
            this.cbMp4.AutoSize = true;
            this.cbMp4.Checked = true;
            this.cbMp4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMp4.Location = new System.Drawing.Point(101, 32);
            this.cbMp4.Name = "cbMp4";
            this.cbMp4.Size = new System.Drawing.Size(47, 16);
            this.cbMp4.TabIndex = 6;
            this.cbMp4.Text = ".mp4";
            this.toolTip1.SetToolTip(this.cbMp4, "チェックした場合、拡張子mp4を対象に含める");
            this.cbMp4.UseVisualStyleBackColor = true;
            // 
            // cbJpg
            // 
            this.cbJpg.AutoSize = true;
            this.cbJpg.Checked = true;
            this.cbJpg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbJpg.Location = new System.Drawing.Point(56, 50);
            this.cbJpg.Name = "cbJpg";
            this.cbJpg.Size = new System.Drawing.Size(41, 16);
            this.cbJpg.TabIndex = 7;
            this.cbJpg.Text = ".jpg";
            this.toolTip1.SetToolTip(this.cbJpg, "チェックした場合、拡張子jpgを対象に含める");
            this.cbJpg.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(547, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "フォーマット";
            // 
            // cmbFormat
            // 
            this.cmbFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "yyyyMMdd_HHmmss",
            "yyyyMMdd_[000]",
            "[.]_yyyyMMdd_[000]",
            "[fn]_yyyyMMdd",
            "{IMG}_[0000]"});
            this.cmbFormat.Location = new System.Drawing.Point(601, 29);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(133, 20);
            this.cmbFormat.TabIndex = 10;
            this.toolTip1.SetToolTip(this.cmbFormat, "新ファイル名の書式フォーマット");
            // 
            // btnFormatEdit
            // 
            this.btnFormatEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFormatEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnFormatEdit.Image")));
            this.btnFormatEdit.Location = new System.Drawing.Point(739, 28);
            this.btnFormatEdit.Name = "btnFormatEdit";
            this.btnFormatEdit.Size = new System.Drawing.Size(22, 22);
            this.btnFormatEdit.TabIndex = 11;
            this.toolTip1.SetToolTip(this.btnFormatEdit, "ユーザ定義日時フォーマット追加・変更");
            this.btnFormatEdit.UseVisualStyleBackColor = true;
            this.btnFormatEdit.Click += new System.EventHandler(this.btnFormatEdit_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(5, 96);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(756, 4);
            this.progressBar1.TabIndex = 12;
            // 
            // cbApplyFileTimestamp
            // 
            this.cbApplyFileTimestamp.AutoSize = true;
            this.cbApplyFileTimestamp.Checked = true;
            this.cbApplyFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyFileTimestamp.Location = new System.Drawing.Point(207, 48);
            this.cbApplyFileTimestamp.Name = "cbApplyFileTimestamp";
            this.cbApplyFileTimestamp.Size = new System.Drawing.Size(244, 16);
            this.cbApplyFileTimestamp.TabIndex = 13;
            this.cbApplyFileTimestamp.Text = "撮影日時未設定時にファイル更新日時を適用";
            this.toolTip1.SetToolTip(this.cbApplyFileTimestamp, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に邸起用する");
            this.cbApplyFileTimestamp.UseVisualStyleBackColor = true;
            this.cbApplyFileTimestamp.CheckedChanged += new System.EventHandler(this.cbApplyFileTimestamp_CheckedChanged);
            // 
            // btnInfo
            // 
            this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
            this.btnInfo.Location = new System.Drawing.Point(739, 4);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(22, 22);
            this.btnInfo.TabIndex = 14;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLog.Image = ((System.Drawing.Image)(resources.GetObject("btnLog.Image")));
            this.btnLog.Location = new System.Drawing.Point(713, 4);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(22, 22);
            this.btnLog.TabIndex = 15;
            this.toolTip1.SetToolTip(this.btnLog, "ログ表示");
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // cbApplyOlderTime
            // 
            this.cbApplyOlderTime.AutoSize = true;
            this.cbApplyOlderTime.Checked = true;
            this.cbApplyOlderTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbApplyOlderTime.Location = new System.Drawing.Point(207, 32);
            this.cbApplyOlderTime.Name = "cbApplyOlderTime";
            this.cbApplyOlderTime.Size = new System.Drawing.Size(239, 16);
            this.cbApplyOlderTime.TabIndex = 16;
            this.cbApplyOlderTime.Text = "撮影日時とファイル更新日時の古い方を適用";
            this.toolTip1.SetToolTip(this.cbApplyOlderTime, "撮影日時未設定のファイルの場合にファイル更新日時を撮影日時に邸起用する");
            this.cbApplyOlderTime.UseVisualStyleBackColor = true;
            // 
            // cbHEIC
            // 
            this.cbHEIC.AutoSize = true;
            this.cbHEIC.Checked = true;
            this.cbHEIC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHEIC.Location = new System.Drawing.Point(101, 50);
            this.cbHEIC.Name = "cbHEIC";
            this.cbHEIC.Size = new System.Drawing.Size(52, 16);
            this.cbHEIC.TabIndex = 17;
            this.cbHEIC.Text = ".HEIC";
            this.toolTip1.SetToolTip(this.cbHEIC, "チェックした場合、拡張子jpgを対象に含める");
            this.cbHEIC.UseVisualStyleBackColor = true;
            // 
            // cbM4v
            // 
            this.cbM4v.AutoSize = true;
            this.cbM4v.Checked = true;
            this.cbM4v.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbM4v.Location = new System.Drawing.Point(154, 31);
            this.cbM4v.Name = "cbM4v";
            this.cbM4v.Size = new System.Drawing.Size(47, 16);
            this.cbM4v.TabIndex = 18;
            this.cbM4v.Text = ".m4v";
            this.toolTip1.SetToolTip(this.cbM4v, "チェックした場合、拡張子m4vを対象に含める");
            this.cbM4v.UseVisualStyleBackColor = true;
            // 
            // cbExifMovMatching
            // 
            this.cbExifMovMatching.AutoSize = true;
            this.cbExifMovMatching.Checked = true;
            this.cbExifMovMatching.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbExifMovMatching.Location = new System.Drawing.Point(207, 64);
            this.cbExifMovMatching.Name = "cbExifMovMatching";
            this.cbExifMovMatching.Size = new System.Drawing.Size(316, 16);
            this.cbExifMovMatching.TabIndex = 19;
            this.cbExifMovMatching.Text = "動画静止画ペアの場合に静止画Exif撮影日付を動画に適用";
            this.toolTip1.SetToolTip(this.cbExifMovMatching, "同じファイル名の静止画、動画のペアがある場合、静止画のExif撮影日時を動画の撮影日時に設定する。");
            this.cbExifMovMatching.UseVisualStyleBackColor = true;
            // 
            // cbChangeFileTimestamp
            // 
            this.cbChangeFileTimestamp.AutoSize = true;
            this.cbChangeFileTimestamp.Checked = true;
            this.cbChangeFileTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbChangeFileTimestamp.Location = new System.Drawing.Point(207, 80);
            this.cbChangeFileTimestamp.Name = "cbChangeFileTimestamp";
            this.cbChangeFileTimestamp.Size = new System.Drawing.Size(235, 16);
            this.cbChangeFileTimestamp.TabIndex = 20;
            this.cbChangeFileTimestamp.Text = "ファイル名に合わせてファイル更新日時を変更";
            this.toolTip1.SetToolTip(this.cbChangeFileTimestamp, "ファイル名に合わせてファイル更新日時を変更する。");
            this.cbChangeFileTimestamp.UseVisualStyleBackColor = true;
            // 
            // btnMovieCheck
            // 
            this.btnMovieCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMovieCheck.Enabled = false;
            this.btnMovieCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnMovieCheck.Image")));
            this.btnMovieCheck.Location = new System.Drawing.Point(705, 69);
            this.btnMovieCheck.Name = "btnMovieCheck";
            this.btnMovieCheck.Size = new System.Drawing.Size(56, 24);
            this.btnMovieCheck.TabIndex = 23;
            this.toolTip1.SetToolTip(this.btnMovieCheck, "動画のダブりチェックのため、連続する２つの動画を動画比較ビューに表示する。");
            this.btnMovieCheck.UseVisualStyleBackColor = true;
            this.btnMovieCheck.Click += new System.EventHandler(this.btnMovieCheck_Click);
            // 
            // cbNonMedia
            // 
            this.cbNonMedia.AutoSize = true;
            this.cbNonMedia.Location = new System.Drawing.Point(56, 68);
            this.cbNonMedia.Name = "cbNonMedia";
            this.cbNonMedia.Size = new System.Drawing.Size(60, 16);
            this.cbNonMedia.TabIndex = 25;
            this.cbNonMedia.Text = "規定外";
            this.toolTip1.SetToolTip(this.cbNonMedia, "チェックした場合、規定外の拡張子を対象に含める。");
            this.cbNonMedia.UseVisualStyleBackColor = true;
            // 
            // btnExtChange
            // 
            this.btnExtChange.Enabled = false;
            this.btnExtChange.Image = ((System.Drawing.Image)(resources.GetObject("btnExtChange.Image")));
            this.btnExtChange.Location = new System.Drawing.Point(646, 69);
            this.btnExtChange.Name = "btnExtChange";
            this.btnExtChange.Size = new System.Drawing.Size(56, 24);
            this.btnExtChange.TabIndex = 26;
            this.toolTip1.SetToolTip(this.btnExtChange, "拡張子を一括変換します。");
            this.btnExtChange.UseVisualStyleBackColor = true;
            this.btnExtChange.Click += new System.EventHandler(this.btnExtChange_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // btnFolderDlg
            // 
            this.btnFolderDlg.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderDlg.Image")));
            this.btnFolderDlg.Location = new System.Drawing.Point(52, 4);
            this.btnFolderDlg.Name = "btnFolderDlg";
            this.btnFolderDlg.Size = new System.Drawing.Size(23, 23);
            this.btnFolderDlg.TabIndex = 24;
            this.btnFolderDlg.UseVisualStyleBackColor = true;
            this.btnFolderDlg.Click += new System.EventHandler(this.btnFolderDlg_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 367);
            this.Controls.Add(this.btnExtChange);
            this.Controls.Add(this.cbNonMedia);
            this.Controls.Add(this.btnFolderDlg);
            this.Controls.Add(this.btnMovieCheck);
            this.Controls.Add(this.cbChangeFileTimestamp);
            this.Controls.Add(this.cbExifMovMatching);
            this.Controls.Add(this.cbHEIC);
            this.Controls.Add(this.cbJpg);
            this.Controls.Add(this.cbM4v);
            this.Controls.Add(this.cbApplyOlderTime);
            this.Controls.Add(this.btnLog);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.cbApplyFileTimestamp);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnFormatEdit);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbMp4);
            this.Controls.Add(this.cbMov);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txFolderPath);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(550, 200);
            this.Name = "Form1";
            this.Text = "RenameMe";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txFolderPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox cbMov;
        private System.Windows.Forms.CheckBox cbMp4;
        private System.Windows.Forms.CheckBox cbJpg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Button btnFormatEdit;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.CheckBox cbApplyFileTimestamp;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.CheckBox cbApplyOlderTime;
        private System.Windows.Forms.CheckBox cbHEIC;
        private System.Windows.Forms.CheckBox cbM4v;
        private System.Windows.Forms.CheckBox cbExifMovMatching;
        private System.Windows.Forms.CheckBox cbChangeFileTimestamp;
        private System.Windows.Forms.Button btnMovieCheck;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RenameFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NewFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ext;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastWriteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn Note;
        private System.Windows.Forms.Button btnFolderDlg;
        private System.Windows.Forms.CheckBox cbNonMedia;
        private System.Windows.Forms.Button btnExtChange;
    }
}
