/*
 * Defines small value types nested in Form2: a constructor that fills an NCPlotAnalysis record
 * straight from its arguments, and three float structs for a 3D point, a 2D point and a centre
 * with radius.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Input;
using OpenTK.Graphics.OpenGL;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        public partial struct NCPlotAnalysis
        {
            /// <summary>
            /// Each argument is stored without any range check, so callers must pass values that
            /// are already parsed. For example, fCX lands in cx exactly as given.
            /// </summary>
            public NCPlotAnalysis(int iG17, int iG40, int iG0, float fX, float fY, float fCX, float fCY, float fR, int iH, int iG54, float fA, int iEtc, int iG50)
            {
                this.g17 = iG17;
                this.g40 = iG40;
                this.g0 = iG0;
                this.x = fX;
                this.y = fY;
                this.cx = fCX;
                this.cy = fCY;
                this.r = fR;
                this.h = iH;
                this.g54 = iG54;
                this.a = fA;
                this.etc = iEtc;
                this.g50 = iG50;
            }
        }


        public struct XYZp
        {
            public float x;
            public float y;
            public float z;
            public XYZp(float Xp, float Yp, float Zp)
            {
                x = Xp;
                y = Yp;
                z = Zp;
            }
        }
        /// <summary>
        /// This is the same as XYZp but without z, for values that need only two coordinates.
        /// </summary>
        public struct XYp
        {
            public float x;
            public float y;
            public XYp(float Xp, float Yp)
            {
                x = Xp;
                y = Yp;
            }
        }

        /// <summary>
        /// Pairs a centre xc, yc, zc with a radius r. The constructor sets all four fields, while
        /// new XYZR() with no arguments leaves all four at zero.
        /// </summary>
        public struct XYZR
        {
            public float xc;
            public float yc;
            public float zc;
            public float r;
            public XYZR(float Xc, float Yc, float Zc, float R)
            {
                xc = Xc;
                yc = Yc;
                zc = Zc;
                r = R;
            }
        }
    }
}
