/*
 * The about window is shared through Instance and shows the program version taken from
 * Form1.Version.
 */
using System;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// プログラム名とバージョンの情報ウィンドウ
    /// </summary>
    public partial class FormInfo : Form
    {
        static FormInfo _Instance = null;
        /// <summary>
        /// 唯一のウィンドウを返す。閉じられた後は新しく作る
        /// </summary>
        public static FormInfo Instance
        {
            get
            {
                // A form shown with Show is disposed when it closes and cannot be shown again, so
                // a disposed instance is replaced by a new one.
                if (_Instance == null || _Instance.IsDisposed)
                    _Instance = new FormInfo();
                return _Instance;
            }
        }

        public FormInfo()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Form1.Version;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
