/*
 * Form3 is a settings window that copies persisted values from Settings.Default into its controls
 * when it loads and writes them back at two points. When the window loses activation, it saves the
 * group for the selected main tab plus the DXF layer fields, saves, then calls Form2.F3Graphic.
 * When it closes, it saves the stock fields, cancels the close and hides itself, so one instance
 * is reused and its Load handler runs only on first display. Key-press filters keep numeric text
 * boxes to digits (and sign and point), and two checkboxes enable or show related controls.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using NCx2N.Properties;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        private TabPage Tab01;
        private TabPage Tab02;
        private RadioButton F3RB_Ball;
        private RadioButton F3RB_Cylinder;
        private RadioButton F3RB_Box;
        private GroupBox groupBox1;
        private RadioButton F3RB_Non;
        private GroupBox groupBox2;
        private TabPage Tab03;
        private Label F3labelOriginComment;
        private Label F3labelOriginName;
        private Label label1;
        /// <summary>
        /// Stored as D_F3hScrollBarV only when main tab 0 is selected on deactivation; on load the
        /// stored value is assigned to Value, which throws if it lies outside the bar's
        /// Minimum..Maximum.
        /// </summary>
        public HScrollBar F3hScrollBarV;
        public TextBox F3tB_OrZ1;
        public TextBox F3tB_OrY1;
        public TextBox F3tB_OrX1;
        public TextBox F3tB_OrH1;
        /// <summary>
        /// Checking it shows F3labelFit; unchecking hides F3labelFit and also unchecks it, which
        /// re-enables the stock tabs through F3labelFit_CheckedChanged.
        /// </summary>
        public CheckBox F3CB_MaxMin;
        public CheckBox F3CB_ORIGN;
        /// <summary>
        /// A CheckBox despite its name; while checked, the whole stock tab control is disabled so
        /// its fields cannot be edited.
        /// </summary>
        public CheckBox F3labelFit;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Its SelectedIndex at deactivation picks what is saved: 0 saves the scroll bar and fit
        /// flag, 1 saves origin X and Z text, 2 validates and saves the ten OD rows.
        /// </summary>
        public TabControl F3tabControl;
        private TabPage Tab04;
        private Label F3labelInfo;
        private Label label5;
        private Label label4;
        private Label F3labelOffsetInfo;
        private Label F3labelOffsetName;
        /// <summary>
        /// Each OD row is a name box plus an A and a C box; rows 01 to 10 round-trip through
        /// D_F3TB_ODabc01..10 as one space-separated "name A C" string.
        /// </summary>
        public TextBox F3_TB_ODname12;
        public TextBox F3_TB_ODname11;
        public TextBox F3_TB_ODname10;
        public TextBox F3_TB_OD12C;
        public TextBox F3_TB_OD11C;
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
        public TextBox F3_TB_OD05C;
        public TextBox F3_TB_ODname04;
        public TextBox F3_TB_OD04C;
        public TextBox F3_TB_ODname03;
        public TextBox F3_TB_OD03C;
        public TextBox F3_TB_OD12A;
        public TextBox F3_TB_OD11A;
        public TextBox F3_TB_OD10A;
        public TextBox F3_TB_OD09A;
        public TextBox F3_TB_ODname02;
        public TextBox F3_TB_OD08A;
        public TextBox F3_TB_OD07A;
        public TextBox F3_TB_OD02C;
        public TextBox F3_TB_OD06A;
        public TextBox F3_TB_OD05A;
        public TextBox F3_TB_ODname01;
        public TextBox F3_TB_OD04A;
        public TextBox F3_TB_OD03A;
        public TextBox F3_TB_OD01C;
        public TextBox F3_TB_OD02A;
        public TextBox F3_TB_OD01A;
        private Button F3buttonRE;
        /// <summary>
        /// Three pages; the stored D_F3TabStock (0, 1, anything else) picks which page's fields are
        /// loaded and saved, and pages share setting keys: page 0 and page 2 both use
        /// D_F3_TB_PX/PY/PZ, page 1 and page 2 both use D_F3_TB_SX/SY/SZ.
        /// </summary>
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
        public Label label11;
        public TextBox F3_TB_SY;
        public Label label12;
        public TextBox F3_TB_CZ;
        public Label label13;
        public TextBox F3_TB_CY;
        public Label label14;
        public TextBox F3_TB_SX;
        public Label label15;
        public Label label16;
        public Label label17;
        public TextBox F3_TB_CX;
        public Label label18;
        private TabPage tabPage3;
        public TextBox F3_TB_SZ2;
        public Label label19;
        public TextBox F3_TB_SY2;
        public Label label20;
        public TextBox F3_TB_PZ2;
        public Label label21;
        public TextBox F3_TB_PY2;
        public Label label22;
        public TextBox F3_TB_SX2;
        public Label label23;
        public Label label24;
        public Label label25;
        public TextBox F3_TB_PX2;
        public Label label26;
        private TabPage Tab05;
        private Label label29;
        private Button F3_reset;
        private GroupBox F3_DxfOriginName;
        public Label F3_OriginLayerXY;
        public TextBox F3_OriginLayerName;
        private Label label27;
        private Label label28;
        private GroupBox F3DxfShift;
        private Label label30;
        private RadioButton F3radioG19;
        private RadioButton F3radioG18;
        private RadioButton F3radioG17;
        private Button F3DxfShiftButton;
        public TextBox F3_Dxf_X;
        public TextBox F3_Dxf_Z;
        public Label F3MovelLabelZ;
        public Label F3MovelLabelX;
        public TextBox F3_Dxf_Y;
        public Label F3MovelLabelY;
        private Label label31;
        public Label F3_DxfName;
        private Button F3DxfErase;
        private Button F3DxfOpen;
        private TabPage Tab06;
        private SaveFileDialog saveFileDialog3;
        private OpenFileDialog openFileDialog3;
        private Label label6;
        private Button F3DxMkReset;
        private Label label7;
        private GroupBox groupBox35;
        private Label F3DxMkL_XY;
        private Label F3DxMkL_Z;
        private TextBox F3DxMkG00Z_Layer;
        private TextBox F3DxMkG01Z_Layer;
        private CheckBox F3DxMkCheckBox_Z_Layer;
        private CheckBox F3DxMkCheckBox_G00_Layer;
        private Label label85;
        private TextBox F3DxMkG00XY_Layer;
        private Label label82;
        private TextBox F3DxMkG01XY_Layer;
        private GroupBox groupBox34;
        private TextBox F3DxMkORIGIN_Layer;
        private Label F3DxMkLabelCircle;
        private CheckBox F3DxMkcheckBox_ORIGIN_Layer;
        private TextBox F3DxMkORIGIN_circle;
        private Button F3DxMkSave;

        public string sFileName3 = "";
        public string DxfTextPre = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no settings are applied here, they are copied in during
        /// Form3_Load.
        /// </summary>
        public Form3(Form2 f2)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The first checked button in the order Box, Cylinder, Ball wins and the others are
        /// cleared; for example with Cylinder checked and Box not, the second branch clears Box,
        /// Ball and Non. When none of the three is checked, the last branch clears all three.
        /// </summary>
        private void F3RB_Box_Click(object sender, EventArgs e)
        {
            if (F3RB_Box.Checked)
            {
                F3RB_Cylinder.Checked = false;
                F3RB_Ball.Checked = false;
                F3RB_Non.Checked = false;
            }
            else if (F3RB_Cylinder.Checked)
            {
                F3RB_Box.Checked = false;
                F3RB_Ball.Checked = false;
                F3RB_Non.Checked = false;
            }
            else if (F3RB_Ball.Checked)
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
            // Only the Box, Cylinder and Ball flags are persisted; the Non button's state is not
            // written, and Save() commits at once.
            Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
            Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
            Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Runs once, on first display, because closing only hides the form; it fills every group
        /// of controls from settings.
        /// </summary>
        private void Form3_Load(object sender, EventArgs e)
        {
            F3RB_Box.Checked = Settings.Default.D_F3RB_Box;
            // Setting Checked here raises F3labelFit_CheckedChanged if the value changes, and that
            // handler runs before the stock text boxes are filled from settings below, so its
            // all-zero test sees their initial text.
            F3labelFit.Checked = Settings.Default.D_F3labelFit;
            F3RB_Cylinder.Checked = Settings.Default.D_F3RB_Cylinder;
            F3RB_Ball.Checked = Settings.Default.D_F3RB_Ball;
            F3hScrollBarV.Value = Settings.Default.D_F3hScrollBarV;
            F3tB_OrX1.Text = Settings.Default.D_F3tB_OrX1;
            F3tB_OrZ1.Text = Settings.Default.D_F3tB_OrZ1;


            // These three-element arrays are replaced at once by the Split results; indexing [1]
            // and [2] needs each stored string to hold at least two single spaces, for example "1
            // 0.4 3" splits into "1", "0.4", "3", while a string with fewer parts throws
            // IndexOutOfRangeException.
            String[] F3ODabc01 = new String[3];
            String[] F3ODabc02 = new String[3];
            String[] F3ODabc03 = new String[3];
            String[] F3ODabc04 = new String[3];
            String[] F3ODabc05 = new String[3];
            String[] F3ODabc06 = new String[3];
            String[] F3ODabc07 = new String[3];
            String[] F3ODabc08 = new String[3];
            String[] F3ODabc09 = new String[3];
            String[] F3ODabc10 = new String[3];

            F3ODabc01 = Settings.Default.D_F3TB_ODabc01.Split(' ');
            F3ODabc02 = Settings.Default.D_F3TB_ODabc02.Split(' ');
            F3ODabc03 = Settings.Default.D_F3TB_ODabc03.Split(' ');
            F3ODabc04 = Settings.Default.D_F3TB_ODabc04.Split(' ');
            F3ODabc05 = Settings.Default.D_F3TB_ODabc05.Split(' ');
            F3ODabc06 = Settings.Default.D_F3TB_ODabc06.Split(' ');
            F3ODabc07 = Settings.Default.D_F3TB_ODabc07.Split(' ');
            F3ODabc08 = Settings.Default.D_F3TB_ODabc08.Split(' ');
            F3ODabc09 = Settings.Default.D_F3TB_ODabc09.Split(' ');
            F3ODabc10 = Settings.Default.D_F3TB_ODabc10.Split(' ');

            F3_TB_ODname01.Text = F3ODabc01[0];
            F3_TB_OD01A.Text = F3ODabc01[1];
            F3_TB_OD01C.Text = F3ODabc01[2];
            F3_TB_ODname02.Text = F3ODabc02[0];
            F3_TB_OD02A.Text = F3ODabc02[1];
            F3_TB_OD02C.Text = F3ODabc02[2];
            F3_TB_ODname03.Text = F3ODabc03[0];
            F3_TB_OD03A.Text = F3ODabc03[1];
            F3_TB_OD03C.Text = F3ODabc03[2];
            F3_TB_ODname04.Text = F3ODabc04[0];
            F3_TB_OD04A.Text = F3ODabc04[1];
            F3_TB_OD04C.Text = F3ODabc04[2];
            F3_TB_ODname05.Text = F3ODabc05[0];
            F3_TB_OD05A.Text = F3ODabc05[1];
            F3_TB_OD05C.Text = F3ODabc05[2];
            F3_TB_ODname06.Text = F3ODabc06[0];
            F3_TB_OD06A.Text = F3ODabc06[1];
            F3_TB_OD06C.Text = F3ODabc06[2];
            F3_TB_ODname07.Text = F3ODabc07[0];
            F3_TB_OD07A.Text = F3ODabc07[1];
            F3_TB_OD07C.Text = F3ODabc07[2];
            F3_TB_ODname08.Text = F3ODabc08[0];
            F3_TB_OD08A.Text = F3ODabc08[1];
            F3_TB_OD08C.Text = F3ODabc08[2];
            F3_TB_ODname09.Text = F3ODabc09[0];
            F3_TB_OD09A.Text = F3ODabc09[1];
            F3_TB_OD09C.Text = F3ODabc09[2];
            F3_TB_ODname10.Text = F3ODabc10[0];
            F3_TB_OD10A.Text = F3ODabc10[1];
            F3_TB_OD10C.Text = F3ODabc10[2];

            // Stockタブ内

            if (Settings.Default.D_F3TabStock == 0)
            {
                // Stock page 0: positive-corner P and negative-corner N text restored.
                F3_TB_PX.Text = Settings.Default.D_F3_TB_PX;
                F3_TB_PY.Text = Settings.Default.D_F3_TB_PY;
                F3_TB_PZ.Text = Settings.Default.D_F3_TB_PZ;
                F3_TB_NX.Text = Settings.Default.D_F3_TB_NX;
                F3_TB_NY.Text = Settings.Default.D_F3_TB_NY;
                F3_TB_NZ.Text = Settings.Default.D_F3_TB_NZ;
            }
            else if (Settings.Default.D_F3TabStock == 1)
            {
                // Stock page 1: S and C text restored.
                F3_TB_SX.Text = Settings.Default.D_F3_TB_SX;
                F3_TB_SY.Text = Settings.Default.D_F3_TB_SY;
                F3_TB_SZ.Text = Settings.Default.D_F3_TB_SZ;
                F3_TB_CX.Text = Settings.Default.D_F3_TB_CX;
                F3_TB_CY.Text = Settings.Default.D_F3_TB_CY;
                F3_TB_CZ.Text = Settings.Default.D_F3_TB_CZ;
            }
            else
            {
                // Any other stored index fills page 2's boxes from the same S and P keys used by
                // pages 1 and 0.
                F3_TB_SX2.Text = Settings.Default.D_F3_TB_SX;
                F3_TB_SY2.Text = Settings.Default.D_F3_TB_SY;
                F3_TB_SZ2.Text = Settings.Default.D_F3_TB_SZ;
                F3_TB_PX2.Text = Settings.Default.D_F3_TB_PX;
                F3_TB_PY2.Text = Settings.Default.D_F3_TB_PY;
                F3_TB_PZ2.Text = Settings.Default.D_F3_TB_PZ;
            }
            // The page is selected after its fields are filled, from the same stored index.
            F3tabControlStock.SelectedIndex = Settings.Default.D_F3TabStock;

            // DXF Layer設定
            F3_OriginLayerName.Text = Settings.Default.D_DxfOriginName;

            // These DXF offset settings are not strings, so they are shown via ToString().
            F3_Dxf_X.Text = Settings.Default.D_DxfX.ToString();
            F3_Dxf_Y.Text = Settings.Default.D_DxfY.ToString();
            F3_Dxf_Z.Text = Settings.Default.D_DxfZ.ToString();
            // The stored rotation code maps 0 to G17, 1 to G18 and any other value to G19.
            if (Settings.Default.D_DxfRotateXYZ == 0) F3radioG17.Checked = true;
            else if (Settings.Default.D_DxfRotateXYZ == 1) F3radioG18.Checked = true;
            else F3radioG19.Checked = true;

            // Clears D_DxfText in memory only; the empty value reaches disk on the next
            // Settings.Default.Save(), such as the one in Form3_Deactivate.
            Settings.Default.D_DxfText = "";
            F3DxfShiftButton.Visible = false;

            // The DXF layer checkboxes and layer names are restored here and written back on every
            // deactivation regardless of the selected tab.
            F3DxMkcheckBox_ORIGIN_Layer.Checked = Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer;
            F3DxMkCheckBox_Z_Layer.Checked = Settings.Default.D_F3DxMkCheckBox_Z_Layer;
            F3DxMkCheckBox_G00_Layer.Checked = Settings.Default.D_F3DxMkCheckBox_G00_Layer;

            F3DxMkORIGIN_Layer.Text = Settings.Default.D_F3DxMkORIGIN_Layer;
            F3DxMkORIGIN_circle.Text = Settings.Default.D_F3DxMkORIGIN_circle;
            F3DxMkG01XY_Layer.Text = Settings.Default.D_F3DxMkG01XY_Layer;
            F3DxMkG01Z_Layer.Text = Settings.Default.D_F3DxMkG01Z_Layer;
            F3DxMkG00XY_Layer.Text = Settings.Default.D_F3DxMkG00XY_Layer;
            F3DxMkG00Z_Layer.Text = Settings.Default.D_F3DxMkG00Z_Layer;
        }

        /// <summary>
        /// Fires each time focus leaves this window, so edits are stored without an explicit save
        /// button; only the selected main tab's group is captured, plus the DXF layer fields.
        /// </summary>
        private void Form3_Deactivate(object sender, EventArgs e)
        {
            if (F3tabControl.SelectedIndex == 0)
            {
                Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
                Settings.Default.D_F3labelFit = F3labelFit.Checked;
            }
            if (F3tabControl.SelectedIndex == 2)
            {
                // Each row is parsed in its own try block so a bad row resets only itself; name
                // must parse as int and A and C as float, all by current culture.
                int F3ODnum; float F3ODnumA; float F3ODnumC;
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname01.Text);
                    F3ODnumA = float.Parse(F3_TB_OD01A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD01C.Text);
                    // Rebuilding the string from the parsed numbers normalises it, for example A
                    // typed as "0.40" is stored as "0.4", and keeps the space-separated three-part
                    // form that Form3_Load splits.
                    Settings.Default.D_F3TB_ODabc01 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    // On any parse failure (empty box, letters, "1.5" as a name) the row falls
                    // back to its row number, 0.4 and 3, both in settings and in the boxes; for
                    // example row 3 with A "abc" becomes "3 0.4 3".
                    Settings.Default.D_F3TB_ODabc01 = "1 0.4 3";
                    F3_TB_ODname01.Text = "1"; F3_TB_OD01A.Text = "0.4"; F3_TB_OD01C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname02.Text);
                    F3ODnumA = float.Parse(F3_TB_OD02A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD02C.Text);
                    Settings.Default.D_F3TB_ODabc02 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc02 = "2 0.4 3";
                    F3_TB_ODname02.Text = "2"; F3_TB_OD02A.Text = "0.4"; F3_TB_OD02C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname03.Text);
                    F3ODnumA = float.Parse(F3_TB_OD03A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD03C.Text);
                    Settings.Default.D_F3TB_ODabc03 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc03 = "3 0.4 3";
                    F3_TB_ODname03.Text = "3"; F3_TB_OD03A.Text = "0.4"; F3_TB_OD03C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname04.Text);
                    F3ODnumA = float.Parse(F3_TB_OD04A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD04C.Text);
                    Settings.Default.D_F3TB_ODabc04 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc04 = "4 0.4 3";
                    F3_TB_ODname04.Text = "4"; F3_TB_OD04A.Text = "0.4"; F3_TB_OD04C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname05.Text);
                    F3ODnumA = float.Parse(F3_TB_OD05A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD05C.Text);
                    Settings.Default.D_F3TB_ODabc05 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc05 = "5 0.4 3";
                    F3_TB_ODname05.Text = "5"; F3_TB_OD05A.Text = "0.4"; F3_TB_OD05C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname06.Text);
                    F3ODnumA = float.Parse(F3_TB_OD06A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD06C.Text);
                    Settings.Default.D_F3TB_ODabc06 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc06 = "6 0.4 3";
                    F3_TB_ODname06.Text = "6"; F3_TB_OD06A.Text = "0.4"; F3_TB_OD06C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname07.Text);
                    F3ODnumA = float.Parse(F3_TB_OD07A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD07C.Text);
                    Settings.Default.D_F3TB_ODabc07 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc07 = "7 0.4 3";
                    F3_TB_ODname07.Text = "7"; F3_TB_OD07A.Text = "0.4"; F3_TB_OD07C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname08.Text);
                    F3ODnumA = float.Parse(F3_TB_OD08A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD08C.Text);
                    Settings.Default.D_F3TB_ODabc08 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc08 = "8 0.4 3";
                    F3_TB_ODname08.Text = "8"; F3_TB_OD08A.Text = "0.4"; F3_TB_OD08C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname09.Text);
                    F3ODnumA = float.Parse(F3_TB_OD09A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD09C.Text);
                    Settings.Default.D_F3TB_ODabc09 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc09 = "9 0.4 3";
                    F3_TB_ODname09.Text = "9"; F3_TB_OD09A.Text = "0.4"; F3_TB_OD09C.Text = "3";
                }
                try
                {
                    F3ODnum = int.Parse(F3_TB_ODname10.Text);
                    F3ODnumA = float.Parse(F3_TB_OD10A.Text);
                    F3ODnumC = float.Parse(F3_TB_OD10C.Text);
                    Settings.Default.D_F3TB_ODabc10 = F3ODnum.ToString() + " " + F3ODnumA.ToString() + " " + F3ODnumC.ToString();
                }
                catch
                {
                    Settings.Default.D_F3TB_ODabc10 = "10 0.4 3";
                    F3_TB_ODname10.Text = "10"; F3_TB_OD10A.Text = "0.4"; F3_TB_OD10C.Text = "3";
                }
            }
            if (F3tabControl.SelectedIndex == 1)
            {
                // Origin X and Z are stored as raw text with no parsing.
                Settings.Default.D_F3tB_OrX1 = F3tB_OrX1.Text;
                Settings.Default.D_F3tB_OrZ1 = F3tB_OrZ1.Text;
            }

            // The DXF layer flags and names are copied on every deactivation, whichever tab is
            // shown.
            Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            Settings.Default.D_F3DxMkCheckBox_Z_Layer = F3DxMkCheckBox_Z_Layer.Checked;
            Settings.Default.D_F3DxMkCheckBox_G00_Layer = F3DxMkCheckBox_G00_Layer.Checked;
            Settings.Default.D_F3DxMkORIGIN_Layer = F3DxMkORIGIN_Layer.Text;
            Settings.Default.D_F3DxMkORIGIN_circle = F3DxMkORIGIN_circle.Text;
            Settings.Default.D_F3DxMkG01XY_Layer = F3DxMkG01XY_Layer.Text;
            Settings.Default.D_F3DxMkG01Z_Layer = F3DxMkG01Z_Layer.Text;
            Settings.Default.D_F3DxMkG00XY_Layer = F3DxMkG00XY_Layer.Text;
            Settings.Default.D_F3DxMkG00Z_Layer = F3DxMkG00Z_Layer.Text;
            // All in-memory changes from this handler are committed in one Save() before Form2's
            // static F3Graphic is invoked.
            Settings.Default.Save();
            Form2.F3Graphic(); // form2の３Ｄグラフィック関数を呼び出す。
        }

        /// <summary>
        /// Uses the stored D_F3TabStock, not the page currently shown, to choose which stock boxes
        /// to save, mirroring the mapping in Form3_Load.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (Settings.Default.D_F3TabStock == 0)
            {
                Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Settings.Default.D_F3TabStock == 1)
            {
                Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            Settings.Default.Save();
            e.Cancel = true; // ただ、終了時にForm3クローズを止める  
            // Because the close is cancelled, the same instance and its control values persist;
            // showing it again does not rerun Form3_Load.
            this.Hide(); // Form3を非表示にする
        }

        /// <summary>
        /// Filters typing to non-negative whole numbers: unless Ctrl is held (so Ctrl shortcuts
        /// still reach the box), only digits and backspace (char 8) pass, and '-' and '.' are
        /// blocked.
        /// </summary>
        private void TextBoxNumberKeyChecker_PlusOnly(object sender, KeyPressEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != Keys.Control)
                try
                {
                    if (e.KeyChar == 8) return;
                    if (e.KeyChar < '0' || '9' < e.KeyChar)
                        e.Handled = true;
                }
                catch
                {
                }
        }

        /// <summary>
        /// Filters typing to signed decimals: unless Ctrl is held, keys other than '-', digits,
        /// backspace and '.' are blocked outright.
        /// </summary>
        private void TextBoxNumberKeyChecker(object sender, KeyPressEventArgs e)
        {
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (!(e.KeyChar == '-') &&
                    (e.KeyChar < '0' || '9' < e.KeyChar) &&
                        e.KeyChar != '\b' && e.KeyChar != '.')
                    e.Handled = true;
                else
                    if (e.KeyChar == '-')
                    {
                        // The '-' key itself is never blocked; in this branch the box may be
                        // emptied first, and the minus is then inserted.
                        TextBox TBptr = sender as TextBox;
                        if (TBptr.ToString().IndexOf("-") > 0)
                        {
                            TBptr.Text = "";
                        }
                    }
                    else
                        if (!(e.KeyChar == 8))
                    {
                        // A digit or '.' is accepted only if the current text with the key
                        // appended at the end still parses as a float; for example "1.5" plus '.'
                        // gives "1.5." and is blocked, and '.' in an empty box gives "." and is
                        // blocked, so a leading point cannot be typed. The test always appends at
                        // the end, whatever the caret position.
                        try
                        {
                            TextBox TBptr = sender as TextBox;
                            float chk = float.Parse(TBptr.Text + e.KeyChar.ToString());
                        }
                        catch
                        {
                            e.Handled = true;
                        }
                    }
            }
        }

        /// <summary>
        /// Checked shows magenta and locks the stock tabs; unchecked shows gray and unlocks them.
        /// </summary>
        private void F3labelFit_CheckedChanged(object sender, EventArgs e)
        {
            if (F3labelFit.Checked)
            {
                F3labelFit.ForeColor = Color.Magenta;
                F3tabControlStock.Enabled = false;
            }
            else
            {
                F3labelFit.ForeColor = Color.Gray;
                F3tabControlStock.Enabled = true;
                // Only the exact text "0" in all six min/max boxes counts (for example "0.0" does
                // not), and then they become a symmetric box: N values "-50" and P values "50".
                if (F3_TB_NX.Text == "0" && F3_TB_NY.Text == "0" && F3_TB_NZ.Text == "0" &&
                    F3_TB_PX.Text == "0" && F3_TB_PY.Text == "0" && F3_TB_PZ.Text == "0")
                {
                    F3_TB_NX.Text = "-50";
                    F3_TB_NY.Text = "-50";
                    F3_TB_NZ.Text = "-50";
                    F3_TB_PX.Text = "50";
                    F3_TB_PY.Text = "50";
                    F3_TB_PZ.Text = "50";
                }
            }
        }

        /// <summary>
        /// Fit mode is reachable only while this box is checked; unchecking forces fit off so the
        /// stock tabs cannot stay locked while the fit checkbox is hidden.
        /// </summary>
        private void F3CB_MaxMin_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_MaxMin.Checked)
            {
                F3CB_MaxMin.ForeColor = Color.DarkRed;
                F3labelFit.Visible = true;
            }
            else
            {
                F3CB_MaxMin.ForeColor = Color.Gray;
                F3labelFit.Visible = false; F3labelFit.Checked = false;
            }
        }

    }
}
