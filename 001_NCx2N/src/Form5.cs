/*
 * A settings window for NC program analysis options, showing a loop limit and several checkboxes
 * that mirror values in the application's stored settings. On load, each control is filled from
 * those settings. Each checkbox change writes straight back to the in-memory settings, and some
 * also change their caption or colour. The loop limit is clamped and everything is written to disk
 * only when the mouse leaves the form or the form closes.
 */
namespace NCx2N
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form5 : Form
    {
        private CheckBox F5checkBox1;
        private CheckBox F5checkBox2;
        private CheckBox F5checkBoxAllAnalysis;
        private CheckBox F5checkBoxG51;
        private CheckBox F5checkBoxFirstZ;
        private CheckBox F5checkBoxSlash;
        private IContainer components = null;
        private Label F5label1;
        /// <summary>
        /// The loop limit is kept as text because the stored setting is a string, and it is
        /// range-checked only when saving.
        /// </summary>
        public TextBox F5_TB_LoopMax;
        private CheckBox F5checkBox3;

        public Form5()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rejects any keystroke except digits and backspace while Ctrl is not held. Keys pressed
        /// with Ctrl held pass through unchecked.
        /// </summary>
        private void F5_TB_LoopMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '\b'))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar != '\b')
                {
                    try
                    {
                        TextBox box = sender as TextBox;
                        // The key is appended to the end of the current text and parsed. If the
                        // result no longer fits an int, for example "2147483647" followed by "9",
                        // the throw marks the key as handled and drops it.
                        int.Parse(box.Text + e.KeyChar.ToString());
                    }
                    catch
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value differs from the designer default,
        /// so the captions and colours get refreshed here too.
        /// </summary>
        private void Form5_Load(object sender, EventArgs e)
        {
            // 前回のバックアップ
            this.F5_TB_LoopMax.Text = Properties.Settings.Default.D_F5_TB_LoopMax;
            this.F5checkBox1.Checked = Properties.Settings.Default.D_F5checkBox1;
            this.F5checkBox2.Checked = Properties.Settings.Default.D_F5checkBox2;
            this.F5checkBox3.Checked = Properties.Settings.Default.D_F5checkBox3;
            this.F5checkBoxSlash.Checked = Properties.Settings.Default.D_F5checkBoxSlash;
            this.F5checkBoxG51.Checked = Properties.Settings.Default.D_F5checkBoxG51;
            this.F5checkBoxFirstZ.Checked = Properties.Settings.Default.D_F5checkBoxFirstZ;
            this.F5checkBoxAllAnalysis.Checked = Properties.Settings.Default.D_AllAnalysis;
        }

        /// <summary>
        /// Leaving the form with the mouse is one of the two points where settings reach disk.
        /// </summary>
        private void Form5_MouseLeave(object sender, EventArgs e) { this.SETEI_Save(); }

        /// <summary>
        /// Clamps the loop limit to the range 10 to 20000, copies every control into the settings
        /// and then saves them.
        /// </summary>
        private void SETEI_Save()
        {
            int loopMax;
            // Text that is empty or not a number becomes "10", as does "5". "25000" becomes
            // "20000". A value such as "500" is kept as typed.
            if (!int.TryParse(this.F5_TB_LoopMax.Text, out loopMax) || loopMax < 10)
                this.F5_TB_LoopMax.Text = "10";
            else if (loopMax >= 20000)
                this.F5_TB_LoopMax.Text = "20000";
            Properties.Settings.Default.D_F5_TB_LoopMax = this.F5_TB_LoopMax.Text;
            Properties.Settings.Default.D_F5checkBox1 = this.F5checkBox1.Checked;
            Properties.Settings.Default.D_F5checkBox2 = this.F5checkBox2.Checked;
            Properties.Settings.Default.D_F5checkBox3 = this.F5checkBox3.Checked;
            Properties.Settings.Default.D_F5checkBoxSlash = this.F5checkBoxSlash.Checked;
            Properties.Settings.Default.D_F5checkBoxG51 = this.F5checkBoxG51.Checked;
            Properties.Settings.Default.D_F5checkBoxFirstZ = this.F5checkBoxFirstZ.Checked;
            Properties.Settings.Default.D_AllAnalysis = this.F5checkBoxAllAnalysis.Checked;
            // The CheckedChanged handlers only change the settings in memory, and this call is
            // what persists them.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Only updates the in-memory value. It is saved later by SETEI_Save.
        /// </summary>
        private void F5checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox1 = this.F5checkBox1.Checked;
        }

        private void F5checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox2 = this.F5checkBox2.Checked;
        }

        private void F5checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBox3 = this.F5checkBox3.Checked;
        }

        private void F5checkBoxSlash_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxSlash = this.F5checkBoxSlash.Checked;
            // The caption states the current mode, because the box text alone would not say which
            // way it applies.
            if (this.F5checkBoxSlash.Checked)
            {
                this.F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： ON";
            }
            else
            {
                this.F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： OFF";
            }
        }

        private void F5checkBoxG51_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxG51 = this.F5checkBoxG51.Checked;
            if (this.F5checkBoxG51.Checked)
            {
                this.F5checkBoxG51.Text = "G51（スケーリング） ： 平面以外 は 無視する";
            }
            else
            {
                this.F5checkBoxG51.Text = "G51（スケーリング） ： 平面以外 も 拡大縮小する";
            }
        }

        private void F5checkBoxFirstZ_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F5checkBoxFirstZ = this.F5checkBoxFirstZ.Checked;
            if (this.F5checkBoxFirstZ.Checked)
            {
                this.F5checkBoxFirstZ.Text = "XYZの初期位置 ： NCプログラム";
            }
            else
            {
                this.F5checkBoxFirstZ.Text = "XYZの初期位置 ： X0 Y0 Z0";
            }
        }

        private void Form5_FormClosing(object sender, FormClosingEventArgs e) { this.SETEI_Save(); }

        private void F5checkBoxAllAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_AllAnalysis = this.F5checkBoxAllAnalysis.Checked;
            if (this.F5checkBoxAllAnalysis.Checked)
            {
                // An orange-red background marks that full analysis is switched on.
                this.F5checkBoxAllAnalysis.BackColor = Color.OrangeRed;
            }
            else
            {
                this.F5checkBoxAllAnalysis.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Re-reads the stored flag each time the form becomes active, so the checkbox and its
        /// colour follow the setting even if it changed while the form was inactive.
        /// </summary>
        private void Form5_Activated(object sender, EventArgs e)
        {    //再描画
            if (Properties.Settings.Default.D_AllAnalysis)
            {
                this.F5checkBoxAllAnalysis.Checked = true;
                this.F5checkBoxAllAnalysis.BackColor = Color.OrangeRed;
            }
            else
            {
                this.F5checkBoxAllAnalysis.Checked = false;
                this.F5checkBoxAllAnalysis.BackColor = SystemColors.Control;
            }

        }

        /// <summary>
        /// Standard disposal of the designer component container, followed by the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The defaults set here, such as checked boxes and a loop limit of "1000", are replaced by
        /// the stored values in Form5_Load.
        /// </summary>
        private void InitializeComponent()
        {
            F5label1 = new Label();
            F5_TB_LoopMax = new TextBox();
            F5checkBox1 = new CheckBox();
            F5checkBox2 = new CheckBox();
            F5checkBoxSlash = new CheckBox();
            F5checkBoxG51 = new CheckBox();
            F5checkBoxFirstZ = new CheckBox();
            F5checkBox3 = new CheckBox();
            F5checkBoxAllAnalysis = new CheckBox();
            SuspendLayout();
            // 
            // F5label1
            // 
            F5label1.AutoSize = true;
            F5label1.Location = new Point(12, 169);
            F5label1.Name = "F5label1";
            F5label1.Size = new Size(172, 12);
            F5label1.TabIndex = 0;
            F5label1.Text = "ループの限界設定 （10～20000） ：";
            // 
            // F5_TB_LoopMax
            // 
            F5_TB_LoopMax.ImeMode = ImeMode.Disable;
            F5_TB_LoopMax.Location = new Point(190, 166);
            F5_TB_LoopMax.Name = "F5_TB_LoopMax";
            F5_TB_LoopMax.Size = new Size(52, 19);
            F5_TB_LoopMax.TabIndex = 5;
            F5_TB_LoopMax.Text = "1000";
            F5_TB_LoopMax.TextAlign = HorizontalAlignment.Center;
            F5_TB_LoopMax.KeyPress += F5_TB_LoopMax_KeyPress;
            // 
            // F5checkBox1
            // 
            F5checkBox1.AutoSize = true;
            F5checkBox1.Checked = true;
            F5checkBox1.CheckState = CheckState.Checked;
            F5checkBox1.Location = new Point(12, 12);
            F5checkBox1.Name = "F5checkBox1";
            F5checkBox1.Size = new Size(172, 16);
            F5checkBox1.TabIndex = 7;
            F5checkBox1.Text = "起動時に前回のテキストを表示";
            F5checkBox1.UseVisualStyleBackColor = true;
            F5checkBox1.CheckedChanged += F5checkBox1_CheckedChanged;
            //
            // F5checkBox2
            //
            F5checkBox2.AutoSize = true;
            F5checkBox2.Checked = true;
            F5checkBox2.CheckState = CheckState.Checked;
            F5checkBox2.Location = new Point(12, 33);
            F5checkBox2.Name = "F5checkBox2";
            F5checkBox2.Size = new Size(210, 16);
            F5checkBox2.TabIndex = 8;
            F5checkBox2.Text = "固定サイクル の 回数指定 を K も許す";
            F5checkBox2.UseVisualStyleBackColor = true;
            F5checkBox2.CheckedChanged += F5checkBox2_CheckedChanged;
            // 
            // F5checkBoxSlash
            // 
            F5checkBoxSlash.AutoSize = true;
            F5checkBoxSlash.Checked = true;
            F5checkBoxSlash.CheckState = CheckState.Checked;
            F5checkBoxSlash.Location = new Point(12, 75);
            F5checkBoxSlash.Name = "F5checkBoxSlash";
            F5checkBoxSlash.Size = new Size(204, 16);
            F5checkBoxSlash.TabIndex = 9;
            F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： ON";
            F5checkBoxSlash.UseVisualStyleBackColor = true;
            F5checkBoxSlash.CheckedChanged += F5checkBoxSlash_CheckedChanged;
            // 
            // F5checkBoxG51
            // 
            F5checkBoxG51.AutoSize = true;
            F5checkBoxG51.Checked = true;
            F5checkBoxG51.CheckState = CheckState.Checked;
            F5checkBoxG51.Location = new Point(12, 96);
            F5checkBoxG51.Name = "F5checkBoxG51";
            F5checkBoxG51.Size = new Size(232, 16);
            F5checkBoxG51.TabIndex = 10;
            F5checkBoxG51.Text = "G51（スケーリング） ： 平面以外 は 無視する";
            F5checkBoxG51.UseVisualStyleBackColor = true;
            F5checkBoxG51.CheckedChanged += F5checkBoxG51_CheckedChanged;
            // 
            // F5checkBoxFirstZ
            // 
            F5checkBoxFirstZ.AutoSize = true;
            F5checkBoxFirstZ.Checked = true;
            F5checkBoxFirstZ.CheckState = CheckState.Checked;
            F5checkBoxFirstZ.Location = new Point(12, 117);
            F5checkBoxFirstZ.Name = "F5checkBoxFirstZ";
            F5checkBoxFirstZ.Size = new Size(178, 16);
            F5checkBoxFirstZ.TabIndex = 11;
            F5checkBoxFirstZ.Text = "XYZの初期位置 ： NCプログラム";
            F5checkBoxFirstZ.UseVisualStyleBackColor = true;
            F5checkBoxFirstZ.CheckedChanged += F5checkBoxFirstZ_CheckedChanged;
            // 
            // F5checkBox3
            // 
            F5checkBox3.AutoSize = true;
            F5checkBox3.Checked = true;
            F5checkBox3.CheckState = CheckState.Checked;
            F5checkBox3.Location = new Point(12, 54);
            F5checkBox3.Name = "F5checkBox3";
            F5checkBox3.Size = new Size(253, 16);
            F5checkBox3.TabIndex = 8;
            F5checkBox3.Text = "EOB（エンドオブブロック） の ; （セミコロン）を 無視";
            F5checkBox3.UseVisualStyleBackColor = true;
            F5checkBox3.CheckedChanged += F5checkBox3_CheckedChanged;
            // 
            // F5checkBoxAllAnalysis
            // 
            F5checkBoxAllAnalysis.AutoSize = true;
            F5checkBoxAllAnalysis.Location = new Point(12, 139);
            F5checkBoxAllAnalysis.Name = "F5checkBoxAllAnalysis";
            F5checkBoxAllAnalysis.Size = new Size(243, 16);
            F5checkBoxAllAnalysis.TabIndex = 12;
            F5checkBoxAllAnalysis.Text = "常に全行解析する ( カーソル位置に無関係 ) \r\n";
            F5checkBoxAllAnalysis.UseVisualStyleBackColor = true;
            F5checkBoxAllAnalysis.CheckedChanged += F5checkBoxAllAnalysis_CheckedChanged;
            // 
            // Form5
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 361);
            Controls.Add(F5checkBoxAllAnalysis);
            Controls.Add(F5checkBoxFirstZ);
            Controls.Add(F5checkBoxG51);
            Controls.Add(F5checkBoxSlash);
            Controls.Add(F5checkBox3);
            Controls.Add(F5checkBox2);
            Controls.Add(F5checkBox1);
            Controls.Add(F5_TB_LoopMax);
            Controls.Add(F5label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form5";
            StartPosition = FormStartPosition.Manual;
            Text = "設定（基本）";
            TopMost = true; //常に前面
            Activated += Form5_Activated; //再描画
            FormClosing += Form5_FormClosing;
            Load += Form5_Load;
            MouseLeave += Form5_MouseLeave;
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
