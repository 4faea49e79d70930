/*
 * Runs a secondary window that draws a toolpath in an OpenTK GLControl beside a text box, and
 * keeps it in step with a companion Form3 created in the constructor. Load restores the text
 * colours, label background, font, decimal places and scroll position from the application
 * settings, then mirrors the scroll value into Form3. Each activation copies Form3's scroll value
 * back. If the static F3chenge flag was raised through F3Graphic, activation also redraws and
 * clears both change flags. The first Paint of the GL control makes the initial Graphic_OpenTK
 * call and clears gl_first, which the activation redraw waits for. The mouse wheel changes the
 * shared zoom value and redraws, and closing is refused while the window is minimized.
 */
using OpenTK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Created once in the constructor with this form passed in; Activated and Load read and
        /// write its scroll bar and text boxes directly, so it must exist before either event runs.
        /// </summary>
        private Form3 form3;

        /// <summary>
        /// Degrees per radian (180/π), for turning an angle in radians into degrees.
        /// </summary>
        public const float PIs180 = 57.29578f;
        /// <summary>
        /// Radians per degree (π/180); the next two constants are ten times this factor, one
        /// positive and one negative.
        /// </summary>
        public const float PIs180I = 0.017453292f;
        public const float PIs180I10 = 0.17453292f;
        public const float PIs180I_10 = -0.17453292f;

        public NCPlotAnalysis[] GDO;    //構造体配列（入力行毎にデータを格納する）
        public XYZp[] PlotN;            //構造体配列（GDOから必要な数とXYZデータのみ抽出する）

        public int MouseButtan_select = 0;
        /// <summary>
        /// Public state with fixed starting values; animationCont begins at 4.
        /// </summary>
        public int animationCont = 4;
        public Vector3 vXYZchenge;

        private OpenTK.GLControl glControl1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 設定ToolStripMenuItem;
        public System.Windows.Forms.TextBox F2textBox2;
        private System.Windows.Forms.Label F2label2;
        private System.Windows.Forms.Timer F2timer;
        private System.Windows.Forms.Label F2labelXYZ;
        private System.Windows.Forms.ToolStripMenuItem 操作説明ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 最終行へToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem コピーToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全選択ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 先頭行へToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem フォント変更ToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog2;
        private System.Windows.Forms.Button F2PlayButton;
        private System.Windows.Forms.Label F2StopLabel;
        private System.Windows.Forms.ToolStripMenuItem 背景色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 黒ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 白ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 青ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 灰ToolStripMenuItem;
        private System.Windows.Forms.Label F2labelX;
        private System.Windows.Forms.Label F2labelZ;
        private System.Windows.Forms.Label F2labelY;
        private System.Windows.Forms.ToolStripMenuItem 桁ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Button F2PlayBackButton;
        public System.Windows.Forms.HScrollBar F2hScrollBarV;
        private System.Windows.Forms.Label F2labelToolNum;
        private System.Windows.Forms.Label F2labelOFFSET;
        private System.Windows.Forms.Label F2labelMagentaXYZmin;
        private System.Windows.Forms.Label F2labelMagentaXYZmax;
        private System.Windows.Forms.ToolStripMenuItem 図面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dXFファイル作成ToolStripMenuItem;
        private System.Windows.Forms.Button F2QQuickPlayButton;
        private System.Windows.Forms.Button F2QuickPlayButton;

        private bool MouseMiddleButtons = false;

        /// <summary>
        /// Current point and the max/min extremes all start at the origin.
        /// </summary>
        public XYZp PtPnow = new XYZp(0, 0, 0);
        public XYZp MaxV = new XYZp(0, 0, 0);
        public XYZp MinV = new XYZp(0, 0, 0);

        // camera rotation
        public Vector2 current_Rotate = Vector2.Zero;
        public Vector2 previous_Rotate = Vector2.Zero;
        public bool isCameraRotating = false;

        // camera translation
        public Vector3 current_Move = Vector3.Zero;
        public Vector3 previous_Move = Vector3.Zero;
        public Vector3 delta_M = Vector3.Zero;
        private bool isCameraMoving = false;

        // zoom
        public Matrix4 rotate = Matrix4.Identity;
        /// <summary>
        /// Starts at 2.0; the wheel handler changes it in steps of 0.5 and keeps it within 0.11 to
        /// 100.
        /// </summary>
        public float zoom = 2.0f;
        /// <summary>
        /// Holds the raw Delta of the last wheel event that was handled, which is one that arrived
        /// while MouseEnt was true.
        /// </summary>
        public float wheelPrevious = 0;

        public bool MouseEnt = false;
        /// <summary>
        /// Stays true until the first Paint of the GL control has drawn once; Activated skips its
        /// redraw while it is true.
        /// </summary>
        public bool gl_first = true;
        public int index_Now = 0;
        public bool ShfitButton = false;
        public bool ContrlButton = false;
        public bool AltButton = false;

        /// <summary>
        /// Starts at 17.
        /// </summary>
        public int iViewG17_19 = 17;
        /// <summary>
        /// Each colour below is built with FromArgb(r, g, b), so its alpha is 255 and every one is
        /// fully opaque.
        /// </summary>
        public Color G00LINE = System.Drawing.Color.FromArgb(255, 069, 000);
        public Color G01LINE = System.Drawing.Color.FromArgb(000, 255, 000);
        public Color Approach = System.Drawing.Color.FromArgb(139, 069, 019);
        public Color RPoint = System.Drawing.Color.FromArgb(000, 255, 000);
        public Color SpotWhite = System.Drawing.Color.FromArgb(230, 230, 250);
        public Color DrillYellowL = System.Drawing.Color.FromArgb(255, 255, 000);
        public Color DrillYellowD = System.Drawing.Color.FromArgb(255, 215, 000);
        public Color TappPurple = System.Drawing.Color.FromArgb(199, 021, 133);
        public Color TappRed = System.Drawing.Color.FromArgb(255, 000, 000);
        public Color BolingBlue = System.Drawing.Color.FromArgb(000, 000, 255);
        public Color G41G42YellowL = System.Drawing.Color.FromArgb(205, 205, 000);
        public Color G41G42YellowD = System.Drawing.Color.FromArgb(127, 127, 051);
        /// <summary>
        /// Tool number, offset number and offset diameter all start at zero.
        /// </summary>
        public int ToolNum = 000;
        public int OffsetNum = 000;
        public float OffsetDiameter = 0.0f;

        private bool bPlayBack = false;

        // DXF作成関連
        public string Dxf_XYZ_text = "";
        /// <summary>
        /// The DXF text starts empty and its line counter starts at zero.
        /// </summary>
        public int DXF_IntGyouCnt = 0;
        private int iQuick = 1;

        private System.ComponentModel.IContainer components = null;



        public Form2()
        {
            // Must run before the next line, because glControl1 is only created inside the
            // designer initialisation and the wheel handler is attached to it afterwards.
            InitializeComponent();

            glControl1.MouseWheel += GlControl1_MouseWheel;

            // Form3 receives a reference to this form when it is constructed.
            form3 = new Form3(this);
            //------------------------------------------
            // Form3の表示 
            //------------------------------------------
            form3.Top = this.Top + 150;
            // Offsets are taken from this form's Top and Left as they stand during construction,
            // before this form is shown.
            form3.Left = this.Left + 250;
            form3.Opacity = 0; //不透明度0% （fromコードで操作可能となる前に画面アドレスを取得する必要から） 
            // Showing and then immediately hiding forces Windows Forms to create Form3's window
            // and child controls, while it stays invisible at zero opacity. Load and Activated can
            // then set its scroll bar and text boxes.
            form3.Show();   //起動専用
            form3.Hide();   //起動専用
        }

        public static void F3Graphic()
        {
            // Copies F2chenge into F3chenge; a true value makes the next activation of this form
            // redraw the graphic.
            if (F2chenge) F3chenge = true;
            else F3chenge = false;
        }

        //-------------------------------------------------
        // フォームのアクティブ化
        //-------------------------------------------------
        private void Form2_Activated(object sender, EventArgs e)
        {
            //Form3のスクロールを合わせる 
            F2hScrollBarV.Value = form3.F3hScrollBarV.Value;

            // 座標図だけ変更する場合
            if (F3chenge && !gl_first)
            {
                // The redraw happens only after the first Paint has drawn. Both flags are then
                // cleared, so one raised change gives one redraw.
                Graphic_OpenTK();
                F2chenge = false;
                F3chenge = false;
            }

            // ボーリングサイクル穴径移動量を読み込む　
            if (NCx2N.Properties.Settings.Default.D_VTFGD)
            {
                string[] ODa01 = new string[4];
                string[] ODa02 = new string[4];
                string[] ODa03 = new string[4];
                string[] ODa04 = new string[4];
                string[] ODa05 = new string[4];
                string[] ODa06 = new string[4];
                string[] ODa07 = new string[4];
                string[] ODa08 = new string[4];
                string[] ODa09 = new string[4];
                string[] ODa10 = new string[4];

                // Each setting is split on single spaces into a name field and the A, B and C
                // fields for one of ten rows. A value with fewer than four fields makes the
                // indexing below throw IndexOutOfRangeException, and doubled spaces yield empty
                // fields that shift the rest.
                ODa01 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc01.Split(' ');
                ODa02 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc02.Split(' ');
                ODa03 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc03.Split(' ');
                ODa04 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc04.Split(' ');
                ODa05 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc05.Split(' ');
                ODa06 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc06.Split(' ');
                ODa07 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc07.Split(' ');
                ODa08 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc08.Split(' ');
                ODa09 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc09.Split(' ');
                ODa10 = NCx2N.Properties.Settings.Default.D_F3TB_ODabc10.Split(' ');

                // Field 0 goes to the name box and fields 1 to 3 go to the A, B and C boxes; rows
                // 02 to 10 repeat the same pattern.
                form3.F3_TB_ODname01.Text = ODa01[0];
                form3.F3_TB_OD01A.Text = ODa01[1];
                form3.F3_TB_OD01B.Text = ODa01[2];
                form3.F3_TB_OD01C.Text = ODa01[3];

                form3.F3_TB_ODname02.Text = ODa02[0];
                form3.F3_TB_OD02A.Text = ODa02[1];
                form3.F3_TB_OD02B.Text = ODa02[2];
                form3.F3_TB_OD02C.Text = ODa02[3];

                form3.F3_TB_ODname03.Text = ODa03[0];
                form3.F3_TB_OD03A.Text = ODa03[1];
                form3.F3_TB_OD03B.Text = ODa03[2];
                form3.F3_TB_OD03C.Text = ODa03[3];

                form3.F3_TB_ODname04.Text = ODa04[0];
                form3.F3_TB_OD04A.Text = ODa04[1];
                form3.F3_TB_OD04B.Text = ODa04[2];
                form3.F3_TB_OD04C.Text = ODa04[3];

                form3.F3_TB_ODname05.Text = ODa05[0];
                form3.F3_TB_OD05A.Text = ODa05[1];
                form3.F3_TB_OD05B.Text = ODa05[2];
                form3.F3_TB_OD05C.Text = ODa05[3];

                form3.F3_TB_ODname06.Text = ODa06[0];
                form3.F3_TB_OD06A.Text = ODa06[1];
                form3.F3_TB_OD06B.Text = ODa06[2];
                form3.F3_TB_OD06C.Text = ODa06[3];

                form3.F3_TB_ODname07.Text = ODa07[0];
                form3.F3_TB_OD07A.Text = ODa07[1];
                form3.F3_TB_OD07B.Text = ODa07[2];
                form3.F3_TB_OD07C.Text = ODa07[3];

                form3.F3_TB_ODname08.Text = ODa08[0];
                form3.F3_TB_OD08A.Text = ODa08[1];
                form3.F3_TB_OD08B.Text = ODa08[2];
                form3.F3_TB_OD08C.Text = ODa08[3];

                form3.F3_TB_ODname09.Text = ODa09[0];
                form3.F3_TB_OD09A.Text = ODa09[1];
                form3.F3_TB_OD09B.Text = ODa09[2];
                form3.F3_TB_OD09C.Text = ODa09[3];

                form3.F3_TB_ODname10.Text = ODa10[0];
                form3.F3_TB_OD10A.Text = ODa10[1];
                form3.F3_TB_OD10B.Text = ODa10[2];
                form3.F3_TB_OD10C.Text = ODa10[3];

                // Clearing the flag limits this copy to one activation, until something sets
                // D_VTFGD again.
                NCx2N.Properties.Settings.Default.D_VTFGD = false;
            }
        }

        //-------------------------------------------------
        // フォームの動的な読込時 (初期化や設定の読み込み等行える)
        //-------------------------------------------------
        private void Form2_Load(object sender, EventArgs e)
        {
            // 画面構成初期化
            if (NCx2N.Properties.Settings.Default.D_F1WBcheck)
            {
                // When the white/black option is on, the text box uses orange on black; otherwise
                // the system control colours are set back explicitly.
                F2textBox2.BackColor = System.Drawing.Color.Black;
                F2textBox2.ForeColor = System.Drawing.Color.Orange;
            }
            else //こうしておかないと切換後戻らなくなる
            {
                F2textBox2.BackColor = System.Drawing.SystemColors.Control;
                F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            }

            // ラベルの背景設定 (D_F2BackColor) - menu States are restored also.
            if (NCx2N.Properties.Settings.Default.D_F2BackColor == 0)
            {
                // A stored value of 0 means black, 1 means dark blue and 2 means dark gray. In
                // each branch exactly one colour item is checked, the menu caption names the
                // active colour, and all seven coordinate and info labels get the same background.
                黒ToolStripMenuItem.Checked = true;
                白ToolStripMenuItem.Checked = false;
                青ToolStripMenuItem.Checked = false;
                灰ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(黒)";
                F2labelX.BackColor = System.Drawing.Color.Black;
                F2labelY.BackColor = System.Drawing.Color.Black;
                F2labelZ.BackColor = System.Drawing.Color.Black;
                F2labelToolNum.BackColor = System.Drawing.Color.Black;
                F2labelOFFSET.BackColor = System.Drawing.Color.Black;
                F2labelMagentaXYZmax.BackColor = System.Drawing.Color.Black;
                F2labelMagentaXYZmin.BackColor = System.Drawing.Color.Black;
            }
            else if (NCx2N.Properties.Settings.Default.D_F2BackColor == 1)
            {
                黒ToolStripMenuItem.Checked = false;
                青ToolStripMenuItem.Checked = true;
                灰ToolStripMenuItem.Checked = false;
                白ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(青)";
                F2labelX.BackColor = System.Drawing.Color.DarkBlue;
                F2labelY.BackColor = System.Drawing.Color.DarkBlue;
                F2labelZ.BackColor = System.Drawing.Color.DarkBlue;
                F2labelToolNum.BackColor = System.Drawing.Color.DarkBlue;
                F2labelOFFSET.BackColor = System.Drawing.Color.DarkBlue;
                F2labelMagentaXYZmax.BackColor = System.Drawing.Color.DarkBlue;
                F2labelMagentaXYZmin.BackColor = System.Drawing.Color.DarkBlue;
            }
            else if (NCx2N.Properties.Settings.Default.D_F2BackColor == 2)
            {
                黒ToolStripMenuItem.Checked = false;
                青ToolStripMenuItem.Checked = false;
                灰ToolStripMenuItem.Checked = true;
                白ToolStripMenuItem.Checked = false;
                背景色ToolStripMenuItem.Text = "背景(灰)";
                F2labelX.BackColor = System.Drawing.Color.DarkGray;
                F2labelY.BackColor = System.Drawing.Color.DarkGray;
                F2labelZ.BackColor = System.Drawing.Color.DarkGray;
                F2labelToolNum.BackColor = System.Drawing.Color.DarkGray;
                F2labelOFFSET.BackColor = System.Drawing.Color.DarkGray;
                F2labelMagentaXYZmax.BackColor = System.Drawing.Color.DarkGray;
                F2labelMagentaXYZmin.BackColor = System.Drawing.Color.DarkGray;
            }
            else
            {
                // Any D_F2BackColor value outside 0 to 2 lands here, so an unexpected stored value
                // shows white.
                黒ToolStripMenuItem.Checked = false;
                青ToolStripMenuItem.Checked = false;
                灰ToolStripMenuItem.Checked = false;
                白ToolStripMenuItem.Checked = true;
                背景色ToolStripMenuItem.Text = "背景(白)";
                F2labelX.BackColor = System.Drawing.Color.White;
                F2labelY.BackColor = System.Drawing.Color.White;
                F2labelZ.BackColor = System.Drawing.Color.White;
                F2labelToolNum.BackColor = System.Drawing.Color.White;
                F2labelOFFSET.BackColor = System.Drawing.Color.White;
                F2labelMagentaXYZmax.BackColor = System.Drawing.Color.White;
                F2labelMagentaXYZmin.BackColor = System.Drawing.Color.White;
            }

            // 小数点以下の桁数制限を読み込み
            F2DecimalPlaces();

            // 右側のフォント変更
            F2textBox2.Font = NCx2N.Properties.Settings.Default.D_font2;

            // スクロールの値を読み込み D_F3hScrollBarV
            F2hScrollBarV.Value = NCx2N.Properties.Settings.Default.D_F3hScrollBarV;
            // Assigning a Value outside the bar's Minimum..Maximum throws
            // ArgumentOutOfRangeException. The stored value is copied to Form3's bar so both start
            // equal, and Activated later copies Form3's value back the other way.
            form3.F3hScrollBarV.Value = F2hScrollBarV.Value;

        }

        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close goes ahead in the Normal or Maximized state; only a minimized window shows
            // the message and cancels the close.
            if (WindowState == FormWindowState.Minimized)
            {
                MessageBox.Show("NCxT本体を終了させて下さい <(_ _)>");
                e.Cancel = true;
            }
        }

        private void GlControl1_Paint(object sender, PaintEventArgs e)
        {
            // Later paints do nothing here; redraws after startup come from the wheel handler and
            // Activated, which call Graphic_OpenTK directly.
            if (gl_first)
            {
                Graphic_OpenTK();
                gl_first = false;
            }
        }


        // 描画用
        private void GlControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel input is ignored entirely unless MouseEnt is true, and then neither zoom nor
            // wheelPrevious changes.
            if (MouseEnt)
            {
                // Any positive Delta zooms in by 0.5 whatever its size; a zero or negative Delta
                // zooms out by 0.5.
                if (e.Delta > 0)
                    zoom += 0.5f;
                else
                    zoom -= 0.5f;

                // Clamp example: from 0.5, one notch down gives 0.0, which is raised to 0.11, and
                // the next notch up gives 0.61. After a clamp the values no longer sit on the
                // original 0.5 grid; at 100 further notches up leave it at 100.
                if (zoom > 100.0f)
                    zoom = 100.0f;
                if (zoom < 0.11f)
                    zoom = 0.11f;

                wheelPrevious = e.Delta;
                // Redraws after every accepted notch so the new zoom shows at once.
                Graphic_OpenTK();

            }// if (MouseEnt)
        }//private void GlControl1_MouseWheel(object sender, MouseEventArgs e)



    }
}
