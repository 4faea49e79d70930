using System;
using System.Windows.Forms;
using NCx2N;
using System.Text;
using System.IO;
using OpenTK;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NCx2N
{
    public partial class Form3
    {
        /// <summary>
        /// Takes no arguments and reads its input from Properties.Settings and this form's
        /// controls. It returns early without writing anything when an R-programmed arc centre
        /// comes out as NaN, or when the save dialog is cancelled. Otherwise it writes the whole
        /// file in one step at the end. A malformed number in a G, X, Y, R, I, J or K word raises
        /// from its Convert call, since nothing in this method catches it.
        /// </summary>
        private void DXF_Changed()
        {
            // Num1 holds the single character at the cursor ki. The case labels and every digit
            // scan compare against it.
            string Num1 = "";
            string TextLine;
            int NumofLine = 0;

            // The G-code program comes from the D_F2textBox2 setting, not from a control on this
            // form. TextLine is rewritten below before scanning.
            TextLine = Properties.Settings.Default.D_F2textBox2;
            // Counts the pieces left after splitting on '\n', so "G01X1\nY2" gives 2, and a
            // trailing newline adds one empty piece. This count sizes EntLine and bounds the outer
            // loop.
            NumofLine = TextLine.Split('\n').Length;

            // float.Parse serves only as a check on the diameter box. On failure the user is told
            // to enter a number and the box is set to "20", so the radius conversion further down
            // finds a number either way. Example: "abc" shows the message, and radius then becomes
            // 20 / 2 = 10.
            try
            {
                float test = float.Parse(F3DxMkORIGIN_circle.Text);
            }
            catch
            {
                MessageBox.Show("数値（直径）を入力してください");
                this.F3DxMkORIGIN_circle.Text = "20";
            }


            
            // Upper bound for the outer pass counter i, equal to the number of split pieces.
            int MAXline = NumofLine;
            int i = 0;
            // Fixed DXF prologue. It holds a HEADER section, then a TABLES section whose LTYPE
            // table defines CONTINUOUS, HIDDEN, DASHED, CENTER, DOT and PHANTOM, then an empty
            // BLOCKS section. The ENTITIES section is left open. The text ends on a "  0"
            // group-code line, so each entity string appended after it starts with its type name.
            // Each entity also ends with its own "  0" line, which acts as the group code for
            // whatever follows.
            string DxfHeader = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1009\n  9\n$INSBASE\n 10\n0\n 20\n0\n 30\n0\n  9\n$EXTMIN\n 10\n0\n 20\n0\n  9\n$EXTMAX\n 10\n420\n 20\n297\n  9\n$LIMMIN\n 10\n0\n 20\n0\n  9\n$LIMMAX\n 10\n420\n 20\n297\n  9\n$LTSCALE\n 40\n1\n  0\nENDSEC\n  0\nSECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLTYPE\n 70\n     6\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0\n  0\nLTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125\n  0\nLTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-0.25\n  0\nLTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- - ----\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nLTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . .\n 72\n    65\n 73\n     2\n 40\n0.25\n 49\n0\n 49\n-0.25\n  0\nLTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----\n 72\n    65\n 73\n     6\n 40\n2.5\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nENDTAB\n  0\nENDSEC\n  0\nSECTION\n  2\nBLOCKS\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n  0\n";
            // Closes ENTITIES and the file. The "  0" before ENDSEC comes from the last entity, or
            // from the header when no entity was produced.
            string DxfFooter = "ENDSEC\n  0\nEOF\n";
            // ki is the zero-based cursor into TextLine and only ever moves forward. m, set below,
            // is the text length it runs up to.
            int ki = 0;
            int m = 0;
            // Half of the diameter text. Both parses use the current culture, so a value that
            // passed the check above converts here too.
            float radius = System.Convert.ToSingle(F3DxMkORIGIN_circle.Text) / 2f;
            float A1;
            float A2;
            float Ax;
            float Ay;
            float StaSenX;
            float StaSenY;
            float Ix = 0f;
            float Iy = 0f;
            float Px = 0f;
            float Py = 0f;
            float Pz = 0f;
            float theta1 = 0f;
            float theta2 = 0f;
            float swap = 0f;
            // When the origin-layer box is ticked, a CIRCLE at (0, 0) with this radius goes
            // straight after the header, ahead of all converted entities. It sits on the layer
            // named in F3DxMkORIGIN_Layer, with colour index 6 (group 62) and the CENTER linetype
            // (group 6). Its Z (group 30) is the D_F3_BoxZ1 setting text as stored.
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked)
            {
                // The radius here is written with float ToString rather than through
                // numerical_check, unlike the values of the converted entities.
                DxfHeader = DxfHeader + "CIRCLE" + "\n" + "  8" + "\n" + this.F3DxMkORIGIN_Layer.Text + "\n" + " 62" + "\n" + "    6" + "\n" + "  6" + "\n" + "CENTER" + "\n" + " 10" + "\n" + "0.0" + "\n" + " 20" + "\n" + "0.0" + "\n" + " 30" + "\n" + Properties.Settings.Default.D_F3_BoxZ1 + "\n" + " 40" + "\n" + radius + "\n" + " 0" + "\n";
            }
            // Slot i holds the entity for closed block i, counting from zero. Slots for blocks
            // that produce nothing stay null.
            string[] EntLine = new string[NumofLine];
            float R = 0f;
            float SenX = 0f;
            float SenY = 0f;
            float StaX = 0f;
            float StaY = 0f;
            int gi;
            // Modal motion from the last G0 to G3 word: 0 rapid line, 1 feed line, 2 clockwise
            // arc, 3 counter-clockwise arc. It persists across blocks until another of these G
            // words appears.
            byte Mode = 0;
            // 0 means X and Y words are absolute targets, and 1 means they are added to the
            // current position. The markers substituted for G90 and G91 set it, and it holds
            // across blocks.
            byte ABSOLUTE = 0;
            int LineType = 0;
            // Each of these records where a word's letter sits. Once the scan finds where the
            // number ends, the number is cut out from just after that letter.
            int GcodeL = 0;
            int HorzL = 0;
            int VertL = 0;
            int RadiusL = 0;
            int IjkL = 0;
            int IjL = 0;
            int KL = 0;
            // Row 0 is the previous position and row 1 the current one; column 1 is X, 2 is Y and
            // 3 is Z, and column 0 is not used. Each X or Y word shifts only its own axis from row
            // 1 into row 0.
            float[,] Posit = new float[2, 4];
            Posit[0, 1] = 0.0f;
            Posit[0, 2] = 0.0f;
            // Z is set here for both rows from the D_F3_BoxZ1 setting and is not written anywhere
            // else. Every converted entity therefore lies at this height, and a K word does not
            // change it.
            Posit[0, 3] = System.Convert.ToSingle(Properties.Settings.Default.D_F3_BoxZ1);
            Posit[1, 1] = 0.0f;
            Posit[1, 2] = 0.0f;
            Posit[1, 3] = System.Convert.ToSingle(Properties.Settings.Default.D_F3_BoxZ1);
            bool R_sw = false;

            byte XCheck = 0;
            byte YCheck = 0;
            byte IJKCheck = 0;
            byte IJCheck = 0;

            // G90 and G91 become single marker characters so the one-character switch below can
            // recognise them. Otherwise the G case would read them as LineType 90 or 91.
            TextLine = TextLine.Replace("G90", "絶");
            TextLine = TextLine.Replace("G91", "相");
            // Removing G40, G41 and G42 keeps them away from the G case. There LineType would
            // become 40 to 42, and at 4 or more it would stop the X and Y words after them in the
            // same block from raising their flags.
            TextLine = TextLine.Replace("G40", "");
            TextLine = TextLine.Replace("G41", "");
            TextLine = TextLine.Replace("G42", "");

            // The length is taken after the replacements because they shorten the text; G90, three
            // characters, becomes one.
            m = TextLine.Length;
            // The inner loop reads the entire text on the first pass. Later passes find ki at or
            // past m and only count i up until it exceeds MAXline.
            while (i <= MAXline)
            {
                if (m - 1 >= ki)
                {
                    while (m - 1 >= ki)
                    {
                        // Mid is called with ki + 1, so its positions count from one while ki
                        // counts from zero. The same pattern is used for every character read
                        // below.
                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                        switch (Num1)
                        {
                            // Parenthesised text is skipped as a unit so letters inside it are
                            // never taken as words. The scan stops on the ")" or, when none
                            // follows, where the character read comes back empty.
                            case "(":
                                {
                                    int ParenL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 != ")" & Num1 != "")
                                    {

                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }


                                    // Cuts out the text between the parentheses. ki is left on the
                                    // ")", and the default case steps over it on the next pass.
                                    string Comment = (Mid(TextLine, ParenL + 2, ki - ParenL - 1));
                                    break;
                                }

                            // Marker for G90: coordinates are absolute for this block and the ones
                            // after it.
                            case "絶":
                                {
                                    ABSOLUTE = 0;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    break;
                                }
                            case "相":
                                {
                                    // Marker for G91: later X and Y values are added to the
                                    // current position.
                                    ABSOLUTE = 1;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    break;
                                }
                            //頭文字判断分岐
                            case "G":
                                {
                                    // The G number is the run of digits after the letter. A sign
                                    // or decimal point ends it.
                                    GcodeL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());

                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }
                                    // The number runs from just after the letter up to the first
                                    // non-digit. Trace for "G02" with the G at ki = 7: the loop
                                    // stops with ki = 10, so Mid starts at position 9 (the "0")
                                    // for 10 - 7 - 1 = 2 characters. That gives "02" and LineType
                                    // 2.
                                    LineType = System.Convert.ToInt32((Mid(TextLine, GcodeL + 2, ki - GcodeL - 1)));
                                    if (LineType == 0)
                                    {
                                        Mode = 0;
                                    }
                                    else if (LineType == 1)
                                    {
                                        Mode = 1;
                                    }
                                    else if (LineType == 2)
                                    {
                                        Mode = 2;
                                    }
                                    else if (LineType == 3)
                                    {
                                        Mode = 3;
                                    }
                                    else if (LineType == 4)
                                    {
                                        // G04 dwells for this block only, so the modal motion is kept.
                                    }
                                    break;
                                }
                            case "X":
                                {

                                    // X word: digits, '.' and '-' form the number, so "X-12.5"
                                    // reads as -12.5, and the scan stops at the next letter or
                                    // newline.
                                    HorzL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    // In absolute mode the old current X becomes the previous X,
                                    // and the value becomes the new current X. The position moves
                                    // in both modes whether or not the flag below is raised.
                                    if (ABSOLUTE == 0)

                                    {
                                        Posit[0, 1] = Posit[1, 1];
                                        Posit[1, 1] = System.Convert.ToSingle(Mid(TextLine, HorzL + 2, ki - HorzL - 1));
                                    }
                                    else
                                    {
                                        // The copy into row 0 must come first because the sum on
                                        // the next line reads it. Example: current 10 and "X5"
                                        // give previous 10 and current 15.
                                        Posit[0, 1] = Posit[1, 1];
                                        Posit[1, 1] = Posit[0, 1] + System.Convert.ToSingle(Mid(TextLine, HorzL + 2, ki - HorzL - 1));
                                    }

                                    // The flag depends on LineType at the moment X is read, so a G
                                    // word later in the same block does not affect it. After G04,
                                    // X still moves the tracked position, but on its own it
                                    // produces no entity.
                                    if (LineType < 4)
                                    {
                                        XCheck = 1;
                                    }
                                    break;
                                }
                            // Y works like X, on column 2, with the same absolute and incremental
                            // rules.
                            case "Y":
                                {
                                    VertL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    if (ABSOLUTE == 0)
                                    {

                                        Posit[0, 2] = Posit[1, 2];
                                        Posit[1, 2] = System.Convert.ToSingle(Mid(TextLine, VertL + 2, ki - VertL - 1));
                                    }
                                    else
                                    {
                                        Posit[0, 2] = Posit[1, 2];
                                        Posit[1, 2] = Posit[0, 2] + System.Convert.ToSingle(Mid(TextLine, VertL + 2, ki - VertL - 1));
                                    }
                                    // Same LineType rule as for X.
                                    if (LineType < 4) YCheck = 1;
                                    break;
                                }
                            case "R":
                                {
                                    // R word: a signed radius. Its sign later chooses which of the
                                    // two possible centres an R-programmed arc uses.
                                    RadiusL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    R = System.Convert.ToSingle(Mid(TextLine, RadiusL + 2, ki - RadiusL - 1));
                                    R_sw = true;
                                    break;
                                }
                            case "I":
                                {
                                    IjkL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    Px = System.Convert.ToSingle(Mid(TextLine, IjkL + 2, ki - IjkL - 1));
                                    // Reading any centre offset clears the radius, so I/J
                                    // programming takes over from an earlier R.
                                    R = 0f;
                                    R_sw = false;
                                    if (LineType < 4) IJKCheck = 1;
                                    break;
                                }
                            case "J":
                                {
                                    IjL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    // J word: the Y offset of the centre from the start point.
                                    Py = System.Convert.ToSingle(Mid(TextLine, IjL + 2, ki - IjL - 1));
                                    R = 0f;
                                    R_sw = false;
                                    if (LineType < 4) IJCheck = 1;
                                    break;
                                }
                            case "K":
                                {
                                    KL = ki;
                                    ki += 1;
                                    Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    while (Num1 == "0" | Num1 == "1" | Num1 == "2" | Num1 == "3" | Num1 == "4" | Num1 == "5" | Num1 == "6" | Num1 == "7" | Num1 == "8" | Num1 == "9" | Num1 == "." | Num1 == "-")
                                    {
                                        ki += 1;
                                        Num1 = (Mid(TextLine, ki + 1, 1).ToString());
                                    }

                                    Pz = System.Convert.ToSingle(Mid(TextLine, KL + 2, ki - KL - 1));
                                    R = 0f;
                                    R_sw = false;
                                    break;
                                }
                            // Any other character moves the cursor one place. This covers letters
                            // such as N, F, S and M, spaces and newlines, and the digits after
                            // such letters are passed over one by one.
                            default:
                                {
                                    ki += 1;
                                    break;
                                }
                        }


                        // gi equals ki only when ki now points at a newline. Every word scan stops
                        // on the first character it does not accept, so a block is closed right
                        // after its last word, and the ki += 1 below steps over that newline. A
                        // newline reached by the default case, such as a blank line, is skipped
                        // without closing a block, so blank lines do not advance i. A last line
                        // with no trailing newline is closed when ki reaches the end of the text.
                        gi = (TextLine.IndexOf('\n', ki));

                        if (gi == ki | ki == m)
                        {

                            // Both axes moved, so the start point is the previous position and the
                            // end point the current one.
                            if (XCheck == 1 & YCheck == 1)
                            {
                                // Rapid moves are drawn only when the G00 checkbox is ticked.
                                // Otherwise a Mode 0 block leaves EntLine[i] null and nothing is
                                // written for it.
                                if (Mode == 0 & this.F3DxMkCheckBox_G00_Layer.Checked)
                                {

                                    // LINE on the G00 layer with the HIDDEN linetype and colour
                                    // index 4. Groups 10/20/30 hold the start and 11/21/31 the
                                    // end, and each value passes through numerical_check before it
                                    // is written.
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Posit[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";
                                }
                                else if (Mode == 1)
                                {
                                    // Feed move: a LINE on the G01 layer with the CONTINUOUS
                                    // linetype and colour index 7.
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Posit[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";
                                }
                                else if (Mode == 2 | Mode == 3)
                                {
                                    // Picks start and end per axis: an axis that moved in this
                                    // block runs from row 0 to row 1 of Posit, and one that did
                                    // not stays at its current value. With both flags set, only
                                    // the first case applies here. The X-only and Y-only branches
                                    // repeat this chain, and there the second and third cases
                                    // apply.
                                    if (XCheck == 1 & YCheck == 1)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 1 & YCheck == 0)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 1)
                                    {
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 0)
                                    {
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    // Chord vector from start to end, used by the half-circle
                                    // test.
                                    StaSenX = SenX - StaX;
                                    StaSenY = SenY - StaY;
                                    if (R_sw == true)

                                    {
                                        // G02 branch. The G03 branch below uses the same steps,
                                        // with the perpendicular turned the other way.
                                        if (Mode == 2)
                                        {
                                            // Half circle: when twice |R| equals the chord length
                                            // rounded to two decimals, the centre is the chord
                                            // midpoint. Example: start (0, 0), end (10, 0) and R 5
                                            // or -5 give 10 == 10 and centre (5, 0). The
                                            // comparison is exact on floats.
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                // A1 is the chord length, and A2 is the distance
                                                // from the chord midpoint to the centre, sqrt(R² -
                                                // (A1/2)²).
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                // (Ax, Ay) is the chord direction scaled to length
                                                // A2. (Ay, -Ax) is that vector turned 90 degrees
                                                // clockwise, and (-Ay, Ax) is it turned
                                                // counter-clockwise.
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                // Positive R on G02 puts the centre at midpoint +
                                                // (Ay, -Ax), rounded to two decimals. Trace: start
                                                // (0, 0), end (10, 0) and R 13 give A1 10, A2 12, Ax
                                                // 12, Ay 0, so the centre is (5, -12). The clockwise
                                                // arc then covers about 45 degrees, the shorter of
                                                // the two.
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                            else
                                            {
                                                // Zero or negative R: A1 and A2 come out the same
                                                // because R is squared, but the centre goes on the
                                                // other side of the chord.
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                // The centre is midpoint + (-Ay, Ax). With the
                                                // numbers above and R -13 it is (5, 12), and the
                                                // clockwise arc becomes the longer one, about 315
                                                // degrees.
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                        }
                                        else
                                        {
                                            // G03 uses the same half-circle test and midpoint as
                                            // G02.
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                // Positive R on G03 turns the other way from G02:
                                                // the centre is midpoint + (-Ay, Ax). Start (0, 0),
                                                // end (10, 0) and R 13 give (5, 12) and a short
                                                // counter-clockwise arc.
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                            else
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                // Negative R on G03 puts the centre at midpoint +
                                                // (Ay, -Ax), giving the longer arc.
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                        }
                                        // A chord longer than 2|R| makes A2 the square root of a
                                        // negative number, which is NaN. A zero chord with
                                        // non-zero R gives NaN too, from 0 times infinity. Either
                                        // way the centre is NaN, the user is told the G02/G03
                                        // centre cannot be computed, and the method returns before
                                        // any file is asked for.
                                        if (double.IsNaN(Ix))

                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else
                                    {

                                        Ix = StaX + Px;
                                        Iy = StaY + Py;
                                        R = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - Ix, 2) + Math.Pow(SenY - Iy, 2), 0.5));
                                    }



                                    // Start and end angles are converted to degrees from atan2,
                                    // which returns -180 to 180. Negative results are moved into 0
                                    // to 360 just below.
                                    theta1 = System.Convert.ToSingle(Math.Atan2(StaY - Iy, StaX - Ix)) * 180f / 3.1415925f;
                                    theta2 = System.Convert.ToSingle(Math.Atan2(SenY - Iy, SenX - Ix)) * 180f / 3.1415925f;
                                    // Example: an atan2 result of -90 becomes 270.
                                    if (theta1 < 0f)

                                    {
                                        theta1 = 360f + theta1;
                                    }
                                    if (theta2 < 0f) theta2 = 360f + theta2;
                                    // DXF ARC entities run counter-clockwise from group 50 to
                                    // group 51, so a clockwise G02 swaps its angles to describe
                                    // the same arc. In the I/J example above, 90 to 0 becomes 50 =
                                    // 0 and 51 = 90, the quarter arc between (5, 0) and (0, 5).
                                    if (Mode == 2)

                                    {
                                        swap = theta1;
                                        theta1 = theta2;
                                        theta2 = swap;
                                    }

                                    // '始点 = 終点
                                    if (Posit[0, 1] == Posit[1, 1] & Posit[0, 2] == Posit[1, 2] | StaX == SenX & StaY == SenY)
                                    {
                                        // Start equal to end means a full circle, written as a
                                        // CIRCLE at the centre with radius R. Otherwise the block
                                        // becomes an ARC with |R| and the two angles. Both go on
                                        // the G01 layer, CONTINUOUS, colour index 7, at the
                                        // current Z. Example: from (0, 5), "G02 X0 Y5 I0 J-5"
                                        // gives a CIRCLE at (0, 0) with radius 5.
                                        EntLine[i] = "CIRCLE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, R.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        EntLine[i] = "ARC\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(R).ToString()) + "\n 50\n" + numerical_check(1, theta1.ToString()) + "\n 51\n" + numerical_check(1, theta2.ToString()) + "\n  0\n";
                                    }

                                }
                                //'リセット
                                XCheck = 0;
                                // Together with XCheck above, this resets the flags and centre
                                // offsets after each converted block so the next block starts
                                // fresh. R, R_sw, Mode and ABSOLUTE carry over, and LineType
                                // returns to Mode at the block end.
                                YCheck = 0;
                                IJKCheck = 0;
                                IJCheck = 0;
                                Px = 0.0f;
                                Py = 0.0f;
                            }
                            else if (XCheck == 1)

                            {
                                // X moved but Y did not. The conversion matches the two-axis
                                // branch, except that the Y start comes from the current row,
                                // since the previous-row Y may date from an older block.
                                if (Mode == 0 & this.F3DxMkCheckBox_G00_Layer.Checked)
                                {

                                    // Groups 20 and 21 both use Posit[1, 2], so the line is
                                    // horizontal.
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Posit[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";
                                }
                                else if (Mode == 1)
                                {
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Posit[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";

                                }
                                else if (Mode == 2 | Mode == 3)
                                {
                                    // Only the second case applies here, so start and end share
                                    // the current Y.
                                    if (XCheck == 1 & YCheck == 1)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 1 & YCheck == 0)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 1)
                                    {
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 0)
                                    {
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    StaSenX = SenX - StaX;
                                    StaSenY = SenY - StaY;
                                    // The centre, NaN check, angles and entity choice from here on
                                    // match the two-axis branch, applied to this horizontal chord.
                                    if (R_sw == true)

                                    {
                                        if (Mode == 2)
                                        {
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                            else
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                            else
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                        }
                                        if (double.IsNaN(Ix))

                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else
                                    {

                                        Ix = StaX + Px;
                                        Iy = StaY + Py;
                                        R = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - Ix, 2) + Math.Pow(SenY - Iy, 2), 0.5));
                                    }



                                    theta1 = System.Convert.ToSingle(Math.Atan2(StaY - Iy, StaX - Ix)) * 180f / 3.1415925f;
                                    theta2 = System.Convert.ToSingle(Math.Atan2(SenY - Iy, SenX - Ix)) * 180f / 3.1415925f;
                                    if (theta1 < 0f)

                                    {
                                        theta1 = 360f + theta1;
                                    }
                                    if (theta2 < 0f) theta2 = 360f + theta2;
                                    if (Mode == 2)

                                    {
                                        swap = theta1;
                                        theta1 = theta2;
                                        theta2 = swap;
                                    }

                                    // '始点 = 終点
                                    if (Posit[0, 1] == Posit[1, 1] & Posit[0, 2] == Posit[1, 2] | StaX == SenX & StaY == SenY)
                                    {
                                        EntLine[i] = "CIRCLE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, R.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        EntLine[i] = "ARC\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(R).ToString()) + "\n 50\n" + numerical_check(1, theta1.ToString()) + "\n 51\n" + numerical_check(1, theta2.ToString()) + "\n  0\n";
                                    }

                                }
                                //'リセット
                                XCheck = 0;
                                YCheck = 0;
                                IJKCheck = 0;
                                IJCheck = 0;
                                Px = 0.0f;
                                Py = 0.0f;
                            }
                            else if (YCheck == 1)
                            {
                                // Y moved but X did not. This mirrors the X-only branch, with the
                                // X start taken from the current row.
                                if (Mode == 0 & this.F3DxMkCheckBox_G00_Layer.Checked)
                                {

                                    // Groups 10 and 11 both use Posit[1, 1], so the line is
                                    // vertical.
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";
                                }
                                else if (Mode == 1)
                                {
                                    EntLine[i] = "LINE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Posit[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Posit[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Posit[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Posit[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n  0\n";

                                }
                                else if (Mode == 2 | Mode == 3)
                                {
                                    if (XCheck == 1 & YCheck == 1)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 1 & YCheck == 0)
                                    {
                                        StaX = Posit[0, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 1)
                                    {
                                        // Only this third case applies here, so start and end
                                        // share the current X.
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[0, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    else if (XCheck == 0 & YCheck == 0)
                                    {
                                        StaX = Posit[1, 1];
                                        SenX = Posit[1, 1];
                                        StaY = Posit[1, 2];
                                        SenY = Posit[1, 2];
                                    }
                                    StaSenX = SenX - StaX;
                                    StaSenY = SenY - StaY;
                                    // The centre and angle steps repeat those of the two-axis
                                    // branch, applied to this vertical chord.
                                    if (R_sw == true)

                                    {
                                        if (Mode == 2)
                                        {
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                            else
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(R) * 2.0f == System.Convert.ToSingle(Math.Round(Math.Pow(Math.Pow(StaSenX, 2) + Math.Pow(StaSenY, 2), 0.5), 2)))
                                            {
                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY), 2));
                                            }
                                            else if (R > 0.0f)
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX - Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY + Ax), 2));
                                            }
                                            else
                                            {
                                                A1 = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - StaX, 2) + Math.Pow(SenY - StaY, 2), 0.5));
                                                A2 = System.Convert.ToSingle(Math.Pow(Math.Pow(R, 2) - Math.Pow(0.5f * A1, 2), 0.5));
                                                Ax = (SenX - StaX) * (A2 / A1);
                                                Ay = (SenY - StaY) * (A2 / A1);

                                                Ix = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenX - StaX) + StaX + Ay), 2));
                                                Iy = System.Convert.ToSingle(Math.Round((double)(0.5f * (SenY - StaY) + StaY - Ax), 2));
                                            }
                                        }
                                        if (double.IsNaN(Ix))

                                        {
                                            MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
                                            return;
                                        }
                                    }
                                    else
                                    {

                                        Ix = StaX + Px;
                                        Iy = StaY + Py;
                                        R = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - Ix, 2) + Math.Pow(SenY - Iy, 2), 0.5));
                                    }



                                    theta1 = System.Convert.ToSingle(Math.Atan2(StaY - Iy, StaX - Ix)) * 180f / 3.1415925f;
                                    theta2 = System.Convert.ToSingle(Math.Atan2(SenY - Iy, SenX - Ix)) * 180f / 3.1415925f;
                                    if (theta1 < 0f)

                                    {
                                        theta1 = 360f + theta1;
                                    }
                                    if (theta2 < 0f) theta2 = 360f + theta2;
                                    if (Mode == 2)

                                    {
                                        swap = theta1;
                                        theta1 = theta2;
                                        theta2 = swap;
                                    }

                                    // '始点 = 終点
                                    if (Posit[0, 1] == Posit[1, 1] & Posit[0, 2] == Posit[1, 2] | StaX == SenX & StaY == SenY)
                                    {
                                        EntLine[i] = "CIRCLE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, R.ToString()) + "\n  0\n";
                                    }
                                    else
                                    {
                                        EntLine[i] = "ARC\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(R).ToString()) + "\n 50\n" + numerical_check(1, theta1.ToString()) + "\n 51\n" + numerical_check(1, theta2.ToString()) + "\n  0\n";
                                    }

                                }
                                //'リセット
                                XCheck = 0;
                                YCheck = 0;
                                IJKCheck = 0;
                                IJCheck = 0;
                                Px = 0.0f;
                                Py = 0.0f;
                            }
                            else if (XCheck == 0 & YCheck == 0 & (IJKCheck == 1 | IJCheck == 1))
                            {
                                StaX = Posit[1, 1];
                                SenX = Posit[1, 1];
                                StaY = Posit[1, 2];
                                SenY = Posit[1, 2];
                                StaSenX = SenX - StaX;
                                StaSenY = SenY - StaY;
                                Ix = StaX + Px;
                                Iy = StaY + Py;
                                R = System.Convert.ToSingle(Math.Pow(Math.Pow(SenX - Ix, 2) + Math.Pow(SenY - Iy, 2), 0.5));



                                // Same CIRCLE layout as the full-circle case in the branches
                                // above.
                                EntLine[i] = "CIRCLE\n  8\n" + this.F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Ix.ToString()) + "\n 20\n" + numerical_check(1, Iy.ToString()) + "\n 30\n" + numerical_check(1, Posit[1, 3].ToString()) + "\n 40\n" + numerical_check(1, R.ToString()) + "\n  0\n";

                                // XCheck and YCheck are already 0 in this branch, so only the
                                // offset flags and offsets need clearing.
                                IJKCheck = 0;
                                IJCheck = 0;
                                Px = 0.0f;
                                Py = 0.0f;

                            }
                            // Rearms LineType for the next block. Until a new G word appears it
                            // holds the modal motion 0 to 3, which is below 4, so flags can be
                            // raised again after a G04 or other G word.
                            LineType = Mode;
                            // i advances for every closed block, including ones that produced no
                            // entity, which keeps EntLine indexed by block.
                            i += 1;
                            // Steps over the newline that closed the block. At the end of the text
                            // this takes ki past m, and the inner loop ends.
                            ki += 1;
                        }
                    }
                }
                // Counts outer passes; once the text is consumed, this only runs i past MAXline.
                i += 1;
            }

            string CAD1 = "";
            // Joins the entities in block order. Null slots add nothing, because C# concatenation
            // treats null as an empty string.
            foreach (string st in EntLine)
            {
                CAD1 = CAD1 + st;
            }

            // Removes rapid-move LINE strings on the G00 layer whose coordinate values are all
            // written as "0". Two forms are matched: one without the 30/31 Z groups and one with
            // them. The match is on exact text, so any other layer name, colour or number format
            // leaves the line in place.
            CAD1 = CAD1.Replace("LINE\n  8\n" + this.F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 11\n0\n 21\n0\n  0\n", "");
            CAD1 = CAD1.Replace("LINE\n  8\n" + this.F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 30\n0\n 11\n0\n 21\n0\n 31\n0\n  0\n", "");


            string arrForMem;
            // Final document: the header (with the origin circle when ticked), then the entities,
            // then the footer.
            TextLine = DxfHeader + CAD1 + DxfFooter;
            {
                // withBlock is simply this form, and the block scopes the save-dialog handling.
                var withBlock = this;

                arrForMem = "";
                // Restricts the dialog to .dxf files.
                withBlock.saveFileDialog3.Filter = "DXFファイル(*.dxf)|*.dxf";
                // Cancelling returns without writing, so the converted text is discarded.
                if (withBlock.saveFileDialog3.ShowDialog() == DialogResult.OK)

                {
                    arrForMem = withBlock.saveFileDialog3.FileName;
                }
                else
                {
                    return;
                }
                // Opens the chosen file for overwrite (append false) in code page 932, which is
                // Shift_JIS, so Japanese layer names are written in that encoding.
                System.IO.StreamWriter textFile = new System.IO.StreamWriter(arrForMem, false, System.Text.Encoding.GetEncoding(932));
                textFile.Write(TextLine);
                // Closing the writer flushes the buffered text to the file.
                textFile.Close();
            }
        }
    }
}
