/*
 * Copies the form's editable values into Properties.Settings.Default and keeps them consistent.
 * When the form loses focus, the deactivate handler checks only the selected main tab's text
 * boxes, writes a default into any box that fails to parse, and stores every value. It then stores
 * the layer and display options, saves, and tells Form2 to refresh. Switching the stock tab
 * converts the stock box between three input forms through a shared pair of corners. Closing the
 * form hides it instead of disposing it. Key-press filters limit numeric boxes as the user types.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Reads only the panel whose tab is selected. The other tabs' stored strings keep whatever
        /// they last held. The tool length, layer names and check boxes after the tab blocks are
        /// stored on every deactivate.
        /// </summary>
        private void Form3_Deactivate(object sender, EventArgs e)
        {
            // Tab 0 keeps only the scroll bar position and the fit check box. No parsing is needed
            // because both come straight from control state.
            if (F3tabControl.SelectedIndex == 0)
            {
                Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
                Properties.Settings.Default.D_F3labelFit = F3labelFit.Checked;
            }
            // Bコントロールパネル
            int i; float j;
            // The tab index holds one value, so at most one of the tab 1, 2 and 3 blocks runs per
            // deactivate.
            if (F3tabControl.SelectedIndex == 1)
            {
                // Builds one space-separated string. The first token is H1 on its own, then five H
                // X Y triples follow, for 16 tokens in all, each followed by a space. H values go
                // through int.Parse and coordinates through float.Parse, so "100." is stored as
                // "100". If any one box fails, the whole try is abandoned. The catch then resets
                // all sixteen boxes and overwrites the partly built string, so one bad entry
                // discards every entry on this tab.
                try { i = int.Parse(F3tB_OrH1.Text); Properties.Settings.Default.D_F3tB_OrHXY = i.ToString() + " ";
                    i = int.Parse(F3tB_OrH2.Text); j = float.Parse(F3tB_OrX2.Text); float k = float.Parse(F3tB_OrY2.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY = Properties.Settings.Default.D_F3tB_OrHXY + i.ToString() + " " + j.ToString() + " " + k.ToString() + " ";
                    i = int.Parse(F3tB_OrH3.Text); j = float.Parse(F3tB_OrX3.Text); k = float.Parse(F3tB_OrY3.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY = Properties.Settings.Default.D_F3tB_OrHXY + i.ToString() + " " + j.ToString() + " " + k.ToString() + " ";
                    i = int.Parse(F3tB_OrH4.Text); j = float.Parse(F3tB_OrX4.Text); k = float.Parse(F3tB_OrY4.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY = Properties.Settings.Default.D_F3tB_OrHXY + i.ToString() + " " + j.ToString() + " " + k.ToString() + " ";
                    i = int.Parse(F3tB_OrH5.Text); j = float.Parse(F3tB_OrX5.Text); k = float.Parse(F3tB_OrY5.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY = Properties.Settings.Default.D_F3tB_OrHXY + i.ToString() + " " + j.ToString() + " " + k.ToString() + " ";
                    i = int.Parse(F3tB_OrH6.Text); j = float.Parse(F3tB_OrX6.Text); k = float.Parse(F3tB_OrY6.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY = Properties.Settings.Default.D_F3tB_OrHXY + i.ToString() + " " + j.ToString() + " " + k.ToString() + " "; }
                catch { F3tB_OrH1.Text = "54"; F3tB_OrH2.Text = "55"; F3tB_OrX2.Text = "100."; F3tB_OrY2.Text = "100.";
                    F3tB_OrH3.Text = "56"; F3tB_OrX3.Text = "-100."; F3tB_OrY3.Text = "100.";
                    F3tB_OrH4.Text = "57"; F3tB_OrX4.Text = "-100."; F3tB_OrY4.Text = "-100.";
                    F3tB_OrH5.Text = "58"; F3tB_OrX5.Text = "100."; F3tB_OrY5.Text = "-100.";
                    F3tB_OrH6.Text = "59"; F3tB_OrX6.Text = "200."; F3tB_OrY6.Text = "0";
                    // The default string has no trailing space, unlike a string built by the try
                    // block, so code that splits it must allow both forms.
                    Properties.Settings.Default.D_F3tB_OrHXY = "54 55 100. 100. 56 -100. 100. 57 -100. -100. 58 100. -100. 59 200. 0"; }
            }
            // Mコントロールパネル
            if (F3tabControl.SelectedIndex == 2)
            {
                // Twenty boxes are handled one by one, and this first step assigns rather than
                // appends, so the string is rebuilt from scratch. Each later step adds a space and
                // its value, giving 20 tokens. A box that fails to parse gets its own default in
                // both the box and the string, and the other boxes are unaffected. For example, if
                // box 3 holds "x", the third token and the box both become "0.127".
                try { j = float.Parse(F3_BoxH01.Text); Properties.Settings.Default.D_F3TB_H = j.ToString(); } 
                catch { Properties.Settings.Default.D_F3TB_H = "0.127"; F3_BoxH01.Text = "0.127"; }
                // Appends with a leading space. Its catch writes a default token in the same slot,
                // so the token count stays at 20 whichever boxes fail.
                try { j = float.Parse(F3_BoxH02.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH02.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH03.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH03.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH04.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH04.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH05.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH05.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH06.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH06.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH07.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH07.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH08.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH08.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH09.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH09.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH10.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH10.Text = "0.127"; }
                // From box 11 onward each box has its own default, rising by 0.001 per box from
                // 0.121 to 0.130.
                try { j = float.Parse(F3_BoxH11.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.121"; F3_BoxH11.Text = "0.121"; }
                try { j = float.Parse(F3_BoxH12.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.122"; F3_BoxH12.Text = "0.122"; }
                try { j = float.Parse(F3_BoxH13.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.123"; F3_BoxH13.Text = "0.123"; }
                try { j = float.Parse(F3_BoxH14.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.124"; F3_BoxH14.Text = "0.124"; }
                try { j = float.Parse(F3_BoxH15.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.125"; F3_BoxH15.Text = "0.125"; }
                try { j = float.Parse(F3_BoxH16.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.126"; F3_BoxH16.Text = "0.126"; }
                try { j = float.Parse(F3_BoxH17.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.127"; F3_BoxH17.Text = "0.127"; }
                try { j = float.Parse(F3_BoxH18.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.128"; F3_BoxH18.Text = "0.128"; }
                try { j = float.Parse(F3_BoxH19.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.129"; F3_BoxH19.Text = "0.129"; }
                try { j = float.Parse(F3_BoxH20.Text); Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + j.ToString(); }
                catch { Properties.Settings.Default.D_F3TB_H = Properties.Settings.Default.D_F3TB_H + " " + "0.130"; F3_BoxH20.Text = "0.130"; }
            }
            // Oコントロールパネル
            if (F3tabControl.SelectedIndex == 3)
            {
                // The three boxes are checked independently, with defaults of 0, 5 and 10. A
                // parsed value is stored through ToString, so "05" is stored as "5".
                try { j = float.Parse(F3_BoxZ1.Text); Properties.Settings.Default.D_F3_BoxZ1 = j.ToString(); } catch { F3_BoxZ1.Text = "0"; Properties.Settings.Default.D_F3_BoxZ1 = "0"; }
                try { j = float.Parse(F3_BoxZ2.Text); Properties.Settings.Default.D_F3_BoxZ2 = j.ToString(); } catch { F3_BoxZ2.Text = "5"; Properties.Settings.Default.D_F3_BoxZ2 = "5"; }
                try { j = float.Parse(F3_BoxZ5.Text); Properties.Settings.Default.D_F3_BoxZ5 = j.ToString(); } catch { F3_BoxZ5.Text = "10"; Properties.Settings.Default.D_F3_BoxZ5 = "10"; }
            }
            // The parse only tests the text; the parsed number is thrown away. Valid text is
            // stored as typed, and invalid text is first replaced with "50".
            try { float l = float.Parse(F3_TB_ToolL.Text); } catch { F3_TB_ToolL.Text = "50"; }
            Properties.Settings.Default.D_ToolLength = F3_TB_ToolL.Text;
            // These layer names and flags are copied as they are, with no checking, whatever tab
            // is selected.
            Properties.Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_Z_Layer = F3DxMkCheckBox_Z_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_G00_Layer = F3DxMkCheckBox_G00_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkORIGIN_Layer = F3DxMkORIGIN_Layer.Text;
            Properties.Settings.Default.D_F3DxMkORIGIN_circle = F3DxMkORIGIN_circle.Text;
            Properties.Settings.Default.D_F3DxMkG01XY_Layer = F3DxMkG01XY_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG01Z_Layer = F3DxMkG01Z_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG00XY_Layer = F3DxMkG00XY_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG00Z_Layer = F3DxMkG00Z_Layer.Text;
            Properties.Settings.Default.D_PolygonModeLine = F3SurfaceON.Checked;
            Properties.Settings.Default.D_stlCenteringON = F3CenteringON.Checked;
            // Save writes every setting assigned above, plus any assigned earlier by other
            // handlers, such as the scroll bar and the Z5 check box.
            Properties.Settings.Default.Save();
            // The drawing settings may have changed, so the Tester redraws when it is activated.
            Form2.F2chenge = true;
            // Runs after the flag is set and after every setting above has been written and saved.
            Form2.F3Graphic();
        }

        /// <summary>
        /// Before saving, writes the stock boxes of the current stock tab into settings. Tab 2
        /// shares setting keys with the other two tabs.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region -----Object expression  Mov---------------
            // The stored stock tab index chooses which group of boxes is copied. It is updated on
            // every stock tab change, so it matches the visible tab.
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                // Tab 2 writes its size into the same SX/SY/SZ keys as tab 1 and its corner into
                // the same PX/PY/PZ keys as tab 0. Whichever tab last wrote a key decides what it
                // holds.
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            Properties.Settings.Default.Save();
            #endregion
            // Cancelling the close and then hiding keeps this form instance and its control values
            // alive, so it can be shown again without being rebuilt.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Lets through only the digits 0 to 9 and backspace (code 8); every other key is marked
        /// handled and never reaches the box. While Ctrl is held nothing is filtered, so shortcuts
        /// such as paste can put text in without these checks.
        /// </summary>
        private void TextBoxNumberKeyChecker_PlusOnly(object sender, KeyPressEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                try { if (e.KeyChar == 8) return;
                    if (e.KeyChar < '0' || e.KeyChar > '9') e.Handled = true; } catch { }
            }
        }

        /// <summary>
        /// Allows digits, backspace, '.' and '-' while Ctrl is not held, and rejects other
        /// characters at once.
        /// </summary>
        private void TextBoxNumberKeyChecker(object sender, KeyPressEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                // プラスマイナス整数及び小数点用
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
                { e.Handled = true; }
                else if (e.KeyChar == '-')
                {
                    TextBox F3_TB_n = sender as TextBox;
                    if (F3_TB_n.ToString().IndexOf("-") > 0) F3_TB_n.Text = "";
                }
                else if (e.KeyChar != 8)
                {
                    // Tests a digit or '.' by parsing the current text with the key added at the
                    // end, wherever the caret is. If the result is not a valid float, the key is
                    // dropped. For example, "1.5" plus '.' gives "1.5.", which fails, so the
                    // second point is blocked.
                    try
                    {
                        TextBox F3_TB_n = sender as TextBox;
                        float F3_nx = float.Parse(F3_TB_n.Text + e.KeyChar.ToString());
                    }
                    catch
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Checking the fit option locks the stock tabs. Unchecking unlocks them and replaces an
        /// all-zero box with a default cube.
        /// </summary>
        private void F3labelFit_CheckedChanged(object sender, EventArgs e)
        {
            if (F3labelFit.Checked == true)
            {
                F3labelFit.ForeColor = Color.Magenta;
                F3tabControlStock.Enabled = false;
            }
            else
            {
                F3labelFit.ForeColor = Color.Gray;
                F3tabControlStock.Enabled = true;
                // The test compares exact text, so "0" matches but "0.0" or "-0" does not. In that
                // case the stock box stays degenerate.
                if (F3_TB_NX.Text == "0" && F3_TB_NY.Text == "0" && F3_TB_NZ.Text == "0"
                    && F3_TB_PX.Text == "0" && F3_TB_PY.Text == "0" && F3_TB_PZ.Text == "0")
                {
                    F3_TB_NX.Text = "-50"; F3_TB_NY.Text = "-50"; F3_TB_NZ.Text = "-50";
                    F3_TB_PX.Text = "50"; F3_TB_PY.Text = "50"; F3_TB_PZ.Text = "50";
                }
            }
        }

        /// <summary>
        /// Unchecking also clears the fit box. That raises the fit box's own CheckedChanged, which
        /// re-enables the stock tabs.
        /// </summary>
        private void F3CB_MaxMin_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_MaxMin.Checked == true)
            {
                F3CB_MaxMin.ForeColor = Color.DarkRed;
                F3labelFit.Visible = true;
            }
            else
            {
                F3CB_MaxMin.ForeColor = Color.Gray;
                F3labelFit.Visible = false;
                F3labelFit.Checked = false;
            }
        }

        /// <summary>
        /// Only the label colour follows the check state; nothing is stored here.
        /// </summary>
        private void F3CB_ORIGN_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_ORIGN.Checked == true) { F3CB_ORIGN.ForeColor = Color.Black; }
            else F3CB_ORIGN.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Besides the colour, the state goes into settings at once. It is written to disk only
        /// when Save runs later, for example on deactivate.
        /// </summary>
        private void F3CB_Z5_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_Z5.Checked == true) { F3CB_Z5.ForeColor = Color.Navy; }
            else F3CB_Z5.ForeColor = Color.Gray;
            Properties.Settings.Default.D_F3CB_Z5 = F3CB_Z5.Checked;
        }

        /// <summary>
        /// The stored tab index still holds the old tab when this runs, so the first half reads the
        /// old tab's boxes into a (minimum corner) and b (maximum corner), scaled by 0.01. The
        /// second half, after the index is updated, fills the new tab's boxes from a and b. For
        /// example, on tab 1 with SX 100 and CX 0, c.x = 1.0 and d.x = 0, so a.x = -0.5 and b.x =
        /// 0.5. Switching to tab 0 then writes NX "-50" and PX "50".
        /// </summary>
        private void F3tabControlStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every branch below assigns all three fields of both a and b, in the try or in its
            // catch. C# needs this before the fields are read.
            Form2.XYZp a, b;
            // Tab 0 holds the two corners directly: N is the minimum and P the maximum. Each
            // failed box is reset to its own default.
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                try { a.x = float.Parse(F3_TB_NX.Text) * 0.01f; }
                catch { F3_TB_NX.Text = "-50"; a.x = -0.5f; }
                try { a.y = float.Parse(F3_TB_NY.Text) * 0.01f; }
                catch { F3_TB_NY.Text = "-50"; a.y = -0.5f; }
                try { a.z = float.Parse(F3_TB_NZ.Text) * 0.01f; }
                catch { F3_TB_NZ.Text = "0"; a.z = 0; }
                try { b.x = float.Parse(F3_TB_PX.Text) * 0.01f; }
                catch { F3_TB_PX.Text = "50"; b.x = 0.5f; }
                try { b.y = float.Parse(F3_TB_PY.Text) * 0.01f; }
                catch { F3_TB_PY.Text = "50"; b.y = 0.5f; }
                try { b.z = float.Parse(F3_TB_PZ.Text) * 0.01f; }
                catch { F3_TB_PZ.Text = "10"; b.z = 0.1f; }
            }
            else
            {
                Form2.XYZp c;
                // Tab 1 holds the size S and the centre C. The corners are the centre minus and
                // plus half the size.
                if (Properties.Settings.Default.D_F3TabStock == 1)
                {
                    try { c.x = float.Parse(F3_TB_SX.Text) * 0.01f; }
                    catch { F3_TB_SX.Text = "100"; c.x = 1.0f; }
                    try { c.y = float.Parse(F3_TB_SY.Text) * 0.01f; }
                    catch { F3_TB_SY.Text = "100"; c.y = 1.0f; }
                    try { c.z = float.Parse(F3_TB_SZ.Text) * 0.01f; }
                    catch { F3_TB_SZ.Text = "10"; c.z = 0.1f; }
                    Form2.XYZp d;
                    try { d.x = float.Parse(F3_TB_CX.Text) * 0.01f; }
                    catch { F3_TB_CX.Text = "0"; d.x = 0; }
                    try { d.y = float.Parse(F3_TB_CY.Text) * 0.01f; }
                    catch { F3_TB_CY.Text = "0"; d.y = 0; }
                    try { d.z = float.Parse(F3_TB_CZ.Text) * 0.01f; }
                    catch { F3_TB_CZ.Text = "5"; d.z = 0.05f; }
                    // With default Z values of size 0.1 and centre 0.05, b.z = 0.1 and a.z = 0, so
                    // the box spans 0 to 10 after scaling back.
                    b.x = c.x * 0.5f + d.x; b.y = c.y * 0.5f + d.y; b.z = c.z * 0.5f + d.z;
                    a.x = d.x - c.x * 0.5f; a.y = d.y - c.y * 0.5f; a.z = d.z - c.z * 0.5f;
                }
                else
                {
                    // Tab 2 holds the size S and the maximum corner P. The minimum corner is P
                    // minus S.
                    try { c.x = float.Parse(F3_TB_SX2.Text) * 0.01f; }
                    catch { F3_TB_SX2.Text = "100"; c.x = 1.0f; }
                    try { c.y = float.Parse(F3_TB_SY2.Text) * 0.01f; }
                    catch { F3_TB_SY2.Text = "100"; c.y = 1.0f; }
                    try { c.z = float.Parse(F3_TB_SZ2.Text) * 0.01f; }
                    catch { F3_TB_SZ2.Text = "10"; c.z = 0.1f; }
                    try { b.x = float.Parse(F3_TB_PX2.Text) * 0.01f; }
                    catch { F3_TB_PX2.Text = "50"; b.x = 0.5f; }
                    try { b.y = float.Parse(F3_TB_PY2.Text) * 0.01f; }
                    catch { F3_TB_PY2.Text = "50"; b.y = 0.5f; }
                    try { b.z = float.Parse(F3_TB_PZ2.Text) * 0.01f; }
                    catch { F3_TB_PZ2.Text = "10"; b.z = 0.1f; }
                    a.x = b.x - c.x; a.y = b.y - c.y; a.z = b.z - c.z;
                }
            }
            // The index must be updated after reading, because the reads above depend on it still
            // naming the tab being left.
            Properties.Settings.Default.D_F3TabStock = F3tabControlStock.SelectedIndex;
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                // Multiplying by 100 undoes the 0.01 scaling. "0.####" keeps at most four decimals
                // and drops trailing zeros, so float noise such as 10.00000015 shows as "10".
                F3_TB_NX.Text = (100 * a.x).ToString("0.####");
                F3_TB_NY.Text = (100 * a.y).ToString("0.####");
                F3_TB_NZ.Text = (100 * a.z).ToString("0.####");
                F3_TB_PX.Text = (100 * b.x).ToString("0.####");
                F3_TB_PY.Text = (100 * b.y).ToString("0.####");
                F3_TB_PZ.Text = (100 * b.z).ToString("0.####");
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                F3_TB_SX.Text = (100 * (b.x - a.x)).ToString("0.####");
                F3_TB_SY.Text = (100 * (b.y - a.y)).ToString("0.####");
                F3_TB_SZ.Text = (100 * (b.z - a.z)).ToString("0.####");
                // The centre is the minimum plus half the span. The 0.5 literal is a double, so
                // this sum is formatted as a double.
                F3_TB_CX.Text = (100 * (a.x + ((b.x - a.x) * 0.5))).ToString("0.####");
                F3_TB_CY.Text = (100 * (a.y + ((b.y - a.y) * 0.5))).ToString("0.####");
                F3_TB_CZ.Text = (100 * (a.z + ((b.z - a.z) * 0.5))).ToString("0.####");
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                // The size is the span b minus a, and P2 is written back as the maximum corner,
                // the same form tab 2 was read in.
                F3_TB_SX2.Text = (100 * (b.x - a.x)).ToString("0.####");
                F3_TB_SY2.Text = (100 * (b.y - a.y)).ToString("0.####");
                F3_TB_SZ2.Text = (100 * (b.z - a.z)).ToString("0.####");
                F3_TB_PX2.Text = (100 * b.x).ToString("0.####");
                F3_TB_PY2.Text = (100 * b.y).ToString("0.####");
                F3_TB_PZ2.Text = (100 * b.z).ToString("0.####");
                // These lines store the tab 2 values under the same size and maximum-corner keys
                // that tabs 1 and 0 use.
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            // Saves at once, so the converted values persist even if the form is never deactivated
            // or closed afterwards.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Puts the stock settings back to a box from -50,-50,0 to 50,50,10 on tab 0.
        /// </summary>
        private void F3buttonRE_Click(object sender, EventArgs e)
        {
            F3labelFit.Checked = false;
            F3RB_Box.Checked = true;
            F3RB_Cylinder.Checked = false;
            F3RB_Ball.Checked = false;
            F3RB_Non.Checked = false;
            // If the tab actually changes, setting the index raises the change handler first. It
            // converts the old tab's values and stores index 0, and the lines below then overwrite
            // the corner boxes with the defaults.
            F3tabControlStock.SelectedIndex = 0;
            F3_TB_PX.Text = "50";
            F3_TB_PY.Text = "50";
            F3_TB_PZ.Text = "10";
            F3_TB_NX.Text = "-50";
            F3_TB_NY.Text = "-50";
            F3_TB_NZ.Text = "0";
            Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
            Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
            Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
            Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
            Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
            Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            // Only the box, cylinder and ball flags are stored; the state of the "Non" option is
            // not written here.
            Properties.Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
            Properties.Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
            Properties.Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Stores the position on every change. It reaches disk only when Save next runs.
        /// </summary>
        private void F3hScrollBarV_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
        }

        /// <summary>
        /// Loads a DXF file's full text into settings, and shows its name in blue or in red
        /// depending on a simple content check.
        /// </summary>
        private void F3DxfOpen_Click(object sender, EventArgs e)
        {
            openFileDialog3.Filter = "DXFファイル(*.DXF *.dxf)|*.DXF;*.dxf";
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                sFileName3 = openFileDialog3.FileName; 
                F3_DxfName.Text = System.IO.Path.GetFileName(sFileName3);
                // Decodes with code page 932, a Japanese multi-byte encoding, so DXF text saved in
                // that encoding keeps its characters.
                System.IO.StreamReader sr3 = new System.IO.StreamReader(sFileName3, System.Text.Encoding.GetEncoding(932));
                // Turns CRLF into LF, so later handling of the stored text meets one kind of line
                // ending.
                Properties.Settings.Default.D_DxfText = sr3.ReadToEnd().Replace("\r\n", "\n");
                // The test is case-sensitive and looks anywhere in the text, so any file
                // containing either word passes. It does not check the DXF structure.
                Match ma = Regex.Match(Properties.Settings.Default.D_DxfText,@"(ENTITIES|ENDSEC)");
                // A failed check leaves the text set to the "DxfErase" marker and hides the erase
                // button. It returns before the undo copy and the XYZ offsets are updated.
                if (!ma.Success)
                {
                    sr3.Close();
                    F3_DxfName.Text = F3_DxfName.Text + " は、 *.dxf ファイル？";
                    F3_DxfName.ForeColor = Color.Red;
                    F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
                    Properties.Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase.Visible = false;
                    F3_OriginLayerXY.ForeColor = Color.LightGray;
                    return;
                }
                // Closed on this path too; the failure branch above closes the reader before
                // returning.
                sr3.Close();
                F3_DxfName.ForeColor = Color.Blue; F3DxfErase.Visible = true;
            }
            else return;
            // The undo copy is taken only after a successful load. A cancelled dialog returns
            // earlier and changes nothing.
            DxfTextPre = Properties.Settings.Default.D_DxfText;//☆★☆Undo
            // (XYZ)
            try { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); }
            catch { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0.0f; }
            // Each offset is parsed on its own. A bad box is reset to "0.0" and gets 0 in
            // settings, while the other offsets keep their parsed values.
            try { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); }
            catch { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0.0f; }
            try { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); }
            catch { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0.0f; }
        }
    }
}
