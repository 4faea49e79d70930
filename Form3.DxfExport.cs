/*
 * Converts the NC program kept in the D_F2textBox2 setting into a DXF drawing and writes it to a
 * file the user picks. DXF_Changed scans the program one character at a time and keeps modal state
 * as it goes: absolute or incremental mode, the motion kind G0 to G3, R or I/J arc mode, and a
 * two-row table holding the previous and the current point. At each newline it turns the addresses
 * read on that line into one LINE, ARC or CIRCLE entity and stores it in a slot for that line.
 * After the scan the slots are joined between a fixed header and a footer, rapid lines written as
 * all zeros are stripped, and the result is saved in code page 932. An arc centre that cannot be
 * computed stops the export with a message before any file dialog opens.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.IO;
    using Microsoft.VisualBasic;

namespace NCx2N
{
	public partial class Form3 : System.Windows.Forms.Form
	{
/// <summary>
/// Runs the whole export in one call: it checks the origin circle diameter, builds the header,
/// scans the program, assembles the text and saves it. It reads form controls (layer names, check
/// boxes, the diameter) and settings, and keeps every counter and position in locals. So each call
/// starts at X0 Y0, in absolute mode, with motion kind 0.
/// </summary>
private void DXF_Changed()
{

    // s holds the character under the cursor during the scan and later the joined entity text. a
    // holds the program and later the whole DXF text. ab holds the chosen file path.
    string s = "";
            string a = "";
            string ab = "";

            int fl_no = 0;

            a = NCx2N.Properties.Settings.Default.D_F2textBox2;

            // fl_no is the number of newline characters plus one, so "G01 X1\nG01 X2" gives 2.
            // IJ_SEDAI gets that many slots, and i only advances at a newline during the scan, so
            // the last index written is below fl_no.
            fl_no = a.Split('\n').Length;

            // The diameter box is checked before anything else. A non-numeric entry shows a
            // message and is replaced by 20, so the later parse that computes the marker radius
            // does not fail on it.
            try { float.Parse(F3DxMkORIGIN_circle.Text); }
            catch
            {
                System.Windows.Forms.MessageBox.Show("数値（直径）を入力してください");
                F3DxMkORIGIN_circle.Text = "20";
            }

            // IJ_SEDAI holds the entity text of each ended line, indexed by the line counter i.
            // Slots of lines that produce no entity stay null.
            int IJ_no = fl_no; string[] IJ_SEDAI = new string[IJ_no];

            int i = 0;

            // Header is a fixed DXF prelude in group-code and value line pairs: a HEADER section
            // with $ACADVER AC1009, insertion base 0,0,0, extents and limits from 0,0 to 420,297
            // and line type scale 1; a TABLES section with the line types; an empty BLOCKS
            // section; and the start of ENTITIES. Any text added to it must keep the pairing of a
            // code line followed by a value line.
            string Header, Footer;
            Header = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1009\n  9\n$INSBASE\n 10\n0\n 20\n0\n 30\n0\n  9\n$EXTMIN\n 10\n0\n 20\n0\n  9\n$EXTMAX\n 10\n420\n 20\n297\n  9\n$LIMMIN\n 10\n0\n 20\n0\n  9\n$LIMMAX\n 10\n420\n 20\n297\n  9\n$LTSCALE\n 40\n1\n  0\nENDSEC\n  0\n";
            Header = Header + "SECTION\n  2\nTABLES\n  0\n";
            // The 70 value in this TABLE line is 6, and the six LTYPE records that follow match
            // it. Adding or removing a line type means changing that count too.
            Header = Header + "TABLE\n  2\nLTYPE\n 70\n     6\n  0\n";
            Header = Header + "LTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0\n  0\n";
            // Each LTYPE record gives a name (2), a description (3), alignment (72), an element
            // count (73), the total pattern length (40) and one 49 length per element, positive
            // for a dash and negative for a gap. For HIDDEN, 0.25 plus 0.125 makes the 0.375
            // total.
            Header = Header + "LTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125\n  0\n";
            Header = Header + "LTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-0.25\n  0\n";
            Header = Header + "LTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- - ----\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\n";
            Header = Header + "LTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . .\n 72\n    65\n 73\n     2\n 40\n0.25\n 49\n0\n 49\n-0.25\n  0\n";
            // The same sums hold for the other records: DASHED 0.5 + 0.25 = 0.75, CENTER 1.25 + 3
            // × 0.25 = 2.0, DOT 0 + 0.25 = 0.25, and PHANTOM 1.25 + 5 × 0.25 = 2.5.
            Header = Header + "LTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----\n 72\n    65\n 73\n     6\n 40\n2.5\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\n";
            // ENTITIES is left open here. The origin circle and the joined toolpath entities go
            // after it, and Footer closes the section and ends the file.
            Header = Header + "ENDTAB\n  0\nENDSEC\n  0\nSECTION\n  2\nBLOCKS\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n  0\n";
            Footer = "ENDSEC\n  0\nEOF\n";

            int fpos;

            // R is the radius of the origin marker, half the diameter entered. With the default of
            // 20 it is 10.
            float R = (float.Parse(F3DxMkORIGIN_circle.Text))/2;
           


            float W1 = 0;
            float W2 = 0;
            float W3 = 0;
            float W4 = 0;
            float wkX = 0;
            float wkY = 0;
            float IJR = 0;

            /*原点の描画*/
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked)
            {
                // The origin marker is a CIRCLE at 0,0 on the origin layer with color number 6 and
                // the CENTER line type. Its Z is the D_F3_BoxZ1 text as it stands. It is appended
                // to Header, so it comes ahead of every toolpath entity.
                Header = Header + "CIRCLE\n  8\n" + F3DxMkORIGIN_Layer.Text + "\n 62\n    6\n  6\nCENTER\n 10\n0.0\n 20\n0.0\n 30\n" + NCx2N.Properties.Settings.Default.D_F3_BoxZ1 + "\n 40\n" + R.ToString() + "\n 0\n";
            }


            // pt1 and pt2 are the start and end points of an arc in the plane. They are taken from
            // Pos according to which of X and Y were given on the line.
            float pt1X = 0;
            float pt1Y = 0;

            float pt2X = 0;
            float pt2Y = 0;

            // IJR_G03 and dA are dx·W2/W1 and dy·W2/W1, the two parts of the chord-to-centre
            // vector before its sign is chosen.
            float IJR_G03 = 0;

            float dA = 0;

            // Deg1 and Deg2 are the start and end angles in degrees, measured at the centre.
            // DegTmp only serves to swap them for G02.
            float Deg1 = 0;
            float Deg2 = 0;
            float DegTmp = 0;

            float rotCentI = 0;
            float rotCentJ = 0;
            float rotCentK = 0;



            int byM = 0;


            // G00g, posr, posk and the other pos variables remember where an address letter sits,
            // so the number after it can be cut out once the scan has run past its last character.
            int G00g = 0;

            int posr = 0;
            int posk = 0;

            string MCode = "";

            // G0190 is the modal motion kind, 0 to 3. It starts at 0, so moves before any G1, G2
            // or G3 are treated as rapids.
            byte G0190 = 0;


            // EF is the zero-based cursor into a. Strings.Mid is one-based, which is why every
            // read uses EF + 1.
            int EF = 0;

            // zDir is 0 in absolute mode and 1 in incremental mode. It is switched by the markers
            // that replace G90 and G91.
            byte zDir = 0;

            // Row 0 of Pos is the previous point and row 1 the current one; columns 1, 2 and 3 are
            // X, Y and Z. Both rows start at X0 Y0 with Z from D_F3_BoxZ1. No case below writes
            // column 3, so every entity lies at that one height.
            float[,] Pos = new float[2, 4]; Pos[0, 1] = 0; Pos[0, 2] = 0; Pos[0, 3] = float.Parse(NCx2N.Properties.Settings.Default.D_F3_BoxZ1); Pos[1, 1] = 0; Pos[1, 2] = 0; Pos[1, 3] = float.Parse(NCx2N.Properties.Settings.Default.D_F3_BoxZ1);
            int posX = 0;
            int posY = 0;
            int posR = 0;
            int posI = 0;
            int posJ = 0;
            int posK = 0;
            int X_OnOff = 0;
            int Y_OnOff = 0;
            int I_OnOff = 0;
            int J_OnOff = 0;
            // IJR_OnOff selects R mode. Unlike the other flags it is not cleared at the end of a
            // line, so it stays set until an I, J or K is read.
            int IJR_OnOff = 0;

            // G90 and G91 become single marker characters so that the G case, which reads every
            // digit after a G, never sees them; otherwise G90 would set byM to 90. The replacement
            // leaves newlines alone, so fl_no is still the line count.
            a = a.Replace("G90", "絶");
            a = a.Replace("G91", "相");

            // cut_max is taken after the replacement, because the text is now two characters
            // shorter for every G90 or G91.
            int cut_max = a.Length;
            // The outer loop does the whole scan on its first pass. After the inner loop has used
            // up the text, later passes only count i past IJ_no.
            while (i <= IJ_no)
            {
                // Each address case leaves EF on the first character it did not consume, and the
                // newline test below then looks at that character. Only the default case moves EF
                // by exactly one.
                while (cut_max - 1 >= EF)
                {
                    // Strings.Mid returns an empty string once EF reaches the end of a. That is
                    // what stops the comment loop at the end of the text.
                    s = Strings.Mid(a, EF + (1), 1);
                    switch (s)
                    {
                        // A comment runs to the closing parenthesis or to the end of the text.
                        // Letters inside it are never read as addresses.
                        case "(":
                            {
                                posr = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);
                                // EF stops on the ")" itself, which the default case steps over on
                                // the next pass. For "(AB)" starting at index 0 the loop ends with
                                // EF at 3, and Mid(a, 2, 2) gives AB.
                                while (s != ")" && s != "")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }

                                //ignore
                                MCode = Strings.Mid(a, posr + 2, EF - posr - 1);
                                break;
                            }

                        // The absolute marker sets zDir to 0, so X and Y read after it replace the
                        // current position.
                        case "絶":
                            {
                                zDir = 0;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                break;
                            }

                        // The incremental marker sets zDir to 1, so X and Y read after it are
                        // added to the current position. The mode holds until the next marker.
                        case "相":
                            {
                                zDir = 1;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                break;
                            }

                        // G numbers are modal. byM keeps the last one read until the end of its
                        // line, then returns to the motion kind in G0190, so a line with only X or
                        // Y inherits the motion of an earlier line.
                        case "G":
                            {

                                // The digits after G are cut out as a number. For "G01", G00g is
                                // the index of the G, EF stops after the 1, and Mid(a, G00g + 2,
                                // 2) gives "01", which parses as 1.
                                G00g = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);
                                while (s== "0"|| s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);

                                }

                                byM =  int.Parse(Strings.Mid(a, G00g + (2), EF-G00g-1));
                            // Only G0 to G3 change the motion kind; any other G number, G04's
                            // dwell too, leaves G0190 as it was but changes byM for its line.
                            if(byM==0) G0190 = 0; else if (byM == 1) G0190 = 1; else if (byM == 2) G0190 = 2; else if (byM == 3) G0190 = 3;

                            break;
                            }

                        // The X number may contain digits, a point and minus signs. Before the new
                        // value is stored, the current X moves into row 0, so row 0 always holds
                        // the X from before this line's move.
                        case "X":
                            {
                                posX = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                if (zDir == 0)
                                {
                                    // In absolute mode after X4, reading X10 leaves Pos[0,1] at 4
                                    // and Pos[1,1] at 10.
                                    Pos[0, 1] = Pos[1, 1];
                                    Pos[1, 1] = float.Parse(Strings.Mid(a, posX + (2), EF - posX - 1));
                                }
                                else
                                {
                                    // Pos[0,1] has just received the old current X, so the
                                    // increment is added to it. After X4, reading X10 in
                                    // incremental mode gives a current X of 14.
                                    Pos[0, 1] = Pos[1, 1];
                                    Pos[1, 1] = Pos[0, 1] + float.Parse(Strings.Mid(a, posX + (2), EF - posX - 1));
                                }

                                // The position is updated whatever byM is, but the flag is set
                                // only on G0 to G3 lines or lines without a G, where byM holds the
                                // motion kind. So a line such as G92 X0 changes the stored X
                                // without drawing anything.
                                if (byM<4) X_OnOff = 1;
                            break;
                            
                            }

                        // Y works the same way as X but on column 2. A line with only Y leaves
                        // Pos[0,1] at an older X, which is why the Y-only branch uses Pos[1,1] as
                        // the start X.
                        case "Y":
                            {
                                posY = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                if (zDir == 0)
                                {
                                    Pos[0, 2] = Pos[1, 2];
                                    Pos[1, 2] = float.Parse(Strings.Mid(a, posY + (2), EF - posY - 1));
                                }
                                else
                                {
                                    Pos[0, 2] = Pos[1, 2];
                                    Pos[1, 2] = Pos[0, 2] + float.Parse(Strings.Mid(a, posY + (2), EF - posY - 1));
                                }
                                if (byM < 4) Y_OnOff = 1;
                                break;
                            }

                        // R switches to radius mode and stays in force for later arc lines until
                        // an I, J or K is read. It is recorded whatever byM is. Its sign decides
                        // which side of the chord the centre falls on.
                        case "R":
                            {
                                posR = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                IJR = float.Parse(Strings.Mid(a, posR + (2), EF - posR - 1));
                                IJR_OnOff = 1;
                                break;
                            }

                        case "I":
                            {
                                posI = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                rotCentI = float.Parse(Strings.Mid(a, posI + (2), EF - posI - 1));
                                IJR = 0;

                                IJR_OnOff = 0;
                                if (byM < 4) I_OnOff = 1;
                                break;
                            }

                        // J is the Y offset of the centre from the start point and has the same
                        // effect on R mode as I.
                        case "J":
                            {
                                posJ = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                rotCentJ = float.Parse(Strings.Mid(a, posJ + (2), EF - posJ - 1));
                                IJR = 0;
                                IJR_OnOff = 0;
                                if (byM < 4) J_OnOff = 1;
                                break;
                            }

                        case "K":
                            {
                                posK = EF;
                                EF = EF + 1;
                                s = Strings.Mid(a, EF + (1), 1);

                                while (s == "0" || s == "1" || s == "2" || s == "3" || s == "4" || s == "5" || s == "6" || s == "7" || s == "8" || s == "9"
                                    || s == "." || s == "-")
                                {
                                    EF = EF + 1;
                                    s = Strings.Mid(a, EF + (1), 1);
                                }
                                rotCentK = float.Parse(Strings.Mid(a, posK + (2), EF - posK - 1));
                                IJR = 0;
                                IJR_OnOff = 0;
                                break;
                            }
                         // Every other character is skipped one at a time: spaces, letters such as
                         // F, S, M or N together with their digits, lower-case letters, and the
                         // closing parenthesis. A second newline in a row is also skipped here,
                         // without an end-of-line step of its own.
                         default:
                            {
                                EF = EF + 1;
                                break;
                            }
                    }


                    // IndexOf from EF returns EF only when the character under the cursor is a
                    // newline, and that ends the line. At the end of the text it returns -1, so a
                    // last line without a trailing newline is scanned but gets no entity.
                    fpos = a.IndexOf('\n', EF);

                    if ((fpos == EF))
                    {
                        // Both X and Y were given, so the move runs from row 0 to row 1 of Pos in
                        // both axes.
                        if ((X_OnOff == 1) && (Y_OnOff == 1))
                        {
                            // A rapid is drawn only when the G00 check box is on, as a LINE on the
                            // G00 layer with the HIDDEN line type and color number 4. With the box
                            // off the slot stays null. Each coordinate passes through
                            // numerical_check before it is written.
                            if (G0190 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                            {
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Pos[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                                + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                                    + "\n  0\n";
                            }
                            else if (G0190 == 1)
                            {
                                // A feed move is a LINE on the G01 layer with the CONTINUOUS line
                                // type and color number 7.
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Pos[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                                + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                                    + "\n  0\n";
                            }
                            else if ((G0190 == 2) || (G0190 == 3))
                            {
                                // Both flags are set here, so the first case applies and pt1 and
                                // pt2 come straight from the two rows of Pos. In the X-only and
                                // Y-only copies of this block, the axis that was not given keeps
                                // its current value at both ends.
                                if (X_OnOff == 1 && Y_OnOff == 1)
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 1) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 1))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }

                                // wkX and wkY are the parts of the chord. Its length decides
                                // whether R describes exactly a half circle.
                                wkX = pt2X - pt1X;
                                wkY = pt2Y - pt1Y;
                                if (IJR_OnOff == 1)
                                {
                                    if (G0190 == 2)
                                    {
                                        // When twice |R| equals the chord length rounded to two
                                        // decimals, the centre is the chord midpoint. For example,
                                        // G02 from X0 Y0 to X10 Y0 with R5 gives 10 = 10 and a
                                        // centre of 5, 0. The comparison is exact on floats: a
                                        // chord of 10.004 rounds to 10 and matches R5, but 10.006
                                        // does not.
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);
                                        }
                                        else if (IJR > 0)
                                        {
                                            // W2 = sqrt(R² − (W1/2)²), and (dA, −IJR_G03) is that
                                            // length turned to the right of the direction of
                                            // travel. For G02 from X0 Y0 to X10 Y0 with R13: W1 is
                                            // 10, W2 is 12, IJR_G03 is 12 and dA is 0, so the
                                            // centre is 5, −12, which lies 13 from both ends.
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                        else
                                        {
                                            // With a negative R the offset is subtracted, which
                                            // puts the centre on the other side of the chord: G02
                                            // from X0 Y0 to X10 Y0 with R-13 gives 5, 12. IJR
                                            // keeps its sign; only the ARC radius is written with
                                            // Math.Abs.
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                    }
                                    else
                                    {
                                        // For G03 the signs of the offset are the reverse of G02.
                                        // G03 from X0 Y0 to X10 Y0 puts the centre at 5, 12 with
                                        // R13 and at 5, −12 with R-13.
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);

                                        }
                                        else if (IJR > 0)
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                        else
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                    }

                                    // If R is less than half the chord, the square root of a
                                    // negative number is NaN, and so is W3. If start and end
                                    // coincide, W1 is 0 and 0 times an infinite ratio is also NaN,
                                    // unless R is 0, which the half-circle test catches first. In
                                    // either case the method shows the message and returns before
                                    // the save dialog, so no file is written.
                                    if ((Double.IsNaN(W3)))
                                    {
                                        System.Windows.Forms.MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                        return;
                                    }
                                }
                                else
                                {
                                    W3 = pt1X + rotCentI;
                                    W4 = pt1Y + rotCentJ;
                                    IJR = (float)Math.Pow(Math.Pow(pt2X - W3, 2) + Math.Pow(pt2Y - W4, 2), 0.5);
                                }


                                // The angles from the centre to each end come from Atan2 and are
                                // converted to degrees with 3.1415925 as pi. Negative results are
                                // moved into 0 to 360. About the centre 5, 0, the point X10 Y0
                                // gives 0 and X0 Y0 gives 180.
                                Deg1 = (float)Math.Atan2(pt1Y - W4, pt1X - W3) * 180 / 3.1415925f;
                                Deg2 = (float)Math.Atan2(pt2Y - W4, pt2X - W3) * 180 / 3.1415925f;

                                if (Deg1 < 0) Deg1 = 360 + Deg1;
                                if (Deg2 < 0) Deg2 = 360 + Deg2;

                                // A DXF ARC runs counterclockwise from its 50 angle to its 51
                                // angle, which matches G03 directly. For G02 the angles are
                                // swapped, so the counterclockwise sweep covers the same path. G02
                                // from X0 Y0 to X10 Y0 about 5, −12 starts near 112.6° and ends
                                // near 67.4°; after the swap the ARC runs from 67.4° to 112.6°.
                                if (G0190 == 2)
                                {
                                    DegTmp = Deg1;
                                    Deg1 = Deg2;
                                    Deg2 = DegTmp;
                                }


                                // A move that ends where it started becomes a CIRCLE with radius
                                // IJR instead of an ARC. Either equality test is enough. Circles
                                // and arcs go on the G01 layer with the CONTINUOUS line type and
                                // color number 7, at the Z of row 1; an ARC writes |IJR| and the
                                // two angles.
                                if (((Pos[0, 1] == Pos[1, 1]) && (Pos[0, 2] == Pos[1, 2])) || (pt1X == pt2X && pt1Y == pt2Y))
                                {
                                    //円G02 or G03
                                    IJ_SEDAI[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                        + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, IJR.ToString()) + "\n  0\n";
                                }
                                else
                                {
                                    //円弧G02 or G03
                                    IJ_SEDAI[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(IJR).ToString()) + "\n 50\n" + numerical_check(1, Deg1.ToString()) + "\n 51\n" + numerical_check(1, Deg2.ToString()) + "\n  0\n";
                                }

                            }
                            X_OnOff = 0;
                            Y_OnOff = 0;
                            I_OnOff = 0;
                            J_OnOff = 0;
                            rotCentI = 0;
                            rotCentJ = 0;
                        }
                        else if (X_OnOff == 1)
                        {
                            // Only X was given, so the move runs along X at the current Y. Both
                            // ends use Pos[1,2], because Pos[0,2] may still hold an older Y.
                            if (G0190 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                            {
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Pos[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                                 + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                                     + "\n  0\n";

                            }
                            else if (G0190 == 1)
                            {
                                // The feed LINE uses the same current Y at both ends as the rapid
                                // above.
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Pos[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                                + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                                    + "\n  0\n";

                            }
                            else if ((G0190 == 2) || (G0190 == 3))
                            {
                                // Only X is flagged here, so the second case applies: the arc runs
                                // from the previous X to the current X with Y held at its current
                                // value.
                                if (X_OnOff == 1 && Y_OnOff == 1)
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 1) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 1))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }

                                wkX = pt2X - pt1X;
                                wkY = pt2Y - pt1Y;
                                if (IJR_OnOff == 1)
                                {
                                    if (G0190 == 2)
                                    {
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);

                                        }
                                        else if (IJR > 0)
                                        {
                                            // A chord along X makes dA 0, so the centre's X is the
                                            // chord midpoint and only Y is offset: G02 from X0 to
                                            // X10 at Y0 with R13 gives 5, −12.
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                        else
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);

                                        }
                                        else if (IJR > 0)
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                        else
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                    }

                                    // As in the two-axis branch, an R that is too small, or R arc
                                    // with no move, stops the whole export here.
                                    if ((Double.IsNaN(W3)))
                                    {
                                        System.Windows.Forms.MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                        return;
                                    }
                                }
                                else
                                {
                                    // With Y fixed, I5 for a move from X0 to X10 gives a centre of
                                    // 5 at the current Y and a radius of 5.
                                    W3 = pt1X + rotCentI;
                                    W4 = pt1Y + rotCentJ;
                                    IJR = (float)Math.Pow(Math.Pow(pt2X - W3, 2) + Math.Pow(pt2Y - W4, 2), 0.5);
                                }


                                Deg1 = (float)Math.Atan2(pt1Y - W4, pt1X - W3) * 180 / 3.1415925f;
                                Deg2 = (float)Math.Atan2(pt2Y - W4, pt2X - W3) * 180 / 3.1415925f;

                                if (Deg1 < 0) Deg1 = 360 + Deg1;
                                if (Deg2 < 0) Deg2 = 360 + Deg2;

                                if (G0190 == 2)
                                {
                                    DegTmp = Deg1;
                                    Deg1 = Deg2;
                                    Deg2 = DegTmp;
                                }


                                if (((Pos[0, 1] == Pos[1, 1]) && (Pos[0, 2] == Pos[1, 2])) || (pt1X == pt2X && pt1Y == pt2Y))
                                {
                                    //円G02 or G03
                                    IJ_SEDAI[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                        + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, IJR.ToString()) + "\n  0\n";
                                }
                                else
                                {
                                    //円弧G02 or G03
                                    IJ_SEDAI[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(IJR).ToString()) + "\n 50\n" + numerical_check(1, Deg1.ToString()) + "\n 51\n" + numerical_check(1, Deg2.ToString()) + "\n  0\n";
                                }

                            }
                            // The flags are cleared exactly as in the two-axis branch.
                            X_OnOff = 0;
                            Y_OnOff = 0;
                            I_OnOff = 0;
                            J_OnOff = 0;
                            rotCentI = 0;
                            rotCentJ = 0;

                        }

                        else if (Y_OnOff == 1)
                        {
                            // Only Y was given, which mirrors the X-only case: X is held at
                            // Pos[1,1] at both ends, since Pos[0,1] may be older.
                            if (G0190 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
                            {
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                               + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                                   + "\n  0\n";
                            }
                            else if (G0190 == 1)
                            {
                                IJ_SEDAI[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Pos[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Pos[0, 3].ToString())
                             + "\n 11\n" + numerical_check(1, Pos[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Pos[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Pos[1, 3].ToString())
                             + "\n  0\n";
                            }
                            else if ((G0190 == 2) || (G0190 == 3))
                            {
                                // Only Y is flagged here, so the third case applies.
                                if (X_OnOff == 1 && Y_OnOff == 1)
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 1) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[0, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 1))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[0, 2];
                                    pt2Y = Pos[1, 2];
                                }
                                else if ((X_OnOff == 0) && (Y_OnOff == 0))
                                {
                                    pt1X = Pos[1, 1];
                                    pt2X = Pos[1, 1];
                                    pt1Y = Pos[1, 2];
                                    pt2Y = Pos[1, 2];
                                }

                                wkX = pt2X - pt1X;
                                wkY = pt2Y - pt1Y;
                                if (IJR_OnOff == 1)
                                {
                                    if (G0190 == 2)
                                    {
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);

                                        }
                                        else if (IJR > 0)
                                        {
                                            // A chord along Y makes IJR_G03 0, so only X is
                                            // offset. G02 from Y0 to Y10 at X0 with R13 gives W2 =
                                            // 12 and dA = 12, so the centre is 12, 5, which lies
                                            // 13 from both ends.
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                        else
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (Math.Abs(IJR) * 2 == (float)Math.Round(Math.Pow(Math.Pow(wkX, 2) + Math.Pow(wkY, 2), 0.5), 2))
                                        {
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y, 2);

                                        }
                                        else if (IJR > 0)
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X - dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y + IJR_G03, 2);
                                        }
                                        else
                                        {
                                            W1 = (float)Math.Pow(Math.Pow(pt2X - pt1X, 2) + Math.Pow(pt2Y - pt1Y, 2), 0.5);
                                            W2 = (float)Math.Pow(Math.Pow(IJR, 2) - Math.Pow(0.5f * W1, 2), 0.5);
                                            IJR_G03 = (pt2X - pt1X) * (W2 / W1);
                                            dA = (pt2Y - pt1Y) * (W2 / W1);
                                            W3 = (float)Math.Round(0.5f * (pt2X - pt1X) + pt1X + dA, 2);
                                            W4 = (float)Math.Round(0.5f * (pt2Y - pt1Y) + pt1Y - IJR_G03, 2);
                                        }
                                    }

                                    // The same NaN check as in the other branches applies: the
                                    // export stops before any file is chosen.
                                    if ((Double.IsNaN(W3)))
                                    {
                                        System.Windows.Forms.MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                        return;
                                    }
                                }
                                else
                                {
                                    // With X fixed, J5 for a move from Y0 to Y10 gives a centre at
                                    // the current X and Y 5, with a radius of 5.
                                    W3 = pt1X + rotCentI;
                                    W4 = pt1Y + rotCentJ;
                                    IJR = (float)Math.Pow(Math.Pow(pt2X - W3, 2) + Math.Pow(pt2Y - W4, 2), 0.5);
                                }


                                Deg1 = (float)Math.Atan2(pt1Y - W4, pt1X - W3) * 180 / 3.1415925f;
                                Deg2 = (float)Math.Atan2(pt2Y - W4, pt2X - W3) * 180 / 3.1415925f;

                                if (Deg1 < 0) Deg1 = 360 + Deg1;
                                if (Deg2 < 0) Deg2 = 360 + Deg2;

                                if (G0190 == 2)
                                {
                                    DegTmp = Deg1;
                                    Deg1 = Deg2;
                                    Deg2 = DegTmp;
                                }


                                if (((Pos[0, 1] == Pos[1, 1]) && (Pos[0, 2] == Pos[1, 2])) || (pt1X == pt2X && pt1Y == pt2Y))
                                {
                                    //円G02 or G03
                                    IJ_SEDAI[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                        + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, IJR.ToString()) + "\n  0\n";
                                }
                                else
                                {
                                    //円弧G02 or G03
                                    IJ_SEDAI[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(IJR).ToString()) + "\n 50\n" + numerical_check(1, Deg1.ToString()) + "\n 51\n" + numerical_check(1, Deg2.ToString()) + "\n  0\n";
                                }
                            }
                            // The flags are cleared exactly as in the other two branches.
                            X_OnOff = 0;
                            Y_OnOff = 0;
                            I_OnOff = 0;
                            J_OnOff = 0;
                            rotCentI = 0;
                            rotCentJ = 0;
                        }
                        else if ((X_OnOff == 0) && (Y_OnOff == 0) && ((I_OnOff == 1) || (J_OnOff == 1)))
                        {
                            pt1X = Pos[1, 1];
                            pt2X = Pos[1, 1];
                            pt1Y = Pos[1, 2];
                            pt2Y = Pos[1, 2];
                            wkX = pt2X - pt1X;
                            wkY = pt2Y - pt1Y;
                            W3 = pt1X + rotCentI;
                            W4 = pt1Y + rotCentJ;
                            // The radius is the length of the offset, since the circle passes
                            // through the current point. At X10 Y0, I3 J4 gives a centre of 13, 4
                            // and a radius of 5.
                            IJR = (float)Math.Pow(Math.Pow(pt2X - W3, 2) + Math.Pow(pt2Y - W4, 2), 0.5);
                            IJ_SEDAI[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, W3.ToString()) + "\n 20\n" + numerical_check(1, W4.ToString())
                                    + "\n 30\n" + numerical_check(1, Pos[1, 3].ToString()) + "\n 40\n" + numerical_check(1, IJR.ToString()) + "\n  0\n";

                            I_OnOff = 0;
                            J_OnOff = 0;
                            rotCentI = 0;
                            rotCentJ = 0;


                        }

                        // At the end of every line that reaches this block, whether or not it made
                        // an entity, byM falls back to the motion kind and i moves to the next
                        // slot.
                        byM = G0190;
                        i = i + 1;

                        // This steps over the newline, so the next read starts on the first
                        // character of the following line.
                        EF = EF + 1;
                    }

                }
                // This is reached only after the text is used up; from then on i is just counted
                // past IJ_no to end the outer loop.
                i = i + 1;
            }

            // string.Join treats the null slots of lines that made no entity as empty strings, so
            // s holds the entities in program order.
            s = string.Join("", IJ_SEDAI);

            // Rapid LINEs whose written coordinates are all "0" are removed, in a form without the
            // 30 and 31 Z groups and in a form with them. The match is on exact text, so it
            // depends on the layer text and on what numerical_check writes, and a Z other than "0"
            // keeps the line.
            s = s.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 11\n0\n 21\n0\n  0\n", "");
            s = s.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 30\n0\n 11\n0\n 21\n0\n 31\n0\n  0\n", "");


            // The file text is the header, which may already hold the origin circle, then the
            // toolpath entities, then the footer.
            a = Header + s + Footer;

            ab = "";

            saveFileDialog3.Filter = "DXFファイル(*.dxf)|*.dxf";

            // Cancelling the dialog returns without writing anything, even though the scan has
            // already run.
            if (saveFileDialog3.ShowDialog() == DialogResult.OK)
                ab = saveFileDialog3.FileName;
            else
                return;

            // The text is encoded with code page 932, the Japanese Shift-JIS page, so Japanese
            // layer names are written in that encoding. Passing false overwrites an existing file,
            // and Close flushes the writer.
            var objWriter3 = new System.IO.StreamWriter(ab, false, System.Text.Encoding.GetEncoding(932));
            objWriter3.Write(a);
            objWriter3.Close();



        }
   }
}
