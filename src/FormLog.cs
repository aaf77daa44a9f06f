/*
 * The rename log is kept in a static buffer for the life of the process, independent of any
 * window. InitWithFolderPath and AppendLog both write through Append, which adds to the buffer and
 * to the open window if there is one. A newly built window copies the whole buffer, so reopening
 * it shows earlier entries.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// リネームログの表示ウィンドウ
    /// ログはアプリ実行中メモリ上に保持する
    /// </summary>
    public partial class FormLog : Form
    {
        /// <summary>
        /// This buffer is shared by every window instance and is never cleared here.
        /// </summary>
        static StringBuilder Log = new StringBuilder();

        static FormLog _Instance = null;
        /// <summary>
        /// 唯一のウィンドウを返す。閉じられた後は新しく作る
        /// </summary>
        public static FormLog Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                    _Instance = new FormLog();
                return _Instance;
            }
        }

        public FormLog()
        {
            InitializeComponent();
            // This copies entries logged while no window existed; later lines arrive through
            // Append.
            txLog.Text = Log.ToString();
        }

        /// <summary>
        /// リネーム実行ごとに日時とフォルダのブロックを開始する
        /// </summary>
        public static void InitWithFolderPath(string folderPath)
        {
            Append("[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "] " + folderPath + Environment.NewLine);
        }

        /// <summary>
        /// リネームしたファイル1件を記録する
        /// </summary>
        public static void AppendLog(string currFilePath, string newFilePath)
        {
            Append("  " + currFilePath + " -> " + newFilePath + Environment.NewLine);
        }

        static void Append(string line)
        {
            // The buffer is written first, so a window created later still receives this line.
            Log.Append(line);
            // 表示中のウィンドウにも追記する
            if (_Instance != null && !_Instance.IsDisposed)
                _Instance.txLog.AppendText(line);
        }
    }
}
