/*
 * Turns the shared text Dxf_XYZ_text, which holds DXF_IntGyouCnt newline-terminated records, into
 * OpenGL line segments, and also provides string and geometry helpers plus a few form event
 * handlers. PlotData_DXF_G19 first splits every record at its letter markers into per-record
 * arrays. It then walks those arrays inside a single GL.Begin(Lines)/GL.End pair, drawing straight
 * segments, full circles and arcs scaled by 0.01, with the record's Z value used as the GL x
 * coordinate. Every parse step goes through Mid_A, a clamped substring routine.
 * numerical_check_DXF tidies numeric strings, CENTER_XY_DXFPOLYLINE turns a bulge into a centre
 * and radius, and the click handlers open form3 or start timer playback.
 */
using System;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Microsoft.VisualBasic;

namespace NCx2N
{
    /// <summary>
    /// Class Form2
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>
        /// DBPLOT
        /// </summary>
        private void PlotData_DXF_G19()
        {
            // With no records the method returns before any GL call, so no Begin/End pair is
            // opened. The method must be called with a current GL context and outside any other
            // Begin/End pair, because it opens one of its own.
            if (DXF_IntGyouCnt == 0) return;
            int j, k, m;
            string stWord, strXYBack, strPointBack, stDivide;
            int n = 0, i = 0, iFirst = 0, iSecond = 0, iThird = 0, iFourth = 0, iFifth = 0, iSixth = 0, iSeventh = 0, iEighth = 0;
            int iNinth = 0, iTenth = 0, iElevth = 0, iTwelfth = 0, iThirteenth = 0, iFourteenth = 0, iFifthteenth = 0;
            string stXS = "", stYS = "", stZS = "", stRWide = "", stAngle = "", stAngleS = "", stAngleE = "";
            // Every per-record array has one slot per record, indexed by n while parsing and by k
            // while drawing. XYBack keeps the record's one-character type code, which selects the
            // drawing branch. PointBack keeps the rest of the record from the 'g' marker through
            // the newline, and the circle, arc and bulge branches parse that tail again.
            string[] XYBack = new string[DXF_IntGyouCnt];
            string[] PointBack = new string[DXF_IntGyouCnt];
            // DXF_Point columns hold X1, Y1, X2, Y2 of a record, while its Z1 and Z2 are kept
            // separately in DXF_XY.
            float[,] DXF_Point = new float[DXF_IntGyouCnt, 4];
            float[,] DXF_XY = new float[DXF_IntGyouCnt, 2];
            string[] DXF_Divide = new string[DXF_IntGyouCnt];
            string[] DXF_XYZ = new string[DXF_IntGyouCnt];

            // --- Data extraction  ---
            while (DXF_IntGyouCnt > n)
            {
                stWord = Mid_A(Dxf_XYZ_text, iFirst, 1);
                // Each marker is searched from the position of the previous one, so a record must
                // contain a to g in that order. If a letter is missing, IndexOf returns -1, and
                // the next IndexOf call with that start throws ArgumentOutOfRangeException.
                iSecond = Dxf_XYZ_text.IndexOf("a", iFirst);
                iThird = Dxf_XYZ_text.IndexOf("b", iSecond);
                iFourth = Dxf_XYZ_text.IndexOf("c", iThird);
                iFifth = Dxf_XYZ_text.IndexOf("d", iFourth);
                iSixth = Dxf_XYZ_text.IndexOf("e", iFifth);
                iSeventh = Dxf_XYZ_text.IndexOf("f", iSixth);
                iEighth = Dxf_XYZ_text.IndexOf("g", iSeventh);
                // i is the newline that ends the record. It bounds PointBack and sets where the
                // next record begins.
                i = Dxf_XYZ_text.IndexOf("\n", iSeventh);
                XYBack[n] = Mid_A(Dxf_XYZ_text, iFirst, 1);
                // Each value is the text strictly between two markers: it starts one past the left
                // marker and stops before the right one. E.g. in "線a12.5b…" iSecond = 1 and iThird
                // = 6, so Mid_A(text, 2, 4) yields "12.5". float.Parse uses the current culture
                // and throws FormatException on text that is not a number.
                DXF_Point[n, 0] = float.Parse(Mid_A(Dxf_XYZ_text, iSecond + 1, iThird - iSecond - 1)); //始点-X1
                DXF_Point[n, 1] = float.Parse(Mid_A(Dxf_XYZ_text, iThird + 1, iFourth - iThird - 1)); //始点-Y1
                DXF_XY[n, 0] = float.Parse(Mid_A(Dxf_XYZ_text, iFourth + 1, iFifth - iFourth - 1)); //始点-Z1
                DXF_Point[n, 2] = float.Parse(Mid_A(Dxf_XYZ_text, iFifth + 1, iSixth - iFifth - 1)); //終点-X2
                DXF_Point[n, 3] = float.Parse(Mid_A(Dxf_XYZ_text, iSixth + 1, iSeventh - iSixth - 1)); //終点-Y2
                DXF_XY[n, 1] = float.Parse(Mid_A(Dxf_XYZ_text, iSeventh + 1, iEighth - iSeventh - 1)); //終点-Z2
                // PointBack starts with 'g' and ends with the newline. The branch parsers rely on
                // this by reading from index 1 and dropping the last character.
                PointBack[n] = Mid_A(Dxf_XYZ_text, iEighth, i - iEighth + 1);
                DXF_Divide[n] = Mid_A(Dxf_XYZ_text, iFirst, i - iEighth + 1);
                // The next record starts right after this newline, so the character that follows
                // it is taken as the next record's type code.
                iFirst = i + 1;
                n++;
            }

            // --- Drawing ---
            GL.LineWidth(1.0f);
            // All shapes go into one Lines batch, where each pair of consecutive Vertex3 calls is
            // an independent segment. Every branch below therefore emits vertices in pairs.
            GL.Begin(BeginMode.Lines);
            // The line colour is a grey level picked by the D_F2BackColor setting. Settings 0, 1
            // and 2 map to increasingly light greys, and any other value uses 0.5.
            if (Properties.Settings.Default.D_F2BackColor == 0) GL.Color3(0.8, 0.8, 0.8);
            else if (Properties.Settings.Default.D_F2BackColor == 1) GL.Color3(0.9, 0.9, 0.9);
            else if (Properties.Settings.Default.D_F2BackColor == 2) GL.Color3(1.0, 1.0, 1.0);
            else GL.Color3(0.5, 0.5, 0.5);
            k = 0;
            while (DXF_IntGyouCnt > k)
            {
                // These type codes draw one straight segment from the start point to the end
                // point. Each vertex is (Z, X, Y) × 0.01, so Z becomes GL x. E.g. X1 = 100, Y1 =
                // 50, Z1 = -20 becomes the vertex (-0.2, 1.0, 0.5).
                if (XYBack[k] == "線" || XYBack[k] == "連" || XYBack[k] == "続" ||
                    XYBack[k] == "閉" || XYBack[k] == "開")
                {
                    GL.Vertex3(DXF_XY[k, 0] * 0.01f, DXF_Point[k, 0] * 0.01f, DXF_Point[k, 1] * 0.01f);
                    // The end vertex uses Z2, so a straight segment can change depth, unlike the
                    // curved shapes, which keep Z1 throughout.
                    GL.Vertex3(DXF_XY[k, 1] * 0.01f, DXF_Point[k, 2] * 0.01f, DXF_Point[k, 3] * 0.01f);
                }
                else if (XYBack[k] == "円")
                {
                    // The circle tail reads g X h Y i Z j R followed by a newline. E.g. for
                    // "g10h20i0j5\n" (11 chars) the markers sit at 3, 6 and 8, giving X "10", Y
                    // "20", Z "0", and R = Mid_A(tail, 9, 11 - 8 - 2) = "5".
                    iNinth = PointBack[k].IndexOf('h', 1);
                    iTenth = PointBack[k].IndexOf('i', iNinth);
                    iElevth = PointBack[k].IndexOf('j', iTenth);
                    stXS = Mid_A(PointBack[k], 1, iNinth - 1);
                    stYS = Mid_A(PointBack[k], iNinth + 1, iTenth - iNinth - 1);
                    stZS = Mid_A(PointBack[k], iTenth + 1, iElevth - iTenth - 1);
                    stRWide = Mid_A(PointBack[k], iElevth + 1, PointBack[k].Length - iElevth - 2);
                    // 36 chords of 0.1745329 rad (10°) close the circle, with chord j running from
                    // 10j° to 10(j+1)°. All vertices lie at GL x = Z1 × 0.01.
                    for (j = 0; j < 36; j++)
                    {
                        GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                            (float.Parse(stRWide) * (float)Math.Cos(0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                            (float.Parse(stRWide) * (float)Math.Sin(0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                        GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                            (float.Parse(stRWide) * (float)Math.Cos(0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f,
                            (float.Parse(stRWide) * (float)Math.Sin(0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                    }
                }
                else if (XYBack[k] == "弧")
                {
                    // The arc tail adds two fields to the circle layout: the start angle between
                    // 'k' and 'l' and the end angle after 'l', both in degrees.
                    iNinth = PointBack[k].IndexOf('h', 1);
                    iTenth = PointBack[k].IndexOf('i', iNinth);
                    iElevth = PointBack[k].IndexOf('j', iTenth);
                    iTwelfth = PointBack[k].IndexOf('k', iElevth);
                    iThirteenth = PointBack[k].IndexOf('l', iTwelfth);
                    stXS = Mid_A(PointBack[k], 1, iNinth - 1);
                    stYS = Mid_A(PointBack[k], iNinth + 1, iTenth - iNinth - 1);
                    stZS = Mid_A(PointBack[k], iTenth + 1, iElevth - iTenth - 1);
                    stRWide = Mid_A(PointBack[k], iElevth + 1, iTwelfth - iElevth - 1);
                    stAngleS = Mid_A(PointBack[k], iTwelfth + 1, iThirteenth - iTwelfth - 1);
                    stAngleE = Mid_A(PointBack[k], iThirteenth + 1, PointBack[k].Length - iThirteenth - 2);
                    // For a negative radius the first character, the minus sign, is cut off, so
                    // the magnitude is drawn. The requested length is the field's full length,
                    // which Mid_A clamps to what remains.
                    if (0 > float.Parse(stRWide)) stRWide = Mid_A(stRWide, 1, iTwelfth - iElevth - 1);
                    // Arcs always run counter-clockwise from the start angle. When start < end the
                    // sweep is end − start, and m counts the whole 10° steps in it.
                    if (float.Parse(stAngleS) < float.Parse(stAngleE))
                    {
                        // E.g. start 30 and end 75 give m = 4. The chords drawn are 30–40, 40–50,
                        // 50–60 and 60–70, then a final chord from 70 to 75.
                        m = (int)((float.Parse(stAngleE) - float.Parse(stAngleS)) / 10.0f);
                        // m == 0 means the sweep is under 10°, and the else branch draws it as a
                        // single chord from start to end.
                        if (m != 0)
                        {
                            // The first pair draws start to start+10°, and the loop adds chords
                            // for j = 1 … m−1. After the loop j equals m, so the last pair joins
                            // start+10m° to the exact end angle. That final chord has zero length
                            // when the sweep is a whole multiple of 10°.
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f) + float.Parse(stYS)) * 0.01f);
                            for (j = 1; j < m; j++)
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                            }
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);

                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                        }
                        else
                        {
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                        }
                    }
                    else
                    {
                        // When end ≤ start the arc passes 0°, so the sweep is 360 − start + end.
                        // Angles beyond 360° are left for cos/sin to wrap, and equal angles give m
                        // = 36, a full circle. E.g. start 350 and end 20 give m = 3: chords
                        // 350–360, 360–370 and 370–380, then a zero-length chord at 380 ≡ 20.
                        m = (int)((360.0f - float.Parse(stAngleS) + float.Parse(stAngleE)) / 10.0f);//20130718頂点数を変更
                        if (m != 0)
                        {
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f) + float.Parse(stYS)) * 0.01f);
                            for (j = 1; j < m; j++) //20130718頂点数を変更
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                            }
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);

                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                        }
                        else
                        {
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleS) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Cos(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                (float.Parse(stRWide) * (float)Math.Sin(float.Parse(stAngleE) * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                        }
                    }
                }
                else if (XYBack[k] == "膨" || XYBack[k] == "張" || XYBack[k] == "尻" || XYBack[k] == "尾")
                {
                    // The bulge-type tail reads g centreX h centreY j R m sign followed by a
                    // newline. The sign after 'm' (stDivide) gives the direction of travel, and
                    // the radius again has any leading minus removed.
                    iNinth = PointBack[k].IndexOf('h', 1);
                    iTenth = PointBack[k].IndexOf('j', iNinth);
                    iFourteenth = PointBack[k].IndexOf('m', iTenth);
                    stXS = Mid_A(PointBack[k], 1, iNinth - 1);
                    stYS = Mid_A(PointBack[k], iNinth + 1, iTenth - iNinth - 1);
                    stRWide = Mid_A(PointBack[k], iTenth + 1, iFourteenth - iTenth - 1);
                    stDivide = Mid_A(PointBack[k], iFourteenth + 1, PointBack[k].Length - iFourteenth - 2);
                    if (0 > float.Parse(stRWide)) stRWide = Mid_A(stRWide, 1, iFourteenth - iTenth - 1);
                    // The start and end angles are derived from the record's own start and end
                    // points, taken relative to the parsed centre, using Atan2 in radians.
                    float fAngle1 = (float)Math.Atan2(DXF_Point[k, 1] - double.Parse(stYS), DXF_Point[k, 0] - double.Parse(stXS));
                    float fAngle2 = (float)Math.Atan2(DXF_Point[k, 3] - double.Parse(stYS), DXF_Point[k, 2] - double.Parse(stXS));
                    float fAngle_a1, fAngle_a2;
                    // This maps Atan2's (−180°, 180°] into (0°, 360°]. Positive angles are kept,
                    // while zero and negative ones get 360 added, so exactly 0 becomes 360 and
                    // −90° becomes 270°.
                    if (fAngle1 > 0) fAngle_a1 = fAngle1 * 180 / (float)Math.PI;
                    else fAngle_a1 = 360.0f + (fAngle1 * 180 / (float)Math.PI);
                    if (fAngle2 > 0) fAngle_a2 = fAngle2 * 180 / (float)Math.PI;
                    else fAngle_a2 = 360.0f + (fAngle2 * 180 / (float)Math.PI);
                    // There are four cases. A positive stDivide walks upward (counter-clockwise)
                    // and zero or negative walks downward. The sweep is chosen so that the walk
                    // from a1 ends at a2 in that direction.
                    if (fAngle_a1 < fAngle_a2)
                    {
                        if (float.Parse(stDivide) > 0)
                        {
                            // Upward with a1 < a2 needs no wrap, so the sweep is a2 − a1. E.g. a1
                            // = 30 and a2 = 100 give m = 7 chords of 10°, then a final chord from
                            // 100° to a2, which has zero length here.
                            m = (int)((fAngle_a2 - fAngle_a1) / 10.0f);//20130718頂点数を変更
                            if (m != 0)
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f) + float.Parse(stYS)) * 0.01f);
                                for (j = 1; j < m; j++) //20130718頂点数を変更
                                {
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                                }
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j)) + float.Parse(stYS)) * 0.01f);

                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                        }
                        else //stDivide <= 0
                        {
                            // Downward from a1 to a larger a2 must pass 0°, so the sweep is a1 +
                            // 360 − a2. E.g. a1 = 30 and a2 = 300 give m = 9, with chords from 30°
                            // down to −60°, the same direction as 300°.
                            m = (int)((360.0f - fAngle_a2 + fAngle_a1) / 10.0f); //20130718頂点数を変更
                            if (m != 0)
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                // Here each step subtracts 0.1745329 rad, so the polyline turns
                                // clockwise, and negative angles are left for cos/sin to handle.
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f) + float.Parse(stYS)) * 0.01f);
                                for (j = 1; j < m; j++) //20130718頂点数を変更
                                {
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                                }
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stYS)) * 0.01f);

                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                        }
                    }
                    else//fAngle_a1 >= fAngle_a2
                    {
                        if (float.Parse(stDivide) > 0)
                        {
                            // Upward with a1 ≥ a2 wraps past 360°, so the sweep is 360 − a1 + a2.
                            // Equal angles give m = 36, a full circle.
                            m = (int)((360.0f - fAngle_a1 + fAngle_a2) / 10.0f); //20130718頂点数を変更
                            if (m != 0)
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f) + float.Parse(stYS)) * 0.01f);
                                for (j = 1; j < m; j++) //20130718頂点数を変更
                                {
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                                }
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f + 0.1745329f * j) + float.Parse(stYS)) * 0.01f);

                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                        }
                        else //stDivide <= 0
                        {
                            // Downward with a1 ≥ a2 needs no wrap, so the sweep is a1 − a2. Equal
                            // angles give m = 0, and the else branch then emits a zero-length
                            // segment.
                            m = (int)((fAngle_a1 - fAngle_a2) / 10.0f);
                            if (m != 0)
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f) + float.Parse(stYS)) * 0.01f);
                                for (j = 1; j < m; j++) //20130718頂点数を変更
                                {
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stXS)) * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stYS)) * 0.01f);
                                    GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                        (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * (j + 1)) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                        (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * (j + 1)) + float.Parse(stYS)) * 0.01f);
                                }
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stXS)) * 0.01f, //20130718頂点数を変更
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f - 0.1745329f * j) + float.Parse(stYS)) * 0.01f);

                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a1 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a1 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                                GL.Vertex3(DXF_XY[k, 0] * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Cos(fAngle_a2 * 3.14159f / 180f) + float.Parse(stXS)) * 0.01f,
                                    (float.Parse(stRWide) * (float)Math.Sin(fAngle_a2 * 3.14159f / 180f) + float.Parse(stYS)) * 0.01f);
                            }
                        }
                    }
                }
                k++;
            }
            // This closes the single Lines batch opened before the loop. Records whose type code
            // matches no branch add no vertices.
            GL.End();
        }

        /// <summary>
        /// 文字列の指定の文字から、指定の文字数までを返す
        /// </summary>
        /// <param name="stTarget">対象とする文字列</param>
        /// <param name="iStart">開始位置</param>
        /// <param name="iLength">抜き出す文字列</param>
        /// <returns>抜き出された文字</returns>
        private string Mid_A(string stTarget, int iStart, int iLength)
        {
            // Mid_A clamps instead of throwing when the range runs past the end. A start at or
            // past the end yields an empty string, and a length that reaches or overruns the end
            // returns the rest. E.g. Mid_A("abcdef", 2, 10) returns "cdef" and Mid_A("abc", 5, 1)
            // returns "". A negative start or length still makes Substring throw
            // ArgumentOutOfRangeException, and a null target throws NullReferenceException.
            if (iStart < stTarget.Length)
            {
                if ((iStart + iLength) < stTarget.Length)
                    return stTarget.Substring(iStart, iLength);
                else
                    return stTarget.Substring(iStart);
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// numerical_check_DXF
        /// </summary>
        /// <param name="count_i"></param>
        /// <param name="numerical"></param>
        /// <returns></returns>
        private string numerical_check_DXF(int count_i, string numerical)
        {
            int int_pos = 0;
            // Values within 0.00001 of zero collapse to "0" whatever count_i is. float.Parse
            // throws FormatException on non-numeric text and reads it using the current culture.
            if (Math.Abs(float.Parse(numerical)) <= 0.00001) return numerical = "0";
            int int_length = numerical.Length;
            // int_pos is −1 for a whole number such as "12". That case gains a trailing '.'
            // ("12.") only when count_i is 1 and is otherwise returned unchanged.
            int_pos = numerical.IndexOf('.', 0);
            // int_length − int_pos is the digit count after the '.' plus one. The value is
            // reformatted with the same number of decimals, capped at 5. E.g. "1.234567" gives a
            // difference of 7, so f5 produces "1.23457", while "2.50" gives 3, so f2 keeps "2.50".
            // A trailing '.' gives a difference of 1, matches no branch and is kept.
            if (int_pos > 0)
            {
                if (int_length - int_pos >= 6)
                    numerical = String.Format("{0:f5}", float.Parse(numerical));
                else if (int_length - int_pos == 5)
                    numerical = String.Format("{0:f4}", float.Parse(numerical));
                else if (int_length - int_pos == 4)
                    numerical = String.Format("{0:f3}", float.Parse(numerical));
                else if (int_length - int_pos == 3)
                    numerical = String.Format("{0:f2}", float.Parse(numerical));
                else if (int_length - int_pos == 2)
                    numerical = String.Format("{0:f1}", float.Parse(numerical));
            }
            else if (count_i == 1)
                numerical += ".";
            return numerical;
        }

        /// <summary>
        /// CENTER_XY_DXFPOLYLINE
        /// </summary>
        /// <param name="xs"></param>
        /// <param name="ys"></param>
        /// <param name="xe"></param>
        /// <param name="ye"></param>
        /// <param name="b"></param>
        /// <param name="lngValCX"></param>
        /// <param name="lngValCY"></param>
        /// <param name="lngValR"></param>
        private void CENTER_XY_DXFPOLYLINE(float xs, float ys, float xe, float ye, float b,
            ref float lngValCX, ref float lngValCY, ref float lngValR)
        {
            float dAngle = 0, L = 0, iP = 0;
            // L is the chord length between the start and end points.
            L = (float)Math.Sqrt((float)Math.Pow((double)(xe - xs), 2) + (float)Math.Pow((double)(ye - ys), 2));
            // A DXF bulge is the tangent of a quarter of the arc's included angle, so 4·atan(b)
            // recovers that angle in radians, with the same sign as b.
            dAngle = 4 * (float)Math.Atan(b);
            // iP = cot(θ/2) is the distance from the chord midpoint to the centre, measured in
            // half-chord units.
            iP = 1 / (float)Math.Tan(dAngle / 2);
            // R = L / (2·sin(θ/2)) takes its sign from b, so a negative bulge gives a negative
            // radius. b = 0 divides by sin(0) and yields a non-finite radius.
            lngValR = 0.5f * L / (float)Math.Sin(dAngle / 2);
            // The centre is the chord midpoint plus iP/2 times the chord vector rotated 90°
            // counter-clockwise, (−dy, dx). E.g. (0,0)→(1,0) with b ≈ 0.41421 (θ = 90°) gives iP =
            // 1, R ≈ 0.7071 and centre (0.5, 0.5). b = 1 gives a semicircle with its centre at the
            // midpoint and R = L/2.
            lngValCX = 0.5f * (xs + xe - iP * (ye - ys));
            lngValCY = 0.5f * (ys + ye + iP * (xe - xs));
        }

        /// <summary>
        /// メニュー [DXF VIEW]>[DXF 作成]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dXFファイル作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opacity 1 makes form3 fully opaque whatever value it last had. Every click shows it,
            // brings it to the front and switches it to the tab at index 6, including when it is
            // already open.
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 6;
        }

        /// <summary>
        /// ボタン [F2PlayButton]+[Shift]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F2QuickPlayButton_Click(object sender, EventArgs e)
        {
            // The only difference between this handler and the Control+Shift one is the iQuick
            // value: 10 here, 100 there.
            iQuick = 10;//20210414
            // All four play buttons are hidden and the stop label is shown before the timer is
            // enabled. The buttons stay hidden until something sets them visible again.
            F2PlayButton.Visible = false;
            F2PlayBackButton.Visible = false;
            F2QuickPlayButton.Visible = false;
            F2QQuickPlayButton.Visible = false;
            F2StopLabel.Visible = true;
            F2timer.Enabled = true;
        }

        /// <summary>
        /// ボタン [F2PlayButton]+[Control]+[Shift]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F2QQuickPlayButton_Click(object sender, EventArgs e)
        {
            // This runs the same sequence as F2QuickPlayButton_Click, with iQuick set to 100
            // instead of 10.
            iQuick = 100;//20210414
            F2PlayButton.Visible = false;
            F2PlayBackButton.Visible = false;
            F2QuickPlayButton.Visible = false;
            F2QQuickPlayButton.Visible = false;
            F2StopLabel.Visible = true;
            F2timer.Enabled = true;
        }
    }
}
