namespace NCx2N
{
    public partial class Form2
    {
        /// <summary>
        /// The Tester's controls: the view on the left, the analysed text on the right, and the
        /// play strip below them. The fields are declared in Form2.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.glControl1 = new OpenTK.GLControl();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作説明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.背景色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.黒ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.青ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.灰ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.白ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.桁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.図面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dXFファイル作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.F2textBox2 = new System.Windows.Forms.TextBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.先頭行へToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最終行へToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.コピーToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.フォント変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.F2label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.fontDialog2 = new System.Windows.Forms.FontDialog();
            this.F2timer = new System.Windows.Forms.Timer(this.components);
            this.F2PlayBackButton = new System.Windows.Forms.Button();
            this.F2PlayButton = new System.Windows.Forms.Button();
            this.F2QuickPlayButton = new System.Windows.Forms.Button();
            this.F2QQuickPlayButton = new System.Windows.Forms.Button();
            this.F2StopLabel = new System.Windows.Forms.Label();
            this.F2hScrollBarV = new System.Windows.Forms.HScrollBar();
            this.F2labelX = new System.Windows.Forms.Label();
            this.F2labelY = new System.Windows.Forms.Label();
            this.F2labelZ1 = new System.Windows.Forms.Label();
            this.F2labelZ5 = new System.Windows.Forms.Label();
            this.F2labelXYZ = new System.Windows.Forms.Label();
            this.F2labelOFFSET = new System.Windows.Forms.Label();
            this.F2labelMagentaXYZmax = new System.Windows.Forms.Label();
            this.F2labelMagentaXYZmin = new System.Windows.Forms.Label();
            this.labelCursorPositionX = new System.Windows.Forms.Label();
            this.labelCursorPositionY = new System.Windows.Forms.Label();
            this.labelCursorPositionZ = new System.Windows.Forms.Label();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // glControl1
            // 
            this.glControl1.BackColor = System.Drawing.Color.Black;
            this.glControl1.Location = new System.Drawing.Point(0, 24);
            this.glControl1.Name = "glControl1";
            this.glControl1.Size = new System.Drawing.Size(500, 500);
            this.glControl1.TabIndex = 0;
            this.glControl1.VSync = false;
            this.glControl1.Paint += new System.Windows.Forms.PaintEventHandler(this.GlControl1_Paint);
            this.glControl1.DoubleClick += new System.EventHandler(this.GlControl1_DoubleClick);
            this.glControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GlControl1_KeyDown);
            this.glControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GlControl1_KeyUp);
            this.glControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GlControl1_MouseDown);
            this.glControl1.MouseEnter += new System.EventHandler(this.GlControl1_MouseEnter);
            this.glControl1.MouseLeave += new System.EventHandler(this.GlControl1_MouseLeave);
            this.glControl1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GlControl1_MouseMove);
            this.glControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GlControl1_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.設定ToolStripMenuItem,
            this.操作説明ToolStripMenuItem,
            this.背景色ToolStripMenuItem,
            this.桁ToolStripMenuItem,
            this.図面ToolStripMenuItem,
            this.dXFファイル作成ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(734, 24);
            this.menuStrip1.TabIndex = 1;
            // 
            // 設定ToolStripMenuItem
            // 
            this.設定ToolStripMenuItem.Name = "設定ToolStripMenuItem";
            this.設定ToolStripMenuItem.Text = "設定";
            this.設定ToolStripMenuItem.Click += new System.EventHandler(this.設定ToolStripMenuItem_Click);
            // 
            // 操作説明ToolStripMenuItem
            // 
            this.操作説明ToolStripMenuItem.Name = "操作説明ToolStripMenuItem";
            this.操作説明ToolStripMenuItem.Text = "操作説明";
            this.操作説明ToolStripMenuItem.Click += new System.EventHandler(this.操作説明ToolStripMenuItem_Click);
            // 
            // 背景色ToolStripMenuItem
            // 
            this.背景色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.黒ToolStripMenuItem,
            this.青ToolStripMenuItem,
            this.灰ToolStripMenuItem,
            this.白ToolStripMenuItem});
            this.背景色ToolStripMenuItem.Name = "背景色ToolStripMenuItem";
            this.背景色ToolStripMenuItem.Text = "背景(黒)";
            // 
            // 黒ToolStripMenuItem
            // 
            this.黒ToolStripMenuItem.Name = "黒ToolStripMenuItem";
            this.黒ToolStripMenuItem.Text = "黒";
            this.黒ToolStripMenuItem.Click += new System.EventHandler(this.黒ToolStripMenuItem_Click);
            // 
            // 青ToolStripMenuItem
            // 
            this.青ToolStripMenuItem.Name = "青ToolStripMenuItem";
            this.青ToolStripMenuItem.Text = "青";
            this.青ToolStripMenuItem.Click += new System.EventHandler(this.青ToolStripMenuItem_Click);
            // 
            // 灰ToolStripMenuItem
            // 
            this.灰ToolStripMenuItem.Name = "灰ToolStripMenuItem";
            this.灰ToolStripMenuItem.Text = "灰";
            this.灰ToolStripMenuItem.Click += new System.EventHandler(this.灰ToolStripMenuItem_Click);
            // 
            // 白ToolStripMenuItem
            // 
            this.白ToolStripMenuItem.Name = "白ToolStripMenuItem";
            this.白ToolStripMenuItem.Text = "白";
            this.白ToolStripMenuItem.Click += new System.EventHandler(this.白ToolStripMenuItem_Click);
            // 
            // 桁ToolStripMenuItem
            // 
            this.桁ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.桁ToolStripMenuItem.Name = "桁ToolStripMenuItem";
            this.桁ToolStripMenuItem.Text = "0.000";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "0.0";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Text = "0.00";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Text = "0.000";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Text = "0.0000";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "0.00000";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // 図面ToolStripMenuItem
            // 
            this.図面ToolStripMenuItem.Name = "図面ToolStripMenuItem";
            this.図面ToolStripMenuItem.Text = "図面";
            this.図面ToolStripMenuItem.Click += new System.EventHandler(this.図面ToolStripMenuItem_Click);
            // 
            // dXFファイル作成ToolStripMenuItem
            // 
            this.dXFファイル作成ToolStripMenuItem.Name = "dXFファイル作成ToolStripMenuItem";
            this.dXFファイル作成ToolStripMenuItem.Text = "DXFファイル作成";
            this.dXFファイル作成ToolStripMenuItem.Click += new System.EventHandler(this.dXFファイル作成ToolStripMenuItem_Click);
            // 
            // F2textBox2
            // 
            this.F2textBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.F2textBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.F2textBox2.HideSelection = false;
            this.F2textBox2.Location = new System.Drawing.Point(504, 24);
            this.F2textBox2.Multiline = true;
            this.F2textBox2.Name = "F2textBox2";
            this.F2textBox2.ReadOnly = true;
            this.F2textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.F2textBox2.Size = new System.Drawing.Size(230, 500);
            this.F2textBox2.TabIndex = 2;
            this.F2textBox2.WordWrap = false;
            this.F2textBox2.Click += new System.EventHandler(this.Form2_GetLine);
            this.F2textBox2.TextChanged += new System.EventHandler(this.F2textBox2_TextChanged);
            this.F2textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2textBox2_KeyUp);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.先頭行へToolStripMenuItem,
            this.最終行へToolStripMenuItem,
            this.toolStripMenuItem1,
            this.コピーToolStripMenuItem,
            this.全選択ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.フォント変更ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // 先頭行へToolStripMenuItem
            // 
            this.先頭行へToolStripMenuItem.Name = "先頭行へToolStripMenuItem";
            this.先頭行へToolStripMenuItem.Text = "先頭行へ";
            this.先頭行へToolStripMenuItem.Click += new System.EventHandler(this.先頭行へToolStripMenuItem_Click);
            // 
            // 最終行へToolStripMenuItem
            // 
            this.最終行へToolStripMenuItem.Name = "最終行へToolStripMenuItem";
            this.最終行へToolStripMenuItem.Text = "最終行へ";
            this.最終行へToolStripMenuItem.Click += new System.EventHandler(this.F2label2_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // コピーToolStripMenuItem
            // 
            this.コピーToolStripMenuItem.Name = "コピーToolStripMenuItem";
            this.コピーToolStripMenuItem.Text = "コピー";
            this.コピーToolStripMenuItem.Click += new System.EventHandler(this.コピーToolStripMenuItem_Click);
            // 
            // 全選択ToolStripMenuItem
            // 
            this.全選択ToolStripMenuItem.Name = "全選択ToolStripMenuItem";
            this.全選択ToolStripMenuItem.Text = "全選択";
            this.全選択ToolStripMenuItem.Click += new System.EventHandler(this.全選択ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // フォント変更ToolStripMenuItem
            // 
            this.フォント変更ToolStripMenuItem.Name = "フォント変更ToolStripMenuItem";
            this.フォント変更ToolStripMenuItem.Text = "フォント変更";
            this.フォント変更ToolStripMenuItem.Click += new System.EventHandler(this.フォント変更ToolStripMenuItem_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(500, 24);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(4, 500);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.F2labelXYZ);
            this.panel1.Controls.Add(this.labelCursorPositionX);
            this.panel1.Controls.Add(this.labelCursorPositionY);
            this.panel1.Controls.Add(this.labelCursorPositionZ);
            this.panel1.Controls.Add(this.F2hScrollBarV);
            this.panel1.Controls.Add(this.F2PlayBackButton);
            this.panel1.Controls.Add(this.F2PlayButton);
            this.panel1.Controls.Add(this.F2StopLabel);
            this.panel1.Controls.Add(this.F2QuickPlayButton);
            this.panel1.Controls.Add(this.F2QQuickPlayButton);
            this.panel1.Controls.Add(this.F2label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 524);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 22);
            this.panel1.TabIndex = 4;
            // 
            // F2labelXYZ
            // 
            this.F2labelXYZ.AutoSize = true;
            this.F2labelXYZ.ForeColor = System.Drawing.Color.Gray;
            this.F2labelXYZ.Location = new System.Drawing.Point(4, 5);
            this.F2labelXYZ.Name = "F2labelXYZ";
            this.F2labelXYZ.Text = "XYZ";
            // 
            // labelCursorPositionX
            // 
            this.labelCursorPositionX.AutoSize = true;
            this.labelCursorPositionX.Location = new System.Drawing.Point(36, 5);
            this.labelCursorPositionX.Name = "labelCursorPositionX";
            this.labelCursorPositionX.Text = "X: -------  ";
            // 
            // labelCursorPositionY
            // 
            this.labelCursorPositionY.AutoSize = true;
            this.labelCursorPositionY.Location = new System.Drawing.Point(124, 5);
            this.labelCursorPositionY.Name = "labelCursorPositionY";
            this.labelCursorPositionY.Text = "Y: -------  ";
            // 
            // labelCursorPositionZ
            // 
            this.labelCursorPositionZ.AutoSize = true;
            this.labelCursorPositionZ.Location = new System.Drawing.Point(212, 5);
            this.labelCursorPositionZ.Name = "labelCursorPositionZ";
            this.labelCursorPositionZ.Text = "Z: -------  ";
            // 
            // F2hScrollBarV
            // 
            this.F2hScrollBarV.LargeChange = 1;
            this.F2hScrollBarV.Location = new System.Drawing.Point(341, 3);
            this.F2hScrollBarV.Maximum = 300;
            this.F2hScrollBarV.Minimum = 1;
            this.F2hScrollBarV.Name = "F2hScrollBarV";
            this.F2hScrollBarV.Size = new System.Drawing.Size(80, 16);
            this.F2hScrollBarV.TabIndex = 5;
            this.toolTip2.SetToolTip(this.F2hScrollBarV, "再生の間隔 (ms)");
            this.F2hScrollBarV.Value = 50;
            this.F2hScrollBarV.ValueChanged += new System.EventHandler(this.F2hScrollBarV_ValueChanged);
            this.F2hScrollBarV.KeyUp += new System.Windows.Forms.KeyEventHandler(this.F2hScrollBarV_KeyUp);
            // 
            // F2PlayBackButton
            // 
            this.F2PlayBackButton.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.F2PlayBackButton.Location = new System.Drawing.Point(424, 1);
            this.F2PlayBackButton.Margin = new System.Windows.Forms.Padding(0);
            this.F2PlayBackButton.Name = "F2PlayBackButton";
            this.F2PlayBackButton.Size = new System.Drawing.Size(20, 20);
            this.F2PlayBackButton.TabIndex = 6;
            this.F2PlayBackButton.Text = "◀";
            this.toolTip2.SetToolTip(this.F2PlayBackButton, "逆再生");
            this.F2PlayBackButton.Click += new System.EventHandler(this.F2PlayBackButton_Click);
            // 
            // F2PlayButton
            // 
            this.F2PlayButton.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.F2PlayButton.Location = new System.Drawing.Point(444, 1);
            this.F2PlayButton.Margin = new System.Windows.Forms.Padding(0);
            this.F2PlayButton.Name = "F2PlayButton";
            this.F2PlayButton.Size = new System.Drawing.Size(20, 20);
            this.F2PlayButton.TabIndex = 6;
            this.F2PlayButton.Text = "▶";
            this.toolTip2.SetToolTip(this.F2PlayButton, "再生");
            this.F2PlayButton.Click += new System.EventHandler(this.F2PlayButton_Click);
            // 
            // F2QuickPlayButton
            // 
            this.F2QuickPlayButton.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.F2QuickPlayButton.Location = new System.Drawing.Point(464, 1);
            this.F2QuickPlayButton.Margin = new System.Windows.Forms.Padding(0);
            this.F2QuickPlayButton.Name = "F2QuickPlayButton";
            this.F2QuickPlayButton.Size = new System.Drawing.Size(20, 20);
            this.F2QuickPlayButton.TabIndex = 6;
            this.F2QuickPlayButton.Text = "≫";
            this.toolTip2.SetToolTip(this.F2QuickPlayButton, "早送り (10行)");
            this.F2QuickPlayButton.Click += new System.EventHandler(this.F2QuickPlayButton_Click);
            // 
            // F2QQuickPlayButton
            // 
            this.F2QQuickPlayButton.Font = new System.Drawing.Font("MS UI Gothic", 7F);
            this.F2QQuickPlayButton.Location = new System.Drawing.Point(484, 1);
            this.F2QQuickPlayButton.Margin = new System.Windows.Forms.Padding(0);
            this.F2QQuickPlayButton.Name = "F2QQuickPlayButton";
            this.F2QQuickPlayButton.Size = new System.Drawing.Size(20, 20);
            this.F2QQuickPlayButton.TabIndex = 6;
            this.F2QQuickPlayButton.Text = "⋙";
            this.toolTip2.SetToolTip(this.F2QQuickPlayButton, "早送り (100行)");
            this.F2QQuickPlayButton.Click += new System.EventHandler(this.F2QQuickPlayButton_Click);
            // 
            // F2StopLabel
            // 
            this.F2StopLabel.BackColor = System.Drawing.Color.OrangeRed;
            this.F2StopLabel.ForeColor = System.Drawing.Color.White;
            this.F2StopLabel.Location = new System.Drawing.Point(444, 3);
            this.F2StopLabel.Name = "F2StopLabel";
            this.F2StopLabel.Size = new System.Drawing.Size(40, 16);
            this.F2StopLabel.Text = "停止";
            this.F2StopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.F2StopLabel.Visible = false;
            this.F2StopLabel.Click += new System.EventHandler(this.F2StopLabel_Click);
            // 
            // F2label2
            // 
            this.F2label2.AutoSize = true;
            this.F2label2.Location = new System.Drawing.Point(512, 5);
            this.F2label2.Name = "F2label2";
            this.F2label2.Text = "0 行";
            this.toolTip2.SetToolTip(this.F2label2, "最終行へ");
            this.F2label2.Click += new System.EventHandler(this.F2label2_Click);
            // 
            // F2labelX
            // 
            this.F2labelX.AutoSize = true;
            this.F2labelX.BackColor = System.Drawing.Color.Black;
            this.F2labelX.ForeColor = System.Drawing.Color.Orange;
            this.F2labelX.Location = new System.Drawing.Point(4, 28);
            this.F2labelX.Name = "F2labelX";
            this.F2labelX.Text = "X";
            // 
            // F2labelY
            // 
            this.F2labelY.AutoSize = true;
            this.F2labelY.BackColor = System.Drawing.Color.Black;
            this.F2labelY.ForeColor = System.Drawing.Color.Orange;
            this.F2labelY.Location = new System.Drawing.Point(4, 44);
            this.F2labelY.Name = "F2labelY";
            this.F2labelY.Text = "Y";
            // 
            // F2labelZ1
            // 
            this.F2labelZ1.AutoSize = true;
            this.F2labelZ1.BackColor = System.Drawing.Color.Black;
            this.F2labelZ1.ForeColor = System.Drawing.Color.Orange;
            this.F2labelZ1.Location = new System.Drawing.Point(4, 60);
            this.F2labelZ1.Name = "F2labelZ1";
            this.F2labelZ1.Text = "Z1";
            this.F2labelZ1.Click += new System.EventHandler(this.F2labelZ1_Click);
            // 
            // F2labelZ5
            // 
            this.F2labelZ5.AutoSize = true;
            this.F2labelZ5.BackColor = System.Drawing.Color.Black;
            this.F2labelZ5.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.F2labelZ5.Location = new System.Drawing.Point(4, 76);
            this.F2labelZ5.Name = "F2labelZ5";
            this.F2labelZ5.Text = "Z5";
            // 
            // F2labelOFFSET
            // 
            this.F2labelOFFSET.AutoSize = true;
            this.F2labelOFFSET.BackColor = System.Drawing.Color.Black;
            this.F2labelOFFSET.ForeColor = System.Drawing.Color.Olive;
            this.F2labelOFFSET.Location = new System.Drawing.Point(4, 92);
            this.F2labelOFFSET.Name = "F2labelOFFSET";
            this.F2labelOFFSET.Text = "H";
            this.F2labelOFFSET.Click += new System.EventHandler(this.F2labelOFFSET_Click);
            // 
            // F2labelMagentaXYZmax
            // 
            this.F2labelMagentaXYZmax.AutoSize = true;
            this.F2labelMagentaXYZmax.BackColor = System.Drawing.Color.Black;
            this.F2labelMagentaXYZmax.ForeColor = System.Drawing.Color.Magenta;
            this.F2labelMagentaXYZmax.Location = new System.Drawing.Point(4, 108);
            this.F2labelMagentaXYZmax.Name = "F2labelMagentaXYZmax";
            this.F2labelMagentaXYZmax.Text = "MAX";
            this.F2labelMagentaXYZmax.Visible = false;
            this.F2labelMagentaXYZmax.Click += new System.EventHandler(this.F2labelMagentaXYZmax_Click);
            // 
            // F2labelMagentaXYZmin
            // 
            this.F2labelMagentaXYZmin.AutoSize = true;
            this.F2labelMagentaXYZmin.BackColor = System.Drawing.Color.Black;
            this.F2labelMagentaXYZmin.ForeColor = System.Drawing.Color.Magenta;
            this.F2labelMagentaXYZmin.Location = new System.Drawing.Point(4, 124);
            this.F2labelMagentaXYZmin.Name = "F2labelMagentaXYZmin";
            this.F2labelMagentaXYZmin.Text = "MIN";
            this.F2labelMagentaXYZmin.Visible = false;
            // 
            // F2timer
            // 
            this.F2timer.Interval = 50;
            this.F2timer.Tick += new System.EventHandler(this.F2timer_Tick);
            // 
            // Form2
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(734, 546);
            this.Controls.Add(this.F2labelX);
            this.Controls.Add(this.F2labelY);
            this.Controls.Add(this.F2labelZ1);
            this.Controls.Add(this.F2labelZ5);
            this.Controls.Add(this.F2labelOFFSET);
            this.Controls.Add(this.F2labelMagentaXYZmax);
            this.Controls.Add(this.F2labelMagentaXYZmin);
            this.Controls.Add(this.glControl1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.F2textBox2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tester";
            this.Activated += new System.EventHandler(this.Form2_Activated);
            this.Deactivate += new System.EventHandler(this.Form2_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.SizeChanged += new System.EventHandler(this.Form2_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form2_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form2_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form2_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
