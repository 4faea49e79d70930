/*
 * Sets up a form that draws through an OpenTK GL control and keeps a hidden companion Form3 whose
 * horizontal scroll bar mirrors its own. All drawing goes through Graphic_OpenTK. The first Paint
 * event triggers it once and clears gl_first. After that, redraws come from mouse-wheel zoom and
 * from activation when the static F3chenge flag is set. F3Graphic copies F2chenge into F3chenge,
 * and Form2_Activated clears both after redrawing, so a change flagged while the form was in the
 * background is drawn when it regains focus. Form2_Load restores text colors, background choice,
 * font and scroll value from application settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using Microsoft.VisualBasic; //プロジェクト-プロパティ-参照-「参照の追加」-「アセンブリ」-「Microsoft.VisualBasic」

using System.Runtime.InteropServices;
using OpenTK.Graphics;


namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Companion form, created in the constructor with this form passed in; it is never shown
        /// to the user from the code here.
        /// </summary>
        Form3 form3;
        /// <summary>
        /// Degrees per radian (180/π); multiplying a radian value by it gives degrees.
        /// </summary>
        public const float PIs180 = 57.29578f;
        /// <summary>
        /// Radians per degree (π/180); for example 90 * 0.017453292 ≈ 1.5708.
        /// </summary>
        public const float PIs180I = 0.017453292f;
        /// <summary>
        /// Ten degrees in radians, ten times PIs180I.
        /// </summary>
        public const float PIs180I10 = 0.17453292f;
        /// <summary>
        /// Minus ten degrees in radians, the negative counterpart of PIs180I10.
        /// </summary>
        public const float PIs180I_10 = -0.17453292f;
        private bool MouseMiddleButtons = false;
        public NCPlotAnalysis[] GDO;
        public XYZp[] PlotN;
        public XYZp PtPnow = new XYZp(0, 0, 0);
        public int MouseButtan_select;
        public int animationCont;
        public Vector3 vXYZchenge;
        public XYZp MaxV = new XYZp(0, 0, 0);
        public XYZp MinV = new XYZp(0, 0, 0);
        public Vector2 current_Rotate = Vector2.Zero;
        public Vector2 previous_Rotate = Vector2.Zero;
        public bool isCameraRotating = false;
        public Vector3 current_Move = Vector3.Zero;
        public Vector3 previous_Move = Vector3.Zero;
        public Vector3 delta_M = Vector3.Zero;
        bool isCameraMoving = false;
        public Matrix4 rotate = Matrix4.Identity;
        /// <summary>
        /// Zoom factor that starts at 2.0, moves in steps of 0.5 on the mouse wheel and is kept
        /// between 0.11 and 100.
        /// </summary>
        public float zoom = 2.0F;
        public float wheelPrevious = 0;
        /// <summary>
        /// Gate for wheel zooming: wheel events change nothing while this is false.
        /// </summary>
        public bool MouseEnt = false;
        /// <summary>
        /// True until the first Paint has drawn the scene; Activated will not redraw while it is
        /// still true.
        /// </summary>
        public bool gl_first = true;
        public int index_Now = 0;
        public bool ShfitButton = false;
        public bool ContrlButton = false;
        public bool AltButton = false;
        public int iViewG17_19 = 17;
        public Color G00LINE = Color.FromArgb(255, 69, 000);//オレンジレッド
        public Color G01LINE = Color.FromArgb(0, 255, 0); //グリーン            
        public Color TaperBlueL = Color.FromArgb(0, 255, 255); //シアン
        public Color TaperBlueD = Color.FromArgb(0, 0, 230);
        public Color UpDownLINE = Color.FromArgb(255, 255, 255);    //White
        public Color G41G42YellowL = Color.FromArgb(205, 205, 000);
        public Color G41G42YellowD = Color.FromArgb(127, 127, 051);
        public float OffsetDiameter = 0;
        public int OffsetNum = 0;
        bool bPlayBack = false;

        public string Dxf_XYZ_text = "";
        public int DXF_IntGyouCnt = 0;

        private int iQuick = 1;

        private IContainer components = null;
        private OpenTK.GLControl glControl1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 設定ToolStripMenuItem;
        public TextBox F2textBox2;
        private Label F2label2;
        private Timer F2timer;
        private ToolStripMenuItem 操作説明ToolStripMenuItem;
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
        private Label F2labelZp1;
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
        private Label F2labelZp2;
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
            InitializeComponent();
            // Wheel zooming is attached only after InitializeComponent has created glControl1.
            glControl1.MouseWheel += GlControl1_MouseWheel;

            //F3をF2に埋め込む
            form3 = new Form3(this);
            // Placed 150 below and 250 to the right of this form's current position.
            form3.Top = this.Top + 150;
            form3.Left = this.Left + 250;
            // Fully transparent before Show and hidden right after, so the window gets created
            // without becoming visible; its scroll bar is then read and written from this form.
            form3.Opacity = 0;//不透明度 0=透明
            form3.Show();
            form3.Hide();
        }

        private void Form2_Activated(object sender, EventArgs e)
        {
            // Pulls the scroll value from Form3 every time this form gains focus, so a change made
            // there appears here.
            F2hScrollBarV.Value = form3.F3hScrollBarV.Value;
            // Redraws only if a change was flagged and the first paint has already drawn once;
            // both flags are then reset so the next activation does not redraw again.
            if (F3chenge && gl_first == false)
            {
                Graphic_OpenTK();
                F2chenge = false; F3chenge = false;
            }
        }
        private void Form2_Deactivate(object sender, EventArgs e)//フォーカスが離れたときに発生
        {
        }
        /// <summary>
        /// Promotes a pending change: afterwards F3chenge equals F2chenge, so it is true only when
        /// F2chenge already was.
        /// </summary>
        public static void F3Graphic()
        {
            if (F2chenge == true)
            {
                F3chenge = true;
            }
            else
            {
                F3chenge = false;
            }
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // The saved light/dark flag picks orange text on black or the system colors for the
            // text box.
            if (Properties.Settings.Default.D_F1WBcheck == true)
            {
                F2textBox2.BackColor = Color.Black; F2textBox2.ForeColor = Color.Orange;
            }
            else
            {
                F2textBox2.BackColor = SystemColors.Control; F2textBox2.ForeColor = SystemColors.WindowText;
            }
            // Saved background index 0, 1 or 2 selects black, blue or gray; any other value falls
            // through to white. Menu check marks, menu caption and coordinate label backgrounds
            // are set together so they agree.
            if (Properties.Settings.Default.D_F2BackColor == 0)
            {
                黒ToolStripMenuItem.Checked = true; 白ToolStripMenuItem.Checked = false; 青ToolStripMenuItem.Checked = false; 灰ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(黒)";
                F2labelX.BackColor = Color.Black; F2labelY.BackColor = Color.Black; F2labelZp1.BackColor = Color.Black; F2labelZp2.BackColor = Color.Black; F2labelOFFSET.BackColor = Color.Black; F2labelMagentaXYZmax.BackColor = Color.Black; F2labelMagentaXYZmin.BackColor = Color.Black;
            }
            else if (Properties.Settings.Default.D_F2BackColor == 1)
            {
                黒ToolStripMenuItem.Checked = false; 青ToolStripMenuItem.Checked = true; 灰ToolStripMenuItem.Checked = false; 白ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(青)";
                F2labelX.BackColor = Color.DarkBlue; F2labelY.BackColor = Color.DarkBlue; F2labelZp1.BackColor = Color.DarkBlue; F2labelZp2.BackColor = Color.DarkBlue; F2labelOFFSET.BackColor = Color.DarkBlue; F2labelMagentaXYZmax.BackColor = Color.DarkBlue; F2labelMagentaXYZmin.BackColor = Color.DarkBlue;
            }
            else if (Properties.Settings.Default.D_F2BackColor == 2)
            {
                黒ToolStripMenuItem.Checked = false; 青ToolStripMenuItem.Checked = false; 灰ToolStripMenuItem.Checked = true; 白ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(灰)";
                F2labelX.BackColor = Color.DarkGray; F2labelY.BackColor = Color.DarkGray; F2labelZp1.BackColor = Color.DarkGray; F2labelZp2.BackColor = Color.DarkGray; F2labelOFFSET.BackColor = Color.DarkGray; F2labelMagentaXYZmax.BackColor = Color.DarkGray; F2labelMagentaXYZmin.BackColor = Color.DarkGray;
            }
            else
            {
                黒ToolStripMenuItem.Checked = false; 青ToolStripMenuItem.Checked = false; 灰ToolStripMenuItem.Checked = false; 白ToolStripMenuItem.Checked = true;
                背景色ToolStripMenuItem.Text = "背景(白)";
                F2labelX.BackColor = Color.White; F2labelY.BackColor = Color.White; F2labelZp1.BackColor = Color.White; F2labelZp2.BackColor = Color.White; F2labelOFFSET.BackColor = Color.White; F2labelMagentaXYZmax.BackColor = Color.White; F2labelMagentaXYZmin.BackColor = Color.White;
            }
            F2textBox2.Font = Properties.Settings.Default.D_font2;//20220114 DD
            // The saved scroll value is applied here and copied to Form3 so both scroll bars start
            // in step; Activated later copies in the other direction.
            F2hScrollBarV.Value = Properties.Settings.Default.D_F3hScrollBarV;
            form3.F3hScrollBarV.Value = F2hScrollBarV.Value;    //20220114 DD          
        }
                
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused only while minimized; in any other window state the close goes
            // ahead.
            if (WindowState == FormWindowState.Minimized)
            { MessageBox.Show("NCxT本体を終了させて下さい <(_ _)>"); e.Cancel = true; }
        }   
        private void GlControl1_Paint(object sender, PaintEventArgs e)
        {
            // Draws only on the first paint; later Paint events do nothing here, so later redraws
            // depend on the other handlers.
            if (gl_first == true)
            {
                Graphic_OpenTK();
                gl_first = false;
            }
        }
        private void GlControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            if (MouseEnt)
            {
                // Only the sign of the delta counts, so each wheel event changes zoom by exactly
                // 0.5; for example, one step down from 0.5 gives 0.0, which the lower clamp raises
                // to 0.11.
                if (e.Delta > 0) zoom += 0.5f; else zoom -= 0.5f;
                if (zoom > 100) zoom = 100.0F;
                if (zoom < 0.11) zoom = 0.11F;
                // Keeps the last raw wheel delta; zoom itself used only its sign.
                wheelPrevious = e.Delta;
                Graphic_OpenTK();
            }
        }
    }
}
