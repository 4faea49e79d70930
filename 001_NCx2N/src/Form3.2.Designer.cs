using System;
using System.Drawing;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.F3tabControl = new System.Windows.Forms.TabControl();
            this.Tab01 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.F3hScrollBarV = new System.Windows.Forms.HScrollBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.F3CB_MaxMin = new System.Windows.Forms.CheckBox();
            this.F3CB_ORIGN = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.F3buttonRE = new System.Windows.Forms.Button();
            this.F3tabControlStock = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.F3_TB_PZ = new System.Windows.Forms.TextBox();
            this.labelMAX = new System.Windows.Forms.Label();
            this.F3_TB_PY = new System.Windows.Forms.TextBox();
            this.F3labelNY = new System.Windows.Forms.Label();
            this.F3_TB_NZ = new System.Windows.Forms.TextBox();
            this.F3labelNX = new System.Windows.Forms.Label();
            this.F3_TB_NY = new System.Windows.Forms.TextBox();
            this.F3labelPY = new System.Windows.Forms.Label();
            this.F3_TB_PX = new System.Windows.Forms.TextBox();
            this.F3labelPX = new System.Windows.Forms.Label();
            this.F3labelPZ = new System.Windows.Forms.Label();
            this.labelMIN = new System.Windows.Forms.Label();
            this.F3_TB_NX = new System.Windows.Forms.TextBox();
            this.F3labelNZ = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.F3_TB_SZ = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.F3_TB_SY = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.F3_TB_CZ = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.F3_TB_CY = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.F3_TB_SX = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.F3_TB_CX = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.F3_TB_SZ2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.F3_TB_SY2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.F3_TB_PZ2 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.F3_TB_PY2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.F3_TB_SX2 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.F3_TB_PX2 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.F3labelFit = new System.Windows.Forms.CheckBox();
            this.F3RB_Box = new System.Windows.Forms.RadioButton();
            this.F3RB_Non = new System.Windows.Forms.RadioButton();
            this.F3RB_Ball = new System.Windows.Forms.RadioButton();
            this.F3RB_Cylinder = new System.Windows.Forms.RadioButton();
            this.Tab02 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.F3labelOriginComment = new System.Windows.Forms.Label();
            this.F3labelOriginName = new System.Windows.Forms.Label();
            this.F3tB_OrZ1 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY1 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX1 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH1 = new System.Windows.Forms.TextBox();
            this.Tab03 = new System.Windows.Forms.TabPage();
            this.F3labelOffsetInfo = new System.Windows.Forms.Label();
            this.F3labelOffsetName = new System.Windows.Forms.Label();
            this.F3_TB_ODname12 = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname11 = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname10 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD12C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD11C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD10C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname09 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD09C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname08 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD08C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname07 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD07C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname06 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD06C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname05 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD05C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname04 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD04C = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname03 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD03C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD12A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD11A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD10A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD09A = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname02 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD08A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD07A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD02C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD06A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD05A = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname01 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD04A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD03A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD01C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD02A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD01A = new System.Windows.Forms.TextBox();
            this.Tab05 = new System.Windows.Forms.TabPage();
            this.label29 = new System.Windows.Forms.Label();
            this.F3_reset = new System.Windows.Forms.Button();
            this.F3_DxfOriginName = new System.Windows.Forms.GroupBox();
            this.F3_OriginLayerXY = new System.Windows.Forms.Label();
            this.F3_OriginLayerName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.F3DxfShift = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.F3radioG19 = new System.Windows.Forms.RadioButton();
            this.F3radioG18 = new System.Windows.Forms.RadioButton();
            this.F3radioG17 = new System.Windows.Forms.RadioButton();
            this.F3DxfShiftButton = new System.Windows.Forms.Button();
            this.F3_Dxf_X = new System.Windows.Forms.TextBox();
            this.F3_Dxf_Z = new System.Windows.Forms.TextBox();
            this.F3MovelLabelZ = new System.Windows.Forms.Label();
            this.F3MovelLabelX = new System.Windows.Forms.Label();
            this.F3_Dxf_Y = new System.Windows.Forms.TextBox();
            this.F3MovelLabelY = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.F3_DxfName = new System.Windows.Forms.Label();
            this.F3DxfErase = new System.Windows.Forms.Button();
            this.F3DxfOpen = new System.Windows.Forms.Button();
            this.Tab04 = new System.Windows.Forms.TabPage();
            this.F3labelInfo = new System.Windows.Forms.Label();
            this.Tab06 = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.F3DxMkReset = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox35 = new System.Windows.Forms.GroupBox();
            this.F3DxMkL_XY = new System.Windows.Forms.Label();
            this.F3DxMkL_Z = new System.Windows.Forms.Label();
            this.F3DxMkG00Z_Layer = new System.Windows.Forms.TextBox();
            this.F3DxMkG01Z_Layer = new System.Windows.Forms.TextBox();
            this.F3DxMkCheckBox_Z_Layer = new System.Windows.Forms.CheckBox();
            this.F3DxMkCheckBox_G00_Layer = new System.Windows.Forms.CheckBox();
            this.label85 = new System.Windows.Forms.Label();
            this.F3DxMkG00XY_Layer = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.F3DxMkG01XY_Layer = new System.Windows.Forms.TextBox();
            this.groupBox34 = new System.Windows.Forms.GroupBox();
            this.F3DxMkORIGIN_Layer = new System.Windows.Forms.TextBox();
            this.F3DxMkLabelCircle = new System.Windows.Forms.Label();
            this.F3DxMkcheckBox_ORIGIN_Layer = new System.Windows.Forms.CheckBox();
            this.F3DxMkORIGIN_circle = new System.Windows.Forms.TextBox();
            this.F3DxMkSave = new System.Windows.Forms.Button();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.F3tabControl.SuspendLayout();
            this.Tab01.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.F3tabControlStock.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.Tab02.SuspendLayout();
            this.Tab03.SuspendLayout();
            this.Tab05.SuspendLayout();
            this.F3_DxfOriginName.SuspendLayout();
            this.F3DxfShift.SuspendLayout();
            this.Tab04.SuspendLayout();
            this.Tab06.SuspendLayout();
            this.groupBox35.SuspendLayout();
            this.groupBox34.SuspendLayout();
            this.SuspendLayout();
            // 
            // F3tabControl
            // 
            this.F3tabControl.Controls.Add(this.Tab01);
            this.F3tabControl.Controls.Add(this.Tab02);
            this.F3tabControl.Controls.Add(this.Tab03);
            this.F3tabControl.Controls.Add(this.Tab05);
            this.F3tabControl.Controls.Add(this.Tab04);
            this.F3tabControl.Controls.Add(this.Tab06);
            this.F3tabControl.Location = new System.Drawing.Point(12, 12);
            this.F3tabControl.Name = "F3tabControl";
            this.F3tabControl.SelectedIndex = 0;
            this.F3tabControl.Size = new System.Drawing.Size(260, 337);
            this.F3tabControl.TabIndex = 0;
            // 
            // Tab01
            // 
            this.Tab01.Controls.Add(this.label3);
            this.Tab01.Controls.Add(this.label2);
            this.Tab01.Controls.Add(this.label1);
            this.Tab01.Controls.Add(this.F3hScrollBarV);
            this.Tab01.Controls.Add(this.groupBox2);
            this.Tab01.Controls.Add(this.groupBox1);
            this.Tab01.Location = new System.Drawing.Point(4, 22);
            this.Tab01.Name = "Tab01";
            this.Tab01.Padding = new System.Windows.Forms.Padding(3);
            this.Tab01.Size = new System.Drawing.Size(252, 311);
            this.Tab01.TabIndex = 0;
            this.Tab01.Text = "描画";
            this.Tab01.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 278);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "遅";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 278);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "速";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "描画アニメーション速度";
            // 
            // F3hScrollBarV
            // 
            this.F3hScrollBarV.LargeChange = 1;
            this.F3hScrollBarV.Location = new System.Drawing.Point(37, 273);
            this.F3hScrollBarV.Maximum = 300;
            this.F3hScrollBarV.Minimum = 1;
            this.F3hScrollBarV.Name = "F3hScrollBarV";
            this.F3hScrollBarV.Size = new System.Drawing.Size(177, 21);
            this.F3hScrollBarV.TabIndex = 1;
            this.F3hScrollBarV.Value = 50;
            this.F3hScrollBarV.ValueChanged += new System.EventHandler(this.F3hScrollBarV_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.F3CB_MaxMin);
            this.groupBox2.Controls.Add(this.F3CB_ORIGN);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 43);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表示/非表示";
            // 
            // F3CB_MaxMin
            // 
            this.F3CB_MaxMin.AutoSize = true;
            this.F3CB_MaxMin.Checked = true;
            this.F3CB_MaxMin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CB_MaxMin.ForeColor = System.Drawing.Color.DarkRed;
            this.F3CB_MaxMin.Location = new System.Drawing.Point(72, 18);
            this.F3CB_MaxMin.Name = "F3CB_MaxMin";
            this.F3CB_MaxMin.Size = new System.Drawing.Size(102, 16);
            this.F3CB_MaxMin.TabIndex = 1;
            this.F3CB_MaxMin.Text = "最大値・最小値";
            this.F3CB_MaxMin.UseVisualStyleBackColor = true;
            this.F3CB_MaxMin.CheckedChanged += new System.EventHandler(this.F3CB_MaxMin_CheckedChanged);
            // 
            // F3CB_ORIGN
            // 
            this.F3CB_ORIGN.AutoSize = true;
            this.F3CB_ORIGN.Checked = true;
            this.F3CB_ORIGN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CB_ORIGN.Location = new System.Drawing.Point(6, 18);
            this.F3CB_ORIGN.Name = "F3CB_ORIGN";
            this.F3CB_ORIGN.Size = new System.Drawing.Size(48, 16);
            this.F3CB_ORIGN.TabIndex = 4;
            this.F3CB_ORIGN.Text = "原点";
            this.F3CB_ORIGN.UseVisualStyleBackColor = true;
            this.F3CB_ORIGN.CheckedChanged += new System.EventHandler(this.F3CB_ORIGN_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.F3buttonRE);
            this.groupBox1.Controls.Add(this.F3tabControlStock);
            this.groupBox1.Controls.Add(this.F3labelFit);
            this.groupBox1.Controls.Add(this.F3RB_Box);
            this.groupBox1.Controls.Add(this.F3RB_Non);
            this.groupBox1.Controls.Add(this.F3RB_Ball);
            this.groupBox1.Controls.Add(this.F3RB_Cylinder);
            this.groupBox1.ForeColor = System.Drawing.Color.Magenta;
            this.groupBox1.Location = new System.Drawing.Point(6, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 171);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "領域枠";
            // 
            // F3buttonRE
            // 
            this.F3buttonRE.Location = new System.Drawing.Point(177, 12);
            this.F3buttonRE.Name = "F3buttonRE";
            this.F3buttonRE.Size = new System.Drawing.Size(59, 20);
            this.F3buttonRE.TabIndex = 6;
            this.F3buttonRE.Text = "リセット";
            this.F3buttonRE.UseVisualStyleBackColor = true;
            this.F3buttonRE.Click += new System.EventHandler(this.F3buttonRE_Click);
            // 
            // F3tabControlStock
            // 
            this.F3tabControlStock.Controls.Add(this.tabPage1);
            this.F3tabControlStock.Controls.Add(this.tabPage2);
            this.F3tabControlStock.Controls.Add(this.tabPage3);
            this.F3tabControlStock.Location = new System.Drawing.Point(6, 60);
            this.F3tabControlStock.Name = "F3tabControlStock";
            this.F3tabControlStock.SelectedIndex = 0;
            this.F3tabControlStock.Size = new System.Drawing.Size(229, 106);
            this.F3tabControlStock.TabIndex = 5;
            this.F3tabControlStock.SelectedIndexChanged += new System.EventHandler(this.F3tabControlStock_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.F3_TB_PZ);
            this.tabPage1.Controls.Add(this.labelMAX);
            this.tabPage1.Controls.Add(this.F3_TB_PY);
            this.tabPage1.Controls.Add(this.F3labelNY);
            this.tabPage1.Controls.Add(this.F3_TB_NZ);
            this.tabPage1.Controls.Add(this.F3labelNX);
            this.tabPage1.Controls.Add(this.F3_TB_NY);
            this.tabPage1.Controls.Add(this.F3labelPY);
            this.tabPage1.Controls.Add(this.F3_TB_PX);
            this.tabPage1.Controls.Add(this.F3labelPX);
            this.tabPage1.Controls.Add(this.F3labelPZ);
            this.tabPage1.Controls.Add(this.labelMIN);
            this.tabPage1.Controls.Add(this.F3_TB_NX);
            this.tabPage1.Controls.Add(this.F3labelNZ);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(221, 80);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "領域";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // F3_TB_PZ
            // 
            this.F3_TB_PZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PZ.Location = new System.Drawing.Point(164, 20);
            this.F3_TB_PZ.Name = "F3_TB_PZ";
            this.F3_TB_PZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PZ.TabIndex = 5;
            this.F3_TB_PZ.Text = "0";
            this.F3_TB_PZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelMAX
            // 
            this.labelMAX.AutoSize = true;
            this.labelMAX.Location = new System.Drawing.Point(16, 6);
            this.labelMAX.Name = "labelMAX";
            this.labelMAX.Size = new System.Drawing.Size(41, 12);
            this.labelMAX.TabIndex = 0;
            this.labelMAX.Text = "最大値";
            // 
            // F3_TB_PY
            // 
            this.F3_TB_PY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PY.Location = new System.Drawing.Point(91, 20);
            this.F3_TB_PY.Name = "F3_TB_PY";
            this.F3_TB_PY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PY.TabIndex = 5;
            this.F3_TB_PY.Text = "30";
            this.F3_TB_PY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNY
            // 
            this.F3labelNY.AutoSize = true;
            this.F3labelNY.Location = new System.Drawing.Point(79, 60);
            this.F3labelNY.Name = "F3labelNY";
            this.F3labelNY.Size = new System.Drawing.Size(12, 12);
            this.F3labelNY.TabIndex = 0;
            this.F3labelNY.Text = "Y";
            // 
            // F3_TB_NZ
            // 
            this.F3_TB_NZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NZ.Location = new System.Drawing.Point(164, 57);
            this.F3_TB_NZ.Name = "F3_TB_NZ";
            this.F3_TB_NZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NZ.TabIndex = 5;
            this.F3_TB_NZ.Text = "-60";
            this.F3_TB_NZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNX
            // 
            this.F3labelNX.AutoSize = true;
            this.F3labelNX.Location = new System.Drawing.Point(7, 60);
            this.F3labelNX.Name = "F3labelNX";
            this.F3labelNX.Size = new System.Drawing.Size(12, 12);
            this.F3labelNX.TabIndex = 0;
            this.F3labelNX.Text = "X";
            // 
            // F3_TB_NY
            // 
            this.F3_TB_NY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NY.Location = new System.Drawing.Point(91, 57);
            this.F3_TB_NY.Name = "F3_TB_NY";
            this.F3_TB_NY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NY.TabIndex = 5;
            this.F3_TB_NY.Text = "-30";
            this.F3_TB_NY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelPY
            // 
            this.F3labelPY.AutoSize = true;
            this.F3labelPY.Location = new System.Drawing.Point(78, 24);
            this.F3labelPY.Name = "F3labelPY";
            this.F3labelPY.Size = new System.Drawing.Size(12, 12);
            this.F3labelPY.TabIndex = 0;
            this.F3labelPY.Text = "Y";
            // 
            // F3_TB_PX
            // 
            this.F3_TB_PX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PX.Location = new System.Drawing.Point(19, 20);
            this.F3_TB_PX.Name = "F3_TB_PX";
            this.F3_TB_PX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PX.TabIndex = 4;
            this.F3_TB_PX.Text = "30";
            this.F3_TB_PX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelPX
            // 
            this.F3labelPX.AutoSize = true;
            this.F3labelPX.Location = new System.Drawing.Point(6, 24);
            this.F3labelPX.Name = "F3labelPX";
            this.F3labelPX.Size = new System.Drawing.Size(12, 12);
            this.F3labelPX.TabIndex = 0;
            this.F3labelPX.Text = "X";
            // 
            // F3labelPZ
            // 
            this.F3labelPZ.AutoSize = true;
            this.F3labelPZ.Location = new System.Drawing.Point(152, 24);
            this.F3labelPZ.Name = "F3labelPZ";
            this.F3labelPZ.Size = new System.Drawing.Size(12, 12);
            this.F3labelPZ.TabIndex = 0;
            this.F3labelPZ.Text = "Z";
            // 
            // labelMIN
            // 
            this.labelMIN.AutoSize = true;
            this.labelMIN.Location = new System.Drawing.Point(16, 43);
            this.labelMIN.Name = "labelMIN";
            this.labelMIN.Size = new System.Drawing.Size(41, 12);
            this.labelMIN.TabIndex = 0;
            this.labelMIN.Text = "最小値";
            // 
            // F3_TB_NX
            // 
            this.F3_TB_NX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NX.Location = new System.Drawing.Point(19, 57);
            this.F3_TB_NX.Name = "F3_TB_NX";
            this.F3_TB_NX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NX.TabIndex = 4;
            this.F3_TB_NX.Text = "-30";
            this.F3_TB_NX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNZ
            // 
            this.F3labelNZ.AutoSize = true;
            this.F3labelNZ.Location = new System.Drawing.Point(153, 60);
            this.F3labelNZ.Name = "F3labelNZ";
            this.F3labelNZ.Size = new System.Drawing.Size(12, 12);
            this.F3labelNZ.TabIndex = 0;
            this.F3labelNZ.Text = "Z";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.F3_TB_SZ);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.F3_TB_SY);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.F3_TB_CZ);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.F3_TB_CY);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Controls.Add(this.F3_TB_SX);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.F3_TB_CX);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(221, 80);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "サイズ-中心";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // F3_TB_SZ
            // 
            this.F3_TB_SZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SZ.Location = new System.Drawing.Point(164, 20);
            this.F3_TB_SZ.Name = "F3_TB_SZ";
            this.F3_TB_SZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SZ.TabIndex = 16;
            this.F3_TB_SZ.Text = "60";
            this.F3_TB_SZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(34, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "サイズ";
            // 
            // F3_TB_SY
            // 
            this.F3_TB_SY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SY.Location = new System.Drawing.Point(91, 20);
            this.F3_TB_SY.Name = "F3_TB_SY";
            this.F3_TB_SY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SY.TabIndex = 17;
            this.F3_TB_SY.Text = "60";
            this.F3_TB_SY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(79, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 12);
            this.label12.TabIndex = 7;
            this.label12.Text = "Y";
            // 
            // F3_TB_CZ
            // 
            this.F3_TB_CZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CZ.Location = new System.Drawing.Point(164, 57);
            this.F3_TB_CZ.Name = "F3_TB_CZ";
            this.F3_TB_CZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CZ.TabIndex = 18;
            this.F3_TB_CZ.Text = "-30";
            this.F3_TB_CZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 12);
            this.label13.TabIndex = 8;
            this.label13.Text = "X";
            // 
            // F3_TB_CY
            // 
            this.F3_TB_CY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CY.Location = new System.Drawing.Point(91, 57);
            this.F3_TB_CY.Name = "F3_TB_CY";
            this.F3_TB_CY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CY.TabIndex = 19;
            this.F3_TB_CY.Text = "0";
            this.F3_TB_CY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(78, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 12);
            this.label14.TabIndex = 9;
            this.label14.Text = "Y";
            // 
            // F3_TB_SX
            // 
            this.F3_TB_SX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SX.Location = new System.Drawing.Point(19, 20);
            this.F3_TB_SX.Name = "F3_TB_SX";
            this.F3_TB_SX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SX.TabIndex = 14;
            this.F3_TB_SX.Text = "60";
            this.F3_TB_SX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(12, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "X";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(152, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 12);
            this.label16.TabIndex = 11;
            this.label16.Text = "Z";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(16, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 12;
            this.label17.Text = "中心値";
            // 
            // F3_TB_CX
            // 
            this.F3_TB_CX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CX.Location = new System.Drawing.Point(19, 57);
            this.F3_TB_CX.Name = "F3_TB_CX";
            this.F3_TB_CX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CX.TabIndex = 15;
            this.F3_TB_CX.Text = "0";
            this.F3_TB_CX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(153, 60);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 12);
            this.label18.TabIndex = 13;
            this.label18.Text = "Z";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.F3_TB_SZ2);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.F3_TB_SY2);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.F3_TB_PZ2);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.F3_TB_PY2);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Controls.Add(this.F3_TB_SX2);
            this.tabPage3.Controls.Add(this.label23);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Controls.Add(this.label25);
            this.tabPage3.Controls.Add(this.F3_TB_PX2);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(221, 80);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "サイズ-最大";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // F3_TB_SZ2
            // 
            this.F3_TB_SZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SZ2.Location = new System.Drawing.Point(164, 20);
            this.F3_TB_SZ2.Name = "F3_TB_SZ2";
            this.F3_TB_SZ2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SZ2.TabIndex = 30;
            this.F3_TB_SZ2.Text = "60";
            this.F3_TB_SZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(34, 12);
            this.label19.TabIndex = 20;
            this.label19.Text = "サイズ";
            // 
            // F3_TB_SY2
            // 
            this.F3_TB_SY2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SY2.Location = new System.Drawing.Point(91, 20);
            this.F3_TB_SY2.Name = "F3_TB_SY2";
            this.F3_TB_SY2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SY2.TabIndex = 31;
            this.F3_TB_SY2.Text = "60";
            this.F3_TB_SY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(79, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 12);
            this.label20.TabIndex = 21;
            this.label20.Text = "Y";
            // 
            // F3_TB_PZ2
            // 
            this.F3_TB_PZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PZ2.Location = new System.Drawing.Point(164, 57);
            this.F3_TB_PZ2.Name = "F3_TB_PZ2";
            this.F3_TB_PZ2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PZ2.TabIndex = 32;
            this.F3_TB_PZ2.Text = "0";
            this.F3_TB_PZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(7, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 12);
            this.label21.TabIndex = 22;
            this.label21.Text = "X";
            // 
            // F3_TB_PY2
            // 
            this.F3_TB_PY2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PY2.Location = new System.Drawing.Point(91, 57);
            this.F3_TB_PY2.Name = "F3_TB_PY2";
            this.F3_TB_PY2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PY2.TabIndex = 33;
            this.F3_TB_PY2.Text = "30";
            this.F3_TB_PY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(78, 24);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 12);
            this.label22.TabIndex = 23;
            this.label22.Text = "Y";
            // 
            // F3_TB_SX2
            // 
            this.F3_TB_SX2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SX2.Location = new System.Drawing.Point(19, 20);
            this.F3_TB_SX2.Name = "F3_TB_SX2";
            this.F3_TB_SX2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SX2.TabIndex = 28;
            this.F3_TB_SX2.Text = "60";
            this.F3_TB_SX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(12, 12);
            this.label23.TabIndex = 24;
            this.label23.Text = "X";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(152, 24);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(12, 12);
            this.label24.TabIndex = 25;
            this.label24.Text = "Z";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 43);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 26;
            this.label25.Text = "最大値";
            // 
            // F3_TB_PX2
            // 
            this.F3_TB_PX2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PX2.Location = new System.Drawing.Point(19, 57);
            this.F3_TB_PX2.Name = "F3_TB_PX2";
            this.F3_TB_PX2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PX2.TabIndex = 29;
            this.F3_TB_PX2.Text = "30";
            this.F3_TB_PX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(153, 60);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(12, 12);
            this.label26.TabIndex = 27;
            this.label26.Text = "Z";
            // 
            // F3labelFit
            // 
            this.F3labelFit.AutoSize = true;
            this.F3labelFit.ForeColor = System.Drawing.Color.Gray;
            this.F3labelFit.Location = new System.Drawing.Point(7, 18);
            this.F3labelFit.Name = "F3labelFit";
            this.F3labelFit.Size = new System.Drawing.Size(116, 16);
            this.F3labelFit.TabIndex = 1;
            this.F3labelFit.Text = "領域 - 最大・最小";
            this.F3labelFit.UseVisualStyleBackColor = true;
            this.F3labelFit.CheckedChanged += new System.EventHandler(this.F3labelFit_CheckedChanged);
            // 
            // F3RB_Box
            // 
            this.F3RB_Box.AutoSize = true;
            this.F3RB_Box.Location = new System.Drawing.Point(55, 38);
            this.F3RB_Box.Name = "F3RB_Box";
            this.F3RB_Box.Size = new System.Drawing.Size(47, 16);
            this.F3RB_Box.TabIndex = 1;
            this.F3RB_Box.Text = "矩形";
            this.F3RB_Box.UseVisualStyleBackColor = true;
            this.F3RB_Box.Click += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // F3RB_Non
            // 
            this.F3RB_Non.AutoSize = true;
            this.F3RB_Non.Location = new System.Drawing.Point(6, 38);
            this.F3RB_Non.Name = "F3RB_Non";
            this.F3RB_Non.Size = new System.Drawing.Size(35, 16);
            this.F3RB_Non.TabIndex = 1;
            this.F3RB_Non.Text = "無";
            this.F3RB_Non.UseVisualStyleBackColor = true;
            this.F3RB_Non.Click += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // F3RB_Ball
            // 
            this.F3RB_Ball.AutoSize = true;
            this.F3RB_Ball.Location = new System.Drawing.Point(177, 38);
            this.F3RB_Ball.Name = "F3RB_Ball";
            this.F3RB_Ball.Size = new System.Drawing.Size(35, 16);
            this.F3RB_Ball.TabIndex = 1;
            this.F3RB_Ball.Text = "球";
            this.F3RB_Ball.UseVisualStyleBackColor = true;
            this.F3RB_Ball.Click += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // F3RB_Cylinder
            // 
            this.F3RB_Cylinder.AutoSize = true;
            this.F3RB_Cylinder.Checked = true;
            this.F3RB_Cylinder.Location = new System.Drawing.Point(116, 38);
            this.F3RB_Cylinder.Name = "F3RB_Cylinder";
            this.F3RB_Cylinder.Size = new System.Drawing.Size(47, 16);
            this.F3RB_Cylinder.TabIndex = 1;
            this.F3RB_Cylinder.TabStop = true;
            this.F3RB_Cylinder.Text = "円筒";
            this.F3RB_Cylinder.UseVisualStyleBackColor = true;
            this.F3RB_Cylinder.Click += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // Tab02
            // 
            this.Tab02.Controls.Add(this.label5);
            this.Tab02.Controls.Add(this.label4);
            this.Tab02.Controls.Add(this.F3labelOriginComment);
            this.Tab02.Controls.Add(this.F3labelOriginName);
            this.Tab02.Controls.Add(this.F3tB_OrZ1);
            this.Tab02.Controls.Add(this.F3tB_OrY1);
            this.Tab02.Controls.Add(this.F3tB_OrX1);
            this.Tab02.Controls.Add(this.F3tB_OrH1);
            this.Tab02.Location = new System.Drawing.Point(4, 22);
            this.Tab02.Name = "Tab02";
            this.Tab02.Padding = new System.Windows.Forms.Padding(3);
            this.Tab02.Size = new System.Drawing.Size(252, 311);
            this.Tab02.TabIndex = 1;
            this.Tab02.Text = "座標制限";
            this.Tab02.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "機械座標の上限値";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(190, 36);
            this.label4.TabIndex = 6;
            this.label4.Text = "FANUC の場合 \r\n\r\nG28指令でリファレンス点へ復帰します。";
            // 
            // F3labelOriginComment
            // 
            this.F3labelOriginComment.AutoSize = true;
            this.F3labelOriginComment.Location = new System.Drawing.Point(14, 78);
            this.F3labelOriginComment.Name = "F3labelOriginComment";
            this.F3labelOriginComment.Size = new System.Drawing.Size(137, 12);
            this.F3labelOriginComment.TabIndex = 6;
            this.F3labelOriginComment.Text = "描画は：↑この値を超えない";
            // 
            // F3labelOriginName
            // 
            this.F3labelOriginName.AutoSize = true;
            this.F3labelOriginName.Location = new System.Drawing.Point(20, 27);
            this.F3labelOriginName.Name = "F3labelOriginName";
            this.F3labelOriginName.Size = new System.Drawing.Size(202, 12);
            this.F3labelOriginName.TabIndex = 6;
            this.F3labelOriginName.Text = "　　 　　         X             Y             Z";
            // 
            // F3tB_OrZ1
            // 
            this.F3tB_OrZ1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ1.Location = new System.Drawing.Point(189, 42);
            this.F3tB_OrZ1.Name = "F3tB_OrZ1";
            this.F3tB_OrZ1.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ1.TabIndex = 5;
            this.F3tB_OrZ1.Text = "300";
            this.F3tB_OrZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumberKeyChecker);
            // 
            // F3tB_OrY1
            // 
            this.F3tB_OrY1.Enabled = false;
            this.F3tB_OrY1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY1.Location = new System.Drawing.Point(129, 42);
            this.F3tB_OrY1.Name = "F3tB_OrY1";
            this.F3tB_OrY1.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY1.TabIndex = 5;
            this.F3tB_OrY1.Text = "0";
            this.F3tB_OrY1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3tB_OrX1
            // 
            this.F3tB_OrX1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX1.Location = new System.Drawing.Point(69, 42);
            this.F3tB_OrX1.Name = "F3tB_OrX1";
            this.F3tB_OrX1.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX1.TabIndex = 5;
            this.F3tB_OrX1.Text = "400";
            this.F3tB_OrX1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3tB_OrH1
            // 
            this.F3tB_OrH1.Enabled = false;
            this.F3tB_OrH1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH1.Location = new System.Drawing.Point(14, 42);
            this.F3tB_OrH1.Name = "F3tB_OrH1";
            this.F3tB_OrH1.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH1.TabIndex = 5;
            this.F3tB_OrH1.Text = "1";
            this.F3tB_OrH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxNumberKeyChecker_PlusOnly);
            // 
            // Tab03
            // 
            this.Tab03.Controls.Add(this.F3labelOffsetInfo);
            this.Tab03.Controls.Add(this.F3labelOffsetName);
            this.Tab03.Controls.Add(this.F3_TB_ODname12);
            this.Tab03.Controls.Add(this.F3_TB_ODname11);
            this.Tab03.Controls.Add(this.F3_TB_ODname10);
            this.Tab03.Controls.Add(this.F3_TB_OD12C);
            this.Tab03.Controls.Add(this.F3_TB_OD11C);
            this.Tab03.Controls.Add(this.F3_TB_OD10C);
            this.Tab03.Controls.Add(this.F3_TB_ODname09);
            this.Tab03.Controls.Add(this.F3_TB_OD09C);
            this.Tab03.Controls.Add(this.F3_TB_ODname08);
            this.Tab03.Controls.Add(this.F3_TB_OD08C);
            this.Tab03.Controls.Add(this.F3_TB_ODname07);
            this.Tab03.Controls.Add(this.F3_TB_OD07C);
            this.Tab03.Controls.Add(this.F3_TB_ODname06);
            this.Tab03.Controls.Add(this.F3_TB_OD06C);
            this.Tab03.Controls.Add(this.F3_TB_ODname05);
            this.Tab03.Controls.Add(this.F3_TB_OD05C);
            this.Tab03.Controls.Add(this.F3_TB_ODname04);
            this.Tab03.Controls.Add(this.F3_TB_OD04C);
            this.Tab03.Controls.Add(this.F3_TB_ODname03);
            this.Tab03.Controls.Add(this.F3_TB_OD03C);
            this.Tab03.Controls.Add(this.F3_TB_OD12A);
            this.Tab03.Controls.Add(this.F3_TB_OD11A);
            this.Tab03.Controls.Add(this.F3_TB_OD10A);
            this.Tab03.Controls.Add(this.F3_TB_OD09A);
            this.Tab03.Controls.Add(this.F3_TB_ODname02);
            this.Tab03.Controls.Add(this.F3_TB_OD08A);
            this.Tab03.Controls.Add(this.F3_TB_OD07A);
            this.Tab03.Controls.Add(this.F3_TB_OD02C);
            this.Tab03.Controls.Add(this.F3_TB_OD06A);
            this.Tab03.Controls.Add(this.F3_TB_OD05A);
            this.Tab03.Controls.Add(this.F3_TB_ODname01);
            this.Tab03.Controls.Add(this.F3_TB_OD04A);
            this.Tab03.Controls.Add(this.F3_TB_OD03A);
            this.Tab03.Controls.Add(this.F3_TB_OD01C);
            this.Tab03.Controls.Add(this.F3_TB_OD02A);
            this.Tab03.Controls.Add(this.F3_TB_OD01A);
            this.Tab03.Location = new System.Drawing.Point(4, 22);
            this.Tab03.Name = "Tab03";
            this.Tab03.Size = new System.Drawing.Size(252, 311);
            this.Tab03.TabIndex = 2;
            this.Tab03.Text = "補正";
            this.Tab03.UseVisualStyleBackColor = true;
            // 
            // F3labelOffsetInfo
            // 
            this.F3labelOffsetInfo.AutoSize = true;
            this.F3labelOffsetInfo.Location = new System.Drawing.Point(48, 290);
            this.F3labelOffsetInfo.Name = "F3labelOffsetInfo";
            this.F3labelOffsetInfo.Size = new System.Drawing.Size(154, 12);
            this.F3labelOffsetInfo.TabIndex = 57;
            this.F3labelOffsetInfo.Text = "ノーズR 、仮想刃先番号（TIP）\r\n";
            // 
            // F3labelOffsetName
            // 
            this.F3labelOffsetName.AutoSize = true;
            this.F3labelOffsetName.Location = new System.Drawing.Point(42, 15);
            this.F3labelOffsetName.Name = "F3labelOffsetName";
            this.F3labelOffsetName.Size = new System.Drawing.Size(166, 12);
            this.F3labelOffsetName.TabIndex = 56;
            this.F3labelOffsetName.Text = "補正番号   　　　R  　　　　　 TIP";
            // 
            // F3_TB_ODname12
            // 
            this.F3_TB_ODname12.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname12.Location = new System.Drawing.Point(44, 259);
            this.F3_TB_ODname12.Name = "F3_TB_ODname12";
            this.F3_TB_ODname12.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname12.TabIndex = 44;
            this.F3_TB_ODname12.Text = "12";
            this.F3_TB_ODname12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname11
            // 
            this.F3_TB_ODname11.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname11.Location = new System.Drawing.Point(44, 238);
            this.F3_TB_ODname11.Name = "F3_TB_ODname11";
            this.F3_TB_ODname11.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname11.TabIndex = 45;
            this.F3_TB_ODname11.Text = "11";
            this.F3_TB_ODname11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname10
            // 
            this.F3_TB_ODname10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname10.Location = new System.Drawing.Point(44, 217);
            this.F3_TB_ODname10.Name = "F3_TB_ODname10";
            this.F3_TB_ODname10.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname10.TabIndex = 46;
            this.F3_TB_ODname10.Text = "10";
            this.F3_TB_ODname10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD12C
            // 
            this.F3_TB_OD12C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD12C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD12C.Location = new System.Drawing.Point(178, 259);
            this.F3_TB_OD12C.Name = "F3_TB_OD12C";
            this.F3_TB_OD12C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD12C.TabIndex = 33;
            this.F3_TB_OD12C.Text = "3";
            this.F3_TB_OD12C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD11C
            // 
            this.F3_TB_OD11C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD11C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD11C.Location = new System.Drawing.Point(178, 238);
            this.F3_TB_OD11C.Name = "F3_TB_OD11C";
            this.F3_TB_OD11C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD11C.TabIndex = 34;
            this.F3_TB_OD11C.Text = "3";
            this.F3_TB_OD11C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD10C
            // 
            this.F3_TB_OD10C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD10C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD10C.Location = new System.Drawing.Point(178, 217);
            this.F3_TB_OD10C.Name = "F3_TB_OD10C";
            this.F3_TB_OD10C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD10C.TabIndex = 35;
            this.F3_TB_OD10C.Text = "3";
            this.F3_TB_OD10C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname09
            // 
            this.F3_TB_ODname09.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname09.Location = new System.Drawing.Point(44, 196);
            this.F3_TB_ODname09.Name = "F3_TB_ODname09";
            this.F3_TB_ODname09.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname09.TabIndex = 50;
            this.F3_TB_ODname09.Text = "09";
            this.F3_TB_ODname09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD09C
            // 
            this.F3_TB_OD09C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD09C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD09C.Location = new System.Drawing.Point(178, 196);
            this.F3_TB_OD09C.Name = "F3_TB_OD09C";
            this.F3_TB_OD09C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD09C.TabIndex = 36;
            this.F3_TB_OD09C.Text = "3";
            this.F3_TB_OD09C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname08
            // 
            this.F3_TB_ODname08.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname08.Location = new System.Drawing.Point(44, 175);
            this.F3_TB_ODname08.Name = "F3_TB_ODname08";
            this.F3_TB_ODname08.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname08.TabIndex = 51;
            this.F3_TB_ODname08.Text = "08";
            this.F3_TB_ODname08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD08C
            // 
            this.F3_TB_OD08C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD08C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD08C.Location = new System.Drawing.Point(178, 175);
            this.F3_TB_OD08C.Name = "F3_TB_OD08C";
            this.F3_TB_OD08C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD08C.TabIndex = 39;
            this.F3_TB_OD08C.Text = "3";
            this.F3_TB_OD08C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname07
            // 
            this.F3_TB_ODname07.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname07.Location = new System.Drawing.Point(44, 154);
            this.F3_TB_ODname07.Name = "F3_TB_ODname07";
            this.F3_TB_ODname07.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname07.TabIndex = 53;
            this.F3_TB_ODname07.Text = "07";
            this.F3_TB_ODname07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD07C
            // 
            this.F3_TB_OD07C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD07C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD07C.Location = new System.Drawing.Point(178, 154);
            this.F3_TB_OD07C.Name = "F3_TB_OD07C";
            this.F3_TB_OD07C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD07C.TabIndex = 37;
            this.F3_TB_OD07C.Text = "3";
            this.F3_TB_OD07C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname06
            // 
            this.F3_TB_ODname06.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname06.Location = new System.Drawing.Point(44, 133);
            this.F3_TB_ODname06.Name = "F3_TB_ODname06";
            this.F3_TB_ODname06.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname06.TabIndex = 49;
            this.F3_TB_ODname06.Text = "06";
            this.F3_TB_ODname06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD06C
            // 
            this.F3_TB_OD06C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD06C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD06C.Location = new System.Drawing.Point(178, 133);
            this.F3_TB_OD06C.Name = "F3_TB_OD06C";
            this.F3_TB_OD06C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD06C.TabIndex = 38;
            this.F3_TB_OD06C.Text = "3";
            this.F3_TB_OD06C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname05
            // 
            this.F3_TB_ODname05.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname05.Location = new System.Drawing.Point(44, 112);
            this.F3_TB_ODname05.Name = "F3_TB_ODname05";
            this.F3_TB_ODname05.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname05.TabIndex = 55;
            this.F3_TB_ODname05.Text = "05";
            this.F3_TB_ODname05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD05C
            // 
            this.F3_TB_OD05C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD05C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD05C.Location = new System.Drawing.Point(178, 112);
            this.F3_TB_OD05C.Name = "F3_TB_OD05C";
            this.F3_TB_OD05C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD05C.TabIndex = 42;
            this.F3_TB_OD05C.Text = "3";
            this.F3_TB_OD05C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname04
            // 
            this.F3_TB_ODname04.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname04.Location = new System.Drawing.Point(44, 91);
            this.F3_TB_ODname04.Name = "F3_TB_ODname04";
            this.F3_TB_ODname04.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname04.TabIndex = 52;
            this.F3_TB_ODname04.Text = "04";
            this.F3_TB_ODname04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD04C
            // 
            this.F3_TB_OD04C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD04C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD04C.Location = new System.Drawing.Point(178, 91);
            this.F3_TB_OD04C.Name = "F3_TB_OD04C";
            this.F3_TB_OD04C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD04C.TabIndex = 8;
            this.F3_TB_OD04C.Text = "3";
            this.F3_TB_OD04C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname03
            // 
            this.F3_TB_ODname03.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname03.Location = new System.Drawing.Point(44, 70);
            this.F3_TB_ODname03.Name = "F3_TB_ODname03";
            this.F3_TB_ODname03.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname03.TabIndex = 48;
            this.F3_TB_ODname03.Text = "03";
            this.F3_TB_ODname03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD03C
            // 
            this.F3_TB_OD03C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD03C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD03C.Location = new System.Drawing.Point(178, 70);
            this.F3_TB_OD03C.Name = "F3_TB_OD03C";
            this.F3_TB_OD03C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD03C.TabIndex = 11;
            this.F3_TB_OD03C.Text = "3";
            this.F3_TB_OD03C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD12A
            // 
            this.F3_TB_OD12A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD12A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD12A.Location = new System.Drawing.Point(101, 259);
            this.F3_TB_OD12A.Name = "F3_TB_OD12A";
            this.F3_TB_OD12A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD12A.TabIndex = 12;
            this.F3_TB_OD12A.Text = "0.4";
            this.F3_TB_OD12A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD11A
            // 
            this.F3_TB_OD11A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD11A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD11A.Location = new System.Drawing.Point(101, 238);
            this.F3_TB_OD11A.Name = "F3_TB_OD11A";
            this.F3_TB_OD11A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD11A.TabIndex = 13;
            this.F3_TB_OD11A.Text = "0.4";
            this.F3_TB_OD11A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD10A
            // 
            this.F3_TB_OD10A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD10A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD10A.Location = new System.Drawing.Point(101, 217);
            this.F3_TB_OD10A.Name = "F3_TB_OD10A";
            this.F3_TB_OD10A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD10A.TabIndex = 14;
            this.F3_TB_OD10A.Text = "0.4";
            this.F3_TB_OD10A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD09A
            // 
            this.F3_TB_OD09A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD09A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD09A.Location = new System.Drawing.Point(101, 196);
            this.F3_TB_OD09A.Name = "F3_TB_OD09A";
            this.F3_TB_OD09A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD09A.TabIndex = 16;
            this.F3_TB_OD09A.Text = "0.4";
            this.F3_TB_OD09A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname02
            // 
            this.F3_TB_ODname02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname02.Location = new System.Drawing.Point(44, 49);
            this.F3_TB_ODname02.Name = "F3_TB_ODname02";
            this.F3_TB_ODname02.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname02.TabIndex = 54;
            this.F3_TB_ODname02.Text = "02";
            this.F3_TB_ODname02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD08A
            // 
            this.F3_TB_OD08A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD08A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD08A.Location = new System.Drawing.Point(101, 175);
            this.F3_TB_OD08A.Name = "F3_TB_OD08A";
            this.F3_TB_OD08A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD08A.TabIndex = 17;
            this.F3_TB_OD08A.Text = "0.4";
            this.F3_TB_OD08A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD07A
            // 
            this.F3_TB_OD07A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD07A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD07A.Location = new System.Drawing.Point(101, 154);
            this.F3_TB_OD07A.Name = "F3_TB_OD07A";
            this.F3_TB_OD07A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD07A.TabIndex = 29;
            this.F3_TB_OD07A.Text = "0.4";
            this.F3_TB_OD07A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD02C
            // 
            this.F3_TB_OD02C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD02C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD02C.Location = new System.Drawing.Point(178, 49);
            this.F3_TB_OD02C.Name = "F3_TB_OD02C";
            this.F3_TB_OD02C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD02C.TabIndex = 20;
            this.F3_TB_OD02C.Text = "3";
            this.F3_TB_OD02C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD06A
            // 
            this.F3_TB_OD06A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD06A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD06A.Location = new System.Drawing.Point(101, 133);
            this.F3_TB_OD06A.Name = "F3_TB_OD06A";
            this.F3_TB_OD06A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD06A.TabIndex = 21;
            this.F3_TB_OD06A.Text = "0.4";
            this.F3_TB_OD06A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD05A
            // 
            this.F3_TB_OD05A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD05A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD05A.Location = new System.Drawing.Point(101, 112);
            this.F3_TB_OD05A.Name = "F3_TB_OD05A";
            this.F3_TB_OD05A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD05A.TabIndex = 23;
            this.F3_TB_OD05A.Text = "0.4";
            this.F3_TB_OD05A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_ODname01
            // 
            this.F3_TB_ODname01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname01.Location = new System.Drawing.Point(44, 28);
            this.F3_TB_ODname01.Name = "F3_TB_ODname01";
            this.F3_TB_ODname01.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname01.TabIndex = 47;
            this.F3_TB_ODname01.Text = "01";
            this.F3_TB_ODname01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD04A
            // 
            this.F3_TB_OD04A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD04A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD04A.Location = new System.Drawing.Point(101, 91);
            this.F3_TB_OD04A.Name = "F3_TB_OD04A";
            this.F3_TB_OD04A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD04A.TabIndex = 24;
            this.F3_TB_OD04A.Text = "0.4";
            this.F3_TB_OD04A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD03A
            // 
            this.F3_TB_OD03A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD03A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD03A.Location = new System.Drawing.Point(101, 70);
            this.F3_TB_OD03A.Name = "F3_TB_OD03A";
            this.F3_TB_OD03A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD03A.TabIndex = 26;
            this.F3_TB_OD03A.Text = "0.4";
            this.F3_TB_OD03A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD01C
            // 
            this.F3_TB_OD01C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD01C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD01C.Location = new System.Drawing.Point(178, 28);
            this.F3_TB_OD01C.Name = "F3_TB_OD01C";
            this.F3_TB_OD01C.Size = new System.Drawing.Size(40, 19);
            this.F3_TB_OD01C.TabIndex = 27;
            this.F3_TB_OD01C.Text = "3";
            this.F3_TB_OD01C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD02A
            // 
            this.F3_TB_OD02A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD02A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD02A.Location = new System.Drawing.Point(101, 49);
            this.F3_TB_OD02A.Name = "F3_TB_OD02A";
            this.F3_TB_OD02A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD02A.TabIndex = 28;
            this.F3_TB_OD02A.Text = "0.4";
            this.F3_TB_OD02A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3_TB_OD01A
            // 
            this.F3_TB_OD01A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD01A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD01A.Location = new System.Drawing.Point(101, 28);
            this.F3_TB_OD01A.Name = "F3_TB_OD01A";
            this.F3_TB_OD01A.Size = new System.Drawing.Size(65, 19);
            this.F3_TB_OD01A.TabIndex = 31;
            this.F3_TB_OD01A.Text = "0.4";
            this.F3_TB_OD01A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Tab05
            // 
            this.Tab05.AllowDrop = true;
            this.Tab05.Controls.Add(this.label29);
            this.Tab05.Controls.Add(this.F3_reset);
            this.Tab05.Controls.Add(this.F3_DxfOriginName);
            this.Tab05.Controls.Add(this.F3DxfShift);
            this.Tab05.Controls.Add(this.label31);
            this.Tab05.Controls.Add(this.F3_DxfName);
            this.Tab05.Controls.Add(this.F3DxfErase);
            this.Tab05.Controls.Add(this.F3DxfOpen);
            this.Tab05.Location = new System.Drawing.Point(4, 22);
            this.Tab05.Name = "Tab05";
            this.Tab05.Size = new System.Drawing.Size(252, 311);
            this.Tab05.TabIndex = 4;
            this.Tab05.Text = "図面";
            this.Tab05.UseVisualStyleBackColor = true;
            this.Tab05.DragDrop += new System.Windows.Forms.DragEventHandler(this.Tab05_DragDrop);
            this.Tab05.DragEnter += new System.Windows.Forms.DragEventHandler(this.Tab05_DragEnter);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.OrangeRed;
            this.label29.Location = new System.Drawing.Point(6, 280);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(130, 24);
            this.label29.TabIndex = 47;
            this.label29.Text = "※ Tester画面の反映は、\r\n描画の更新時になります。";
            // 
            // F3_reset
            // 
            this.F3_reset.Location = new System.Drawing.Point(156, 284);
            this.F3_reset.Name = "F3_reset";
            this.F3_reset.Size = new System.Drawing.Size(79, 20);
            this.F3_reset.TabIndex = 46;
            this.F3_reset.Text = "設定 リセット";
            this.F3_reset.UseVisualStyleBackColor = true;
            this.F3_reset.Click += new System.EventHandler(this.F3_reset_Click);
            // 
            // F3_DxfOriginName
            // 
            this.F3_DxfOriginName.Controls.Add(this.F3_OriginLayerXY);
            this.F3_DxfOriginName.Controls.Add(this.F3_OriginLayerName);
            this.F3_DxfOriginName.Controls.Add(this.label27);
            this.F3_DxfOriginName.Controls.Add(this.label28);
            this.F3_DxfOriginName.Location = new System.Drawing.Point(6, 74);
            this.F3_DxfOriginName.Name = "F3_DxfOriginName";
            this.F3_DxfOriginName.Size = new System.Drawing.Size(240, 84);
            this.F3_DxfOriginName.TabIndex = 45;
            this.F3_DxfOriginName.TabStop = false;
            this.F3_DxfOriginName.Text = "原点レイヤ名 の 円の中心 を基準とします";
            // 
            // F3_OriginLayerXY
            // 
            this.F3_OriginLayerXY.AutoSize = true;
            this.F3_OriginLayerXY.ForeColor = System.Drawing.Color.LightGray;
            this.F3_OriginLayerXY.Location = new System.Drawing.Point(10, 65);
            this.F3_OriginLayerXY.Name = "F3_OriginLayerXY";
            this.F3_OriginLayerXY.Size = new System.Drawing.Size(141, 12);
            this.F3_OriginLayerXY.TabIndex = 1;
            this.F3_OriginLayerXY.Text = "基準位置 ：　X 0.0     Y 0.0";
            // 
            // F3_OriginLayerName
            // 
            this.F3_OriginLayerName.Location = new System.Drawing.Point(85, 39);
            this.F3_OriginLayerName.Name = "F3_OriginLayerName";
            this.F3_OriginLayerName.Size = new System.Drawing.Size(144, 19);
            this.F3_OriginLayerName.TabIndex = 0;
            this.F3_OriginLayerName.Text = "ORIGIN";
            this.F3_OriginLayerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.OrangeRed;
            this.label27.Location = new System.Drawing.Point(5, 20);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(230, 12);
            this.label27.TabIndex = 2;
            this.label27.Text = "※ 数字のみ の 原点レイヤ名 は 未対応です。";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 43);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(69, 12);
            this.label28.TabIndex = 2;
            this.label28.Text = "原点レイヤ名";
            // 
            // F3DxfShift
            // 
            this.F3DxfShift.Controls.Add(this.label30);
            this.F3DxfShift.Controls.Add(this.F3radioG19);
            this.F3DxfShift.Controls.Add(this.F3radioG18);
            this.F3DxfShift.Controls.Add(this.F3radioG17);
            this.F3DxfShift.Controls.Add(this.F3DxfShiftButton);
            this.F3DxfShift.Controls.Add(this.F3_Dxf_X);
            this.F3DxfShift.Controls.Add(this.F3_Dxf_Z);
            this.F3DxfShift.Controls.Add(this.F3MovelLabelZ);
            this.F3DxfShift.Controls.Add(this.F3MovelLabelX);
            this.F3DxfShift.Controls.Add(this.F3_Dxf_Y);
            this.F3DxfShift.Controls.Add(this.F3MovelLabelY);
            this.F3DxfShift.Location = new System.Drawing.Point(6, 164);
            this.F3DxfShift.Name = "F3DxfShift";
            this.F3DxfShift.Size = new System.Drawing.Size(240, 113);
            this.F3DxfShift.TabIndex = 44;
            this.F3DxfShift.TabStop = false;
            this.F3DxfShift.Text = "CAD図面 の 表示位置 を移動します";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Blue;
            this.label30.Location = new System.Drawing.Point(17, 95);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(206, 12);
            this.label30.TabIndex = 19;
            this.label30.Text = "※ CAD図面を投影する平面を変更します";
            // 
            // F3radioG19
            // 
            this.F3radioG19.AutoSize = true;
            this.F3radioG19.ForeColor = System.Drawing.Color.LightGray;
            this.F3radioG19.Location = new System.Drawing.Point(158, 73);
            this.F3radioG19.Name = "F3radioG19";
            this.F3radioG19.Size = new System.Drawing.Size(67, 16);
            this.F3radioG19.TabIndex = 15;
            this.F3radioG19.Text = "G19 Y-Z";
            this.F3radioG19.UseVisualStyleBackColor = true;
            this.F3radioG19.CheckedChanged += new System.EventHandler(this.F3radioG17_CheckedChanged);
            // 
            // F3radioG18
            // 
            this.F3radioG18.AutoSize = true;
            this.F3radioG18.Checked = true;
            this.F3radioG18.ForeColor = System.Drawing.Color.Blue;
            this.F3radioG18.Location = new System.Drawing.Point(85, 73);
            this.F3radioG18.Name = "F3radioG18";
            this.F3radioG18.Size = new System.Drawing.Size(67, 16);
            this.F3radioG18.TabIndex = 14;
            this.F3radioG18.TabStop = true;
            this.F3radioG18.Text = "G18 Z-X";
            this.F3radioG18.UseVisualStyleBackColor = true;
            this.F3radioG18.CheckedChanged += new System.EventHandler(this.F3radioG17_CheckedChanged);
            // 
            // F3radioG17
            // 
            this.F3radioG17.AutoSize = true;
            this.F3radioG17.ForeColor = System.Drawing.Color.LightGray;
            this.F3radioG17.Location = new System.Drawing.Point(12, 73);
            this.F3radioG17.Name = "F3radioG17";
            this.F3radioG17.Size = new System.Drawing.Size(67, 16);
            this.F3radioG17.TabIndex = 13;
            this.F3radioG17.Text = "G17 X-Y";
            this.F3radioG17.UseVisualStyleBackColor = true;
            this.F3radioG17.CheckedChanged += new System.EventHandler(this.F3radioG17_CheckedChanged);
            // 
            // F3DxfShiftButton
            // 
            this.F3DxfShiftButton.BackColor = System.Drawing.Color.GreenYellow;
            this.F3DxfShiftButton.Location = new System.Drawing.Point(150, 47);
            this.F3DxfShiftButton.Name = "F3DxfShiftButton";
            this.F3DxfShiftButton.Size = new System.Drawing.Size(79, 20);
            this.F3DxfShiftButton.TabIndex = 12;
            this.F3DxfShiftButton.Text = "設定";
            this.F3DxfShiftButton.UseVisualStyleBackColor = false;
            this.F3DxfShiftButton.Visible = false;
            this.F3DxfShiftButton.Click += new System.EventHandler(this.F3DxfShiftButton_Click);
            // 
            // F3_Dxf_X
            // 
            this.F3_Dxf_X.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Dxf_X.Location = new System.Drawing.Point(26, 23);
            this.F3_Dxf_X.Name = "F3_Dxf_X";
            this.F3_Dxf_X.Size = new System.Drawing.Size(60, 19);
            this.F3_Dxf_X.TabIndex = 9;
            this.F3_Dxf_X.Text = "0.0";
            this.F3_Dxf_X.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Dxf_X.TextChanged += new System.EventHandler(this.F3_Dxf_X_TextChanged);
            // 
            // F3_Dxf_Z
            // 
            this.F3_Dxf_Z.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Dxf_Z.Location = new System.Drawing.Point(26, 47);
            this.F3_Dxf_Z.Name = "F3_Dxf_Z";
            this.F3_Dxf_Z.Size = new System.Drawing.Size(60, 19);
            this.F3_Dxf_Z.TabIndex = 10;
            this.F3_Dxf_Z.Text = "0.0";
            this.F3_Dxf_Z.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Dxf_Z.TextChanged += new System.EventHandler(this.F3_Dxf_X_TextChanged);
            // 
            // F3MovelLabelZ
            // 
            this.F3MovelLabelZ.AutoSize = true;
            this.F3MovelLabelZ.Location = new System.Drawing.Point(10, 51);
            this.F3MovelLabelZ.Name = "F3MovelLabelZ";
            this.F3MovelLabelZ.Size = new System.Drawing.Size(12, 12);
            this.F3MovelLabelZ.TabIndex = 8;
            this.F3MovelLabelZ.Text = "Z";
            // 
            // F3MovelLabelX
            // 
            this.F3MovelLabelX.AutoSize = true;
            this.F3MovelLabelX.Location = new System.Drawing.Point(10, 26);
            this.F3MovelLabelX.Name = "F3MovelLabelX";
            this.F3MovelLabelX.Size = new System.Drawing.Size(12, 12);
            this.F3MovelLabelX.TabIndex = 7;
            this.F3MovelLabelX.Text = "X";
            // 
            // F3_Dxf_Y
            // 
            this.F3_Dxf_Y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Dxf_Y.Location = new System.Drawing.Point(116, 22);
            this.F3_Dxf_Y.Name = "F3_Dxf_Y";
            this.F3_Dxf_Y.Size = new System.Drawing.Size(60, 19);
            this.F3_Dxf_Y.TabIndex = 11;
            this.F3_Dxf_Y.Text = "0.0";
            this.F3_Dxf_Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Dxf_Y.TextChanged += new System.EventHandler(this.F3_Dxf_X_TextChanged);
            // 
            // F3MovelLabelY
            // 
            this.F3MovelLabelY.AutoSize = true;
            this.F3MovelLabelY.Location = new System.Drawing.Point(101, 26);
            this.F3MovelLabelY.Name = "F3MovelLabelY";
            this.F3MovelLabelY.Size = new System.Drawing.Size(12, 12);
            this.F3MovelLabelY.TabIndex = 6;
            this.F3MovelLabelY.Text = "Y";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(47, 7);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(162, 12);
            this.label31.TabIndex = 43;
            this.label31.Text = "CAD図面 (*dxf) を 白線で表示";
            // 
            // F3_DxfName
            // 
            this.F3_DxfName.AutoSize = true;
            this.F3_DxfName.Location = new System.Drawing.Point(11, 27);
            this.F3_DxfName.Name = "F3_DxfName";
            this.F3_DxfName.Size = new System.Drawing.Size(146, 12);
            this.F3_DxfName.TabIndex = 42;
            this.F3_DxfName.Text = "*.dxf (ドラッグ＆ドロップ対応）";
            // 
            // F3DxfErase
            // 
            this.F3DxfErase.Location = new System.Drawing.Point(13, 47);
            this.F3DxfErase.Name = "F3DxfErase";
            this.F3DxfErase.Size = new System.Drawing.Size(79, 20);
            this.F3DxfErase.TabIndex = 40;
            this.F3DxfErase.Text = "↑ 消去";
            this.F3DxfErase.UseVisualStyleBackColor = true;
            this.F3DxfErase.Visible = false;
            this.F3DxfErase.Click += new System.EventHandler(this.F3DxfErase_Click);
            // 
            // F3DxfOpen
            // 
            this.F3DxfOpen.Location = new System.Drawing.Point(156, 47);
            this.F3DxfOpen.Name = "F3DxfOpen";
            this.F3DxfOpen.Size = new System.Drawing.Size(79, 20);
            this.F3DxfOpen.TabIndex = 41;
            this.F3DxfOpen.Text = "ファイルを開く";
            this.F3DxfOpen.UseVisualStyleBackColor = true;
            this.F3DxfOpen.Click += new System.EventHandler(this.F3DxfOpen_Click);
            // 
            // Tab04
            // 
            this.Tab04.Controls.Add(this.F3labelInfo);
            this.Tab04.Location = new System.Drawing.Point(4, 22);
            this.Tab04.Name = "Tab04";
            this.Tab04.Size = new System.Drawing.Size(252, 311);
            this.Tab04.TabIndex = 3;
            this.Tab04.Text = "操作説明";
            this.Tab04.UseVisualStyleBackColor = true;
            // 
            // F3labelInfo
            // 
            this.F3labelInfo.AutoSize = true;
            this.F3labelInfo.Location = new System.Drawing.Point(16, 13);
            this.F3labelInfo.Name = "F3labelInfo";
            this.F3labelInfo.Size = new System.Drawing.Size(221, 276);
            this.F3labelInfo.TabIndex = 1;
            this.F3labelInfo.Text = resources.GetString("F3labelInfo.Text");
            // 
            // Tab06
            // 
            this.Tab06.Controls.Add(this.label6);
            this.Tab06.Controls.Add(this.F3DxMkReset);
            this.Tab06.Controls.Add(this.label7);
            this.Tab06.Controls.Add(this.groupBox35);
            this.Tab06.Controls.Add(this.groupBox34);
            this.Tab06.Controls.Add(this.F3DxMkSave);
            this.Tab06.Location = new System.Drawing.Point(4, 22);
            this.Tab06.Name = "Tab06";
            this.Tab06.Size = new System.Drawing.Size(252, 311);
            this.Tab06.TabIndex = 5;
            this.Tab06.Text = "DXF";
            this.Tab06.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.OrangeRed;
            this.label6.Location = new System.Drawing.Point(27, 259);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 24);
            this.label6.TabIndex = 30;
            this.label6.Text = "※ G00 ～ G03 の\r\n　　移動のみ対応\r\n";
            // 
            // F3DxMkReset
            // 
            this.F3DxMkReset.Location = new System.Drawing.Point(152, 284);
            this.F3DxMkReset.Name = "F3DxMkReset";
            this.F3DxMkReset.Size = new System.Drawing.Size(89, 20);
            this.F3DxMkReset.TabIndex = 29;
            this.F3DxMkReset.Text = "設定 リセット";
            this.F3DxMkReset.UseVisualStyleBackColor = true;
            this.F3DxMkReset.Click += new System.EventHandler(this.F3DxMkReset_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(222, 12);
            this.label7.TabIndex = 28;
            this.label7.Text = "Tester画面の描画軌跡 を 図面データに変換";
            // 
            // groupBox35
            // 
            this.groupBox35.Controls.Add(this.F3DxMkL_XY);
            this.groupBox35.Controls.Add(this.F3DxMkL_Z);
            this.groupBox35.Controls.Add(this.F3DxMkG00Z_Layer);
            this.groupBox35.Controls.Add(this.F3DxMkG01Z_Layer);
            this.groupBox35.Controls.Add(this.F3DxMkCheckBox_Z_Layer);
            this.groupBox35.Controls.Add(this.F3DxMkCheckBox_G00_Layer);
            this.groupBox35.Controls.Add(this.label85);
            this.groupBox35.Controls.Add(this.F3DxMkG00XY_Layer);
            this.groupBox35.Controls.Add(this.label82);
            this.groupBox35.Controls.Add(this.F3DxMkG01XY_Layer);
            this.groupBox35.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.groupBox35.Location = new System.Drawing.Point(6, 119);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(243, 116);
            this.groupBox35.TabIndex = 27;
            this.groupBox35.TabStop = false;
            this.groupBox35.Text = "レイヤ名と出力設定";
            // 
            // F3DxMkL_XY
            // 
            this.F3DxMkL_XY.AutoSize = true;
            this.F3DxMkL_XY.Location = new System.Drawing.Point(78, 40);
            this.F3DxMkL_XY.Name = "F3DxMkL_XY";
            this.F3DxMkL_XY.Size = new System.Drawing.Size(45, 12);
            this.F3DxMkL_XY.TabIndex = 16;
            this.F3DxMkL_XY.Text = "レイヤ名";
            // 
            // F3DxMkL_Z
            // 
            this.F3DxMkL_Z.AutoSize = true;
            this.F3DxMkL_Z.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkL_Z.Location = new System.Drawing.Point(168, 40);
            this.F3DxMkL_Z.Name = "F3DxMkL_Z";
            this.F3DxMkL_Z.Size = new System.Drawing.Size(45, 12);
            this.F3DxMkL_Z.TabIndex = 16;
            this.F3DxMkL_Z.Text = "レイヤ名";
            // 
            // F3DxMkG00Z_Layer
            // 
            this.F3DxMkG00Z_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkG00Z_Layer.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkG00Z_Layer.Location = new System.Drawing.Point(147, 85);
            this.F3DxMkG00Z_Layer.Name = "F3DxMkG00Z_Layer";
            this.F3DxMkG00Z_Layer.Size = new System.Drawing.Size(90, 19);
            this.F3DxMkG00Z_Layer.TabIndex = 12;
            this.F3DxMkG00Z_Layer.Text = "G00-Y";
            this.F3DxMkG00Z_Layer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3DxMkG01Z_Layer
            // 
            this.F3DxMkG01Z_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkG01Z_Layer.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkG01Z_Layer.Location = new System.Drawing.Point(147, 57);
            this.F3DxMkG01Z_Layer.Name = "F3DxMkG01Z_Layer";
            this.F3DxMkG01Z_Layer.Size = new System.Drawing.Size(90, 19);
            this.F3DxMkG01Z_Layer.TabIndex = 12;
            this.F3DxMkG01Z_Layer.Text = "G01-Y";
            this.F3DxMkG01Z_Layer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3DxMkCheckBox_Z_Layer
            // 
            this.F3DxMkCheckBox_Z_Layer.AutoSize = true;
            this.F3DxMkCheckBox_Z_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkCheckBox_Z_Layer.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkCheckBox_Z_Layer.Location = new System.Drawing.Point(155, 22);
            this.F3DxMkCheckBox_Z_Layer.Name = "F3DxMkCheckBox_Z_Layer";
            this.F3DxMkCheckBox_Z_Layer.Size = new System.Drawing.Size(76, 16);
            this.F3DxMkCheckBox_Z_Layer.TabIndex = 0;
            this.F3DxMkCheckBox_Z_Layer.Text = "Yのみ移動";
            this.F3DxMkCheckBox_Z_Layer.UseVisualStyleBackColor = true;
            this.F3DxMkCheckBox_Z_Layer.CheckedChanged += new System.EventHandler(this.F3DxMkCheckBox_Z_Layer_CheckedChanged);
            // 
            // F3DxMkCheckBox_G00_Layer
            // 
            this.F3DxMkCheckBox_G00_Layer.AutoSize = true;
            this.F3DxMkCheckBox_G00_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkCheckBox_G00_Layer.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkCheckBox_G00_Layer.Location = new System.Drawing.Point(4, 88);
            this.F3DxMkCheckBox_G00_Layer.Name = "F3DxMkCheckBox_G00_Layer";
            this.F3DxMkCheckBox_G00_Layer.Size = new System.Drawing.Size(47, 16);
            this.F3DxMkCheckBox_G00_Layer.TabIndex = 15;
            this.F3DxMkCheckBox_G00_Layer.Text = "G00\r\n";
            this.F3DxMkCheckBox_G00_Layer.UseVisualStyleBackColor = true;
            this.F3DxMkCheckBox_G00_Layer.CheckedChanged += new System.EventHandler(this.F3DxMkCheckBox_G00_Layer_CheckedChanged);
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label85.Location = new System.Drawing.Point(76, 24);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(50, 12);
            this.label85.TabIndex = 13;
            this.label85.Text = "XYZ移動";
            // 
            // F3DxMkG00XY_Layer
            // 
            this.F3DxMkG00XY_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkG00XY_Layer.ForeColor = System.Drawing.Color.LightGray;
            this.F3DxMkG00XY_Layer.Location = new System.Drawing.Point(52, 85);
            this.F3DxMkG00XY_Layer.Name = "F3DxMkG00XY_Layer";
            this.F3DxMkG00XY_Layer.Size = new System.Drawing.Size(90, 19);
            this.F3DxMkG00XY_Layer.TabIndex = 12;
            this.F3DxMkG00XY_Layer.Text = "G00-XYZ";
            this.F3DxMkG00XY_Layer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label82.ForeColor = System.Drawing.Color.LimeGreen;
            this.label82.Location = new System.Drawing.Point(21, 60);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(28, 12);
            this.label82.TabIndex = 13;
            this.label82.Text = "G01";
            // 
            // F3DxMkG01XY_Layer
            // 
            this.F3DxMkG01XY_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkG01XY_Layer.ForeColor = System.Drawing.Color.LimeGreen;
            this.F3DxMkG01XY_Layer.Location = new System.Drawing.Point(52, 57);
            this.F3DxMkG01XY_Layer.Name = "F3DxMkG01XY_Layer";
            this.F3DxMkG01XY_Layer.Size = new System.Drawing.Size(90, 19);
            this.F3DxMkG01XY_Layer.TabIndex = 12;
            this.F3DxMkG01XY_Layer.Text = "G01-XYZ";
            this.F3DxMkG01XY_Layer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox34
            // 
            this.groupBox34.Controls.Add(this.F3DxMkORIGIN_Layer);
            this.groupBox34.Controls.Add(this.F3DxMkLabelCircle);
            this.groupBox34.Controls.Add(this.F3DxMkcheckBox_ORIGIN_Layer);
            this.groupBox34.Controls.Add(this.F3DxMkORIGIN_circle);
            this.groupBox34.Location = new System.Drawing.Point(3, 27);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(246, 84);
            this.groupBox34.TabIndex = 26;
            this.groupBox34.TabStop = false;
            this.groupBox34.Text = "原点設定";
            // 
            // F3DxMkORIGIN_Layer
            // 
            this.F3DxMkORIGIN_Layer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkORIGIN_Layer.Location = new System.Drawing.Point(100, 22);
            this.F3DxMkORIGIN_Layer.Name = "F3DxMkORIGIN_Layer";
            this.F3DxMkORIGIN_Layer.Size = new System.Drawing.Size(139, 19);
            this.F3DxMkORIGIN_Layer.TabIndex = 12;
            this.F3DxMkORIGIN_Layer.Text = "ORIGIN";
            this.F3DxMkORIGIN_Layer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3DxMkLabelCircle
            // 
            this.F3DxMkLabelCircle.AutoSize = true;
            this.F3DxMkLabelCircle.Location = new System.Drawing.Point(24, 54);
            this.F3DxMkLabelCircle.Name = "F3DxMkLabelCircle";
            this.F3DxMkLabelCircle.Size = new System.Drawing.Size(116, 12);
            this.F3DxMkLabelCircle.TabIndex = 14;
            this.F3DxMkLabelCircle.Text = "原点円の大きさ（直径）";
            // 
            // F3DxMkcheckBox_ORIGIN_Layer
            // 
            this.F3DxMkcheckBox_ORIGIN_Layer.AutoSize = true;
            this.F3DxMkcheckBox_ORIGIN_Layer.Checked = true;
            this.F3DxMkcheckBox_ORIGIN_Layer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3DxMkcheckBox_ORIGIN_Layer.Location = new System.Drawing.Point(9, 24);
            this.F3DxMkcheckBox_ORIGIN_Layer.Name = "F3DxMkcheckBox_ORIGIN_Layer";
            this.F3DxMkcheckBox_ORIGIN_Layer.Size = new System.Drawing.Size(88, 16);
            this.F3DxMkcheckBox_ORIGIN_Layer.TabIndex = 0;
            this.F3DxMkcheckBox_ORIGIN_Layer.Text = "原点レイヤ名";
            this.F3DxMkcheckBox_ORIGIN_Layer.UseVisualStyleBackColor = true;
            this.F3DxMkcheckBox_ORIGIN_Layer.CheckedChanged += new System.EventHandler(this.F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged);
            // 
            // F3DxMkORIGIN_circle
            // 
            this.F3DxMkORIGIN_circle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3DxMkORIGIN_circle.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3DxMkORIGIN_circle.Location = new System.Drawing.Point(149, 51);
            this.F3DxMkORIGIN_circle.Name = "F3DxMkORIGIN_circle";
            this.F3DxMkORIGIN_circle.Size = new System.Drawing.Size(90, 19);
            this.F3DxMkORIGIN_circle.TabIndex = 11;
            this.F3DxMkORIGIN_circle.Text = "20";
            this.F3DxMkORIGIN_circle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3DxMkSave
            // 
            this.F3DxMkSave.Location = new System.Drawing.Point(153, 241);
            this.F3DxMkSave.Name = "F3DxMkSave";
            this.F3DxMkSave.Size = new System.Drawing.Size(90, 38);
            this.F3DxMkSave.TabIndex = 25;
            this.F3DxMkSave.Text = "図面データ\r\n（*.dxf）保存";
            this.F3DxMkSave.UseVisualStyleBackColor = true;
            this.F3DxMkSave.Click += new System.EventHandler(this.F3DxMkSave_Click);
            // 
            // openFileDialog3
            // 
            this.openFileDialog3.FileName = "openFileDialog1";
            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 361);
            this.Controls.Add(this.F3tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "設定（描画）";
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.Form3_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form3_FormClosing);
            this.Load += new System.EventHandler(this.Form3_Load);
            this.F3tabControl.ResumeLayout(false);
            this.Tab01.ResumeLayout(false);
            this.Tab01.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.F3tabControlStock.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.Tab02.ResumeLayout(false);
            this.Tab02.PerformLayout();
            this.Tab03.ResumeLayout(false);
            this.Tab03.PerformLayout();
            this.Tab05.ResumeLayout(false);
            this.Tab05.PerformLayout();
            this.F3_DxfOriginName.ResumeLayout(false);
            this.F3_DxfOriginName.PerformLayout();
            this.F3DxfShift.ResumeLayout(false);
            this.F3DxfShift.PerformLayout();
            this.Tab04.ResumeLayout(false);
            this.Tab04.PerformLayout();
            this.Tab06.ResumeLayout(false);
            this.Tab06.PerformLayout();
            this.groupBox35.ResumeLayout(false);
            this.groupBox35.PerformLayout();
            this.groupBox34.ResumeLayout(false);
            this.groupBox34.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
