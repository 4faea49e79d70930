using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace NCx2N {
    /// <summary>
    /// 検索・置換. Form1 shows it, sets its title to "( MAIN text )" or "( SUB text )", puts the
    /// whole text of that box into F6textBox1 and keeps the text as it was in D_F6textBox1First.
    /// The search and replacement are read when a button is clicked; matching ignores case,
    /// since Form1's boxes force upper case.
    /// </summary>
    public partial class Form6 : Form {
        public Form6() {
            InitializeComponent();
        }

        //  次を検索（最後まで来たら先頭から）
        private bool FindNext() {
            string find = F6textBoxFind.Text;
            if (find == "") return false;
            int start = F6textBox1.SelectionStart + F6textBox1.SelectionLength;
            int at = F6textBox1.Text.IndexOf(find, Math.Min(start, F6textBox1.TextLength), StringComparison.OrdinalIgnoreCase);
            if (at < 0) at = F6textBox1.Text.IndexOf(find, StringComparison.OrdinalIgnoreCase);
            if (at < 0) {
                F6label3.Text = "見つかりません";
                return false;
            }
            F6label3.Text = "";
            F6textBox1.Select(at, find.Length);
            F6textBox1.ScrollToCaret();
            return true;
        }

        private void F6buttonFind_Click(object sender, EventArgs e) {
            FindNext();
        }

        //  選択中が検索文字なら置換して次へ
        private void F6buttonReplace_Click(object sender, EventArgs e) {
            if (F6textBoxFind.Text == "") return;
            if (string.Equals(F6textBox1.SelectedText, F6textBoxFind.Text, StringComparison.OrdinalIgnoreCase))
                F6textBox1.SelectedText = F6textBoxReplace.Text;
            FindNext();
        }

        private void F6buttonReplaceAll_Click(object sender, EventArgs e) {
            if (F6textBoxFind.Text == "") return;
            int count = Regex.Matches(F6textBox1.Text, Regex.Escape(F6textBoxFind.Text), RegexOptions.IgnoreCase).Count;
            F6textBox1.Text = Regex.Replace(F6textBox1.Text, Regex.Escape(F6textBoxFind.Text), F6textBoxReplace.Text.Replace("$", "$$"), RegexOptions.IgnoreCase);
            F6label3.Text = count.ToString() + " 件 置換";
        }

        //  Form1 の MAIN / SUB テキストへ反映
        private void F6buttonApply_Click(object sender, EventArgs e) {
            if (Form1.Form1Instance == null) return;
            if (this.Text.Contains("SUB")) Form1.Form1Instance.textBox2.Text = F6textBox1.Text;
            else Form1.Form1Instance.textBox1.Text = F6textBox1.Text;
            // 次のキー操作で 解析し直す
            Form1.Form1Instance.text1CopyPre = "";
        }

        //  開いた時のテキストへ戻す
        private void F6buttonUndo_Click(object sender, EventArgs e) {
            F6textBox1.Text = Properties.Settings.Default.D_F6textBox1First;
            F6label3.Text = "";
        }
    }
}
