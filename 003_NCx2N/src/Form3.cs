/*
 * Keeps this settings window's controls in step with the persisted application settings. When the
 * window loses focus, the inputs on the selected tab are parsed and copied into
 * Properties.Settings.Default, then saved; bad input is replaced by fixed defaults in both the box
 * and the setting, and Form2.F3Graphic is called. Closing the window only hides it, so the form
 * instance and its control values are reused. Stock size can be entered in three layouts, and
 * changing the stock tab converts values between them through a pair of corner points. Key filters
 * guard the numeric boxes, and DXF handlers load, clear and offset drawing text held in settings.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Only the selected main tab's inputs are checked and stored, so edits on another tab are
        /// kept only if the window is left while that tab is showing. Tool length, layer names,
        /// layer flags and display flags are stored whatever tab is selected. The settings are then
        /// saved, and Form2.F3Graphic is called on the type rather than on an instance.
        /// </summary>
        private void Form3_Deactivate(object sender, EventArgs e)
        {
            // Tab 0 values are plain control states, so they are copied without parsing.
            if (F3tabControl.SelectedIndex == 0)
            {
                Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
                Properties.Settings.Default.D_F3labelFit = F3labelFit.Checked;
            }

            if (F3tabControl.SelectedIndex == 1)
            {
                // Tab 1 builds one space-separated string from six entries: the first has only an
                // integer, and the other five each have an integer, an X and a Y. A parse failure
                // in any box drops into the single catch, which resets all six entries, including
                // the valid ones.
                try
                {
                    int tmpI;
                    float tmpA, tmpB;

                    tmpI = int.Parse(F3tB_OrH1.Text);
                    // Plain assignment restarts the string, discarding the old value. Each group
                    // then appends its fields with a trailing space, so the finished string ends
                    // in a space. The fields are re-formatted numbers: "100." parses to 100 and is
                    // stored as "100".
                    Properties.Settings.Default.D_F3tB_OrHXY = tmpI.ToString() + " ";
                    tmpI = int.Parse(F3tB_OrH2.Text);
                    tmpA = float.Parse(F3tB_OrX2.Text);
                    tmpB = float.Parse(F3tB_OrY2.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY += tmpI.ToString() + " " + tmpA.ToString() + " " + tmpB.ToString() + " ";
                    tmpI = int.Parse(F3tB_OrH3.Text);
                    tmpA = float.Parse(F3tB_OrX3.Text);
                    tmpB = float.Parse(F3tB_OrY3.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY += tmpI.ToString() + " " + tmpA.ToString() + " " + tmpB.ToString() + " ";
                    tmpI = int.Parse(F3tB_OrH4.Text);
                    tmpA = float.Parse(F3tB_OrX4.Text);
                    tmpB = float.Parse(F3tB_OrY4.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY += tmpI.ToString() + " " + tmpA.ToString() + " " + tmpB.ToString() + " ";
                    tmpI = int.Parse(F3tB_OrH5.Text);
                    tmpA = float.Parse(F3tB_OrX5.Text);
                    tmpB = float.Parse(F3tB_OrY5.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY += tmpI.ToString() + " " + tmpA.ToString() + " " + tmpB.ToString() + " ";
                    tmpI = int.Parse(F3tB_OrH6.Text);
                    tmpA = float.Parse(F3tB_OrX6.Text);
                    tmpB = float.Parse(F3tB_OrY6.Text);
                    Properties.Settings.Default.D_F3tB_OrHXY += tmpI.ToString() + " " + tmpA.ToString() + " " + tmpB.ToString() + " ";
                }
                catch
                {
                    // The defaults are written back into the boxes so the window shows what was
                    // stored. The stored default string keeps the literal "100." forms and has no
                    // trailing space.
                    F3tB_OrH1.Text = "54";
                    F3tB_OrH2.Text = "55";
                    F3tB_OrX2.Text = "100.";
                    F3tB_OrY2.Text = "100.";
                    F3tB_OrH3.Text = "56";
                    F3tB_OrX3.Text = "-100.";
                    F3tB_OrY3.Text = "100.";
                    F3tB_OrH4.Text = "57";
                    F3tB_OrX4.Text = "-100.";
                    F3tB_OrY4.Text = "-100.";
                    F3tB_OrH5.Text = "58";
                    F3tB_OrX5.Text = "100.";
                    F3tB_OrY5.Text = "-100.";
                    F3tB_OrH6.Text = "59";
                    F3tB_OrX6.Text = "200.";
                    F3tB_OrY6.Text = "0";
                    Properties.Settings.Default.D_F3tB_OrHXY = "54 55 100. 100. 56 -100. 100. 57 -100. -100. 58 100. -100. 59 200. 0";
                }
            }

            // Tab 2 holds ten independent entries, each an integer and two floats joined by single
            // spaces with no trailing space. Each entry has its own try, so one bad entry resets
            // only itself to "n 0.123 2", where n is that entry's position.
            if (F3tabControl.SelectedIndex == 2)
            {
                /*        サブ形状　　　　　　　       */
                try
                {
                    int tmpI01;
                    float tmpA01, tmpB01;
                    tmpI01 = int.Parse(F3_TB_ODname01.Text);
                    tmpA01 = float.Parse(F3_TB_OD01A.Text);
                    tmpB01 = float.Parse(F3_TB_OD01B.Text);
                    // Example: the boxes "3", "0.50" and "1" are stored as "3 0.5 1", because each
                    // field is parsed and then printed again.
                    Properties.Settings.Default.D_F3TB_ODabc01 = tmpI01.ToString() + " " + tmpA01.ToString() + " " + tmpB01.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc01 = "1 0.123 2";
                    F3_TB_ODname01.Text = "1";
                    F3_TB_OD01A.Text = "0.123";
                    F3_TB_OD01B.Text = "2";
                }
                try
                {
                    int tmpI02;
                    float tmpA02, tmpB02;
                    tmpI02 = int.Parse(F3_TB_ODname02.Text);
                    tmpA02 = float.Parse(F3_TB_OD02A.Text);
                    tmpB02 = float.Parse(F3_TB_OD02B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc02 = tmpI02.ToString() + " " + tmpA02.ToString() + " " + tmpB02.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc02 = "2 0.123 2";
                    F3_TB_ODname02.Text = "2";
                    F3_TB_OD02A.Text = "0.123";
                    F3_TB_OD02B.Text = "2";
                }
                try
                {
                    int tmpI03;
                    float tmpA03, tmpB03;
                    tmpI03 = int.Parse(F3_TB_ODname03.Text);
                    tmpA03 = float.Parse(F3_TB_OD03A.Text);
                    tmpB03 = float.Parse(F3_TB_OD03B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc03 = tmpI03.ToString() + " " + tmpA03.ToString() + " " + tmpB03.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc03 = "3 0.123 2";
                    F3_TB_ODname03.Text = "3";
                    F3_TB_OD03A.Text = "0.123";
                    F3_TB_OD03B.Text = "2";
                }
                try
                {
                    int tmpI04;
                    float tmpA04, tmpB04;
                    tmpI04 = int.Parse(F3_TB_ODname04.Text);
                    tmpA04 = float.Parse(F3_TB_OD04A.Text);
                    tmpB04 = float.Parse(F3_TB_OD04B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc04 = tmpI04.ToString() + " " + tmpA04.ToString() + " " + tmpB04.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc04 = "4 0.123 2";
                    F3_TB_ODname04.Text = "4";
                    F3_TB_OD04A.Text = "0.123";
                    F3_TB_OD04B.Text = "2";
                }
                try
                {
                    int tmpI05;
                    float tmpA05, tmpB05;
                    tmpI05 = int.Parse(F3_TB_ODname05.Text);
                    tmpA05 = float.Parse(F3_TB_OD05A.Text);
                    tmpB05 = float.Parse(F3_TB_OD05B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc05 = tmpI05.ToString() + " " + tmpA05.ToString() + " " + tmpB05.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc05 = "5 0.123 2";
                    F3_TB_ODname05.Text = "5";
                    F3_TB_OD05A.Text = "0.123";
                    F3_TB_OD05B.Text = "2";
                }
                try
                {
                    int tmpI06;
                    float tmpA06, tmpB06;
                    tmpI06 = int.Parse(F3_TB_ODname06.Text);
                    tmpA06 = float.Parse(F3_TB_OD06A.Text);
                    tmpB06 = float.Parse(F3_TB_OD06B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc06 = tmpI06.ToString() + " " + tmpA06.ToString() + " " + tmpB06.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc06 = "6 0.123 2";
                    F3_TB_ODname06.Text = "6";
                    F3_TB_OD06A.Text = "0.123";
                    F3_TB_OD06B.Text = "2";
                }
                try
                {
                    int tmpI07;
                    float tmpA07, tmpB07;
                    tmpI07 = int.Parse(F3_TB_ODname07.Text);
                    tmpA07 = float.Parse(F3_TB_OD07A.Text);
                    tmpB07 = float.Parse(F3_TB_OD07B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc07 = tmpI07.ToString() + " " + tmpA07.ToString() + " " + tmpB07.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc07 = "7 0.123 2";
                    F3_TB_ODname07.Text = "7";
                    F3_TB_OD07A.Text = "0.123";
                    F3_TB_OD07B.Text = "2";
                }
                try
                {
                    int tmpI08;
                    float tmpA08, tmpB08;
                    tmpI08 = int.Parse(F3_TB_ODname08.Text);
                    tmpA08 = float.Parse(F3_TB_OD08A.Text);
                    tmpB08 = float.Parse(F3_TB_OD08B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc08 = tmpI08.ToString() + " " + tmpA08.ToString() + " " + tmpB08.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc08 = "8 0.123 2";
                    F3_TB_ODname08.Text = "8";
                    F3_TB_OD08A.Text = "0.123";
                    F3_TB_OD08B.Text = "2";
                }
                try
                {
                    int tmpI09;
                    float tmpA09, tmpB09;
                    tmpI09 = int.Parse(F3_TB_ODname09.Text);
                    tmpA09 = float.Parse(F3_TB_OD09A.Text);
                    tmpB09 = float.Parse(F3_TB_OD09B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc09 = tmpI09.ToString() + " " + tmpA09.ToString() + " " + tmpB09.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc09 = "9 0.123 2";
                    F3_TB_ODname09.Text = "9";
                    F3_TB_OD09A.Text = "0.123";
                    F3_TB_OD09B.Text = "2";
                }
                try
                {
                    int tmpI10;
                    float tmpA10, tmpB10;
                    tmpI10 = int.Parse(F3_TB_ODname10.Text);
                    tmpA10 = float.Parse(F3_TB_OD10A.Text);
                    tmpB10 = float.Parse(F3_TB_OD10B.Text);
                    Properties.Settings.Default.D_F3TB_ODabc10 = tmpI10.ToString() + " " + tmpA10.ToString() + " " + tmpB10.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc10 = "10 0.123 2";
                    F3_TB_ODname10.Text = "10";
                    F3_TB_OD10A.Text = "0.123";
                    F3_TB_OD10B.Text = "2";
                }
                /*        サブ形状　　　　　　　       */

            }


            // Tab 3 parses three Z values independently and stores each as a re-formatted float
            // string. A failure resets only that value: the defaults are 0, 5 and 10 in that
            // order.
            if (F3tabControl.SelectedIndex == 3)
            {
                try
                {
                    float tmpBz1;
                    tmpBz1 = float.Parse(F3_BoxZ1.Text);
                    Properties.Settings.Default.D_F3_BoxZ1 = tmpBz1.ToString();
                }
                catch
                {
                    F3_BoxZ1.Text = "0";
                    Properties.Settings.Default.D_F3_BoxZ1 = "0";
                }
                try
                {
                    float tmpBz2;
                    tmpBz2 = float.Parse(F3_BoxZ2.Text);
                    Properties.Settings.Default.D_F3_BoxZ2 = tmpBz2.ToString();
                }
                catch
                {
                    F3_BoxZ2.Text = "5";
                    Properties.Settings.Default.D_F3_BoxZ2 = "5";
                }
                try
                {
                    float tmpBz5;
                    tmpBz5 = float.Parse(F3_BoxZ5.Text);
                    Properties.Settings.Default.D_F3_BoxZ5 = tmpBz5.ToString();
                }
                catch
                {
                    F3_BoxZ5.Text = "10";
                    Properties.Settings.Default.D_F3_BoxZ5 = "10";
                }
                
            }

            // The parsed tool length is thrown away, so this only tests the text. The text itself
            // is stored below, so valid input is saved exactly as typed: "50.0" stays "50.0".
            // Invalid input is replaced by "50".
            try
            {
                float tmpToolLength = float.Parse(F3_TB_ToolL.Text);
            }
            catch
            {
                F3_TB_ToolL.Text = "50";
            }

            //工具長
            Properties.Settings.Default.D_ToolLength = F3_TB_ToolL.Text;

            /*   レイヤー非表示   */
            Properties.Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            // Layer names and flags are copied exactly as entered, with no validation.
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

            // Save runs only after every assignment above, including the ones from the catch
            // blocks, so all of them are persisted together.
            Properties.Settings.Default.Save();

            // The redraw request is the last step, after all settings have been assigned and
            // saved.
            Form2.F3Graphic();
        }

        /// <summary>
        /// Stores the stock text for the layout recorded in D_F3TabStock. Layout 0 stores the min
        /// and max corners, and layout 1 stores size and center. Any other value stores the "2"
        /// boxes as size and end corner, reusing the SX/SY/SZ settings of layout 1 and the PX/PY/PZ
        /// settings of layout 0. The text is stored as typed, without parsing.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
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
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            Properties.Settings.Default.Save();

            // Cancelling the close and hiding keeps the same form instance alive, so reopening it
            // shows the earlier control values. This handler never lets the form actually close.
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Accepts only the digits 0–9 and backspace (0x08), and setting Handled swallows every
        /// other key, including '-' and '.'. Keys typed while Ctrl is held skip the filter, so Ctrl
        /// shortcuts still work and text pasted that way is not filtered.
        /// </summary>
        private void TextBoxNumberKeyChecker_PlusOnly(object sender, KeyPressEventArgs e)
        {

            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                try
                {
                    if (e.KeyChar == 0x08) return;
                    if (e.KeyChar < '0' || e.KeyChar > '9')
                        e.Handled = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Filter for signed decimals. The first test rejects everything except digits, '.', '-'
        /// and backspace. Ctrl combinations skip the filter, as in the positive-only variant.
        /// </summary>
        private void TextBoxNumberKeyChecker(object sender, KeyPressEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (e.KeyChar != '-' && ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08 && e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar == '-')
                {
                    TextBox tb = sender as TextBox;
                    if (tb.ToString().IndexOf("-") > 0)
                    {
                        tb.Text = "";
                    }
                }
                else if (e.KeyChar != 0x08)
                {
                    try
                    {
                        TextBox tb = sender as TextBox;
                        float f = float.Parse(tb.Text + e.KeyChar.ToString());
                    }
                    catch
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// While fit is on, the stock layout tabs are disabled. Turning fit off enables them again.
        /// If all six min/max boxes then hold exactly "0", a ±50 cube is filled in. Only the
        /// literal "0" matches, so "0.0" is left alone.
        /// </summary>
        private void F3labelFit_CheckedChanged(object sender, EventArgs e)
        {
            if (F3labelFit.Checked)
            {
                F3labelFit.ForeColor = Color.Magenta;
                F3tabControlStock.Enabled = false;
            }
            else
            {
                F3labelFit.ForeColor = Color.Gray;
                F3tabControlStock.Enabled = true;
                if (F3_TB_NX.Text == "0" && F3_TB_NY.Text == "0" && F3_TB_NZ.Text == "0" && F3_TB_PX.Text == "0" && F3_TB_PY.Text == "0" && F3_TB_PZ.Text == "0")
                {
                    F3_TB_NX.Text = "-50";
                    F3_TB_NY.Text = "-50";
                    F3_TB_NZ.Text = "-50";
                    F3_TB_PX.Text = "50";
                    F3_TB_PY.Text = "50";
                    F3_TB_PZ.Text = "50";
                }
            }
        }

        /// <summary>
        /// Fit is offered only while this box is checked. Unchecking it both hides and clears fit,
        /// so fit cannot stay active while it is invisible.
        /// </summary>
        private void F3CB_MaxMin_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_MaxMin.Checked)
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
        /// Changes only the text colour, to show the checked state.
        /// </summary>
        private void F3CB_ORIGN_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_ORIGN.Checked)
            {
                F3CB_ORIGN.ForeColor = Color.Black;
            }
            else
                F3CB_ORIGN.ForeColor = Color.Gray;
        }

        /// <summary>
        /// The flag is assigned here but not saved. It reaches disk at the next Settings.Save call,
        /// for example when the window is deactivated.
        /// </summary>
        private void F3CB_Z5_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_Z5.Checked)
            {
                F3CB_Z5.ForeColor = Color.Navy;
            }
            else
                F3CB_Z5.ForeColor = Color.Gray;
            Properties.Settings.Default.D_F3CB_Z5 = F3CB_Z5.Checked;
        }

        /// <summary>
        /// Converts stock values between layouts. When this runs, D_F3TabStock still holds the
        /// previous layout index. The first block therefore reads the old layout's boxes into
        /// Xyz001 (low corner) and Xyz002 (high corner), scaled by 0.01. The index is then updated,
        /// and the corners are written into the new layout's boxes, scaled back by 100, and saved.
        /// Every branch assigns all three fields of both corners before they are used.
        /// </summary>
        private void F3tabControlStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            Form2.XYZp Xyz001, Xyz002;
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                try
                {
                    // Box values are scaled by 0.01 here and by 100 again on output. For example,
                    // "-50" becomes -0.5 and later prints as "-50". An unparsable box falls back
                    // to a fixed default in both the box and the corner.
                    Xyz001.x = float.Parse(F3_TB_NX.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_NX.Text = "-50";
                    Xyz001.x = -0.5f;
                }
                try
                {
                    Xyz001.y = float.Parse(F3_TB_NY.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_NY.Text = "-50";
                    Xyz001.y = -0.5f;
                }
                try
                {
                    Xyz001.z = float.Parse(F3_TB_NZ.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_NZ.Text = "0";
                    Xyz001.z = 0f;
                }
                try
                {
                    Xyz002.x = float.Parse(F3_TB_PX.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PX.Text = "50";
                    Xyz002.x = 0.5f;
                }
                try
                {
                    Xyz002.y = float.Parse(F3_TB_PY.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PY.Text = "50";
                    Xyz002.y = 0.5f;
                }
                try
                {
                    Xyz002.z = float.Parse(F3_TB_PZ.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PZ.Text = "10";
                    Xyz002.z = 0.1f;
                }
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                // In the size-plus-center layout, the corners are center ± half the size. Example:
                // SX "100" and CX "0" give 1 and 0, so x runs from -0.5 to 0.5, which shows as -50
                // to 50.
                Form2.XYZp XyzL, XyzC;
                try
                {
                    XyzL.x = float.Parse(F3_TB_SX.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SX.Text = "100";
                    XyzL.x = 1f;
                }
                try
                {
                    XyzL.y = float.Parse(F3_TB_SY.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SY.Text = "100";
                    XyzL.y = 1f;
                }
                try
                {
                    XyzL.z = float.Parse(F3_TB_SZ.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SZ.Text = "10";
                    XyzL.z = 0.1f;
                }
                try
                {
                    XyzC.x = float.Parse(F3_TB_CX.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_CX.Text = "0";
                    XyzC.x = 0f;
                }
                try
                {
                    XyzC.y = float.Parse(F3_TB_CY.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_CY.Text = "0";
                    XyzC.y = 0f;
                }
                try
                {
                    XyzC.z = float.Parse(F3_TB_CZ.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_CZ.Text = "5";
                    XyzC.z = 0.05f;
                }
                Xyz002.x = XyzL.x * 0.5f + XyzC.x;
                Xyz002.y = XyzL.y * 0.5f + XyzC.y;
                Xyz002.z = XyzL.z * 0.5f + XyzC.z;
                Xyz001.x = XyzC.x - XyzL.x * 0.5f;
                Xyz001.y = XyzC.y - XyzL.y * 0.5f;
                Xyz001.z = XyzC.z - XyzL.z * 0.5f;
            }
            else
            {
                // In the size-plus-end-corner layout, the start corner is the end corner minus the
                // size. Example: SX2 "100" and PX2 "50" give a low x of 0.5 − 1 = -0.5, which
                // shows as "-50".
                Form2.XYZp XyzL;
                //　原点起点
                try
                {
                    XyzL.x = float.Parse(F3_TB_SX2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SX2.Text = "100";
                    XyzL.x = 1f;
                }
                try
                {
                    XyzL.y = float.Parse(F3_TB_SY2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SY2.Text = "100";
                    XyzL.y = 1f;
                }
                try
                {
                    XyzL.z = float.Parse(F3_TB_SZ2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_SZ2.Text = "10";
                    XyzL.z = 0.1f;
                }
                //原点終点
                try
                {
                    Xyz002.x = float.Parse(F3_TB_PX2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PX2.Text = "50";
                    Xyz002.x = 0.5f;
                }
                try
                {
                    Xyz002.y = float.Parse(F3_TB_PY2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PY2.Text = "50";
                    Xyz002.y = 0.5f;
                }
                try
                {
                    Xyz002.z = float.Parse(F3_TB_PZ2.Text) * 0.01f;
                }
                catch
                {
                    F3_TB_PZ2.Text = "10";
                    Xyz002.z = 0.1f;
                }
                Xyz001.x = Xyz002.x - XyzL.x;
                Xyz001.y = Xyz002.y - XyzL.y;
                Xyz001.z = Xyz002.z - XyzL.z;
            }

            // From here on, D_F3TabStock names the newly selected layout. Output is formatted with
            // "0.####", so values are rounded to at most four decimals and trailing zeros are
            // dropped.
            Properties.Settings.Default.D_F3TabStock = F3tabControlStock.SelectedIndex;
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                F3_TB_NX.Text = (100f * Xyz001.x).ToString("0.####");
                F3_TB_NY.Text = (100f * Xyz001.y).ToString("0.####");
                F3_TB_NZ.Text = (100f * Xyz001.z).ToString("0.####");
                F3_TB_PX.Text = (100f * Xyz002.x).ToString("0.####");
                F3_TB_PY.Text = (100f * Xyz002.y).ToString("0.####");
                F3_TB_PZ.Text = (100f * Xyz002.z).ToString("0.####");

                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                // The size is the high corner minus the low one, and the center is the low corner
                // plus half the size. The center is computed in double because of the 100.0 and
                // 0.5 literals. Example: corners -0.5 and 0.5 give a size of "100" and a center of
                // "0".
                F3_TB_SX.Text = (100f * (Xyz002.x - Xyz001.x)).ToString("0.####");
                F3_TB_SY.Text = (100f * (Xyz002.y - Xyz001.y)).ToString("0.####");
                F3_TB_SZ.Text = (100f * (Xyz002.z - Xyz001.z)).ToString("0.####");
                F3_TB_CX.Text = (100.0 * (Xyz001.x + (Xyz002.x - Xyz001.x) * 0.5)).ToString("0.####");
                F3_TB_CY.Text = (100.0 * (Xyz001.y + (Xyz002.y - Xyz001.y) * 0.5)).ToString("0.####");
                F3_TB_CZ.Text = (100.0 * (Xyz001.z + (Xyz002.z - Xyz001.z) * 0.5)).ToString("0.####");

                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                // Only the size and the end corner are shown in this layout. The low corner is
                // implied as end minus size.
                F3_TB_SX2.Text = (100f * (Xyz002.x - Xyz001.x)).ToString("0.####");
                F3_TB_SY2.Text = (100f * (Xyz002.y - Xyz001.y)).ToString("0.####");
                F3_TB_SZ2.Text = (100f * (Xyz002.z - Xyz001.z)).ToString("0.####");

                F3_TB_PX2.Text = (100f * Xyz002.x).ToString("0.####");
                F3_TB_PY2.Text = (100f * Xyz002.y).ToString("0.####");
                F3_TB_PZ2.Text = (100f * Xyz002.z).ToString("0.####");

                // These settings are shared: SX/SY/SZ with layout 1 and PX/PY/PZ with layout 0.
                // The shared keys therefore always hold whichever layout wrote them last.
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;

                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Restores the stock defaults: fit off, box shape selected, layout 0, and corners from
        /// (-50, -50, 0) to (50, 50, 10), all saved at once. The layout is switched before the
        /// boxes are filled, so the default text written afterwards is what the layout 0 boxes
        /// finally hold.
        /// </summary>
        private void F3buttonRE_Click(object sender, EventArgs e)
        {
            F3labelFit.Checked = false;

            F3RB_Box.Checked = true;
            F3RB_Cylinder.Checked = false;
            F3RB_Ball.Checked = false;
            F3RB_Non.Checked = false;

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

            Properties.Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
            Properties.Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
            Properties.Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The scroll position is assigned as soon as it changes but is saved only by a later
        /// Settings.Save call.
        /// </summary>
        private void F3hScrollBarV_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
        }

        /// <summary>
        /// Reads the whole chosen file with code page 932, turns CRLF into LF, and stores the text
        /// in D_DxfText. Cancelling the dialog returns with nothing changed. DxfTextPre and the
        /// offsets are updated only after a file passes the content check, and none of this is
        /// saved here.
        /// </summary>
        private void F3DxfOpen_Click(object sender, EventArgs e)
        {
            openFileDialog3.Filter = "DXFファイル(*.DXF *.dxf)|*.DXF;*.dxf";
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                sFileName3 = openFileDialog3.FileName;
                F3_DxfName.Text = System.IO.Path.GetFileName(sFileName3);
                System.IO.StreamReader sr = new System.IO.StreamReader(sFileName3, System.Text.Encoding.GetEncoding(932));
                Properties.Settings.Default.D_DxfText = sr.ReadToEnd().Replace("\r\n", "\n");
                // A match for either word anywhere in the text counts as a DXF. Text containing
                // neither word is rejected.
                if (!System.Text.RegularExpressions.Regex.Match(Properties.Settings.Default.D_DxfText, "(ENTITIES|ENDSEC)").Success)
                {
                    sr.Close();
                    F3_DxfName.Text += " は、 *.dxf ファイル？";
                    F3_DxfName.ForeColor = Color.Red;
                    F3_OriginLayerXY.Text = "図面基準 ：\u3000X 0.0  Y 0.0";
                    // The rejected file is replaced by the same "DxfErase" value that
                    // F3DxfErase_Click writes, so both paths leave the same stored state.
                    // DxfTextPre is not touched on this path.
                    Properties.Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase.Visible = false;
                    F3_OriginLayerXY.ForeColor = Color.LightGray;
                    return;
                }
                sr.Close();
                F3_DxfName.ForeColor = Color.Blue;
                F3DxfErase.Visible = true;
            }
            else return;

            // A copy is kept so that F3DxfShiftButton_Click can put this text back into D_DxfText.
            DxfTextPre = Properties.Settings.Default.D_DxfText;

            try
            {
                // Each of the three offsets is parsed on its own. An invalid box is reset to "0.0"
                // and its offset to 0.
                Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text);
            }
            catch {
                F3_Dxf_X.Text = "0.0";
                Properties.Settings.Default.D_DxfX = 0;
            }
            try
            {
                Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
            }
            catch {
                F3_Dxf_Y.Text = "0.0";
                Properties.Settings.Default.D_DxfY = 0;
            }
            try
            {
                Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
            }
            catch {
                F3_Dxf_Z.Text = "0.0";
                Properties.Settings.Default.D_DxfZ = 0;
            }
        }

        /// <summary>
        /// Writes the "DxfErase" value into both D_DxfText and DxfTextPre. A later shift click
        /// therefore restores the cleared state, not the earlier drawing. Nothing is saved here.
        /// </summary>
        private void F3DxfErase_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_DxfText = "DxfErase";
            DxfTextPre = Properties.Settings.Default.D_DxfText;
            F3_DxfName.Text = "*.dxf (ドラッグ＆ドロップ対応）";
            F3_OriginLayerXY.Text = "図面基準 ：\u3000X 0.0  Y 0.0";
            F3_DxfName.ForeColor = Color.Black;
            F3DxfErase.Visible = false;
            F3_OriginLayerXY.ForeColor = Color.LightGray;
        }

        /// <summary>
        /// Parses the offsets again with the same fallbacks used when a file is opened. It then
        /// copies DxfTextPre back into D_DxfText, saves all settings, and hides its own button.
        /// </summary>
        private void F3DxfShiftButton_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text);
            }
            catch
            {
                F3_Dxf_X.Text = "0.0";
                Properties.Settings.Default.D_DxfX = 0;
            }
            try
            {
                Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
            }
            catch
            {
                F3_Dxf_Y.Text = "0.0";
                Properties.Settings.Default.D_DxfY = 0;
            }
            try
            {
                Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
            }
            catch
            {
                F3_Dxf_Z.Text = "0.0";
                Properties.Settings.Default.D_DxfZ = 0;
            }
            Properties.Settings.Default.D_DxfText = DxfTextPre;
            Properties.Settings.Default.Save();
            F3DxfShiftButton.Visible = false;
        }

    }
}
