using OpenTK;
using OpenTK.Graphics.OpenGL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Redraws the view. The projection and modelview are the ones MouseToWorld inverts: an
        /// orthographic box of ±2/zoom (times the aspect ratio across), the pan delta_M in model
        /// space, the rotation, then the camera 10/zoom back along Z. Then the imported drawing in
        /// the plane D_DxfRotateXYZ, the STL model and the NC path. Rows beyond D_NCPpreNum are
        /// never drawn, so a text that is not an analysis draws only what the last run left.
        /// </summary>
        public void Graphic_OpenTK()
        {
            // Called from handlers that can run before the GL context exists.
            if (!glControl1.IsHandleCreated) return;
            glControl1.MakeCurrent();

            GL.Viewport(0, 0, glControl1.Width, glControl1.Height);
            if (Properties.Settings.Default.D_F2BackColor == 0) GL.ClearColor(Color.Black);
            else if (Properties.Settings.Default.D_F2BackColor == 1) GL.ClearColor(Color.DarkBlue);
            else if (Properties.Settings.Default.D_F2BackColor == 2) GL.ClearColor(Color.DarkGray);
            else GL.ClearColor(Color.White);
            GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);

            GL.MatrixMode(MatrixMode.Projection);
            Matrix4 projection = Matrix4.CreateOrthographic(4.0f / zoom * glControl1.AspectRatio, 4.0f / zoom, -1000f, 1000f);
            GL.LoadMatrix(ref projection);
            GL.MatrixMode(MatrixMode.Modelview);
            Matrix4 camera = Matrix4.LookAt(new Vector3(0f, 0f, 10.0f / zoom), Vector3.Zero, Vector3.UnitY);
            Matrix4 modelview = Matrix4.CreateTranslation(delta_M) * rotate * camera;
            GL.LoadMatrix(ref modelview);

            // 図面 は NCの軌跡の下に
            DxfRead();
            if (Properties.Settings.Default.D_DxfRotateXYZ == 0) PlotData_DXF_G17();
            else if (Properties.Settings.Default.D_DxfRotateXYZ == 1) PlotData_DXF_G18();
            else PlotData_DXF_G19();
            DrawSTL();

            int shownLine = index_Now;
            if (index_Now > Properties.Settings.Default.D_NCPpreNum) index_Now = Properties.Settings.Default.D_NCPpreNum;
            NCplot();
            index_Now = shownLine;

            string digits = 桁ToolStripMenuItem.Text;
            F2labelX.Text = "X  " + PtPnow.x.ToString(digits);
            F2labelY.Text = "Y  " + PtPnow.y.ToString(digits);
            F2labelZ1.Text = "Z1 " + Properties.Settings.Default.D_F3_BoxZ1;
            F2labelZ5.Text = "Z5 " + Properties.Settings.Default.D_F3_BoxZ5;
            F2labelOFFSET.Text = "H" + OffsetNum.ToString() + " " + OffsetDiameter.ToString(digits);
            F2labelMagentaXYZmax.Visible = form3.F3CB_MaxMin.Checked;
            F2labelMagentaXYZmin.Visible = form3.F3CB_MaxMin.Checked;
            F2labelMagentaXYZmax.Text = "MAX " + MaxV.x.ToString(digits) + " " + MaxV.y.ToString(digits) + " " + MaxV.z.ToString(digits);
            F2labelMagentaXYZmin.Text = "MIN " + MinV.x.ToString(digits) + " " + MinV.y.ToString(digits) + " " + MinV.z.ToString(digits);

            glControl1.SwapBuffers();
        }
    }
}
