/*
 * Holds shared settings and small value types for Form2. It has static sizes and change flags that
 * any code can read or set. It also has plain structs for 2D and 3D points, line segments, centres
 * with a radius, and a record of NC plot fields. The structs only store what their constructors
 * receive, with no checks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Matrix = System.Collections.Generic.List<System.Collections.Generic.List<float>>;
using System.Drawing.Printing;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// ORs one class-style bit into the parameters from the base form, keeping its other bits,
        /// so the style applies when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }

        /// <summary>
        /// These are static, so every Form2 instance and other classes share them, and a change by
        /// one is seen by all.
        /// </summary>
        public static int F2gWidth = 500;
        public static int F2gHeight = 500;
        public static int F2fWidth = 750;
        public static int F2fHeight = 585;
        public static bool F2chenge = false, F3chenge = false;
        public struct XYp { public float x, y; public XYp(float Xp, float Yp) { x = Xp; y = Yp; } }
        public struct XYZp
        {
            public float x, y, z;
            public XYZp(float Xp, float Yp, float Zp) { x = Xp; y = Yp; z = Zp; }
        }
        public struct NCPlotAnalysis
        {
            public int g54, g17, g40, g0, h, etc;
            public float x, y, cx, cy, r, a;
            /// <summary>
            /// The parameter order differs from the field order, with G17 first and G54 and A near
            /// the end, so callers must follow this list.
            /// </summary>
            public NCPlotAnalysis(int iG17, int iG40, int iG0, float fX, float fY, float fCX, float fCY,
                float fR, int ih, int iG54, float fA, int iEtc)
            {
                g17 = iG17; g40 = iG40; g0 = iG0;
                x = fX; y = fY; cx = fCX; cy = fCY;
                r = fR; h = ih; g54 = iG54; a = fA; etc = iEtc;
            }
        }
        private struct LPoint
        {
            /// <summary>
            /// Holds the start point (sx, sy) and end point (ex, ey) of one segment; it is private
            /// to Form2.
            /// </summary>
            public float sx, sy, ex, ey;
            public LPoint(float Sx, float Sy, float Ex, float Ey) { sx = Sx; sy = Sy; ex = Ex; ey = Ey; }
        }
        public struct XYZR
        {
            public float xc, yc, zc, r;
            public XYZR(float Xc, float Yc, float Zc, float R)
            {
                xc = Xc; yc = Yc; zc = Zc; r = R;
            }
        }
    }
}
