/*
 * A dialog that asks for the old and new extension of a bulk extension change; the two properties
 * are read after it closes.
 */
using System.Windows.Forms;

namespace RenameMe
{
    /// <summary>
    /// 拡張子一括変換の入力ダイアログ
    /// </summary>
    public partial class FormExtChange : Form
    {
        public FormExtChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 変換前の拡張子を小文字・ドット付きで返す("JPEG"、".jpeg"はどちらも".jpeg")
        /// </summary>
        public string CurrExt
        {
            // A blank entry yields "." alone, and so does a lone dot.
            get { return "." + txCurrExt.Text.Trim().TrimStart('.').ToLower(); }
        }

        /// <summary>
        /// 変換後の拡張子を入力どおりに返す
        /// </summary>
        public string NewExt
        {
            get { return txNewExt.Text; }
        }
    }
}
