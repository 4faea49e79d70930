/*
 * Hosts an OpenTK GLControl view of NC plot data beside a text box, and keeps it in step with a
 * companion Form3 built in the constructor. Graphic_OpenTK draws the view; the handlers here call
 * it on the first paint, on each mouse wheel step while the pointer is inside, and on activation
 * when the static F3chenge flag is set. F3Graphic copies F2chenge into F3chenge, and
 * Form2_Activated clears both after redrawing, so a pending redraw runs once. Load applies saved
 * settings for text colours, background, decimals and font, and pushes the scroll value to Form3,
 * while activation pulls Form3's value back.
 */
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        private Form3 form3;
        private bool MouseMiddleButtons = false;

        /// <summary>
        /// Multiplying radians by this gives degrees, for example 1 rad × 57.29578 ≈ 57.3°; the
        /// three constants below go the other way, from degrees to radians, with the last two
        /// scaled by 10 and the final one negated.
        /// </summary>
        public const float PIs180 = 57.29578f;       // 1 / (π/180)
        public const float PIs180I = 0.017453292f;     // π / 180
        public const float PIs180I10 = 0.17453292f;    // π / 180 x 10
        public const float PIs180I_10 = -0.17453292f;  // -π / 180 x 10 

        public NCPlotAnalysis[] GDO;        // グラフィック　プロットデーター DAT_switch == 0
        public XYZp PtPnow = new XYZp(0f, 0f, 0f);
        public XYZp MaxV = new XYZp(0f, 0f, 0f);    // NC 座標値の最大値
        public XYZp MinV = new XYZp(0f, 0f, 0f);    // NC 座標値の最小値
        public XYZp[] PlotN;                // OpenTK 表示用
        public int MouseButtan_select;      // マウスボタン 1 2 3
        public int animationCont;           // 変動値
        public Vector2 current_Rotate = Vector2.Zero;
        public Vector2 previous_Rotate = Vector2.Zero;
        public bool isCameraRotating = false;
        public Vector3 current_Move = Vector3.Zero;
        public Vector3 previous_Move = Vector3.Zero;
        public Vector3 delta_M = Vector3.Zero;
        public Vector3 vXYZchenge;
        bool isCameraMoving = false;
        public Matrix4 rotate = Matrix4.Identity;
        /// <summary>
        /// View scale shared with Graphic_OpenTK; the wheel handler moves it in 0.5 steps and holds
        /// it between 0.11 and 100.
        /// </summary>
        public float zoom = 2.0f;
        /// <summary>
        /// Holds the raw Delta of the last wheel event that passed the MouseEnt check, not a zoom
        /// value.
        /// </summary>
        public float wheelPrevious = 0.0f;
        public bool MouseEnt = false;      // マウスを中で true / false
        /// <summary>
        /// Stays true until the first Paint has drawn the view, so Form2_Activated will not draw
        /// into a GL control that has not painted yet.
        /// </summary>
        public bool gl_first = true;
        public int index_Now = 0;          // G0.0 G1.0 初期値
        public bool ShfitButton = false;
        public bool ContrlButton = false;
        public bool AltButton = false;
        public int iViewG17_19 = 17;
        public Color G00LINE = Color.FromArgb(255, 69, 0);
        public Color G01LINE = Color.FromArgb(0, 255, 0);
        public Color TaperBlueL = Color.FromArgb(0, 255, 255);
        public Color TaperBlueD = Color.FromArgb(0, 0, 230);
        public Color UpDownLINE = Color.FromArgb(255, 255, 255);
        public Color G41G42YellowL = Color.FromArgb(205, 205, 0);
        public Color G41G42YellowD = Color.FromArgb(127, 127, 51);
        public float OffsetDiameter = 0f;  // 表示用オフセット量
        public int OffsetNum = 0;          // オフセット番号
        private bool bPlayBack = false;    // 逆再生
        public string Dxf_XYZ_text = "";   // DXF出力用バッファー
        public int DXF_IntGyouCnt = 0;     // 行数
        private int iQuick = 1;
        private List<STLTriangle> stlTriangles = new List<STLTriangle>();//20180811
        public float STLminX = 0;
        public float STLmaxX = 0;
        public float STLminY = 0;
        public float STLmaxY = 0;
        public float STLminZ = 0;
        public float STLmaxZ = 0;
        private System.ComponentModel.IContainer components = null;

        private OpenTK.GLControl glControl1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 設定ToolStripMenuItem;
        private Label F2label2;
        private Timer F2timer;
        private ToolStripMenuItem 操作説明ToolStripMenuItem;
        public TextBox F2textBox2;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 先頭行へToolStripMenuItem;
        private ToolStripMenuItem 最終行へToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem コピーToolStripMenuItem;
        private ToolStripMenuItem 全選択ToolStripMenuItem;
        private Panel panel1;
        private Splitter splitter1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem フォント変更ToolStripMenuItem;
        private FontDialog fontDialog2;
        private Button F2PlayButton;
        private Label F2StopLabel;
        private ToolStripMenuItem 背景色ToolStripMenuItem;
        private ToolStripMenuItem 黒ToolStripMenuItem;
        private ToolStripMenuItem 青ToolStripMenuItem;
        private ToolStripMenuItem 灰ToolStripMenuItem;
        private ToolStripMenuItem 白ToolStripMenuItem;
        private Label F2labelZ1;
        private Label F2labelY;
        private Label F2labelX;
        private Label F2labelXYZ;
        private ToolStripMenuItem 桁ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private Button F2PlayBackButton;
        public HScrollBar F2hScrollBarV;
        private ToolTip toolTip2;
        private Label F2labelOFFSET;
        private Label F2labelZ5;
        private Label F2labelMagentaXYZmin;
        private Label F2labelMagentaXYZmax;
        private ToolStripMenuItem 図面ToolStripMenuItem;
        private ToolStripMenuItem dXFファイル作成ToolStripMenuItem;
        private Button F2QQuickPlayButton;
        private Button F2QuickPlayButton;
        private Label labelCursorPositionZ;
        private Label labelCursorPositionY;
        private Label labelCursorPositionX;

        public Form2()
        {
            this.InitializeComponent();
            // Mono gives every TextBox a ContextMenu of its own, which wins over the ContextMenuStrip; .NET has none.
            this.F2textBox2.ContextMenu = null;
            // The wheel handler is attached in code, so zooming works from construction onward.
            this.glControl1.MouseWheel += new MouseEventHandler(this.GlControl1_MouseWheel);
            // Form3 receives this form so the two windows can reach each other; Load and Activated
            // read its F3hScrollBarV.
            form3 = new Form3(this);
            form3.Top = this.Top + 150;
            form3.Left = this.Left + 250;
            // Showing and then hiding at zero opacity makes Form3 create its window without
            // flashing on screen, so its controls can be used before the user ever opens it.
            form3.Opacity = 0;
            form3.Show();
            form3.Hide();
        }

        public static void F3Graphic()
        {
            // F3chenge takes the value of F2chenge, so a false F2chenge also cancels a redraw that
            // was already pending.
            if (F2chenge) F3chenge = true; else F3chenge = false;
        }

        private void Form2_Activated(object sender, EventArgs e)
        {
            // Form3's scroll bar value is copied here on every activation, so a change made in
            // Form3 shows up when the user returns to this form.
            F2hScrollBarV.Value = form3.F3hScrollBarV.Value;
            // The redraw waits until after the first paint, which GlControl1_Paint performs
            // itself.
            if (F3chenge && !gl_first)
            {
                Graphic_OpenTK();
                // Clearing both flags keeps the next activation from redrawing again unless
                // F3Graphic is called with F2chenge set.
                F2chenge = false;
                F3chenge = false;
            }
        }

        private void Form2_Load(object sender, System.EventArgs e)
        {
            if (Properties.Settings.Default.D_F1WBcheck)   // 白黒反転
            {
                F2textBox2.BackColor = System.Drawing.Color.Black;
                F2textBox2.ForeColor = System.Drawing.Color.Orange;
            }
            else
            {
                F2textBox2.BackColor = System.Drawing.SystemColors.Control;
                F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            // Settings value 0 selects black, 1 blue and 2 gray; the menu check marks are set so
            // only the chosen colour is ticked, and the coordinate and offset labels take the same
            // colour.
            if (Properties.Settings.Default.D_F2BackColor == 0)
            {
                this.黒ToolStripMenuItem.Checked = true;
                this.白ToolStripMenuItem.Checked = false;
                this.青ToolStripMenuItem.Checked = false;
                this.灰ToolStripMenuItem.Checked = false;
                this.背景色ToolStripMenuItem.Text = "背景(黒)";
                this.F2labelX.BackColor = Color.Black;
                this.F2labelY.BackColor = Color.Black;
                this.F2labelZ1.BackColor = Color.Black;
                this.F2labelZ5.BackColor = Color.Black;
                this.F2labelOFFSET.BackColor = Color.Black;
            }
            else if (Properties.Settings.Default.D_F2BackColor == 1)
            {
                this.黒ToolStripMenuItem.Checked = false;
                this.青ToolStripMenuItem.Checked = true;
                this.灰ToolStripMenuItem.Checked = false;
                this.白ToolStripMenuItem.Checked = false;
                this.背景色ToolStripMenuItem.Text = "背景(青)";
                this.F2labelX.BackColor = Color.DarkBlue;
                this.F2labelY.BackColor = Color.DarkBlue;
                this.F2labelZ1.BackColor = Color.DarkBlue;
                this.F2labelZ5.BackColor = Color.DarkBlue;
                this.F2labelOFFSET.BackColor = Color.DarkBlue;
            }
            else if (Properties.Settings.Default.D_F2BackColor == 2)
            {
                this.黒ToolStripMenuItem.Checked = false;
                this.青ToolStripMenuItem.Checked = false;
                this.灰ToolStripMenuItem.Checked = true;
                this.白ToolStripMenuItem.Checked = false;
                this.背景色ToolStripMenuItem.Text = "背景(灰)";
                this.F2labelX.BackColor = Color.DarkGray;
                this.F2labelY.BackColor = Color.DarkGray;
                this.F2labelZ1.BackColor = Color.DarkGray;
                this.F2labelZ5.BackColor = Color.DarkGray;
                this.F2labelOFFSET.BackColor = Color.DarkGray;
            }
            else
            {
                // Any D_F2BackColor value other than 0, 1 or 2 falls through to white.
                this.黒ToolStripMenuItem.Checked = false;
                this.青ToolStripMenuItem.Checked = false;
                this.灰ToolStripMenuItem.Checked = false;
                this.白ToolStripMenuItem.Checked = true;
                this.背景色ToolStripMenuItem.Text = "背景(白)";
                this.F2labelX.BackColor = Color.White;
                this.F2labelY.BackColor = Color.White;
                this.F2labelZ1.BackColor = Color.White;
                this.F2labelZ5.BackColor = Color.White;
                this.F2labelOFFSET.BackColor = Color.White;
            }

            // Decimal places are applied before the font and scroll values are restored.
            F2DecimalPlaces();       // F2textBox2 桁
            F2textBox2.Font = Properties.Settings.Default.D_font2;
            // The saved value must lie within the scroll bar's Minimum and Maximum, because
            // assigning an out-of-range Value throws ArgumentOutOfRangeException.
            F2hScrollBarV.Value = Properties.Settings.Default.D_F3hScrollBarV;
            // The restored value is pushed to Form3 so both scroll bars start out the same.
            form3.F3hScrollBarV.Value = F2hScrollBarV.Value;
        }

        private void Form2_Deactivate(object sender, EventArgs e)
        {
        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused only while minimized, with a message asking the user to close the
            // main application; in any other window state the close goes ahead.
            if (WindowState == FormWindowState.Minimized)
            {
                MessageBox.Show("NCxT本体を終了させて下さい <(_ _)>");
                e.Cancel = true;
            }
        }

        private void GlControl1_Paint(object sender, PaintEventArgs e)
        {
            // Only the first Paint draws; later repaints do nothing in this handler, and redraws
            // come from the wheel and activation paths.
            if (gl_first)
            {
                Graphic_OpenTK();
                gl_first = false;
            }
        }

        private void GlControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel events that arrive while MouseEnt is false, meaning the pointer is not over
            // the view, are ignored.
            if (MouseEnt)
            {
                // A Delta of zero takes the else branch and zooms out. Starting from 2.0, four
                // downward steps give 1.5, 1.0, 0.5 and then 0.0, which is clamped to 0.11; upward
                // steps after that give 0.61, 1.11 and so on, off the original 0.5 grid.
                if (e.Delta > 0) zoom += 0.5f; else zoom -= 0.5f;
                if (zoom > 100f) zoom = 100f;
                if (zoom < 0.11f) zoom = 0.11f;
                wheelPrevious = e.Delta;
                this.Graphic_OpenTK();
            }
        }
    }
}
