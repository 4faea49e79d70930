/*
 * Reads NC blocks stored as text in the settings and draws them as OpenGL lines: the programmed
 * path on the lower plane zLow, a taper contour on the upper plane zUp joined to it by connecting
 * lines, and a radius-compensated path. It then marks the current points, thickens the last block
 * and draws a circle of the offset radius. NCplot walks the blocks in order and rebuilds GDO as it
 * goes. Locals such as CL and the *Pre values carry state between blocks. Each offset corner is
 * settled only when the next block arrives, so offset paths are drawn one block late.
 */
using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;

namespace NCx2N
{

    public partial class Form2 : Form
    {

        #region NCplot 
        /// <summary>
        /// Draws every block from 0 to index_Now - 1 and leaves the extents in MaxV and MinV. The
        /// final position is left in PtPnow and the offset radius in OffsetDiameter. All drawing is
        /// issued between GL.Begin and GL.End pairs, so a current OpenGL context is needed. Values
        /// are read from the form3 text boxes and the settings with int.Parse and float.Parse.
        /// Apart from the tool length, nothing catches a parse failure, so one malformed box or
        /// line stops the plot where it fails.
        /// </summary>
        public void NCplot()
        {
            // MaxV and MinV start at the origin and are only ever widened, so the extents reported
            // after a plot always include (0, 0) as well as the path.
            MaxV = new Form2.XYZp(0, 0, 0);
            MinV = new Form2.XYZp(0, 0, 0);
            PtPnow = new Form2.XYZp(0, 0, 0);

            // GDO is reallocated on every call with D_NCPpreNum slots. Only the first index_Now
            // entries are filled below, so the later slots stay null.
            GDO = new Form2.NCPlotAnalysis[Properties.Settings.Default.D_NCPpreNum];
            String[] tLine3 = new String[Properties.Settings.Default.D_NCPpreNum];
            String[] tmpData = new String[13];

            // CL is where the current block starts. It takes the value of PtPnow at the end of
            // every processed block. Until a G92 block or the first X and Y values set it, it
            // stays at the origin.
            Form2.XYZp CL = new Form2.XYZp(0, 0, 0);         // 直前の位置
            // Together with CL this point rebuilds the previous programmed segment, so that its
            // offset copy can be intersected with the offset of the current block.
            Form2.XYZp G41prev = new Form2.XYZp(0, 0, 0);    // 工具径補正 前のブロックの始点
            Form2.XYZp Tprev = new Form2.XYZp(0, 0, 0);      // テーパ 前のブロックの始点
            // G41start and G41now are the two ends of the compensated piece drawn for the previous
            // block. After drawing, G41now becomes the next G41start, which chains the offset
            // path.
            Form2.XYZp G41start = new Form2.XYZp(0, 0, 0);
            Form2.XYZp G41now = new Form2.XYZp(0, 0, 0);
            // Taper counterparts of G41start and G41now, drawn at zUp. Tnext is used only when the
            // taper side flips: there the old contour ends at Tnow, and the new one starts at
            // Tnext.
            Form2.XYZp Tstart = new Form2.XYZp(0, 0, 0);
            Form2.XYZp Tnow = new Form2.XYZp(0, 0, 0);
            Form2.XYZp Tnext = new Form2.XYZp(0, 0, 0);
            // Pa and Pb hold the two candidate points where an offset circle meets an offset line
            // or another offset circle. Pfoot is the foot of the perpendicular from a circle
            // centre to a line.
            Form2.XYp Pa = new Form2.XYp(0, 0);
            Form2.XYp Pb = new Form2.XYp(0, 0);
            Form2.XYp Pfoot = new Form2.XYp(0, 0);

            // nArc counts whole 10-degree steps of the current arc, and angS, angE and angD hold
            // its start, end and per-step values. Line blocks do not reset them, so after a line
            // they still describe the most recent arc. They are copied into the *Pre variables at
            // the end of each processed block.
            int nArc = 0;
            int n;
            int nArcPre = 0;
            float angS = 0, angE = 0;
            // angD starts with the clockwise step value. An arc whose start and end angles match
            // gets nArc = 36 but does not set angD, so it turns in whatever direction the previous
            // arc left.
            float angD = PIs180I_10;
            float angSPre = 0, angEPre = 0, angDPre = 0;

            // The array allocated a few lines above is replaced here by the result of Split. The
            // text therefore decides the number of lines, and index_Now must not exceed it.
            tLine3 = Properties.Settings.Default.D_NCPpreText.Split(new char[] { '\n' });
            // G41on and Ton become true only when a block with a real straight move arrives in the
            // mode, because only then is there a previous segment to offset.
            Boolean G41on = false;
            Boolean Ton = false;
            float G41R = 0;
            float TofsPre = 0, Tofs = 0;
            float TR = 0;
            // Side signs multiply the left normal (-dy, dx) of the travel direction: +1 offsets to
            // the left of travel, -1 to the right. The *Pre copies keep the sign the previous
            // block used, so that the previous segment is rebuilt on its own side.
            float G41side = 1f, G41sidePre = 1f;
            // arcDir is +1 when g0 is 2 or lower and -1 otherwise. The offset radius of an arc is
            // r + side * arcDir * offset. For example, r = 5 and offset 0.1 give 5.1 for a g0 2
            // arc with side +1, and 4.9 for a g0 3 arc.
            float arcDir = 1f, arcDirPre = 1f;
            float Tside = 1f, TsidePre = 1f;
            float ofx, ofy, cornerAng;
            // cornerExt is non-zero after a sharp outside corner has been extended. The drawing
            // step then routes through the end of the previous offset line, PLpre.ex, before it
            // goes to the new point. The taper and compensation passes share it, and each clears
            // it after drawing.
            float cornerExt = 0;
            // Offset copies of the previous and current straight segments: sx/sy is the start and
            // ex/ey the end. The taper and compensation passes both overwrite them within one
            // block.
            Form2.LPoint PLpre = new Form2.LPoint(0, 0, 0, 0);
            Form2.LPoint PLnow = new Form2.LPoint(0, 0, 0, 0);
            float Lseg = 0;
            float dist, angC, angH;
            // preG40 starts at 40, so the first block is not taken as the cancel block of a
            // compensation that never began.
            int preG0 = 0;
            int preG40 = 40;
            int preG50 = 0;
            Form2.XYZp arcMax = new Form2.XYZp(0, 0, 0);
            Form2.XYZp arcMin = new Form2.XYZp(0, 0, 0);
            // originH stays -1 until the first block with a positive g54 fixes the reference
            // coordinate system. lastH remembers the last other system seen.
            int originH = -1;
            int lastH = -1;
            Form2.XYZp originP = new Form2.XYZp(0, 0, 0);
            // zLow and zUp are the drawing heights of the lower and upper planes, parsed from the
            // settings. Equal values switch the taper pass off.
            float zLow = float.Parse(Properties.Settings.Default.D_F3_BoxZ1);
            float zUp = float.Parse(Properties.Settings.Default.D_F3_BoxZ5);
            // While these stay true, the first X and the first Y values seen are copied into CL.
            // This keeps the first move from being drawn from the origin.
            Boolean firstX = true;
            Boolean firstY = true;
            // A g0 4 block during an active taper or compensation sets its flag. The following
            // cancel then ends the mode without drawing an exit segment and clears the flag.
            Boolean G41dwell = false;
            Boolean Tdwell = false;
            // Set when a compensated arc ends where it began. On the next pass the drawing of that
            // arc is forced to a full 36 steps.
            Boolean fullCircle = false;
            // Tdrawn becomes true once any taper block has been handled. After the loop it decides
            // whether the upper-plane marker at Tnow is drawn.
            Boolean Tdrawn = false;
            // Tfirst is reset after each g17 17 block. The upper-plane-only branch therefore takes
            // CL as its start point once per run of such blocks.
            Boolean Tfirst = true;
            // lastArc, lastStart and lastEnd are copied from each block with a g0 below 4. After
            // the loop they let the final block be redrawn with a thicker line.
            Form2.XYZR lastArc = new Form2.XYZR(0, 0, 0, 0);
            Form2.XYZp lastEnd = new Form2.XYZp(0, 0, 0);
            Form2.XYZp lastStart = new Form2.XYZp(0, 0, 0);
            float toolHalfL;
            try
            {
                // Half the tool length sets how far the vertical line through the wire circle
                // reaches above and below zLow. For example, 120 in the box gives 60. Text that
                // does not parse falls back to 50.
                toolHalfL = float.Parse(form3.F3_TB_ToolL.Text) * 0.5f;
            }
            catch
            {
                toolHalfL = 50f;
            }

            // index_Now must not exceed either the array size or the number of text lines, or the
            // indexing throws.
            for (int i = 0; i < index_Now; i++)
            {
                // Fields are split on single spaces. A doubled space produces an empty field that
                // the Parse calls below reject, and any line with fewer than 13 fields throws on
                // indexing.
                tmpData = tLine3[i].Split(new Char[] { ' ' });
                // The 13 fields are parsed into ints and floats in a fixed order. The stored
                // record is the one later blocks read through GDO[i - 1], including any edits made
                // to it below.
                GDO[i] = new Form2.NCPlotAnalysis(int.Parse(tmpData[0]), int.Parse(tmpData[1]), int.Parse(tmpData[2]),
                    float.Parse(tmpData[3]), float.Parse(tmpData[4]), float.Parse(tmpData[5]), float.Parse(tmpData[6]), float.Parse(tmpData[7]),
                    int.Parse(tmpData[8]), int.Parse(tmpData[9]), float.Parse(tmpData[10]), int.Parse(tmpData[11]), int.Parse(tmpData[12]));

                // A g0 92 block only sets CL and marks both axes as known. It draws nothing and
                // does not update the carried state, so the next block still compares against the
                // block before it.
                if (GDO[i].g0 == 92)
                {
                    #region 座標系設定
                    CL.x = GDO[i].x;
                    CL.y = GDO[i].y;
                    firstX = false;
                    firstY = false;
                    #endregion
                }
                else if (GDO[i].g0 >= 400)
                {
                    // The code is reduced by 400 and nothing is drawn. CL and all carried values
                    // keep their previous state. The next block reads the reduced code through
                    // GDO[i - 1].
                    GDO[i].g0 = GDO[i].g0 - 400;
                }
                else if (GDO[i].g0 != 4 || G41on || Ton)
                {
                    // OffsetNum records the d value of the block as it was read.
                    OffsetNum = GDO[i].d;

                    // A g17 25 block skips the offset lookup and the coordinate update, so PtPnow
                    // keeps the previous block's position. The upper-plane branch below relies on
                    // this.
                    if (GDO[i].g17 != 25)
                    {
                        #region オフセット量
                        // A d from 1 to 10 is matched against the ten name boxes, and no match
                        // falls back to the value of entry 01. A d above 10 is read directly as
                        // thousandths: d = 125 gives 0.125. Any other d gives 0, and the
                        // compensated path then runs on the programmed one.
                        if (GDO[i].d > 0 && GDO[i].d <= 10)
                        {
                            // The ten name boxes are tried in order and the first match wins.
                            // Every box up to the matching one is parsed with int.Parse, so a
                            // non-numeric name box throws for any d from 1 to 10.
                            if (GDO[i].d == int.Parse(form3.F3_TB_ODname01.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD01A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname02.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD02A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname03.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD03A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname04.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD04A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname05.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD05A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname06.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD06A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname07.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD07A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname08.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD08A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname09.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD09A.Text);
                            else if (GDO[i].d == int.Parse(form3.F3_TB_ODname10.Text)) OffsetDiameter = float.Parse(form3.F3_TB_OD10A.Text);
                            else OffsetDiameter = float.Parse(form3.F3_TB_OD01A.Text);
                        }
                        else if (GDO[i].d > 10) OffsetDiameter = GDO[i].d * 0.001f;
                        else OffsetDiameter = 0.0f;
                        #endregion

                        #region ワーク座標系
                        // The first block with a positive g54 fixes originH. originP becomes the
                        // origin from the matching box 2 to 6, or (0, 0) if none match. Every
                        // other coordinate system is later drawn relative to this origin.
                        if (originH == -1 && GDO[i].g54 > 0)
                        {
                            if (!(GDO[i].x == 0f && GDO[i].y == 0f) || GDO[i].g54 != 0)
                            {
                                originH = GDO[i].g54;
                                if (GDO[i].g54 == int.Parse(form3.F3tB_OrH2.Text))
                                { originP.x = float.Parse(form3.F3tB_OrX2.Text); originP.y = float.Parse(form3.F3tB_OrY2.Text); }
                                else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH3.Text))
                                { originP.x = float.Parse(form3.F3tB_OrX3.Text); originP.y = float.Parse(form3.F3tB_OrY3.Text); }
                                else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH4.Text))
                                { originP.x = float.Parse(form3.F3tB_OrX4.Text); originP.y = float.Parse(form3.F3tB_OrY4.Text); }
                                else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH5.Text))
                                { originP.x = float.Parse(form3.F3tB_OrX5.Text); originP.y = float.Parse(form3.F3tB_OrY5.Text); }
                                else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH6.Text))
                                { originP.x = float.Parse(form3.F3tB_OrX6.Text); originP.y = float.Parse(form3.F3tB_OrY6.Text); }
                                else { originP.x = 0f; originP.y = 0f; }
                                Properties.Settings.Default.D_OrginZ = originP.z;
                            }
                        }

                        // Blocks in the reference system, or with g54 0, use the programmed X and
                        // Y as they are. In that case the centre fields are not shifted.
                        if (originH == GDO[i].g54 || GDO[i].g54 == 0)
                        {
                            PtPnow.x = GDO[i].x;
                            PtPnow.y = GDO[i].y;
                        }
                        else if (lastH == GDO[i].g54)
                        {
                            // This block is in a system already recorded in lastH. Its point and
                            // arc centre are moved by the difference between that system's origin
                            // and originP. For example, an OrX box of 30, originP.x of 10 and X 5
                            // give 25.
                            if (GDO[i].g54 == int.Parse(form3.F3tB_OrH2.Text))
                            {
                                // X is replaced only when etc is 100 or more, and Y only when etc
                                // is 10 or 110. Otherwise that axis keeps the previous value of
                                // PtPnow. The centre offsets are applied whatever etc is.
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX2.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY2.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX2.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY2.Text) - originP.y;
                            }
                            else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH3.Text))
                            {
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX3.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY3.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX3.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY3.Text) - originP.y;
                            }
                            else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH4.Text))
                            {
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX4.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY4.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX4.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY4.Text) - originP.y;
                            }
                            else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH5.Text))
                            {
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX5.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY5.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX5.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY5.Text) - originP.y;
                            }
                            else if (GDO[i].g54 == int.Parse(form3.F3tB_OrH6.Text))
                            {
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX6.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY6.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX6.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY6.Text) - originP.y;
                            }
                            else
                            {
                                // A g54 that matches none of boxes 2 to 6 is shifted by the origin
                                // in box 1.
                                if (GDO[i].etc >= 100) PtPnow.x = GDO[i].x + float.Parse(form3.F3tB_OrX1.Text) - originP.x;
                                if (GDO[i].etc == 10 || GDO[i].etc == 110) PtPnow.y = GDO[i].y + float.Parse(form3.F3tB_OrY1.Text) - originP.y;
                                GDO[i].cx += float.Parse(form3.F3tB_OrX1.Text) - originP.x;
                                GDO[i].cy += float.Parse(form3.F3tB_OrY1.Text) - originP.y;
                            }
                            // The shifted position is written back into GDO. Later blocks that
                            // read GDO[i - 1].x or .y for corner geometry then see drawing
                            // coordinates.
                            GDO[i].x = PtPnow.x;
                            GDO[i].y = PtPnow.y;
                        }
                        else
                        {
                            // The first block in a newly seen system only records it in lastH.
                            // PtPnow is not updated, so that block adds no movement. The shift
                            // applies from the next block in the same system.
                            lastH = GDO[i].g54;
                        }

                        // The first block carrying X sets the start X of CL. Y is handled below
                        // with its own set of etc values, so the two axes can be fixed by
                        // different blocks.
                        if (firstX && GDO[i].etc >= 100)
                        {
                            CL.x = PtPnow.x;
                            firstX = false;
                        }
                        if (firstY && (GDO[i].etc >= 110 || GDO[i].etc == 11 || GDO[i].etc == 10))
                        {
                            CL.y = PtPnow.y;
                            firstY = false;
                        }
                        #endregion
                    }

                    // The width grows with the D_F2BackColor setting. A setting of 2 gives 1 + 2 *
                    // 0.5 = 2 pixels.
                    GL.LineWidth(1f + Properties.Settings.Default.D_F2BackColor * 0.5f);
                    // In Lines mode each pair of vertices is one segment, up to the GL.End after
                    // the extents check. Every branch below therefore emits vertices in pairs.
                    GL.Begin(BeginMode.Lines);

                    // A g17 17 block draws the programmed move on the lower plane. It then runs
                    // the taper pass that builds the upper contour.
                    if (GDO[i].g17 == 17)
                    {
                        #region 下面の移動
                        // Rapid and cutting straight moves differ only in colour. Both are drawn
                        // flat at zLow.
                        if (GDO[i].g0 == 0)
                        {
                            GL.Color3(G00LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                        }
                        else if (GDO[i].g0 == 1)
                        {
                            GL.Color3(G01LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                        }
                        else if (GDO[i].g0 == -1)
                        {
                            // Negative codes are drawn dashed: four pieces covering 0-10, 30-40,
                            // 60-70 and 90-100 percent of the move. These use the z of CL and
                            // PtPnow rather than zLow.
                            GL.Color3(G00LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.1f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.1f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.3f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.3f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.4f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.4f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.6f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.6f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.7f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.7f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.9f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.9f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, PtPnow.z * 0.01f);
                        }
                        else if (GDO[i].g0 == -2)
                        {
                            GL.Color3(G01LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.1f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.1f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.3f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.3f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.4f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.4f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.6f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.6f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.7f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.7f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3((CL.x + (PtPnow.x - CL.x) * 0.9f) * 0.01f, (CL.y + (PtPnow.y - CL.y) * 0.9f) * 0.01f, CL.z * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, PtPnow.z * 0.01f);
                        }
                        else if (GDO[i].g0 == 2 || GDO[i].g0 == 3)
                        {
                            GL.Color3(G01LINE);
                            // Both angles are measured around the block's centre and converted
                            // with PIs180 into degrees. A negative result is lifted by 360, so
                            // each lies in [0, 360).
                            angS = (float)Math.Atan2(CL.y - GDO[i].cy, CL.x - GDO[i].cx) * PIs180;
                            angE = (float)Math.Atan2(PtPnow.y - GDO[i].cy, PtPnow.x - GDO[i].cx) * PIs180;
                            if (angS < 0f) angS += 360f;
                            if (angE < 0f) angE += 360f;
                            // Matching angles are taken as a full circle of 36 steps. NaN angles
                            // get 9 steps. Otherwise the sweep is counted in the arc's turning
                            // direction, wrapping through 0. For g0 2, angS 30 and angE 300 give
                            // (360 - 300 + 30) / 10 = 9.
                            if (angS == angE) nArc = 36;
                            else if (float.IsNaN(angS) || float.IsNaN(angE)) nArc = 9;
                            else if (GDO[i].g0 == 2)
                            {
                                if (angS > angE) nArc = (int)((angS - angE) / 10f); else nArc = (int)((360f - angE + angS) / 10f);
                                angD = PIs180I_10;
                            }
                            else
                            {
                                if (angS < angE) nArc = (int)((angE - angS) / 10f); else nArc = (int)((360f + angE - angS) / 10f);
                                // For g0 3 the sweep runs upward from angS. angS 350 and angE 20
                                // give (360 + 20 - 350) / 10 = 3 whole steps, and angD takes the
                                // counter-clockwise step value.
                                angD = PIs180I10;
                            }
                            if (nArc != 0)
                            {
                                // Draws nArc whole steps of angD from the start angle. The pair
                                // after the loop covers the remainder up to angE that the integer
                                // division cut off.
                                for (n = 0; n < nArc; n++)
                                {
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * (n + 1)) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * (n + 1)) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                }
                                // After the loop n equals nArc, so this closing segment runs from
                                // the last whole step to the exact end angle. For a 95-degree
                                // sweep that is 9 steps plus a 5-degree piece.
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angE * PIs180I) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angE * PIs180I) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                            }
                            else
                            {
                                // A sweep under 10 degrees has no whole step and is drawn as a
                                // straight chord.
                                GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                            }
                        }
                        #endregion

                        #region テーパ(上面)
                        // The taper pass runs only when the two planes differ and the D_F3CB_Z5
                        // setting is on.
                        if (zLow != zUp && Properties.Settings.Default.D_F3CB_Z5)
                        {
                            // Besides blocks with g50 set, this also admits the first g50 0 block
                            // after a taper. That block's corner is then resolved before the taper
                            // is closed below.
                            if (GDO[i].g50 >= 1 || (GDO[i].g50 == 0 && preG50 >= 1))
                            {
                                // Tside turns -1 when g50 2 is used with the upper plane above the
                                // lower one, or g50 1 with it below. In every other case it stays
                                // +1.
                                if ((zLow < zUp && GDO[i].g50 == 2) || (zLow > zUp && GDO[i].g50 == 1)) Tside = -1f; else Tside = 1f;
                                // The upper contour is offset by height times the tangent of the
                                // taper angle, converted from degrees. A 50 height and a t of 1
                                // degree give about 0.873.
                                if (GDO[i].t != 0f) Tofs = (float)(Math.Abs(zUp - zLow) * Math.Tan(Math.Abs(GDO[i].t) * 0.017453292519943295)); else Tofs = 0f;
                                if (GDO[i].g0 <= 2) arcDir = 1f; else arcDir = -1f;
                                if (preG0 <= 2) arcDirPre = 1f; else arcDirPre = -1f;

                                // If the side sign matches the previous block, neighbouring offset
                                // pieces are joined at one corner point. If it flipped, the else
                                // branch ends one contour and starts another.
                                if (TsidePre * Tside > 0f)
                                {
                                    // A straight block with no movement is passed over. Arcs are
                                    // always handled, so a full circle that ends where it starts
                                    // is still processed.
                                    if (GDO[i].g0 > 1 || CL.x != PtPnow.x || CL.y != PtPnow.y)
                                    {
                                        if (Ton)
                                        {
                                            if (!(CL.x == PtPnow.x && CL.y == PtPnow.y) || GDO[i].g0 >= 2)
                                            {
                                                // The current block is straight. What follows
                                                // depends on whether the previous one was straight
                                                // or an arc.
                                                if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                                {
                                                    if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                                    {
                                                        #region 直線-直線
                                                        // The previous segment, Tprev to CL, is offset by
                                                        // TofsPre along its left normal times TsidePre. The
                                                        // current segment is offset by Tofs times Tside.
                                                        Lseg = (float)Math.Sqrt((CL.x - Tprev.x) * (CL.x - Tprev.x) + (CL.y - Tprev.y) * (CL.y - Tprev.y));
                                                        ofx = -1f * (CL.y - Tprev.y) * (1f / Lseg) * TofsPre;
                                                        ofy = (CL.x - Tprev.x) * (1f / Lseg) * TofsPre;
                                                        PLpre.sx = Tprev.x + ofx * TsidePre;
                                                        PLpre.sy = Tprev.y + ofy * TsidePre;
                                                        PLpre.ex = CL.x + ofx * TsidePre;
                                                        PLpre.ey = CL.y + ofy * TsidePre;
                                                        Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                        ofx = -1f * (PtPnow.y - CL.y) * (1f / Lseg) * Tofs;
                                                        ofy = (PtPnow.x - CL.x) * (1f / Lseg) * Tofs;
                                                        PLnow.sx = CL.x + ofx * Tside;
                                                        PLnow.sy = CL.y + ofy * Tside;
                                                        PLnow.ex = PtPnow.x + ofx * Tside;
                                                        PLnow.ey = PtPnow.y + ofy * Tside;
                                                        // Two vertical lines, two horizontal lines, or
                                                        // slopes within 0.001 of each other count as
                                                        // parallel. The corner is then taken as the start of
                                                        // the current offset line, which avoids dividing by
                                                        // a near-zero determinant.
                                                        if ((PLpre.sx - PLpre.ex == 0f && PLnow.sx - PLnow.ex == 0f) || (PLpre.sy - PLpre.ey == 0f && PLnow.sy - PLnow.ey == 0f)
                                                            || Math.Abs((PLpre.sy - PLpre.ey) / (PLpre.sx - PLpre.ex) - (PLnow.sy - PLnow.ey) / (PLnow.sx - PLnow.ex)) < 0.001f)
                                                        {
                                                            Tnow.x = PLnow.sx;
                                                            Tnow.y = PLnow.sy;
                                                        }
                                                        else
                                                        {
                                                            // Each offset line is written as a x + b y = c, with
                                                            // a = ey - sy, b = sx - ex and c = a sx + b sy.
                                                            // Cramer's rule then gives their intersection; the
                                                            // denominator is a1 b2 - a2 b1.
                                                            Tnow.x = (((PLpre.ey - PLpre.sy) * PLpre.sx + (PLpre.sx - PLpre.ex) * PLpre.sy) * (PLnow.sx - PLnow.ex) - ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy) * (PLpre.sx - PLpre.ex)) /
                                                                ((PLpre.ey - PLpre.sy) * (PLnow.sx - PLnow.ex) - (PLnow.ey - PLnow.sy) * (PLpre.sx - PLpre.ex));
                                                            Tnow.y = ((PLpre.ey - PLpre.sy) * ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy) - (PLnow.ey - PLnow.sy) * ((PLpre.ey - PLpre.sy) * PLpre.sx - (PLpre.ex - PLpre.sx) * PLpre.sy)) /
                                                                ((PLpre.ey - PLpre.sy) * (PLnow.sx - PLnow.ex) - (PLnow.ey - PLnow.sy) * (PLpre.sx - PLpre.ex));
                                                        }
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        #region 円弧-直線
                                                        // The current straight segment is offset first.
                                                        // Because it is a parallel shift, its length equals
                                                        // Lseg, which the foot and intersection formulas
                                                        // below reuse.
                                                        Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                        ofx = Tofs * (CL.y - PtPnow.y) / Lseg;
                                                        ofy = Tofs * (PtPnow.x - CL.x) / Lseg;
                                                        PLnow.sx = CL.x + ofx * Tside;
                                                        PLnow.sy = CL.y + ofy * Tside;
                                                        PLnow.ex = PtPnow.x + ofx * Tside;
                                                        PLnow.ey = PtPnow.y + ofy * Tside;
                                                        // TR is the previous arc's offset radius: r +
                                                        // TsidePre * arcDirPre * TofsPre.
                                                        TR = GDO[i - 1].r + TsidePre * arcDirPre * TofsPre;
                                                        // dist is the signed distance from the previous
                                                        // arc's centre to the offset line, using the same a,
                                                        // b, c form as the line-line case.
                                                        dist = ((PLnow.ey - PLnow.sy) * GDO[i - 1].cx + (PLnow.sx - PLnow.ex) * GDO[i - 1].cy - ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy)) / (float)Math.Sqrt((PLnow.ex - PLnow.sx) * (PLnow.ex - PLnow.sx) + (PLnow.ey - PLnow.sy) * (PLnow.ey - PLnow.sy));
                                                        // Moving back from the centre along the line's unit
                                                        // normal by dist gives Pfoot, the point of the line
                                                        // nearest the centre.
                                                        Pfoot.x = GDO[i - 1].cx - dist * (PLnow.ey - PLnow.sy) / Lseg;
                                                        Pfoot.y = GDO[i - 1].cy + dist * (PLnow.ex - PLnow.sx) / Lseg;
                                                        // When the offset circle reaches the line, the two
                                                        // crossings lie sqrt(TR^2 - dist^2) either side of
                                                        // Pfoot along the line. With TR 5 and dist 3, each
                                                        // is 4 away.
                                                        if (TR >= Math.Abs(dist))
                                                        {
                                                            Pa.x = Pfoot.x + (float)Math.Sqrt(TR * TR - dist * dist) * (PLnow.ex - PLnow.sx) / Lseg;
                                                            Pa.y = Pfoot.y + (float)Math.Sqrt(TR * TR - dist * dist) * (PLnow.ey - PLnow.sy) / Lseg;
                                                            Pb.x = Pfoot.x - (float)Math.Sqrt(TR * TR - dist * dist) * (PLnow.ex - PLnow.sx) / Lseg;
                                                            Pb.y = Pfoot.y - (float)Math.Sqrt(TR * TR - dist * dist) * (PLnow.ey - PLnow.sy) / Lseg;
                                                            // Of the two crossings, the one nearer the
                                                            // programmed corner CL is taken, so the join stays
                                                            // at this corner rather than the far side of the
                                                            // circle.
                                                            if (Pa.x == Pb.x && Pa.y == Pb.y)
                                                            {
                                                                Tnow.x = Pa.x;
                                                                Tnow.y = Pa.y;
                                                            }
                                                            else if (Math.Sqrt((CL.x - Pa.x) * (CL.x - Pa.x) + (CL.y - Pa.y) * (CL.y - Pa.y)) < Math.Sqrt((CL.x - Pb.x) * (CL.x - Pb.x) + (CL.y - Pb.y) * (CL.y - Pb.y)))
                                                            {
                                                                Tnow.x = Pa.x;
                                                                Tnow.y = Pa.y;
                                                            }
                                                            else
                                                            {
                                                                Tnow.x = Pb.x;
                                                                Tnow.y = Pb.y;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // If the circle misses the line, the corner is put
                                                            // at distance TR from the block's centre fields, in
                                                            // the direction of CL.
                                                            dist = (float)Math.Sqrt((CL.x - GDO[i].cx) * (CL.x - GDO[i].cx) + (CL.y - GDO[i].cy) * (CL.y - GDO[i].cy));
                                                            Tnow.x = GDO[i].cx + TR * (CL.x - GDO[i].cx) / dist;
                                                            Tnow.y = GDO[i].cy + TR * (CL.y - GDO[i].cy) / dist;
                                                        }
                                                        #endregion
                                                    }
                                                }
                                                else
                                                {
                                                    if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                                    {
                                                        #region 直線-円弧
                                                        // The current arc meets the previous straight
                                                        // segment. The previous segment is offset, and the
                                                        // current arc's offset radius is intersected with it
                                                        // by the same foot-and-crossing method.
                                                        Lseg = (float)Math.Sqrt((CL.x - Tprev.x) * (CL.x - Tprev.x) + (CL.y - Tprev.y) * (CL.y - Tprev.y));
                                                        ofx = -1f * (CL.y - Tprev.y) * (1f / Lseg) * TofsPre;
                                                        ofy = (CL.x - Tprev.x) * (1f / Lseg) * TofsPre;
                                                        PLpre.sx = Tprev.x + ofx * TsidePre;
                                                        PLpre.sy = Tprev.y + ofy * TsidePre;
                                                        PLpre.ex = CL.x + ofx * TsidePre;
                                                        PLpre.ey = CL.y + ofy * TsidePre;
                                                        TR = GDO[i].r + Tofs * Tside * arcDir;
                                                        dist = ((PLpre.ey - PLpre.sy) * GDO[i].cx + (PLpre.sx - PLpre.ex) * GDO[i].cy - ((PLpre.ey - PLpre.sy) * PLpre.sx + (PLpre.sx - PLpre.ex) * PLpre.sy)) / (float)Math.Sqrt((PLpre.ex - PLpre.sx) * (PLpre.ex - PLpre.sx) + (PLpre.ey - PLpre.sy) * (PLpre.ey - PLpre.sy));
                                                        // The crossings are computed only when the line lies
                                                        // within TR of the centre. Otherwise the else branch
                                                        // projects CL radially onto the offset circle.
                                                        if (Math.Abs(dist) <= TR)
                                                        {
                                                            Pfoot.x = GDO[i].cx - dist * (PLpre.ey - PLpre.sy) / Lseg;
                                                            Pfoot.y = GDO[i].cy + dist * (PLpre.ex - PLpre.sx) / Lseg;
                                                            if (TR >= Math.Abs(dist))
                                                            {
                                                                Pa.x = Pfoot.x + (float)Math.Sqrt(TR * TR - dist * dist) * (PLpre.ex - PLpre.sx) / Lseg;
                                                                Pa.y = Pfoot.y + (float)Math.Sqrt(TR * TR - dist * dist) * (PLpre.ey - PLpre.sy) / Lseg;
                                                                Pb.x = Pfoot.x - (float)Math.Sqrt(TR * TR - dist * dist) * (PLpre.ex - PLpre.sx) / Lseg;
                                                                Pb.y = Pfoot.y - (float)Math.Sqrt(TR * TR - dist * dist) * (PLpre.ey - PLpre.sy) / Lseg;
                                                                if (Pa.x == Pb.x && Pa.y == Pb.y)
                                                                {
                                                                    Tnow.x = Pa.x;
                                                                    Tnow.y = Pa.y;
                                                                }
                                                                else if (Math.Sqrt((CL.x - Pa.x) * (CL.x - Pa.x) + (CL.y - Pa.y) * (CL.y - Pa.y)) < Math.Sqrt((CL.x - Pb.x) * (CL.x - Pb.x) + (CL.y - Pb.y) * (CL.y - Pb.y)))
                                                                {
                                                                    Tnow.x = Pa.x;
                                                                    Tnow.y = Pa.y;
                                                                }
                                                                else
                                                                {
                                                                    Tnow.x = Pb.x;
                                                                    Tnow.y = Pb.y;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            dist = (float)Math.Sqrt((CL.x - GDO[i].cx) * (CL.x - GDO[i].cx) + (CL.y - GDO[i].cy) * (CL.y - GDO[i].cy));
                                                            Tnow.x = GDO[i].cx + TR * (CL.x - GDO[i].cx) / dist;
                                                            Tnow.y = GDO[i].cy + TR * (CL.y - GDO[i].cy) / dist;
                                                        }
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        #region 円弧-円弧
                                                        // Both offset radii must stay positive. If either
                                                        // would vanish or turn negative, no corner is
                                                        // computed and Tnow keeps its previous value.
                                                        if (GDO[i - 1].r + TofsPre * TsidePre * arcDirPre > 0f && GDO[i].r + Tofs * Tside * arcDir > 0f)
                                                        {
                                                            TR = GDO[i - 1].r + TofsPre * TsidePre * arcDirPre;
                                                            Lseg = (float)Math.Sqrt((GDO[i].cx - GDO[i - 1].cx) * (GDO[i].cx - GDO[i - 1].cx) + (GDO[i].cy - GDO[i - 1].cy) * (GDO[i].cy - GDO[i - 1].cy));
                                                            angC = (float)Math.Atan2(GDO[i].cy - GDO[i - 1].cy, GDO[i].cx - GDO[i - 1].cx);
                                                            // Concentric arcs of nearly equal radius (centres
                                                            // within 0.001, radii within 0.01) are treated as
                                                            // one circle. CL is projected radially onto the
                                                            // previous offset circle.
                                                            if (Lseg < 0.001f && Math.Abs(GDO[i - 1].r - GDO[i].r) < 0.01f)
                                                            {
                                                                Tnow.x = GDO[i - 1].cx + (float)((CL.x - GDO[i - 1].cx) / Math.Sqrt(Math.Pow(CL.x - GDO[i - 1].cx, 2) + Math.Pow(CL.y - GDO[i - 1].cy, 2))) * TR;
                                                                Tnow.y = GDO[i - 1].cy + (float)((CL.y - GDO[i - 1].cy) / Math.Sqrt(Math.Pow(CL.x - GDO[i - 1].cx, 2) + Math.Pow(CL.y - GDO[i - 1].cy, 2))) * TR;
                                                            }
                                                            else if (GDO[i].cy == GDO[i - 1].cy && GDO[i].cx == GDO[i - 1].cx)
                                                            {
                                                                // Arcs with exactly the same centre but different
                                                                // radii put the corner on the ray from that centre
                                                                // through the previous end point, pushed TofsPre
                                                                // further out: P + TofsPre * (P - C) / |P - C|.
                                                                Tnow.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + TofsPre) * GDO[i - 1].x - TofsPre * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                                Tnow.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + TofsPre) * GDO[i - 1].y - TofsPre * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                            }
                                                            else if (GDO[i - 1].x == GDO[i].x && GDO[i - 1].y == GDO[i].y)
                                                            {
                                                                // When both arcs end at the same programmed point,
                                                                // the corner falls back to Tstart.
                                                                Tnow.x = Tstart.x;
                                                                Tnow.y = Tstart.y;
                                                            }
                                                            else
                                                            {
                                                                // By the law of cosines, angH is the angle at the
                                                                // previous centre between the line of centres and a
                                                                // crossing point. Centres 10 apart with radii 6 and
                                                                // 8 give cos = (100 + 36 - 64) / 120 = 0.6. Rounding
                                                                // to 5 places keeps a tangent case from landing just
                                                                // outside ±1.
                                                                angH = (float)Math.Acos(Math.Round((Lseg * Lseg + TR * TR - (GDO[i].r + Tofs * Tside * arcDir) * (GDO[i].r + Tofs * Tside * arcDir)) / (2f * Lseg * TR), 5, MidpointRounding.AwayFromZero));
                                                                // If the circles do not meet, acos gives NaN. A
                                                                // cosine of -1 or below then uses pi, the far side;
                                                                // anything else uses 0, the point on the line toward
                                                                // the other centre.
                                                                if (double.IsNaN(angH))
                                                                {
                                                                    angH = (float)Math.Round((Lseg * Lseg + TR * TR - (GDO[i].r + Tofs * Tside * arcDir) * (GDO[i].r + Tofs * Tside * arcDir)) / (2f * Lseg * TR), 5, MidpointRounding.AwayFromZero);
                                                                    if (angH <= -1f) angH = 3.1415927f; else angH = 0f;
                                                                }
                                                                // The two crossings sit on the previous offset
                                                                // circle at angC plus and minus angH.
                                                                Pa.x = GDO[i - 1].cx + TR * (float)Math.Cos(angC + angH);
                                                                Pa.y = GDO[i - 1].cy + TR * (float)Math.Sin(angC + angH);
                                                                Pb.x = GDO[i - 1].cx + TR * (float)Math.Cos(angC - angH);
                                                                Pb.y = GDO[i - 1].cy + TR * (float)Math.Sin(angC - angH);
                                                                // The crossing whose distance from CL is closer to
                                                                // TofsPre is chosen. That is the one lying about one
                                                                // offset away from the programmed corner.
                                                                if (Math.Abs(TofsPre - Math.Sqrt((Pa.x - CL.x) * (Pa.x - CL.x) + (Pa.y - CL.y) * (Pa.y - CL.y))) > Math.Abs(TofsPre - Math.Sqrt((Pb.x - CL.x) * (Pb.x - CL.x) + (Pb.y - CL.y) * (Pb.y - CL.y))))
                                                                {
                                                                    Tnow.x = Pb.x;
                                                                    Tnow.y = Pb.y;
                                                                }
                                                                else
                                                                {
                                                                    Tnow.x = Pa.x;
                                                                    Tnow.y = Pa.y;
                                                                }
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                }
                                            }

                                            #region テーパ描画
                                            // The segment drawn here belongs to the previous
                                            // block, so its rapid or cutting colour comes from
                                            // that block's g0.
                                            if (GDO[i - 1].g0 != 0) GL.Color3(TaperBlueL); else GL.Color3(TaperBlueD);
                                            // After a straight previous block, the upper piece
                                            // runs from Tstart to the new corner. If a corner
                                            // extension is pending, it bends through the end of
                                            // the previous offset line.
                                            if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt == 0f)
                                            {
                                                GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                            }
                                            else if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt != 0f)
                                            {
                                                GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                                GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zUp * 0.01f);
                                                GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zUp * 0.01f);
                                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                            }
                                            else if (GDO[i - 1].g0 == 2 || GDO[i - 1].g0 == 3)
                                            {
                                                // The previous block is an arc, so only the current
                                                // block's g0 can satisfy this test. When the current
                                                // block is straight, the start and end angles on the
                                                // previous centre are measured from Tstart and Tnow.
                                                if (GDO[i - 1].g0 <= 1 || GDO[i].g0 <= 1)
                                                {
                                                    angSPre = (float)Math.Atan2(Tstart.y - GDO[i - 1].cy, Tstart.x - GDO[i - 1].cx) * PIs180;
                                                    angEPre = (float)Math.Atan2(Tnow.y - GDO[i - 1].cy, Tnow.x - GDO[i - 1].cx) * PIs180;
                                                    if (angSPre < 0f) angSPre += 360f;
                                                    if (angEPre < 0f) angEPre += 360f;
                                                    if (angSPre == angEPre) nArcPre = 36;
                                                    else if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                    else if (GDO[i - 1].g0 == 2)
                                                    {
                                                        if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f); else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                        angDPre = PIs180I_10;
                                                    }
                                                    else
                                                    {
                                                        if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f); else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                        angDPre = PIs180I10;
                                                    }
                                                }
                                                else if (Tnow.x == Tstart.x && Tnow.y == Tstart.y)
                                                {
                                                    // When the corner came back to Tstart, only the
                                                    // start angle is remeasured. The end angle and sweep
                                                    // come from the values carried over from the
                                                    // previous block.
                                                    angSPre = (float)Math.Atan2(Tstart.y - GDO[i - 1].cy, Tstart.x - GDO[i - 1].cx) * PIs180;
                                                    if (angSPre < 0f) angSPre += 360f;
                                                    if (GDO[i - 1].g0 == 2)
                                                    {
                                                        if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                        else if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f);
                                                        else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                        angDPre = PIs180I_10;
                                                    }
                                                    else
                                                    {
                                                        if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                        else if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f);
                                                        else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                        angDPre = PIs180I10;
                                                    }
                                                }
                                                else if (nArcPre != 36 && Math.Abs(Tnow.x - Tstart.x) > 0.001f && Math.Abs(Tnow.y - Tstart.y) > 0.001f)
                                                {
                                                    if (GDO[i - 1].g0 == 2) angDPre = PIs180I_10;
                                                    else angDPre = PIs180I10;
                                                }

                                                if (nArcPre != 0)
                                                {
                                                    // The previous arc is drawn at the offset radius TR
                                                    // on zUp, in whole steps, and then closed to
                                                    // angEPre. TR is the value left by the latest corner
                                                    // calculation.
                                                    for (n = 0; n < nArcPre; n++)
                                                    {
                                                        GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                        GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                    }
                                                    GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                    GL.Vertex3((TR * (float)Math.Cos(angEPre * PIs180I) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angEPre * PIs180I) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                }
                                                else
                                                {
                                                    GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                                    GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                                }
                                            }

                                            // A connecting line joins the lower corner CL to the
                                            // matching upper point: the end of the drawn arc when
                                            // one was drawn, otherwise Tnow.
                                            if (GDO[i - 1].g0 >= 2 && nArcPre != 0)
                                            {
                                                GL.Color3(UpDownLINE);
                                                GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                                GL.Vertex3((TR * (float)Math.Cos(angEPre * PIs180I) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angEPre * PIs180I) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                            }
                                            else
                                            {
                                                GL.Color3(UpDownLINE);
                                                GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                            }
                                            #endregion
                                            // The corner just used becomes the start of the next
                                            // upper piece. The programmed corner becomes the
                                            // previous start point for the next offset.
                                            Tprev = CL;
                                            Tstart = Tnow;
                                            cornerExt = 0f;
                                        }
                                        else
                                        {
                                            // The taper starts only on a straight block that
                                            // moves. That block draws nothing upper yet; the first
                                            // upper piece appears when the next block fixes its
                                            // corner.
                                            if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                            {
                                                if (CL.x != PtPnow.x || CL.y != PtPnow.y)
                                                {
                                                    Tprev = CL;
                                                    Tstart = CL;
                                                    Ton = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // テーパ方向が反転したとき
                                    if (Ton)
                                    {
                                        // Each block type ends the old upper contour at the end of
                                        // the previous offset (Tnow) and begins the new side at
                                        // Tnext. No corner join is drawn between them.
                                        if (!(CL.x == PtPnow.x && CL.y == PtPnow.y) || GDO[i].g0 >= 2)
                                        {
                                            if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                            {
                                                if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                                {
                                                    Lseg = (float)Math.Sqrt((CL.x - Tprev.x) * (CL.x - Tprev.x) + (CL.y - Tprev.y) * (CL.y - Tprev.y));
                                                    ofx = -1f * (CL.y - Tprev.y) * (1f / Lseg) * TofsPre;
                                                    ofy = (CL.x - Tprev.x) * (1f / Lseg) * TofsPre;
                                                    PLpre.sx = Tprev.x + ofx * TsidePre;
                                                    PLpre.sy = Tprev.y + ofy * TsidePre;
                                                    PLpre.ex = CL.x + ofx * TsidePre;
                                                    PLpre.ey = CL.y + ofy * TsidePre;
                                                    Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                    ofx = -1f * (PtPnow.y - CL.y) * (1f / Lseg) * Tofs;
                                                    ofy = (PtPnow.x - CL.x) * (1f / Lseg) * Tofs;
                                                    PLnow.sx = CL.x + ofx * Tside;
                                                    PLnow.sy = CL.y + ofy * Tside;
                                                    PLnow.ex = PtPnow.x + ofx * Tside;
                                                    PLnow.ey = PtPnow.y + ofy * Tside;
                                                    // The previous straight offset ends at PLpre.ex and
                                                    // the new one starts at PLnow.sx. These are the same
                                                    // programmed corner pushed to opposite sides.
                                                    Tnow.x = PLpre.ex;
                                                    Tnow.y = PLpre.ey;
                                                    Tnext.x = PLnow.sx;
                                                    Tnext.y = PLnow.sy;
                                                }
                                                else
                                                {
                                                    Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                    ofx = Tofs * (CL.y - PtPnow.y) / Lseg;
                                                    ofy = Tofs * (PtPnow.x - CL.x) / Lseg;
                                                    PLnow.sx = CL.x + ofx * Tside;
                                                    PLnow.sy = CL.y + ofy * Tside;
                                                    PLnow.ex = PtPnow.x + ofx * Tside;
                                                    PLnow.ey = PtPnow.y + ofy * Tside;
                                                    TR = GDO[i - 1].r + TsidePre * arcDirPre * TofsPre;
                                                    // Tnow is the previous end point pushed away from
                                                    // the block's centre fields by TofsPre + Tofs, using
                                                    // P + k * (P - C) / |P - C|.
                                                    Tnow.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + (TofsPre + Tofs)) * GDO[i - 1].x - (TofsPre + Tofs) * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnow.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + (TofsPre + Tofs)) * GDO[i - 1].y - (TofsPre + Tofs) * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnext.x = PLnow.sx;
                                                    Tnext.y = PLnow.sy;
                                                }
                                            }
                                            else
                                            {
                                                if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                                {
                                                    Lseg = (float)Math.Sqrt((CL.x - Tprev.x) * (CL.x - Tprev.x) + (CL.y - Tprev.y) * (CL.y - Tprev.y));
                                                    ofx = -1f * (CL.y - Tprev.y) * (1f / Lseg) * TofsPre;
                                                    ofy = (CL.x - Tprev.x) * (1f / Lseg) * TofsPre;
                                                    PLpre.sx = Tprev.x + ofx * TsidePre;
                                                    PLpre.sy = Tprev.y + ofy * TsidePre;
                                                    PLpre.ex = CL.x + ofx * TsidePre;
                                                    PLpre.ey = CL.y + ofy * TsidePre;
                                                    TR = GDO[i].r + Tofs * Tside * arcDir;
                                                    // The old contour ends at the end of the previous
                                                    // straight offset. The new arc's contour starts at
                                                    // the previous end point, pushed out from the centre
                                                    // by the sum of both offsets.
                                                    Tnow.x = PLpre.ex;
                                                    Tnow.y = PLpre.ey;
                                                    Tnext.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + (TofsPre + Tofs)) * GDO[i - 1].x - (TofsPre + Tofs) * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnext.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + (TofsPre + Tofs)) * GDO[i - 1].y - (TofsPre + Tofs) * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                }
                                                else
                                                {
                                                    // Between two arcs, the old contour ends one TofsPre
                                                    // out from the programmed end, and the new one
                                                    // starts one Tofs out, both along the ray from the
                                                    // current centre.
                                                    Tnow.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + TofsPre) * GDO[i - 1].x - TofsPre * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnow.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + TofsPre) * GDO[i - 1].y - TofsPre * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnext.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + Tofs) * GDO[i - 1].x - Tofs * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    Tnext.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + Tofs) * GDO[i - 1].y - Tofs * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                }
                                            }
                                        }

                                        #region テーパ描画
                                        // The same drawing as in the same-side case, for the
                                        // previous block's piece and its connecting line, ending
                                        // at Tnow.
                                        if (GDO[i - 1].g0 != 0) GL.Color3(TaperBlueL); else GL.Color3(TaperBlueD);
                                        if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt == 0f)
                                        {
                                            GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                            GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                        }
                                        else if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt != 0f)
                                        {
                                            GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                            GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zUp * 0.01f);
                                            GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zUp * 0.01f);
                                            GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                        }
                                        else if (GDO[i - 1].g0 == 2 || GDO[i - 1].g0 == 3)
                                        {
                                            if (GDO[i - 1].g0 <= 1 || GDO[i].g0 <= 1)
                                            {
                                                angSPre = (float)Math.Atan2(Tstart.y - GDO[i - 1].cy, Tstart.x - GDO[i - 1].cx) * PIs180;
                                                angEPre = (float)Math.Atan2(Tnow.y - GDO[i - 1].cy, Tnow.x - GDO[i - 1].cx) * PIs180;
                                                if (angSPre < 0f) angSPre += 360f;
                                                if (angEPre < 0f) angEPre += 360f;
                                                if (angSPre == angEPre) nArcPre = 36;
                                                else if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                else if (GDO[i - 1].g0 == 2)
                                                {
                                                    if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f); else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                    angDPre = PIs180I_10;
                                                }
                                                else
                                                {
                                                    if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f); else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                    angDPre = PIs180I10;
                                                }
                                            }
                                            else if (Tnow.x == Tstart.x && Tnow.y == Tstart.y)
                                            {
                                                angSPre = (float)Math.Atan2(Tstart.y - GDO[i - 1].cy, Tstart.x - GDO[i - 1].cx) * PIs180;
                                                if (angSPre < 0f) angSPre += 360f;
                                                if (GDO[i - 1].g0 == 2)
                                                {
                                                    if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                    else if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f);
                                                    else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                    angDPre = PIs180I_10;
                                                }
                                                else
                                                {
                                                    if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                    else if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f);
                                                    else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                    angDPre = PIs180I10;
                                                }
                                            }
                                            else if (nArcPre != 36 && Math.Abs(Tnow.x - Tstart.x) > 0.001f && Math.Abs(Tnow.y - Tstart.y) > 0.001f)
                                            {
                                                if (GDO[i - 1].g0 == 2) angDPre = PIs180I_10;
                                                else angDPre = PIs180I10;
                                            }

                                            if (nArcPre != 0)
                                            {
                                                for (n = 0; n < nArcPre; n++)
                                                {
                                                    GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                    GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                }
                                                GL.Vertex3((TR * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                                GL.Vertex3((TR * (float)Math.Cos(angEPre * PIs180I) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angEPre * PIs180I) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                            }
                                            else
                                            {
                                                GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                            }
                                        }

                                        if (GDO[i - 1].g0 >= 2 && nArcPre != 0)
                                        {
                                            GL.Color3(UpDownLINE);
                                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                            GL.Vertex3((TR * (float)Math.Cos(angEPre * PIs180I) + GDO[i - 1].cx) * 0.01f, (TR * (float)Math.Sin(angEPre * PIs180I) + GDO[i - 1].cy) * 0.01f, zUp * 0.01f);
                                        }
                                        else
                                        {
                                            GL.Color3(UpDownLINE);
                                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                            GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                        }
                                        #endregion
                                        // The next upper piece starts from Tnext on the new side,
                                        // not from the corner where the old contour ended.
                                        Tprev = CL;
                                        Tstart = Tnext;
                                        cornerExt = 0f;
                                    }
                                    else
                                    {
                                        if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                        {
                                            if (CL.x != PtPnow.x || CL.y != PtPnow.y)
                                            {
                                                Tprev = CL;
                                                Tstart = CL;
                                                Ton = true;
                                            }
                                        }
                                    }
                                }
                                // These are updated for every admitted taper block, even before
                                // the taper has started. The first corner therefore uses the
                                // offset and side of the block that started it.
                                TofsPre = Tofs;
                                TsidePre = Tside;
                                Tdrawn = true;
                            }

                            // A g0 4 block sets the flag. When the taper is cancelled, no exit
                            // piece is drawn, and the flag is cleared.
                            if (GDO[i].g0 == 4) Tdwell = true;
                            // On the cancel block, the upper contour is closed with a straight
                            // piece from the last corner to the programmed end point. Tnow then
                            // moves there for the marker.
                            if (GDO[i].g50 == 0 && Ton && !Tdwell)
                            {
                                if (GDO[i].g0 != 0) GL.Color3(TaperBlueL); else GL.Color3(TaperBlueD);
                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                                GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zUp * 0.01f);
                                Ton = false;
                                Tdrawn = true;
                                Tnow = PtPnow;
                            }
                            else if (GDO[i].g50 == 0 && Ton)
                            {
                                // A cancel that follows a dwell ends the taper without drawing and
                                // clears the dwell flag for the next taper.
                                Ton = false;
                                Tdwell = false;
                            }
                        }
                        #endregion
                        // After a block that has its own lower move, the next upper-only block
                        // starts its upper piece from CL again.
                        Tfirst = true;
                    }
                    else if (GDO[i].g17 == 21)
                    {
                        #region 下面の移動(テーパなし)
                        // A g17 21 block draws the same lower-plane moves as g17 17 but runs no
                        // taper pass. Negative codes draw nothing here.
                        if (GDO[i].g0 == 0)
                        {
                            GL.Color3(G00LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                        }
                        else if (GDO[i].g0 == 1)
                        {
                            GL.Color3(G01LINE);
                            GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                        }
                        else if (GDO[i].g0 == 2 || GDO[i].g0 == 3)
                        {
                            GL.Color3(G01LINE);
                            angS = (float)Math.Atan2(CL.y - GDO[i].cy, CL.x - GDO[i].cx) * PIs180;
                            angE = (float)Math.Atan2(PtPnow.y - GDO[i].cy, PtPnow.x - GDO[i].cx) * PIs180;
                            if (angS < 0f) angS += 360f;
                            if (angE < 0f) angE += 360f;
                            if (angS == angE) nArc = 36;
                            else if (float.IsNaN(angS) || float.IsNaN(angE)) nArc = 9;
                            else if (GDO[i].g0 == 2)
                            {
                                if (angS > angE) nArc = (int)((angS - angE) / 10f); else nArc = (int)((360f - angE + angS) / 10f);
                                angD = PIs180I_10;
                            }
                            else
                            {
                                if (angS < angE) nArc = (int)((angE - angS) / 10f); else nArc = (int)((360f + angE - angS) / 10f);
                                angD = PIs180I10;
                            }
                            if (nArc != 0)
                            {
                                for (n = 0; n < nArc; n++)
                                {
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * (n + 1)) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * (n + 1)) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                }
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angE * PIs180I) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angE * PIs180I) + GDO[i].cy) * 0.01f, zLow * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(CL.x * 0.01f, CL.y * 0.01f, zLow * 0.01f);
                                GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 上面の移動
                        // Any other g17 value is drawn only on the upper plane. For g17 25, PtPnow
                        // has not moved, so the connecting line below starts from the lower point
                        // reached earlier.
                        if (Tfirst)
                        {
                            Tstart = CL;
                            Tfirst = false;
                        }
                        // The upper end point is the block's own X and Y, which were not shifted
                        // by the work coordinate code for g17 25.
                        Tnow.x = GDO[i].x;
                        Tnow.y = GDO[i].y;
                        if (GDO[i].g0 != 0) GL.Color3(TaperBlueL); else GL.Color3(TaperBlueD);
                        if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                        {
                            GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                            GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                        }
                        else if (GDO[i].g0 == 2 || GDO[i].g0 == 3)
                        {
                            // An upper arc uses this block's centre and radius, measured from
                            // Tstart. Sweep counting is the same as on the lower plane.
                            angS = (float)Math.Atan2(Tstart.y - GDO[i].cy, Tstart.x - GDO[i].cx) * PIs180;
                            angE = (float)Math.Atan2(Tnow.y - GDO[i].cy, Tnow.x - GDO[i].cx) * PIs180;
                            if (angS < 0f) angS += 360f;
                            if (angE < 0f) angE += 360f;
                            if (angS == angE) nArc = 36;
                            else if (float.IsNaN(angS) || float.IsNaN(angE)) nArc = 9;
                            else if (GDO[i].g0 == 2)
                            {
                                if (angS > angE) nArc = (int)((angS - angE) / 10f); else nArc = (int)((360f - angE + angS) / 10f);
                                angD = PIs180I_10;
                            }
                            else
                            {
                                if (angS < angE) nArc = (int)((angE - angS) / 10f); else nArc = (int)((360f + angE - angS) / 10f);
                                angD = PIs180I10;
                            }
                            if (nArc != 0)
                            {
                                for (n = 0; n < nArc; n++)
                                {
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zUp * 0.01f);
                                    GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * (n + 1)) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * (n + 1)) + GDO[i].cy) * 0.01f, zUp * 0.01f);
                                }
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angS * PIs180I + angD * n) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angS * PIs180I + angD * n) + GDO[i].cy) * 0.01f, zUp * 0.01f);
                                GL.Vertex3((GDO[i].r * (float)Math.Cos(angE * PIs180I) + GDO[i].cx) * 0.01f, (GDO[i].r * (float)Math.Sin(angE * PIs180I) + GDO[i].cy) * 0.01f, zUp * 0.01f);
                            }
                            else
                            {
                                GL.Vertex3(Tstart.x * 0.01f, Tstart.y * 0.01f, zUp * 0.01f);
                                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                            }
                        }
                        // The block's motion code and arc data are replaced with the previous
                        // block's. Later corner calculations that read GDO[i - 1] then see the
                        // lower-plane geometry rather than this upper-only move.
                        GDO[i].g0 = GDO[i - 1].g0;
                        GDO[i].cx = GDO[i - 1].cx;
                        GDO[i].cy = GDO[i - 1].cy;
                        GDO[i].r = GDO[i - 1].r;
                        Tstart = Tnow;
                        // This connecting line joins the current lower point to the new upper
                        // point.
                        GL.Color3(UpDownLINE);
                        GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                        GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                        #endregion
                    }

                    #region 工具径補正
                    // Radius compensation is skipped for g17 25 blocks, whose lower position does
                    // not change.
                    if (GDO[i].g17 != 25)
                    {
                        // The pass runs for blocks in g40 41 or 42, and for the first g40 40 block
                        // after them, which resolves the last corner before the exit move.
                        if (GDO[i].g40 >= 41 || (GDO[i].g40 == 40 && preG40 >= 41))
                        {
                            // A g40 40 cancel block sets neither side, so it keeps the side of the
                            // compensation it ends.
                            if (GDO[i].g40 == 41) G41side = 1f;
                            else if (GDO[i].g40 == 42) G41side = -1f;

                            if (preG40 == 41) G41sidePre = 1f;
                            else if (preG40 == 42) G41sidePre = -1f;

                            if (GDO[i].g0 <= 2) arcDir = 1f; else arcDir = -1f;
                            if (preG0 <= 2) arcDirPre = 1f; else arcDirPre = -1f;

                            // A straight block without movement gets no corner. The else if
                            // further down copies the previous block's motion code into it
                            // instead.
                            if (GDO[i].g0 > 1 || CL.x != PtPnow.x || CL.y != PtPnow.y)
                            {
                                if (G41on)
                                {
                                    if (!(CL.x == PtPnow.x && CL.y == PtPnow.y) || GDO[i].g0 >= 2)
                                    {
                                        // cornerAng is the angle at CL between the previous and
                                        // next programmed segments, found from the normalised dot
                                        // product in radians. A straight continuation gives pi and
                                        // a full reversal gives 0.
                                        cornerAng = (float)Math.Acos(((G41prev.x - CL.x) * (PtPnow.x - CL.x) + (G41prev.y - CL.y) * (PtPnow.y - CL.y)) /
                                            Math.Sqrt(((G41prev.x - CL.x) * (G41prev.x - CL.x) + (G41prev.y - CL.y) * (G41prev.y - CL.y)) * ((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y))));
                                        if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                        {
                                            if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                            {
                                                #region 直線-直線
                                                // Both segments are offset by OffsetDiameter along
                                                // their left normals, each with its own side sign.
                                                Lseg = (float)Math.Sqrt((CL.x - G41prev.x) * (CL.x - G41prev.x) + (CL.y - G41prev.y) * (CL.y - G41prev.y));
                                                ofx = -1f * (CL.y - G41prev.y) * (1f / Lseg) * OffsetDiameter;
                                                ofy = (CL.x - G41prev.x) * (1f / Lseg) * OffsetDiameter;
                                                PLpre.sx = G41prev.x + ofx * G41sidePre;
                                                PLpre.sy = G41prev.y + ofy * G41sidePre;
                                                PLpre.ex = CL.x + ofx * G41sidePre;
                                                PLpre.ey = CL.y + ofy * G41sidePre;
                                                Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                ofx = -1f * (PtPnow.y - CL.y) * (1f / Lseg) * OffsetDiameter;
                                                ofy = (PtPnow.x - CL.x) * (1f / Lseg) * OffsetDiameter;
                                                PLnow.sx = CL.x + ofx * G41side;
                                                PLnow.sy = CL.y + ofy * G41side;
                                                PLnow.ex = PtPnow.x + ofx * G41side;
                                                PLnow.ey = PtPnow.y + ofy * G41side;
                                                // An intersection is used when the corner is wider
                                                // than a right angle, or when the offset span is no
                                                // longer than the programmed span. Otherwise the
                                                // sharp corner is extended.
                                                if (cornerAng < 0f || cornerAng > Math.PI / 2
                                                    || Math.Sqrt((PLpre.sx - PLnow.ex) * (PLpre.sx - PLnow.ex) + (PLpre.sy - PLnow.ey) * (PLpre.sy - PLnow.ey)) <= Math.Sqrt((G41prev.x - PtPnow.x) * (G41prev.x - PtPnow.x) + (G41prev.y - PtPnow.y) * (G41prev.y - PtPnow.y)))
                                                {
                                                    if ((PLpre.sx - PLpre.ex == 0f && PLnow.sx - PLnow.ex == 0f) || (PLpre.sy - PLpre.ey == 0f && PLnow.sy - PLnow.ey == 0f)
                                                        || Math.Abs((PLpre.sy - PLpre.ey) / (PLpre.sx - PLpre.ex) - (PLnow.sy - PLnow.ey) / (PLnow.sx - PLnow.ex)) < 0.001f)
                                                    {
                                                        G41now.x = PLnow.sx;
                                                        G41now.y = PLnow.sy;
                                                    }
                                                    else
                                                    {
                                                        G41now.x = (((PLpre.ey - PLpre.sy) * PLpre.sx + (PLpre.sx - PLpre.ex) * PLpre.sy) * (PLnow.sx - PLnow.ex) - ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy) * (PLpre.sx - PLpre.ex)) /
                                                            ((PLpre.ey - PLpre.sy) * (PLnow.sx - PLnow.ex) - (PLnow.ey - PLnow.sy) * (PLpre.sx - PLpre.ex));
                                                        G41now.y = ((PLpre.ey - PLpre.sy) * ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy) - (PLnow.ey - PLnow.sy) * ((PLpre.ey - PLpre.sy) * PLpre.sx - (PLpre.ex - PLpre.sx) * PLpre.sy)) /
                                                            ((PLpre.ey - PLpre.sy) * (PLnow.sx - PLnow.ex) - (PLnow.ey - PLnow.sy) * (PLpre.sx - PLpre.ex));
                                                    }
                                                }
                                                else
                                                {
                                                    // 鋭角のコーナーは延長して処理
                                                    cornerExt = (float)(OffsetDiameter * Math.Tan(0.25 * (Math.PI - cornerAng)));
                                                    // The start of the current offset line is moved back
                                                    // along the line by cornerExt = OffsetDiameter *
                                                    // tan((pi - cornerAng) / 4). With a 60-degree corner
                                                    // and an offset of 0.1, that is 0.1 * tan(30
                                                    // degrees), about 0.058.
                                                    PLnow.sx = (float)(((Math.Sqrt((PLnow.sx - PLnow.ex) * (PLnow.sx - PLnow.ex) + (PLnow.sy - PLnow.ey) * (PLnow.sy - PLnow.ey)) + cornerExt) * PLnow.sx - cornerExt * PLnow.ex) / Math.Sqrt((PLnow.sx - PLnow.ex) * (PLnow.sx - PLnow.ex) + (PLnow.sy - PLnow.ey) * (PLnow.sy - PLnow.ey)));
                                                    PLnow.sy = (float)(((Math.Sqrt((PLnow.sx - PLnow.ex) * (PLnow.sx - PLnow.ex) + (PLnow.sy - PLnow.ey) * (PLnow.sy - PLnow.ey)) + cornerExt) * PLnow.sy - cornerExt * PLnow.ey) / Math.Sqrt((PLnow.sx - PLnow.ex) * (PLnow.sx - PLnow.ex) + (PLnow.sy - PLnow.ey) * (PLnow.sy - PLnow.ey)));
                                                    G41now.x = PLnow.sx;
                                                    G41now.y = PLnow.sy;
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                #region 円弧-直線
                                                // Same construction as the taper arc-to-line case,
                                                // with OffsetDiameter as the offset and G41R as the
                                                // previous arc's offset radius.
                                                Lseg = (float)Math.Sqrt((PtPnow.x - CL.x) * (PtPnow.x - CL.x) + (PtPnow.y - CL.y) * (PtPnow.y - CL.y));
                                                ofx = OffsetDiameter * (CL.y - PtPnow.y) / Lseg;
                                                ofy = OffsetDiameter * (PtPnow.x - CL.x) / Lseg;
                                                PLnow.sx = CL.x + ofx * G41side;
                                                PLnow.sy = CL.y + ofy * G41side;
                                                PLnow.ex = PtPnow.x + ofx * G41side;
                                                PLnow.ey = PtPnow.y + ofy * G41side;
                                                G41R = GDO[i - 1].r + G41sidePre * arcDirPre * OffsetDiameter;
                                                dist = ((PLnow.ey - PLnow.sy) * GDO[i - 1].cx + (PLnow.sx - PLnow.ex) * GDO[i - 1].cy - ((PLnow.ey - PLnow.sy) * PLnow.sx + (PLnow.sx - PLnow.ex) * PLnow.sy)) / (float)Math.Sqrt((PLnow.ex - PLnow.sx) * (PLnow.ex - PLnow.sx) + (PLnow.ey - PLnow.sy) * (PLnow.ey - PLnow.sy));
                                                Pfoot.x = GDO[i - 1].cx - dist * (PLnow.ey - PLnow.sy) / Lseg;
                                                Pfoot.y = GDO[i - 1].cy + dist * (PLnow.ex - PLnow.sx) / Lseg;
                                                if (G41R >= Math.Abs(dist))
                                                {
                                                    Pa.x = Pfoot.x + (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLnow.ex - PLnow.sx) / Lseg;
                                                    Pa.y = Pfoot.y + (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLnow.ey - PLnow.sy) / Lseg;
                                                    Pb.x = Pfoot.x - (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLnow.ex - PLnow.sx) / Lseg;
                                                    Pb.y = Pfoot.y - (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLnow.ey - PLnow.sy) / Lseg;
                                                    if (Pa.x == Pb.x && Pa.y == Pb.y)
                                                    {
                                                        G41now.x = Pa.x;
                                                        G41now.y = Pa.y;
                                                    }
                                                    else if (Math.Sqrt((CL.x - Pa.x) * (CL.x - Pa.x) + (CL.y - Pa.y) * (CL.y - Pa.y)) < Math.Sqrt((CL.x - Pb.x) * (CL.x - Pb.x) + (CL.y - Pb.y) * (CL.y - Pb.y)))
                                                    {
                                                        G41now.x = Pa.x;
                                                        G41now.y = Pa.y;
                                                    }
                                                    else
                                                    {
                                                        G41now.x = Pb.x;
                                                        G41now.y = Pb.y;
                                                    }
                                                }
                                                else
                                                {
                                                    // If the offset circle misses the offset line, the
                                                    // compensated point is put at G41R from the block's
                                                    // centre fields, in the direction of CL.
                                                    dist = (float)Math.Sqrt((CL.x - GDO[i].cx) * (CL.x - GDO[i].cx) + (CL.y - GDO[i].cy) * (CL.y - GDO[i].cy));
                                                    G41now.x = GDO[i].cx + G41R * (CL.x - GDO[i].cx) / dist;
                                                    G41now.y = GDO[i].cy + G41R * (CL.y - GDO[i].cy) / dist;
                                                }
                                                #endregion
                                            }
                                        }
                                        else
                                        {
                                            // An arc that starts and ends at the same point is
                                            // flagged. When the next block draws this arc, a short
                                            // sweep is forced to a full circle.
                                            if (CL.x == PtPnow.x && CL.y == PtPnow.y) fullCircle = true;
                                            if (GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1)
                                            {
                                                #region 直線-円弧
                                                // The previous straight segment is offset, and the
                                                // current arc's offset radius is intersected with it
                                                // by the foot-and-crossing method. The crossing
                                                // nearer CL is kept.
                                                Lseg = (float)Math.Sqrt((CL.x - G41prev.x) * (CL.x - G41prev.x) + (CL.y - G41prev.y) * (CL.y - G41prev.y));
                                                ofx = -1f * (CL.y - G41prev.y) * (1f / Lseg) * OffsetDiameter;
                                                ofy = (CL.x - G41prev.x) * (1f / Lseg) * OffsetDiameter;
                                                PLpre.sx = G41prev.x + ofx * G41sidePre;
                                                PLpre.sy = G41prev.y + ofy * G41sidePre;
                                                PLpre.ex = CL.x + ofx * G41sidePre;
                                                PLpre.ey = CL.y + ofy * G41sidePre;
                                                G41R = GDO[i].r + OffsetDiameter * G41side * arcDir;
                                                dist = ((PLpre.ey - PLpre.sy) * GDO[i].cx + (PLpre.sx - PLpre.ex) * GDO[i].cy - ((PLpre.ey - PLpre.sy) * PLpre.sx + (PLpre.sx - PLpre.ex) * PLpre.sy)) / (float)Math.Sqrt((PLpre.ex - PLpre.sx) * (PLpre.ex - PLpre.sx) + (PLpre.ey - PLpre.sy) * (PLpre.ey - PLpre.sy));
                                                if (Math.Abs(dist) <= G41R)
                                                {
                                                    Pfoot.x = GDO[i].cx - dist * (PLpre.ey - PLpre.sy) / Lseg;
                                                    Pfoot.y = GDO[i].cy + dist * (PLpre.ex - PLpre.sx) / Lseg;
                                                    if (G41R >= Math.Abs(dist))
                                                    {
                                                        Pa.x = Pfoot.x + (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLpre.ex - PLpre.sx) / Lseg;
                                                        Pa.y = Pfoot.y + (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLpre.ey - PLpre.sy) / Lseg;
                                                        Pb.x = Pfoot.x - (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLpre.ex - PLpre.sx) / Lseg;
                                                        Pb.y = Pfoot.y - (float)Math.Sqrt(G41R * G41R - dist * dist) * (PLpre.ey - PLpre.sy) / Lseg;
                                                        if (Pa.x == Pb.x && Pa.y == Pb.y)
                                                        {
                                                            G41now.x = Pa.x;
                                                            G41now.y = Pa.y;
                                                        }
                                                        else if (Math.Sqrt((CL.x - Pa.x) * (CL.x - Pa.x) + (CL.y - Pa.y) * (CL.y - Pa.y)) < Math.Sqrt((CL.x - Pb.x) * (CL.x - Pb.x) + (CL.y - Pb.y) * (CL.y - Pb.y)))
                                                        {
                                                            G41now.x = Pa.x;
                                                            G41now.y = Pa.y;
                                                        }
                                                        else
                                                        {
                                                            G41now.x = Pb.x;
                                                            G41now.y = Pb.y;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    dist = (float)Math.Sqrt((CL.x - GDO[i].cx) * (CL.x - GDO[i].cx) + (CL.y - GDO[i].cy) * (CL.y - GDO[i].cy));
                                                    G41now.x = GDO[i].cx + G41R * (CL.x - GDO[i].cx) / dist;
                                                    G41now.y = GDO[i].cy + G41R * (CL.y - GDO[i].cy) / dist;
                                                }
                                                #endregion
                                            }
                                            else
                                            {
                                                #region 円弧-円弧
                                                // Arc-to-arc compensation mirrors the taper case.
                                                // The only differences are OffsetDiameter as the
                                                // offset for both arcs and G41start as the fallback
                                                // when the end points coincide.
                                                if (GDO[i - 1].r + OffsetDiameter * G41sidePre * arcDirPre > 0f && GDO[i].r + OffsetDiameter * G41side * arcDir > 0f)
                                                {
                                                    G41R = GDO[i - 1].r + OffsetDiameter * G41sidePre * arcDirPre;
                                                    Lseg = (float)Math.Sqrt((GDO[i].cx - GDO[i - 1].cx) * (GDO[i].cx - GDO[i - 1].cx) + (GDO[i].cy - GDO[i - 1].cy) * (GDO[i].cy - GDO[i - 1].cy));
                                                    angC = (float)Math.Atan2(GDO[i].cy - GDO[i - 1].cy, GDO[i].cx - GDO[i - 1].cx);
                                                    if (Lseg < 0.001f && Math.Abs(GDO[i - 1].r - GDO[i].r) < 0.01f)
                                                    {
                                                        G41now.x = GDO[i - 1].cx + (float)((CL.x - GDO[i - 1].cx) / Math.Sqrt(Math.Pow(CL.x - GDO[i - 1].cx, 2) + Math.Pow(CL.y - GDO[i - 1].cy, 2))) * G41R;
                                                        G41now.y = GDO[i - 1].cy + (float)((CL.y - GDO[i - 1].cy) / Math.Sqrt(Math.Pow(CL.x - GDO[i - 1].cx, 2) + Math.Pow(CL.y - GDO[i - 1].cy, 2))) * G41R;
                                                    }
                                                    else if (GDO[i].cy == GDO[i - 1].cy && GDO[i].cx == GDO[i - 1].cx)
                                                    {
                                                        // With the same centre, the compensated point lies
                                                        // on the ray from the current centre through the
                                                        // previous end point, pushed OffsetDiameter further
                                                        // out.
                                                        G41now.x = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + OffsetDiameter) * GDO[i - 1].x - OffsetDiameter * GDO[i].cx) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                        G41now.y = (float)(((Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)) + OffsetDiameter) * GDO[i - 1].y - OffsetDiameter * GDO[i].cy) / Math.Sqrt((GDO[i - 1].x - GDO[i].cx) * (GDO[i - 1].x - GDO[i].cx) + (GDO[i - 1].y - GDO[i].cy) * (GDO[i - 1].y - GDO[i].cy)));
                                                    }
                                                    else if (GDO[i - 1].x == GDO[i].x && GDO[i - 1].y == GDO[i].y)
                                                    {
                                                        G41now.x = G41start.x;
                                                        G41now.y = G41start.y;
                                                    }
                                                    else
                                                    {
                                                        // Law of cosines between the previous offset circle
                                                        // (radius G41R) and the current one, rounded so that
                                                        // tangent circles do not fall outside the acos
                                                        // domain.
                                                        angH = (float)Math.Acos(Math.Round((Lseg * Lseg + G41R * G41R - (GDO[i].r + OffsetDiameter * G41side * arcDir) * (GDO[i].r + OffsetDiameter * G41side * arcDir)) / (2f * Lseg * G41R), 5, MidpointRounding.AwayFromZero));
                                                        if (double.IsNaN(angH))
                                                        {
                                                            angH = (float)Math.Round((Lseg * Lseg + G41R * G41R - (GDO[i].r + OffsetDiameter * G41side * arcDir) * (GDO[i].r + OffsetDiameter * G41side * arcDir)) / (2f * Lseg * G41R), 5, MidpointRounding.AwayFromZero);
                                                            if (angH <= -1f) angH = 3.1415927f; else angH = 0f;
                                                        }
                                                        Pa.x = GDO[i - 1].cx + G41R * (float)Math.Cos(angC + angH);
                                                        Pa.y = GDO[i - 1].cy + G41R * (float)Math.Sin(angC + angH);
                                                        Pb.x = GDO[i - 1].cx + G41R * (float)Math.Cos(angC - angH);
                                                        Pb.y = GDO[i - 1].cy + G41R * (float)Math.Sin(angC - angH);
                                                        // The crossing whose distance from CL is closer to
                                                        // OffsetDiameter is taken as the compensated corner.
                                                        if (Math.Abs(OffsetDiameter - Math.Sqrt((Pa.x - CL.x) * (Pa.x - CL.x) + (Pa.y - CL.y) * (Pa.y - CL.y))) > Math.Abs(OffsetDiameter - Math.Sqrt((Pb.x - CL.x) * (Pb.x - CL.x) + (Pb.y - CL.y) * (Pb.y - CL.y))))
                                                        {
                                                            G41now.x = Pb.x;
                                                            G41now.y = Pb.y;
                                                        }
                                                        else
                                                        {
                                                            G41now.x = Pa.x;
                                                            G41now.y = Pa.y;
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                        }
                                    }

                                    #region 補正経路の描画
                                    // The compensated piece drawn here belongs to the previous
                                    // block. Its colour follows that block's g0, and it is drawn
                                    // on zLow.
                                    if (GDO[i - 1].g0 != 0) GL.Color3(G41G42YellowL); else GL.Color3(G41G42YellowD);
                                    if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt == 0f)
                                    {
                                        GL.Vertex3(G41start.x * 0.01f, G41start.y * 0.01f, zLow * 0.01f);
                                        GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                                    }
                                    else if ((GDO[i - 1].g0 == 0 || GDO[i - 1].g0 == 1) && cornerExt != 0f)
                                    {
                                        GL.Vertex3(G41start.x * 0.01f, G41start.y * 0.01f, zLow * 0.01f);
                                        GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zLow * 0.01f);
                                        GL.Vertex3(PLpre.ex * 0.01f, PLpre.ey * 0.01f, zLow * 0.01f);
                                        GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                                    }
                                    else if (GDO[i - 1].g0 == 2 || GDO[i - 1].g0 == 3)
                                    {
                                        // A previous arc followed by a straight block is redrawn
                                        // from G41start to G41now around the previous centre.
                                        // Angles and step count are measured again for this sweep.
                                        if (GDO[i].g0 <= 1)
                                        {
                                            angSPre = (float)Math.Atan2(G41start.y - GDO[i - 1].cy, G41start.x - GDO[i - 1].cx) * PIs180;
                                            angEPre = (float)Math.Atan2(G41now.y - GDO[i - 1].cy, G41now.x - GDO[i - 1].cx) * PIs180;
                                            if (angSPre < 0f) angSPre += 360f;
                                            if (angEPre < 0f) angEPre += 360f;
                                            if (GDO[i - 1].g0 == 2)
                                            {
                                                if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                else if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f);
                                                else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                angDPre = PIs180I_10;
                                            }
                                            else
                                            {
                                                if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                else if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f);
                                                else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                angDPre = PIs180I10;
                                            }
                                            // The previous arc was a full circle. A measured sweep
                                            // under 18 steps means the start and end met, so the
                                            // full 36 steps are drawn instead.
                                            if (fullCircle && nArcPre < 18)
                                            {
                                                nArcPre = 36;
                                            }
                                        }
                                        else if (G41now.x == G41start.x && G41now.y == G41start.y)
                                        {
                                            // The compensated point returned to G41start. Only the
                                            // start angle is remeasured, and the sweep ends at the
                                            // angle carried over from the previous block.
                                            angSPre = (float)Math.Atan2(G41start.y - GDO[i - 1].cy, G41start.x - GDO[i - 1].cx) * PIs180;
                                            if (angSPre < 0f) angSPre += 360f;
                                            if (GDO[i - 1].g0 == 2)
                                            {
                                                if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                else if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f);
                                                else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                angDPre = PIs180I_10;
                                            }
                                            else
                                            {
                                                if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                else if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f);
                                                else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                angDPre = PIs180I10;
                                            }
                                        }
                                        else if (nArcPre == 0 && Math.Abs(angSPre - angEPre) < 1f)
                                        {
                                            // No whole steps and an angle gap under one degree
                                            // leave nArcPre at 0, so the piece is drawn as a
                                            // straight chord.
                                            nArcPre = 0;
                                        }
                                        else if (nArcPre != 36 && Math.Abs(G41now.x - G41start.x) > 0.001f && Math.Abs(G41now.y - G41start.y) > 0.001f)
                                        {
                                            // When the point moved on both axes, the start angle
                                            // is always remeasured. The end angle and step count
                                            // are remeasured only if a nonzero count was carried
                                            // over.
                                            angSPre = (float)Math.Atan2(G41start.y - GDO[i - 1].cy, G41start.x - GDO[i - 1].cx) * PIs180;
                                            if (nArcPre != 0)
                                            {
                                                angEPre = (float)Math.Atan2(G41now.y - GDO[i - 1].cy, G41now.x - GDO[i - 1].cx) * PIs180;
                                                if (angSPre < 0f) angSPre += 360f;
                                                if (angEPre < 0f) angEPre += 360f;
                                                if (GDO[i - 1].g0 == 2)
                                                {
                                                    if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                    else if (angSPre > angEPre) nArcPre = (int)((angSPre - angEPre) / 10f);
                                                    else nArcPre = (int)((360f - angEPre + angSPre) / 10f);
                                                    angDPre = PIs180I_10;
                                                }
                                                else
                                                {
                                                    if (float.IsNaN(angSPre) || float.IsNaN(angEPre)) nArcPre = 9;
                                                    else if (angSPre < angEPre) nArcPre = (int)((angEPre - angSPre) / 10f);
                                                    else nArcPre = (int)((360f + angEPre - angSPre) / 10f);
                                                    angDPre = PIs180I10;
                                                }
                                            }
                                            else
                                            {
                                                if (GDO[i - 1].g0 == 2) angDPre = PIs180I_10;
                                                else angDPre = PIs180I10;
                                            }
                                        }

                                        if (nArcPre != 0)
                                        {
                                            // The loop draws nArcPre - 1 whole steps. The closing
                                            // pair then runs from the last of them to angEPre. For
                                            // nArcPre 5 that is four steps plus one final piece.
                                            for (n = 0; n < nArcPre - 1; n++)
                                            {
                                                GL.Vertex3((G41R * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (G41R * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zLow * 0.01f);
                                                GL.Vertex3((G41R * (float)Math.Cos(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cx) * 0.01f, (G41R * (float)Math.Sin(angSPre * PIs180I + angDPre * (n + 1)) + GDO[i - 1].cy) * 0.01f, zLow * 0.01f);
                                            }
                                            GL.Vertex3((G41R * (float)Math.Cos(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cx) * 0.01f, (G41R * (float)Math.Sin(angSPre * PIs180I + angDPre * n) + GDO[i - 1].cy) * 0.01f, zLow * 0.01f);
                                            GL.Vertex3((G41R * (float)Math.Cos(angEPre * PIs180I) + GDO[i - 1].cx) * 0.01f, (G41R * (float)Math.Sin(angEPre * PIs180I) + GDO[i - 1].cy) * 0.01f, zLow * 0.01f);
                                        }
                                        else
                                        {
                                            GL.Vertex3(G41start.x * 0.01f, G41start.y * 0.01f, zLow * 0.01f);
                                            GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                                        }
                                        // The full-circle flag is used once, for the arc it was
                                        // set on, and then cleared.
                                        fullCircle = false;
                                    }
                                    #endregion
                                    // The programmed corner becomes the previous start point for
                                    // the next offset line. The compensated corner becomes the
                                    // start of the next compensated piece.
                                    G41prev = CL;
                                    G41start = G41now;
                                    cornerExt = 0f;
                                }
                                else
                                {
                                    // Compensation starts on the first straight block that moves.
                                    // All three points start at CL, so the first compensated piece
                                    // is drawn from the programmed start point.
                                    if (GDO[i].g0 == 0 || GDO[i].g0 == 1)
                                    {
                                        if (CL.x != PtPnow.x || CL.y != PtPnow.y)
                                        {
                                            G41prev = CL;
                                            G41start = CL;
                                            G41on = true;
                                            G41now = CL;
                                        }
                                    }
                                }
                            }
                            else if (GDO[i].g0 != GDO[i - 1].g0)
                            {
                                // A straight block that does not move takes over the previous
                                // block's motion code. The next block then treats it as a
                                // continuation of that motion when it reads GDO[i - 1].
                                GDO[i].g0 = GDO[i - 1].g0;
                            }
                        }

                        #region 工具径補正の終了時
                        // A g0 4 block inside compensation makes the following cancel silent.
                        if (GDO[i].g0 == 4) G41dwell = true;
                        // The cancel block draws the exit move from the last compensated corner to
                        // the programmed end point. Compensation ends there, and G41now moves to
                        // that point for the marker and the circle.
                        if (GDO[i].g40 == 40 && G41on && !G41dwell)
                        {
                            if (GDO[i].g0 != 0) GL.Color3(G41G42YellowL); else GL.Color3(G41G42YellowD);
                            GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                            G41on = false;
                            G41now = PtPnow;
                        }
                        else if (GDO[i].g40 == 40 && G41on)
                        {
                            // A cancel after a dwell ends compensation without drawing the exit
                            // move. G41now still jumps to the programmed point.
                            G41on = false;
                            G41dwell = false;
                            G41now = PtPnow;
                        }
                        #endregion
                    }
                    #endregion

                    #region 最終ブロックの始点・終点
                    // Only real motion blocks, with g0 below 4, are recorded. They are redrawn
                    // thicker once the loop ends.
                    if (GDO[i].g0 < 4)
                    {
                        lastArc.xc = GDO[i].cx;
                        lastArc.yc = GDO[i].cy;
                        lastArc.r = GDO[i].r;
                        lastStart = CL;
                        lastEnd = PtPnow;
                    }
                    #endregion
                    // GL.End closes this block's Lines batch. Every block that reaches the drawing
                    // section is drawn in its own Begin/End pair.
                    GL.End();

                    #region 最大・最小
                    // Extents are gathered only while the max/min box is ticked. Each block
                    // contributes its end point, and arcs add the axis extremes their sweep
                    // crosses.
                    if (form3.F3CB_MaxMin.Checked)
                    {
                        arcMax.x = GDO[i].x;
                        arcMax.y = GDO[i].y;
                        arcMin.x = GDO[i].x;
                        arcMin.y = GDO[i].y;
                        if (GDO[i].g0 == 2 || GDO[i].g0 == 3)
                        {
                            // An arc whose start and end are within 0.0001 counts as a full
                            // circle. It contributes its whole bounding square.
                            if (Math.Abs(CL.x - PtPnow.x) < 0.0001f && Math.Abs(CL.y - PtPnow.y) < 0.0001f)
                            {
                                arcMax.x = GDO[i].cx + GDO[i].r;
                                arcMax.y = GDO[i].cy + GDO[i].r;
                                arcMin.x = GDO[i].cx - GDO[i].r;
                                arcMin.y = GDO[i].cy - GDO[i].r;
                            }
                            else
                            {
                                // A g0 2 arc turns clockwise from angS to angE. A g0 3 arc covers
                                // the same points as a clockwise sweep from angE to angS, so it is
                                // tested with the angles swapped. For example, g0 2 from 45 to 135
                                // crosses 0, 270 and 180, which widens max X, min Y and min X.
                                if ((GDO[i].g0 == 2 && angS >= 0f && angS <= 90f) || (GDO[i].g0 == 3 && angE >= 0f && angE <= 90f))
                                {
                                    if ((GDO[i].g0 == 2 && angE >= 90f && angE <= 180f) || (GDO[i].g0 == 3 && angS >= 90f && angS <= 180f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; arcMin.x = GDO[i].cx - GDO[i].r; arcMin.y = GDO[i].cy - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 180f && angE <= 270f) || (GDO[i].g0 == 3 && angS >= 180f && angS <= 270f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; arcMin.y = GDO[i].cy - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 270f && angE <= 360f) || (GDO[i].g0 == 3 && angS >= 270f && angS <= 360f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; }
                                }
                                else if ((GDO[i].g0 == 2 && angS >= 90f && angS <= 180f) || (GDO[i].g0 == 3 && angE >= 90f && angE <= 180f))
                                {
                                    if ((GDO[i].g0 == 2 && angE >= 180f && angE <= 270f) || (GDO[i].g0 == 3 && angS >= 180f && angS <= 270f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; arcMax.y = GDO[i].cy + GDO[i].r; arcMin.y = GDO[i].cy - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 270f && angE <= 360f) || (GDO[i].g0 == 3 && angS >= 270f && angS <= 360f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; arcMax.y = GDO[i].cy + GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 0f && angE <= 90f) || (GDO[i].g0 == 3 && angS >= 0f && angS <= 90f))
                                    { arcMax.y = GDO[i].cy + GDO[i].r; }
                                }
                                else if ((GDO[i].g0 == 2 && angS >= 180f && angS <= 270f) || (GDO[i].g0 == 3 && angE >= 180f && angE <= 270f))
                                {
                                    if ((GDO[i].g0 == 2 && angE >= 270f && angE <= 360f) || (GDO[i].g0 == 3 && angS >= 270f && angS <= 360f))
                                    { arcMax.x = GDO[i].cx + GDO[i].r; arcMax.y = GDO[i].cy + GDO[i].r; arcMin.x = GDO[i].cx - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 0f && angE <= 90f) || (GDO[i].g0 == 3 && angS >= 0f && angS <= 90f))
                                    { arcMax.y = GDO[i].cy + GDO[i].r; arcMin.x = GDO[i].cx - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 90f && angE <= 180f) || (GDO[i].g0 == 3 && angS >= 90f && angS <= 180f))
                                    { arcMin.x = GDO[i].cx - GDO[i].r; }
                                }
                                else if ((GDO[i].g0 == 2 && angS >= 270f && angS <= 360f) || (GDO[i].g0 == 3 && angE >= 270f && angE <= 360f))
                                {
                                    if ((GDO[i].g0 == 2 && angE >= 0f && angE <= 90f) || (GDO[i].g0 == 3 && angS >= 0f && angS <= 90f))
                                    { arcMax.y = GDO[i].cy + GDO[i].r; arcMin.x = GDO[i].cx - GDO[i].r; arcMin.y = GDO[i].cy - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 90f && angE <= 180f) || (GDO[i].g0 == 3 && angS >= 90f && angS <= 180f))
                                    { arcMin.x = GDO[i].cx - GDO[i].r; arcMin.y = GDO[i].cy - GDO[i].r; }
                                    else if ((GDO[i].g0 == 2 && angE >= 180f && angE <= 270f) || (GDO[i].g0 == 3 && angS >= 180f && angS <= 270f))
                                    { arcMin.y = GDO[i].cy - GDO[i].r; }
                                }
                            }
                        }

                        // The block's extremes are merged into the running totals. Because these
                        // start at the origin, a path that lies entirely on one side still reports
                        // 0 as a bound.
                        if (arcMax.x > MaxV.x) MaxV.x = arcMax.x;
                        if (arcMin.x < MinV.x) MinV.x = arcMin.x;
                        if (arcMax.y > MaxV.y) MaxV.y = arcMax.y;
                        if (arcMin.y < MinV.y) MinV.y = arcMin.y;
                    }
                    #endregion

                    // The arc state and the motion, compensation and taper codes are carried into
                    // the next block's *Pre values. The offset passes there draw this block's
                    // piece once its far corner is known.
                    nArcPre = nArc;
                    angSPre = angS;
                    angEPre = angE;
                    angDPre = angD;
                    // The programmed end point becomes the start point of the next block.
                    CL = PtPnow;
                    preG0 = GDO[i].g0;
                    preG40 = GDO[i].g40;
                    preG50 = GDO[i].g50;
                }
            }

            #region 現在位置
            // Large points mark the current positions. The upper taper point is shown only if a
            // taper block was handled in this call.
            GL.PointSize(6f);
            GL.Begin(BeginMode.Points);
            if (Tdrawn)
            {
                GL.Color3(TaperBlueL);
                GL.Vertex3(Tnow.x * 0.01f, Tnow.y * 0.01f, zUp * 0.01f);
                Tdrawn = false;
            }
            // The yellow point is the compensated position, and the green point is the programmed
            // position, both at zLow.
            GL.Color3(0.9, 0.9, 0.2);
            GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
            GL.Color3(0.2, 0.9, 0.2);
            GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
            GL.End();
            #endregion

            #region 最終ブロックの強調表示
            // The last motion block is drawn again at width 4 so that it stands out. Its type
            // comes from preG0, the code of the last processed block.
            GL.LineWidth(4f);
            GL.Begin(BeginMode.Lines);
            if (preG0 == 0)
            {
                GL.Color3(G00LINE);
                GL.Vertex3(lastStart.x * 0.01f, lastStart.y * 0.01f, zLow * 0.01f);
                GL.Vertex3(lastEnd.x * 0.01f, lastEnd.y * 0.01f, zLow * 0.01f);
            }
            else if (preG0 == 1)
            {
                GL.Color3(G01LINE);
                GL.Vertex3(lastStart.x * 0.01f, lastStart.y * 0.01f, zLow * 0.01f);
                GL.Vertex3(lastEnd.x * 0.01f, lastEnd.y * 0.01f, zLow * 0.01f);
            }
            else if (preG0 == 2 || preG0 == 3)
            {
                GL.Color3(G01LINE);
                // The arc step count and angles are those left by the most recent arc drawn, and
                // they are used with the stored centre and radius of the last block.
                if (nArc != 0)
                {
                    for (n = 0; n < nArc; n++)
                    {
                        GL.Vertex3((lastArc.r * (float)Math.Cos(angS * PIs180I + angD * n) + lastArc.xc) * 0.01f, (lastArc.r * (float)Math.Sin(angS * PIs180I + angD * n) + lastArc.yc) * 0.01f, zLow * 0.01f);
                        GL.Vertex3((lastArc.r * (float)Math.Cos(angS * PIs180I + angD * (n + 1)) + lastArc.xc) * 0.01f, (lastArc.r * (float)Math.Sin(angS * PIs180I + angD * (n + 1)) + lastArc.yc) * 0.01f, zLow * 0.01f);
                    }
                    GL.Vertex3((lastArc.r * (float)Math.Cos(angS * PIs180I + angD * n) + lastArc.xc) * 0.01f, (lastArc.r * (float)Math.Sin(angS * PIs180I + angD * n) + lastArc.yc) * 0.01f, zLow * 0.01f);
                    GL.Vertex3((lastArc.r * (float)Math.Cos(angE * PIs180I) + lastArc.xc) * 0.01f, (lastArc.r * (float)Math.Sin(angE * PIs180I) + lastArc.yc) * 0.01f, zLow * 0.01f);
                }
                else
                {
                    GL.Vertex3(lastStart.x * 0.01f, lastStart.y * 0.01f, zLow * 0.01f);
                    GL.Vertex3(lastEnd.x * 0.01f, lastEnd.y * 0.01f, zLow * 0.01f);
                }
            }
            GL.End();
            #endregion

            #region ワイヤ位置の円
            // A circle of radius OffsetDiameter marks the wire around the compensated point while
            // compensation is on, and around the programmed point otherwise.
            GL.LineWidth(1f);
            GL.Begin(BeginMode.Lines);
            GL.Color3(0.5, 0.5, 0d);
            if (G41on)
            {
                GL.Color3(0.5, 0.5, 0d);
                // The circle is built from 0.3491-radian steps. The first pair starts at angle 0,
                // the loop adds steps 1 to 17, and the last pair joins 6.2838 back to the start.
                GL.Vertex3((OffsetDiameter + G41now.x) * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f) + G41now.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f) + G41now.y) * 0.01f, zLow * 0.01f);
                for (int m = 1; m < 18; m++)
                {
                    GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f * m) + G41now.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f * m) + G41now.y) * 0.01f, zLow * 0.01f);
                    GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f * (m + 1)) + G41now.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f * (m + 1)) + G41now.y) * 0.01f, zLow * 0.01f);
                }
                GL.Vertex3((OffsetDiameter * (float)Math.Cos(6.2838f) + G41now.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(6.2838f) + G41now.y) * 0.01f, zLow * 0.01f);
                GL.Vertex3((OffsetDiameter + G41now.x) * 0.01f, G41now.y * 0.01f, zLow * 0.01f);
                // A vertical line through the circle's centre shows the tool, reaching toolHalfL
                // above and below zLow.
                if (toolHalfL > 0f)
                {
                    GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, (zLow - toolHalfL) * 0.01f);
                    GL.Vertex3(G41now.x * 0.01f, G41now.y * 0.01f, (toolHalfL + zLow) * 0.01f);
                }
            }
            else
            {
                // With no offset in effect, the radius is taken from box OD01A. The value is
                // stored in OffsetDiameter and stays there after this call.
                if (OffsetDiameter == 0f) OffsetDiameter = float.Parse(form3.F3_TB_OD01A.Text);
                GL.Color3(0.2, 0.5, 0.2);
                GL.Vertex3((OffsetDiameter + PtPnow.x) * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f) + PtPnow.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f) + PtPnow.y) * 0.01f, zLow * 0.01f);
                for (int m = 1; m < 18; m++)
                {
                    GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f * m) + PtPnow.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f * m) + PtPnow.y) * 0.01f, zLow * 0.01f);
                    GL.Vertex3((OffsetDiameter * (float)Math.Cos(0.3491f * (m + 1)) + PtPnow.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(0.3491f * (m + 1)) + PtPnow.y) * 0.01f, zLow * 0.01f);
                }
                GL.Vertex3((OffsetDiameter * (float)Math.Cos(6.2838f) + PtPnow.x) * 0.01f, (OffsetDiameter * (float)Math.Sin(6.2838f) + PtPnow.y) * 0.01f, zLow * 0.01f);
                GL.Vertex3((OffsetDiameter + PtPnow.x) * 0.01f, PtPnow.y * 0.01f, zLow * 0.01f);
                if (toolHalfL > 0f)
                {
                    GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, (zLow - toolHalfL) * 0.01f);
                    GL.Vertex3(PtPnow.x * 0.01f, PtPnow.y * 0.01f, (toolHalfL + zLow) * 0.01f);
                }
            }
            GL.End();
            #endregion
        }
        #endregion
    }
}
