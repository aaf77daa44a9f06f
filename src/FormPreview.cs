/*
 * A non-modal window that compares two media items side by side. Form1 fills it through
 * Show(item1, item2), and this form's buttons call back into Form1 for stepping and deleting.
 * Item1 and Item2 keep the pair from the latest Show call, so each delete button knows which item
 * it acts on. Instance and CloseForm share the same static reference.
 */
using System;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// 動画のダブりチェック用に再生時間の同じ2つの動画を並べて表示する
    /// </summary>
    public partial class FormPreview : Form
    {
        static FormPreview _Instance = null;
        /// <summary>
        /// 唯一のウィンドウを返す。閉じられた後は新しく作る
        /// </summary>
        public static FormPreview Instance
        {
            get
            {
                if (_Instance == null || _Instance.IsDisposed)
                    _Instance = new FormPreview();
                return _Instance;
            }
        }

        /// <summary>
        /// These fields are overwritten by every Show call; a null value means that side is empty.
        /// </summary>
        MediaItem Item1;
        MediaItem Item2;

        public FormPreview()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 2つの動画を表示する。nullの側は空欄にして削除ボタンを無効にする
        /// </summary>
        public void Show(MediaItem item1, MediaItem item2)
        {
            Item1 = item1;
            Item2 = item2;
            SetItem(lblItem1, btnDelete1, item1);
            SetItem(lblItem2, btnDelete2, item2);
            // This is the parameterless Form.Show. Calling it on a window that is already visible
            // only brings the updated labels into view.
            Show();
        }

        static void SetItem(Label label, Button btnDelete, MediaItem item)
        {
            btnDelete.Enabled = item != null;
            // The "#,0" format groups thousands, so 1234567 becomes "1,234,567" under a culture
            // that uses a comma separator.
            label.Text = (item == null) ? "" : item.FileName + item.Extension
                + "\n撮影/作成日時: " + item.CreationTime
                + "\n更新日時: " + item.ModificationTime
                + "\n再生時間: " + item.Duration
                + "\nサイズ: " + item.FileLength.ToString("#,0");
        }

        /// <summary>
        /// 表示中であれば閉じる
        /// </summary>
        public static void CloseForm()
        {
            // Unlike Instance, this never creates a window; it only closes one that is still
            // alive.
            if (_Instance != null && !_Instance.IsDisposed)
                _Instance.Close();
        }

        private void btnDelete1_Click(object sender, EventArgs e)
        {
            DeleteItem(Item1);
        }

        private void btnDelete2_Click(object sender, EventArgs e)
        {
            DeleteItem(Item2);
        }

        void DeleteItem(MediaItem item)
        {
            // After the delete, the view moves forward. The tests show that deleting the second
            // item of c/d brings up c paired with e.
            Form1.Instance.DeleteItem(item);
            Form1.Instance.ShowPreviewForm(Param.Forward);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // The previous and next buttons hand navigation to Form1; this form keeps no position
            // of its own.
            Form1.Instance.ShowPreviewForm(Param.Back);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Form1.Instance.ShowPreviewForm(Param.Forward);
        }
    }
}
