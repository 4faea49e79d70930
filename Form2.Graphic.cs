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
        /// the plane D_DxfRotateXYZ, the STL model, the origin mark, axes and stock frame that
        /// Form3's 描画 page sets, and the NC path. Rows beyond D_NCPpreNum are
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

            // 原点・軸・領域枠 は NCの軌跡の前に (領域 - 最大・最小 は NCplot が MIN/MAX を求めた後)
            GL.LineWidth(1f);
            if (form3.F3CB_ORIGN.Checked)
            {
                GL.PointSize(6f);
                GL.Begin(BeginMode.Points);
                GL.Color3(Color.OrangeRed);
                GL.Vertex3(0f, 0f, 0f);
                GL.End();
            }
            if (form3.F3CB_Axis.Checked)
            {
                float axis = 0.5f / zoom;
                GL.Begin(BeginMode.Lines);
                GL.Color3(Color.Red); GL.Vertex3(0f, 0f, 0f); GL.Vertex3(axis, 0f, 0f);
                GL.Color3(Color.Lime); GL.Vertex3(0f, 0f, 0f); GL.Vertex3(0f, axis, 0f);
                GL.Color3(Color.DodgerBlue); GL.Vertex3(0f, 0f, 0f); GL.Vertex3(0f, 0f, axis);
                GL.End();
            }
            if (!form3.F3labelFit.Checked)
            {
                Properties.Settings s = Properties.Settings.Default;
                try
                {
                    // F3tabControlStock_SelectedIndexChanged の 換算 : 0 最小・最大, 1 サイズ・中心, 2 サイズ・最大
                    if (s.D_F3TabStock == 0) DrawStock(Mm(s.D_F3_TB_NX, s.D_F3_TB_NY, s.D_F3_TB_NZ), Mm(s.D_F3_TB_PX, s.D_F3_TB_PY, s.D_F3_TB_PZ));
                    else
                    {
                        Vector3 size = Mm(s.D_F3_TB_SX, s.D_F3_TB_SY, s.D_F3_TB_SZ);
                        if (s.D_F3TabStock == 1)
                        {
                            Vector3 centre = Mm(s.D_F3_TB_CX, s.D_F3_TB_CY, s.D_F3_TB_CZ);
                            DrawStock(centre - size * 0.5f, centre + size * 0.5f);
                        }
                        else
                        {
                            Vector3 corner = Mm(s.D_F3_TB_PX, s.D_F3_TB_PY, s.D_F3_TB_PZ);
                            DrawStock(corner - size, corner);
                        }
                    }
                }
                catch (FormatException) { }     // 数値でない 入力 は 枠なし
            }

            int shownLine = index_Now;
            if (index_Now > Properties.Settings.Default.D_NCPpreNum) index_Now = Properties.Settings.Default.D_NCPpreNum;
            NCplot();
            index_Now = shownLine;
            if (form3.F3labelFit.Checked) DrawStock(new Vector3(MinV.x, MinV.y, MinV.z) * 0.01f, new Vector3(MaxV.x, MaxV.y, MaxV.z) * 0.01f);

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

        static Vector3 Mm(string x, string y, string z)
        {
            return new Vector3(float.Parse(x), float.Parse(y), float.Parse(z)) * 0.01f;
        }

        /// <summary>
        /// The stock frame between the corners a (minimum) and b (maximum), in lines: 矩形 the
        /// box's 12 edges, 円筒 the ellipse inscribed in the XY rectangle at both Z with four
        /// vertical lines, 球 the ellipses inscribed in the XY, XZ and YZ middle planes; 無 none.
        /// </summary>
        void DrawStock(Vector3 a, Vector3 b)
        {
            Vector3 m = (a + b) * 0.5f, r = (b - a) * 0.5f;
            GL.Color3(Color.Magenta);
            if (Properties.Settings.Default.D_F3RB_Box)
            {
                GL.Begin(BeginMode.Lines);
                for (int i = 0; i < 4; i++)
                {
                    // 各軸 に 平行な 4本ずつ
                    float x = (i & 1) == 0 ? a.X : b.X, y = (i & 1) == 0 ? a.Y : b.Y;
                    float y2 = (i & 2) == 0 ? a.Y : b.Y, z = (i & 2) == 0 ? a.Z : b.Z;
                    GL.Vertex3(x, y2, a.Z); GL.Vertex3(x, y2, b.Z);
                    GL.Vertex3(a.X, y, z); GL.Vertex3(b.X, y, z);
                    GL.Vertex3(x, a.Y, z); GL.Vertex3(x, b.Y, z);
                }
                GL.End();
            }
            else if (Properties.Settings.Default.D_F3RB_Cylinder)
            {
                Ellipse(new Vector3(m.X, m.Y, a.Z), new Vector3(r.X, 0, 0), new Vector3(0, r.Y, 0));
                Ellipse(new Vector3(m.X, m.Y, b.Z), new Vector3(r.X, 0, 0), new Vector3(0, r.Y, 0));
                GL.Begin(BeginMode.Lines);
                GL.Vertex3(a.X, m.Y, a.Z); GL.Vertex3(a.X, m.Y, b.Z);
                GL.Vertex3(b.X, m.Y, a.Z); GL.Vertex3(b.X, m.Y, b.Z);
                GL.Vertex3(m.X, a.Y, a.Z); GL.Vertex3(m.X, a.Y, b.Z);
                GL.Vertex3(m.X, b.Y, a.Z); GL.Vertex3(m.X, b.Y, b.Z);
                GL.End();
            }
            else if (Properties.Settings.Default.D_F3RB_Ball)
            {
                Ellipse(m, new Vector3(r.X, 0, 0), new Vector3(0, r.Y, 0));
                Ellipse(m, new Vector3(r.X, 0, 0), new Vector3(0, 0, r.Z));
                Ellipse(m, new Vector3(0, r.Y, 0), new Vector3(0, 0, r.Z));
            }
        }

        static void Ellipse(Vector3 centre, Vector3 u, Vector3 v)
        {
            GL.Begin(BeginMode.LineLoop);
            for (int i = 0; i < 72; i++)
                GL.Vertex3(centre + u * (float)Math.Cos(i * Math.PI / 36) + v * (float)Math.Sin(i * Math.PI / 36));
            GL.End();
        }
    }
}
