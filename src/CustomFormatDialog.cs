/*
 * A modal dialog for editing a file-name format. The constructor seeds the text box, and OK closes
 * the dialog only when the text holds no character that is invalid in file names, so callers read
 * FormatString after an OK result. Cancel closes it through the button's preset DialogResult.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// ユーザ定義の新ファイル名フォーマットを入力するダイアログ
    /// </summary>
    public partial class CustomFormatDialog : Form
    {
        public CustomFormatDialog(string format)
        {
            InitializeComponent();
            txFormat.Text = format;
        }

        /// <summary>
        /// 入力されたフォーマット文字列を返す
        /// </summary>
        public string FormatString
        {
            get { return txFormat.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ファイル名に使えない文字を含む場合はダイアログを閉じない
            var invalid = txFormat.Text.Intersect(Path.GetInvalidFileNameChars()).ToArray();
            // Intersect lists each offending character once, in the order it first appears, so
            // "yyyy/MM" gives "/".
            if (invalid.Length > 0)
            {
                MessageBox.Show(new string(invalid) + Properties.Resources.InvalidCharsForFileName);
                return;
            }
            // Setting DialogResult closes the modal dialog; the early return above leaves it open
            // for correction.
            DialogResult = DialogResult.OK;
        }
    }
}
