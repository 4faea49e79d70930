namespace NCx2N
{
    partial class Form5
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.F5label1 = new System.Windows.Forms.Label();
            this.F5_TB_LoopMax = new System.Windows.Forms.TextBox();
            this.F5checkBox1 = new System.Windows.Forms.CheckBox();
            this.F5checkBoxSlash = new System.Windows.Forms.CheckBox();
            this.F5checkBoxFirstZ = new System.Windows.Forms.CheckBox();
            this.F5checkBoxAllAnalysis = new System.Windows.Forms.CheckBox();
            this.F5checkBoxG90 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // F5label1
            // 
            this.F5label1.AutoSize = true;
            this.F5label1.Location = new System.Drawing.Point(11, 130);
            this.F5label1.Name = "F5label1";
            this.F5label1.Size = new System.Drawing.Size(172, 12);
            this.F5label1.TabIndex = 0;
            this.F5label1.Text = "ループの限界設定 （10～20000） ：";
            // 
            // F5_TB_LoopMax
            // 
            this.F5_TB_LoopMax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F5_TB_LoopMax.Location = new System.Drawing.Point(189, 127);
            this.F5_TB_LoopMax.Name = "F5_TB_LoopMax";
            this.F5_TB_LoopMax.Size = new System.Drawing.Size(52, 19);
            this.F5_TB_LoopMax.TabIndex = 5;
            this.F5_TB_LoopMax.Text = "1000";
            this.F5_TB_LoopMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F5_TB_LoopMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.F5_TB_LoopMax_KeyPress);
            // 
            // F5checkBox1
            // 
            this.F5checkBox1.AutoSize = true;
            this.F5checkBox1.Checked = true;
            this.F5checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F5checkBox1.Location = new System.Drawing.Point(12, 34);
            this.F5checkBox1.Name = "F5checkBox1";
            this.F5checkBox1.Size = new System.Drawing.Size(172, 16);
            this.F5checkBox1.TabIndex = 7;
            this.F5checkBox1.Text = "起動時に前回のテキストを表示";
            this.F5checkBox1.UseVisualStyleBackColor = true;
            this.F5checkBox1.CheckedChanged += new System.EventHandler(this.F5checkBox1_CheckedChanged);
            // 
            // F5checkBoxSlash
            // 
            this.F5checkBoxSlash.AutoSize = true;
            this.F5checkBoxSlash.Checked = true;
            this.F5checkBoxSlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F5checkBoxSlash.Location = new System.Drawing.Point(12, 56);
            this.F5checkBoxSlash.Name = "F5checkBoxSlash";
            this.F5checkBoxSlash.Size = new System.Drawing.Size(204, 16);
            this.F5checkBoxSlash.TabIndex = 8;
            this.F5checkBoxSlash.Text = "オプショナルブロックスキップ（ ／ ）： ON";
            this.F5checkBoxSlash.UseVisualStyleBackColor = true;
            this.F5checkBoxSlash.CheckedChanged += new System.EventHandler(this.F5checkBoxSlash_CheckedChanged);
            // 
            // F5checkBoxFirstZ
            // 
            this.F5checkBoxFirstZ.AutoSize = true;
            this.F5checkBoxFirstZ.Checked = true;
            this.F5checkBoxFirstZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F5checkBoxFirstZ.Location = new System.Drawing.Point(12, 78);
            this.F5checkBoxFirstZ.Name = "F5checkBoxFirstZ";
            this.F5checkBoxFirstZ.Size = new System.Drawing.Size(171, 16);
            this.F5checkBoxFirstZ.TabIndex = 9;
            this.F5checkBoxFirstZ.Text = "XYの初期位置 ： NCプログラム";
            this.F5checkBoxFirstZ.UseVisualStyleBackColor = true;
            this.F5checkBoxFirstZ.CheckedChanged += new System.EventHandler(this.F5checkBoxFirstZ_CheckedChanged);
            // 
            // F5checkBoxAllAnalysis
            // 
            this.F5checkBoxAllAnalysis.AutoSize = true;
            this.F5checkBoxAllAnalysis.Location = new System.Drawing.Point(12, 100);
            this.F5checkBoxAllAnalysis.Name = "F5checkBoxAllAnalysis";
            this.F5checkBoxAllAnalysis.Size = new System.Drawing.Size(243, 16);
            this.F5checkBoxAllAnalysis.TabIndex = 10;
            this.F5checkBoxAllAnalysis.Text = "常に全行解析する ( カーソル位置に無関係 ) \r\n";
            this.F5checkBoxAllAnalysis.UseVisualStyleBackColor = true;
            this.F5checkBoxAllAnalysis.CheckedChanged += new System.EventHandler(this.F5checkBoxAllAnalysis_CheckedChanged);
            // 
            // F5checkBoxG90
            // 
            this.F5checkBoxG90.AutoSize = true;
            this.F5checkBoxG90.Checked = true;
            this.F5checkBoxG90.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F5checkBoxG90.Location = new System.Drawing.Point(12, 12);
            this.F5checkBoxG90.Name = "F5checkBoxG90";
            this.F5checkBoxG90.Size = new System.Drawing.Size(141, 16);
            this.F5checkBoxG90.TabIndex = 9;
            this.F5checkBoxG90.Text = "初期設定 ： G91 （INC）";
            this.F5checkBoxG90.UseVisualStyleBackColor = true;
            this.F5checkBoxG90.CheckedChanged += new System.EventHandler(this.F5checkBoxG90_CheckedChanged);
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.F5checkBoxAllAnalysis);
            this.Controls.Add(this.F5checkBoxG90);
            this.Controls.Add(this.F5checkBoxFirstZ);
            this.Controls.Add(this.F5checkBoxSlash);
            this.Controls.Add(this.F5checkBox1);
            this.Controls.Add(this.F5_TB_LoopMax);
            this.Controls.Add(this.F5label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "設定（基本）";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.Form5_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form5_FormClosing);
            this.Load += new System.EventHandler(this.Form5_Load);
            this.MouseLeave += new System.EventHandler(this.Form5_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label F5label1;
        public System.Windows.Forms.TextBox F5_TB_LoopMax;
        private System.Windows.Forms.CheckBox F5checkBox1;
        private System.Windows.Forms.CheckBox F5checkBoxSlash;
        private System.Windows.Forms.CheckBox F5checkBoxFirstZ;
        private System.Windows.Forms.CheckBox F5checkBoxAllAnalysis;
        private System.Windows.Forms.CheckBox F5checkBoxG90;
    }
}
