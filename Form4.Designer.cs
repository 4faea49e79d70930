namespace NCx2N {
    partial class Form4 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent() {
            this.F4textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // F4textBox1
            // 
            this.F4textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.F4textBox1.Location = new System.Drawing.Point(0, 0);
            this.F4textBox1.Multiline = true;
            this.F4textBox1.Name = "F4textBox1";
            this.F4textBox1.ReadOnly = true;
            this.F4textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F4textBox1.Size = new System.Drawing.Size(584, 561);
            this.F4textBox1.WordWrap = false;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 561);
            this.Controls.Add(this.F4textBox1);
            this.Name = "Form4";
            this.Text = "NC言語";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TextBox F4textBox1;
    }
}
