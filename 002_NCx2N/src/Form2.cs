/*
 * Declares three small mutable value types nested in Form2, each holding public fields that its
 * constructor fills in parameter order.
 */
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Pairs two floats; as a struct, assignment copies both fields.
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
        /// Holds three floats xc, yc, zc and a fourth float r.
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
        /// <summary>
        /// Keeps one boolean per axis; the default value has all three false.
        /// </summary>
        public struct XYZcheck
        {
            public bool x;
            public bool y;
            public bool z;

            public XYZcheck(bool Xcheck, bool Ycheck, bool Zcheck)
            {
                x = Xcheck;
                y = Ycheck;
                z = Zcheck;
            }
        }
    }
}
