/*
 * Converts the lathe NC program held in the application settings into a DXF drawing and saves it
 * to a file the user picks. DXF_Changed first strips parenthesized comments and rewrites
 * G101..G103 to G01..G03. It then walks the text one character at a time, gathering G codes, axis
 * words, R and I/J/K into locals that carry over from block to block. At each newline it turns the
 * gathered start and end points into a LINE, ARC or CIRCLE entity string, one slot per block. The
 * entity strings are joined between a fixed header and footer, fixed zero rapid-line patterns are
 * removed, and the text is written in code page 932.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

using OpenTK;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        #region ************************** 👻 FANUC LATHE DXFファイル化開始 👻***************
        /// <summary>
        /// Builds the whole DXF text in one pass and saves it. It returns early, writing nothing,
        /// when an R-mode arc centre cannot be computed or the save dialog is cancelled. Most
        /// parser state is modal: the motion mode, the plane, R versus I/J/K mode and the last
        /// coordinates persist from one block to the next until a later word changes them.
        /// </summary>
        private void DXF_Changed()
        {
            // text1 holds the single character under the cursor d while scanning.
            string text1 = "";
            string code = "";
            string xyz = "";
            // Counts the pieces split on '\n'. For example "G00X0\nG01Z5" gives 2. This count
            // sizes the head array, one slot per block, and bounds the outer loop.
            int codeMax = 0;                                                         // ＮＣコード行数
            code = Properties.Settings.Default.D_F2textBox2;                    // Form2左コードをテキストボックスのString型に入力
            codeMax = (code.Split('\n').Length);                                 // ＮＣコード行数
            // The parse only validates the diameter box and its value is discarded. On failure the
            // box is reset to 20, so the later parse of the origin radius cannot throw.
            try { float h = float.Parse(F3DxMkORIGIN_circle.Text); }
            catch
            {
                MessageBox.Show("数値（直径）を入力してください");
                F3DxMkORIGIN_circle.Text = "20";
            }
            int numbermax = codeMax;
            int number = 0;            // ＮＣコード行数計算用
            int line = 0;              // ＮＣコード文字数計算用
            int d = 0;
            // Fixed DXF preamble: a HEADER with version, extents and limits of 420 by 297, then a
            // TABLES section defining six linetypes, of which HIDDEN, CONTINUOUS and CENTER are
            // referenced below. It also holds an empty BLOCKS section and opens ENTITIES. It ends
            // on a '  0' group code, so each entity string appended after it starts directly with
            // its type name.
            string head_dxf_side = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1009\n  9\n$INSBASE\n 10\n0\n 20\n0\n 30\n0\n  9\n$EXTMIN\n 10\n0\n 20\n0\n  9\n$EXTMAX\n 10\n420\n 20\n297\n  9\n$LIMMIN\n 10\n0\n 20\n0\n  9\n$LIMMAX\n 10\n420\n 20\n297\n  9\n$LTSCALE\n 40\n1\n  0\nENDSEC\n  0\nSECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLTYPE\n 70\n     6\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0\n  0\nLTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125\n  0\nLTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-0.25\n  0\nLTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- - ----\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nLTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . .\n 72\n    65\n 73\n     2\n 40\n0.25\n 49\n0\n 49\n-0.25\n  0\nLTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----\n 72\n    65\n 73\n     6\n 40\n2.5\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nENDTAB\n  0\nENDSEC\n  0\nSECTION\n  2\nBLOCKS\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n  0\n";
            // Closes ENTITIES and the file. It relies on the last entity string, or the header,
            // having already emitted the '  0' group code that must precede ENDSEC.
            string foot_dxf_side = "ENDSEC\n  0\nEOF\n";
            // Radius of the optional origin circle, half the entered diameter: 20 gives 10.
            float origin_radius = float.Parse(F3DxMkORIGIN_circle.Text) / 2f;
            float center_x, circle_y;
            // For the arc maths, vari and endz are the start and end along DXF x, and
            // center_circle and cos are the start and end along DXF y. g and f hold the chord
            // components. angle, anglexy and anglezx are the start angle, the end angle and a swap
            // temporary, all in degrees.
            float vari = 0, center_circle = 0, endz = 0, cos = 0;
            float f = 0, g = 0;
            float angle = 0, anglexy = 0, anglezx = 0;
            // When enabled, adds a circle centred on DXF 0,0 with the radius above, on the origin
            // layer, with linetype CENTER and color index 6. Because it goes into the header
            // string, it precedes every toolpath entity.
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked)
            {
                head_dxf_side = head_dxf_side + "CIRCLE\n  8\n" + F3DxMkORIGIN_Layer.Text + "\n 62\n    6\n  6\nCENTER\n 10\n0.0\n 20\n0.0\n 40\n" + origin_radius.ToString() + "\n 0\n";
            }
            // One entity string per block, indexed by number. Blocks that produce no geometry
            // leave their slot null.
            string[] head = new string[numbermax];
            int endline = 0;
            // arcr holds the signed R word in R mode, or the radius derived from I/J/K. It is not
            // cleared per block, so an R value carries until it is replaced.
            float arcr = 0;
            // Centre offsets filled from I, J and K according to the plane. The X and Y offsets
            // are added to the arc start point to find the centre.
            float centerOffsetX = 0, centerOffsetY = 0, centerOffsetZ = 0;
            int position;
            string discode_comment = "";
            int commant = 0;
            // Row 0 holds the previous value and row 1 the current value of drawing columns 1..3;
            // column 0 is never touched. Which letter feeds which column depends on the plane.
            // Under the default G18, column 1 is Z, column 2 is X halved and column 3 is Y, so DXF
            // x is Z and DXF y is the radius.
            float[,] XYZ = new float[2, 4];                                                  // Ｘ、Ｙ、Ｚ座標を２行３列に定義
            XYZ[0, 1] = 0; XYZ[0, 2] = 0; XYZ[0, 3] = 0; XYZ[1, 1] = 0; XYZ[1, 2] = 0; XYZ[1, 3] = 0;
            // Modal motion mode from G00..G03: 0 rapid, 1 linear, 2 and 3 clockwise and
            // counter-clockwise arcs. It keeps its value across blocks until another of these four
            // codes appears.
            byte cycle = 0;
            // Per-block flags raised when column 1 (xy), column 2 (zx) or column 3 (yz) gets a new
            // value. The block-end code chooses the entity shape from them and then clears them.
            int xy = 0, zx = 0, yz = 0;                // Ｇ０、Ｇ１等の場合使用
            // circle and cycle1 record that an I/J/K word set centerOffsetX or centerOffsetY in
            // this block. They let a block carrying only centre offsets draw a full circle.
            int circle = 0, cycle1 = 0;
            // Becomes true after an R word and false after any I, J or K. It chooses how the arc
            // centre is found and stays set across blocks.
            bool Norads = false;
            string q = "";
            int check1 = 0, check2 = 0;
            // Set by G138 or G272 and cleared by G136, G137, G270 or G271. While it is set, an X
            // word under G17 is stored unhalved.
            bool G27Judg = false;
            // Active plane code, 17, 18 or 19. Starting at 18 means a program without any plane
            // code is read with the G18 column mapping.
            int lastGcode = 18; // 最後のG code XZ

            // Strips parenthesized comments before parsing. Each pass removes the first (...) pair
            // together with every identical copy of it, e.g. "G01(CUT)X10" becomes "G01X10". When
            // the loop exits, code contains no parentheses.
            while (true)
            {
                if (code.IndexOf("(") > -1 && code.IndexOf(")") > -1)
                {
                    check1 = code.IndexOf('(');
                    check2 = code.IndexOf(')');
                    // A newline between the first '(' and the first ')' means the comment spans
                    // blocks. The text is then cut at '(' and everything after it is dropped,
                    // later blocks included. For example "G00X0(A\nB)Z5" becomes "G00X0".
                    if (code.IndexOf('\n', check1) < check2 && code.IndexOf('\n', check1) > -1)
                    {
                        // ()内の改行があった場合～１行毎の)を削除
                        code = code.Substring(0, check1);
                        break;
                    }
                    // q includes both parentheses, so Replace removes the whole comment.
                    q = (code.Substring(check1, check2 - check1 + 1));
                    code = code.Replace(q, "");
                }
                else if (code.IndexOf("(") > -1 && code.IndexOf(")") == -1)
                {
                    // An unmatched '(' cuts the program at that point, and nothing after it is
                    // converted.
                    code = code.Substring(0, code.IndexOf("("));
                    break;
                }
                else if (code.IndexOf("(") == -1 && code.IndexOf(")") > -1)
                {
                    // A ')' with no '(' anywhere likewise cuts the program at the ')'.
                    code = code.Substring(0, code.IndexOf(")"));
                    break;
                }
                if (code.IndexOf("(") == -1 && code.IndexOf(")") == -1) break;
            }
            // Collapses a blank line. Replace works on non-overlapping pairs, so "\r\n\r\n\r\n"
            // becomes "\r\n\r\n".
            code = code.Replace("\r\n\r\n", "\r\n");//改行前CRLFLF → CRLF
            // Rewritten before the scan so the G parser sees 1, 2 or 3 and sets the motion mode.
            // Otherwise 101..103 would not match any mode branch.
            code = code.Replace("G101", "G01");//G101→G01
            code = code.Replace("G102", "G02");
            code = code.Replace("G103", "G03");

            // Scan limit, measured after the edits above, while numbermax still reflects the
            // original line count.
            line = code.Length;                                                      // LF削ったあとのｺｰﾄﾞの文字長さ

            // Outer loop over block numbers. The inner loop consumes the whole text on its first
            // pass, so later passes only advance number until it exceeds numbermax.
            while (!(number > (numbermax)))
            {
                // Runs while d < line. d is a 0-based index into code and each Mid call is given d
                // + 1, so d always points at the next unread character.
                while (!((line - 1) < d))
                {
                    text1 = Mid(code, d + 1, 1);
                    switch (text1)
                    {
                        case "(":
                            // position marks the '('. The scan stops on the ')' and stores the
                            // enclosed text, without parentheses, in discode_comment. The ')'
                            // itself is then skipped by the default case.
                            position = d; d++;  // ( 位置record 
                            text1 = Mid(code, d + 1, 1); while (text1 != ")") { d++; text1 = Mid(code, d + 1, 1); }
                            discode_comment = Mid(code, position + 2, d - position - 1);
                            break;
                        case "G":
                            // Reads the digits after G and leaves d on the first non-digit, so the
                            // next iteration handles that character. Mid(code, position + 2, d -
                            // position - 1) is the digit run. For example, "G02X" with position 0
                            // stops at d = 3 and parses "02" as 2.
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9") { d++; text1 = Mid(code, d + 1, 1); }
                            commant = int.Parse(Mid(code, position + 2, d - position - 1));
                            // Only 0..3 change the motion mode; any other G number leaves cycle as
                            // it was.
                            if ((commant == 0)) cycle = 0;
                            else if ((commant == 1)) cycle = 1;
                            else if ((commant == 2)) cycle = 2;
                            else if ((commant == 3)) cycle = 3;
                            else if (commant >= 17 && commant <= 19)
                            {
                                // Changes the column mapping used by X, Y, Z, I, J and K, and
                                // zeroes the current column 2 value.
                                lastGcode = commant;
                                XYZ[1, 2] = 0;
                            }
                            else if (commant == 138 || commant == 272) G27Judg = true;
                            else if (commant == 136 || commant == 137 || commant == 270 || commant == 271) G27Judg = false;

                            break;
                        case "X":
                            // Axis values accept digits, '.' and '-'. Before the new value is
                            // stored, the old current value shifts to row 0, so the block has a
                            // start and an end. Under G18 an X word goes to column 2 halved, so
                            // X40. stores 20 and turns diameter into radius.
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            // Under G17, X feeds column 1, halved unless G27Judg is set. Under G19
                            // (the last else) it feeds column 3, again halved.
                            if (lastGcode == 17)
                            {
                                if(!G27Judg) 
                                {
                                    XYZ[0, 1] = XYZ[1, 1];
                                    XYZ[1, 1] = float.Parse(Mid(code, position + 2, d - position - 1)) * 0.5f;
                                }
                                else 
                                {
                                    XYZ[0, 1] = XYZ[1, 1];
                                    XYZ[1, 1] = float.Parse(Mid(code, position + 2, d - position - 1));
                                }
                                xy = 1;
                            }
                            else if (lastGcode == 18) { XYZ[0, 2] = XYZ[1, 2]; XYZ[1, 2] = float.Parse(Mid(code, position + 2, d - position - 1)) * 0.5f; zx = 1; }
                            else { XYZ[0, 3] = XYZ[1, 3]; XYZ[1, 3] = float.Parse(Mid(code, position + 2, d - position - 1)) * 0.5f; yz = 1; }
                            break;
                        case "Y":
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            // Y feeds column 2 under G17, column 3 under G18 and column 1
                            // otherwise, and is never halved.
                            if (lastGcode == 17) { XYZ[0, 2] = XYZ[1, 2]; XYZ[1, 2] = float.Parse(Mid(code, position + 2, d - position - 1)); zx = 1; }
                            else if (lastGcode == 18) { XYZ[0, 3] = XYZ[1, 3]; XYZ[1, 3] = float.Parse(Mid(code, position + 2, d - position - 1)); yz = 1; }
                            else { XYZ[0, 1] = XYZ[1, 1]; XYZ[1, 1] = float.Parse(Mid(code, position + 2, d - position - 1)); xy = 1; }
                            break;
                        case "Z":
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            // Z feeds column 3 under G17, column 1 under G18 and column 2
                            // otherwise. Under the default G18 this makes Z the horizontal DXF
                            // axis.
                            if (lastGcode == 17) { XYZ[0, 3] = XYZ[1, 3]; XYZ[1, 3] = float.Parse(Mid(code, position + 2, d - position - 1)); yz = 1; }
                            else if (lastGcode == 18) { XYZ[0, 1] = XYZ[1, 1]; XYZ[1, 1] = float.Parse(Mid(code, position + 2, d - position - 1)); xy = 1; }
                            else { XYZ[0, 2] = XYZ[1, 2]; XYZ[1, 2] = float.Parse(Mid(code, position + 2, d - position - 1)); zx = 1; }
                            break;
                        case "R":
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            // Stores the signed radius and switches to R mode. A negative R
                            // selects the centre on the other side of the chord below.
                            arcr = float.Parse(Mid(code, position + 2, d - position - 1)); Norads = true;
                            break;
                        case "I":
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            // I, J and K each switch to centre-offset mode and clear arcr. Under
                            // G17, I, J, K map to offsets X, Y, Z; under G18 to Y, Z, X; under G19
                            // to Z, X, Y. Filling offset X raises circle and filling offset Y
                            // raises cycle1.
                            arcr = 0; Norads = false;
                            if (lastGcode == 17) { centerOffsetX = float.Parse(Mid(code, position + 2, d - position - 1)); circle = 1; }
                            else if (lastGcode == 18) { centerOffsetY = float.Parse(Mid(code, position + 2, d - position - 1)); cycle1 = 1; }
                            else { centerOffsetZ = float.Parse(Mid(code, position + 2, d - position - 1)); }
                            break;
                        case "J":
                            // Under G18, J fills centerOffsetZ and raises neither flag.
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            arcr = 0; Norads = false;
                            if (lastGcode == 17) { centerOffsetY = float.Parse(Mid(code, position + 2, d - position - 1)); cycle1 = 1; }
                            else if (lastGcode == 18) { centerOffsetZ = float.Parse(Mid(code, position + 2, d - position - 1)); }
                            else { centerOffsetX = float.Parse(Mid(code, position + 2, d - position - 1)); circle = 1; }
                            break;
                        case "K":
                            // Under G18, K fills centerOffsetX, the offset added along column 1
                            // (Z), so K is the horizontal centre offset on the default plane.
                            position = d; d++; text1 = Mid(code, d + 1, 1); while (text1 == "0" | text1 == "1" | text1 == "2" | text1 == "3" | text1 == "4" | text1 == "5" | text1 == "6" | text1 == "7" | text1 == "8" | text1 == "9" | text1 == "." | text1 == "-") { d++; text1 = Mid(code, d + 1, 1); }
                            arcr = 0; Norads = false;
                            if (lastGcode == 17) { centerOffsetZ = float.Parse(Mid(code, position + 2, d - position - 1)); }
                            else if (lastGcode == 18) { centerOffsetX = float.Parse(Mid(code, position + 2, d - position - 1)); circle = 1; }
                            else { centerOffsetY = float.Parse(Mid(code, position + 2, d - position - 1)); cycle1 = 1; }
                            break;
                        default:
                            // Every other character only advances the cursor. This covers spaces,
                            // '\r', '\n' and letters such as N, F, S, T and M, whose digits are
                            // then skipped one by one here as well.
                            d++;
                            break;
                    }

                    // The end of the block is reached when the character at d is '\n', or when d
                    // reaches the end of the text. Only there is an entity built, from everything
                    // gathered since the last '\n'.
                    endline = code.IndexOf('\n', d);
                    // The '|' evaluates both sides. d == line catches a last block without a
                    // trailing newline, where IndexOf returns -1.
                    if (endline == d | d == line)
                    {
                        // Both column 1 and column 2 moved in this block. This is the main case
                        // for a diagonal move or an arc on the drawing plane.
                        if (xy == 1 && zx == 1)
                        {
                            // All three columns moved. The block is drawn as one 3D straight line
                            // from row 0 to row 1, even when cycle is 2 or 3.
                            if (yz == 1)
                            {
                                // Rapid moves are drawn only when the G00 checkbox is on, as
                                // HIDDEN lines in color index 4 on the G00 layer. With the
                                // checkbox off, a G00 block leaves its slot null.
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                { head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n"; }
                                else if (cycle >= 1)
                                { head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n"; }
                            }
                            else
                            {
                                // Column 3 did not move, so both ends take its current value and
                                // the line lies in one DXF z plane.
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                { head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n"; }
                                else if (cycle == 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle >= 2)
                                {
                                    // Loads the arc ends: vari to endz along DXF x, and
                                    // center_circle to cos along DXF y. Here xy and zx are both 1,
                                    // so the first case applies. In the copies below, where a
                                    // column did not move, its current value serves for both ends.
                                    if (xy == 1 && zx == 1) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 1 && zx == 0) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 1) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 0) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    // Chord components: g along DXF x, f along DXF y.
                                    g = endz - vari;
                                    f = cos - center_circle;
                                    if (Norads)
                                    {
                                        if (cycle == 2)
                                        {
                                            // If the diameter equals the chord length rounded to
                                            // two decimals, the arc is a half circle and the
                                            // centre is the chord midpoint. For example, start 0,0
                                            // and end 20,0 with R10 give 20 = 20 and a centre at
                                            // 10,0.
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                // Worked case for G02 from 0,0 to 10,10 with R10: H
                                                // = 14.142, I = 7.071, I/H = 0.5, so dx = dy = 5.
                                                // The centre is (5 + 5, 5 − 5) = 10,0, which is 10
                                                // away from both ends.
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                            else
                                            {
                                                // A negative R puts the centre on the opposite side
                                                // of the chord, which gives the arc longer than a
                                                // half circle; the perpendicular offset changes
                                                // sign.
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                        }
                                        else
                                        {
                                            // G03 mirrors the G02 rules: a positive R puts the
                                            // centre to the left of travel and a negative R to the
                                            // right.
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                            else
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                        }

                                        // When |R| is less than half the chord, R² − (H/2)² is
                                        // negative and the square root yields NaN. The method then
                                        // shows a message and returns before the save dialog, so
                                        // no file is written.
                                        if (double.IsNaN(center_x) == true) { MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません"); return; }
                                    }
                                    else
                                    {
                                        // In I/J/K mode the centre is the start point plus the
                                        // offsets, and the radius is measured from the centre to
                                        // the end point. For example, start 0,0 with offsets 10,0
                                        // and end 10,10 give centre 10,0 and radius 10.
                                        center_x = vari + centerOffsetX; circle_y = center_circle + centerOffsetY; arcr = (float)Math.Pow((Math.Pow(endz - center_x, 2) + Math.Pow(cos - circle_y, 2)), 0.50);
                                    }

                                    // 開始角計算
                                    angle = (float)Math.Atan2((center_circle - circle_y), (vari - center_x)) * 180f / 3.1415925f;
                                    // 終了角計算
                                    anglexy = (float)Math.Atan2((cos - circle_y), (endz - center_x)) * 180f / 3.1415925f;

                                    // Both angles are measured from the centre in degrees and
                                    // brought into 0..360 by adding 360 to negative values. In the
                                    // 10,0-centre example the start angle is 180 and the end angle
                                    // is 90.
                                    if (angle < 0) { angle = 360 + angle; }
                                    if (anglexy < 0) { anglexy = 360 + anglexy; }
                                    // DXF arcs run counter-clockwise from group 50 to group 51, so
                                    // a clockwise G02 arc is written end angle first. In the
                                    // example that gives 90 to 180, which passes through the same
                                    // points the tool does.
                                    if (cycle == 2) { anglezx = angle; angle = anglexy; anglexy = anglezx; }

                                    // When the start equals the end, either in the stored columns
                                    // or in the loaded arc ends, a full CIRCLE is written instead
                                    // of an ARC.
                                    if ((XYZ[0, 1] == XYZ[1, 1] && XYZ[0, 2] == XYZ[1, 2]) || (vari == endz && cos == center_circle))
                                    {
                                        head[number] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, arcr.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        // The radius is written as an absolute value, because a
                                        // negative R only chose the centre side. The DXF z group
                                        // takes the current column 3.
                                        head[number] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(arcr).ToString()) + "\n 50\n" + numerical_check(1, angle.ToString()) + "\n 51\n" + numerical_check(1, anglexy.ToString()) + "\n  0\n";
                                    }
                                }
                            }
                            // Clears the per-block flags and the X/Y offsets. cycle, Norads, arcr,
                            // the plane and the coordinates stay modal.
                            xy = 0; zx = 0; yz = 0; circle = 0; cycle1 = 0;
                            centerOffsetX = 0; centerOffsetY = 0;
                        }
                        else if (xy == 1)
                        {
                            // Only column 1 moved, along DXF x. The line starts at the previous
                            // column 1 paired with the current column 2, since column 2 did not
                            // change.
                            if (yz == 1)
                            {
                                // With column 3 also moved, the start takes the previous column 3,
                                // so the line changes DXF z as well.
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                    head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle >= 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                            }
                            else
                            {
                                // Column 3 unchanged: both ends share the current column 3.
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                    head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle == 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[0, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle >= 2)
                                {
                                    // Here zx is 0, so the second case applies: center_circle and
                                    // cos both take the current column 2, and the chord lies along
                                    // DXF x.
                                    if (xy == 1 && zx == 1) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 1 && zx == 0) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 1) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 0) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    g = endz - vari;
                                    f = cos - center_circle;
                                    // Same R-mode centre rules as in the branch above: for G02 the
                                    // centre lies right of travel for positive R and left for
                                    // negative R.
                                    if (Norads)
                                    {
                                        if (cycle == 2)
                                        {
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                            else
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                            else
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                        }

                                        // Same NaN exit: an R too small for the chord aborts the
                                        // whole conversion before saving.
                                        if (double.IsNaN(center_x) == true) { MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません"); return; }
                                    }
                                    else
                                    {
                                        // Centre from the start point plus the X/Y offsets, with
                                        // the radius taken to the end point.
                                        center_x = vari + centerOffsetX; circle_y = center_circle + centerOffsetY; arcr = (float)Math.Pow((Math.Pow(endz - center_x, 2) + Math.Pow(cos - circle_y, 2)), 0.50);
                                    }

                                    angle = (float)Math.Atan2((center_circle - circle_y), (vari - center_x)) * 180f / 3.1415925f;
                                    anglexy = (float)Math.Atan2((cos - circle_y), (endz - center_x)) * 180f / 3.1415925f;

                                    // Negative angles are wrapped into 0..360.
                                    if (angle < 0f) { angle = 360 + angle; } if (anglexy < 0) { anglexy = 360 + anglexy; }

                                    // G02 swaps start and end angles so the counter-clockwise DXF
                                    // arc covers the clockwise path.
                                    if (cycle == 2) { anglezx = angle; angle = anglexy; anglexy = anglezx; }
                                    // Start and end coincide, so a full circle is written.
                                    if ((XYZ[0, 1] == XYZ[1, 1] && XYZ[0, 2] == XYZ[1, 2]) || (vari == endz && cos == center_circle))
                                    {
                                        head[number] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, arcr.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        // The absolute radius is written; the sign of R only
                                        // picked the centre side.
                                        head[number] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(arcr).ToString()) + "\n 50\n" + numerical_check(1, angle.ToString()) + "\n 51\n" + numerical_check(1, anglexy.ToString()) + "\n  0\n";
                                    }
                                }
                            }
                            // Clears the per-block flags and X/Y offsets for the next block.
                            xy = 0; zx = 0; yz = 0; circle = 0; cycle1 = 0;
                            centerOffsetX = 0; centerOffsetY = 0;
                        }
                        else if (zx == 1)
                        {
                            // Only column 2 moved, along DXF y (the radius under G18). The line
                            // keeps the current column 1 at both ends.
                            if (yz == 1)
                            {
                                // With column 3 also moved, the start takes the previous column 3.
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                    head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle >= 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                            }
                            else
                            {
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                    head[number] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle == 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[0, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                else if (cycle >= 2)
                                {
                                    // Here xy is 0 and zx is 1, so vari and endz both take the
                                    // current column 1, and the chord is vertical in DXF.
                                    if (xy == 1 && zx == 1) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 1 && zx == 0) { vari = XYZ[0, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 1) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[0, 2]; cos = XYZ[1, 2]; }
                                    else if (xy == 0 && zx == 0) { vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2]; }
                                    g = endz - vari;
                                    f = cos - center_circle;
                                    // R mode again picks the centre from the chord midpoint and
                                    // the sign of R.
                                    if (Norads)
                                    {
                                        if (cycle == 2)
                                        {
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                            else
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(arcr) * 2 == (float)Math.Round(Math.Pow((Math.Pow(g, 2) + (Math.Pow(f, 2))), 0.50), 2))
                                            {
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari), 2); circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle), 2);
                                            }
                                            else if (arcr > 0)
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari - dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle + dx), 2);
                                            }
                                            else
                                            {
                                                var H = (float)Math.Pow((Math.Pow(endz - vari, 2) + Math.Pow(cos - center_circle, 2)), 0.50);
                                                var I = (float)Math.Pow((Math.Pow(arcr, 2) - Math.Pow((0.5f * H), 2)), 0.50);
                                                var dx = (endz - vari) * (I / H); var dy = (cos - center_circle) * (I / H);
                                                center_x = (float)Math.Round((0.5f * (endz - vari) + vari + dy), 2);
                                                circle_y = (float)Math.Round((0.5f * (cos - center_circle) + center_circle - dx), 2);
                                            }
                                        }

                                        // NaN centre: message and return without writing a file.
                                        if (double.IsNaN(center_x) == true) { MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません"); return; }
                                    }
                                    else
                                    {
                                        // Centre is the start point plus the offsets; the radius
                                        // is taken to the end point.
                                        center_x = vari + centerOffsetX; circle_y = center_circle + centerOffsetY; arcr = (float)Math.Pow((Math.Pow(endz - center_x, 2) + Math.Pow(cos - circle_y, 2)), 0.50);
                                    }

                                    angle = (float)Math.Atan2((center_circle - circle_y), (vari - center_x)) * 180f / 3.1415925f;
                                    anglexy = (float)Math.Atan2((cos - circle_y), (endz - center_x)) * 180f / 3.1415925f;

                                    // Both angles are wrapped into 0..360.
                                    if (angle < 0) { angle = 360 + angle; } if (anglexy < 0) { anglexy = 360 + anglexy; }
                                    if (cycle == 2) { anglezx = angle; angle = anglexy; anglexy = anglezx; }
                                    // A zero-length move becomes a full circle.
                                    if ((XYZ[0, 1] == XYZ[1, 1] && XYZ[0, 2] == XYZ[1, 2]) || (vari == endz && cos == center_circle))
                                    {
                                        head[number] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, arcr.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        // The ARC is written with the absolute radius and the
                                        // angles after the G02 swap.
                                        head[number] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(arcr).ToString()) + "\n 50\n" + numerical_check(1, angle.ToString()) + "\n 51\n" + numerical_check(1, anglexy.ToString()) + "\n  0\n";
                                    }
                                }
                            }
                            // Resets the per-block flags and X/Y offsets.
                            xy = 0; zx = 0; yz = 0; circle = 0; cycle1 = 0;
                            centerOffsetX = 0; centerOffsetY = 0;
                        }
                        else if (yz == 1)
                        {
                            // A move in column 3 alone is drawn only when the Z checkbox is on,
                            // using the separate G00Z and G01Z layers. It becomes a line along DXF
                            // z at the current column 1 and 2 position.
                            if (F3DxMkCheckBox_Z_Layer.Checked)
                            {
                                if (cycle == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                                    head[number] = "LINE\n  8\n" + F3DxMkG00Z_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                                // Any cycle of 1 or more, arcs included, gives a straight line
                                // here.
                                if (cycle >= 1)
                                    head[number] = "LINE\n  8\n" + F3DxMkG01Z_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 20\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 30\n" + numerical_check(1, XYZ[0, 3].ToString()) + "\n 11\n" + numerical_check(1, XYZ[1, 1].ToString()) + "\n 21\n" + numerical_check(1, XYZ[1, 2].ToString()) + "\n 31\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n  0\n";
                            }
                            // Unlike the other branches, this one does not clear the X/Y centre
                            // offsets, so they remain set for the next block.
                            yz = 0; circle = 0; cycle1 = 0;
                        }
                        else if (xy == 0 && zx == 0 && (circle == 1 || cycle1 == 1))
                        {
                            // No column moved but an I/J/K offset was given, so the block draws a
                            // full circle around the current point plus the offsets, with the
                            // offsets' length as its radius. For example, under G18 at column
                            // values 10,10, I5 sets offset Y to 5, giving centre 10,15 and radius
                            // 5.
                            vari = XYZ[1, 1]; endz = XYZ[1, 1]; center_circle = XYZ[1, 2]; cos = XYZ[1, 2];
                            g = endz - vari;
                            f = cos - center_circle;
                            center_x = vari + centerOffsetX; circle_y = center_circle + centerOffsetY; arcr = (float)Math.Pow((Math.Pow(endz - center_x, 2) + Math.Pow(cos - circle_y, 2)), 0.50);
                            head[number] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, center_x.ToString()) + "\n 20\n" + numerical_check(1, circle_y.ToString()) + "\n 30\n" + numerical_check(1, XYZ[1, 3].ToString()) + "\n 40\n" + numerical_check(1, arcr.ToString()) + "\n  0\n";
                            circle = 0; cycle1 = 0;
                            centerOffsetX = 0; centerOffsetY = 0;
                        }
                        // Advances to the next slot and steps past the '\n'. A block that matched
                        // no branch leaves head[number] null.
                        number++;
                        d++;
                    }
                }
                number++;
            }
            // string.Join writes null slots as empty strings, so blocks without geometry add
            // nothing to the entities.
            xyz = string.Join("", head);
            // Removes rapid lines on the G00 layer whose coordinates are all written as 0. The
            // second pattern includes the z groups that each generated LINE carries.
            xyz = xyz.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 11\n0\n 21\n0\n  0\n", "");
            xyz = xyz.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 30\n0\n 11\n0\n 21\n0\n 31\n0\n  0\n", "");
            
            // Joins header, entities and footer; code is reused to hold the final DXF text.
            code = (head_dxf_side + xyz + foot_dxf_side);

            string dir = "";
            //---------DXF save-------------
            saveFileDialog3.Filter = "DXFファイル(*.dxf)|*.dxf";
            // Cancelling the dialog returns without writing anything.
            if (saveFileDialog3.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                dir = saveFileDialog3.FileName;
            else
                return;
            // Overwrites any existing file and encodes the text in code page 932 (Shift-JIS),
            // which covers Japanese layer names.
            System.IO.StreamWriter sw = new System.IO.StreamWriter
                            (dir, false, Encoding.GetEncoding(932));
            sw.Write(code);
            // Close flushes the buffered text to disk; the file is complete only after this call.
            sw.Close();
        }
        #endregion
    }
}
