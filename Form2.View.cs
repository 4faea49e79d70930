/*
 * Loads a binary STL mesh, transforms it from settings values and draws it lit in the OpenGL view,
 * optionally cut by a clip plane. It also turns mouse and key input into camera rotation, panning,
 * view presets and fit-to-extent, and shows the cursor's model coordinates. A timer steps a
 * two-character highlight through the text box line by line, forward or backward, and line-number
 * labels and control positions are kept in step. The handlers share zoom, rotate, delta_M,
 * stlTriangles and the modifier and mouse-button flags, and most of them finish by calling
 * Graphic_OpenTK to redraw. DrawSTL reloads through LoadBinarySTL then NormalizeSTL only when the
 * settings flag a change.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// D_StlChange and D_StlClear act as one-shot requests: each is set back to false when
        /// handled, so it acts on a single call only.
        /// </summary>
        private void DrawSTL()
        {
            // With no file name nothing is loaded or drawn, and both flags stay pending until a
            // name is set.
            if (form3.sFileName4 == "")
                return;

            // The flag is cleared before loading, so if the load throws, the next call does not
            // try again.
            if (Properties.Settings.Default.D_StlChange)
            {
                Properties.Settings.Default.D_StlChange = false;
                // NormalizeSTL changes the vertices in place, so running it only right after a
                // fresh load keeps the transforms from stacking on each draw.
                LoadBinarySTL(form3.sFileName4);
                NormalizeSTL(); // 法線を正規化
            }

            // This is checked after the reload, so if both flags are set in one call the file is
            // loaded and then emptied at once.
            if (Properties.Settings.Default.D_StlClear)
            {
                Properties.Settings.Default.D_StlClear = false;
                stlTriangles.Clear();
                return;
            }

            // Wireframe is used when D_PolygonModeLine is false. The same test after drawing puts
            // the mode back to Fill.
            if (!Properties.Settings.Default.D_PolygonModeLine)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Line);

            if (Properties.Settings.Default.D_stlPlaneON)
            {
                // D is scaled by 0.01, the same factor NormalizeSTL applies to vertices, so the
                // plane offset stays in the settings' units; for example, D_StlPD = 50 gives D =
                // 0.5. A, B and C only set the direction, so they are not scaled.
                double[] equation = new double[] { Properties.Settings.Default.D_StlPA, Properties.Settings.Default.D_StlPB, Properties.Settings.Default.D_StlPC, Properties.Settings.Default.D_StlPD * 0.01f};
                GL.Enable(EnableCap.ClipPlane0);
                GL.ClipPlane(ClipPlaneName.ClipPlane0, equation);
            }

            // 光源設定
            GL.Enable(EnableCap.DepthTest);
            GL.Enable(EnableCap.Lighting);
            GL.Enable(EnableCap.Light0);
            // The light distance shrinks as zoom grows; zoom 2 puts it at z = 5. A w of 1 makes it
            // a point light, not a directional one.
            float lightDistance = 10f / zoom;
            float[] lightPos = { 0f, 0f, lightDistance, 1f }; // 光源の位置 - カメラの位置
            GL.Light(LightName.Light0, LightParameter.Position, lightPos);
            // ColorMaterial lets the GL.Color3 grey act as the material colour. Normalize makes GL
            // rescale normals after any modelview scaling.
            GL.Enable(EnableCap.ColorMaterial);
            GL.Enable(EnableCap.Normalize);
            GL.Color3(0.7f, 0.7f, 0.7f);

            // 描画
            GL.Begin(BeginMode.Triangles);
            // The normal stored in the file was discarded on load, so one is built from the
            // winding here. For v1 = (0,0,0), v2 = (1,0,0) and v3 = (0,1,0), the cross product of
            // (1,0,0) and (0,1,0) gives (0,0,1).
            foreach (var tri in stlTriangles)
            {
                // v1 , v2 , v3 の順で反時計周りかどうかで表面を決定する 時計回りは隠面削除
                var normal = Vector3.Cross(tri.v2 - tri.v1, tri.v3 - tri.v1);
                normal.Normalize();
                GL.Normal3(normal);

                GL.Vertex3(tri.v1);
                GL.Vertex3(tri.v2);
                GL.Vertex3(tri.v3);
            }
            GL.End();

            if (!Properties.Settings.Default.D_PolygonModeLine)
                GL.PolygonMode(MaterialFace.FrontAndBack, PolygonMode.Fill);

            // The clip plane and lighting are switched off so that later drawing in the frame is
            // neither cut nor lit. Depth testing stays enabled.
            if (Properties.Settings.Default.D_stlPlaneON)
                GL.Disable(EnableCap.ClipPlane0);

            GL.Disable(EnableCap.Lighting);
        }

        /// <summary>
        /// Reads the binary STL layout: an 80-byte header, a uint32 triangle count, then 50 bytes
        /// per triangle (12 floats for the normal and three vertices, plus a 2-byte attribute). It
        /// replaces the list's contents. If the data ends before the count is reached,
        /// EndOfStreamException is thrown and the triangles read so far stay in the list.
        /// </summary>
        private void LoadBinarySTL(String file)
        {
            stlTriangles.Clear();

            using (var reader = new BinaryReader(File.Open(file, FileMode.Open)))
            {
                reader.ReadBytes(80);
                uint triangleCount = reader.ReadUInt32();

                for (int i = 0; i < triangleCount; i++)
                {
                    // These are the facet normal's three floats. They are skipped because DrawSTL
                    // recomputes normals from the vertices.
                    reader.ReadSingle();
                    reader.ReadSingle();
                    reader.ReadSingle();

                    var tri = new STLTriangle();
                    tri.v1 = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                    tri.v2 = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                    tri.v3 = new Vector3(reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle());
                    stlTriangles.Add(tri);
                    reader.ReadUInt16(); // Attribute byte count
                }
            }
        }

        /// <summary>
        /// Returns the midpoint of the axis-aligned bounding box, not the average of the vertices.
        /// For X values from -2 to 6, the centre X is 2. Every vertex of every triangle is checked,
        /// so shared vertices are seen more than once, which does not change the result.
        /// </summary>
        private Vector3 GetSTLCenter()
        {
            float minX = float.MaxValue, minY = float.MaxValue, minZ = float.MaxValue;
            float maxX = float.MinValue, maxY = float.MinValue, maxZ = float.MinValue;

            foreach (var tri in stlTriangles)
            {
                Vector3[] verts = { tri.v1, tri.v2, tri.v3 };
                foreach (var v in verts)
                {
                    if (v.X < minX) minX = v.X;
                    if (v.Y < minY) minY = v.Y;
                    if (v.Z < minZ) minZ = v.Z;
                    if (v.X > maxX) maxX = v.X;
                    if (v.Y > maxY) maxY = v.Y;
                    if (v.Z > maxZ) maxZ = v.Z;
                }
            }

            return new Vector3((minX + maxX) * 0.5f, (minY + maxY) * 0.5f, (minZ + maxZ) * 0.5f);
        }

        /// <summary>
        /// Turns each vertex v into (R·(v − center)·zoom + offset)·0.01 in place, then recomputes
        /// the STLmin/STLmax bounds. It is public and not idempotent: a second call applies the
        /// whole transform again. For example, v = (10,0,0) with no centering, no rotation, zoom 2
        /// and offset (5,0,0) becomes (20 + 5)·0.01 = 0.25.
        /// </summary>
        public void NormalizeSTL()
        {
            if (stlTriangles.Count == 0) return;

            Vector3 center = Vector3.Zero;
            // With centering off, center stays zero and the rotation turns about the file's own
            // origin.
            if (Properties.Settings.Default.D_stlCenteringON)
                center = GetSTLCenter();

            // 平行移動ベクトル
            Vector3 offset = new Vector3(Properties.Settings.Default.D_StlX,
                                         Properties.Settings.Default.D_StlY,
                                         Properties.Settings.Default.D_StlZ);

            // The settings hold the angles in degrees, and OpenTK's rotation builders take
            // radians.
            float xAngl = MathHelper.DegreesToRadians(Properties.Settings.Default.D_StlXa);
            float yAngl = MathHelper.DegreesToRadians(Properties.Settings.Default.D_StlYa);
            float zAngl = MathHelper.DegreesToRadians(Properties.Settings.Default.D_StlZa);

            // 回転行列をそれぞれ作成
            Matrix4 rotX = Matrix4.CreateRotationX(xAngl);
            Matrix4 rotY = Matrix4.CreateRotationY(yAngl);
            Matrix4 rotZ = Matrix4.CreateRotationZ(zAngl);

            // 合成回転行列（Z * Y * X の順で適用）
            Matrix4 rotationMatrix = rotZ * rotY * rotX;

            // 拡大縮小
            float zoom = Properties.Settings.Default.D_F3_Stl_Zoom;

            // TransformPosition multiplies the vector on the left of the matrix, so rotZ is
            // applied first, then rotY, then rotX. Inside this method, zoom is the local settings
            // value, which hides the view's zoom field.
            foreach (var tri in stlTriangles)
            {
                // 回転（原点中心に回す）→ オフセット付きスケーリング
                tri.v1 = Vector3.TransformPosition(tri.v1 - center, rotationMatrix);
                tri.v2 = Vector3.TransformPosition(tri.v2 - center, rotationMatrix);
                tri.v3 = Vector3.TransformPosition(tri.v3 - center, rotationMatrix);

                // The offset is added after scaling, so it is not multiplied by zoom. It is then
                // scaled by 0.01 along with the vertex.
                tri.v1 = (tri.v1 * zoom + offset) * 0.01f;
                tri.v2 = (tri.v2 * zoom + offset) * 0.01f;
                tri.v3 = (tri.v3 * zoom + offset) * 0.01f;
            }
        
            // 初期化
            STLminX = float.MaxValue;
            STLmaxX = float.MinValue;
            STLminY = float.MaxValue;
            STLmaxY = float.MinValue;
            STLminZ = float.MaxValue;
            STLmaxZ = float.MinValue;

            // The bounds are taken from the transformed vertices, so they are in view units,
            // already multiplied by 0.01. The early return on an empty list means the scan always
            // sees at least one triangle.
            foreach (var tri in stlTriangles)
            {
                // 各頂点（v1, v2, v3）の最小最大をそれぞれ比較更新
                STLminX = Math.Min(STLminX, Math.Min(tri.v1.X, Math.Min(tri.v2.X, tri.v3.X)));
                STLmaxX = Math.Max(STLmaxX, Math.Max(tri.v1.X, Math.Max(tri.v2.X, tri.v3.X)));

                STLminY = Math.Min(STLminY, Math.Min(tri.v1.Y, Math.Min(tri.v2.Y, tri.v3.Y)));
                STLmaxY = Math.Max(STLmaxY, Math.Max(tri.v1.Y, Math.Max(tri.v2.Y, tri.v3.Y)));

                STLminZ = Math.Min(STLminZ, Math.Min(tri.v1.Z, Math.Min(tri.v2.Z, tri.v3.Z)));
                STLmaxZ = Math.Max(STLmaxZ, Math.Max(tri.v1.Z, Math.Max(tri.v2.Z, tri.v3.Z)));
            }
        }

        #region F2NCViewform2
        /// <summary>
        /// Only sets the flags for modifiers held at the moment of a key press. Key events reach
        /// this handler only while glControl1 has focus.
        /// </summary>
        private void GlControl1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                ShfitButton = true;
            }
            if (e.Control)
            {
                ContrlButton = true;
            }
            if (e.Alt)
            {
                AltButton = true;
            }
        }

        /// <summary>
        /// Any key release clears all three flags, even the release of a key that is not a modifier
        /// while a modifier is still held.
        /// </summary>
        private void GlControl1_KeyUp(object sender, KeyEventArgs e)
        {
            ShfitButton = false;
            ContrlButton = false;
            AltButton = false;
        }
        /// <summary>
        /// MouseButtan_select comes from the last MouseDown (0 left, 1 right, 2 middle), and the
        /// modifier flags pick the view. Shift gives view 18, Control gives 19, Alt gives 17 with a
        /// tilt, and no modifier gives 17 facing straight on. Shift is tested before Control, and
        /// Control before Alt. The left button resets panning and drag state; the right button
        /// keeps them and fits the extents instead. The middle button matches no branch.
        /// </summary>
        private void GlControl1_DoubleClick(object sender, EventArgs e)
        {
            if (MouseButtan_select == 0 && ShfitButton)
            {
                iViewG17_19 = 18;

                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                // iViewG17_19 is read by MouseMove to choose how screen drags map onto model axes.
                rotate = Matrix4.CreateRotationX(MathHelper.DegreesToRadians(-90));

                Graphic_OpenTK();
            }
            else if (MouseButtan_select == 1 && ShfitButton)
            {
                iViewG17_19 = 18;

                float iMAXMINx = Math.Abs(MaxV.x - MinV.x);
                float iMAXMINy = Math.Abs(MaxV.y - MinV.y);
                float iMAXMINz = Math.Abs(MaxV.z - MinV.z);

                // If all extents are zero there is nothing to fit: the F3CB_MaxMin box is checked,
                // and zoom and the view are left unchanged with no redraw.
                if (iMAXMINx == 0 && iMAXMINy == 0 && iMAXMINz == 0) form3.F3CB_MaxMin.Checked = true;
                else
                {
                    // Zoom is set so the largest extent spans 400 units; extents of 200, 50 and 10
                    // give zoom = 400 / 200 = 2. Ties go to the earlier branch.
                    if (iMAXMINx >= iMAXMINy && iMAXMINx >= iMAXMINz) zoom = 400 / iMAXMINx;
                    else if (iMAXMINy >= iMAXMINx && iMAXMINy >= iMAXMINz) zoom = 400 / iMAXMINy;
                    else if (iMAXMINz >= iMAXMINx && iMAXMINz >= iMAXMINy) zoom = 400 / iMAXMINz;

                    // Pans by minus the box midpoint times 0.01, the scale the mesh uses. MaxV.x =
                    // 100 and MinV.x = -20 give -0.4, which brings the midpoint to the origin.
                    delta_M = new Vector3(((MaxV.x) + (MinV.x)) * -0.005f, ((MaxV.y) + (MinV.y)) * -0.005f, ((MaxV.z) + (MinV.z)) * -0.005f);
                    rotate = Matrix4.CreateRotationX(MathHelper.DegreesToRadians(-90));
                    Graphic_OpenTK();
                }
            }
            else if (MouseButtan_select == 0 && ContrlButton)
            {
                iViewG17_19 = 19;

                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                rotate = Matrix4.CreateRotationX(MathHelper.DegreesToRadians(270));
                // The Y rotation is multiplied onto the X rotation, so both turns make up one
                // preset.
                rotate *= Matrix4.CreateRotationY(MathHelper.DegreesToRadians(270));
                Graphic_OpenTK();
            }
            else if (MouseButtan_select == 1 && ContrlButton)
            {
                iViewG17_19 = 19;

                float iMAXMINx = Math.Abs(MaxV.x - MinV.x);
                float iMAXMINy = Math.Abs(MaxV.y - MinV.y);
                float iMAXMINz = Math.Abs(MaxV.z - MinV.z);

                if (iMAXMINx == 0 && iMAXMINy == 0 && iMAXMINz == 0) form3.F3CB_MaxMin.Checked = true;
                else
                {
                    if (iMAXMINx >= iMAXMINy && iMAXMINx >= iMAXMINz) zoom = 400 / iMAXMINx;
                    else if (iMAXMINy >= iMAXMINx && iMAXMINy >= iMAXMINz) zoom = 400 / iMAXMINy;
                    else if (iMAXMINz >= iMAXMINx && iMAXMINz >= iMAXMINy) zoom = 400 / iMAXMINz;

                    delta_M = new Vector3(((MaxV.x) + (MinV.x)) * -0.005f, ((MaxV.y) + (MinV.y)) * -0.005f, ((MaxV.z) + (MinV.z)) * -0.005f);
                    rotate = Matrix4.CreateRotationX(MathHelper.DegreesToRadians(270));
                    rotate *= Matrix4.CreateRotationY(MathHelper.DegreesToRadians(270));
                    Graphic_OpenTK();
                }
            }
            else if (MouseButtan_select == 0 && AltButton)
            {
                iViewG17_19 = 17;

                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;

                // A fixed tilt built like a drag of (-100, -100) pixels through MouseMove's
                // formula. The angle therefore depends on the form's size: with a diagonal of
                // 1000, t = (-0.1, -0.1), the half angle is about 0.444 rad and the full tilt is
                // about 51°.
                var t = new Vector2(-100, -100);
                t /= (float)Math.Sqrt(Width * Width + Height * Height);

                var sin_t = (float)(Math.Sin(t.Length * Math.PI) / t.Length);
                // The vector part has magnitude sin(|t|π) and w is cos(|t|π), so the quaternion
                // has unit length without normalising.
                var q = new Quaternion(t.Y * sin_t, t.X * sin_t, 0, (float)Math.Cos(t.Length * Math.PI));

                rotate = Matrix4.Rotate(q);
                Graphic_OpenTK();
            }
            else if (MouseButtan_select == 1 && AltButton)
            {
                iViewG17_19 = 17;

                float iMAXMINx = Math.Abs(MaxV.x - MinV.x);
                float iMAXMINy = Math.Abs(MaxV.y - MinV.y);
                float iMAXMINz = Math.Abs(MaxV.z - MinV.z);

                if (iMAXMINx == 0 && iMAXMINy == 0 && iMAXMINz == 0) form3.F3CB_MaxMin.Checked = true;
                else
                {
                    if (iMAXMINx >= iMAXMINy && iMAXMINx >= iMAXMINz) zoom = 400 / iMAXMINx;
                    else if (iMAXMINy >= iMAXMINx && iMAXMINy >= iMAXMINz) zoom = 400 / iMAXMINy;
                    else if (iMAXMINz >= iMAXMINx && iMAXMINz >= iMAXMINy) zoom = 400 / iMAXMINz;

                    delta_M = new Vector3(((MaxV.x) + (MinV.x)) * -0.005f, ((MaxV.y) + (MinV.y)) * -0.005f, ((MaxV.z) + (MinV.z)) * -0.005f);
                    // Same tilt as the Alt left-button case, applied here after fitting zoom and
                    // pan.
                    var t = new Vector2(-100, -100);
                    t /= (float)Math.Sqrt(Width * Width + Height * Height);

                    var sin_t = (float)(Math.Sin(t.Length * Math.PI) / t.Length);
                    var q = new Quaternion(t.Y * sin_t, t.X * sin_t, 0, (float)Math.Cos(t.Length * Math.PI));

                    rotate = Matrix4.Rotate(q);

                    Graphic_OpenTK();

                }
            }
            else if (MouseButtan_select == 0)
            {
                iViewG17_19 = 17;

                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                // The identity matrix gives the default straight-on view for mode 17.
                rotate = Matrix4.Identity;

                Graphic_OpenTK();

            }
            else if (MouseButtan_select == 1)
            {
                iViewG17_19 = 17;

                float iMAXMINx = Math.Abs(MaxV.x - MinV.x);
                float iMAXMINy = Math.Abs(MaxV.y - MinV.y);
                float iMAXMINz = Math.Abs(MaxV.z - MinV.z);

                if (iMAXMINx == 0 && iMAXMINy == 0 && iMAXMINz == 0) form3.F3CB_MaxMin.Checked = true;
                else
                {

                    if (iMAXMINx >= iMAXMINy && iMAXMINx >= iMAXMINz) zoom = 400 / iMAXMINx;
                    else if (iMAXMINy >= iMAXMINx && iMAXMINy >= iMAXMINz) zoom = 400 / iMAXMINy;
                    else if (iMAXMINz >= iMAXMINx && iMAXMINz >= iMAXMINy) zoom = 400 / iMAXMINz;

                    delta_M = new Vector3(((MaxV.x) + (MinV.x)) * -0.005f, ((MaxV.y) + (MinV.y)) * -0.005f, ((MaxV.z) + (MinV.z)) * -0.005f);
                    rotate = Matrix4.Identity;
                    Graphic_OpenTK();
                }
            }
        }

        /// <summary>
        /// animationCont holds the character offset where the highlighted line starts, and
        /// index_Now holds its line number. Forward play moves iQuick lines per tick. Backward
        /// play, chosen by Shift, Control or bPlayBack, always moves one line. Both directions wrap
        /// around. Exceptions are swallowed, so a failed step keeps the previous position.
        /// </summary>
        private void F2timer_Tick(object sender, EventArgs e)
        {
            // The interval is re-read on every tick, so a speed change in settings takes effect
            // from the next tick.
            F2timer.Interval = Properties.Settings.Default.D_F3hScrollBarV;

            if (!ShfitButton && !ContrlButton && !bPlayBack)
            {
                try
                {
                    if (index_Now < F2textBox2.Lines.Length - iQuick)
                    {
                        for (int g = 1; g <= iQuick; g++)
                        {
                            // Each pass finds the next CR-LF after the current start and skips
                            // past it. In "G0\r\nG1", starting at 0, the break is found at 2, so
                            // the new start is 4. If no break is found, IndexOf returns -1 and the
                            // offset becomes 1.
                            animationCont = F2textBox2.Text.IndexOf("\r\n", animationCont + 1) + 2;
                        }
                        index_Now += iQuick;
                    }
                    else
                    {
                        animationCont = 0;
                        index_Now = 1;
                    }
                }
                catch { }
            }
            else
            {
                try
                {
                    if (index_Now > 2)
                    {
                        // Searching backward from animationCont − 2 skips the break that ends the
                        // previous line, because that match would run past the start index. It
                        // finds the break before the previous line instead, and +2 lands on that
                        // line's start: in "A\r\nB\r\nC", 6 becomes 3. An offset of 2 or less
                        // wraps to the last break.
                        if (animationCont <= 2) animationCont = F2textBox2.Text.LastIndexOf("\r\n", F2textBox2.TextLength - 1);
                        else animationCont = (F2textBox2.Text.LastIndexOf("\r\n", animationCont - 2) + 2);

                        index_Now -= 1;
                    }
                    else if (index_Now == 2)
                    {
                        animationCont = 0;
                        index_Now = 1;
                    }
                    else
                    {
                        animationCont = F2textBox2.Text.LastIndexOf("\r\n", F2textBox2.TextLength - 1);
                        index_Now = F2textBox2.Lines.Length - 1;
                    }
                    // LastIndexOf returns -1 when no break exists, so the offset is held at 0.
                    if (animationCont < 0) animationCont = 0;
                }
                catch { }
            }

            // Highlights two characters at the line start and scrolls them into view before the
            // label update and redraw.
            F2textBox2.Select(animationCont, 2);
            F2textBox2.Focus();
            F2textBox2.ScrollToCaret();
            F2label2.Text = index_Now.ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1) + " 行";
            Graphic_OpenTK();
        }

        /// <summary>
        /// A left press starts a rotation drag and a right press starts a pan, each only while the
        /// pointer is inside (MouseEnt). A middle press starts timer playback that lasts until
        /// release. With Shift or Control it starts from the end of the text, and those same flags
        /// make the tick run backward. Otherwise it starts from the caret.
        /// </summary>
        private void GlControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Mono hands the wheel to the control with the focus, so a click gives it to the view.
            glControl1.Focus();
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (MouseEnt)
                    {
                        isCameraRotating = true;
                        current_Rotate = new Vector2(e.X, e.Y);
                    }
                    MouseButtan_select = 0;
                    break;
                case MouseButtons.Middle:
                    MouseMiddleButtons = true;
                    if (ShfitButton || ContrlButton)
                    {
                        animationCont = F2textBox2.TextLength;
                    }
                    else animationCont = F2textBox2.SelectionStart;
                    F2textBox2.SelectionLength = 0;
                    MouseButtan_select = 2;
                    F2PlayBackButton.Visible = false;
                    F2StopLabel.Visible = false;
                    // Of the speed buttons, only the one matching the current iQuick (1, 10 or
                    // 100) stays visible.
                    if (iQuick != 1) F2PlayButton.Visible = false;
                    if (iQuick != 10) F2QuickPlayButton.Visible = false;
                    if (iQuick != 100) F2QQuickPlayButton.Visible = false;
                    F2timer.Enabled = true;
                    break;
                case MouseButtons.Right:
                    MouseButtan_select = 1;
                    if (MouseEnt)
                    {
                        isCameraMoving = true;
                        current_Move = new Vector3(e.X, -1 * e.Y, 0);
                    }
                    break;
            }
        }

        /// <summary>
        /// The drag flags are cleared only while MouseEnt is true. A middle release stops the
        /// timer, restores the buttons and clears all modifier flags.
        /// </summary>
        private void GlControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseEnt)
            {
                isCameraRotating = false;
                isCameraMoving = false;
                previous_Rotate = Vector2.Zero;
            }
            if (MouseMiddleButtons)
            {
                F2PlayButton.Visible = true;
                F2PlayBackButton.Visible = true;
                F2QuickPlayButton.Visible = true;
                F2QQuickPlayButton.Visible = true;
                F2timer.Enabled = false;
                MouseMiddleButtons = false;
                ShfitButton = false;
                ContrlButton = false;
                AltButton = false;
            }
        }

        private void GlControl1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnt = true;
        }
        private void GlControl1_MouseLeave(object sender, EventArgs e)
        {
            MouseEnt = false;
        }

        /// <summary>
        /// Rotation divides the pixel delta by the form's diagonal and uses d·π as the half angle.
        /// Dragging one full diagonal therefore turns the view 360°, and half a diagonal turns it
        /// 180°. A horizontal drag turns about Y and a vertical drag about X. Each step is
        /// multiplied onto rotate.
        /// </summary>
        private void GlControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isCameraRotating)
            {
                previous_Rotate = current_Rotate;
                current_Rotate = new Vector2(e.X, e.Y);
                var delta = current_Rotate - previous_Rotate;
                delta /= (float)Math.Sqrt(Width * Width + Height * Height);
                var d = delta.Length;
                // This skips the division by d when the pointer has not moved.
                if (d > 0)
                {
                    var t = d * Math.PI;
                    var sin_t = (float)(Math.Sin(t) / d);
                    var q = new Quaternion(delta.Y * sin_t, delta.X * sin_t, 0, (float)Math.Cos(t));
                    rotate *= Matrix4.Rotate(q);
                    Graphic_OpenTK();
                }
            }
            if (isCameraMoving)
            {
                previous_Move = current_Move;
                current_Move = new Vector3(e.X, -1 * e.Y, 0);

                // The screen delta, with Y flipped, is remapped by view: 17 keeps X and Y, 18
                // sends screen Y to model Z, and any other value sends screen X to Y and screen Y
                // to Z. current_Move.Z is always 0, so the component taken from Z is always 0.
                if (iViewG17_19 == 17)
                {
                    vXYZchenge.X = current_Move.X - previous_Move.X;
                    vXYZchenge.Y = current_Move.Y - previous_Move.Y;
                    vXYZchenge.Z = current_Move.Z - previous_Move.Z;
                }
                else if (iViewG17_19 == 18)
                {
                    vXYZchenge.X = current_Move.X - previous_Move.X;
                    vXYZchenge.Y = current_Move.Z - previous_Move.Z;
                    vXYZchenge.Z = current_Move.Y - previous_Move.Y;
                }
                else
                {
                    vXYZchenge.X = current_Move.Z - previous_Move.Z;
                    vXYZchenge.Y = current_Move.X - previous_Move.X;
                    vXYZchenge.Z = current_Move.Y - previous_Move.Y;
                }
                // Dividing by 100·zoom keeps panning in step with the pointer at any zoom. At zoom
                // 2, a 50-pixel move adds 0.25.
                delta_M += vXYZchenge / (100 * zoom);
                Graphic_OpenTK();
            }
            // The coordinate labels are updated on every move, whether or not a drag is under way.
            MouseToWorld(e.X, e.Y);
        }

        /// <summary>
        /// Maps a pixel to normalized coordinates, scales them by 2/zoom (X also by the aspect
        /// ratio), and sets Z to 10/zoom, the light distance DrawSTL uses. It then undoes rotate
        /// and delta_M and multiplies by 100. The centre pixel gives nx = ny = 0.
        /// </summary>
        public void MouseToWorld(int mouseX, int mouseY)
        {
            // 画面サイズを取得 (MouseWorldPositionが押されるのはGLControlの中であるという仮定)
            var clientWidth = glControl1.Width;
            var clientHeight = glControl1.Height;

            float aspect = glControl1.AspectRatio;

            // 画面の左上を「x=-1:y=+1」、右下を「x=+1:y=-1」とする正規化座標系をつくる
            var nx = 2.0f * mouseX / clientWidth - 1.0f;
            var ny = 1.0f - 2.0f * mouseY / clientHeight;

            // 近端から e の地点における座標
            var wx = nx * (2.0f / zoom) * aspect;
            var wy = ny * (2.0f / zoom);

            var wz = 0.0f;

            var pCoord = new Vector4(wx, wy, wz, 1);
            pCoord.Z += (10.0f / zoom);

            // View を逆行列演算
            var pMatrix = Matrix4.Invert(rotate);

            // Model 相当を逆演算
            pCoord = Vector4.Transform(pCoord, pMatrix);

            pCoord.X -= delta_M.X;
            pCoord.Y -= delta_M.Y;
            pCoord.Z -= delta_M.Z;

            // Multiplying by 100 undoes the 0.01 scale, so the labels show coordinates in the
            // file's units.
            pCoord.X = pCoord.X * 100;
            pCoord.Y = pCoord.Y * 100;
            pCoord.Z = pCoord.Z * 100;

            // カメラの視線方向ベクトル
            var normal = new Vector3(rotate.M13, rotate.M23, rotate.M33);

            // The third column of rotate is compared with each axis. Only the two coordinates
            // lying in the screen plane are shown, and all three are dashed when the view is
            // oblique.
            if (IsNear(normal, Vector3.UnitZ) || IsNear(normal, -Vector3.UnitZ))
            {
                // Format: a sign, four integer digits and three decimals, with a space in place of
                // the sign for zero; 12.5 shows as "+0012.500".
                labelCursorPositionX.Text = string.Format("X:{0:+0000.000;-0000.000; 0000.000}", pCoord.X);
                labelCursorPositionY.Text = string.Format("Y:{0:+0000.000;-0000.000; 0000.000}", pCoord.Y);
                labelCursorPositionZ.Text = "Z: -------  ";
            }
            else if (IsNear(normal, Vector3.UnitY) || IsNear(normal, -Vector3.UnitY))
            {
                labelCursorPositionX.Text = string.Format("X:{0:+0000.000;-0000.000; 0000.000}", pCoord.X);
                labelCursorPositionY.Text = "Y: -------  ";
                labelCursorPositionZ.Text = string.Format("Z:{0:+0000.000;-0000.000; 0000.000}", pCoord.Z);
            }
            else if (IsNear(normal, Vector3.UnitX) || IsNear(normal, -Vector3.UnitX))
            {
                labelCursorPositionX.Text = "X: -------  ";
                labelCursorPositionY.Text = string.Format("Y:{0:+0000.000;-0000.000; 0000.000}", pCoord.Y);
                labelCursorPositionZ.Text = string.Format("Z:{0:+0000.000;-0000.000; 0000.000}", pCoord.Z);
            }
            else
            {
                labelCursorPositionX.Text = "X: -------  ";
                labelCursorPositionY.Text = "Y: -------  ";
                labelCursorPositionZ.Text = "Z: -------  ";
            }
        }

        /// <summary>
        /// True when the angle between a and b is 3° or less. Vector3 is a struct, so normalizing
        /// changes only these copies.
        /// </summary>
        private bool IsNear(Vector3 a, Vector3 b)
        {
            float threshold = 3.0f;

            a.Normalize();
            b.Normalize();

            float dot = Vector3.Dot(a, b);
            // Clamping keeps Acos from getting a value just outside ±1 through rounding, which
            // would give NaN. A dot of 0.999 gives about 2.56°, which counts as near.
            dot = Math.Max(-1, Math.Min(1, dot));
            var theta = Math.Acos(dot) * 180.0 / Math.PI;
            return (theta <= threshold);
        }


        /// <summary>
        /// Grows the GL control by however much the form has changed from its base size. With a
        /// base form width of 800, a GL width of 600 and a current form width of 900, the GL width
        /// becomes 700. The playback controls are placed at fixed offsets from the text box.
        /// </summary>
        private void Form2_SizeChanged(object sender, EventArgs e)
        {
            glControl1.Width = F2gWidth + Width - F2fWidth;
            glControl1.Height = F2gHeight + Height - F2fHeight;
            GL.Viewport(0, 0, F2gWidth + Width - F2fWidth, F2gHeight + Height - F2fHeight);
            F2label2.Left = F2textBox2.Left + 8;
            F2hScrollBarV.Left = F2textBox2.Left - 163;
            F2PlayBackButton.Left = F2textBox2.Left - 80;
            F2PlayButton.Left = F2textBox2.Left - 60;
            F2StopLabel.Left = F2textBox2.Left - 60;
            F2QuickPlayButton.Left = F2textBox2.Left - 40;
            F2QQuickPlayButton.Left = F2textBox2.Left - 20;
            gl_first = true;
        }

        private void 設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            // Tab 3 is replaced with tab 0 when settings are opened this way. Any other tab
            // already selected stays.
            if (form3.F3tabControl.SelectedIndex == 3) form3.F3tabControl.SelectedIndex = 0;
        }

        private void 操作説明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            // Opens the settings form on tab 5.
            form3.F3tabControl.SelectedIndex = 5;
        }

        private void Form2_GetLine(object sender, EventArgs e)
        {
            LineChenge();
            Graphic_OpenTK();
        }

        private void F2textBox2_KeyUp(object sender, KeyEventArgs e)
        {

            LineChenge();
            Graphic_OpenTK();
        }

        private void F2textBox2_TextChanged(object sender, EventArgs e)
        {
            // Stores Lines.Length in index_Now, and the label shows one less for both the current
            // line and the total.
            index_Now = F2textBox2.Lines.Length;

            if (index_Now > 0) F2label2.Text = (index_Now - 1) + " 行目 / " + (F2textBox2.Lines.Length - 1) + " 行";
            else F2label2.Text = "0 行";
            Graphic_OpenTK();
        }
        /// <summary>
        /// Counts the '\n' characters before the caret, plus one, to get its 1-based line. For
        /// "A\r\nB\r\n", Lines has 3 entries; with the caret at the end, index_Now is 3 and equals
        /// Lines.Length, so the label reads "2 行目 / 2 行".
        /// </summary>
        private void LineChenge()
        {
            index_Now = F2textBox2.Text.Substring(0, F2textBox2.SelectionStart).Split('\n').Length;
            if (F2textBox2.Lines.Length == 0)
            {
                F2label2.Text = "0 行";
            }
            else if (index_Now == F2textBox2.Lines.Length)
            {
                if (index_Now > 0) F2label2.Text = (index_Now - 1) + " 行目 / " + (F2textBox2.Lines.Length - 1) + " 行";
                else F2label2.Text = "0 行";
            }
            else
            {
                F2label2.Text = index_Now.ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1) + " 行";
            }
        }

        private void F2label2_Click(object sender, EventArgs e)
        {
            // Moves the caret to the end of the text, then refreshes the line label and the view.
            F2textBox2.SelectionStart = F2textBox2.Text.Length;
            F2textBox2.ScrollToCaret();
            LineChenge();
            Graphic_OpenTK();
        }

        private void 先頭行へToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F2textBox2.SelectionStart = 0;
            F2textBox2.ScrollToCaret();
            LineChenge();
            Graphic_OpenTK();
        }
        private void コピーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F2textBox2.Copy();
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {

            // The viewport is sized to glControl1's current size. The control offsets used here
            // differ by a few pixels from those in Form2_SizeChanged.
            GL.Viewport(0, 0, glControl1.Width, glControl1.Height);
            Graphic_OpenTK();
            F2label2.Left = F2textBox2.Left + 8;
            F2StopLabel.Left = F2textBox2.Left - 37;
            F2hScrollBarV.Left = F2textBox2.Left - 164;
            F2PlayBackButton.Left = F2textBox2.Left - 81;
            F2PlayButton.Left = F2textBox2.Left - 60;
            F2QuickPlayButton.Left = F2textBox2.Left - 39;
            F2QQuickPlayButton.Left = F2textBox2.Left - 18;
        }

        private void フォント変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font. The font is applied only when the result is
            // OK.
            fontDialog2.Font = F2textBox2.Font;
            DialogResult dlgst = fontDialog2.ShowDialog();
            if (dlgst == DialogResult.OK)
            {
                F2textBox2.Font = fontDialog2.Font;
            }
        }

        private void F2PlayButton_Click(object sender, EventArgs e)
        {
            // Plays at one line per tick with only Stop visible. The tick runs forward only while
            // bPlayBack and the Shift and Control flags are false.
            iQuick = 1;
            F2PlayButton.Visible = false;
            F2PlayBackButton.Visible = false;
            F2QuickPlayButton.Visible = false;
            F2QQuickPlayButton.Visible = false;
            F2StopLabel.Visible = true;
            F2timer.Enabled = true;
        }

        private void F2StopLabel_Click(object sender, EventArgs e)
        {
            // Clearing bPlayBack makes the next run go forward.
            bPlayBack = false;
            F2PlayButton.Visible = true;
            F2PlayBackButton.Visible = true;
            F2QuickPlayButton.Visible = true;
            F2QQuickPlayButton.Visible = true;
            F2StopLabel.Visible = false;
            F2timer.Enabled = false;
        }

        private void 全選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F2textBox2.Focus();
            // Focus comes first so that the selection is visible.
            F2textBox2.Select(0, F2textBox2.TextLength);
        }
        #endregion

    }
}
