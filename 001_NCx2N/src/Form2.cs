/*
 * Declares two value types nested in the form: one holds four floats and one holds three flags,
 * each with a constructor that sets every field.
 */
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using OpenTK.Input; 


namespace NCx2N
{
    public partial class Form2 : Form
        {
        /// <summary>
        /// The constructor copies its four arguments unchanged into xc, yc, zc and r, in that
        /// order.
        /// </summary>
        public struct XYZR
        {
            public float xc, yc, zc, r;

            public XYZR(float Xc, float Yc, float Zc, float R)
            {
                xc = Xc;
                yc = Yc;
                zc = Zc;
                r = R;
            }
        }

        /// <summary>
        /// The three bools are set from the constructor arguments in x, y, z order.
        /// </summary>
        public struct XYZcheck
        {
            public bool x, y, z;
            public XYZcheck(bool Xcheck, bool Ycheck, bool Zcheck)
            {
                x = Xcheck;
                y = Ycheck;
                z = Zcheck;
            }
        }


    }


}
