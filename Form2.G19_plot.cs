/*
 * Turns a newline-separated, letter-marked text of drawing records into OpenGL line segments, and
 * holds the helpers and form handlers around that drawing. PlotData_DXF_G19 reads the fields
 * Dxf_XYZ_text and DXF_IntGyouCnt. It parses every record into arrays first and only then draws.
 * Straight entries, full circles, arcs and bulge arcs are all emitted as pairs of vertices inside
 * one GL.Begin/GL.End block, scaled by 0.01. Mid_A is the clamped substring helper the parser
 * relies on throughout. numerical_check_DXF reformats numeric strings, CENTER_XY_DXFPOLYLINE
 * derives an arc's center and radius from a chord and a bulge value, and the click handlers open
 * form3 on a tab or start F2timer.
 */
using System;
using System.Windows.Forms;
using System.Security;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Works in two passes: the first loop cuts DXF_IntGyouCnt records out of Dxf_XYZ_text into
        /// parallel arrays, and the second loop turns each record into segments according to its
        /// type character. Every one of the counted records must be present and end with "\n".
        /// Otherwise a marker search returns -1, and the next IndexOf or Substring call throws
        /// ArgumentOutOfRangeException. The GL calls need an OpenGL context to be current on the
        /// calling thread.
        /// </summary>
        private void PlotData_DXF_G19()
        {
            // 描画対象が無い場合
            if (DXF_IntGyouCnt == 0) { return; }

            int i, j, k;
            string sstr;
            int iStart = 0, iEnd = 0;
            // Holds the number of whole 10-degree steps in the arc currently being drawn.
            int pe = 0;

            // Positions of the marker letters inside the current record (indexa to indexg) or
            // inside its parameter tail (indexh to indexm). Each search starts at the previous
            // marker, so the markers must appear in alphabetical order.
            int indexa = 0;
            int indexb = 0;
            int indexc = 0;
            int indexd = 0;
            int indexe = 0;
            int indexf = 0;
            int indexg = 0;
            int indexh = 0;
            int indexi = 0;
            int indexj = 0;
            int indexk = 0;
            int indexl = 0;
            int indexm = 0;
            // Numeric fields cut from the parameter tail as text. They are overwritten for each
            // circle, arc or bulge record before they are parsed.
            string DXF_doei = "";
            string DXF_start = "";
            string DXF_end = "";
            string DXF_pos_x = "";
            string DXF_pos_y = "";
            string DXF_r = "";
            string DXF_digi = "";


            // One slot per record, indexed by the same j and i in both passes.
            string[] str_type = new string[DXF_IntGyouCnt];
            string[] str_parameta = new string[DXF_IntGyouCnt];
            // Columns 0 and 1 hold the start point and columns 2 and 3 the end point. They become
            // the second and third GL coordinates, and the bulge branch also uses them as the x/y
            // pair for its angles.
            float[,] str_3 = new float[DXF_IntGyouCnt, 4];
            // Column 0 holds the first GL coordinate of the start point and column 1 that of the
            // end point. Circles and arcs use only column 0 as their fixed first coordinate.
            float[,] str_2 = new float[DXF_IntGyouCnt, 2];
            string[] str_5 = new string[DXF_IntGyouCnt];
            string[] str_6 = new string[DXF_IntGyouCnt];

            // First pass. iStart walks forward one record at a time, so the records are read
            // strictly in text order.
            j = 0; 
            while (DXF_IntGyouCnt > j)
            {
                //DXF文字列解析
                sstr = Mid_A(Dxf_XYZ_text, iStart, 1);
                // Example: for the record "線a1b2c0d4e5f0g\n", str_3 gets 1, 2, 4, 5 and str_2 gets
                // 0, 0.
                indexa = Dxf_XYZ_text.IndexOf("a", iStart);//ｘ
                indexb = Dxf_XYZ_text.IndexOf("b", indexa);
                indexc = Dxf_XYZ_text.IndexOf("c", indexb);
                indexd = Dxf_XYZ_text.IndexOf("d", indexc);
                indexe = Dxf_XYZ_text.IndexOf("e", indexd);
                indexf = Dxf_XYZ_text.IndexOf("f", indexe);
                indexg = Dxf_XYZ_text.IndexOf("g", indexf);//ｙ
                // The newline is searched from the 'f' marker, and its position closes both the
                // parameter tail and the record.
                iEnd = Dxf_XYZ_text.IndexOf("\n", indexf);

                // The record type is the single character at the start of the record, before the
                // 'a' marker.
                str_type[j] = Mid_A(Dxf_XYZ_text, iStart, 1);
                // Each field is the text strictly between two markers, with length next − this −
                // 1. float.Parse uses the current culture and throws FormatException on a field
                // that is not a number, which ends the whole drawing call.
                str_3[j, 0] = float.Parse(Mid_A(Dxf_XYZ_text, indexa + 1, indexb - indexa - 1));
                str_3[j, 1] = float.Parse(Mid_A(Dxf_XYZ_text, indexb + 1, indexc - indexb - 1));
                str_2[j, 0] = float.Parse(Mid_A(Dxf_XYZ_text, indexc + 1, indexd - indexc - 1));
                str_3[j, 2] = float.Parse(Mid_A(Dxf_XYZ_text, indexd + 1, indexe - indexd - 1));
                str_3[j, 3] = float.Parse(Mid_A(Dxf_XYZ_text, indexe + 1, indexf - indexe - 1));
                str_2[j, 1] = float.Parse(Mid_A(Dxf_XYZ_text, indexf + 1, indexg - indexf - 1));
                // The tail starts at the 'g' marker itself and keeps the trailing newline. This is
                // why the second pass searches from index 1, and why it takes the last field with
                // Length − marker − 2, which drops that newline.
                str_parameta[j] = Mid_A(Dxf_XYZ_text, indexg, iEnd - indexg + 1);//ｙ
                str_5[j] = Mid_A(Dxf_XYZ_text, iStart, iEnd - indexg + 1);

                // Skips past the newline so the next search starts inside the next record.
                iStart = iEnd + 1;

                j++;
            }

            // Line width is set before GL.Begin because OpenGL does not accept glLineWidth between
            // Begin and End.
            GL.LineWidth(1.0f);
            // In Lines mode each consecutive pair of vertices forms one segment, so every branch
            // below emits vertices in pairs.
            GL.Begin(BeginMode.Lines);

            // Picks one grey level from the D_F2BackColor setting: 0, 1 and 2 give 0.8, 0.9 and
            // 1.0, and any other value gives 0.5. That colour applies to every segment in this
            // batch.
            if (Properties.Settings.Default.D_F2BackColor == 0)
                GL.Color3(0.8, 0.8, 0.8);
            else if (Properties.Settings.Default.D_F2BackColor == 1)
                GL.Color3(0.9, 0.9, 0.9);
            else if (Properties.Settings.Default.D_F2BackColor == 2)
                GL.Color3(1.0, 1.0, 1.0);
            else
                GL.Color3(0.5, 0.5, 0.5);

            // Second pass. A record whose type matches none of the branches draws nothing.
            for (i = 0; i < DXF_IntGyouCnt; i++)
            {
                // These five type characters are drawn as one straight segment from the start
                // point to the end point.
                if ((str_type[i] == "線" || str_type[i] == "連" || str_type[i] == "続" || str_type[i] == "閉" || str_type[i] == "開"))
                {
                    // Every coordinate is multiplied by 0.01 before it is sent to OpenGL, here and
                    // in all other branches.
                    GL.Vertex3(str_2[i, 0] * 0.01f, str_3[i, 0] * 0.01f, str_3[i, 1] * 0.01f);
                    GL.Vertex3(str_2[i, 1] * 0.01f, str_3[i, 2] * 0.01f, str_3[i, 3] * 0.01f);
                }
                else if (str_type[i] == "円")
                {
                    // Circle tail layout is g x h y i DXF_r j DXF_digi, followed by the newline.
                    indexh = str_parameta[i].IndexOf('h', 1); //x
                    indexi = str_parameta[i].IndexOf('i', indexh);//y
                    indexj = str_parameta[i].IndexOf('j', indexi);//r

                    // The x field begins at index 1, right after the 'g' at index 0 of the tail.
                    DXF_pos_x = Mid_A(str_parameta[i], 1, indexh - 1);
                    DXF_pos_y = Mid_A(str_parameta[i], indexh + 1, indexi - indexh - 1);
                    DXF_r = Mid_A(str_parameta[i], indexi + 1, indexj - indexi - 1);
                    // Example: for the tail "g1h2i3j4\n" (Length 9, indexj 6) the length is 9 − 6
                    // − 2 = 1, which gives "4" without the newline.
                    DXF_digi = Mid_A(str_parameta[i], indexj + 1, str_parameta[i].Length - indexj-2);
                    
                    // Draws 36 chords of 0.1745329 rad, which is 10 degrees. The last chord (k =
                    // 35) ends at 360 degrees, which closes the ring.
                    for (k = 0; k < 36; k++)
                    {
                        // The value in DXF_digi is the radius used here, and (DXF_pos_x,
                        // DXF_pos_y) is the center in the second and third GL coordinates. The
                        // first coordinate is fixed at str_2[i, 0].
                        GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_digi) * (float)Math.Cos(0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_digi) * (float)Math.Sin(0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                        GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_digi) * (float)Math.Cos(0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_digi) * (float)Math.Sin(0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                    }
                }
                else if (str_type[i] == "弧")
                {
                    // Arc tail layout is g x h y i DXF_digi j DXF_r k start l end, with the angles
                    // in degrees. In this branch DXF_r, not DXF_digi, is used as the radius.
                    indexh = str_parameta[i].IndexOf('h', 1);//x
                    indexi = str_parameta[i].IndexOf('i', indexh);//y
                    indexj = str_parameta[i].IndexOf('j', indexi);//r
                    indexk = str_parameta[i].IndexOf('k', indexj);//rs
                    indexl = str_parameta[i].IndexOf('l', indexk);//re

                    DXF_pos_x = Mid_A(str_parameta[i], 1, indexh - 1);
                    DXF_pos_y = Mid_A(str_parameta[i], indexh + 1, indexi - indexh - 1);
                    DXF_digi = Mid_A(str_parameta[i], indexi + 1, indexj - indexi - 1);
                    DXF_r = Mid_A(str_parameta[i], indexj + 1, indexk - indexj - 1);
                    DXF_start = Mid_A(str_parameta[i], indexk + 1, indexl - indexk - 1);
                    DXF_end = Mid_A(str_parameta[i], indexl + 1, str_parameta[i].Length - indexl - 2);

                    // A negative radius loses its first character, the minus sign. The requested
                    // length equals the field's own length, so Mid_A clamps to the rest of the
                    // string: "-5.0" becomes "5.0".
                    if (float.Parse(DXF_r) < 0) DXF_r = Mid_A(DXF_r, 1, indexk - indexj - 1);

                    // The arc always runs from start toward increasing angle. When end is not
                    // larger than start, the else branch wraps through 360.
                    if (float.Parse(DXF_start) < float.Parse(DXF_end))
                    {
                        // Example: start 30 and end 95 give pe = (int)6.5 = 6. That produces
                        // chords 30→40 and 40→50 through 80→90, followed by 90→95.
                        pe = (int)((float.Parse(DXF_end) - float.Parse(DXF_start)) / 10);
                        if (pe != 0)
                        {
                            // The first chord covers the first 10-degree step, from start to start
                            // + 10°.
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                            // Steps k = 1 to pe − 1 each draw start + 10k → start + 10(k + 1).
                            // After the loop k equals pe.
                            for (k = 1; k < pe; k++)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            // Closes the remaining partial step from start + 10·pe degrees to the
                            // exact end angle.
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                        }
                        else
                        {
                            // A span under 10 degrees gives pe = 0 and is drawn as a single chord
                            // from start to end.
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                        }
                    }
                    else
                    {
                        // Wrapping span: start 350 and end 20 give (360 − 350 + 20) / 10 = 3,
                        // which draws 350→360→370→380 and then 380→20. Equal start and end give pe
                        // = 36, which is a full circle.
                        pe = (int)((360 - float.Parse(DXF_start) + float.Parse(DXF_end)) / 10);
                        if (pe != 0)
                        {
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                            for (k = 1; k < pe; k++)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                        }
                        else
                        {
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_start) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(float.Parse(DXF_end) * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                        }
                    }
                }
                else if ((str_type[i] == "膨" || str_type[i] == "張" || str_type[i] == "尻" || str_type[i] == "尾"))
                {
                    // Bulge tail layout is g x h y j DXF_r m DXF_doei. The y field runs up to 'j',
                    // so the 'i' marker is not used as a boundary here.
                    indexh = str_parameta[i].IndexOf('h', 1); //x
                    indexj = str_parameta[i].IndexOf('j', indexh);//y
                    indexm = str_parameta[i].IndexOf('m', indexj);//r

                    DXF_pos_x = Mid_A(str_parameta[i], 1, indexh - 1);
                    DXF_pos_y = Mid_A(str_parameta[i], indexh + 1, indexj - indexh - 1);
                    DXF_r = Mid_A(str_parameta[i], indexj + 1, indexm - indexj - 1);
                    DXF_doei = Mid_A(str_parameta[i], indexm + 1, str_parameta[i].Length - indexm - 2);

                    // The same sign stripping as in the arc branch, with the field's length taken
                    // from the 'j' and 'm' markers.
                    if (float.Parse(DXF_r) < 0) DXF_r = Mid_A(DXF_r, 1, indexm - indexj - 1);

                    // Start and end angles come from the record's own endpoints measured from the
                    // parsed center, using Atan2(dy, dx). The result is in radians between −π and
                    // π.
                    float sekaikaku = (float)(Math.Atan2(str_3[i, 1] - double.Parse(DXF_pos_y), str_3[i, 0] - double.Parse(DXF_pos_x)));//始まり角
                    float sekaikae = (float)(Math.Atan2(str_3[i, 3] - double.Parse(DXF_pos_y), str_3[i, 2] - double.Parse(DXF_pos_x)));//終わり角
                    float angle_start; 
                    // Converts to degrees in (0, 360]: −90° becomes 270°. An angle of exactly 0
                    // falls into the else branch and becomes 360 rather than 0.
                    if (sekaikaku > 0)
                        angle_start = sekaikaku * 180 / 3.14159265f;
                    else
                        angle_start = 360 + sekaikaku * 180 / 3.14159265f;

                    float angle_end; 
                    if (sekaikae > 0)
                        angle_end = sekaikae * 180 / 3.14159265f;
                    else
                        angle_end = 360 + sekaikae * 180 / 3.14159265f;

                    // Four cases arise from the order of the two angles and the sign of DXF_doei.
                    // A positive DXF_doei walks toward increasing angle. Zero or negative walks
                    // toward decreasing angle, with the step subtracted.
                    if (angle_start < angle_end)
                    {
                        if(float.Parse(DXF_doei)>0)
                        {
                            // Increasing walk with no wrap. The chord pattern is the same as in
                            // the arc branch, starting from the computed angle_start.
                            pe = (int)((angle_end - angle_start) / 10);
                            if (pe != 0)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                                for (k = 1; k < pe; k++)
                                {
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                                }
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                        }
                        else
                        {
                            // Decreasing walk that wraps below 0. Example: start 30 and end 295
                            // give (360 − 295 + 30) / 10 = 9, which draws 30→20 down to 30−90 =
                            // −60 and then −60→295.
                            pe = (int)((360 - angle_end + angle_start) / 10);
                            if (pe != 0)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                // Here the 10-degree step is subtracted, so the chords move
                                // clockwise from angle_start.
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                                for (k = 1; k < pe; k++)
                                {
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                                }
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                        }
                    }
                    else
                    {
                        if (float.Parse(DXF_doei) > 0)
                        {
                            // Increasing walk that wraps past 360. Equal start and end angles give
                            // pe = 36, a full circle.
                            pe = (int)((360 - angle_start + angle_end) / 10);
                            if (pe != 0)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                                for (k = 1; k < pe; k++)
                                {
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                                }
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 + 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                        }
                        else
                        {
                            // Decreasing walk with no wrap. Equal angles give pe = 0 here, so only
                            // the single chord between two coincident points is drawn.
                            pe = (int)((angle_start - angle_end) / 10);
                            if (pe != 0)
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f) + float.Parse(DXF_pos_y)) * 0.01f);
                                for (k = 1; k < pe; k++)
                                {
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                    GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * (k + 1)) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * (k + 1)) + float.Parse(DXF_pos_y)) * 0.01f);
                                }
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180 - 0.1745329f * k) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_start * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                                GL.Vertex3(str_2[i, 0] * 0.01f, (float.Parse(DXF_r) * (float)Math.Cos(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_x)) * 0.01f, (float.Parse(DXF_r) * (float)Math.Sin(angle_end * 3.14159f / 180) + float.Parse(DXF_pos_y)) * 0.01f);
                            }
                        }
                    }
                }
            }

            // Ends the single Begin/End batch opened before the loop, which sends every pair
            // emitted above as segments.
            GL.End();
        }

        /// <summary>
        /// Substring by 0-based start and length that clamps instead of throwing at the end of the
        /// string. Mid_A("abc", 1, 5) returns "bc" and Mid_A("abc", 3, 1) returns "". A negative
        /// start or a negative length is still passed to Substring, which throws
        /// ArgumentOutOfRangeException. A null target throws NullReferenceException at .Length.
        /// </summary>
        private string Mid_A(System.String stTarget, Int32 iStart, Int32 iLength)
        {
            if (iStart < stTarget.Length)
            {
                // When the requested range reaches or passes the end, the rest of the string from
                // iStart is returned.
                if ((iStart + iLength) < stTarget.Length)
                {
                    return (stTarget.Substring(iStart, iLength));
                }
                else
                {
                    return (stTarget.Substring(iStart));
                }
            }
            else
            {
                // A start at or beyond the end yields the empty string.
                return (System.String.Empty);
            }
        }

        /// <summary>
        /// Reformats a numeric string while keeping its decimal count, capped at five places.
        /// "1.2345678" becomes "1.23457" and "2.50" stays "2.50". Values within 0.00001 of zero,
        /// including tiny negatives, become "0". A string with no dot after the first character
        /// gets "." appended only when count_i is 1, so "12" becomes "12.". float.Parse and
        /// string.Format both use the current culture.
        /// </summary>
        private string numerical_check_DXF(int count_i, string numerical)
        {
            if (Math.Abs(float.Parse(numerical)) <= 0.00001)
            {
                return numerical="0";
            }
            else
            {
                int dot=0;
                    int length = numerical.Length;
                    // The dot position is measured from the original string, so length − dot
                    // counts the dot plus the digits after it.
                    dot = numerical.IndexOf('.', 0);

                    //小数点有り
                    if (dot > 0)
                    {
                        // Six or more characters from the dot onward means five or more decimals,
                        // which are rounded to five. Shorter tails are reformatted to their own
                        // length. A bare trailing dot (length − dot == 1) matches no case and is
                        // returned unchanged.
                        if ((length - dot) >= 6)
                        {
                            numerical = string.Format("{0:f5}", float.Parse(numerical));
                        }
                        else if (length - dot == 5)
                        {
                            numerical = string.Format("{0:f4}", float.Parse(numerical));
                        }
                        else if (length - dot == 4)
                        {
                            numerical = string.Format("{0:f3}", float.Parse(numerical));
                        }
                        else if (length - dot == 3)
                        {
                            numerical = string.Format("{0:f2}", float.Parse(numerical));
                        }
                        else if (length - dot == 2)
                        {
                            numerical = string.Format("{0:f1}", float.Parse(numerical));
                        }
                    }
                    else
                    {
                        // Only a count_i of 1 triggers the added dot. Any other value leaves an
                        // integer string as it is.
                        if (count_i == 1)
                        {
                            numerical += ".";
                        }
                    }
                return numerical;
            }
        }

        /// <summary>
        /// Derives the center and radius of the arc through (xs, ys) and (xe, ye) from b, which is
        /// treated as the tangent of one quarter of the included angle. The results are written
        /// only through the three ref parameters, and their incoming values are ignored. The radius
        /// takes the sign of b. The center is offset from the chord midpoint along the left normal
        /// (−dy, dx), scaled by half the cotangent of half the included angle.
        /// </summary>
        private void CENTER_XY_DXFPOLYLINE(float xs, float ys, float xe, float ye, float b, ref float lngValCX, ref float lngValCY, ref float lngValR)
        {
            float lngAlpha = 0;
            float a = 0;
            float tanx = 0;
            // Chord length between the two endpoints.
            a = (float)Math.Sqrt((float)Math.Pow(xe - xs, 2) + (float)Math.Pow(ye - ys, 2));
            // Included angle in radians. b = 1 gives 4·atan(1) = π, a half circle.
            lngAlpha = 4 * (float)Math.Atan(b);
            // Cotangent of half the included angle. When b is 0, tan(0) is 0, so this becomes
            // Infinity and the center coordinates become infinite or NaN.
            tanx = 1 / (float)Math.Tan(lngAlpha / 2);
            // Example: the chord (0,0)→(2,0) with b = 1 gives a = 2 and R = 1 / sin(π/2) = 1. The
            // cotangent is close to 0, so the center lands near (1, 0). When b is 0 this division
            // by sin(0) gives an infinite radius.
            lngValR = 0.5f * a / (float)Math.Sin(lngAlpha / 2);
            lngValCX = 0.5f * (xs + xe - tanx * (ye - ys));
            lngValCY = 0.5f * (ys + ye + tanx * (xe - xs));
        }
        
        /// <summary>
        /// Makes form3 fully opaque, shows it, brings it to the front, and switches its
        /// F3tabControl to the tab at index 6.
        /// </summary>
        private void dXFファイル作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 6;
        }

        //　表示
        private void F2QuickPlayButton_Click(object sender, EventArgs e)
        {
            // Hides the four play buttons, shows F2StopLabel and starts F2timer with iQuick set to
            // 10. The handler below does the same with 100.
            iQuick = 10;
            F2PlayButton.Visible = false;
            F2PlayBackButton.Visible = false;
            F2QuickPlayButton.Visible = false;
            F2QQuickPlayButton.Visible = false;
            F2StopLabel.Visible = true;
            F2timer.Enabled = true;

            return;
        }

        private void F2QQuickPlayButton_Click(object sender, EventArgs e)
        {
            // Same steps as F2QuickPlayButton_Click, differing only in setting iQuick to 100
            // instead of 10.
            iQuick = 100;
            F2PlayButton.Visible = false;
            F2PlayBackButton.Visible = false;
            F2QuickPlayButton.Visible = false;
            F2QQuickPlayButton.Visible = false;
            F2StopLabel.Visible = true;
            F2timer.Enabled = true;
        }
    }
}
