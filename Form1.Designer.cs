namespace NCx2N {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AnalysisToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.フォントToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.語彙ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解析連結ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景を黒へToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体37ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体46ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体55ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.デフォルトToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.フリーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tester画面を前へToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.メモ帳ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.置換ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oSP説明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.全解析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再解析ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.解析の停止ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.コメント化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コメント解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.カットCtrlXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コピーCtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ペーストCtrlVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.全選択CtrlAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.戻るCtrlZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.検索置換ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.m02M30で分割するToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.F1checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.textBox1_A = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.F1TesterView = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.F1buttonA = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.解析の停止ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.検索置換ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.AnalysisToolStripMenuItem1,
            this.設定ToolStripMenuItem,
            this.testerToolStripMenuItem,
            this.メモ帳ToolStripMenuItem1,
            this.置換ToolStripMenuItem,
            this.oSP説明ToolStripMenuItem,
            this.HelpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(484, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開くToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.名前を付けて保存ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 開くToolStripMenuItem
            // 
            this.開くToolStripMenuItem.Name = "開くToolStripMenuItem";
            this.開くToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.開くToolStripMenuItem.Text = "開く";
            this.開くToolStripMenuItem.Click += new System.EventHandler(this.開くToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.保存ToolStripMenuItem.Text = "上書き保存";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存ToolStripMenuItem_Click);
            // 
            // 名前を付けて保存ToolStripMenuItem
            // 
            this.名前を付けて保存ToolStripMenuItem.Name = "名前を付けて保存ToolStripMenuItem";
            this.名前を付けて保存ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.名前を付けて保存ToolStripMenuItem.Text = "名前を付けて保存";
            this.名前を付けて保存ToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // AnalysisToolStripMenuItem1
            // 
            this.AnalysisToolStripMenuItem1.Name = "AnalysisToolStripMenuItem1";
            this.AnalysisToolStripMenuItem1.Size = new System.Drawing.Size(43, 20);
            this.AnalysisToolStripMenuItem1.Text = "設定";
            this.AnalysisToolStripMenuItem1.Click += new System.EventHandler(this.AnalysisToolStripMenuItem1_Click);
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.フォントToolStripMenuItem,
            this.表示ToolStripMenuItem,
            this.背景を黒へToolStripMenuItem});
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.設定ToolStripMenuItem.Text = "表示";
            // 
            // フォントToolStripMenuItem
            // 
            this.フォントToolStripMenuItem.Name = "フォントToolStripMenuItem";
            this.フォントToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.フォントToolStripMenuItem.Text = "フォント";
            this.フォントToolStripMenuItem.Click += new System.EventHandler(this.フォントToolStripMenuItem_Click);
            // 
            // 表示ToolStripMenuItem
            // 
            this.表示ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.語彙ToolStripMenuItem,
            this.解析連結ToolStripMenuItem});
            this.表示ToolStripMenuItem.Name = "表示ToolStripMenuItem";
            this.表示ToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.表示ToolStripMenuItem.Text = "ウインドウ";
            // 
            // 語彙ToolStripMenuItem
            // 
            this.語彙ToolStripMenuItem.Checked = true;
            this.語彙ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.語彙ToolStripMenuItem.Name = "語彙ToolStripMenuItem";
            this.語彙ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.語彙ToolStripMenuItem.Text = "語彙";
            this.語彙ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.語彙ToolStripMenuItem_CheckedChanged);
            this.語彙ToolStripMenuItem.Click += new System.EventHandler(this.語彙ToolStripMenuItem_Click);
            // 
            // 解析連結ToolStripMenuItem
            // 
            this.解析連結ToolStripMenuItem.Name = "解析連結ToolStripMenuItem";
            this.解析連結ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.解析連結ToolStripMenuItem.Text = "Testerを最上面へ";
            this.解析連結ToolStripMenuItem.Click += new System.EventHandler(this.解析連結ToolStripMenuItem_Click);
            // 
            // 背景を黒へToolStripMenuItem
            // 
            this.背景を黒へToolStripMenuItem.Name = "背景を黒へToolStripMenuItem";
            this.背景を黒へToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.背景を黒へToolStripMenuItem.Text = "テキスト背景を黒へ";
            this.背景を黒へToolStripMenuItem.Click += new System.EventHandler(this.背景を黒へToolStripMenuItem_Click);
            // 
            // testerToolStripMenuItem
            // 
            this.testerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全体37ToolStripMenuItem,
            this.全体46ToolStripMenuItem,
            this.全体55ToolStripMenuItem,
            this.デフォルトToolStripMenuItem,
            this.フリーToolStripMenuItem,
            this.tester画面を前へToolStripMenuItem});
            this.testerToolStripMenuItem.Name = "testerToolStripMenuItem";
            this.testerToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.testerToolStripMenuItem.Text = "整列";
            // 
            // 全体37ToolStripMenuItem
            // 
            this.全体37ToolStripMenuItem.Name = "全体37ToolStripMenuItem";
            this.全体37ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.全体37ToolStripMenuItem.Text = "全体（3：7）";
            this.全体37ToolStripMenuItem.Click += new System.EventHandler(this.全体37ToolStripMenuItem_Click);
            // 
            // 全体46ToolStripMenuItem
            // 
            this.全体46ToolStripMenuItem.Name = "全体46ToolStripMenuItem";
            this.全体46ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.全体46ToolStripMenuItem.Text = "全体（4：6）";
            this.全体46ToolStripMenuItem.Click += new System.EventHandler(this.全体46ToolStripMenuItem_Click);
            // 
            // 全体55ToolStripMenuItem
            // 
            this.全体55ToolStripMenuItem.Name = "全体55ToolStripMenuItem";
            this.全体55ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.全体55ToolStripMenuItem.Text = "全体（5：5）";
            this.全体55ToolStripMenuItem.Click += new System.EventHandler(this.全体55ToolStripMenuItem_Click);
            // 
            // デフォルトToolStripMenuItem
            // 
            this.デフォルトToolStripMenuItem.Checked = true;
            this.デフォルトToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.デフォルトToolStripMenuItem.Name = "デフォルトToolStripMenuItem";
            this.デフォルトToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.デフォルトToolStripMenuItem.Text = "デフォルト";
            this.デフォルトToolStripMenuItem.Click += new System.EventHandler(this.デフォルトToolStripMenuItem_Click);
            // 
            // フリーToolStripMenuItem
            // 
            this.フリーToolStripMenuItem.Name = "フリーToolStripMenuItem";
            this.フリーToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.フリーToolStripMenuItem.Text = "フリー";
            this.フリーToolStripMenuItem.Click += new System.EventHandler(this.フリーToolStripMenuItem_Click);
            // 
            // tester画面を前へToolStripMenuItem
            // 
            this.tester画面を前へToolStripMenuItem.Name = "tester画面を前へToolStripMenuItem";
            this.tester画面を前へToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.tester画面を前へToolStripMenuItem.Text = "Tester画面を前へ";
            this.tester画面を前へToolStripMenuItem.Click += new System.EventHandler(this.testerToolStripMenuItem1_Click);
            // 
            // メモ帳ToolStripMenuItem1
            // 
            this.メモ帳ToolStripMenuItem1.Name = "メモ帳ToolStripMenuItem1";
            this.メモ帳ToolStripMenuItem1.Size = new System.Drawing.Size(36, 20);
            this.メモ帳ToolStripMenuItem1.Text = "メモ";
            this.メモ帳ToolStripMenuItem1.Click += new System.EventHandler(this.メモ帳ToolStripMenuItem1_Click);
            // 
            // 置換ToolStripMenuItem
            // 
            this.置換ToolStripMenuItem.Name = "置換ToolStripMenuItem";
            this.置換ToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.置換ToolStripMenuItem.Text = "置換";
            this.置換ToolStripMenuItem.Click += new System.EventHandler(this.置換ToolStripMenuItem_Click);
            // 
            // oSP説明ToolStripMenuItem
            // 
            this.oSP説明ToolStripMenuItem.Name = "oSP説明ToolStripMenuItem";
            this.oSP説明ToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.oSP説明ToolStripMenuItem.Text = "NC言語";
            this.oSP説明ToolStripMenuItem.Click += new System.EventHandler(this.OSP説明ToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(31, 20);
            this.HelpToolStripMenuItem.Text = "？";
            this.HelpToolStripMenuItem.Click += new System.EventHandler(this.HelpToolStripMenuItem_Click);
            // 
            // textBox1
            // 
            this.textBox1.AllowDrop = true;
            this.textBox1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.MaxLength = 0;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(359, 431);
            this.textBox1.TabIndex = 1;
            this.textBox1.Click += new System.EventHandler(this.TextBox1_Click);
            this.textBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextBox1_DragDrop);
            this.textBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextBox1_DragEnter);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBox1_KeyUp);
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全解析ToolStripMenuItem,
            this.再解析ToolStripMenuItem,
            this.解析の停止ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.コメント化ToolStripMenuItem,
            this.コメント解除ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.カットCtrlXToolStripMenuItem,
            this.コピーCtrlCToolStripMenuItem,
            this.ペーストCtrlVToolStripMenuItem,
            this.toolStripMenuItem3,
            this.全選択CtrlAToolStripMenuItem,
            this.toolStripMenuItem4,
            this.戻るCtrlZToolStripMenuItem,
            this.toolStripSeparator5,
            this.検索置換ToolStripMenuItem,
            this.toolStripSeparator7,
            this.m02M30で分割するToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(199, 304);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 全解析ToolStripMenuItem
            // 
            this.全解析ToolStripMenuItem.Name = "全解析ToolStripMenuItem";
            this.全解析ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.全解析ToolStripMenuItem.Text = "全解析";
            this.全解析ToolStripMenuItem.Click += new System.EventHandler(this.label1_Click);
            // 
            // 再解析ToolStripMenuItem
            // 
            this.再解析ToolStripMenuItem.Name = "再解析ToolStripMenuItem";
            this.再解析ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.再解析ToolStripMenuItem.Text = "カーソル位置までを再解析";
            this.再解析ToolStripMenuItem.Click += new System.EventHandler(this.再解析ToolStripMenuItem_Click);
            // 
            // 解析の停止ToolStripMenuItem
            // 
            this.解析の停止ToolStripMenuItem.Name = "解析の停止ToolStripMenuItem";
            this.解析の停止ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.解析の停止ToolStripMenuItem.Text = "解析の停止";
            this.解析の停止ToolStripMenuItem.Click += new System.EventHandler(this.解析の停止ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(195, 6);
            // 
            // コメント化ToolStripMenuItem
            // 
            this.コメント化ToolStripMenuItem.Name = "コメント化ToolStripMenuItem";
            this.コメント化ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.コメント化ToolStripMenuItem.Text = "( コメント）にする";
            this.コメント化ToolStripMenuItem.Click += new System.EventHandler(this.コメント化ToolStripMenuItem_Click);
            // 
            // コメント解除ToolStripMenuItem
            // 
            this.コメント解除ToolStripMenuItem.Name = "コメント解除ToolStripMenuItem";
            this.コメント解除ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.コメント解除ToolStripMenuItem.Text = "( コメント）を解除";
            this.コメント解除ToolStripMenuItem.Click += new System.EventHandler(this.コメント解除ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(195, 6);
            // 
            // カットCtrlXToolStripMenuItem
            // 
            this.カットCtrlXToolStripMenuItem.Name = "カットCtrlXToolStripMenuItem";
            this.カットCtrlXToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.カットCtrlXToolStripMenuItem.Text = "切り取り　Ctrl+X";
            this.カットCtrlXToolStripMenuItem.Click += new System.EventHandler(this.カットCtrlXToolStripMenuItem_Click);
            // 
            // コピーCtrlCToolStripMenuItem
            // 
            this.コピーCtrlCToolStripMenuItem.Name = "コピーCtrlCToolStripMenuItem";
            this.コピーCtrlCToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.コピーCtrlCToolStripMenuItem.Text = "コピー　　Ctrl+C";
            this.コピーCtrlCToolStripMenuItem.Click += new System.EventHandler(this.コピーCtrlCToolStripMenuItem_Click);
            // 
            // ペーストCtrlVToolStripMenuItem
            // 
            this.ペーストCtrlVToolStripMenuItem.Name = "ペーストCtrlVToolStripMenuItem";
            this.ペーストCtrlVToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.ペーストCtrlVToolStripMenuItem.Text = "貼り付け   Ctrl+V";
            this.ペーストCtrlVToolStripMenuItem.Click += new System.EventHandler(this.ペーストCtrlVToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(195, 6);
            // 
            // 全選択CtrlAToolStripMenuItem
            // 
            this.全選択CtrlAToolStripMenuItem.Name = "全選択CtrlAToolStripMenuItem";
            this.全選択CtrlAToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.全選択CtrlAToolStripMenuItem.Text = "すべて選択 Ctrl+A";
            this.全選択CtrlAToolStripMenuItem.Click += new System.EventHandler(this.全選択CtrlAToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(195, 6);
            // 
            // 戻るCtrlZToolStripMenuItem
            // 
            this.戻るCtrlZToolStripMenuItem.Name = "戻るCtrlZToolStripMenuItem";
            this.戻るCtrlZToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.戻るCtrlZToolStripMenuItem.Text = "戻る　 Ctrl+Z";
            this.戻るCtrlZToolStripMenuItem.Click += new System.EventHandler(this.戻るCtrlZToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(195, 6);
            // 
            // 検索置換ToolStripMenuItem
            // 
            this.検索置換ToolStripMenuItem.Name = "検索置換ToolStripMenuItem";
            this.検索置換ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.検索置換ToolStripMenuItem.Text = "検索・置換";
            this.検索置換ToolStripMenuItem.Click += new System.EventHandler(this.検索置換ToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(195, 6);
            // 
            // m02M30で分割するToolStripMenuItem
            // 
            this.m02M30で分割するToolStripMenuItem.Name = "m02M30で分割するToolStripMenuItem";
            this.m02M30で分割するToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.m02M30で分割するToolStripMenuItem.Text = "M02/M30で分割する";
            this.m02M30で分割するToolStripMenuItem.Click += new System.EventHandler(this.m02M30で分割するToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "行目　/　行";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // F1checkBoxAuto
            // 
            this.F1checkBoxAuto.AutoSize = true;
            this.F1checkBoxAuto.Checked = true;
            this.F1checkBoxAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F1checkBoxAuto.Location = new System.Drawing.Point(312, 27);
            this.F1checkBoxAuto.Name = "F1checkBoxAuto";
            this.F1checkBoxAuto.Size = new System.Drawing.Size(72, 16);
            this.F1checkBoxAuto.TabIndex = 3;
            this.F1checkBoxAuto.Text = "位置解析";
            this.toolTip1.SetToolTip(this.F1checkBoxAuto, "テキストをクリックした時に\r\n描画解析します");
            this.F1checkBoxAuto.UseVisualStyleBackColor = true;
            this.F1checkBoxAuto.CheckedChanged += new System.EventHandler(this.F1checkBoxAuto_CheckedChanged);
            // 
            // textBox1_A
            // 
            this.textBox1_A.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBox1_A.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox1_A.Location = new System.Drawing.Point(362, 0);
            this.textBox1_A.MaxLength = 0;
            this.textBox1_A.Multiline = true;
            this.textBox1_A.Name = "textBox1_A";
            this.textBox1_A.ReadOnly = true;
            this.textBox1_A.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1_A.Size = new System.Drawing.Size(98, 484);
            this.textBox1_A.TabIndex = 4;
            this.toolTip1.SetToolTip(this.textBox1_A, "NC:  NC指令\r\nNC&:　代入型のNC指令\r\nNC=:　変数に代入\r\nRK:　予約語\r\nRK&:　K S 予約語\r\nNUM：　数値\r\n\"Com\"：コモン変数\r\n\"Local\"：ローカル変数\r\n\"Sys\"：システム変数");
            // 
            // F1TesterView
            // 
            this.F1TesterView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.F1TesterView.AutoSize = true;
            this.F1TesterView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F1TesterView.Location = new System.Drawing.Point(456, 7);
            this.F1TesterView.Name = "F1TesterView";
            this.F1TesterView.Size = new System.Drawing.Size(26, 12);
            this.F1TesterView.TabIndex = 15;
            this.F1TesterView.Text = "T >";
            this.toolTip1.SetToolTip(this.F1TesterView, "Testerを付ける");
            this.F1TesterView.Click += new System.EventHandler(this.F1TesterView_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(401, 26);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(39, 15);
            this.progressBar1.TabIndex = 5;
            // 
            // F1buttonA
            // 
            this.F1buttonA.Location = new System.Drawing.Point(357, 24);
            this.F1buttonA.Name = "F1buttonA";
            this.F1buttonA.Size = new System.Drawing.Size(40, 19);
            this.F1buttonA.TabIndex = 6;
            this.F1buttonA.Text = "解析";
            this.F1buttonA.UseVisualStyleBackColor = true;
            this.F1buttonA.Visible = false;
            this.F1buttonA.Click += new System.EventHandler(this.F1buttonA_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(442, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "語彙";
            this.label2.Click += new System.EventHandler(this.Label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.DeepPink;
            this.label3.Location = new System.Drawing.Point(19, 531);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 8;
            // 
            // textBox2
            // 
            this.textBox2.AllowDrop = true;
            this.textBox2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.textBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox2.Location = new System.Drawing.Point(0, 434);
            this.textBox2.MaxLength = 0;
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox2.Size = new System.Drawing.Size(359, 50);
            this.textBox2.TabIndex = 1;
            this.textBox2.Click += new System.EventHandler(this.textBox2_Click);
            this.textBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.TextBox1_DragDrop);
            this.textBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.TextBox1_DragEnter);
            this.textBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            this.textBox2.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            this.textBox2.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.解析の停止ToolStripMenuItem1,
            this.toolStripSeparator1,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripSeparator2,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripSeparator3,
            this.toolStripMenuItem12,
            this.toolStripMenuItem14,
            this.toolStripSeparator4,
            this.toolStripMenuItem13,
            this.toolStripSeparator6,
            this.検索置換ToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(199, 298);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem5.Text = "全解析";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.label1_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem6.Text = "カーソル位置までを再解析";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.再解析ToolStripMenuItem2_Click);
            // 
            // 解析の停止ToolStripMenuItem1
            // 
            this.解析の停止ToolStripMenuItem1.Name = "解析の停止ToolStripMenuItem1";
            this.解析の停止ToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.解析の停止ToolStripMenuItem1.Text = "解析の停止";
            this.解析の停止ToolStripMenuItem1.Click += new System.EventHandler(this.解析の停止ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem7.Text = "( コメント）にする";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.コメント化ToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem8.Text = "( コメント）を解除";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.コメント解除ToolStripMenuItem2_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem9.Text = "切り取り　Ctrl+X";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.カットCtrlXToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem10.Text = "コピー　　Ctrl+C";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.コピーCtrlCToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem11.Text = "貼り付け   Ctrl+V";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.ペーストCtrlVToolStripMenuItem2_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem12.Text = "すべて選択 Ctrl+A";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.全選択CtrlAToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem14.Text = "サブテキスト を 切り取り";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.すべて切り取りToolStripMenuItem2_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(195, 6);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem13.Text = "戻る　 Ctrl+Z";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.戻るCtrlZToolStripMenuItem2_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(195, 6);
            // 
            // 検索置換ToolStripMenuItem1
            // 
            this.検索置換ToolStripMenuItem1.Name = "検索置換ToolStripMenuItem1";
            this.検索置換ToolStripMenuItem1.Size = new System.Drawing.Size(198, 22);
            this.検索置換ToolStripMenuItem1.Text = "検索・置換";
            this.検索置換ToolStripMenuItem1.Click += new System.EventHandler(this.検索置換ToolStripMenuItem2_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.textBox1_A);
            this.panel1.Location = new System.Drawing.Point(12, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 484);
            this.panel1.TabIndex = 9;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 431);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(359, 3);
            this.splitter2.TabIndex = 6;
            this.splitter2.TabStop = false;
            this.splitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter2_SplitterMoved);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(359, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 484);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(371, 524);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(101, 19);
            this.textBox3.TabIndex = 10;
            this.textBox3.Visible = false;
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 546);
            this.Controls.Add(this.F1TesterView);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.F1buttonA);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.F1checkBoxAuto);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NCxT for MELDAS WEDM";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.Move += new System.EventHandler(this.Form1_Move);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem フォントToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 開くToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 名前を付けて保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox F1checkBoxAuto;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.TextBox textBox1_A;
        private System.Windows.Forms.ToolTip toolTip1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button F1buttonA;
        private System.Windows.Forms.ToolStripMenuItem 表示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 語彙ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解析連結ToolStripMenuItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem oSP説明ToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem AnalysisToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 全解析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem コメント化ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem コメント解除ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem コピーCtrlCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem カットCtrlXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ペーストCtrlVToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 全選択CtrlAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 戻るCtrlZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 再解析ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem メモ帳ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 置換ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 背景を黒へToolStripMenuItem;
        public System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem testerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全体37ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全体46ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全体55ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem デフォルトToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem フリーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tester画面を前へToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.Label F1TesterView;
        private System.Windows.Forms.ToolStripMenuItem 解析の停止ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解析の停止ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 検索置換ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 検索置換ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem m02M30で分割するToolStripMenuItem;
    }
}
