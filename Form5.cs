/*
 * Form5 is a small settings window that shows persisted application settings for a loop limit and
 * five check boxes. On load the stored values are copied into the controls. Each check box handler
 * writes its own setting straight away and updates its caption or color. SETEI_Save clamps the
 * loop limit, copies every control back into the settings and writes them to disk; it runs when
 * the mouse leaves the form and when the form closes. Activated re-reads the all-line-analysis
 * setting each time the window gains focus.
 */
using System;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        //数値入力の制限（ ctrl + c を解除）
        private void F5_TB_LoopMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys pressed with Ctrl held skip the filter, so clipboard shortcuts such as Ctrl+C
            // still reach the text box.
            if ((ModifierKeys & Keys.Control) == Keys.Control) return;
            // Any character that is not a digit or backspace is swallowed.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
            else if (e.KeyChar != '\b')
            {
                try
                {
                    TextBox tb = sender as TextBox;
                    // The check parses the text as if the digit were added at the end. If that
                    // overflows int, for example "2147483647" plus "0", the key is rejected.
                    int result = int.Parse(tb.Text + e.KeyChar);
                }
                catch
                {
                    e.Handled = true;
                }
            }
        }

        //起動時処理
        private void Form5_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only when the value changes. Captions and
            // colors then update through those handlers, and otherwise the designer defaults
            // already match.
            F5_TB_LoopMax.Text = Properties.Settings.Default.D_F5_TB_LoopMax;
            F5checkBox1.Checked = Properties.Settings.Default.D_F5checkBox1;
            F5checkBoxSlash.Checked = Properties.Settings.Default.D_F5checkBoxSlash;
            F5checkBoxFirstZ.Checked = Properties.Settings.Default.D_F5checkBoxFirstZ;
            F5checkBoxAllAnalysis.Checked = Properties.Settings.Default.D_AllAnalysis;
            F5checkBoxG90.Checked = Properties.Settings.Default.D_F5checkBoxG90;
        }

        //入力完了処理
        private void Form5_MouseLeave(object sender, EventArgs e)
        {
            SETEI_Save();
        }

        //書式整式の統括
        private void SETEI_Save()
        {
            //ループ回数の下限上限
            int loopMax;
            // TryParse leaves 0 on bad or empty text, so that case becomes "10". Likewise "5"
            // becomes "10", "25000" becomes "20000", and "500" is kept.
            int.TryParse(F5_TB_LoopMax.Text, out loopMax);
            if (loopMax < 10) F5_TB_LoopMax.Text = "10";
            else if (loopMax >= 20000) F5_TB_LoopMax.Text = "20000";
            // This stores the already clamped text, so the clamp must come before it.
            Properties.Settings.Default.D_F5_TB_LoopMax = F5_TB_LoopMax.Text;
            Properties.Settings.Default.D_F5checkBox1 = F5checkBox1.Checked;
            Properties.Settings.Default.D_F5checkBoxSlash = F5checkBoxSlash.Checked;
            Properties.Settings.Default.D_F5checkBoxFirstZ = F5checkBoxFirstZ.Checked;
            Properties.Settings.Default.D_AllAnalysis = F5checkBoxAllAnalysis.Checked;
            Properties.Settings.Default.D_F5checkBoxG90 = F5checkBoxG90.Checked;
            //変更の保存
            Properties.Settings.Default.Save();
        }

        // 起動時のテキストを表示
        private void F5checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // This changes the setting only in memory. It is written to disk when SETEI_Save calls
            // Save.
            Properties.Settings.Default.D_F5checkBox1 = F5checkBox1.Checked;
        }

        // オプショナルブロックスキップを使用
        private void F5checkBoxSlash_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxSlash = F5checkBoxSlash.Checked;
            if (F5checkBoxSlash.Checked)
            {
                F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： ON";
            }
            else
            {
                F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： OFF";
            }
        }

        // XYの初期位置
        private void F5checkBoxFirstZ_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxFirstZ = F5checkBoxFirstZ.Checked;
            if (F5checkBoxFirstZ.Checked)
            {
                F5checkBoxFirstZ.Text = "XYの初期位置 ： NCプログラム";
            }
            else
            {
                F5checkBoxFirstZ.Text = "XYの初期位置 ： X0 Y0";
            }
        }

        // フォームの終了
        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing saves the same way as the mouse leaving the form, so edits made without
            // leaving the form are kept.
            SETEI_Save();
        }

        // 常に全行解析する
        private void F5checkBoxAllAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_AllAnalysis = F5checkBoxAllAnalysis.Checked;
            if (F5checkBoxAllAnalysis.Checked)
            {
                // A checked box is shown in orange-red so the mode stands out.
                F5checkBoxAllAnalysis.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                F5checkBoxAllAnalysis.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        // フォームのアクティベート
        private void Form5_Activated(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.D_AllAnalysis)
            {
                // If Checked does not change, no event fires, so the color is also set here
                // directly.
                F5checkBoxAllAnalysis.Checked = true;
                F5checkBoxAllAnalysis.BackColor = System.Drawing.Color.OrangeRed;
            }
            else
            {
                F5checkBoxAllAnalysis.Checked = false;
                F5checkBoxAllAnalysis.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        // G90 初期値
        private void F5checkBoxG90_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxG90 = F5checkBoxG90.Checked;
            // When checked the caption reads G91 (INC), and when unchecked it reads G90 (ABS).
            if (F5checkBoxG90.Checked)
            {
                F5checkBoxG90.Text = "初期設定 ： G91 （INC）";
            }
            else
            {
                F5checkBoxG90.Text = "初期設定 ： G90 （ABS）";
            }
        }
    }
}
