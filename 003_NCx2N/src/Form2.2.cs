/*
 * Drives the interactive side of the form: an OpenGL view that the user rotates and pans with the
 * mouse, view presets chosen by double-click, a live cursor-coordinate readout, and a timer that
 * steps a highlight through the lines of F2textBox2. KeyDown sets the modifier flags ShfitButton,
 * ContrlButton and AltButton, and MouseDown records which button was pressed in
 * MouseButtan_select; DoubleClick, the timer and MouseDown read these to pick a preset, a
 * direction or a starting point. The view state rotate, delta_M and zoom is changed here, passed
 * to Graphic_OpenTK for redraws, and inverted again in MouseToWorld to read the cursor position.
 * The playback state index_Now (1-based line) and animationCont (character offset of that line's
 * start) is shared by the timer, the mouse handlers and the text handlers.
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
        // gl
        private void GlControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift, Ctrl, Alt キーのフラグを立てる
            if (e.Shift) ShfitButton = true;
            if (e.Control) ContrlButton = true;
            if (e.Alt) AltButton = true;
        }

        private void GlControl1_KeyUp(object sender, KeyEventArgs e)
        {
            // All three flags are cleared on any key release, not only the released modifier, so
            // letting go of one key while holding two drops both.
            ShfitButton = false;
            ContrlButton = false;
            AltButton = false;
        }

        // 斜め図の回転行列
        private Matrix4 IsometricRotate()
        {
            // Builds the isometric preset with the same drag-to-quaternion formula as MouseMove,
            // using a fixed virtual drag of (-100, -100) pixels scaled by the form diagonal, so
            // the tilt depends on the form size. Example: an 800x600 form has a diagonal of 1000,
            // so DeltaV is (-0.1, -0.1), length ≈ 0.141 and angle ≈ 0.444 rad. The quaternion's
            // vector part is the unit axis times sin(angle) and w is cos(angle), which is a
            // rotation of twice that angle (about 51°).
            Vector2 DeltaV = new Vector2(-100f, -100f);
            DeltaV /= (float)Math.Sqrt(Width * Width + Height * Height);
            float length = DeltaV.Length;
            float angle = length * MathHelper.Pi;
            float s = (float)Math.Sin(angle) / length;
            Quaternion quat = new Quaternion(DeltaV.Y * s, DeltaV.X * s, 0, (float)Math.Cos(angle));
            return Matrix4.Rotate(quat);
        }

        private void GlControl1_DoubleClick(object sender, EventArgs e)
        {
            // 左ボタン＆Shift ＝ G18 平面図
            // 左ボタン＆Ctrl ＝ G19 平面図
            // 左ボタン＆Alt  ＝ 斜め図
            // 左ボタン         ＝ 平面図
            // 右ボタン＆Shift  ＝ G18 平面図 サイズ合わせ
            // 右ボタン＆Ctrl  ＝ G19 平面図 サイズ合わせ
            // 右ボタン＆Alt  ＝ 斜め図 サイズ合わせ
            // 右ボタン         ＝ 平面図  サイズ合わせ
            if ( (MouseButtan_select == 0) && ShfitButton )
               {
                // iViewG17_19 tells MouseMove which world axes a screen drag pans along; 18 maps
                // screen Y to world Z.
                iViewG17_19 = 18;
                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                rotate = Matrix4.CreateRotationX(-1.5707964f); // -pi/2
                Graphic_OpenTK();
            }
            else if ((MouseButtan_select == 1) && ShfitButton)
            {
                iViewG17_19 = 18;
                // Fit to size: zoom is 400 divided by the largest extent. Example: extents of 200,
                // 50 and 10 give zoom = 2.
                float xl = Math.Abs(MaxV.x - MinV.x),
                      yl = Math.Abs(MaxV.y - MinV.y),
                      zl = Math.Abs(MaxV.z - MinV.z);
                // With all extents zero the zoom would divide by zero, so the handler instead
                // checks F3CB_MaxMin on form3 and returns without redrawing.
                if((xl == 0) && (yl == 0) && (zl ==0))
                {
                    form3.F3CB_MaxMin.Checked = true;
                    return;
                }
                if ((xl >= yl) && (xl >= zl))
                    zoom = 400f / xl;
                else if ((yl >= xl) && (yl >= zl))
                    zoom = 400f / yl;
                else if ((zl >= xl) && (zl >= yl))
                    zoom = 400f / zl;

                // Centres the model by shifting by minus its midpoint divided by 100, the same
                // 1/100 scale MouseToWorld multiplies back. Example: X from 0 to 200 has midpoint
                // 100, giving delta_M.X = -1.0.
                delta_M = new Vector3((MaxV.x + MinV.x) * -0.005f, (MaxV.y + MinV.y) * -0.005f, (MaxV.z + MinV.z) * -0.005f);
                rotate = Matrix4.CreateRotationX(-1.5707964f); // -pi/2
                Graphic_OpenTK();
            }
            else if ((MouseButtan_select == 0) && ContrlButton)
            {
                // Views the Y–Z plane; MouseMove then maps screen X to world Y and screen Y to
                // world Z.
                iViewG17_19 = 19;
                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                //IV象限
                rotate = Matrix4.CreateRotationX(4.712389f) * Matrix4.CreateRotationY(4.712389f);
                Graphic_OpenTK();
            }
            else if ((MouseButtan_select == 1) && ContrlButton)
            {
                iViewG17_19 = 19;
                float xl = Math.Abs(MaxV.x - MinV.x),
                      yl = Math.Abs(MaxV.y - MinV.y),
                      zl = Math.Abs(MaxV.z - MinV.z);
                if ((xl == 0) && (yl == 0) && (zl == 0))
                {
                    form3.F3CB_MaxMin.Checked = true;
                    return;
                }
                if ((xl >= yl) && (xl >= zl))
                    zoom = 400f / xl;
                else if ((yl >= xl) && (yl >= zl))
                    zoom = 400f / yl;
                else if ((zl >= xl) && (zl >= yl))
                    zoom = 400f / zl;

                delta_M = new Vector3((MaxV.x + MinV.x) * -0.005f, (MaxV.y + MinV.y) * -0.005f, (MaxV.z + MinV.z) * -0.005f);
                //IV象限
                rotate = Matrix4.CreateRotationX(4.712389f) * Matrix4.CreateRotationY(4.712389f);
                Graphic_OpenTK();
            }
            else if ((MouseButtan_select == 0) && AltButton)
            {
                // The Alt preset keeps mode 17 panning, so drags still move along world X and Y
                // while the view is tilted.
                iViewG17_19 = 17;
                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                rotate = IsometricRotate();
                Graphic_OpenTK();
            }
            else if ((MouseButtan_select == 1) && AltButton)
            {
                iViewG17_19 = 17;
                float xl = Math.Abs(MaxV.x - MinV.x),
                      yl = Math.Abs(MaxV.y - MinV.y),
                      zl = Math.Abs(MaxV.z - MinV.z);
                if ((xl == 0) && (yl == 0) && (zl == 0))
                {
                    form3.F3CB_MaxMin.Checked = true;
                    return;
                }
                if ((xl >= yl) && (xl >= zl))
                    zoom = 400f / xl;
                else if ((yl >= xl) && (yl >= zl))
                    zoom = 400f / yl;
                else if ((zl >= xl) && (zl >= yl))
                    zoom = 400f / zl;

                delta_M = new Vector3((MaxV.x + MinV.x) * -0.005f, (MaxV.y + MinV.y) * -0.005f, (MaxV.z + MinV.z) * -0.005f);
                rotate = IsometricRotate();
                Graphic_OpenTK();
            }
            else if (MouseButtan_select == 0)
            {
                iViewG17_19 = 17;
                current_Rotate = Vector2.Zero;
                previous_Rotate = Vector2.Zero;
                current_Move = Vector3.Zero;
                previous_Move = Vector3.Zero;
                delta_M = Vector3.Zero;
                // Identity rotation looks straight down Z at the X–Y plane.
                rotate = Matrix4.Identity;
                Graphic_OpenTK();
            }
            else if (MouseButtan_select == 1)            　
            {
                iViewG17_19 = 17;
                float xl = Math.Abs(MaxV.x - MinV.x),
                      yl = Math.Abs(MaxV.y - MinV.y),
                      zl = Math.Abs(MaxV.z - MinV.z);
                if ((xl == 0) && (yl == 0) && (zl == 0))
                {
                    form3.F3CB_MaxMin.Checked = true;
                    return;
                }
                if ((xl >= yl) && (xl >= zl))
                    zoom = 400f / xl;
                else if ((yl >= xl) && (yl >= zl))
                    zoom = 400f / yl;
                else if ((zl >= xl) && (zl >= yl))
                    zoom = 400f / zl;

                delta_M = new Vector3((MaxV.x + MinV.x) * -0.005f, (MaxV.y + MinV.y) * -0.005f, (MaxV.z + MinV.z) * -0.005f);
                rotate = Matrix4.Identity;
                Graphic_OpenTK();
            }
        }

 
        private void F2timer_Tick(object sender, EventArgs e)
        {
            // Re-reads the interval on each tick, so a speed changed in settings applies while
            // playback runs.
            F2timer.Interval = Properties.Settings.Default.D_F3hScrollBarV;

            // Forward playback runs when neither Shift nor Ctrl is held and reverse playback is
            // off; any of these selects the one-line backward step below.
            if (!ShfitButton && !ContrlButton && !bPlayBack)
            {
                try
                {
                    if (index_Now < F2textBox2.Lines.Length - iQuick)
                    {
                        for
                        (int i = 1;
                         i <= iQuick;
                         i++)
                        {
                            // Each search finds the next "\r\n" after the current line start, and
                            // the +2 moves past it to the start of the following line.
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
                catch
                {
                    // Any exception from the text searches is swallowed, so the tick still
                    // selects, scrolls and redraws with the current values.
                    ;
                }
            }
            else
            {
                // 戻し表示のとき
                try
                {
                    if (index_Now > 2)
                    {
                        // At the first line's start (offset 0 to 2) the step wraps to the last
                        // line break. Otherwise the search starts two characters before the
                        // current line start, so the break just before this line does not fit and
                        // the one before it is found; +2 then lands on the start of the previous
                        // line.
                        if (animationCont <= 2)
                            animationCont = F2textBox2.Text.LastIndexOf("\r\n", F2textBox2.TextLength - 1);
                        else
                            animationCont = F2textBox2.Text.LastIndexOf("\r\n", animationCont - 2) + 2;
                        index_Now--;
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
                    // LastIndexOf returns -1 when no break exists, so this clamp keeps the
                    // selection start valid.
                    if (animationCont < 0) animationCont = 0;
                }
                catch
                {
                    ;
                }
            }

            // Highlights two characters at the line start; Focus is needed for the selection to be
            // shown and for ScrollToCaret to bring the line into view.
            F2textBox2.Select(animationCont, 2);
            F2textBox2.Focus();
            F2textBox2.ScrollToCaret();

            // 行番号表示
            F2label2.Text = index_Now.ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1).ToString() + " 行";

            // Redraws after each step, passing the new index_Now to Graphic_OpenTK.
            Graphic_OpenTK();
        }

        private void GlControl1_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // Rotation only starts when the pointer is over the GL control; current_Rotate
                    // is the anchor that MouseMove measures each drag step from.
                    if (MouseEnt)
                    {
                        isCameraRotating = true;
                        current_Rotate = new Vector2(e.X, e.Y);
                    }
                    MouseButtan_select = 0;
                    break;

                case MouseButtons.Middle:
                    MouseMiddleButtons = true;
                    // Holding Shift or Ctrl starts from the end of the text, since the timer then
                    // steps backward; otherwise playback starts at the caret.
                    if (ShfitButton || ContrlButton)
                    {
                        animationCont = F2textBox2.TextLength;
                    }
                    else
                        animationCont = F2textBox2.SelectionStart;
                    F2textBox2.SelectionLength = 0;
                    MouseButtan_select = 2;
                    F2PlayBackButton.Visible = false;
                    F2StopLabel.Visible = false;
                    // Only the button for the current speed (iQuick 1, 10 or 100) stays visible
                    // while the middle button is held.
                    if (iQuick != 1)  F2PlayButton.Visible = false;
                    if (iQuick != 10)  F2QuickPlayButton.Visible = false;
                    if (iQuick != 100) F2QQuickPlayButton.Visible = false;
                    F2timer.Enabled = true;
                    break;

                case MouseButtons.Right:
                    MouseButtan_select = 1;
                    if (MouseEnt)
                    {
                        isCameraMoving = true;
                        // Screen Y grows downward, so it is negated to make an upward drag
                        // positive like world Y.
                        current_Move = new Vector3(e.X, -1 * e.Y, 0.0f);

                    }
                    break;
            }
        }

        private void GlControl1_MouseUp(object sender, MouseEventArgs e)
        {
            if (MouseEnt)
            {
                isCameraRotating = false;
                isCameraMoving = false;
                // Clearing previous_Rotate ends the drag; the next left press sets a new anchor in
                // current_Rotate.
                previous_Rotate = Vector2.Zero;
            }

            // Releasing the middle button ends press-and-hold playback, restores every playback
            // button and clears the modifier flags, so a Shift or Ctrl used for reverse playback
            // does not carry over.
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

        private void GlControl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (isCameraRotating == true)
            {
                // Each move event rotates only by the distance since the previous event, and the
                // result is multiplied into rotate, so rotations accumulate. Example: a 10-pixel
                // move right on an 800x600 form gives DeltaV (0.01, 0), angle ≈ 0.031 rad about
                // the Y axis.
                previous_Rotate = current_Rotate;
                current_Rotate = new Vector2(e.X, e.Y);
                Vector2 DeltaV = current_Rotate - previous_Rotate;
                DeltaV /= (float)Math.Sqrt(Width * Width + Height * Height);
                float length = DeltaV.Length;
                Quaternion quat;

                // A zero-length step would divide by zero in s, so events without movement are
                // skipped.
                if (length > 0.0d)
                {
                    float angle = (float)(length * Math.PI);
                    float s = (float)Math.Sin(angle) / length;
                    quat = new Quaternion(DeltaV.Y * s, DeltaV.X * s, 0, (float)Math.Cos(angle));
                    rotate *= Matrix4.Rotate(quat);
                    Graphic_OpenTK();
                }
            }

            if (isCameraMoving == true)
            {
                previous_Move = current_Move;
               
                current_Move = new Vector3(e.X, -1 * e.Y, 0.0f);

                // Maps the screen drag onto the plane of the current preset. current_Move.Z is
                // always 0, so the component fed from it stays 0: world Z in mode 17, Y in 18 and
                // X in 19.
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
                // Dividing by 100 * zoom makes the pan follow the cursor at any zoom. Example: at
                // zoom 2 a 200-pixel drag changes delta_M by 1.0, which MouseToWorld reads as 100
                // world units.
                delta_M += vXYZchenge / (100f * zoom);
                Graphic_OpenTK();
            }
            // Updates the coordinate readout on every move, dragging or not.
            MouseToWorld(e.X, e.Y);
        }

        public void MouseToWorld(int mouseX, int mouseY)
        {
            int viewportWidth = glControl1.Width;
            int viewportHeight = glControl1.Height;
            float aspectRatio = glControl1.AspectRatio;

            // Converts pixels to normalized device coordinates from -1 to 1, flipping Y. Example:
            // in an 800x600 control, (400, 300) maps to (0, 0) and (800, 0) maps to (1, 1).
            float ndcX_mouse = (2.0f * mouseX) / viewportWidth - 1.0f;
            float ndcY_mouse = 1.0f - (2.0f * mouseY) / viewportHeight;
            
            // Scales by 2/zoom, with the aspect ratio on X, to get view-space coordinates; the Z
            // offset of 10/zoom is added before the inverse rotation.
            float xClip = ndcX_mouse * (2f / zoom) * aspectRatio;
            float yClip = ndcY_mouse * (2f / zoom);
            float zClip = 0.0f;

            Vector4 clipCoords = new Vector4(xClip, yClip, zClip, 1.0f);
            clipCoords.Z += 10f / zoom;

            // Undoes the view rotation, then the pan, then the 1/100 scale, in reverse order of
            // how the view was built, to get world units.
            Matrix4 inverseRotate = Matrix4.Invert(rotate);

            clipCoords = Vector4.Transform(clipCoords, inverseRotate);
            clipCoords.X -= delta_M.X;
            clipCoords.Y -= delta_M.Y;
            clipCoords.Z -= delta_M.Z;

            clipCoords.X *= 100;
            clipCoords.Y *= 100;
            clipCoords.Z *= 100;

            // The third column of rotate is the direction the view looks along. Only the two axes
            // lying in the view plane are shown: the identity view gives Z (shows X, Y), the G18
            // preset gives -Y (shows X, Z), and the G19 preset gives +X (shows Y, Z). Any tilted
            // view, including isometric, shows dashes for all three.
            Vector3 cameraForward = new OpenTK.Vector3(rotate.M13, rotate.M23, rotate.M33);

            if (IsNear(cameraForward, OpenTK.Vector3.UnitZ) || IsNear(cameraForward, -OpenTK.Vector3.UnitZ))
            {
                // The three-section format forces a sign, four integer digits and three decimals,
                // with a space in place of the sign for zero.
                labelCursorPositionX.Text = $"X:{clipCoords.X,8:+0000.000;-0000.000; 0000.000}";
                labelCursorPositionY.Text = $"Y:{clipCoords.Y,8:+0000.000;-0000.000; 0000.000}";
                labelCursorPositionZ.Text = $"Z: -------  ";
            }
            else if (IsNear(cameraForward, OpenTK.Vector3.UnitY) || IsNear(cameraForward, -OpenTK.Vector3.UnitY))
            {
                labelCursorPositionX.Text = $"X:{clipCoords.X,8:+0000.000;-0000.000; 0000.000}";
                labelCursorPositionY.Text = $"Y: -------  ";
                labelCursorPositionZ.Text = $"Z:{clipCoords.Z,8:+0000.000;-0000.000; 0000.000}";
            }
            else if (IsNear(cameraForward, OpenTK.Vector3.UnitX) || IsNear(cameraForward, -OpenTK.Vector3.UnitX))
            {
                labelCursorPositionX.Text = $"X: -------  ";
                labelCursorPositionY.Text = $"Y:{clipCoords.Y,8:+0000.000;-0000.000; 0000.000}";
                labelCursorPositionZ.Text = $"Z:{clipCoords.Z,8:+0000.000;-0000.000; 0000.000}";
            }
            else
            {
                labelCursorPositionX.Text = $"X: -------  ";
                labelCursorPositionY.Text = $"Y: -------  ";
                labelCursorPositionZ.Text = $"Z: -------  ";
            }
        }

        private Boolean IsNear(Vector3 a, Vector3 b)
        {
            float thresholdDeg = 3.0f;
            a.Normalize();
            b.Normalize();
            float dot = Vector3.Dot(a, b);

            // Float rounding can push the dot product slightly outside [-1, 1], where Acos would
            // return NaN.
            dot = Math.Max(-1.0f, Math.Min(1.0f, dot)); // clamp to [-1, 1]
            float angleDeg = (float)(Math.Acos(dot) * 180.0 / Math.PI);
            // Vectors count as parallel within 3 degrees, so a view dragged a little off a preset
            // still shows two coordinates.
            return angleDeg <= thresholdDeg;
        }

        private void Form2_SizeChanged(object sender, EventArgs e)
        {
            // The GL control grows or shrinks by the same amount the form differs from the stored
            // size F2fWidth/F2fHeight. Example: F2gWidth 700, F2fWidth 1000, form now 1200 gives a
            // GL width of 900.
            glControl1.Width = F2gWidth + (this.Width - F2fWidth);
            glControl1.Height = F2gHeight + (this.Height - F2fHeight);
            GL.Viewport(0, 0, (F2gWidth + this.Width - F2fWidth), (F2gHeight + this.Height - F2fHeight));
            // The playback controls sit at fixed offsets to the left of the text box so they
            // follow it when the layout changes.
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
            form3.Opacity = 1.0;
            form3.Show();
            form3.Activate();
            // Tab 3 is never left selected when the settings window opens this way; it switches to
            // tab 0.
            if (form3.F3tabControl.SelectedIndex == 3)
                form3.F3tabControl.SelectedIndex = 0;
        }

        private void 操作説明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form3.Opacity = 1.0;
            form3.Show();
            form3.Activate();
            // Opens the same window directly on tab 5.
            form3.F3tabControl.SelectedIndex = 5;
        }

        private void TextBox2_TextChanged(object sender, EventArgs e)
        {
            // Puts the current line at the end of the text; the label shows Lines.Length - 1 as
            // both current line and total, and "0 行" when the text is empty.
            index_Now = F2textBox2.Lines.Length;
            if (index_Now > 0) 
                F2label2.Text = (index_Now - 1).ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1).ToString() + " 行"; 
            else
                F2label2.Text = "0 行";
            
            Graphic_OpenTK();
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

        private void LineChenge()
        {
            // Counts the '\n' characters before the caret to get its 1-based line. Example: caret
            // at the end of "a\r\nb" gives 2.
            index_Now = F2textBox2.Text.Substring(0, F2textBox2.SelectionStart).Split('\n').Length;

            if (F2textBox2.Lines.Length == 0)
            {
                F2label2.Text = "0 行";
            }
            else if (index_Now == F2textBox2.Lines.Length)
            {
                // When the caret is on the last element of Lines, the label shows one less,
                // matching the total that is also shown as Lines.Length - 1.
                if (index_Now > 0)
                    F2label2.Text = (index_Now - 1).ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1).ToString() + " 行";
                else
                    F2label2.Text = "0 行";
            }
            else
            {
                F2label2.Text = index_Now.ToString() + " 行目 / " + (F2textBox2.Lines.Length - 1).ToString() + " 行";
            }
        }

        private void F2label2_Click(object sender, EventArgs e)
        {
            // Moving the caret to the end and calling LineChenge sets index_Now to the last line
            // before redrawing.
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

        private void 全選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            F2textBox2.Focus();	  //フォーカスを移す
            F2textBox2.Select(0,F2textBox2.TextLength);  //0文字目から全選択
        }

        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // The viewport is reset to the control's new size before redrawing so the image fills
            // the resized area.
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
            // The dialog opens with the current font selected; a change is applied only on OK.
            fontDialog2.Font = F2textBox2.Font;

            DialogResult result = fontDialog2.ShowDialog();

            if (result == DialogResult.OK)
            {
                F2textBox2.Font = fontDialog2.Font;
            }
        }

      
        private void F2PlayButton_Click(object sender, EventArgs e)
        {
            // Normal-speed playback advances one line per tick; only the stop label stays visible
            // while it runs.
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
            // Stopping also turns off reverse playback, so the next start runs forward unless
            // Shift or Ctrl is held.
            bPlayBack = false;
            F2PlayButton.Visible = true;
            F2PlayBackButton.Visible = true;
            F2QuickPlayButton.Visible = true;
            F2QQuickPlayButton.Visible = true;
            F2StopLabel.Visible = false;
            F2timer.Enabled = false;
        }

        private void Form2_Shown(object sender, EventArgs e)
        {
            // Setting the text fires TextChanged, which updates the line label and redraws.
            F2textBox2.Text = "\r\n             準備中\r\n\r\n     もう少しお待ちください\r\n\r\n            <(＿　＿)>";
        }
    }
}
