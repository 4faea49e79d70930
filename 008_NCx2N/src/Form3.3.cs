/*
 * Turns the NC program text stored in the D_F2textBox2 setting into a DXF drawing and writes it to
 * a file the user chooses. Parenthesised remarks are removed first, and G101 to G103 are folded
 * into G01 to G03. A character cursor then walks the text and reads G, X, Y, Z, R, I, J and K
 * words into a modal motion code, a working plane, and a pair of previous and current points. At
 * each line break, the words collected for that block decide whether at most one LINE, ARC or
 * CIRCLE entity string goes into the contents array. The entities are then joined, wrapped in a
 * fixed header and footer, and saved in code page 932; cancelling the dialog or an arc center that
 * cannot be found ends the method without writing.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace NCx2N
{
	public partial class Form3
	{
		/// <summary>
		/// プレビュー保存
		/// </summary>
		private void DXF_Changed()
		{

			//******************************************************************
			//     変数宣言
			//******************************************************************

			string a = "";

			string basic_contents = "";
			string process_contents = "";
			string test_contents = "";
			int num_of_lines = 0;

			// The program text comes from the application setting D_F2textBox2, not from a control
			// on this form.
			basic_contents = NCx2N.Properties.Settings.Default.D_F2textBox2;
			// Counts the line breaks plus one, taken before remarks and blank lines are removed.
			// It sizes the contents array, which holds one entity slot per block.
			num_of_lines = basic_contents.Split('\n').Length;

			// DXF header text: the HEADER section with AC1009 and the extents and limits, a TABLES
			// section defining CONTINUOUS, HIDDEN, DASHED, CENTER, DOT and PHANTOM line types, and
			// an empty BLOCKS section. It ends by opening ENTITIES and its trailing "  0" group
			// code, so each appended entity string must start with its type name and end with "\n
			// 0\n".
			string HEADER1 = "  0\nSECTION\n  2\nHEADER\n  9\n$ACADVER\n  1\nAC1009\n  9\n$INSBASE\n 10\n0\n 20\n0\n 30\n0\n  9\n$EXTMIN\n 10\n0\n 20\n0\n  9\n$EXTMAX\n 10\n420\n 20\n297\n  9\n$LIMMIN\n 10\n0\n 20\n0\n  9\n$LIMMAX\n 10\n420\n 20\n297\n  9\n$LTSCALE\n 40\n1\n  0\nENDSEC\n  0\nSECTION\n  2\nTABLES\n  0\nTABLE\n  2\nLTYPE\n 70\n     6\n  0\nLTYPE\n  2\nCONTINUOUS\n 70\n    64\n  3\nSolid_Line\n 72\n    65\n 73\n     0\n 40\n0.0\n  0\nLTYPE\n  2\nHIDDEN\n 70\n    64\n  3\n- - - - - - - - - -\n 72\n    65\n 73\n     2\n 40\n0.375\n 49\n0.25\n 49\n-0.125\n  0\nLTYPE\n  2\nDASHED\n 70\n    64\n  3\n-- -- -- -- -- -- -- --\n 72\n    65\n 73\n     2\n 40\n0.75\n 49\n0.5\n 49\n-0.25\n  0\nLTYPE\n  2\nCENTER\n 70\n    64\n  3\n---- - ---- - ---- - ----\n 72\n    65\n 73\n     4\n 40\n2.0\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nLTYPE\n  2\nDOT\n 70\n    64\n  3\n. . . . . . . . . .\n 72\n    65\n 73\n     2\n 40\n0.25\n 49\n0\n 49\n-0.25\n  0\nLTYPE\n  2\nPHANTOM\n 70\n    64\n  3\n---- - - ---- - - ----\n 72\n    65\n 73\n     6\n 40\n2.5\n 49\n1.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n 49\n0.25\n 49\n-0.25\n  0\nENDTAB\n  0\nENDSEC\n  0\nSECTION\n  2\nBLOCKS\n  0\nENDSEC\n  0\nSECTION\n  2\nENTITIES\n  0\n";
			// Closes the ENTITIES section and the file; the last entity's trailing "  0" code
			// comes right before it.
			const string HEADER2 = "ENDSEC\n  0\nEOF\n";
			int i, q;
			// i indexes contents and advances once per finished block; q is the 0-based character
			// cursor, and each read passes q + 1 to Mid.
			q = i = 0;


			// --------------------------------------------------
			// 外周用
			float R;
			// deg and deg2 hold the start and end angles of the current arc, in degrees.
			float deg, deg2;

			// This parse only tests the diameter text; on failure the box is reset to "20" so that
			// the parse below succeeds.
			try
			{
				float f = float.Parse(F3DxMkORIGIN_circle.Text);
			}
			catch
			{
				MessageBox.Show("数値（直径）を入力してください");
				F3DxMkORIGIN_circle.Text = "20";
			}
			// The box holds a diameter, so the origin circle radius is half of it: "20" gives R =
			// 10.
			R = float.Parse(F3DxMkORIGIN_circle.Text) / 2;


			deg = deg2 = 0;

			// When the box is checked, a CIRCLE of radius R at (0,0) with color 6 and the CENTER
			// line type becomes the first entity.
			if (F3DxMkcheckBox_ORIGIN_Layer.Checked)	// ORIGIN 表示?
			{
				HEADER1 = HEADER1 + "CIRCLE\n  8\n" + F3DxMkORIGIN_Layer.Text + "\n 62\n    6\n  6\nCENTER\n 10\n0.0\n 20\n0.0\n 40\n" + R + "\n 0\n";
			}

			// --------------------------------------------------
			// 新規:
			string[] contents = new string[num_of_lines];

			// In the arc code, D_gx_tmp/D_gy_tmp are the start point, PL1_x/PL1_y the end point,
			// L1_tx/L1_ty the center, and Focus_point the radius.
			float L1_X1, L1_Y1, L1_X2, L1_Y2, L1_ax, L1_ay;
			float L1_tx, L1_ty, PL1_x = 0f, PL1_y = 0f;
			float D_gx_tmp = 0f, D_gy_tmp = 0f;
			float D_fx = 0f, D_fy = 0f;
			int G_;
			float Focus_point = 0f;
			float Lresult_Length = 0f;
			int L1;
			// Q_m1 is the modal motion code 0 to 3 from the last G0 to G3 word; it persists across
			// blocks until another such word appears.
			int Q_m1 = 0, Q_t1, Q_t2, Q_t3, Q_t4;
			float deg00 = 0f;
			int Q_guide = 0;
			// Row 0 holds the previous point and row 1 the current one; columns 1, 2 and 3 are the
			// drawing x, y and z written as DXF codes 10/20/30 (start) and 11/21/31 (end). All
			// values start at 0, so the first move begins at the origin.
			float[,] Dim_point = new float[2, 4];
			// Q1, Q2 and Q3 mark that drawing x, y or z got a new value in the current block; Q4_X
			// and Q5_X mark that D_fx or D_fy was given.
			int Q1 = 0, Q2 = 0, Q3 = 0, Q4_X = 0, Q5_X = 0;
			bool GR_gx = false;
			string M_str = "";
			int M_;
			int M_p1 = 0, M_p2 = 0;
			// True after an R word and false after any I, J or K word; it chooses radius mode or
			// center-offset mode for arcs.
			bool G70_flag = false;

			// Until a G17, G18 or G19 word is read, words are mapped to drawing axes as under G18.
			int Main_tmp = 18;	// かならず旋盤、、、

			// Removes remarks by repeatedly finding the first '(' and the first ')'. A well-formed
			// pair on one line is deleted, and the loop goes on. Any other arrangement cuts the
			// text at the first bracket and stops. No brackets remain when the loop ends.
			while (true)
			{
				if (basic_contents.IndexOf("(") > -1 && basic_contents.IndexOf(")") > -1)
				{
					M_p1 = basic_contents.IndexOf('(');
					M_p2 = basic_contents.IndexOf(')');
					// Example: "G01(A\nB)" has a line break inside the pair, so the text is cut to
					// "G01" and everything after it is dropped; in "X1)Y2(" the ')' comes first
					// and the cut is made there.
					if (M_p2 < M_p1 || (basic_contents.IndexOf('\n', M_p1) < M_p2 && basic_contents.IndexOf('\n', M_p1) > -1))
					{
						basic_contents = basic_contents.Substring(0, Math.Min(M_p1, M_p2));
						break;
					}
					M_str = basic_contents.Substring(M_p1, M_p2 - M_p1 + 1);
					// Replace deletes every occurrence of this exact remark text, not only the
					// first one found.
					basic_contents = basic_contents.Replace(M_str, "");
				}
				else if (basic_contents.IndexOf("(") > -1 && basic_contents.IndexOf(")") == -1)
				{
					// An unmatched '(' cuts off the rest of the program from that point.
					basic_contents = basic_contents.Substring(0, basic_contents.IndexOf("("));
					break;
				}
				else if (basic_contents.IndexOf("(") == -1 && basic_contents.IndexOf(")") > -1)
				{
					// An unmatched ')' likewise cuts the program at that point.
					basic_contents = basic_contents.Substring(0, basic_contents.IndexOf(")"));
					break;
				}
				else
				{
					break;
				}
			}

			// A single pass, so three CRLF pairs in a row become two. Blank lines made only of
			// '\n' are not touched.
			basic_contents = basic_contents.Replace("\r\n\r\n", "\r\n");
			// Folds G101 to G103 into the plain motion codes, so the G parser below sees 1, 2 and
			// 3 for them.
			basic_contents = basic_contents.Replace("G101", "G01");
			basic_contents = basic_contents.Replace("G102", "G02");
			basic_contents = basic_contents.Replace("G103", "G03");
			M_ = basic_contents.Length;
			// The inner loop consumes the whole text in its first pass; after that q stays at or
			// beyond M_, and the outer loop only raises i until it passes num_of_lines.
			while (i <= num_of_lines)
			{
				// Each pass reads one character. A recognised word letter consumes the letter and
				// its digits; any other character is stepped over one at a time.
				while (M_ - 1 >= q)
				{
					a = Mid(basic_contents, q + 1, 1);
					if (a == "(")
					{
						G_ = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a != ")")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						M_str = Mid(basic_contents, G_ + 2, q - G_ - 1);
					}
					else if (a == "G")
					{
						Q_t1 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						// The digits after G are parsed as an integer: for "G02X" with G at index
						// 0, q stops at 3 and Mid returns "02", so Q_guide = 2. At least one digit
						// must follow G, since int.Parse rejects an empty string.
						Q_guide = int.Parse(Mid(basic_contents, Q_t1 + 2, q - Q_t1 - 1));

						// G0 to G3 set the modal motion code used by every later block until
						// changed.
						if (Q_guide == 0)
						{
							Q_m1 = 0;

						}
						else if (Q_guide == 1)
						{
							Q_m1 = 1;
						}
						else if (Q_guide == 2)
						{
							Q_m1 = 2;
						}
						else if (Q_guide == 3)
						{
							Q_m1 = 3;
						}
						else if (Q_guide >= 17 && Q_guide <= 19)
						{
							// G17 to G19 switch the axis mapping for later words and set the
							// current drawing y to 0.
							Main_tmp = Q_guide;
							Dim_point[1, 2] = 0;
						}
						else if (Q_guide == 136 || Q_guide == 137 || Q_guide == 270 || Q_guide == 271 || Q_guide == 138 || Q_guide == 272)
						{
							// G138 and G272 make X under G17 be stored unhalved; G136, G137, G270
							// and G271 restore halving.
							if (Q_guide == 138 || Q_guide == 272)
							{
								GR_gx = true;
							}
							else if (Q_guide == 136 || Q_guide == 137 || Q_guide == 270 || Q_guide == 271)
							{
								GR_gx = false;
							}
						}
					}
					else if (a == "X")
					{
						Q_t1 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						// Axis mapping: under G17, X, Y and Z go to drawing x, y and z; under G18,
						// Z goes to x, X to y and Y to z; under any other plane, Y goes to x, Z to
						// y and X to z. Each store first copies the current value into row 0 so
						// that row 0 keeps the start of this move.
						if (Main_tmp == 17)
						{
							if (GR_gx == false)
							{
								Dim_point[0, 1] = Dim_point[1, 1];
								// With GR_gx false, X is halved before storing, so X40. becomes
								// 20; with GR_gx true it is stored as written.
								Dim_point[1, 1] = 0.5f * float.Parse(Mid(basic_contents, Q_t1 + 2, q - Q_t1 - 1));
							}
							else
							{
								Dim_point[0, 1] = Dim_point[1, 1];
								Dim_point[1, 1] = float.Parse(Mid(basic_contents, Q_t1 + 2, q - Q_t1 - 1));
							}
							Q1 = 1;
						}
						else if (Main_tmp == 18)
						{
							Dim_point[0, 2] = Dim_point[1, 2];
							// Under G18, X is halved and becomes drawing y: from a current value
							// of 10, "X30." moves y from 10 to 15.
							Dim_point[1, 2] = 0.5f * float.Parse(Mid(basic_contents, Q_t1 + 2, q - Q_t1 - 1));
							Q2 = 1;
						}
						else
						{
							Dim_point[0, 3] = Dim_point[1, 3];
							Dim_point[1, 3] = 0.5f * float.Parse(Mid(basic_contents, Q_t1 + 2, q - Q_t1 - 1));
							Q3 = 1;
						}
					}
					else if (a == "Y")
					{
						Q_t2 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						// Y is never halved; it becomes drawing y, z or x depending on the plane.
						if (Main_tmp == 17)
						{
							Dim_point[0, 2] = Dim_point[1, 2];
							Dim_point[1, 2] = float.Parse(Mid(basic_contents, Q_t2 + 2, q - Q_t2 - 1));
							Q2 = 1;
						}
						else if (Main_tmp == 18)
						{
							Dim_point[0, 3] = Dim_point[1, 3];
							Dim_point[1, 3] = float.Parse(Mid(basic_contents, Q_t2 + 2, q - Q_t2 - 1));
							Q3 = 1;
						}
						else
						{
							Dim_point[0, 1] = Dim_point[1, 1];
							Dim_point[1, 1] = float.Parse(Mid(basic_contents, Q_t2 + 2, q - Q_t2 - 1));
							Q1 = 1;
						}
					}
					else if (a == "Z")
					{
						Q_t3 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						// Z is never halved; under the default G18 it becomes drawing x, the
						// horizontal axis of the XY layer.
						if (Main_tmp == 17)
						{
							Dim_point[0, 3] = Dim_point[1, 3];
							Dim_point[1, 3] = float.Parse(Mid(basic_contents, Q_t3 + 2, q - Q_t3 - 1));
							Q3 = 1;
						}
						else if (Main_tmp == 18)
						{
							Dim_point[0, 1] = Dim_point[1, 1];
							Dim_point[1, 1] = float.Parse(Mid(basic_contents, Q_t3 + 2, q - Q_t3 - 1));
							Q1 = 1;
						}
						else
						{
							Dim_point[0, 2] = Dim_point[1, 2];
							Dim_point[1, 2] = float.Parse(Mid(basic_contents, Q_t3 + 2, q - Q_t3 - 1));
							Q2 = 1;
						}
					}
					else if (a == "R")
					{
						Q_t4 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}
						// An R word gives the arc radius and switches to radius mode. Focus_point
						// keeps the value for later arcs until an I, J or K word clears it.
						Focus_point = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
						G70_flag = true;
					}
					else if (a == "I")
					{
						Q_t4 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}

						// Any I, J or K word switches to center-offset mode and clears the stored
						// radius.
						Focus_point = 0f;
						G70_flag = false;

						if (Main_tmp == 17)
						{
							D_fx = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q4_X = 1;
						}
						else if (Main_tmp == 18)
						{
							D_fy = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q5_X = 1;
						}
						else
						{
							Lresult_Length = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
						}
					}
					else if (a == "J")
					{
						Q_t4 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}

						Focus_point = 0f;
						G70_flag = false;

						if (Main_tmp == 17)
						{
							D_fy = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q5_X = 1;
						}
						else if (Main_tmp == 18)
						{
							Lresult_Length = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
						}
						else
						{
							D_fx = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q4_X = 1;
						}
					}
					else if (a == "K")
					{
						Q_t4 = q;
						q++;
						a = Mid(basic_contents, q + 1, 1);
						while (a == "0" | a == "1" | a == "2" | a == "3" | a == "4" | a == "5" | a == "6" | a == "7" | a == "8" | a == "9" | a == "." | a == "-")
						{
							q++;
							a = Mid(basic_contents, q + 1, 1);
						}

						Focus_point = 0f;
						G70_flag = false;

						if (Main_tmp == 17)
						{
							Lresult_Length = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
						}
						else if (Main_tmp == 18)
						{
							D_fx = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q4_X = 1;
						}
						else
						{
							D_fy = float.Parse(Mid(basic_contents, Q_t4 + 2, q - Q_t4 - 1));
							Q5_X = 1;
						}
					}
					else  // 何もないですよー。
					{
						// Spaces, '\r', line numbers, feed words and any other character are
						// skipped here.
						q++;
					}
					// A block closes when q lands on a '\n' right after a word or a skipped
					// character such as a space or '\r', or when q reaches the end of the text, so a
					// last block without a trailing line break is drawn too.
					L1 = basic_contents.IndexOf('\n', q);
					if (L1 == q | q == M_)
					{
						// The flags pick the entity: x and y both moved, only x, only y, only z,
						// or no coordinate but an I/J/K offset. An axis not moved in the block
						// takes its current value at both ends.
						if (Q1 == 1 && Q2 == 1)
						{
							if (Q3 == 1)
							{
								// Rapid moves are drawn only when the G00 box is checked;
								// otherwise contents[i] stays null and the move leaves no entity.
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 >= 1)
								{
									// Q_m1 >= 1 includes G02 and G03, so a move that also changes
									// z is drawn as a straight line even in arc mode.
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
							}
							else
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									// Without a z move, both ends take the current z.
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 2 || Q_m1 == 3)
								{
									// In this branch both x and y moved, so only the first case
									// applies: the start is the previous point and the end the
									// current one.
									if (Q1 == 1 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 1 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}

									// L1_ax and L1_ay are the chord vector from start to end.
									L1_ax = PL1_x - D_gx_tmp;
									L1_ay = PL1_y - D_gy_tmp;

									if (G70_flag)
									{
										if (Q_m1 == 2)
										{
											// If twice the radius equals the chord length, rounded
											// to two decimals, the center is the chord midpoint:
											// (0,0) to (10,0) with R5 gives (5,0). The comparison
											// is an exact float equality after that rounding.
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												// The center lies on the chord's perpendicular
												// bisector, at h = sqrt(R² - (L/2)²) from the
												// midpoint. For G02 with R > 0 it is offset by
												// h·(dy, -dx)/L. Example: (0,0) to (6,0), R5: L = 6,
												// h = 4, so the center is (3,-4).
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
											else
											{
												// A negative R puts the center on the other side:
												// the same move with R-5 gives (3,4).
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
										}
										else
										{
											// G03 mirrors the G02 sides: a positive R uses the
											// side a negative R uses under G02, so (0,0) to (6,0)
											// with G03 R5 gives (3,4).
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
											else
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
										}

										// The center is NaN when the radius is shorter than half
										// the chord, because the square root of a negative is NaN.
										// It is also NaN when start equals end with a nonzero
										// radius, because 0 times infinity is NaN. The method then
										// returns and nothing is saved.
										if (double.IsNaN(L1_tx))
										{
											MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
											return;
										}
									}
									else
									{
										// In center mode the center is the start plus the offsets,
										// and the radius is the center-to-end distance. Example:
										// start (10,0), end (0,10), I-10 J0 under G17 gives center
										// (0,0) and radius 10.
										L1_tx = (D_gx_tmp + D_fx);
										L1_ty = (D_gy_tmp + D_fy);
										Focus_point = (float)Math.Pow(Math.Pow(PL1_x - L1_tx, 2) + Math.Pow(PL1_y - L1_ty, 2), 0.5);
									}

									// Angles of the start and end points seen from the center.
									deg = (float)Math.Atan2(D_gy_tmp - L1_ty, D_gx_tmp - L1_tx) * 180 / 3.1415925f;		// -180°～180°
									deg2 = (float)Math.Atan2(PL1_y - L1_ty, PL1_x - L1_tx) * 180 / 3.1415925f;        // -180°～180°
									// Negative angles are moved into 0 to 360, so -90 becomes 270.
									if (deg < 0) deg = 360 + deg;
									if (deg2 < 0) deg2 = 360 + deg2;
									// A DXF ARC runs counterclockwise from code 50 to code 51, so
									// G03 keeps start to end and G02 swaps them. With center
									// (0,0), start (10,0) and end (0,10), G03 gives 0 to 90, and
									// G02 gives 90 to 0, the long way round.
									if (Q_m1 == 2)
									{
										deg00 = deg;
										deg = deg2;
										deg2 = deg00;
									}
									// When the move returns to its own start point, a full CIRCLE
									// is written at the computed center in place of an arc.
									if (!(Dim_point[0, 1] != Dim_point[1, 1] || Dim_point[0, 2] != Dim_point[1, 2]) || (D_gx_tmp == PL1_x && D_gy_tmp == PL1_y))
									{
										contents[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Focus_point.ToString()) + "\n  0\n";
									}
									else
									{
										// The radius is written as an absolute value, since a
										// negative R only chose the side of the center.
										contents[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(Focus_point).ToString()) + "\n 50\n" + numerical_check(1, deg.ToString()) + "\n 51\n" + numerical_check(1, deg2.ToString()) + "\n  0\n";
									}
								}
							}
							// Per-block flags and offsets are cleared. The motion code, plane,
							// radius and radius-mode flag carry over to the next block.
							Q1 = 0;
							Q2 = 0;
							Q3 = 0;
							Q4_X = 0;
							Q5_X = 0;
							D_fx = 0;
							D_fy = 0;
						}
						else if (Q1 == 1)
						{
							// Only drawing x moved, so lines start at the previous x and at the
							// current y.
							if (Q3 == 1)
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 >= 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
							}
							else
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[0, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 2 || Q_m1 == 3)
								{
									// Q2 is 0 here, so only the second case applies: the start
									// keeps the previous x, and both ends use the current y.
									if (Q1 == 1 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 1 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}

									L1_ax = PL1_x - D_gx_tmp;
									L1_ay = PL1_y - D_gy_tmp;

									if (G70_flag)
									{
										// The radius-mode center, the NaN check, the angles and
										// the CIRCLE/ARC choice below repeat the computation for
										// moves in both x and y.
										if (Q_m1 == 2)
										{
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
											else
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
										}
										else
										{
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
											else
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
										}

										if (double.IsNaN(L1_tx))
										{
											MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
											return;
										}
									}
									else
									{
										L1_tx = (D_gx_tmp + D_fx);
										L1_ty = (D_gy_tmp + D_fy);
										Focus_point = (float)Math.Pow(Math.Pow(PL1_x - L1_tx, 2) + Math.Pow(PL1_y - L1_ty, 2), 0.5);
									}

									deg = (float)Math.Atan2(D_gy_tmp - L1_ty, D_gx_tmp - L1_tx) * 180 / 3.1415925f;		// -180°～180°
									deg2 = (float)Math.Atan2(PL1_y - L1_ty, PL1_x - L1_tx) * 180 / 3.1415925f;        // -180°～180°
									if (deg < 0) deg = 360 + deg;
									if (deg2 < 0) deg2 = 360 + deg2;
									if (Q_m1 == 2)
									{
										deg00 = deg;
										deg = deg2;
										deg2 = deg00;
									}
									if (!(Dim_point[0, 1] != Dim_point[1, 1] || Dim_point[0, 2] != Dim_point[1, 2]) || (D_gx_tmp == PL1_x && D_gy_tmp == PL1_y))
									{
										contents[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Focus_point.ToString()) + "\n  0\n";
									}
									else
									{
										contents[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(Focus_point).ToString()) + "\n 50\n" + numerical_check(1, deg.ToString()) + "\n 51\n" + numerical_check(1, deg2.ToString()) + "\n  0\n";
									}
								}
							}
							Q1 = 0;
							Q2 = 0;
							Q3 = 0;
							Q4_X = 0;
							Q5_X = 0;
							D_fx = 0;
							D_fy = 0;
						}
						else if (Q2 == 1)
						{
							// Only drawing y moved, so lines start at the current x and the
							// previous y.
							if (Q3 == 1)
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 >= 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
							}
							else
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[0, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								else if (Q_m1 == 2 || Q_m1 == 3)
								{
									// Q1 is 0 here, so only the third case applies: both ends
									// share the current x, and the start keeps the previous y.
									if (Q1 == 1 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 1 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[0, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 1)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[0, 2];
										PL1_y = Dim_point[1, 2];
									}
									else if (Q1 == 0 && Q2 == 0)
									{
										D_gx_tmp = Dim_point[1, 1];
										PL1_x = Dim_point[1, 1];
										D_gy_tmp = Dim_point[1, 2];
										PL1_y = Dim_point[1, 2];
									}

									L1_ax = PL1_x - D_gx_tmp;
									L1_ay = PL1_y - D_gy_tmp;

									// Same center, angle and entity computation as in the two
									// preceding branches.
									if (G70_flag)
									{
										if (Q_m1 == 2)
										{
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
											else
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
										}
										else
										{
											if (Math.Abs(Focus_point) * 2 == (float)Math.Round((Math.Pow(Math.Pow(L1_ax, 2) + Math.Pow(L1_ay, 2), 0.5)), 2))
											{
												L1_tx = (float)Math.Round(0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp, 2);
												L1_ty = (float)Math.Round(0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp, 2);
											}
											else if (Focus_point > 0)
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp - L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp + L1_Y1), 2);
											}
											else
											{
												L1_X1 = (float)Math.Pow(Math.Pow(PL1_x - D_gx_tmp, 2) + Math.Pow(PL1_y - D_gy_tmp, 2), 0.5);
												L1_X2 = (float)Math.Pow(Math.Pow(Focus_point, 2) - Math.Pow(0.5f * L1_X1, 2), 0.5);
												L1_Y1 = (PL1_x - D_gx_tmp) * (L1_X2 / L1_X1);
												L1_Y2 = (PL1_y - D_gy_tmp) * (L1_X2 / L1_X1);
												L1_tx = (float)Math.Round((0.5f * (PL1_x - D_gx_tmp) + D_gx_tmp + L1_Y2), 2);
												L1_ty = (float)Math.Round((0.5f * (PL1_y - D_gy_tmp) + D_gy_tmp - L1_Y1), 2);
											}
										}

										if (double.IsNaN(L1_tx))
										{
											MessageBox.Show("G02,G03 の 中心 x , y が計算出来ません");
											return;
										}
									}
									else
									{
										L1_tx = (D_gx_tmp + D_fx);
										L1_ty = (D_gy_tmp + D_fy);
										Focus_point = (float)Math.Pow(Math.Pow(PL1_x - L1_tx, 2) + Math.Pow(PL1_y - L1_ty, 2), 0.5);
									}

									deg = (float)Math.Atan2(D_gy_tmp - L1_ty, D_gx_tmp - L1_tx) * 180 / 3.1415925f;		// -180°～180°
									deg2 = (float)Math.Atan2(PL1_y - L1_ty, PL1_x - L1_tx) * 180 / 3.1415925f;        // -180°～180°
									if (deg < 0) deg = 360 + deg;
									if (deg2 < 0) deg2 = 360 + deg2;
									if (Q_m1 == 2)
									{
										deg00 = deg;
										deg = deg2;
										deg2 = deg00;
									}
									if (!(Dim_point[0, 1] != Dim_point[1, 1] || Dim_point[0, 2] != Dim_point[1, 2]) || (D_gx_tmp == PL1_x && D_gy_tmp == PL1_y))
									{
										contents[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Focus_point.ToString()) + "\n  0\n";
									}
									else
									{
										contents[i] = "ARC\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Math.Abs(Focus_point).ToString()) + "\n 50\n" + numerical_check(1, deg.ToString()) + "\n 51\n" + numerical_check(1, deg2.ToString()) + "\n  0\n";
									}
								}
							}
							Q1 = 0;
							Q2 = 0;
							Q3 = 0;
							Q4_X = 0;
							Q5_X = 0;
							D_fx = 0;
							D_fy = 0;
						}
						else if (Q3 == 1)
						{
							// A z-only move is drawn, as a vertical line on the Z layers, only
							// when the Z box is checked. Otherwise the block leaves no entity but
							// still clears its flags.
							if (F3DxMkCheckBox_Z_Layer.Checked)
							{
								if (Q_m1 == 0 && F3DxMkCheckBox_G00_Layer.Checked)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG00Z_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
								// This is a plain if, but it cannot overlap the G00 case above
								// because Q_m1 is 0 there.
								if (Q_m1 >= 1)
								{
									contents[i] = "LINE\n  8\n" + F3DxMkG01Z_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 20\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 30\n" + numerical_check(1, Dim_point[0, 3].ToString()) + "\n 11\n" + numerical_check(1, Dim_point[1, 1].ToString()) + "\n 21\n" + numerical_check(1, Dim_point[1, 2].ToString()) + "\n 31\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n  0\n";
								}
							}
							// Q1 and Q2 are already 0 here; D_fx and D_fy are not cleared in this
							// branch.
							Q3 = 0;
							Q4_X = 0;
							Q5_X = 0;
						}
						else if (Q1 == 0 && Q2 == 0 && (Q4_X == 1 || Q5_X == 1))
						{
							// A block with only I/J/K offsets and no x or y move draws a full
							// circle around the current point plus the offsets. Example: at (10,0)
							// with I-5 under G17, the center is (5,0) and the radius 5.
							D_gx_tmp = Dim_point[1, 1];
							PL1_x = Dim_point[1, 1];
							D_gy_tmp = Dim_point[1, 2];
							PL1_y = Dim_point[1, 2];

							L1_ax = PL1_x - D_gx_tmp;
							L1_ay = PL1_y - D_gy_tmp;

							L1_tx = (D_gx_tmp + D_fx);
							L1_ty = (D_gy_tmp + D_fy);
							Focus_point = (float)Math.Pow(Math.Pow(PL1_x - L1_tx, 2) + Math.Pow(PL1_y - L1_ty, 2), 0.5);

							// The radius is the length of the offset vector, because start and end
							// are the same point.
							contents[i] = "CIRCLE\n  8\n" + F3DxMkG01XY_Layer.Text + "\n  6\nCONTINUOUS\n 62\n    7\n 10\n" + numerical_check(1, L1_tx.ToString()) + "\n 20\n" + numerical_check(1, L1_ty.ToString()) + "\n 30\n" + numerical_check(1, Dim_point[1, 3].ToString()) + "\n 40\n" + numerical_check(1, Focus_point.ToString()) + "\n  0\n";

							Q4_X = 0;
							Q5_X = 0;
							D_fx = 0;
							D_fy = 0;
						}
						// レイヤー分け：終了
						i++;
						// i moves to the next contents slot, and q steps over the line break that
						// closed the block.
						q++;
					}
				}
				// Only raises i until the outer loop ends; no further characters are read.
				i++;
			}

			// Blocks that produced no entity left null slots, which string.Join treats as empty.
			process_contents = string.Join("", contents);

			// Drops rapid-move lines on the G00XY layer whose coordinate text is "0" at both ends,
			// in the form without z codes and in the form with them.
			process_contents = process_contents.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 11\n0\n 21\n0\n  0\n", "");
			process_contents = process_contents.Replace("LINE\n  8\n" + F3DxMkG00XY_Layer.Text + "\n  6\nHIDDEN\n 62\n    4\n 10\n0\n 20\n0\n 30\n0\n 11\n0\n 21\n0\n 31\n0\n  0\n", "");

			// The origin circle, if any, is already in HEADER1, so it comes before the program's
			// entities.
			test_contents = HEADER1 + process_contents + HEADER2;

			string FileName = "";
			// The file name is asked for only after all entities are built; any NaN arc has
			// already returned before this dialog.
			saveFileDialog3.Filter = "DXFファイル(*.dxf)|*.dxf";
			if (saveFileDialog3.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				FileName = saveFileDialog3.FileName;
			}
			else
			{
				// Cancelling the dialog discards the converted text without writing.
				return;
			}
			// Overwrites any existing file and encodes the text in code page 932, so layer names
			// typed in Japanese are kept.
			System.IO.StreamWriter sw3 = new System.IO.StreamWriter(FileName, false, System.Text.Encoding.GetEncoding(932));
			sw3.Write(test_contents);
			// Close flushes the buffered text to the file.
			sw3.Close();


		}
	}
}
