/*
 * Holds shared drawing and window sizes, change flags and small value types that Form2 uses for 3D
 * reading of NC data. The form overrides CreateParams to add one class-style bit, and the structs
 * are plain field containers filled by their constructors or by direct field access.
 */
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Microsoft.VisualBasic;

namespace NCx2N
{
    //３次元読み込みMain部
    public partial class Form2 : Form
    {

        protected override CreateParams CreateParams
        {
            get
            {
                // Starts from the base parameters, so every style the framework already sets is
                // kept and the OR only adds one class-style bit, which Windows reads when the
                // window is created.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }
        //描画サイズ初期値
        public static int F2gWidth = 500;
        /// <summary>
        /// Static, so one size is shared by every Form2 instance and can be read without one; the
        /// defaults give a 500 by 500 drawing area.
        /// </summary>
        public static int F2gHeight = 500;

        /// <summary>
        /// Default outer form size, 250 wider and 85 taller than the default drawing area.
        /// </summary>
        public static int F2fWidth = 750;
        public static int F2fHeight = 585;

        /// <summary>
        /// Static change flags that start false; any code that can reach the class can set or clear
        /// them.
        /// </summary>
        public static bool F2chenge = false;
        public static bool F3chenge = false;
        
        //ファイル座標最大最小取得用
        struct LPoint
        {
            public float sx;
            public float sy;
            public float ex;
            public float ey;
            /// <summary>
            /// Stores a segment's start (sx, sy) and end (ex, ey) exactly as given, with no
            /// ordering or min/max applied.
            /// </summary>
            public LPoint(float Sx, float Sy, float Ex, float Ey)
            {
                this.sx = Sx;
                this.sy = Sy;
                this.ex = Ex;
                this.ey = Ey;
            }

        }

        //NCデータ格納テスト
        public struct NCPlotAnalysis
        {
            //行数
            public int g54;
            //補正
            public int g17;
            public int g40;
            public int g0;
            //座標
            //指令？
            public int d; //2018.12.04 time=を表示させるのに作った．T:indexでとる事にした．
            public int etc; //2018.12.07 それ以外文字用
            
            public int g50; //2019.01.08 g50 Sxxxxをみるためにlineprogram時にハンドルする

            //座標
            public float x;
            public float y;
            public float cx;
            public float cy;
            //コーナ半径
            public float r;
            public float t; //2018.12.04 time=表示用．

            //ID用
            public NCPlotAnalysis(int iG17, int iG40, int iG0, float fX, float fY, float fCX, float fCY, float fR, int id, int iG54, float fT, int iEtc, int iG50)
            {
                // Fields are filled in a different order than the parameter list and id goes into
                // d, so callers must pass values in parameter order, not field order.
                this.g17 = iG17;
                this.g40 = iG40;
                this.g0 = iG0;
                this.x = fX;
                this.y = fY;
                this.cx = fCX;
                this.cy = fCY;
                this.r = fR;
                this.d = id;
                this.g54 = iG54;
                this.t = fT;
                this.etc = iEtc;
                this.g50 = iG50;
            }
        }
        
        //XYZ用データ保存用
        public struct XYZp
        {
            public float x;
            public float y;
            public float z;
            public XYZp(float Xp, float Yp, float Zp)
            {
                this.x = Xp;
                this.y = Yp;
                this.z = Zp;
            }
        }

        public struct XYp
        {
            public float x;
            public float y;
            public XYp(float Xp, float Yp)
            {
                this.x = Xp;
                this.y = Yp;
            }
        }

        /// <summary>
        /// Center coordinates plus a radius r in one value.
        /// </summary>
        public struct XYZR
        {
            public float xc;
            public float yc;
            public float zc;
            public float r;
            public XYZR(float Xc, float Yc, float Zc, float R)
            {
                this.xc = Xc;
                this.yc = Yc;
                this.zc = Zc;
                this.r = R;
            }
        }

        //回転判定フラグ用
        public struct XYZcheck
        {
            /// <summary>
            /// One flag per axis; a default instance has all three false.
            /// </summary>
            public bool x;
            public bool y;
            public bool z;
            public XYZcheck(bool Xcheck, bool Ycheck, bool Zcheck)
            {
                this.x = Xcheck;
                this.y = Ycheck;
                this.z = Zcheck;
            }
        }

    }
}
