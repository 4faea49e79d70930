/*
 * A settings window that mirrors stored application settings in a loop-limit text box and a set of
 * checkboxes. Form5_Load copies the stored values into the controls. Each CheckedChanged handler
 * writes its box back into the in-memory settings at once, and some also change the box's text or
 * colour. SETEI_Save clamps the loop limit, writes every value and persists them; it runs when the
 * mouse leaves the form and when the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace NCx2N
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filters typing into the loop-limit box. Keys pressed with Ctrl held pass through
        /// unfiltered, so values entered that way are only bounded later by SETEI_Save.
        /// </summary>
        private void F5_TB_LoopMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                // Any key that is not a digit or backspace is swallowed.
                if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
                {
                    e.Handled = true;
                }
                else
                {
                    if (e.KeyChar != '\b')
                    {
                        // Appends the key to the current text and test-parses the result, which
                        // ignores the caret position. The parsed value is discarded, and the key
                        // is rejected only if the parse throws. For example, "2147483647" followed
                        // by '0' overflows int, so the key is dropped.
                        try
                        {
                            TextBox TB = sender as TextBox;
                            int SSS = int.Parse(TB.Text + e.KeyChar.ToString());
                        }
                        catch
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting Checked here raises the CheckedChanged handlers whenever the stored value
        /// differs from the designer default, which refreshes the matching labels and colours.
        /// </summary>
        private void Form5_Load(object sender, EventArgs e)
        {
            F5_TB_LoopMax.Text = Properties.Settings.Default.D_F5_TB_LoopMax;
            F5checkBox1.Checked = Properties.Settings.Default.D_F5checkBox1;
            F5checkBox3.Checked = Properties.Settings.Default.D_F5checkBox3;
            F5checkBox4.Checked = Properties.Settings.Default.D_F5checkBox4;
            F5checkBoxSlash.Checked = Properties.Settings.Default.D_F5checkBoxSlash;
            F5checkBoxFirstZ.Checked = Properties.Settings.Default.D_F5checkBoxFirstZ;
            F5checkBoxAllAnalysis.Checked = Properties.Settings.Default.D_AllAnalysis;
            F5checkBoxG90.Checked = Properties.Settings.Default.D_F5checkBoxG90;
        }

        private void Form5_MouseLeave(object sender, EventArgs e)
        {
            SETEI_Save();
        }

        /// <summary>
        /// Clamps the loop limit into 10..20000, writes every control into the settings and
        /// persists them.
        /// </summary>
        private void SETEI_Save()
        {
            int loopMax;
            // Empty, non-numeric or small input becomes "10", so "", "abc" and "5" all give "10".
            // "25000" becomes "20000", and "1000" is kept.
            if (!int.TryParse(F5_TB_LoopMax.Text, out loopMax) || loopMax < 10)
                F5_TB_LoopMax.Text = "10";
            else if (20000 <= loopMax)
                F5_TB_LoopMax.Text = "20000";

            Properties.Settings.Default.D_F5_TB_LoopMax = F5_TB_LoopMax.Text;
            Properties.Settings.Default.D_F5checkBox1 = F5checkBox1.Checked;
            Properties.Settings.Default.D_F5checkBox3 = F5checkBox3.Checked;
            Properties.Settings.Default.D_F5checkBox4 = F5checkBox4.Checked;
            Properties.Settings.Default.D_F5checkBoxSlash = F5checkBoxSlash.Checked;
            Properties.Settings.Default.D_F5checkBoxFirstZ = F5checkBoxFirstZ.Checked;
            Properties.Settings.Default.D_AllAnalysis = F5checkBoxAllAnalysis.Checked;
            Properties.Settings.Default.D_F5checkBoxG90 = F5checkBoxG90.Checked;
            // Only this call persists the settings; the CheckedChanged handlers change the
            // in-memory values alone.
            Properties.Settings.Default.Save();
        }

        private void F5checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox1 = F5checkBox1.Checked;
        }

        private void F5checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox3 = F5checkBox3.Checked;
        }

        private void F5checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox4 = F5checkBox4.Checked;
        }

        /// <summary>
        /// The label text shows ON or OFF to match the box state.
        /// </summary>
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

        /// <summary>
        /// A checked box is painted OrangeRed so the always-analyse mode stands out.
        /// </summary>
        private void F5checkBoxAllAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_AllAnalysis = F5checkBoxAllAnalysis.Checked;
            if (F5checkBoxAllAnalysis.Checked) {
                F5checkBoxAllAnalysis.BackColor = Color.OrangeRed;
            }
            else {
                F5checkBoxAllAnalysis.BackColor = SystemColors.Control;
            }
        }

        private void Form5_FormClosing(object sender, FormClosingEventArgs e)
        {
            SETEI_Save();
        }

        /// <summary>
        /// Re-reads the always-analyse flag from the settings each time the form is activated and
        /// restores both the check state and its colour.
        /// </summary>
        private void Form5_Activated(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.D_AllAnalysis) {
                F5checkBoxAllAnalysis.Checked = true;
                F5checkBoxAllAnalysis.BackColor = Color.OrangeRed;
            }
            else {
                F5checkBoxAllAnalysis.Checked = false;
                F5checkBoxAllAnalysis.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// A checked box shows the G91 (INC) label, and an unchecked box shows G90 (ABS).
        /// </summary>
        private void F5checkBoxG90_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxG90 = F5checkBoxG90.Checked;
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
