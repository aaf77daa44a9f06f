/*
 * Holds one file's state for a batch rename and builds its new name from a shared date format.
 * InitWithDateFormat must run first: it prepares the format, an empty ItemList, the sequence
 * counter and the optional image lookup. Each constructor then takes the next sequence number and
 * lets a subclass read the shooting time in HeaderCheck. A visible file is then added to ItemList
 * and gets a first name from SetNewFileName. AdjustNewFileNames runs last: it sorts the list,
 * copies names from images to matching videos and adds -N suffixes until every new path in the
 * list is distinct.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace RenameMe
{
    public class MediaItem
    {
        /// <summary>
        /// True lets an item be renamed. RepetitionCheck gives False when the name already carries
        /// the [fn] text. Disabled marks a failed date or header, and RepetitionCheck keeps it once
        /// set.
        /// </summary>
        public enum RenameStatus
        {
            True,
            False,
            Disabled
        }

        // 年指定：作成日時が日時指定と合致する場合は作成日時が1904年1月1日で始まるゼロ値ではまずい
        internal static DateTime Year1904 = new DateTime(1904, 1, 1, 0, 0, 0).ToLocalTime();
        /// <summary>
        /// CreationTimeCheck treats a time at or before this as no valid shooting time, and
        /// SetNewFileName only takes a last-write time later than it.
        /// </summary>
        internal static DateTime Year1991 = new DateTime(1991, 1, 1, 0, 0, 0).ToLocalTime();
        /// <summary>
        /// Equals DateTime.MinValue, which CreationTime keeps when no header time was set.
        /// </summary>
        internal static DateTime Year0001 = new DateTime(1, 1, 1, 0, 0, 0);

        #region フィールド変数

        /// <summary>
        /// Stays null unless assigned, so LastWriteTime falls back to the file system value.
        /// </summary>
        private DateTime? _LastWriteTime;

        /// <summary>
        /// リネームステータスを取得州設定する
        /// </summary>
        public RenameStatus RenameFlag { get; set; } = RenameStatus.True;

        /// <summary>
        /// 新しいファイル名に連番形式が適用された場合はtrueを返す
        /// </summary>
        protected bool SeqFormatApplied { get; set; } = false;

        /// <summary>
        /// このクラスが扱うファイルのFileInfoを返す
        /// </summary>
        public FileInfo FileInfo { get; protected set; }

        /// <summary>
        /// ファイルが隠しファイルかどうかを返す
        /// </summary>
        public bool IsHidden
        {
            get { return (FileInfo.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden; }
        }

        /// <summary>
        /// ファイルのCreationTimeフィールド値を返す
        /// </summary>
        public DateTime CreationTime { get; protected set; }

        /// <summary>
        /// ファイルのLastWriteTimeフィールド値を返す
        /// </summary>
        public DateTime LastWriteTime
        {
            private set { _LastWriteTime = value; }
            get
            {
                if (!_LastWriteTime.HasValue)
                    return FileInfo.LastWriteTime;
                else
                    return _LastWriteTime.Value;
            }
        }

        /// <summary>
        /// ファイルサイズを返す
        /// </summary>
        public long FileLength
        {
            get { return FileInfo.Length; }
        }

        /// <summary>
        /// mvhdに書き込まれているUTC時刻から変換した地方時を返す
        /// </summary>
        public DateTime ModificationTime { get; protected set; }

        /// <summary>
        /// 動画の長さを返す
        /// </summary>
        public TimeSpan Duration { get; protected set; }

        /// <summary>
        /// リネーム後ファイルのCreationTimeになる値を返す
        /// </summary>
        public DateTime NewCreationTime { get; protected set; }

        /// <summary>
        /// リネーム後ファイルのLastWriteTimeになる値を返す
        /// </summary>
        public DateTime NewLastWriteTime { get; private set; }

        /// <summary>
        /// リネーム後ファイルのLastWriteTimeを置き換えるかを返す
        /// </summary>
        public bool IsLastWriteTimeApplied { get; protected set; }

        /// <summary>
        /// 撮影日時情報が見つからない場合はtrueを返す
        /// </summary>
        public bool CreationDateNotFound { get; private set; } = false;

        #region FileInfoラップ
        /// <summary>
        /// FileInfoのFullNameフィールド値を返す
        /// </summary>
        public string FilePath
        {
            get { return FileInfo.FullName; }
        }

        /// <summary>
        /// ファイル名のみ(拡張子なし)を返す
        /// </summary>
        public string FileName
        {
            get { return Path.GetFileNameWithoutExtension(FileInfo.Name); }
        }

        /// <summary>
        /// HEICで出力されたファイルの場合は末尾の_HEICを削除したファイル名を返す
        /// </summary>
        public string AdjustedFileName
        {
            get
            {
                // Computed once and cached. The test ignores case and cuts the last five
                // characters, so IMG_1_heic becomes IMG_1.
                if (_AdjustedFileName == null)
                {
                    _AdjustedFileName = FileName;
                    var fn = _AdjustedFileName.ToUpper();
                    if (fn.EndsWith("_HEVC") || fn.EndsWith("_HEIC"))
                        _AdjustedFileName = _AdjustedFileName.Remove(_AdjustedFileName.Length - 5);
                }
                return _AdjustedFileName;
            }
        }
        private string _AdjustedFileName = null;

        /// <summary>
        /// ドットを含めた拡張子を返す
        /// </summary>
        public string Extension
        {
            get { return FileInfo.Extension; }
        }
        #endregion FileInfoラップ
        #endregion

        public string Note { get; set; }

        #region リネーム連番処理用
        /// <summary>
        /// 同一リネーム名によるファイル名衝突を回避する場合の連番
        /// </summary>
        protected int AdjNum { get; set; }

        /// <summary>
        /// リネームシークエンスに使用する連番カウンタ
        /// </summary>
        protected static int _SeqNum { get; private set; }

        /// <summary>
        /// 新しいファイル名のシークエンス部に適用する連番
        /// </summary>
        private int SeqNum { get; set; }

        /// <summary>
        /// Matches a bracketed run of zeros such as [000]. The zeros serve as a numeric format, so
        /// sequence 7 is written 007.
        /// </summary>
        private static Regex reSeqNum = new Regex(@"\[(0+)\]", RegexOptions.Compiled);
        #endregion
        #region MediaItemプロパティ

        /// <summary>
        /// ファイルのあるフォルダのパスを末尾の\付きで返す
        /// </summary>
        public string FolderPath
        {
            get { return FileInfo.Directory.FullName + "\\"; }
        }

        public string NewFilePath
        {
            get { return FolderPath + NewFileName + Extension; }
        }

        /// <summary>
        /// Replaced by InitWithDateFormat, and constructors add to it, so an item built before that
        /// call fails on a null list.
        /// </summary>
        public static List<MediaItem> ItemList { get; private set; }

        /// <summary>
        /// 新しいファイル名のフォーマットに使用するフォルダ名
        /// 未使用の場合はnull
        /// </summary>
        private static string FolderName = null;

        /// <summary>
        /// MovとExifの自動照合用
        /// 自動照合しない場合はnull
        /// </summary>
        private static Dictionary<string, MediaItem> ImageItemDictionary = null;

        /// <summary>
        /// プレースフォルダ エスケープ文字列
        /// </summary>
        private static Dictionary<string, string> ConstEscapeDict = null;

        /// <summary>
        /// Resets the static state for a new batch. The format is rebuilt only when the incoming
        /// text differs from the stored, already rewritten DateFormat. FolderName is cleared so
        /// that the next constructed item supplies it.
        /// </summary>
        public static void InitWithDateFormat(string dateFormat, bool applyOlderTime, bool exifMovMatching)
        {
            // テキストボックスの文字列とDateFormatは異なる場合がある
            // エスケープの問題などで置き換えたものをDateFormatに設定している
            if (DateFormat != dateFormat)
            {
                DateFormat = dateFormat;
                // プレースフォルダのエスケープ対策で\を差し込む
                DateFormat = DateFormat.Replace("[fn]", "[\\fn]");
                SetConstEscapeDict();
            }
            ItemList = new List<MediaItem>();
            ApplyOlderTime = applyOlderTime;
            FolderName = null;
            ImageItemDictionary = (exifMovMatching) ? new Dictionary<string, MediaItem>() : null;
            _SeqNum = 1;
        }

        #endregion
        #region vars
        /// <summary>
        /// リネームコマンドに使用される書式
        /// プレースフォルダにより新しいファイル名の命名規則を指定する
        /// </summary>
        private static string DateFormat = null;

        /// <summary>
        /// 画像ファイルの子孫クラスはtrueを返す
        /// </summary>
        public virtual bool IsImage
        {
            get { return false; }
        }

        /// <summary>
        /// 動画ファイルの子孫クラスはtrueを返す
        /// </summary>
        public virtual bool IsVideo
        {
            get { return false; }
        }

        /// <summary>
        /// 撮影日時よりファイルの最終更新日時の方が古い場合に
        /// ファイルの最終更新日時を適用するフラグ
        /// </summary>
        protected static bool ApplyOlderTime = false;


        #endregion
        #region constructor
        /// <summary>
        /// The first item built after InitWithDateFormat fixes FolderName for the whole batch,
        /// whether it is hidden or not. HeaderCheck is a virtual call made here, before the
        /// subclass constructor body runs. Whatever CreationTime it sets is cut to whole seconds.
        /// </summary>
        protected MediaItem(string filePath)
        {
            // Taken before the hidden-file test, so a hidden file still uses up a sequence number.
            SeqNum = _SeqNum++;
            RenameFlag = RenameStatus.True;
            SeqFormatApplied = false;
            // FileInfoオブジェクトを作成
            FileInfo = new FileInfo(filePath);
            // 扱うファイルの親フォルダ名
            if (FolderName == null)
                FolderName = FileInfo.Directory.Name;
            // 隠しファイルの除外
            if (!IsHidden)
            {
                // ヘッダーチェック
                // 子孫クラスで実装されたヘッダーからの作成日時取り出し
                HeaderCheck();
                // ファイルの作成日時を秒単位に丸める
                CreationTime = NewDateTime(CreationTime);
                // リストに追加
                ItemList.Add(this);
                // リネーム後のファイル名を作る
                SetNewFileName();
            }

            #region Exif/Mov撮影時刻自動照合
            // Hidden files are left out, as they have no date or name. Among images sharing an
            // AdjustedFileName (lowercased), the one with the oldest CreationTime is kept as the
            // pair for videos.
            if (ImageItemDictionary != null && IsImage && !IsHidden)
            {
                string lowerAdjustedFileName = AdjustedFileName.ToLower();
                if (ImageItemDictionary.ContainsKey(lowerAdjustedFileName))
                {
                    // 先に同名の画像を辞書登録している場合
                    if (ImageItemDictionary[lowerAdjustedFileName].CreationTime > this.CreationTime)
                    {
                        // 登録済みの画像より自分の方が古い場合
                        ImageItemDictionary[lowerAdjustedFileName] = this;
                    }
                }
                // 存在しない場合は追加する
                else
                {
                    ImageItemDictionary.Add(lowerAdjustedFileName, this);
                }
            }
            #endregion
        }
        #endregion

        #region NewFileName変換処理

        public string NewFileName { get; private set; }

        /// <summary>
        /// Formats with the current culture, then puts back each constant hidden as a numbered
        /// token. With DateFormat HHmm{1} and {1} mapped to day, 09:30 gives 0930{1} and then
        /// 0930day.
        /// </summary>
        private string MakeNewFileName(DateTime dt)
        {
            string newName = dt.ToString(DateFormat);

            // プレースフォルダ エスケープ逆変換
            if (ConstEscapeDict != null)
                foreach (var entry in ConstEscapeDict)
                    newName = newName.Replace(entry.Key, entry.Value);

            return newName;
        }

        /// <summary>
        /// Swaps each {text} that has no inner braces for a numbered token, so that date specifiers
        /// inside it are not formatted. For example, HHmm{day} becomes HHmm{1}. Braces and digits
        /// pass through the date format unchanged, which lets MakeNewFileName find the tokens
        /// again.
        /// </summary>
        private static void SetConstEscapeDict()
        {
            ConstEscapeDict = new Dictionary<string, string>();
            int i = 1;

            // {定数文字列}をエスケープしてStrong Format Itemにした文字列を書式文字列に加え、{?}併記の文字列を逆変換するキーバリューペアを作る
            foreach (Match m in Regex.Matches(DateFormat, @"({([^{}]*)})"))
            {
                string sfi2replace = "{" + (i++).ToString() + "}";
                DateFormat = DateFormat.Replace(m.Groups[1].Value, sfi2replace);
                ConstEscapeDict.Add(sfi2replace, m.Groups[2].Value);
            }
        }
        #endregion

        #region ファイル名連番調整
        /// <summary>
        /// ファイル名の決定
        /// </summary>
        /// <returns></returns>
        public string SetNewFileName()
        {
            // Runs once from the constructor and again after each AdjNum increment in
            // AdjustNewFileNames, so every step rebuilds the name from the stored times.
            NewCreationTime = CreationTime;
            NewLastWriteTime = LastWriteTime;

            DateTime lwt = LastWriteTime;
            // The last-write time wins when CreationTimeCheck asked for it. It also wins when
            // ApplyOlderTime is on and that time is after 1991 but earlier than CreationTime.
            // IsLastWriteTimeApplied then stays true, so later calls keep the same choice.
            if (IsLastWriteTimeApplied || (ApplyOlderTime && lwt > Year1991 && lwt.CompareTo(CreationTime) < 0))
            {
                NewCreationTime = lwt;
                NewLastWriteTime = lwt;
                IsLastWriteTimeApplied = true;
            }

            string fileName = MakeNewFileName(NewCreationTime);

            // シークエンス番号の置き換え処理
            Match m = reSeqNum.Match(fileName);
            // Only the first "[0...]" token's text is replaced, but Replace changes every
            // identical occurrence. The "-N" suffix is added, with or without a sequence number,
            // when the name is still taken.
            if (m.Success)
            {
                string repl = m.Groups[0].Value, seq = m.Groups[1].Value;
                fileName = fileName.Replace(repl, SeqNum.ToString(seq));
                SeqFormatApplied = true;
            }
            // AdjNum 1 appends -2, so the first duplicate becomes name-2.
            if (AdjNum > 0)
                // 同一ファイル名がすでに生成されていた際のグルーピング
                fileName += "-" + ((AdjNum + 1).ToString());

            // フォルダ名へ置き換え
            if (fileName.Contains("[.]") && FolderName != null)
                fileName = fileName.Replace("[.]", FolderName);

            // ファイル名に置き換え
            if (fileName.Contains("[fn]"))
            {
                // [fn] is filled last, after the suffix, and RepetitionCheck may then set
                // RenameFlag to False.
                fileName = fileName.Replace("[fn]", AdjustedFileName);
                // 既に[fn]を付けて手動で名前を変更した矛盾ケース(二度適用)を事前に処理
                RenameFlag = RepetitionCheck(fileName);
            }

            return NewFileName = fileName;
        }

        /// <summary>
        /// 日付予約フィールドに古いファイル名を仕込んでリネームと重複した場合、除外する
        /// </summary>
        private RenameStatus RepetitionCheck(string newFileName)
        {
            // ファイルリネームの二度適用の矛盾ケースを処理
            // 左、右の具合により、日付書式パターンは含まれないものとして判定
            int j = newFileName.IndexOf(AdjustedFileName);
            // The name counts as doubled when the text before the old name is a prefix of it and
            // the text after it is a suffix of it. With AdjustedFileName 0930_IMG and the new name
            // 0930_0930_IMG, j is 5. The tail is empty, so eqTailFN holds, and the head 0930_
            // starts the old name, so the result is False. For IMG the head 0930_ does not start
            // IMG, so the result is True.
            bool eqLeadFN = j == 0;
            bool eqTailFN = (j + AdjustedFileName.Length) >= newFileName.Length;

            if (j >= 0)
            {
                if ((j + AdjustedFileName.Length) < newFileName.Length)
                {
                    // [名前]日付のケース
                    var tmp = newFileName.Substring(j + AdjustedFileName.Length);
                    if (AdjustedFileName.EndsWith(tmp)) eqTailFN = true;
                }
                if (j > 0)
                {
                    // 日付[名前]のケース
                    var tmp = newFileName.Substring(0, j);
                    if (AdjustedFileName.StartsWith(tmp)) eqLeadFN = true;
                }
            }
            // The warning is added to Note only once, however often SetNewFileName runs.
            if (eqLeadFN && eqTailFN)
            {
                // ファイル名にプレースフォルダを含むかつ日付[名前]日付の矛盾ケース
                if (Note == null)
                    Note = Properties.Resources.AlreadyRenamedWithFN;
                else if (!Note.Contains(Properties.Resources.AlreadyRenamedWithFN))
                    Note += Properties.Resources.AlreadyRenamedWithFN;

                if (RenameFlag == RenameStatus.Disabled)
                    return RenameStatus.Disabled;
                else
                    return RenameStatus.False;
            }
            else
                return RenameFlag == RenameStatus.Disabled ? RenameStatus.Disabled : RenameStatus.True;
        }


        #endregion

        /// <summary>
        /// 全ファイルのリネーム後のファイル名が重複しないように調整する
        /// </summary>
        public static void AdjustNewFileNames()
        {
            // AdjNumを適用する順番を制御するためリストを整列する
            ItemList.Sort(new MediaItemCompare());

            // Holds lowercased paths already claimed, so names that differ only in case collide.
            // Only paths of items in ItemList are checked.
            HashSet<string> hashSet = new HashSet<string>();
            foreach (MediaItem item in ItemList)
            {
                // abc.mov の推定ペアabc.exif が存在する場合、abc.movのフィールドをペアと揃える
                MediaItem exifItem = null;
                // The video takes the image's name and times before the collision check, so the
                // pair shares one name apart from the extension.
                if (ImageItemDictionary != null && item.IsVideo && ImageItemDictionary.TryGetValue(item.AdjustedFileName.ToLower(), out exifItem))
                {
                    item.NewFileName = exifItem.NewFileName;
                    item.NewCreationTime = exifItem.NewCreationTime;
                    item.NewLastWriteTime = exifItem.NewLastWriteTime;
                    item.IsLastWriteTimeApplied = exifItem.IsLastWriteTimeApplied;
                }

                // The current path of a disabled item is reserved, so that no other item is
                // renamed onto it.
                if (item.RenameFlag == RenameStatus.Disabled)
                {
                    hashSet.Add(item.FilePath.ToLower());
                    continue;
                }
                string filePath = item.NewFilePath.ToLower();
                // Three items that all format to 0930 end as 0930, 0930-2 and 0930-3. The third
                // tries -2 first, finds it taken and moves on.
                while (hashSet.Contains(filePath))
                {
                    item.AdjNum++;
                    item.SetNewFileName();
                    filePath = item.NewFilePath.ToLower();
                }
                hashSet.Add(filePath);

            }
        }

        /// <summary>
        /// Orders by AdjustedFileName. When both names end in a hyphen and digits with equal
        /// prefixes, they compare by numeric value, so clip-9 sorts before clip-10, and BigInteger
        /// handles digit runs of any length. This order decides which duplicate keeps the name
        /// without a suffix.
        /// </summary>
        internal class MediaItemCompare : IComparer<MediaItem>
        {
            private static Regex reNumSuffix = new Regex(@"^(.+-)([0-9]+)$", RegexOptions.Compiled);

            public int Compare(MediaItem a, MediaItem b)
            {
                int i = a.AdjustedFileName.CompareTo(b.AdjustedFileName);
                if (i == 0)
                    return 0;
                var s1 = reNumSuffix.Match(a.AdjustedFileName);
                if (s1.Success)
                {
                    var s2 = reNumSuffix.Match(b.AdjustedFileName);
                    if (!s2.Success) return i;
                    i = s1.Groups[1].Value.CompareTo(s2.Groups[1].Value);
                    if (i != 0) return i;
                    return System.Numerics.BigInteger.Parse(s1.Groups[2].Value).CompareTo(System.Numerics.BigInteger.Parse(s2.Groups[2].Value));
                }
                return i;
            }
        }

        /// <summary>
        /// 撮影日時も、ファイル作成日時もエラー，または撮影日時も取れない場合に
        /// ファイルの最終更新日時がセットされるかを制御する
        /// 撮影日時が見つからないが、ファイル時刻がセットされた場合は
        /// 警告文字列をNoteにセットする
        /// </summary>
        protected void CreationTimeCheck()
        {
            // Called by a subclass after it sets CreationTime. When the ApplyFileTimestamp setting
            // is on, an invalid date leads to renaming by the last-write time. Otherwise the item
            // is disabled, and Note tells apart a time never set from one that is too early.
            if (CreationTime <= Year1991)
            {
                CreationDateNotFound = true;

                if (Properties.Settings.Default.ApplyFileTimestamp)
                {
                    Note = Properties.Resources.FileModDateApplied;
                    IsLastWriteTimeApplied = true;
                }
                else
                {
                    Note = CreationTime == Year0001
                         ? Properties.Resources.ShootingDateNotSet : Properties.Resources.InvalidDateEarlierThan1991;
                    RenameFlag = RenameStatus.Disabled;
                }
            }
        }
        #region Util
        /// <summary>
        /// Reads n bytes from BR, most significant first, and casts the value.
        /// </summary>
        internal JpgMarker GetMarkerType(int n)
        {
            return (JpgMarker)GetValue(n, ByteOrder.MM);
        }
        #endregion
        #region HeaderChecker
        /// <summary>
        /// Opened by a subclass's HeaderCheck. The readers below read through BR at its current
        /// position.
        /// </summary>
        protected FileStream FS;
        protected BinaryReader BR;

        protected virtual void HeaderCheck()
        {
        }

        #region ChunkCheck
        /// <summary>
        /// HEICのボックスはビッグエンディアンのため、MMで読む
        /// </summary>
        public uint GetValue(int n)
        {
            return GetValue(n, ByteOrder.MM, BR);
        }

        public uint GetValue(int n, ByteOrder byteOrder)
        {
            return GetValue(n, byteOrder, BR);
        }

        /// <summary>
        /// II takes the first byte as the least significant one, and any other order takes the
        /// last. Bytes 12 34 (hex) give 0x1234 read MM and 0x3412 read II. If fewer than n bytes
        /// remain, the short array causes an IndexOutOfRangeException.
        /// </summary>
        public static uint GetValue(int n, ByteOrder byteOrder, BinaryReader br)
        {
            byte[] rBytes = br.ReadBytes(n);
            uint rVal = 0;
            uint multi = 1;

            int position = byteOrder == ByteOrder.II ? 0 : n - 1;
            for (int i = 0; i < n; i++)
            {
                rVal += rBytes[position] * multi;
                multi *= 256;
                position = (byteOrder == ByteOrder.II) ? ++position : --position;
            }
            return rVal;
        }

        public string GetString(uint numBytes, long offset)
        {
            return GetString(numBytes, offset, BR);
        }

        public static string GetString(uint numBytes, long offset, BinaryReader br)
        {
            byte[] bytes = br.ReadBytes((int)numBytes);
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// Two bytes, most significant first: 01 00 gives 256.
        /// </summary>
        internal uint GetSize()
        {
            byte[] size = BR.ReadBytes(2);
            return size[0] * 256U + size[1];
        }
        #endregion
        #endregion
        /// <summary>
        /// Drops sub-second ticks, and the result has DateTimeKind.Unspecified.
        /// </summary>
        private DateTime NewDateTime(DateTime dt) => new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
    }
}
