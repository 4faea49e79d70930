namespace NCx2N {
    partial class Form6 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent() {
            this.F6label1 = new System.Windows.Forms.Label();
            this.F6label2 = new System.Windows.Forms.Label();
            this.F6label3 = new System.Windows.Forms.Label();
            this.F6textBoxFind = new System.Windows.Forms.TextBox();
            this.F6textBoxReplace = new System.Windows.Forms.TextBox();
            this.F6buttonFind = new System.Windows.Forms.Button();
            this.F6buttonReplace = new System.Windows.Forms.Button();
            this.F6buttonReplaceAll = new System.Windows.Forms.Button();
            this.F6textBox1 = new System.Windows.Forms.TextBox();
            this.F6buttonApply = new System.Windows.Forms.Button();
            this.F6buttonUndo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // F6label1
            // 
            this.F6label1.AutoSize = true;
            this.F6label1.Location = new System.Drawing.Point(12, 15);
            this.F6label1.Name = "F6label1";
            this.F6label1.Text = "検索";
            // 
            // F6label2
            // 
            this.F6label2.AutoSize = true;
            this.F6label2.Location = new System.Drawing.Point(12, 41);
            this.F6label2.Name = "F6label2";
            this.F6label2.Text = "置換後";
            // 
            // F6label3
            // 
            this.F6label3.AutoSize = true;
            this.F6label3.Location = new System.Drawing.Point(300, 70);
            this.F6label3.Name = "F6label3";
            this.F6label3.Text = "";
            // 
            // F6textBoxFind
            // 
            this.F6textBoxFind.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.F6textBoxFind.Location = new System.Drawing.Point(60, 12);
            this.F6textBoxFind.Name = "F6textBoxFind";
            this.F6textBoxFind.Size = new System.Drawing.Size(348, 19);
            // 
            // F6textBoxReplace
            // 
            this.F6textBoxReplace.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.F6textBoxReplace.Location = new System.Drawing.Point(60, 38);
            this.F6textBoxReplace.Name = "F6textBoxReplace";
            this.F6textBoxReplace.Size = new System.Drawing.Size(348, 19);
            // 
            // F6buttonFind
            // 
            this.F6buttonFind.Location = new System.Drawing.Point(12, 64);
            this.F6buttonFind.Name = "F6buttonFind";
            this.F6buttonFind.Size = new System.Drawing.Size(90, 23);
            this.F6buttonFind.Text = "次を検索";
            this.F6buttonFind.UseVisualStyleBackColor = true;
            this.F6buttonFind.Click += new System.EventHandler(this.F6buttonFind_Click);
            // 
            // F6buttonReplace
            // 
            this.F6buttonReplace.Location = new System.Drawing.Point(106, 64);
            this.F6buttonReplace.Name = "F6buttonReplace";
            this.F6buttonReplace.Size = new System.Drawing.Size(90, 23);
            this.F6buttonReplace.Text = "置換";
            this.F6buttonReplace.UseVisualStyleBackColor = true;
            this.F6buttonReplace.Click += new System.EventHandler(this.F6buttonReplace_Click);
            // 
            // F6buttonReplaceAll
            // 
            this.F6buttonReplaceAll.Location = new System.Drawing.Point(200, 64);
            this.F6buttonReplaceAll.Name = "F6buttonReplaceAll";
            this.F6buttonReplaceAll.Size = new System.Drawing.Size(90, 23);
            this.F6buttonReplaceAll.Text = "すべて置換";
            this.F6buttonReplaceAll.UseVisualStyleBackColor = true;
            this.F6buttonReplaceAll.Click += new System.EventHandler(this.F6buttonReplaceAll_Click);
            // 
            // F6buttonApply
            // 
            this.F6buttonApply.Location = new System.Drawing.Point(12, 330);
            this.F6buttonApply.Name = "F6buttonApply";
            this.F6buttonApply.Size = new System.Drawing.Size(130, 23);
            this.F6buttonApply.Text = "テキストへ反映";
            this.F6buttonApply.UseVisualStyleBackColor = true;
            this.F6buttonApply.Click += new System.EventHandler(this.F6buttonApply_Click);
            // 
            // F6buttonUndo
            // 
            this.F6buttonUndo.Location = new System.Drawing.Point(146, 330);
            this.F6buttonUndo.Name = "F6buttonUndo";
            this.F6buttonUndo.Size = new System.Drawing.Size(130, 23);
            this.F6buttonUndo.Text = "元に戻す";
            this.F6buttonUndo.UseVisualStyleBackColor = true;
            this.F6buttonUndo.Click += new System.EventHandler(this.F6buttonUndo_Click);
            // 
            // F6textBox1
            // 
            this.F6textBox1.HideSelection = false;
            this.F6textBox1.Location = new System.Drawing.Point(12, 94);
            this.F6textBox1.Multiline = true;
            this.F6textBox1.Name = "F6textBox1";
            this.F6textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F6textBox1.Size = new System.Drawing.Size(396, 230);
            this.F6textBox1.WordWrap = false;
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 365);
            this.Controls.Add(this.F6label1);
            this.Controls.Add(this.F6label2);
            this.Controls.Add(this.F6label3);
            this.Controls.Add(this.F6textBoxFind);
            this.Controls.Add(this.F6textBoxReplace);
            this.Controls.Add(this.F6buttonFind);
            this.Controls.Add(this.F6buttonReplace);
            this.Controls.Add(this.F6buttonReplaceAll);
            this.Controls.Add(this.F6textBox1);
            this.Controls.Add(this.F6buttonApply);
            this.Controls.Add(this.F6buttonUndo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索・置換";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label F6label1;
        private System.Windows.Forms.Label F6label2;
        private System.Windows.Forms.Label F6label3;
        private System.Windows.Forms.TextBox F6textBoxFind;
        private System.Windows.Forms.TextBox F6textBoxReplace;
        private System.Windows.Forms.Button F6buttonFind;
        private System.Windows.Forms.Button F6buttonReplace;
        private System.Windows.Forms.Button F6buttonReplaceAll;
        public System.Windows.Forms.TextBox F6textBox1;
        private System.Windows.Forms.Button F6buttonApply;
        private System.Windows.Forms.Button F6buttonUndo;
    }
}
