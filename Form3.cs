/*
 * Holds a settings window whose tab pages collect origin heights, offset tables, tool and stock
 * shapes, DXF placement, DXF marking layers and STL placement, and fills those controls from the
 * application's saved settings. Form3_Load reads each value from Properties.Settings.Default. Many
 * values are packed as space-separated strings that are split and spread across rows of text
 * boxes, so the number and order of fields in each string must match the boxes. The tool-shape
 * click handler works the other way: it keeps one shape selected and writes that choice straight
 * back to settings. Many controls are public fields, so other classes can read or set them
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;   //PointF
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        private TabPage Tab01;
        private TabPage Tab02;
        private TabPage Tab03;
        public TextBox F3_TB_OD01A;
        private Label F3labelOriginComment;
        private Label F3labelOriginName;
        private Label F3labelOffsetName;
        public TextBox F3_TB_ODname01;
        public TextBox F3tB_OrZ1;
        public TextBox F3tB_OrY1;
        public TextBox F3tB_OrX1;
        public TextBox F3tB_OrH1;
        public TabControl F3tabControl;
        private TabPage Tab04;
        private Label F3labelInfo;
        public TextBox F3_TB_OD01C;
        public TextBox F3_TB_OD01B;
        private Label F3labelOffsetInfo;
        public TextBox F3_TB_ODname10;
        public TextBox F3_TB_OD10C;
        public TextBox F3_TB_ODname09;
        public TextBox F3_TB_OD09C;
        public TextBox F3_TB_ODname08;
        public TextBox F3_TB_OD08C;
        public TextBox F3_TB_ODname07;
        public TextBox F3_TB_OD07C;
        public TextBox F3_TB_ODname06;
        public TextBox F3_TB_OD06C;
        public TextBox F3_TB_ODname05;
        public TextBox F3_TB_OD10B;
        public TextBox F3_TB_OD05C;
        public TextBox F3_TB_OD09B;
        public TextBox F3_TB_ODname04;
        public TextBox F3_TB_OD08B;
        public TextBox F3_TB_OD04C;
        public TextBox F3_TB_OD07B;
        public TextBox F3_TB_ODname03;
        public TextBox F3_TB_OD06B;
        public TextBox F3_TB_OD03C;
        public TextBox F3_TB_OD10A;
        public TextBox F3_TB_OD05B;
        public TextBox F3_TB_OD09A;
        public TextBox F3_TB_ODname02;
        public TextBox F3_TB_OD08A;
        public TextBox F3_TB_OD04B;
        public TextBox F3_TB_OD07A;
        public TextBox F3_TB_OD02C;
        public TextBox F3_TB_OD06A;
        public TextBox F3_TB_OD03B;
        public TextBox F3_TB_OD05A;
        public TextBox F3_TB_OD04A;
        public TextBox F3_TB_OD02B;
        public TextBox F3_TB_OD03A;
        public TextBox F3_TB_OD02A;
        public TextBox F3tB_OrZ6;
        public TextBox F3tB_OrZ5;
        public TextBox F3tB_OrZ3;
        public TextBox F3tB_OrY6;
        public TextBox F3tB_OrY5;
        public TextBox F3tB_OrY3;
        public TextBox F3tB_OrX6;
        public TextBox F3tB_OrX5;
        public TextBox F3tB_OrX3;
        public TextBox F3tB_OrH6;
        public TextBox F3tB_OrH5;
        public TextBox F3tB_OrZ4;
        public TextBox F3tB_OrH3;
        public TextBox F3tB_OrY4;
        public TextBox F3tB_OrZ2;
        public TextBox F3tB_OrX4;
        public TextBox F3tB_OrY2;
        public TextBox F3tB_OrH4;
        public TextBox F3tB_OrX2;
        public TextBox F3tB_OrH2;
        private Label label5;
        private Label label4;
        private Label label6;
        private Label label3;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Its Value is restored from D_F3hScrollBarV when the form loads.
        /// </summary>
        public HScrollBar F3hScrollBarV;
        private GroupBox groupBox2;
        public CheckBox F3CB_MaxMin;
        public CheckBox F3CB_ORIGN;
        private GroupBox groupBox1;
        /// <summary>
        /// A check box despite its name; its Checked state is restored from D_F3labelFit on load.
        /// </summary>
        public CheckBox F3labelFit;
        /// <summary>
        /// Box, Non, Ball and Cylinder act as one choice. Only the Box, Cylinder and Ball states
        /// are stored, and Non stands for none of them.
        /// </summary>
        private RadioButton F3RB_Box;
        private RadioButton F3RB_Non;
        private RadioButton F3RB_Ball;
        private RadioButton F3RB_Cylinder;
        public TextBox F3_TB_ToolL;
        private TabControl F3tabControlStock;
        private TabPage tabPage1;
        public TextBox F3_TB_PZ;
        public Label labelMAX;
        public TextBox F3_TB_PY;
        public Label F3labelNY;
        public TextBox F3_TB_NZ;
        public Label F3labelNX;
        public TextBox F3_TB_NY;
        public Label F3labelPY;
        public TextBox F3_TB_PX;
        public Label F3labelPX;
        public Label F3labelPZ;
        public Label labelMIN;
        public TextBox F3_TB_NX;
        public Label F3labelNZ;
        private TabPage tabPage2;
        public TextBox F3_TB_SZ;
        public Label label7;
        public TextBox F3_TB_SY;
        public Label label8;
        public TextBox F3_TB_CZ;
        public Label label9;
        public TextBox F3_TB_CY;
        public Label label10;
        public TextBox F3_TB_SX;
        public Label label11;
        public Label label12;
        public Label label13;
        public TextBox F3_TB_CX;
        public Label label14;
        private TabPage tabPage3;
        public TextBox F3_TB_SZ2;
        public Label label15;
        public TextBox F3_TB_SY2;
        public Label label16;
        public TextBox F3_TB_PZ2;
        public Label label17;
        public TextBox F3_TB_PY2;
        public Label label18;
        public TextBox F3_TB_SX2;
        public Label label19;
        public Label label20;
        public Label label21;
        public TextBox F3_TB_PX2;
        public Label label22;
        private Button F3buttonRE;
        private TabPage Tab05;
        private Button F3DxfOpen;
        private OpenFileDialog openFileDialog3;
        private Label label23;
        public Label F3_DxfName;
        private Button F3DxfErase;
        private GroupBox F3_DxfOriginName;
        private GroupBox F3DxfShift;
        private Button F3DxfShiftButton;
        public TextBox F3_Dxf_X;
        public TextBox F3_Dxf_Z;
        public Label F3MovelLabelZ;
        public Label F3MovelLabelX;
        public TextBox F3_Dxf_Y;
        public Label F3MovelLabelY;
        public TextBox F3_OriginLayerName;
        public Label F3_OriginLayerXY;
        private Button F3_reset;
        private Label label27;
        private Label label28;
        private Label label29;
        private RadioButton F3radioG17;
        private Label label30;
        private RadioButton F3radioG19;
        private RadioButton F3radioG18;
        private TabPage Tab06;
        private Button F3DxMkSave;
        private TextBox F3DxMkG01Z_Layer;
        private CheckBox F3DxMkCheckBox_Z_Layer;
        private TextBox F3DxMkG00Z_Layer;
        private GroupBox groupBox35;
        private CheckBox F3DxMkCheckBox_G00_Layer;
        private Label label85;
        private Label label82;
        private TextBox F3DxMkG01XY_Layer;
        private TextBox F3DxMkG00XY_Layer;
        private GroupBox groupBox34;
        private TextBox F3DxMkORIGIN_Layer;
        private Label F3DxMkLabelCircle;
        private CheckBox F3DxMkcheckBox_ORIGIN_Layer;
        private TextBox F3DxMkORIGIN_circle;
        private Button F3DxMkReset;
        private Label label24;
        private Label F3DxMkL_Z;
        private Label F3DxMkL_XY;
        private SaveFileDialog saveFileDialog3;
        private Label label25;
        private Label label31;
        private TextBox F3_BoxH01;
        private Label label32;
        private TextBox F3_BoxH02;
        private Label label33;
        private TextBox F3_BoxH03;
        private Label label34;
        private TextBox F3_BoxH04;
        private Label label35;
        private TextBox F3_BoxH05;
        private Label label36;
        private TextBox F3_BoxH06;
        private Label label37;
        private TextBox F3_BoxH07;
        private Label label38;
        private TextBox F3_BoxH08;
        private Label label39;
        private TextBox F3_BoxH09;
        private Label label40;
        private TextBox F3_BoxH10;
        private Label label41;
        public TextBox F3_BoxH11;
        private Label label42;
        private TextBox F3_BoxH12;
        private Label label43;
        private TextBox F3_BoxH13;
        private Label label44;
        private TextBox F3_BoxH14;
        private Label label45;
        private TextBox F3_BoxH15;
        private Label label46;
        private TextBox F3_BoxH16;
        private Label label47;
        private TextBox F3_BoxH17;
        private Label label48;
        private TextBox F3_BoxH18;
        private Label label49;
        private TextBox F3_BoxH19;
        private Label label50;
        private TextBox F3_BoxH20;
        private Label label51;
        private Label label52;
        private TextBox F3_BoxZ1;
        private Label label53;
        private TextBox F3_BoxZ2;
        private Label label54;
        private TextBox F3_BoxZ5;
        private CheckBox F3CB_Z5;
        public CheckBox F3CB_Axis;
        private Button F3StlOpen;
        private Button F3StlClearButton;
        private Label F3_StlName;
        private CheckBox F3SurfaceON;
        private CheckBox F3CenteringON;
        private Label label55;
        private TextBox F3_Stl_X;
        private Label label56;
        private TextBox F3_Stl_Y;
        private Label label57;
        private TextBox F3_Stl_Z;
        private Label label58;
        private TextBox F3_Stl_Xa;
        private Label label59;
        private TextBox F3_Stl_Ya;
        private Label label60;
        private TextBox F3_Stl_Za;
        private Label label61;
        private TextBox F3_Stl_Zoom;
        private Button F3StlShiftButton;
        private CheckBox F3PlaneON;
        private GroupBox groupBoxPlaneON;
        private Label label62;
        private TextBox F3_Stl_PA;
        private Label label63;
        private TextBox F3_Stl_PB;
        private Label label64;
        private TextBox F3_Stl_PC;
        private Label label65;
        private TextBox F3_Stl_PD;
        private TabPage Tab07;
        private TabPage Tab08;
        private TabPage tabSTL;
        /// <summary>
        /// The STL file chosen on the STL page; Form2 loads the model from it.
        /// </summary>
        public string sFileName4 = "";

        /// <summary>
        /// Starts as an empty string rather than null, so code comparing or testing it needs no
        /// null check before a file is opened.
        /// </summary>
        public string sFileName3 = "";  // Open時
        public string DxfTextPre = ""; // 前のDxf読込
        private IContainer components = null;

        /// <summary>
        /// Only builds the designer controls. The boxes keep their designer text until Form3_Load
        /// copies the saved values into them.
        /// </summary>
        public Form3(Form2 f2)
        {
            InitializeComponent();
        }

        //個体情報チェックボックス
        private void F3RB_Box_Click(object sender, EventArgs e)
        {
            // The buttons are tested in the order Box, Cylinder, Ball. If more than one is
            // checked, the first one found wins and the others are cleared. When none of the three
            // is checked, the last branch clears all three and leaves Non's own state unchanged.
            if (F3RB_Box.Checked == true)
            {
                F3RB_Cylinder.Checked = false;
                F3RB_Ball.Checked = false;
                F3RB_Non.Checked = false;
            }
            else if (F3RB_Cylinder.Checked == true)
            {
                F3RB_Box.Checked = false;
                F3RB_Ball.Checked = false;
                F3RB_Non.Checked = false;
            }
            else if (F3RB_Ball.Checked == true)
            {
                F3RB_Box.Checked = false;
                F3RB_Cylinder.Checked = false;
                F3RB_Non.Checked = false;
            }
            else
            {
                F3RB_Box.Checked = false;
                F3RB_Cylinder.Checked = false;
                F3RB_Ball.Checked = false;
            }
            // Only three flags are written. All three false means Non, which is the case
            // Form3_Load falls back to.
            Properties.Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
            Properties.Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
            Properties.Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;
            // Saving here persists the shape choice at once, without waiting for any other save of
            // the settings.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Copies every group of saved settings into its tab page in one pass. If any packed string
        /// is short, an index throws partway through, and every control after that point keeps its
        /// designer value.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            //Tool
            F3labelFit.Checked = Properties.Settings.Default.D_F3labelFit;
            // Uses the same priority as the click handler. For example, Box false and Cylinder
            // true checks Cylinder. If all three are false, Non is checked.
            if (Properties.Settings.Default.D_F3RB_Box == true)
                F3RB_Box.Checked = true;
            else if (Properties.Settings.Default.D_F3RB_Cylinder == true)
                F3RB_Cylinder.Checked = true;
            else if (Properties.Settings.Default.D_F3RB_Ball == true)
                F3RB_Ball.Checked = true;
            else
                F3RB_Non.Checked = true;
            // A ScrollBar throws ArgumentOutOfRangeException when Value is set outside its Minimum
            // to Maximum range, so the saved number must stay within the designer's range.
            F3hScrollBarV.Value = Properties.Settings.Default.D_F3hScrollBarV;

            //ToolGraphic
            string[] spResult;
            // This array is replaced at once by the result of Split, so its size does not limit or
            // pad the parsed fields.
            spResult = new string[16];
            // Read back in the layout Form3_Deactivate saves: the first H number alone, then an H,
            // X, Y triple for entries 2 to 6, giving 1 + 5 × 3 = 16 fields. A single space between
            // values matters, since two spaces yield an empty field and shift every later box.
            // The Z boxes are not saved and keep their designer values.
            spResult = Properties.Settings.Default.D_F3tB_OrHXY.Split(' ');
            // A saved string with fewer than 16 fields makes one of these indexes throw
            // IndexOutOfRangeException. Extra fields beyond the sixteenth are ignored.
            F3tB_OrH1.Text = spResult[0];
            F3tB_OrH2.Text = spResult[1];
            F3tB_OrX2.Text = spResult[2];
            F3tB_OrY2.Text = spResult[3];
            F3tB_OrH3.Text = spResult[4];
            F3tB_OrX3.Text = spResult[5];
            F3tB_OrY3.Text = spResult[6];
            F3tB_OrH4.Text = spResult[7];
            F3tB_OrX4.Text = spResult[8];
            F3tB_OrY4.Text = spResult[9];
            F3tB_OrH5.Text = spResult[10];
            F3tB_OrX5.Text = spResult[11];
            F3tB_OrY5.Text = spResult[12];
            F3tB_OrH6.Text = spResult[13];
            F3tB_OrX6.Text = spResult[14];
            F3tB_OrY6.Text = spResult[15];

            //Wire offsets H01-H20 and the Z planes, as Form3_Deactivate saves them
            string[] spH = Properties.Settings.Default.D_F3TB_H.Split(' ');
            // The array order fixes the mapping: field i of the saved string goes to box H(i+1),
            // so field 0 fills F3_BoxH01 and field 19 fills F3_BoxH20.
            TextBox[] boxH = { F3_BoxH01, F3_BoxH02, F3_BoxH03, F3_BoxH04, F3_BoxH05, F3_BoxH06, F3_BoxH07, F3_BoxH08, F3_BoxH09, F3_BoxH10,
                               F3_BoxH11, F3_BoxH12, F3_BoxH13, F3_BoxH14, F3_BoxH15, F3_BoxH16, F3_BoxH17, F3_BoxH18, F3_BoxH19, F3_BoxH20 };
            // The loop stops at whichever runs out first, so a short string never throws. For
            // example, "1 2 3" fills H01 to H03 and leaves H04 to H20 with their designer text,
            // and a twenty-first field is ignored.
            for (int h = 0; h < boxH.Length && h < spH.Length; h++) boxH[h].Text = spH[h];
            // The Z planes and the Z5 check box are kept as separate settings, not packed into the
            // H string.
            F3_BoxZ1.Text = Properties.Settings.Default.D_F3_BoxZ1;
            F3_BoxZ2.Text = Properties.Settings.Default.D_F3_BoxZ2;
            F3_BoxZ5.Text = Properties.Settings.Default.D_F3_BoxZ5;
            F3CB_Z5.Checked = Properties.Settings.Default.D_F3CB_Z5;

            //OffsetData
            string[] sp1 = new string[4];
            string[] sp2 = new string[4];
            string[] sp3 = new string[4];
            string[] sp4 = new string[4];
            string[] sp5 = new string[4];
            string[] sp6 = new string[4];
            string[] sp7 = new string[4];
            string[] sp8 = new string[4];
            string[] sp9 = new string[4];
            string[] sp10 = new string[4];

            // Each offset row is stored as one string of name, A, B and C separated by single
            // spaces. A name containing a space shifts A, B and C one field to the right. A row
            // with fewer than four fields throws IndexOutOfRangeException at the first missing
            // index.
            sp1 = Properties.Settings.Default.D_F3TB_ODabc01.Split(' ');
            sp2 = Properties.Settings.Default.D_F3TB_ODabc02.Split(' ');
            sp3 = Properties.Settings.Default.D_F3TB_ODabc03.Split(' ');
            sp4 = Properties.Settings.Default.D_F3TB_ODabc04.Split(' ');
            sp5 = Properties.Settings.Default.D_F3TB_ODabc05.Split(' ');
            sp6 = Properties.Settings.Default.D_F3TB_ODabc06.Split(' ');
            sp7 = Properties.Settings.Default.D_F3TB_ODabc07.Split(' ');
            sp8 = Properties.Settings.Default.D_F3TB_ODabc08.Split(' ');
            sp9 = Properties.Settings.Default.D_F3TB_ODabc09.Split(' ');
            sp10 = Properties.Settings.Default.D_F3TB_ODabc10.Split(' ');
            // Example: "P1 1.5 2 3" puts "P1" in the name box, "1.5" in A, "2" in B and "3" in C.
            F3_TB_ODname01.Text = sp1[0];
            F3_TB_OD01A.Text = sp1[1];
            F3_TB_OD01B.Text = sp1[2];
            F3_TB_OD01C.Text = sp1[3];
            F3_TB_ODname02.Text = sp2[0];
            F3_TB_OD02A.Text = sp2[1];
            F3_TB_OD02B.Text = sp2[2];
            F3_TB_OD02C.Text = sp2[3];
            F3_TB_ODname03.Text = sp3[0];
            F3_TB_OD03A.Text = sp3[1];
            F3_TB_OD03B.Text = sp3[2];
            F3_TB_OD03C.Text = sp3[3];
            F3_TB_ODname04.Text = sp4[0];
            F3_TB_OD04A.Text = sp4[1];
            F3_TB_OD04B.Text = sp4[2];
            F3_TB_OD04C.Text = sp4[3];
            F3_TB_ODname05.Text = sp5[0];
            F3_TB_OD05A.Text = sp5[1];
            F3_TB_OD05B.Text = sp5[2];
            F3_TB_OD05C.Text = sp5[3];
            F3_TB_ODname06.Text = sp6[0];
            F3_TB_OD06A.Text = sp6[1];
            F3_TB_OD06B.Text = sp6[2];
            F3_TB_OD06C.Text = sp6[3];
            F3_TB_ODname07.Text = sp7[0];
            F3_TB_OD07A.Text = sp7[1];
            F3_TB_OD07B.Text = sp7[2];
            F3_TB_OD07C.Text = sp7[3];
            F3_TB_ODname08.Text = sp8[0];
            F3_TB_OD08A.Text = sp8[1];
            F3_TB_OD08B.Text = sp8[2];
            F3_TB_OD08C.Text = sp8[3];
            F3_TB_ODname09.Text = sp9[0];
            F3_TB_OD09A.Text = sp9[1];
            F3_TB_OD09B.Text = sp9[2];
            F3_TB_OD09C.Text = sp9[3];
            F3_TB_ODname10.Text = sp10[0];
            F3_TB_OD10A.Text = sp10[1];
            F3_TB_OD10B.Text = sp10[2];
            F3_TB_OD10C.Text = sp10[3];
            // The tool length is kept as text, so whatever was typed is restored unchanged without
            // number parsing.
            F3_TB_ToolL.Text = Properties.Settings.Default.D_ToolLength;   // ツール姿勢確認用

            //Stock
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                //Stock - POINT
                F3_TB_PX.Text = Properties.Settings.Default.D_F3_TB_PX;
                // Only the page matching the saved index is filled. The boxes on the other two
                // stock pages keep their designer text.
                F3_TB_PY.Text = Properties.Settings.Default.D_F3_TB_PY;
                F3_TB_PZ.Text = Properties.Settings.Default.D_F3_TB_PZ;
                F3_TB_NX.Text = Properties.Settings.Default.D_F3_TB_NX;
                F3_TB_NY.Text = Properties.Settings.Default.D_F3_TB_NY;
                F3_TB_NZ.Text = Properties.Settings.Default.D_F3_TB_NZ;
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                //Stock - XYZ
                F3_TB_SX.Text = Properties.Settings.Default.D_F3_TB_SX;
                // Page 1 uses the SX, SY, SZ and CX, CY, CZ settings. Its S values are the same
                // settings that page 2 reads.
                F3_TB_SY.Text = Properties.Settings.Default.D_F3_TB_SY;
                F3_TB_SZ.Text = Properties.Settings.Default.D_F3_TB_SZ;
                F3_TB_CX.Text = Properties.Settings.Default.D_F3_TB_CX;
                F3_TB_CY.Text = Properties.Settings.Default.D_F3_TB_CY;
                F3_TB_CZ.Text = Properties.Settings.Default.D_F3_TB_CZ;
            }
            else
            {
                //Stock - POINT2
                F3_TB_SX2.Text = Properties.Settings.Default.D_F3_TB_SX;
                // Any saved index other than 0 or 1 lands here. This page reads the same SX/SY/SZ
                // and PX/PY/PZ settings as pages 1 and 0, so the three stock pages share those
                // stored values rather than keeping their own.
                F3_TB_SY2.Text = Properties.Settings.Default.D_F3_TB_SY;
                F3_TB_SZ2.Text = Properties.Settings.Default.D_F3_TB_SZ;
                F3_TB_PX2.Text = Properties.Settings.Default.D_F3_TB_PX;
                F3_TB_PY2.Text = Properties.Settings.Default.D_F3_TB_PY;
                F3_TB_PZ2.Text = Properties.Settings.Default.D_F3_TB_PZ;
            }
            // The page is selected after its boxes are filled, so the page brought to the front
            // already shows the restored values.
            F3tabControlStock.SelectedIndex = Properties.Settings.Default.D_F3TabStock;
            
            //DxfFile
            F3_OriginLayerName.Text = Properties.Settings.Default.D_DxfOriginName;
            // ToString uses the current culture, so a value such as 1.5 appears with that
            // culture's decimal separator. Any later parsing has to use the same culture.
            F3_Dxf_X.Text = Properties.Settings.Default.D_DxfX.ToString();
            F3_Dxf_Y.Text = Properties.Settings.Default.D_DxfY.ToString();
            F3_Dxf_Z.Text = Properties.Settings.Default.D_DxfZ.ToString();
            // The stored number picks the plane: 0 checks G17, 1 checks G18, and any other value,
            // including negatives, checks G19.
            if (Properties.Settings.Default.D_DxfRotateXYZ == 0) F3radioG17.Checked = true;            
            else if (Properties.Settings.Default.D_DxfRotateXYZ == 1) F3radioG18.Checked = true;            
            else F3radioG19.Checked = true;

            // Clears the stored DXF text in memory each time the form loads. The cleared value is
            // written to disk only when Save is next called.
            Properties.Settings.Default.D_DxfText = "";
            // The shift button starts hidden whenever the form loads, whatever its designer
            // setting.
            F3DxfShiftButton.Visible = false;

            //DxMk
            F3DxMkcheckBox_ORIGIN_Layer.Checked = Properties.Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer;
            F3DxMkCheckBox_Z_Layer.Checked = Properties.Settings.Default.D_F3DxMkCheckBox_Z_Layer;
            F3DxMkCheckBox_G00_Layer.Checked = Properties.Settings.Default.D_F3DxMkCheckBox_G00_Layer;
            F3DxMkORIGIN_Layer.Text = Properties.Settings.Default.D_F3DxMkORIGIN_Layer;
            F3DxMkORIGIN_circle.Text = Properties.Settings.Default.D_F3DxMkORIGIN_circle;
            F3DxMkG01XY_Layer.Text = Properties.Settings.Default.D_F3DxMkG01XY_Layer;
            F3DxMkG01Z_Layer.Text = Properties.Settings.Default.D_F3DxMkG01Z_Layer;
            F3DxMkG00XY_Layer.Text = Properties.Settings.Default.D_F3DxMkG00XY_Layer;
            F3DxMkG00Z_Layer.Text = Properties.Settings.Default.D_F3DxMkG00Z_Layer;

            //STL
            F3SurfaceON.Checked = Properties.Settings.Default.D_PolygonModeLine;
            // F3SurfaceON, just above, takes its state from D_PolygonModeLine, and centering and
            // plane take theirs from the STL settings on these lines.
            F3CenteringON.Checked = Properties.Settings.Default.D_stlCenteringON;
            F3PlaneON.Checked = Properties.Settings.Default.D_stlPlaneON;
            // The offsets, angles and zoom are stored as numbers and shown with ToString, so they
            // use the current culture's number format as the DXF shift values do.
            F3_Stl_X.Text = Properties.Settings.Default.D_StlX.ToString();
            F3_Stl_Y.Text = Properties.Settings.Default.D_StlY.ToString();
            F3_Stl_Z.Text = Properties.Settings.Default.D_StlZ.ToString();
            F3_Stl_Xa.Text = Properties.Settings.Default.D_StlXa.ToString();
            F3_Stl_Ya.Text = Properties.Settings.Default.D_StlYa.ToString();
            F3_Stl_Za.Text = Properties.Settings.Default.D_StlZa.ToString();
            F3_Stl_Zoom.Text = Properties.Settings.Default.D_F3_Stl_Zoom.ToString();
            // The plane boxes start empty, so each assignment below stops the shared handler at
            // the next empty box and no saved coefficient is overwritten before it is restored.
            F3_Stl_PA.Text = Properties.Settings.Default.D_StlPA.ToString();
            // The plane coefficients are assigned in the order A, B, C, D, which the existing note
            // on this block depends on.
            F3_Stl_PB.Text = Properties.Settings.Default.D_StlPB.ToString();
            F3_Stl_PC.Text = Properties.Settings.Default.D_StlPC.ToString();
            F3_Stl_PD.Text = Properties.Settings.Default.D_StlPD.ToString();
            // Like the DXF shift button, the STL shift button starts hidden on every load.
            F3StlShiftButton.Visible = false;
        }
    }
}
