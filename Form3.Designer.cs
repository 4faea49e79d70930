using System;
using System.Windows.Forms;
using System.Drawing;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form3));
            this.F3tabControl = new System.Windows.Forms.TabControl();
            this.label31 = new System.Windows.Forms.Label();
            this.F3_BoxH01 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.F3_BoxH02 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.F3_BoxH03 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.F3_BoxH04 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.F3_BoxH05 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.F3_BoxH06 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.F3_BoxH07 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.F3_BoxH08 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.F3_BoxH09 = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.F3_BoxH10 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.F3_BoxH11 = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.F3_BoxH12 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.F3_BoxH13 = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.F3_BoxH14 = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.F3_BoxH15 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.F3_BoxH16 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.F3_BoxH17 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.F3_BoxH18 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.F3_BoxH19 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.F3_BoxH20 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.F3_BoxZ1 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.F3_BoxZ2 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.F3_BoxZ5 = new System.Windows.Forms.TextBox();
            this.F3CB_Z5 = new System.Windows.Forms.CheckBox();
            this.F3CB_Axis = new System.Windows.Forms.CheckBox();
            this.F3StlOpen = new System.Windows.Forms.Button();
            this.F3StlClearButton = new System.Windows.Forms.Button();
            this.F3_StlName = new System.Windows.Forms.Label();
            this.F3SurfaceON = new System.Windows.Forms.CheckBox();
            this.F3CenteringON = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.F3_Stl_X = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.F3_Stl_Y = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.F3_Stl_Z = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.F3_Stl_Xa = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.F3_Stl_Ya = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.F3_Stl_Za = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.F3_Stl_Zoom = new System.Windows.Forms.TextBox();
            this.F3StlShiftButton = new System.Windows.Forms.Button();
            this.F3PlaneON = new System.Windows.Forms.CheckBox();
            this.label62 = new System.Windows.Forms.Label();
            this.F3_Stl_PA = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.F3_Stl_PB = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.F3_Stl_PC = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.F3_Stl_PD = new System.Windows.Forms.TextBox();
            this.groupBoxPlaneON = new System.Windows.Forms.GroupBox();
            this.Tab07 = new System.Windows.Forms.TabPage();
            this.Tab08 = new System.Windows.Forms.TabPage();
            this.tabSTL = new System.Windows.Forms.TabPage();
            this.Tab01 = new System.Windows.Forms.TabPage();
            this.F3_TB_ToolL = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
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
            this.label7 = new System.Windows.Forms.Label();
            this.F3_TB_SY = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.F3_TB_CZ = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.F3_TB_CY = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.F3_TB_SX = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.F3_TB_CX = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.F3_TB_SZ2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.F3_TB_SY2 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.F3_TB_PZ2 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.F3_TB_PY2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.F3_TB_SX2 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.F3_TB_PX2 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.F3labelFit = new System.Windows.Forms.CheckBox();
            this.F3RB_Box = new System.Windows.Forms.RadioButton();
            this.F3RB_Non = new System.Windows.Forms.RadioButton();
            this.F3RB_Ball = new System.Windows.Forms.RadioButton();
            this.F3RB_Cylinder = new System.Windows.Forms.RadioButton();
            this.Tab02 = new System.Windows.Forms.TabPage();
            this.F3tB_OrZ6 = new System.Windows.Forms.TextBox();
            this.F3tB_OrZ5 = new System.Windows.Forms.TextBox();
            this.F3tB_OrZ3 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY6 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY5 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY3 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX6 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX5 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX3 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH6 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH5 = new System.Windows.Forms.TextBox();
            this.F3tB_OrZ4 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH3 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY4 = new System.Windows.Forms.TextBox();
            this.F3tB_OrZ2 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX4 = new System.Windows.Forms.TextBox();
            this.F3tB_OrY2 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH4 = new System.Windows.Forms.TextBox();
            this.F3tB_OrX2 = new System.Windows.Forms.TextBox();
            this.F3tB_OrH2 = new System.Windows.Forms.TextBox();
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
            this.F3_TB_ODname10 = new System.Windows.Forms.TextBox();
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
            this.F3_TB_OD10B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD05C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD09B = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname04 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD08B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD04C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD07B = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname03 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD06B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD03C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD10A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD05B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD09A = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname02 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD08A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD04B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD07A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD02C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD06A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD03B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD05A = new System.Windows.Forms.TextBox();
            this.F3_TB_ODname01 = new System.Windows.Forms.TextBox();
            this.F3_TB_OD04A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD02B = new System.Windows.Forms.TextBox();
            this.F3_TB_OD03A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD01C = new System.Windows.Forms.TextBox();
            this.F3_TB_OD02A = new System.Windows.Forms.TextBox();
            this.F3_TB_OD01B = new System.Windows.Forms.TextBox();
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
            this.label23 = new System.Windows.Forms.Label();
            this.F3_DxfName = new System.Windows.Forms.Label();
            this.F3DxfErase = new System.Windows.Forms.Button();
            this.F3DxfOpen = new System.Windows.Forms.Button();
            this.Tab04 = new System.Windows.Forms.TabPage();
            this.F3labelInfo = new System.Windows.Forms.Label();
            this.Tab06 = new System.Windows.Forms.TabPage();
            this.label25 = new System.Windows.Forms.Label();
            this.F3DxMkReset = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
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
            this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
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
            this.F3tabControl.Controls.Add(this.Tab07);
            this.F3tabControl.Controls.Add(this.Tab08);
            this.F3tabControl.Controls.Add(this.Tab05);
            this.F3tabControl.Controls.Add(this.Tab04);
            this.F3tabControl.Controls.Add(this.Tab06);
            this.F3tabControl.Controls.Add(this.Tab03);
            this.F3tabControl.Controls.Add(this.tabSTL);
            this.F3tabControl.Location = new System.Drawing.Point(12, 12);
            this.F3tabControl.Name = "F3tabControl";
            this.F3tabControl.SelectedIndex = 0;
            this.F3tabControl.Size = new System.Drawing.Size(260, 337);
            this.F3tabControl.TabIndex = 0;
            // 
            // Tab01
            // 
            this.Tab01.Controls.Add(this.F3_TB_ToolL);
            this.Tab01.Controls.Add(this.label6);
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
            // F3_TB_ToolL
            // 
            this.F3_TB_ToolL.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ToolL.Location = new System.Drawing.Point(190, 236);
            this.F3_TB_ToolL.Name = "F3_TB_ToolL";
            this.F3_TB_ToolL.Size = new System.Drawing.Size(56, 19);
            this.F3_TB_ToolL.TabIndex = 13;
            this.F3_TB_ToolL.Text = "50";
            this.F3_TB_ToolL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ToolL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 239);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(181, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "工具長表示 ( 0 以下は非表示 → )";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(224, 285);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "遅";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 285);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "速";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 265);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "描画アニメーション速度";
            // 
            // F3hScrollBarV
            // 
            this.F3hScrollBarV.LargeChange = 1;
            this.F3hScrollBarV.Location = new System.Drawing.Point(38, 280);
            this.F3hScrollBarV.Maximum = 300;
            this.F3hScrollBarV.Minimum = 1;
            this.F3hScrollBarV.Name = "F3hScrollBarV";
            this.F3hScrollBarV.Size = new System.Drawing.Size(177, 21);
            this.F3hScrollBarV.TabIndex = 9;
            this.F3hScrollBarV.Value = 50;
            this.F3hScrollBarV.ValueChanged += new System.EventHandler(this.F3hScrollBarV_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.F3CB_MaxMin);
            this.groupBox2.Controls.Add(this.F3CB_ORIGN);
            this.groupBox2.Controls.Add(this.F3CB_Axis);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 33);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "表示/非表示";
            // 
            // F3CB_MaxMin
            // 
            this.F3CB_MaxMin.AutoSize = true;
            this.F3CB_MaxMin.Checked = true;
            this.F3CB_MaxMin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CB_MaxMin.ForeColor = System.Drawing.Color.DarkRed;
            this.F3CB_MaxMin.Location = new System.Drawing.Point(72, 15);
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
            this.F3CB_ORIGN.Location = new System.Drawing.Point(6, 15);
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
            this.groupBox1.Location = new System.Drawing.Point(6, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 184);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "領域枠";
            // 
            // F3buttonRE
            // 
            this.F3buttonRE.Location = new System.Drawing.Point(172, 13);
            this.F3buttonRE.Name = "F3buttonRE";
            this.F3buttonRE.Size = new System.Drawing.Size(59, 20);
            this.F3buttonRE.TabIndex = 4;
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
            this.F3tabControlStock.Size = new System.Drawing.Size(229, 117);
            this.F3tabControlStock.TabIndex = 3;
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
            this.tabPage1.Size = new System.Drawing.Size(221, 91);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "領域";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // F3_TB_PZ
            // 
            this.F3_TB_PZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PZ.Location = new System.Drawing.Point(164, 24);
            this.F3_TB_PZ.Name = "F3_TB_PZ";
            this.F3_TB_PZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PZ.TabIndex = 5;
            this.F3_TB_PZ.Text = "50";
            this.F3_TB_PZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelMAX
            // 
            this.labelMAX.AutoSize = true;
            this.labelMAX.Location = new System.Drawing.Point(16, 10);
            this.labelMAX.Name = "labelMAX";
            this.labelMAX.Size = new System.Drawing.Size(41, 12);
            this.labelMAX.TabIndex = 0;
            this.labelMAX.Text = "最大値";
            // 
            // F3_TB_PY
            // 
            this.F3_TB_PY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PY.Location = new System.Drawing.Point(91, 24);
            this.F3_TB_PY.Name = "F3_TB_PY";
            this.F3_TB_PY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PY.TabIndex = 5;
            this.F3_TB_PY.Text = "50";
            this.F3_TB_PY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNY
            // 
            this.F3labelNY.AutoSize = true;
            this.F3labelNY.Location = new System.Drawing.Point(79, 69);
            this.F3labelNY.Name = "F3labelNY";
            this.F3labelNY.Size = new System.Drawing.Size(12, 12);
            this.F3labelNY.TabIndex = 0;
            this.F3labelNY.Text = "Y";
            // 
            // F3_TB_NZ
            // 
            this.F3_TB_NZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NZ.Location = new System.Drawing.Point(164, 66);
            this.F3_TB_NZ.Name = "F3_TB_NZ";
            this.F3_TB_NZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NZ.TabIndex = 5;
            this.F3_TB_NZ.Text = "-50";
            this.F3_TB_NZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNX
            // 
            this.F3labelNX.AutoSize = true;
            this.F3labelNX.Location = new System.Drawing.Point(7, 69);
            this.F3labelNX.Name = "F3labelNX";
            this.F3labelNX.Size = new System.Drawing.Size(12, 12);
            this.F3labelNX.TabIndex = 0;
            this.F3labelNX.Text = "X";
            // 
            // F3_TB_NY
            // 
            this.F3_TB_NY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NY.Location = new System.Drawing.Point(91, 66);
            this.F3_TB_NY.Name = "F3_TB_NY";
            this.F3_TB_NY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NY.TabIndex = 5;
            this.F3_TB_NY.Text = "-50";
            this.F3_TB_NY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelPY
            // 
            this.F3labelPY.AutoSize = true;
            this.F3labelPY.Location = new System.Drawing.Point(78, 28);
            this.F3labelPY.Name = "F3labelPY";
            this.F3labelPY.Size = new System.Drawing.Size(12, 12);
            this.F3labelPY.TabIndex = 0;
            this.F3labelPY.Text = "Y";
            // 
            // F3_TB_PX
            // 
            this.F3_TB_PX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PX.Location = new System.Drawing.Point(19, 24);
            this.F3_TB_PX.Name = "F3_TB_PX";
            this.F3_TB_PX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PX.TabIndex = 4;
            this.F3_TB_PX.Text = "50";
            this.F3_TB_PX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelPX
            // 
            this.F3labelPX.AutoSize = true;
            this.F3labelPX.Location = new System.Drawing.Point(6, 28);
            this.F3labelPX.Name = "F3labelPX";
            this.F3labelPX.Size = new System.Drawing.Size(12, 12);
            this.F3labelPX.TabIndex = 0;
            this.F3labelPX.Text = "X";
            // 
            // F3labelPZ
            // 
            this.F3labelPZ.AutoSize = true;
            this.F3labelPZ.Location = new System.Drawing.Point(152, 28);
            this.F3labelPZ.Name = "F3labelPZ";
            this.F3labelPZ.Size = new System.Drawing.Size(12, 12);
            this.F3labelPZ.TabIndex = 0;
            this.F3labelPZ.Text = "Z";
            // 
            // labelMIN
            // 
            this.labelMIN.AutoSize = true;
            this.labelMIN.Location = new System.Drawing.Point(16, 52);
            this.labelMIN.Name = "labelMIN";
            this.labelMIN.Size = new System.Drawing.Size(41, 12);
            this.labelMIN.TabIndex = 0;
            this.labelMIN.Text = "最小値";
            // 
            // F3_TB_NX
            // 
            this.F3_TB_NX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_NX.Location = new System.Drawing.Point(19, 66);
            this.F3_TB_NX.Name = "F3_TB_NX";
            this.F3_TB_NX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_NX.TabIndex = 4;
            this.F3_TB_NX.Text = "-50";
            this.F3_TB_NX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // F3labelNZ
            // 
            this.F3labelNZ.AutoSize = true;
            this.F3labelNZ.Location = new System.Drawing.Point(153, 69);
            this.F3labelNZ.Name = "F3labelNZ";
            this.F3labelNZ.Size = new System.Drawing.Size(12, 12);
            this.F3labelNZ.TabIndex = 0;
            this.F3labelNZ.Text = "Z";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.F3_TB_SZ);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.F3_TB_SY);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.F3_TB_CZ);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.F3_TB_CY);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.F3_TB_SX);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label12);
            this.tabPage2.Controls.Add(this.label13);
            this.tabPage2.Controls.Add(this.F3_TB_CX);
            this.tabPage2.Controls.Add(this.label14);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(221, 91);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "サイズ-中心";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // F3_TB_SZ
            // 
            this.F3_TB_SZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SZ.Location = new System.Drawing.Point(164, 24);
            this.F3_TB_SZ.Name = "F3_TB_SZ";
            this.F3_TB_SZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SZ.TabIndex = 16;
            this.F3_TB_SZ.Text = "100";
            this.F3_TB_SZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "サイズ";
            // 
            // F3_TB_SY
            // 
            this.F3_TB_SY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SY.Location = new System.Drawing.Point(91, 24);
            this.F3_TB_SY.Name = "F3_TB_SY";
            this.F3_TB_SY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SY.TabIndex = 17;
            this.F3_TB_SY.Text = "100";
            this.F3_TB_SY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(79, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "Y";
            // 
            // F3_TB_CZ
            // 
            this.F3_TB_CZ.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CZ.Location = new System.Drawing.Point(164, 66);
            this.F3_TB_CZ.Name = "F3_TB_CZ";
            this.F3_TB_CZ.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CZ.TabIndex = 18;
            this.F3_TB_CZ.Text = "0";
            this.F3_TB_CZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "X";
            // 
            // F3_TB_CY
            // 
            this.F3_TB_CY.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CY.Location = new System.Drawing.Point(91, 66);
            this.F3_TB_CY.Name = "F3_TB_CY";
            this.F3_TB_CY.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CY.TabIndex = 19;
            this.F3_TB_CY.Text = "0";
            this.F3_TB_CY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(78, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "Y";
            // 
            // F3_TB_SX
            // 
            this.F3_TB_SX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SX.Location = new System.Drawing.Point(19, 24);
            this.F3_TB_SX.Name = "F3_TB_SX";
            this.F3_TB_SX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SX.TabIndex = 14;
            this.F3_TB_SX.Text = "100";
            this.F3_TB_SX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "X";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(152, 28);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "Z";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "中心値";
            // 
            // F3_TB_CX
            // 
            this.F3_TB_CX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_CX.Location = new System.Drawing.Point(19, 66);
            this.F3_TB_CX.Name = "F3_TB_CX";
            this.F3_TB_CX.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_CX.TabIndex = 15;
            this.F3_TB_CX.Text = "0";
            this.F3_TB_CX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(153, 69);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 12);
            this.label14.TabIndex = 13;
            this.label14.Text = "Z";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.F3_TB_SZ2);
            this.tabPage3.Controls.Add(this.label15);
            this.tabPage3.Controls.Add(this.F3_TB_SY2);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.F3_TB_PZ2);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.F3_TB_PY2);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.F3_TB_SX2);
            this.tabPage3.Controls.Add(this.label19);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.label21);
            this.tabPage3.Controls.Add(this.F3_TB_PX2);
            this.tabPage3.Controls.Add(this.label22);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(221, 91);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "サイズ-最大";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // F3_TB_SZ2
            // 
            this.F3_TB_SZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SZ2.Location = new System.Drawing.Point(164, 24);
            this.F3_TB_SZ2.Name = "F3_TB_SZ2";
            this.F3_TB_SZ2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SZ2.TabIndex = 30;
            this.F3_TB_SZ2.Text = "100";
            this.F3_TB_SZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(16, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "サイズ";
            // 
            // F3_TB_SY2
            // 
            this.F3_TB_SY2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SY2.Location = new System.Drawing.Point(91, 24);
            this.F3_TB_SY2.Name = "F3_TB_SY2";
            this.F3_TB_SY2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SY2.TabIndex = 31;
            this.F3_TB_SY2.Text = "100";
            this.F3_TB_SY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(79, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 12);
            this.label16.TabIndex = 21;
            this.label16.Text = "Y";
            // 
            // F3_TB_PZ2
            // 
            this.F3_TB_PZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PZ2.Location = new System.Drawing.Point(164, 66);
            this.F3_TB_PZ2.Name = "F3_TB_PZ2";
            this.F3_TB_PZ2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PZ2.TabIndex = 32;
            this.F3_TB_PZ2.Text = "50";
            this.F3_TB_PZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(7, 69);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 12);
            this.label17.TabIndex = 22;
            this.label17.Text = "X";
            // 
            // F3_TB_PY2
            // 
            this.F3_TB_PY2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PY2.Location = new System.Drawing.Point(91, 66);
            this.F3_TB_PY2.Name = "F3_TB_PY2";
            this.F3_TB_PY2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PY2.TabIndex = 33;
            this.F3_TB_PY2.Text = "50";
            this.F3_TB_PY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(78, 28);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(12, 12);
            this.label18.TabIndex = 23;
            this.label18.Text = "Y";
            // 
            // F3_TB_SX2
            // 
            this.F3_TB_SX2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_SX2.Location = new System.Drawing.Point(19, 24);
            this.F3_TB_SX2.Name = "F3_TB_SX2";
            this.F3_TB_SX2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_SX2.TabIndex = 28;
            this.F3_TB_SX2.Text = "100";
            this.F3_TB_SX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 28);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 24;
            this.label19.Text = "X";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(152, 28);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 12);
            this.label20.TabIndex = 25;
            this.label20.Text = "Z";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 52);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 26;
            this.label21.Text = "最大値";
            // 
            // F3_TB_PX2
            // 
            this.F3_TB_PX2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_PX2.Location = new System.Drawing.Point(19, 66);
            this.F3_TB_PX2.Name = "F3_TB_PX2";
            this.F3_TB_PX2.Size = new System.Drawing.Size(50, 19);
            this.F3_TB_PX2.TabIndex = 29;
            this.F3_TB_PX2.Text = "50";
            this.F3_TB_PX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(153, 69);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 12);
            this.label22.TabIndex = 27;
            this.label22.Text = "Z";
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
            this.F3RB_Box.Checked = true;
            this.F3RB_Box.Location = new System.Drawing.Point(55, 38);
            this.F3RB_Box.Name = "F3RB_Box";
            this.F3RB_Box.Size = new System.Drawing.Size(47, 16);
            this.F3RB_Box.TabIndex = 1;
            this.F3RB_Box.TabStop = true;
            this.F3RB_Box.Text = "矩形";
            this.F3RB_Box.UseVisualStyleBackColor = true;
            this.F3RB_Box.CheckedChanged += new System.EventHandler(this.F3RB_Box_Click);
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
            this.F3RB_Non.CheckedChanged += new System.EventHandler(this.F3RB_Box_Click);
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
            this.F3RB_Ball.CheckedChanged += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // F3RB_Cylinder
            // 
            this.F3RB_Cylinder.AutoSize = true;
            this.F3RB_Cylinder.Location = new System.Drawing.Point(116, 38);
            this.F3RB_Cylinder.Name = "F3RB_Cylinder";
            this.F3RB_Cylinder.Size = new System.Drawing.Size(47, 16);
            this.F3RB_Cylinder.TabIndex = 1;
            this.F3RB_Cylinder.Text = "円筒";
            this.F3RB_Cylinder.UseVisualStyleBackColor = true;
            this.F3RB_Cylinder.CheckedChanged += new System.EventHandler(this.F3RB_Box_Click);
            // 
            // Tab02
            // 
            this.Tab02.Controls.Add(this.F3tB_OrZ6);
            this.Tab02.Controls.Add(this.F3tB_OrZ5);
            this.Tab02.Controls.Add(this.F3tB_OrZ3);
            this.Tab02.Controls.Add(this.F3tB_OrY6);
            this.Tab02.Controls.Add(this.F3tB_OrY5);
            this.Tab02.Controls.Add(this.F3tB_OrY3);
            this.Tab02.Controls.Add(this.F3tB_OrX6);
            this.Tab02.Controls.Add(this.F3tB_OrX5);
            this.Tab02.Controls.Add(this.F3tB_OrX3);
            this.Tab02.Controls.Add(this.F3tB_OrH6);
            this.Tab02.Controls.Add(this.F3tB_OrH5);
            this.Tab02.Controls.Add(this.F3tB_OrZ4);
            this.Tab02.Controls.Add(this.F3tB_OrH3);
            this.Tab02.Controls.Add(this.F3tB_OrY4);
            this.Tab02.Controls.Add(this.F3tB_OrZ2);
            this.Tab02.Controls.Add(this.F3tB_OrX4);
            this.Tab02.Controls.Add(this.F3tB_OrY2);
            this.Tab02.Controls.Add(this.F3tB_OrH4);
            this.Tab02.Controls.Add(this.F3tB_OrX2);
            this.Tab02.Controls.Add(this.F3tB_OrH2);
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
            this.Tab02.Text = "原点";
            this.Tab02.UseVisualStyleBackColor = true;
            // 
            // F3tB_OrZ6
            // 
            this.F3tB_OrZ6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ6.Location = new System.Drawing.Point(189, 195);
            this.F3tB_OrZ6.Name = "F3tB_OrZ6";
            this.F3tB_OrZ6.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ6.TabIndex = 11;
            this.F3tB_OrZ6.Text = "200";
            this.F3tB_OrZ6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrZ5
            // 
            this.F3tB_OrZ5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ5.Location = new System.Drawing.Point(189, 167);
            this.F3tB_OrZ5.Name = "F3tB_OrZ5";
            this.F3tB_OrZ5.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ5.TabIndex = 11;
            this.F3tB_OrZ5.Text = "200";
            this.F3tB_OrZ5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrZ3
            // 
            this.F3tB_OrZ3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ3.Location = new System.Drawing.Point(189, 111);
            this.F3tB_OrZ3.Name = "F3tB_OrZ3";
            this.F3tB_OrZ3.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ3.TabIndex = 11;
            this.F3tB_OrZ3.Text = "200";
            this.F3tB_OrZ3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrY6
            // 
            this.F3tB_OrY6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY6.Location = new System.Drawing.Point(129, 195);
            this.F3tB_OrY6.Name = "F3tB_OrY6";
            this.F3tB_OrY6.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY6.TabIndex = 12;
            this.F3tB_OrY6.Text = "0";
            this.F3tB_OrY6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrY6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrY5
            // 
            this.F3tB_OrY5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY5.Location = new System.Drawing.Point(129, 167);
            this.F3tB_OrY5.Name = "F3tB_OrY5";
            this.F3tB_OrY5.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY5.TabIndex = 12;
            this.F3tB_OrY5.Text = "-100";
            this.F3tB_OrY5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrY5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrY3
            // 
            this.F3tB_OrY3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY3.Location = new System.Drawing.Point(129, 111);
            this.F3tB_OrY3.Name = "F3tB_OrY3";
            this.F3tB_OrY3.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY3.TabIndex = 12;
            this.F3tB_OrY3.Text = "100";
            this.F3tB_OrY3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrY3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrX6
            // 
            this.F3tB_OrX6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX6.Location = new System.Drawing.Point(69, 195);
            this.F3tB_OrX6.Name = "F3tB_OrX6";
            this.F3tB_OrX6.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX6.TabIndex = 13;
            this.F3tB_OrX6.Text = "200";
            this.F3tB_OrX6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrX6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrX5
            // 
            this.F3tB_OrX5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX5.Location = new System.Drawing.Point(69, 167);
            this.F3tB_OrX5.Name = "F3tB_OrX5";
            this.F3tB_OrX5.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX5.TabIndex = 13;
            this.F3tB_OrX5.Text = "100";
            this.F3tB_OrX5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrX5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrX3
            // 
            this.F3tB_OrX3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX3.Location = new System.Drawing.Point(69, 111);
            this.F3tB_OrX3.Name = "F3tB_OrX3";
            this.F3tB_OrX3.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX3.TabIndex = 13;
            this.F3tB_OrX3.Text = "-100";
            this.F3tB_OrX3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrX3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrH6
            // 
            this.F3tB_OrH6.Enabled = false;
            this.F3tB_OrH6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH6.Location = new System.Drawing.Point(14, 195);
            this.F3tB_OrH6.Name = "F3tB_OrH6";
            this.F3tB_OrH6.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH6.TabIndex = 14;
            this.F3tB_OrH6.Text = "59";
            this.F3tB_OrH6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3tB_OrH5
            // 
            this.F3tB_OrH5.Enabled = false;
            this.F3tB_OrH5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH5.Location = new System.Drawing.Point(14, 167);
            this.F3tB_OrH5.Name = "F3tB_OrH5";
            this.F3tB_OrH5.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH5.TabIndex = 14;
            this.F3tB_OrH5.Text = "58";
            this.F3tB_OrH5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3tB_OrZ4
            // 
            this.F3tB_OrZ4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ4.Location = new System.Drawing.Point(189, 139);
            this.F3tB_OrZ4.Name = "F3tB_OrZ4";
            this.F3tB_OrZ4.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ4.TabIndex = 7;
            this.F3tB_OrZ4.Text = "200";
            this.F3tB_OrZ4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrH3
            // 
            this.F3tB_OrH3.Enabled = false;
            this.F3tB_OrH3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH3.Location = new System.Drawing.Point(14, 111);
            this.F3tB_OrH3.Name = "F3tB_OrH3";
            this.F3tB_OrH3.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH3.TabIndex = 14;
            this.F3tB_OrH3.Text = "56";
            this.F3tB_OrH3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3tB_OrY4
            // 
            this.F3tB_OrY4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY4.Location = new System.Drawing.Point(129, 139);
            this.F3tB_OrY4.Name = "F3tB_OrY4";
            this.F3tB_OrY4.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY4.TabIndex = 8;
            this.F3tB_OrY4.Text = "-100";
            this.F3tB_OrY4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrY4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrZ2
            // 
            this.F3tB_OrZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrZ2.Location = new System.Drawing.Point(189, 83);
            this.F3tB_OrZ2.Name = "F3tB_OrZ2";
            this.F3tB_OrZ2.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrZ2.TabIndex = 7;
            this.F3tB_OrZ2.Text = "200";
            this.F3tB_OrZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrX4
            // 
            this.F3tB_OrX4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX4.Location = new System.Drawing.Point(69, 139);
            this.F3tB_OrX4.Name = "F3tB_OrX4";
            this.F3tB_OrX4.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX4.TabIndex = 9;
            this.F3tB_OrX4.Text = "-100";
            this.F3tB_OrX4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrX4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrY2
            // 
            this.F3tB_OrY2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrY2.Location = new System.Drawing.Point(129, 83);
            this.F3tB_OrY2.Name = "F3tB_OrY2";
            this.F3tB_OrY2.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrY2.TabIndex = 8;
            this.F3tB_OrY2.Text = "100";
            this.F3tB_OrY2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrY2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrH4
            // 
            this.F3tB_OrH4.Enabled = false;
            this.F3tB_OrH4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH4.Location = new System.Drawing.Point(14, 139);
            this.F3tB_OrH4.Name = "F3tB_OrH4";
            this.F3tB_OrH4.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH4.TabIndex = 10;
            this.F3tB_OrH4.Text = "57";
            this.F3tB_OrH4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3tB_OrX2
            // 
            this.F3tB_OrX2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX2.Location = new System.Drawing.Point(69, 83);
            this.F3tB_OrX2.Name = "F3tB_OrX2";
            this.F3tB_OrX2.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX2.TabIndex = 9;
            this.F3tB_OrX2.Text = "100";
            this.F3tB_OrX2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrX2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3tB_OrH2
            // 
            this.F3tB_OrH2.Enabled = false;
            this.F3tB_OrH2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrH2.Location = new System.Drawing.Point(14, 83);
            this.F3tB_OrH2.Name = "F3tB_OrH2";
            this.F3tB_OrH2.Size = new System.Drawing.Size(45, 19);
            this.F3tB_OrH2.TabIndex = 10;
            this.F3tB_OrH2.Text = "55";
            this.F3tB_OrH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(205, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "G54～59の指令が無い場合の基準（G54）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 226);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(233, 72);
            this.label4.TabIndex = 6;
            this.label4.Text = "最初に指令された原点を基準として描画します。\r\n\r\n★2つ以上の原点指令がある場合\r\n　　初めの原点との差を描画に反映します。\r\n※NCxTでは、座標変更の次の行は、\r\n　　　XYZの座標値が必要です。<(_　_)>";
            // 
            // F3labelOriginComment
            // 
            this.F3labelOriginComment.AutoSize = true;
            this.F3labelOriginComment.Location = new System.Drawing.Point(58, 65);
            this.F3labelOriginComment.Name = "F3labelOriginComment";
            this.F3labelOriginComment.Size = new System.Drawing.Size(184, 12);
            this.F3labelOriginComment.TabIndex = 6;
            this.F3labelOriginComment.Text = "Z （描画の工具待避位置として利用）";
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
            this.F3tB_OrZ1.Text = "200";
            this.F3tB_OrZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrZ1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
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
            this.F3tB_OrX1.Enabled = false;
            this.F3tB_OrX1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3tB_OrX1.Location = new System.Drawing.Point(69, 42);
            this.F3tB_OrX1.Name = "F3tB_OrX1";
            this.F3tB_OrX1.Size = new System.Drawing.Size(55, 19);
            this.F3tB_OrX1.TabIndex = 5;
            this.F3tB_OrX1.Text = "0";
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
            this.F3tB_OrH1.Text = "54";
            this.F3tB_OrH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3tB_OrH1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // Tab03
            // 
            this.Tab03.Controls.Add(this.F3labelOffsetInfo);
            this.Tab03.Controls.Add(this.F3labelOffsetName);
            this.Tab03.Controls.Add(this.F3_TB_ODname10);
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
            this.Tab03.Controls.Add(this.F3_TB_OD10B);
            this.Tab03.Controls.Add(this.F3_TB_OD05C);
            this.Tab03.Controls.Add(this.F3_TB_OD09B);
            this.Tab03.Controls.Add(this.F3_TB_ODname04);
            this.Tab03.Controls.Add(this.F3_TB_OD08B);
            this.Tab03.Controls.Add(this.F3_TB_OD04C);
            this.Tab03.Controls.Add(this.F3_TB_OD07B);
            this.Tab03.Controls.Add(this.F3_TB_ODname03);
            this.Tab03.Controls.Add(this.F3_TB_OD06B);
            this.Tab03.Controls.Add(this.F3_TB_OD03C);
            this.Tab03.Controls.Add(this.F3_TB_OD10A);
            this.Tab03.Controls.Add(this.F3_TB_OD05B);
            this.Tab03.Controls.Add(this.F3_TB_OD09A);
            this.Tab03.Controls.Add(this.F3_TB_ODname02);
            this.Tab03.Controls.Add(this.F3_TB_OD08A);
            this.Tab03.Controls.Add(this.F3_TB_OD04B);
            this.Tab03.Controls.Add(this.F3_TB_OD07A);
            this.Tab03.Controls.Add(this.F3_TB_OD02C);
            this.Tab03.Controls.Add(this.F3_TB_OD06A);
            this.Tab03.Controls.Add(this.F3_TB_OD03B);
            this.Tab03.Controls.Add(this.F3_TB_OD05A);
            this.Tab03.Controls.Add(this.F3_TB_ODname01);
            this.Tab03.Controls.Add(this.F3_TB_OD04A);
            this.Tab03.Controls.Add(this.F3_TB_OD02B);
            this.Tab03.Controls.Add(this.F3_TB_OD03A);
            this.Tab03.Controls.Add(this.F3_TB_OD01C);
            this.Tab03.Controls.Add(this.F3_TB_OD02A);
            this.Tab03.Controls.Add(this.F3_TB_OD01B);
            this.Tab03.Controls.Add(this.F3_TB_OD01A);
            this.Tab03.Location = new System.Drawing.Point(4, 22);
            this.Tab03.Name = "Tab03";
            this.Tab03.Size = new System.Drawing.Size(252, 311);
            this.Tab03.TabIndex = 2;
            this.Tab03.Text = "径補正";
            this.Tab03.UseVisualStyleBackColor = true;
            // 
            // F3labelOffsetInfo
            // 
            this.F3labelOffsetInfo.AutoSize = true;
            this.F3labelOffsetInfo.Location = new System.Drawing.Point(25, 276);
            this.F3labelOffsetInfo.Name = "F3labelOffsetInfo";
            this.F3labelOffsetInfo.Size = new System.Drawing.Size(190, 24);
            this.F3labelOffsetInfo.TabIndex = 7;
            this.F3labelOffsetInfo.Text = "補正番号（D）と同じ命令がない場合は\r\n一番上位の補正値が適応されます。";
            // 
            // F3labelOffsetName
            // 
            this.F3labelOffsetName.AutoSize = true;
            this.F3labelOffsetName.Location = new System.Drawing.Point(14, 7);
            this.F3labelOffsetName.Name = "F3labelOffsetName";
            this.F3labelOffsetName.Size = new System.Drawing.Size(97, 12);
            this.F3labelOffsetName.TabIndex = 7;
            this.F3labelOffsetName.Text = "D番号　    補正値";
            // 
            // F3_TB_ODname10
            // 
            this.F3_TB_ODname10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname10.Location = new System.Drawing.Point(9, 248);
            this.F3_TB_ODname10.Name = "F3_TB_ODname10";
            this.F3_TB_ODname10.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname10.TabIndex = 6;
            this.F3_TB_ODname10.Text = "10";
            this.F3_TB_ODname10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD10C
            // 
            this.F3_TB_OD10C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD10C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD10C.Location = new System.Drawing.Point(189, 248);
            this.F3_TB_OD10C.Name = "F3_TB_OD10C";
            this.F3_TB_OD10C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD10C.TabIndex = 5;
            this.F3_TB_OD10C.Text = "3";
            this.F3_TB_OD10C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD10C.Visible = false;
            this.F3_TB_OD10C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname09
            // 
            this.F3_TB_ODname09.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname09.Location = new System.Drawing.Point(9, 223);
            this.F3_TB_ODname09.Name = "F3_TB_ODname09";
            this.F3_TB_ODname09.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname09.TabIndex = 6;
            this.F3_TB_ODname09.Text = "9";
            this.F3_TB_ODname09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD09C
            // 
            this.F3_TB_OD09C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD09C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD09C.Location = new System.Drawing.Point(189, 223);
            this.F3_TB_OD09C.Name = "F3_TB_OD09C";
            this.F3_TB_OD09C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD09C.TabIndex = 5;
            this.F3_TB_OD09C.Text = "3";
            this.F3_TB_OD09C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD09C.Visible = false;
            this.F3_TB_OD09C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname08
            // 
            this.F3_TB_ODname08.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname08.Location = new System.Drawing.Point(9, 198);
            this.F3_TB_ODname08.Name = "F3_TB_ODname08";
            this.F3_TB_ODname08.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname08.TabIndex = 6;
            this.F3_TB_ODname08.Text = "8";
            this.F3_TB_ODname08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD08C
            // 
            this.F3_TB_OD08C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD08C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD08C.Location = new System.Drawing.Point(189, 198);
            this.F3_TB_OD08C.Name = "F3_TB_OD08C";
            this.F3_TB_OD08C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD08C.TabIndex = 5;
            this.F3_TB_OD08C.Text = "3";
            this.F3_TB_OD08C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD08C.Visible = false;
            this.F3_TB_OD08C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname07
            // 
            this.F3_TB_ODname07.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname07.Location = new System.Drawing.Point(9, 173);
            this.F3_TB_ODname07.Name = "F3_TB_ODname07";
            this.F3_TB_ODname07.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname07.TabIndex = 6;
            this.F3_TB_ODname07.Text = "7";
            this.F3_TB_ODname07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD07C
            // 
            this.F3_TB_OD07C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD07C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD07C.Location = new System.Drawing.Point(189, 173);
            this.F3_TB_OD07C.Name = "F3_TB_OD07C";
            this.F3_TB_OD07C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD07C.TabIndex = 5;
            this.F3_TB_OD07C.Text = "3";
            this.F3_TB_OD07C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD07C.Visible = false;
            this.F3_TB_OD07C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname06
            // 
            this.F3_TB_ODname06.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname06.Location = new System.Drawing.Point(9, 148);
            this.F3_TB_ODname06.Name = "F3_TB_ODname06";
            this.F3_TB_ODname06.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname06.TabIndex = 6;
            this.F3_TB_ODname06.Text = "6";
            this.F3_TB_ODname06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD06C
            // 
            this.F3_TB_OD06C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD06C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD06C.Location = new System.Drawing.Point(189, 148);
            this.F3_TB_OD06C.Name = "F3_TB_OD06C";
            this.F3_TB_OD06C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD06C.TabIndex = 5;
            this.F3_TB_OD06C.Text = "3";
            this.F3_TB_OD06C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD06C.Visible = false;
            this.F3_TB_OD06C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname05
            // 
            this.F3_TB_ODname05.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname05.Location = new System.Drawing.Point(9, 123);
            this.F3_TB_ODname05.Name = "F3_TB_ODname05";
            this.F3_TB_ODname05.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname05.TabIndex = 6;
            this.F3_TB_ODname05.Text = "5";
            this.F3_TB_ODname05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD10B
            // 
            this.F3_TB_OD10B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD10B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD10B.Location = new System.Drawing.Point(127, 248);
            this.F3_TB_OD10B.Name = "F3_TB_OD10B";
            this.F3_TB_OD10B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD10B.TabIndex = 5;
            this.F3_TB_OD10B.Text = "2";
            this.F3_TB_OD10B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD10B.Visible = false;
            this.F3_TB_OD10B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD05C
            // 
            this.F3_TB_OD05C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD05C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD05C.Location = new System.Drawing.Point(189, 123);
            this.F3_TB_OD05C.Name = "F3_TB_OD05C";
            this.F3_TB_OD05C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD05C.TabIndex = 5;
            this.F3_TB_OD05C.Text = "3";
            this.F3_TB_OD05C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD05C.Visible = false;
            this.F3_TB_OD05C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD09B
            // 
            this.F3_TB_OD09B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD09B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD09B.Location = new System.Drawing.Point(127, 223);
            this.F3_TB_OD09B.Name = "F3_TB_OD09B";
            this.F3_TB_OD09B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD09B.TabIndex = 5;
            this.F3_TB_OD09B.Text = "2";
            this.F3_TB_OD09B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD09B.Visible = false;
            this.F3_TB_OD09B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname04
            // 
            this.F3_TB_ODname04.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname04.Location = new System.Drawing.Point(9, 98);
            this.F3_TB_ODname04.Name = "F3_TB_ODname04";
            this.F3_TB_ODname04.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname04.TabIndex = 6;
            this.F3_TB_ODname04.Text = "4";
            this.F3_TB_ODname04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD08B
            // 
            this.F3_TB_OD08B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD08B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD08B.Location = new System.Drawing.Point(127, 198);
            this.F3_TB_OD08B.Name = "F3_TB_OD08B";
            this.F3_TB_OD08B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD08B.TabIndex = 5;
            this.F3_TB_OD08B.Text = "2";
            this.F3_TB_OD08B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD08B.Visible = false;
            this.F3_TB_OD08B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD04C
            // 
            this.F3_TB_OD04C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD04C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD04C.Location = new System.Drawing.Point(189, 98);
            this.F3_TB_OD04C.Name = "F3_TB_OD04C";
            this.F3_TB_OD04C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD04C.TabIndex = 5;
            this.F3_TB_OD04C.Text = "3";
            this.F3_TB_OD04C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD04C.Visible = false;
            this.F3_TB_OD04C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD07B
            // 
            this.F3_TB_OD07B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD07B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD07B.Location = new System.Drawing.Point(127, 173);
            this.F3_TB_OD07B.Name = "F3_TB_OD07B";
            this.F3_TB_OD07B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD07B.TabIndex = 5;
            this.F3_TB_OD07B.Text = "2";
            this.F3_TB_OD07B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD07B.Visible = false;
            this.F3_TB_OD07B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname03
            // 
            this.F3_TB_ODname03.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname03.Location = new System.Drawing.Point(9, 73);
            this.F3_TB_ODname03.Name = "F3_TB_ODname03";
            this.F3_TB_ODname03.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname03.TabIndex = 6;
            this.F3_TB_ODname03.Text = "3";
            this.F3_TB_ODname03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD06B
            // 
            this.F3_TB_OD06B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD06B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD06B.Location = new System.Drawing.Point(127, 148);
            this.F3_TB_OD06B.Name = "F3_TB_OD06B";
            this.F3_TB_OD06B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD06B.TabIndex = 5;
            this.F3_TB_OD06B.Text = "2";
            this.F3_TB_OD06B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD06B.Visible = false;
            this.F3_TB_OD06B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD03C
            // 
            this.F3_TB_OD03C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD03C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD03C.Location = new System.Drawing.Point(189, 73);
            this.F3_TB_OD03C.Name = "F3_TB_OD03C";
            this.F3_TB_OD03C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD03C.TabIndex = 5;
            this.F3_TB_OD03C.Text = "3";
            this.F3_TB_OD03C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD03C.Visible = false;
            this.F3_TB_OD03C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD10A
            // 
            this.F3_TB_OD10A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD10A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD10A.Location = new System.Drawing.Point(65, 248);
            this.F3_TB_OD10A.Name = "F3_TB_OD10A";
            this.F3_TB_OD10A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD10A.TabIndex = 5;
            this.F3_TB_OD10A.Text = "10";
            this.F3_TB_OD10A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD10A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD05B
            // 
            this.F3_TB_OD05B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD05B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD05B.Location = new System.Drawing.Point(127, 123);
            this.F3_TB_OD05B.Name = "F3_TB_OD05B";
            this.F3_TB_OD05B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD05B.TabIndex = 5;
            this.F3_TB_OD05B.Text = "2";
            this.F3_TB_OD05B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD05B.Visible = false;
            this.F3_TB_OD05B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD09A
            // 
            this.F3_TB_OD09A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD09A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD09A.Location = new System.Drawing.Point(65, 223);
            this.F3_TB_OD09A.Name = "F3_TB_OD09A";
            this.F3_TB_OD09A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD09A.TabIndex = 5;
            this.F3_TB_OD09A.Text = "9";
            this.F3_TB_OD09A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD09A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname02
            // 
            this.F3_TB_ODname02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname02.Location = new System.Drawing.Point(9, 48);
            this.F3_TB_ODname02.Name = "F3_TB_ODname02";
            this.F3_TB_ODname02.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname02.TabIndex = 6;
            this.F3_TB_ODname02.Text = "2";
            this.F3_TB_ODname02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD08A
            // 
            this.F3_TB_OD08A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD08A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD08A.Location = new System.Drawing.Point(65, 198);
            this.F3_TB_OD08A.Name = "F3_TB_OD08A";
            this.F3_TB_OD08A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD08A.TabIndex = 5;
            this.F3_TB_OD08A.Text = "8";
            this.F3_TB_OD08A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD08A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD04B
            // 
            this.F3_TB_OD04B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD04B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD04B.Location = new System.Drawing.Point(127, 98);
            this.F3_TB_OD04B.Name = "F3_TB_OD04B";
            this.F3_TB_OD04B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD04B.TabIndex = 5;
            this.F3_TB_OD04B.Text = "2";
            this.F3_TB_OD04B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD04B.Visible = false;
            this.F3_TB_OD04B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD07A
            // 
            this.F3_TB_OD07A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD07A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD07A.Location = new System.Drawing.Point(65, 173);
            this.F3_TB_OD07A.Name = "F3_TB_OD07A";
            this.F3_TB_OD07A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD07A.TabIndex = 5;
            this.F3_TB_OD07A.Text = "7";
            this.F3_TB_OD07A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD07A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD02C
            // 
            this.F3_TB_OD02C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD02C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD02C.Location = new System.Drawing.Point(189, 48);
            this.F3_TB_OD02C.Name = "F3_TB_OD02C";
            this.F3_TB_OD02C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD02C.TabIndex = 5;
            this.F3_TB_OD02C.Text = "3";
            this.F3_TB_OD02C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD02C.Visible = false;
            this.F3_TB_OD02C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD06A
            // 
            this.F3_TB_OD06A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD06A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD06A.Location = new System.Drawing.Point(65, 148);
            this.F3_TB_OD06A.Name = "F3_TB_OD06A";
            this.F3_TB_OD06A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD06A.TabIndex = 5;
            this.F3_TB_OD06A.Text = "6";
            this.F3_TB_OD06A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD06A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD03B
            // 
            this.F3_TB_OD03B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD03B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD03B.Location = new System.Drawing.Point(127, 73);
            this.F3_TB_OD03B.Name = "F3_TB_OD03B";
            this.F3_TB_OD03B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD03B.TabIndex = 5;
            this.F3_TB_OD03B.Text = "2";
            this.F3_TB_OD03B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD03B.Visible = false;
            this.F3_TB_OD03B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD05A
            // 
            this.F3_TB_OD05A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD05A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD05A.Location = new System.Drawing.Point(65, 123);
            this.F3_TB_OD05A.Name = "F3_TB_OD05A";
            this.F3_TB_OD05A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD05A.TabIndex = 5;
            this.F3_TB_OD05A.Text = "5";
            this.F3_TB_OD05A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD05A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_ODname01
            // 
            this.F3_TB_ODname01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_ODname01.Location = new System.Drawing.Point(9, 23);
            this.F3_TB_ODname01.Name = "F3_TB_ODname01";
            this.F3_TB_ODname01.Size = new System.Drawing.Size(45, 19);
            this.F3_TB_ODname01.TabIndex = 6;
            this.F3_TB_ODname01.Text = "1";
            this.F3_TB_ODname01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_ODname01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            // 
            // F3_TB_OD04A
            // 
            this.F3_TB_OD04A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD04A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD04A.Location = new System.Drawing.Point(65, 98);
            this.F3_TB_OD04A.Name = "F3_TB_OD04A";
            this.F3_TB_OD04A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD04A.TabIndex = 5;
            this.F3_TB_OD04A.Text = "4";
            this.F3_TB_OD04A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD04A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD02B
            // 
            this.F3_TB_OD02B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD02B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD02B.Location = new System.Drawing.Point(127, 48);
            this.F3_TB_OD02B.Name = "F3_TB_OD02B";
            this.F3_TB_OD02B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD02B.TabIndex = 5;
            this.F3_TB_OD02B.Text = "2";
            this.F3_TB_OD02B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD02B.Visible = false;
            this.F3_TB_OD02B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD03A
            // 
            this.F3_TB_OD03A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD03A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD03A.Location = new System.Drawing.Point(65, 73);
            this.F3_TB_OD03A.Name = "F3_TB_OD03A";
            this.F3_TB_OD03A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD03A.TabIndex = 5;
            this.F3_TB_OD03A.Text = "3";
            this.F3_TB_OD03A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD03A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD01C
            // 
            this.F3_TB_OD01C.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.F3_TB_OD01C.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD01C.Location = new System.Drawing.Point(189, 23);
            this.F3_TB_OD01C.Name = "F3_TB_OD01C";
            this.F3_TB_OD01C.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD01C.TabIndex = 5;
            this.F3_TB_OD01C.Text = "3";
            this.F3_TB_OD01C.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD01C.Visible = false;
            this.F3_TB_OD01C.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD02A
            // 
            this.F3_TB_OD02A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD02A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD02A.Location = new System.Drawing.Point(65, 48);
            this.F3_TB_OD02A.Name = "F3_TB_OD02A";
            this.F3_TB_OD02A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD02A.TabIndex = 5;
            this.F3_TB_OD02A.Text = "2";
            this.F3_TB_OD02A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD02A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD01B
            // 
            this.F3_TB_OD01B.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.F3_TB_OD01B.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD01B.Location = new System.Drawing.Point(127, 23);
            this.F3_TB_OD01B.Name = "F3_TB_OD01B";
            this.F3_TB_OD01B.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD01B.TabIndex = 5;
            this.F3_TB_OD01B.Text = "2";
            this.F3_TB_OD01B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD01B.Visible = false;
            this.F3_TB_OD01B.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3_TB_OD01A
            // 
            this.F3_TB_OD01A.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.F3_TB_OD01A.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_TB_OD01A.Location = new System.Drawing.Point(65, 23);
            this.F3_TB_OD01A.Name = "F3_TB_OD01A";
            this.F3_TB_OD01A.Size = new System.Drawing.Size(55, 19);
            this.F3_TB_OD01A.TabIndex = 5;
            this.F3_TB_OD01A.Text = "1";
            this.F3_TB_OD01A.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_TB_OD01A.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // Tab05
            // 
            this.Tab05.AllowDrop = true;
            this.Tab05.Controls.Add(this.label29);
            this.Tab05.Controls.Add(this.F3_reset);
            this.Tab05.Controls.Add(this.F3_DxfOriginName);
            this.Tab05.Controls.Add(this.F3DxfShift);
            this.Tab05.Controls.Add(this.label23);
            this.Tab05.Controls.Add(this.F3_DxfName);
            this.Tab05.Controls.Add(this.F3DxfErase);
            this.Tab05.Controls.Add(this.F3DxfOpen);
            this.Tab05.Location = new System.Drawing.Point(4, 22);
            this.Tab05.Name = "Tab05";
            this.Tab05.Padding = new System.Windows.Forms.Padding(3);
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
            this.label29.Location = new System.Drawing.Point(6, 281);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(130, 24);
            this.label29.TabIndex = 23;
            this.label29.Text = "※ Tester画面の反映は、\r\n描画の更新時になります。";
            // 
            // F3_reset
            // 
            this.F3_reset.Location = new System.Drawing.Point(156, 285);
            this.F3_reset.Name = "F3_reset";
            this.F3_reset.Size = new System.Drawing.Size(79, 20);
            this.F3_reset.TabIndex = 14;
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
            this.F3_DxfOriginName.Location = new System.Drawing.Point(6, 75);
            this.F3_DxfOriginName.Name = "F3_DxfOriginName";
            this.F3_DxfOriginName.Size = new System.Drawing.Size(240, 84);
            this.F3_DxfOriginName.TabIndex = 13;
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
            this.F3_OriginLayerName.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3_OriginLayerName.Location = new System.Drawing.Point(85, 39);
            this.F3_OriginLayerName.Name = "F3_OriginLayerName";
            this.F3_OriginLayerName.Size = new System.Drawing.Size(144, 19);
            this.F3_OriginLayerName.TabIndex = 0;
            this.F3_OriginLayerName.Text = "ORIGIN";
            this.F3_OriginLayerName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_OriginLayerName.TextChanged += new System.EventHandler(this.F3_Dxf_X_TextChanged);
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
            this.F3DxfShift.Location = new System.Drawing.Point(6, 165);
            this.F3DxfShift.Name = "F3DxfShift";
            this.F3DxfShift.Size = new System.Drawing.Size(240, 113);
            this.F3DxfShift.TabIndex = 12;
            this.F3DxfShift.TabStop = false;
            this.F3DxfShift.Text = "図面データ の 表示位置 を移動します";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Blue;
            this.label30.Location = new System.Drawing.Point(17, 95);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(210, 12);
            this.label30.TabIndex = 19;
            this.label30.Text = "※ 図面データを投影する平面を変更します";
            // 
            // F3radioG19
            // 
            this.F3radioG19.AutoSize = true;
            this.F3radioG19.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3radioG19.ForeColor = System.Drawing.Color.LightGray;
            this.F3radioG19.Location = new System.Drawing.Point(158, 73);
            this.F3radioG19.Name = "F3radioG19";
            this.F3radioG19.Size = new System.Drawing.Size(67, 16);
            this.F3radioG19.TabIndex = 15;
            this.F3radioG19.TabStop = true;
            this.F3radioG19.Text = "G19 Y-Z";
            this.F3radioG19.UseVisualStyleBackColor = true;
            this.F3radioG19.CheckedChanged += new System.EventHandler(this.F3radioG17_CheckedChanged);
            // 
            // F3radioG18
            // 
            this.F3radioG18.AutoSize = true;
            this.F3radioG18.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3radioG18.ForeColor = System.Drawing.Color.LightGray;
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
            this.F3radioG17.Checked = true;
            this.F3radioG17.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.F3radioG17.ForeColor = System.Drawing.Color.Blue;
            this.F3radioG17.Location = new System.Drawing.Point(12, 73);
            this.F3radioG17.Name = "F3radioG17";
            this.F3radioG17.Size = new System.Drawing.Size(67, 16);
            this.F3radioG17.TabIndex = 13;
            this.F3radioG17.TabStop = true;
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
            this.F3_Dxf_X.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            this.F3_Dxf_Z.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            this.F3_Dxf_Y.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(47, 8);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(166, 12);
            this.label23.TabIndex = 2;
            this.label23.Text = "図面データ (*dxf) を 白線で表示";
            // 
            // F3_DxfName
            // 
            this.F3_DxfName.AutoSize = true;
            this.F3_DxfName.Location = new System.Drawing.Point(11, 28);
            this.F3_DxfName.Name = "F3_DxfName";
            this.F3_DxfName.Size = new System.Drawing.Size(146, 12);
            this.F3_DxfName.TabIndex = 1;
            this.F3_DxfName.Text = "*.dxf (ドラッグ＆ドロップ対応）";
            // 
            // F3DxfErase
            // 
            this.F3DxfErase.Location = new System.Drawing.Point(13, 48);
            this.F3DxfErase.Name = "F3DxfErase";
            this.F3DxfErase.Size = new System.Drawing.Size(79, 20);
            this.F3DxfErase.TabIndex = 0;
            this.F3DxfErase.Text = "↑ 消去";
            this.F3DxfErase.UseVisualStyleBackColor = true;
            this.F3DxfErase.Visible = false;
            this.F3DxfErase.Click += new System.EventHandler(this.F3DxfErase_Click);
            // 
            // F3DxfOpen
            // 
            this.F3DxfOpen.Location = new System.Drawing.Point(156, 48);
            this.F3DxfOpen.Name = "F3DxfOpen";
            this.F3DxfOpen.Size = new System.Drawing.Size(79, 20);
            this.F3DxfOpen.TabIndex = 0;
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
            this.Tab06.Controls.Add(this.label25);
            this.Tab06.Controls.Add(this.F3DxMkReset);
            this.Tab06.Controls.Add(this.label24);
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
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.OrangeRed;
            this.label25.Location = new System.Drawing.Point(27, 260);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 24);
            this.label25.TabIndex = 24;
            this.label25.Text = "※ G00 ～ G03 の\r\n　　移動のみ対応\r\n";
            // 
            // F3DxMkReset
            // 
            this.F3DxMkReset.Location = new System.Drawing.Point(152, 285);
            this.F3DxMkReset.Name = "F3DxMkReset";
            this.F3DxMkReset.Size = new System.Drawing.Size(89, 20);
            this.F3DxMkReset.TabIndex = 7;
            this.F3DxMkReset.Text = "設定 リセット";
            this.F3DxMkReset.UseVisualStyleBackColor = true;
            this.F3DxMkReset.Click += new System.EventHandler(this.F3DxMkReset_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(17, 8);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(222, 12);
            this.label24.TabIndex = 6;
            this.label24.Text = "Tester画面の描画軌跡 を 図面データに変換";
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
            this.groupBox35.Location = new System.Drawing.Point(6, 120);
            this.groupBox35.Name = "groupBox35";
            this.groupBox35.Size = new System.Drawing.Size(243, 116);
            this.groupBox35.TabIndex = 5;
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
            this.F3DxMkG00Z_Layer.Text = "G00-Z";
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
            this.F3DxMkG01Z_Layer.Text = "G01-Z";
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
            this.F3DxMkCheckBox_Z_Layer.Text = "Zのみ移動";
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
            this.groupBox34.Location = new System.Drawing.Point(3, 28);
            this.groupBox34.Name = "groupBox34";
            this.groupBox34.Size = new System.Drawing.Size(246, 84);
            this.groupBox34.TabIndex = 4;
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
            this.F3DxMkSave.Location = new System.Drawing.Point(153, 242);
            this.F3DxMkSave.Name = "F3DxMkSave";
            this.F3DxMkSave.Size = new System.Drawing.Size(90, 38);
            this.F3DxMkSave.TabIndex = 0;
            this.F3DxMkSave.Text = "図面データ\r\n（*.dxf）保存";
            this.F3DxMkSave.UseVisualStyleBackColor = true;
            this.F3DxMkSave.Click += new System.EventHandler(this.F3DxMkSave_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 13);
            this.label31.Name = "label31";
            this.label31.Text = "H01";
            // 
            // F3_BoxH01
            // 
            this.F3_BoxH01.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH01.Location = new System.Drawing.Point(44, 10);
            this.F3_BoxH01.Name = "F3_BoxH01";
            this.F3_BoxH01.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH01.Text = "0.127";
            this.F3_BoxH01.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 39);
            this.label32.Name = "label32";
            this.label32.Text = "H02";
            // 
            // F3_BoxH02
            // 
            this.F3_BoxH02.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH02.Location = new System.Drawing.Point(44, 36);
            this.F3_BoxH02.Name = "F3_BoxH02";
            this.F3_BoxH02.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH02.Text = "0.127";
            this.F3_BoxH02.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH02.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 65);
            this.label33.Name = "label33";
            this.label33.Text = "H03";
            // 
            // F3_BoxH03
            // 
            this.F3_BoxH03.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH03.Location = new System.Drawing.Point(44, 62);
            this.F3_BoxH03.Name = "F3_BoxH03";
            this.F3_BoxH03.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH03.Text = "0.127";
            this.F3_BoxH03.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 91);
            this.label34.Name = "label34";
            this.label34.Text = "H04";
            // 
            // F3_BoxH04
            // 
            this.F3_BoxH04.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH04.Location = new System.Drawing.Point(44, 88);
            this.F3_BoxH04.Name = "F3_BoxH04";
            this.F3_BoxH04.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH04.Text = "0.127";
            this.F3_BoxH04.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH04.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 117);
            this.label35.Name = "label35";
            this.label35.Text = "H05";
            // 
            // F3_BoxH05
            // 
            this.F3_BoxH05.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH05.Location = new System.Drawing.Point(44, 114);
            this.F3_BoxH05.Name = "F3_BoxH05";
            this.F3_BoxH05.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH05.Text = "0.127";
            this.F3_BoxH05.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH05.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 143);
            this.label36.Name = "label36";
            this.label36.Text = "H06";
            // 
            // F3_BoxH06
            // 
            this.F3_BoxH06.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH06.Location = new System.Drawing.Point(44, 140);
            this.F3_BoxH06.Name = "F3_BoxH06";
            this.F3_BoxH06.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH06.Text = "0.127";
            this.F3_BoxH06.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH06.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 169);
            this.label37.Name = "label37";
            this.label37.Text = "H07";
            // 
            // F3_BoxH07
            // 
            this.F3_BoxH07.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH07.Location = new System.Drawing.Point(44, 166);
            this.F3_BoxH07.Name = "F3_BoxH07";
            this.F3_BoxH07.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH07.Text = "0.127";
            this.F3_BoxH07.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH07.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(8, 195);
            this.label38.Name = "label38";
            this.label38.Text = "H08";
            // 
            // F3_BoxH08
            // 
            this.F3_BoxH08.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH08.Location = new System.Drawing.Point(44, 192);
            this.F3_BoxH08.Name = "F3_BoxH08";
            this.F3_BoxH08.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH08.Text = "0.127";
            this.F3_BoxH08.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 221);
            this.label39.Name = "label39";
            this.label39.Text = "H09";
            // 
            // F3_BoxH09
            // 
            this.F3_BoxH09.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH09.Location = new System.Drawing.Point(44, 218);
            this.F3_BoxH09.Name = "F3_BoxH09";
            this.F3_BoxH09.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH09.Text = "0.127";
            this.F3_BoxH09.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH09.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(8, 247);
            this.label40.Name = "label40";
            this.label40.Text = "H10";
            // 
            // F3_BoxH10
            // 
            this.F3_BoxH10.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH10.Location = new System.Drawing.Point(44, 244);
            this.F3_BoxH10.Name = "F3_BoxH10";
            this.F3_BoxH10.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH10.Text = "0.127";
            this.F3_BoxH10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(130, 13);
            this.label41.Name = "label41";
            this.label41.Text = "H11";
            // 
            // F3_BoxH11
            // 
            this.F3_BoxH11.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH11.Location = new System.Drawing.Point(166, 10);
            this.F3_BoxH11.Name = "F3_BoxH11";
            this.F3_BoxH11.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH11.Text = "0.121";
            this.F3_BoxH11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(130, 39);
            this.label42.Name = "label42";
            this.label42.Text = "H12";
            // 
            // F3_BoxH12
            // 
            this.F3_BoxH12.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH12.Location = new System.Drawing.Point(166, 36);
            this.F3_BoxH12.Name = "F3_BoxH12";
            this.F3_BoxH12.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH12.Text = "0.122";
            this.F3_BoxH12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(130, 65);
            this.label43.Name = "label43";
            this.label43.Text = "H13";
            // 
            // F3_BoxH13
            // 
            this.F3_BoxH13.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH13.Location = new System.Drawing.Point(166, 62);
            this.F3_BoxH13.Name = "F3_BoxH13";
            this.F3_BoxH13.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH13.Text = "0.123";
            this.F3_BoxH13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(130, 91);
            this.label44.Name = "label44";
            this.label44.Text = "H14";
            // 
            // F3_BoxH14
            // 
            this.F3_BoxH14.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH14.Location = new System.Drawing.Point(166, 88);
            this.F3_BoxH14.Name = "F3_BoxH14";
            this.F3_BoxH14.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH14.Text = "0.124";
            this.F3_BoxH14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(130, 117);
            this.label45.Name = "label45";
            this.label45.Text = "H15";
            // 
            // F3_BoxH15
            // 
            this.F3_BoxH15.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH15.Location = new System.Drawing.Point(166, 114);
            this.F3_BoxH15.Name = "F3_BoxH15";
            this.F3_BoxH15.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH15.Text = "0.125";
            this.F3_BoxH15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(130, 143);
            this.label46.Name = "label46";
            this.label46.Text = "H16";
            // 
            // F3_BoxH16
            // 
            this.F3_BoxH16.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH16.Location = new System.Drawing.Point(166, 140);
            this.F3_BoxH16.Name = "F3_BoxH16";
            this.F3_BoxH16.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH16.Text = "0.126";
            this.F3_BoxH16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(130, 169);
            this.label47.Name = "label47";
            this.label47.Text = "H17";
            // 
            // F3_BoxH17
            // 
            this.F3_BoxH17.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH17.Location = new System.Drawing.Point(166, 166);
            this.F3_BoxH17.Name = "F3_BoxH17";
            this.F3_BoxH17.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH17.Text = "0.127";
            this.F3_BoxH17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH17.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(130, 195);
            this.label48.Name = "label48";
            this.label48.Text = "H18";
            // 
            // F3_BoxH18
            // 
            this.F3_BoxH18.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH18.Location = new System.Drawing.Point(166, 192);
            this.F3_BoxH18.Name = "F3_BoxH18";
            this.F3_BoxH18.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH18.Text = "0.128";
            this.F3_BoxH18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH18.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(130, 221);
            this.label49.Name = "label49";
            this.label49.Text = "H19";
            // 
            // F3_BoxH19
            // 
            this.F3_BoxH19.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH19.Location = new System.Drawing.Point(166, 218);
            this.F3_BoxH19.Name = "F3_BoxH19";
            this.F3_BoxH19.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH19.Text = "0.129";
            this.F3_BoxH19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(130, 247);
            this.label50.Name = "label50";
            this.label50.Text = "H20";
            // 
            // F3_BoxH20
            // 
            this.F3_BoxH20.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxH20.Location = new System.Drawing.Point(166, 244);
            this.F3_BoxH20.Name = "F3_BoxH20";
            this.F3_BoxH20.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxH20.Text = "0.130";
            this.F3_BoxH20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxH20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(8, 278);
            this.label51.Name = "label51";
            this.label51.Text = "ワイヤ補正量 (H01～H20)";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(8, 16);
            this.label52.Name = "label52";
            this.label52.Text = "Z1 (プログラム面)";
            // 
            // F3_BoxZ1
            // 
            this.F3_BoxZ1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxZ1.Location = new System.Drawing.Point(130, 13);
            this.F3_BoxZ1.Name = "F3_BoxZ1";
            this.F3_BoxZ1.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxZ1.Text = "0";
            this.F3_BoxZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxZ1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(8, 46);
            this.label53.Name = "label53";
            this.label53.Text = "Z2";
            // 
            // F3_BoxZ2
            // 
            this.F3_BoxZ2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxZ2.Location = new System.Drawing.Point(130, 43);
            this.F3_BoxZ2.Name = "F3_BoxZ2";
            this.F3_BoxZ2.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxZ2.Text = "5";
            this.F3_BoxZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxZ2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(8, 76);
            this.label54.Name = "label54";
            this.label54.Text = "Z5 (下面)";
            // 
            // F3_BoxZ5
            // 
            this.F3_BoxZ5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_BoxZ5.Location = new System.Drawing.Point(130, 73);
            this.F3_BoxZ5.Name = "F3_BoxZ5";
            this.F3_BoxZ5.Size = new System.Drawing.Size(55, 19);
            this.F3_BoxZ5.Text = "10";
            this.F3_BoxZ5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_BoxZ5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            // 
            // F3CB_Z5
            // 
            this.F3CB_Z5.AutoSize = true;
            this.F3CB_Z5.Checked = true;
            this.F3CB_Z5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CB_Z5.Location = new System.Drawing.Point(10, 110);
            this.F3CB_Z5.Name = "F3CB_Z5";
            this.F3CB_Z5.Text = "Z5 下面の軌跡を表示";
            this.F3CB_Z5.UseVisualStyleBackColor = true;
            this.F3CB_Z5.CheckedChanged += new System.EventHandler(this.F3CB_Z5_CheckedChanged);
            // 
            // F3CB_Axis
            // 
            this.F3CB_Axis.AutoSize = true;
            this.F3CB_Axis.Checked = true;
            this.F3CB_Axis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CB_Axis.Location = new System.Drawing.Point(180, 15);
            this.F3CB_Axis.Name = "F3CB_Axis";
            this.F3CB_Axis.Text = "軸";
            this.F3CB_Axis.UseVisualStyleBackColor = true;
            this.F3CB_Axis.CheckedChanged += new System.EventHandler(this.F3CB_Axis_CheckedChanged);
            // 
            // F3StlOpen
            // 
            this.F3StlOpen.Location = new System.Drawing.Point(6, 6);
            this.F3StlOpen.Name = "F3StlOpen";
            this.F3StlOpen.Size = new System.Drawing.Size(100, 23);
            this.F3StlOpen.Text = "ファイルを開く";
            this.F3StlOpen.UseVisualStyleBackColor = true;
            this.F3StlOpen.Click += new System.EventHandler(this.F3StlOpen_Click);
            // 
            // F3StlClearButton
            // 
            this.F3StlClearButton.Location = new System.Drawing.Point(112, 6);
            this.F3StlClearButton.Name = "F3StlClearButton";
            this.F3StlClearButton.Size = new System.Drawing.Size(60, 23);
            this.F3StlClearButton.Text = "消去";
            this.F3StlClearButton.UseVisualStyleBackColor = true;
            this.F3StlClearButton.Visible = false;
            this.F3StlClearButton.Click += new System.EventHandler(this.F3StlClearButton_Click);
            // 
            // F3_StlName
            // 
            this.F3_StlName.AutoSize = true;
            this.F3_StlName.Location = new System.Drawing.Point(8, 36);
            this.F3_StlName.Name = "F3_StlName";
            this.F3_StlName.Text = "*.stl (ドラッグ＆ドロップ対応）";
            // 
            // F3SurfaceON
            // 
            this.F3SurfaceON.AutoSize = true;
            this.F3SurfaceON.Checked = true;
            this.F3SurfaceON.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3SurfaceON.Location = new System.Drawing.Point(10, 56);
            this.F3SurfaceON.Name = "F3SurfaceON";
            this.F3SurfaceON.Text = "面で表示";
            this.F3SurfaceON.UseVisualStyleBackColor = true;
            this.F3SurfaceON.CheckedChanged += new System.EventHandler(this.F3SurfaceON_CheckedChanged);
            // 
            // F3CenteringON
            // 
            this.F3CenteringON.AutoSize = true;
            this.F3CenteringON.Checked = true;
            this.F3CenteringON.CheckState = System.Windows.Forms.CheckState.Checked;
            this.F3CenteringON.Location = new System.Drawing.Point(110, 56);
            this.F3CenteringON.Name = "F3CenteringON";
            this.F3CenteringON.Text = "中心を原点へ";
            this.F3CenteringON.UseVisualStyleBackColor = true;
            this.F3CenteringON.CheckedChanged += new System.EventHandler(this.F3CenteringON_CheckedChanged);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 86);
            this.label55.Name = "label55";
            this.label55.Text = "X";
            // 
            // F3_Stl_X
            // 
            this.F3_Stl_X.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_X.Location = new System.Drawing.Point(60, 83);
            this.F3_Stl_X.Name = "F3_Stl_X";
            this.F3_Stl_X.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_X.Text = "0";
            this.F3_Stl_X.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_X.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_X.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(8, 112);
            this.label56.Name = "label56";
            this.label56.Text = "Y";
            // 
            // F3_Stl_Y
            // 
            this.F3_Stl_Y.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Y.Location = new System.Drawing.Point(60, 109);
            this.F3_Stl_Y.Name = "F3_Stl_Y";
            this.F3_Stl_Y.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Y.Text = "0";
            this.F3_Stl_Y.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Y.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_Y.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(8, 138);
            this.label57.Name = "label57";
            this.label57.Text = "Z";
            // 
            // F3_Stl_Z
            // 
            this.F3_Stl_Z.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Z.Location = new System.Drawing.Point(60, 135);
            this.F3_Stl_Z.Name = "F3_Stl_Z";
            this.F3_Stl_Z.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Z.Text = "0";
            this.F3_Stl_Z.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Z.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_Z.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(130, 86);
            this.label58.Name = "label58";
            this.label58.Text = "X角度";
            // 
            // F3_Stl_Xa
            // 
            this.F3_Stl_Xa.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Xa.Location = new System.Drawing.Point(182, 83);
            this.F3_Stl_Xa.Name = "F3_Stl_Xa";
            this.F3_Stl_Xa.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Xa.Text = "0";
            this.F3_Stl_Xa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Xa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_Xa.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(130, 112);
            this.label59.Name = "label59";
            this.label59.Text = "Y角度";
            // 
            // F3_Stl_Ya
            // 
            this.F3_Stl_Ya.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Ya.Location = new System.Drawing.Point(182, 109);
            this.F3_Stl_Ya.Name = "F3_Stl_Ya";
            this.F3_Stl_Ya.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Ya.Text = "0";
            this.F3_Stl_Ya.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Ya.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_Ya.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(130, 138);
            this.label60.Name = "label60";
            this.label60.Text = "Z角度";
            // 
            // F3_Stl_Za
            // 
            this.F3_Stl_Za.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Za.Location = new System.Drawing.Point(182, 135);
            this.F3_Stl_Za.Name = "F3_Stl_Za";
            this.F3_Stl_Za.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Za.Text = "0";
            this.F3_Stl_Za.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Za.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_Za.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(8, 167);
            this.label61.Name = "label61";
            this.label61.Text = "倍率";
            // 
            // F3_Stl_Zoom
            // 
            this.F3_Stl_Zoom.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_Zoom.Location = new System.Drawing.Point(60, 164);
            this.F3_Stl_Zoom.Name = "F3_Stl_Zoom";
            this.F3_Stl_Zoom.Size = new System.Drawing.Size(55, 19);
            this.F3_Stl_Zoom.Text = "1";
            this.F3_Stl_Zoom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_Zoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker_PlusOnly);
            this.F3_Stl_Zoom.TextChanged += new System.EventHandler(this.F3_Stl_X_TextChanged);
            // 
            // F3StlShiftButton
            // 
            this.F3StlShiftButton.Location = new System.Drawing.Point(130, 162);
            this.F3StlShiftButton.Name = "F3StlShiftButton";
            this.F3StlShiftButton.Size = new System.Drawing.Size(80, 23);
            this.F3StlShiftButton.Text = "反映";
            this.F3StlShiftButton.UseVisualStyleBackColor = true;
            this.F3StlShiftButton.Visible = false;
            this.F3StlShiftButton.Click += new System.EventHandler(this.F3StlShiftButton_Click);
            // 
            // F3PlaneON
            // 
            this.F3PlaneON.AutoSize = true;
            this.F3PlaneON.Location = new System.Drawing.Point(10, 194);
            this.F3PlaneON.Name = "F3PlaneON";
            this.F3PlaneON.Text = "断面 (平面 AX+BY+CZ+D=0)";
            this.F3PlaneON.UseVisualStyleBackColor = true;
            this.F3PlaneON.CheckedChanged += new System.EventHandler(this.F3PlaneON_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(6, 20);
            this.label62.Name = "label62";
            this.label62.Text = "A";
            // 
            // F3_Stl_PA
            // 
            this.F3_Stl_PA.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_PA.Location = new System.Drawing.Point(20, 17);
            this.F3_Stl_PA.Name = "F3_Stl_PA";
            this.F3_Stl_PA.Size = new System.Drawing.Size(40, 19);
            this.F3_Stl_PA.Text = "";
            this.F3_Stl_PA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_PA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_PA.TextChanged += new System.EventHandler(this.F3_Stl_PA_TextChanged);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(64, 20);
            this.label63.Name = "label63";
            this.label63.Text = "B";
            // 
            // F3_Stl_PB
            // 
            this.F3_Stl_PB.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_PB.Location = new System.Drawing.Point(78, 17);
            this.F3_Stl_PB.Name = "F3_Stl_PB";
            this.F3_Stl_PB.Size = new System.Drawing.Size(40, 19);
            this.F3_Stl_PB.Text = "";
            this.F3_Stl_PB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_PB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_PB.TextChanged += new System.EventHandler(this.F3_Stl_PA_TextChanged);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(122, 20);
            this.label64.Name = "label64";
            this.label64.Text = "C";
            // 
            // F3_Stl_PC
            // 
            this.F3_Stl_PC.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_PC.Location = new System.Drawing.Point(136, 17);
            this.F3_Stl_PC.Name = "F3_Stl_PC";
            this.F3_Stl_PC.Size = new System.Drawing.Size(40, 19);
            this.F3_Stl_PC.Text = "";
            this.F3_Stl_PC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_PC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_PC.TextChanged += new System.EventHandler(this.F3_Stl_PA_TextChanged);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(180, 20);
            this.label65.Name = "label65";
            this.label65.Text = "D";
            // 
            // F3_Stl_PD
            // 
            this.F3_Stl_PD.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.F3_Stl_PD.Location = new System.Drawing.Point(194, 17);
            this.F3_Stl_PD.Name = "F3_Stl_PD";
            this.F3_Stl_PD.Size = new System.Drawing.Size(40, 19);
            this.F3_Stl_PD.Text = "";
            this.F3_Stl_PD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.F3_Stl_PD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TextBoxNumberKeyChecker);
            this.F3_Stl_PD.TextChanged += new System.EventHandler(this.F3_Stl_PA_TextChanged);
            // 
            // groupBoxPlaneON
            // 
            this.groupBoxPlaneON.Controls.Add(this.label62);
            this.groupBoxPlaneON.Controls.Add(this.F3_Stl_PA);
            this.groupBoxPlaneON.Controls.Add(this.label63);
            this.groupBoxPlaneON.Controls.Add(this.F3_Stl_PB);
            this.groupBoxPlaneON.Controls.Add(this.label64);
            this.groupBoxPlaneON.Controls.Add(this.F3_Stl_PC);
            this.groupBoxPlaneON.Controls.Add(this.label65);
            this.groupBoxPlaneON.Controls.Add(this.F3_Stl_PD);
            this.groupBoxPlaneON.Location = new System.Drawing.Point(6, 216);
            this.groupBoxPlaneON.Name = "groupBoxPlaneON";
            this.groupBoxPlaneON.Size = new System.Drawing.Size(240, 46);
            this.groupBoxPlaneON.TabStop = false;
            this.groupBoxPlaneON.Text = "断面の係数";
            this.groupBoxPlaneON.Visible = false;
            // 
            // Tab07
            // 
            this.Tab07.Controls.Add(this.label31);
            this.Tab07.Controls.Add(this.F3_BoxH01);
            this.Tab07.Controls.Add(this.label32);
            this.Tab07.Controls.Add(this.F3_BoxH02);
            this.Tab07.Controls.Add(this.label33);
            this.Tab07.Controls.Add(this.F3_BoxH03);
            this.Tab07.Controls.Add(this.label34);
            this.Tab07.Controls.Add(this.F3_BoxH04);
            this.Tab07.Controls.Add(this.label35);
            this.Tab07.Controls.Add(this.F3_BoxH05);
            this.Tab07.Controls.Add(this.label36);
            this.Tab07.Controls.Add(this.F3_BoxH06);
            this.Tab07.Controls.Add(this.label37);
            this.Tab07.Controls.Add(this.F3_BoxH07);
            this.Tab07.Controls.Add(this.label38);
            this.Tab07.Controls.Add(this.F3_BoxH08);
            this.Tab07.Controls.Add(this.label39);
            this.Tab07.Controls.Add(this.F3_BoxH09);
            this.Tab07.Controls.Add(this.label40);
            this.Tab07.Controls.Add(this.F3_BoxH10);
            this.Tab07.Controls.Add(this.label41);
            this.Tab07.Controls.Add(this.F3_BoxH11);
            this.Tab07.Controls.Add(this.label42);
            this.Tab07.Controls.Add(this.F3_BoxH12);
            this.Tab07.Controls.Add(this.label43);
            this.Tab07.Controls.Add(this.F3_BoxH13);
            this.Tab07.Controls.Add(this.label44);
            this.Tab07.Controls.Add(this.F3_BoxH14);
            this.Tab07.Controls.Add(this.label45);
            this.Tab07.Controls.Add(this.F3_BoxH15);
            this.Tab07.Controls.Add(this.label46);
            this.Tab07.Controls.Add(this.F3_BoxH16);
            this.Tab07.Controls.Add(this.label47);
            this.Tab07.Controls.Add(this.F3_BoxH17);
            this.Tab07.Controls.Add(this.label48);
            this.Tab07.Controls.Add(this.F3_BoxH18);
            this.Tab07.Controls.Add(this.label49);
            this.Tab07.Controls.Add(this.F3_BoxH19);
            this.Tab07.Controls.Add(this.label50);
            this.Tab07.Controls.Add(this.F3_BoxH20);
            this.Tab07.Controls.Add(this.label51);
            this.Tab07.Location = new System.Drawing.Point(4, 22);
            this.Tab07.Name = "Tab07";
            this.Tab07.Padding = new System.Windows.Forms.Padding(3);
            this.Tab07.Size = new System.Drawing.Size(252, 311);
            this.Tab07.TabIndex = 2;
            this.Tab07.Text = "H";
            this.Tab07.UseVisualStyleBackColor = true;
            // 
            // Tab08
            // 
            this.Tab08.Controls.Add(this.label52);
            this.Tab08.Controls.Add(this.F3_BoxZ1);
            this.Tab08.Controls.Add(this.label53);
            this.Tab08.Controls.Add(this.F3_BoxZ2);
            this.Tab08.Controls.Add(this.label54);
            this.Tab08.Controls.Add(this.F3_BoxZ5);
            this.Tab08.Controls.Add(this.F3CB_Z5);
            this.Tab08.Location = new System.Drawing.Point(4, 22);
            this.Tab08.Name = "Tab08";
            this.Tab08.Padding = new System.Windows.Forms.Padding(3);
            this.Tab08.Size = new System.Drawing.Size(252, 311);
            this.Tab08.TabIndex = 3;
            this.Tab08.Text = "Z";
            this.Tab08.UseVisualStyleBackColor = true;
            // 
            // tabSTL
            // 
            this.tabSTL.Controls.Add(this.F3StlOpen);
            this.tabSTL.Controls.Add(this.F3StlClearButton);
            this.tabSTL.Controls.Add(this.F3_StlName);
            this.tabSTL.Controls.Add(this.F3SurfaceON);
            this.tabSTL.Controls.Add(this.F3CenteringON);
            this.tabSTL.Controls.Add(this.label55);
            this.tabSTL.Controls.Add(this.F3_Stl_X);
            this.tabSTL.Controls.Add(this.label56);
            this.tabSTL.Controls.Add(this.F3_Stl_Y);
            this.tabSTL.Controls.Add(this.label57);
            this.tabSTL.Controls.Add(this.F3_Stl_Z);
            this.tabSTL.Controls.Add(this.label58);
            this.tabSTL.Controls.Add(this.F3_Stl_Xa);
            this.tabSTL.Controls.Add(this.label59);
            this.tabSTL.Controls.Add(this.F3_Stl_Ya);
            this.tabSTL.Controls.Add(this.label60);
            this.tabSTL.Controls.Add(this.F3_Stl_Za);
            this.tabSTL.Controls.Add(this.label61);
            this.tabSTL.Controls.Add(this.F3_Stl_Zoom);
            this.tabSTL.Controls.Add(this.F3StlShiftButton);
            this.tabSTL.Controls.Add(this.F3PlaneON);
            this.tabSTL.Controls.Add(this.groupBoxPlaneON);
            this.tabSTL.Location = new System.Drawing.Point(4, 22);
            this.tabSTL.Name = "tabSTL";
            this.tabSTL.Padding = new System.Windows.Forms.Padding(3);
            this.tabSTL.Size = new System.Drawing.Size(252, 311);
            this.tabSTL.TabIndex = 8;
            this.tabSTL.Text = "STL";
            this.tabSTL.UseVisualStyleBackColor = true;
            this.tabSTL.AllowDrop = true;
            this.tabSTL.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabSTL_DragDrop);
            this.tabSTL.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabSTL_DragEnter);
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
