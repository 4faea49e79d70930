/*
 * Parses the newline-separated shape records in Dxf_XYZ_text into per-record arrays, then draws
 * all of them in one GL.Lines batch in a single grey picked from the background setting. Each
 * record starts with a one-character shape kind, followed by six letter-delimited numbers: start
 * X, start Y, start Z, end X, end Y, end Z. The rest of the record, from the 'g' marker on, is
 * kept as text and parsed again only for circle, arc and bulge kinds. Straight kinds become one
 * segment each. Curved kinds are broken into chords of 10 degrees plus one closing chord. Every
 * coordinate is scaled by 0.01 before it reaches OpenGL.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Reads DXF_IntGyouCnt records from Dxf_XYZ_text, so the text must hold at least that many
        /// newline-terminated records. Any field that is not a number makes float.Parse throw out
        /// of the method.
        /// </summary>
        private void PlotData_DXF_G17()
        {
            // With no records, nothing is parsed and no GL.Begin is issued.
            if (DXF_IntGyouCnt == 0) return;

            int I, J, I_Memori;
            string str2;

            // P is the index where the current record starts. After each record it moves to just
            // past that record's newline.
            int P = 0;
            int U, StartShape = 0, EndShape = 0, Comma1 = 0, Comma2 = 0, Comma3 = 0, Comma4 = 0;
            int Comma5 = 0, Comma6 = 0, Comma7 = 0;

            // These hold text fields cut from TextBuffer. They are parsed with float.Parse each
            // time they are used, rather than once.
            string CenterX, CenterY, SqLength, SqRadius, StartAngle, FinishAngle, Len_a;

            //データを格納する配列を宣言
            string[] Shape = new string[DXF_IntGyouCnt];//図形描画状態
            string[] TextData = new string[DXF_IntGyouCnt];//座標値
            // Columns 0 and 1 hold the start X and Y, and columns 2 and 3 hold the end X and Y.
            float[,] XPoint = new float[DXF_IntGyouCnt, 4];//XY始終端座標値
            // Column 0 holds the start Z and column 1 the end Z. Curved shapes use only column 0,
            // so they are drawn flat at the start Z.
            float[,] YPoint = new float[DXF_IntGyouCnt, 2];//Z始終端座標値
            string[] TextBuffer = new string[DXF_IntGyouCnt];//座標値一時ワーク
            string[] WorkBuffer = new string[DXF_IntGyouCnt];//描画状態+座標値一時ワーク

            //ストック用のデータを分解してバッファー格納
            I_Memori = 0;
            // Each pass consumes exactly one record and fills row I_Memori of every array.
            while (DXF_IntGyouCnt > I_Memori)
            {
                str2 = Mid_A(Dxf_XYZ_text, P, 1);
                // The markers are found in sequence, each search starting from the previous
                // marker. Each number lies strictly between two markers. For example, in
                // "Xa1b2c3d4e5f6g...\n" the start X is "1", between 'a' and 'b'.
                StartShape = Dxf_XYZ_text.IndexOf("a", P);
                Comma1 = Dxf_XYZ_text.IndexOf("b", StartShape);
                Comma2 = Dxf_XYZ_text.IndexOf("c", Comma1);
                Comma3 = Dxf_XYZ_text.IndexOf("d", Comma2);
                Comma4 = Dxf_XYZ_text.IndexOf("e", Comma3);
                Comma5 = Dxf_XYZ_text.IndexOf("f", Comma4);
                Comma6 = Dxf_XYZ_text.IndexOf("g", Comma5);
                // The newline is searched from the 'f' marker, so it must come after the 'g'
                // marker for TextBuffer to come out right.
                EndShape = Dxf_XYZ_text.IndexOf("\n", Comma5);
                // The character at P, just before the 'a' marker, is the shape kind that the
                // drawing loop tests against.
                Shape[I_Memori] = Mid_A(Dxf_XYZ_text, P, 1);
                // Mid_A is called here with a start index and a length. The length Comma1 -
                // StartShape - 1 takes exactly the characters between the two markers.
                XPoint[I_Memori, 0] = float.Parse(Mid_A(Dxf_XYZ_text, StartShape + 1, Comma1 - StartShape - 1));
                XPoint[I_Memori, 1] = float.Parse(Mid_A(Dxf_XYZ_text, Comma1 + 1, Comma2 - Comma1 - 1));
                YPoint[I_Memori, 0] = float.Parse(Mid_A(Dxf_XYZ_text, Comma2 + 1, Comma3 - Comma2 - 1));
                XPoint[I_Memori, 2] = float.Parse(Mid_A(Dxf_XYZ_text, Comma3 + 1, Comma4 - Comma3 - 1));
                XPoint[I_Memori, 3] = float.Parse(Mid_A(Dxf_XYZ_text, Comma4 + 1, Comma5 - Comma4 - 1));
                YPoint[I_Memori, 1] = float.Parse(Mid_A(Dxf_XYZ_text, Comma5 + 1, Comma6 - Comma5 - 1));
                // TextBuffer keeps the record from the 'g' marker through the newline. So index 0
                // is 'g' and the last character is '\n', which the curved-shape parsers below rely
                // on.
                TextBuffer[I_Memori] = Mid_A(Dxf_XYZ_text, Comma6, EndShape - Comma6 + 1);
                WorkBuffer[I_Memori] = Mid_A(Dxf_XYZ_text, P, EndShape - Comma6 + 1);
                // Moves P past the newline so that the next search for 'a' starts inside the next
                // record.
                P = EndShape + 1;
                I_Memori = I_Memori + 1;
            }

            // The width and the colour set here apply to every segment drawn in this batch.
            GL.LineWidth(1.0f);

            // In Lines mode OpenGL takes vertices two at a time, so every segment below issues
            // exactly two Vertex3 calls.
            GL.Begin(BeginMode.Lines);

            // Background setting 0, 1 or 2 selects a grey of 0.8, 0.9 or 1.0. Any other value
            // gives 0.5.
            if (Properties.Settings.Default.D_F2BackColor == 0)
                GL.Color3(0.8, 0.8, 0.8);
            else if (Properties.Settings.Default.D_F2BackColor == 1)
                GL.Color3(0.9, 0.9, 0.9);
            else if (Properties.Settings.Default.D_F2BackColor == 2)
                GL.Color3(1.0, 1.0, 1.0);
            else
                GL.Color3(0.5, 0.5, 0.5);

            for (I = 0; I < DXF_IntGyouCnt; I++)
            {
                // These five kinds are drawn as a single straight segment from the start point to
                // the end point, each with its own Z.
                if (Shape[I] == "線" || Shape[I] == "連" || Shape[I] == "続" || Shape[I] == "閉" || Shape[I] == "開")
                {
                    // The 0.01 factor scales the stored coordinates down for display. For example,
                    // a stored X of 1500 is sent as 15.
                    GL.Vertex3(XPoint[I, 0] * 0.01f, XPoint[I, 1] * 0.01f, YPoint[I, 0] * 0.01f);
                    GL.Vertex3(XPoint[I, 2] * 0.01f, XPoint[I, 3] * 0.01f, YPoint[I, 1] * 0.01f);
                }
                else if (Shape[I] == "円")
                {
                    // TextBuffer fields for this kind are: center X between 'g' and 'h', center Y
                    // between 'h' and 'i', an unused length between 'i' and 'j', and the radius
                    // from 'j' to just before the newline.
                    Comma1 = TextBuffer[I].IndexOf('h', 1);
                    Comma2 = TextBuffer[I].IndexOf('i', Comma1);
                    Comma3 = TextBuffer[I].IndexOf('j', Comma2);
                    CenterX = Mid_A(TextBuffer[I], 1, Comma1 - 1);
                    CenterY = Mid_A(TextBuffer[I], Comma1 + 1, Comma2 - Comma1 - 1);
                    SqLength = Mid_A(TextBuffer[I], Comma2 + 1, Comma3 - Comma2 - 1);
                    // The length TextBuffer[I].Length - Comma3 - 2 stops one character short of
                    // the end, which leaves out the trailing '\n'.
                    SqRadius = Mid_A(TextBuffer[I], Comma3 + 1, TextBuffer[I].Length  - Comma3 - 2);
                    // Draws 36 chords of 0.1745329 rad (10 degrees) each, so chord J runs from
                    // J*10 to (J+1)*10 degrees and the last one ends back at 360.
                    for (J = 0; J < 36; J++)
                    {
                        // Each point is the radius times cos/sin of the angle plus the center,
                        // then scaled by 0.01. Z is the record's start Z.
                        GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                   (float.Parse(SqRadius) * (float)Math.Sin(0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                   (YPoint[I, 0] * 0.01f));
                        GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                   (float.Parse(SqRadius) * (float)Math.Sin(0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                   (YPoint[I, 0] * 0.01f));
                    }
                }
                else if (Shape[I] == "弧")
                {
                    // Arc fields in TextBuffer are: center X, center Y, an unused length, the
                    // radius, then the start angle (between 'k' and 'l') and the finish angle
                    // (from 'l' to before the newline), both in degrees.
                    Comma1 = TextBuffer[I].IndexOf('h', 1);
                    Comma2 = TextBuffer[I].IndexOf('i', Comma1);
                    Comma3 = TextBuffer[I].IndexOf('j', Comma2);
                    Comma4 = TextBuffer[I].IndexOf('k', Comma3);
                    Comma5 = TextBuffer[I].IndexOf('l', Comma4);
                    CenterX = Mid_A(TextBuffer[I], 1, Comma1 - 1);
                    CenterY = Mid_A(TextBuffer[I], Comma1 + 1, Comma2 - Comma1 - 1);
                    SqLength = Mid_A(TextBuffer[I], Comma2 + 1, Comma3 - Comma2 - 1);
                    SqRadius = Mid_A(TextBuffer[I], Comma3 + 1, Comma4 - Comma3 - 1);
                    StartAngle = Mid_A(TextBuffer[I], Comma4 + 1, Comma5 - Comma4 - 1);
                    FinishAngle = Mid_A(TextBuffer[I], Comma5 + 1, TextBuffer[I].Length  - Comma5 - 2);
                    // A negative radius has its first character dropped, so the magnitude is used.
                    // The sign plays no part in the direction of this kind.
                    if (float.Parse(SqRadius) < 0) SqRadius = Mid_A(SqRadius, 1, Comma4 - Comma3 - 1);
                    // When the start angle is below the finish angle, the arc runs directly upward
                    // in angle. Otherwise it wraps through 360 degrees.
                    if (float.Parse(StartAngle) < float.Parse(FinishAngle))
                    {
                        // U counts whole 10-degree steps in the span. For example, start 30 and
                        // finish 95 give a span of 65 and U = 6.
                        U = (int)((float.Parse(FinishAngle) - float.Parse(StartAngle)) / 10);
                        // A span under 10 degrees gives U = 0, and the else branch draws a single
                        // chord from start to finish.
                        if (U != 0)
                        {
                            // The first chord covers start to start+10 degrees. Angles are
                            // converted with 3.14159/180, while steps use 0.1745329 rad.
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            // The loop draws chords from start+10J to start+10(J+1) for J = 1 to
                            // U-1. With start 30 and U = 6, these run 40-50 up to 80-90.
                            for (J = 1; J < U; J++)
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            // After the loop J equals U (or 1 when U is 1), so this chord runs
                            // from start+10U degrees to the exact finish angle. With the example
                            // above, that is 90 to 95.
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                        }
                        else
                        {
                            // Span below 10 degrees: one chord from the start angle straight to
                            // the finish angle.
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                        }
                    }
                    else
                    {
                        // The wrapped span is 360 - start + finish. For example, start 350 and
                        // finish 20 give 30 and U = 3. Equal angles give a full 360 and U = 36.
                        // Angles past 360 are passed to cos/sin unchanged.
                        U = (int)((360 - float.Parse(StartAngle) + float.Parse(FinishAngle)) / 10);
                        if (U != 0)
                        {
                            // Same chord pattern as the direct case: first step, loop for J = 1 to
                            // U-1, then a closing chord from start+10U to the finish.
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            for (J = 1; J < U; J++)
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                        }
                        else
                        {
                            // Wrapped span below 10 degrees: one chord from start to finish.
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(StartAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                            GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                    (float.Parse(SqRadius) * (float)Math.Sin(float.Parse(FinishAngle) * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                    (YPoint[I, 0] * 0.01f));
                        }
                    }
                }
                else if (Shape[I] == "膨" || Shape[I] == "張" || Shape[I] == "尻" || Shape[I] == "尾")
                {
                    // Bulge fields in TextBuffer are: center X between 'g' and 'h', center Y
                    // between 'h' and 'j', the radius between 'j' and 'm', and Len_a from 'm' to
                    // before the newline. Any 'i' field is skipped because it falls inside the
                    // center Y slice.
                    Comma1 = TextBuffer[I].IndexOf('h', 1);
                    Comma3 = TextBuffer[I].IndexOf('j', Comma1);
                    Comma7 = TextBuffer[I].IndexOf('m', Comma3);
                    CenterX = Mid_A(TextBuffer[I], 1, Comma1 - 1);
                    CenterY = Mid_A(TextBuffer[I], Comma1 + 1, Comma3 - Comma1 - 1);
                    SqRadius = Mid_A(TextBuffer[I], Comma3 + 1, Comma7 - Comma3 - 1);
                    Len_a = Mid_A(TextBuffer[I], Comma7 + 1, TextBuffer[I].Length  - Comma7 - 2);
                    // As with arcs, a negative radius loses its first character, so only its
                    // magnitude is used.
                    if (float.Parse(SqRadius) < 0) SqRadius = Mid_A(SqRadius, 1, Comma7 - Comma3 - 1);
                    // The start and finish angles come from the record's start and end points
                    // relative to the center, not from stored angles. Atan2 returns radians in the
                    // range -pi to pi.
                    var StartRad = (float)Math.Atan2(XPoint[I, 1] - double.Parse(CenterY), XPoint[I, 0] - double.Parse(CenterX));
                    var FinishRad = (float)Math.Atan2(XPoint[I, 3] - double.Parse(CenterY), XPoint[I, 2] - double.Parse(CenterX));
                    float StAngle, FiAngle;
                    // Converts to degrees in the range 0 to 360. A negative result gets 360 added,
                    // for example -90 becomes 270. An angle of exactly 0 falls to the else branch
                    // and becomes 360.
                    if (StartRad > 0) StAngle = StartRad * 180 / 3.1415927f; else StAngle = 360 + StartRad * 180 / 3.1415927f;
                    if (FinishRad > 0) FiAngle = FinishRad * 180 / 3.1415927f; else FiAngle = 360 + FinishRad * 180 / 3.1415927f;
                    // The direction is chosen by the sign of Len_a. Positive means increasing
                    // angle and zero or negative means decreasing angle. The comparison of the two
                    // angles then decides whether that direction crosses 360.
                    if (StAngle < FiAngle)
                    {
                        // Increasing angle with start below finish needs no wrap. The span is
                        // finish - start.
                        if (float.Parse(Len_a) > 0)
                        {
                            // For example, start 30 and finish 85 give a span of 55 and U = 5.
                            // Chords are drawn up to 80, then a closing chord from 80 to 85.
                            U = (int)((FiAngle - StAngle) / 10);
                            if (U != 0)
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                for (J = 1; J < U; J++)
                                {
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                }
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            else
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                        }
                        else
                        {
                            // Decreasing angle from a start below the finish must pass through 0.
                            // The span is 360 - finish + start. For example, start 30 and finish
                            // 85 give 305 and U = 30.
                            U = (int)((360 - FiAngle + StAngle) / 10);
                            if (U != 0)
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                // Steps subtract 0.1745329 rad, so chords walk downward. In the
                                // example they reach 30 - 300 = -270 degrees, which is 90, and the
                                // closing chord runs from there to 85.
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                // The loop and the closing chord mirror the increasing case, with
                                // negative steps. J again equals U after the loop.
                                for (J = 1; J < U; J++)
                                {
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                }
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            else
                            {
                                // Span under 10 degrees: one chord from start to finish.
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                        }
                    }
                    else
                    {
                        // Start at or above the finish: increasing angle must wrap past 360, while
                        // decreasing angle reaches the finish directly.
                        if (float.Parse(Len_a) > 0)
                        {
                            // Increasing with a wrap: the span is 360 - start + finish. For
                            // example, start 300 and finish 40 give 100 and U = 10.
                            U = (int)((360 - StAngle + FiAngle) / 10);
                            if (U != 0)
                            {
                                // Chords go up from the start in 10-degree steps past 360. The
                                // closing chord joins start+10U to the finish angle, which cos/sin
                                // treat as the same point modulo 360.
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                for (J = 1; J < U; J++)
                                {
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                }
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f + 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            else
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                        }
                        else
                        {
                            // Decreasing without a wrap: the span is start - finish. For example,
                            // start 200 and finish 45 give 155 and U = 15.
                            U = (int)((StAngle - FiAngle) / 10);
                            if (U != 0)
                            {
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                // Chords step downward from the start by 10 degrees. The closing
                                // chord runs from start-10U to the finish, which is 50 to 45 in
                                // the example.
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                for (J = 1; J < U; J++)
                                {
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                    GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * (J + 1)) + float.Parse(CenterX)) * 0.01f,
                                            (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * (J + 1)) + float.Parse(CenterY)) * 0.01f,
                                            (YPoint[I, 0] * 0.01f));
                                }
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f - 0.1745329f * J) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                            else
                            {
                                // Span under 10 degrees in the decreasing case: one direct chord.
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(StAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(StAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                                GL.Vertex3((float.Parse(SqRadius) * (float)Math.Cos(FiAngle * 3.14159f / 180f) + float.Parse(CenterX)) * 0.01f,
                                        (float.Parse(SqRadius) * (float)Math.Sin(FiAngle * 3.14159f / 180f) + float.Parse(CenterY)) * 0.01f,
                                        (YPoint[I, 0] * 0.01f));
                            }
                        }
                    }
                }
            }
            // Closes the single Lines batch that was opened before the loop. Every record's
            // segments are sent within this one Begin/End pair.
            GL.End();
        }
    }
}
