/*
 * Partial class code for Form3, a settings window whose handlers copy control values into
 * Properties.Settings.Default and save them when the window loses focus, when its stock tab
 * changes and when it is closed. Closing is cancelled and the form is only hidden, so the same
 * instance and its control values survive between showings. The stock box can be typed in three
 * ways (min/max corners, size plus center, size plus max corner); D_F3TabStock records which tab
 * the current text belongs to, and tab changes convert through a shared Pmin/Pmax pair. DXF
 * loading keeps the last accepted drawing text in DxfTextPre, and the erase, shift and reset
 * handlers copy it back into D_DxfText.
 */
using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using System.Text;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using OpenTK;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Only the page open in F3tabControl when focus leaves has its page-specific fields
        /// stored: page 0 the scroll value and fit flag, page 2 the twelve tool rows, page 1 the
        /// origin X/Z text. The DXF layer names and check boxes, surface mode and centering flags
        /// below are stored whatever page is open. Everything is written to disk by Save, and
        /// Form2.F3Graphic is called only after that.
        /// </summary>
        private void Form3_Deactivate(object sender, EventArgs e)
        {
            if (F3tabControl.SelectedIndex == 0)
            {
                Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
                Properties.Settings.Default.D_F3labelFit = F3labelFit.Checked;
            }
            if (F3tabControl.SelectedIndex == 2)
            {
                // Num, A, B and C are reused for each of the twelve rows; every row is checked on
                // its own, so one bad row does not affect the others.
                int Num;
                float A, B, C;

                try
                {
                    // A row is stored as "Num A B C" separated by single spaces. Num goes through
                    // int.Parse and back, so a typed "01" is stored as "1", while the fallback
                    // string below keeps "01". If any of the four boxes fails to parse (empty,
                    // letters, out of range), the whole row, text boxes included, is reset to its
                    // number with 0.4, 0.4 and 3.
                    Num = int.Parse(F3_TB_ODname01.Text);
                    A = float.Parse(F3_TB_OD01A.Text);
                    B = float.Parse(F3_TB_OD01B.Text);
                    C = float.Parse(F3_TB_OD01C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc01 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc01 = "01 0.4 0.4 3";
                    F3_TB_ODname01.Text = "01";
                    F3_TB_OD01A.Text = "0.4";
                    F3_TB_OD01B.Text = "0.4";
                    F3_TB_OD01C.Text = "3";
                }

                try
                {
                    // Row 02, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname02.Text);
                    A = float.Parse(F3_TB_OD02A.Text);
                    B = float.Parse(F3_TB_OD02B.Text);
                    C = float.Parse(F3_TB_OD02C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc02 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc02 = "02 0.4 0.4 3";
                    F3_TB_ODname02.Text = "02";
                    F3_TB_OD02A.Text = "0.4";
                    F3_TB_OD02B.Text = "0.4";
                    F3_TB_OD02C.Text = "3";
                }

                try
                {
                    // Row 03, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname03.Text);
                    A = float.Parse(F3_TB_OD03A.Text);
                    B = float.Parse(F3_TB_OD03B.Text);
                    C = float.Parse(F3_TB_OD03C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc03 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc03 = "03 0.4 0.4 3";
                    F3_TB_ODname03.Text = "03";
                    F3_TB_OD03A.Text = "0.4";
                    F3_TB_OD03B.Text = "0.4";
                    F3_TB_OD03C.Text = "3";
                }

                try
                {
                    // Row 04, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname04.Text);
                    A = float.Parse(F3_TB_OD04A.Text);
                    B = float.Parse(F3_TB_OD04B.Text);
                    C = float.Parse(F3_TB_OD04C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc04 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc04 = "04 0.4 0.4 3";
                    F3_TB_ODname04.Text = "04";
                    F3_TB_OD04A.Text = "0.4";
                    F3_TB_OD04B.Text = "0.4";
                    F3_TB_OD04C.Text = "3";
                }

                try
                {
                    // Row 05, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname05.Text);
                    A = float.Parse(F3_TB_OD05A.Text);
                    B = float.Parse(F3_TB_OD05B.Text);
                    C = float.Parse(F3_TB_OD05C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc05 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc05 = "05 0.4 0.4 3";
                    F3_TB_ODname05.Text = "05";
                    F3_TB_OD05A.Text = "0.4";
                    F3_TB_OD05B.Text = "0.4";
                    F3_TB_OD05C.Text = "3";
                }

                try
                {
                    // Row 06, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname06.Text);
                    A = float.Parse(F3_TB_OD06A.Text);
                    B = float.Parse(F3_TB_OD06B.Text);
                    C = float.Parse(F3_TB_OD06C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc06 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc06 = "06 0.4 0.4 3";
                    F3_TB_ODname06.Text = "06";
                    F3_TB_OD06A.Text = "0.4";
                    F3_TB_OD06B.Text = "0.4";
                    F3_TB_OD06C.Text = "3";
                }

                try
                {
                    // Row 07, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname07.Text);
                    A = float.Parse(F3_TB_OD07A.Text);
                    B = float.Parse(F3_TB_OD07B.Text);
                    C = float.Parse(F3_TB_OD07C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc07 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc07 = "07 0.4 0.4 3";
                    F3_TB_ODname07.Text = "07";
                    F3_TB_OD07A.Text = "0.4";
                    F3_TB_OD07B.Text = "0.4";
                    F3_TB_OD07C.Text = "3";
                }

                try
                {
                    // Row 08, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname08.Text);
                    A = float.Parse(F3_TB_OD08A.Text);
                    B = float.Parse(F3_TB_OD08B.Text);
                    C = float.Parse(F3_TB_OD08C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc08 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc08 = "08 0.4 0.4 3";
                    F3_TB_ODname08.Text = "08";
                    F3_TB_OD08A.Text = "0.4";
                    F3_TB_OD08B.Text = "0.4";
                    F3_TB_OD08C.Text = "3";
                }

                try
                {
                    // Row 09, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname09.Text);
                    A = float.Parse(F3_TB_OD09A.Text);
                    B = float.Parse(F3_TB_OD09B.Text);
                    C = float.Parse(F3_TB_OD09C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc09 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc09 = "09 0.4 0.4 3";
                    F3_TB_ODname09.Text = "09";
                    F3_TB_OD09A.Text = "0.4";
                    F3_TB_OD09B.Text = "0.4";
                    F3_TB_OD09C.Text = "3";
                }

                try
                {
                    // Row 10, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname10.Text);
                    A = float.Parse(F3_TB_OD10A.Text);
                    B = float.Parse(F3_TB_OD10B.Text);
                    C = float.Parse(F3_TB_OD10C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc10 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc10 = "10 0.4 0.4 3";
                    F3_TB_ODname10.Text = "10";
                    F3_TB_OD10A.Text = "0.4";
                    F3_TB_OD10B.Text = "0.4";
                    F3_TB_OD10C.Text = "3";
                }

                try
                {
                    // Row 11, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname11.Text);
                    A = float.Parse(F3_TB_OD11A.Text);
                    B = float.Parse(F3_TB_OD11B.Text);
                    C = float.Parse(F3_TB_OD11C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc11 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc11 = "11 0.4 0.4 3";
                    F3_TB_ODname11.Text = "11";
                    F3_TB_OD11A.Text = "0.4";
                    F3_TB_OD11B.Text = "0.4";
                    F3_TB_OD11C.Text = "3";
                }

                try
                {
                    // Row 12, same parse-or-reset rule as row 01.
                    Num = int.Parse(F3_TB_ODname12.Text);
                    A = float.Parse(F3_TB_OD12A.Text);
                    B = float.Parse(F3_TB_OD12B.Text);
                    C = float.Parse(F3_TB_OD12C.Text);
                    Properties.Settings.Default.D_F3TB_ODabc12 = Num.ToString() + " " + A.ToString() + " " + B.ToString() + " " + C.ToString();
                }
                catch
                {
                    Properties.Settings.Default.D_F3TB_ODabc12 = "12 0.4 0.4 3";
                    F3_TB_ODname12.Text = "12";
                    F3_TB_OD12A.Text = "0.4";
                    F3_TB_OD12B.Text = "0.4";
                    F3_TB_OD12C.Text = "3";
                }
            }
            if (F3tabControl.SelectedIndex == 1)
            {
                // The origin values are stored as raw text, with no parsing or fallback.
                Properties.Settings.Default.D_F3tB_OrX1 = F3tB_OrX1.Text;
                Properties.Settings.Default.D_F3tB_OrZ1 = F3tB_OrZ1.Text;
            }

            // These layer flags and names are stored whatever page is selected, so they are kept
            // even if the user never visits their page before leaving.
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


            Properties.Settings.Default.Save();      //  Save();でハードディスクに保存される。
            // Called after Save, so it runs after the new values have been stored.
            Form2.F3Graphic();
        }

        /// <summary>
        /// Stores the stock fields of the stock tab recorded in D_F3TabStock, then cancels the
        /// close and hides the window so the form object can be shown again with its state intact.
        /// </summary>
        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                // Tab 0 holds the box as its max corner (P) and min corner (N).
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Properties.Settings.Default.D_F3TabStock == 1)
            {
                // Tab 1 holds the box as size (S) and center (C).
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                // Any other tab holds size and max corner in the "2" boxes, but they are stored
                // under the same D_F3_TB_S* and D_F3_TB_P* keys used by tabs 0 and 1.
                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }

            Properties.Settings.Default.Save();
            // Setting Cancel stops the close, so Hide leaves the form object alive and it can be
            // shown again.
            e.Cancel = true;
            this.Hide();
        }

        //0～9までしか入力しない（符号なし数値）
        private void textBoxNumberKeyChecker_PlusOnly(object sender, KeyPressEventArgs e)
        {
            //文字キーは入力されても無視する
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                // With Ctrl held nothing is filtered, so shortcuts such as copy and paste still
                // reach the box. Without Ctrl, backspace passes and every other key outside
                // '0'..'9' is swallowed by setting Handled.
                try
                {
                    if (e.KeyChar == '\b')
                    {
                        return;
                    }
                    else if (e.KeyChar < '0' || e.KeyChar > '9')
                    {
                        e.Handled = true;
                        return;
                    }
                }
                catch
                {
                }
            }
        }
        //0～9までしか入力しない　（符号付き数値）
        private void textBoxNumberKeyChecker(object sender, KeyPressEventArgs e)
        {
            // Only '-', digits, '.' and backspace pass the first test; the rest are swallowed.
            // Ctrl combinations skip all checks.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
            {
                if (e.KeyChar != '-' && ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.'))
                {
                    //文字キーは入力されても無視する
                    e.Handled = true;
                }
                else if (e.KeyChar == '-')
                {
                    // A '-' key can clear the box, depending on where IndexOf finds a '-' in the
                    // string tb.ToString() returns; the key itself is not swallowed.
                    TextBox tb = sender as TextBox;
                    if (tb.ToString().IndexOf("-") > 0)
                    {
                        tb.Text = "";
                    }
                }
                else if (e.KeyChar != '\b')
                {
                    // A digit or '.' is accepted only if the current text with the new character
                    // added at the end still parses as a float. For example, "1." followed by '.'
                    // gives "1..", which fails, so the key is dropped. The check always appends at
                    // the end, whatever the caret position.
                    try
                    {
                        TextBox tb = sender as TextBox;
                        float Hasu = float.Parse(tb.Text + e.KeyChar.ToString());
                    }
                    catch
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// While fit is on, the stock tabs are disabled. On turning it off, if all six min/max
        /// boxes read exactly "0", they are set to a 100-unit cube from -50 to 50 on each axis.
        /// This gives a usable default box instead of a zero-size one.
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

                if (F3_TB_NX.Text == "0" && F3_TB_NY.Text == "0" && F3_TB_NZ.Text == ("0")
                    && F3_TB_PX.Text == "0" && F3_TB_PY.Text == "0" && F3_TB_PZ.Text == "0")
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
        /// Fit can only be shown while max/min is on. Unchecking max/min also unchecks fit, and if
        /// fit was checked this triggers F3labelFit_CheckedChanged, which enables the stock tabs
        /// again.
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
        /// Only changes the label color to show the on/off state.
        /// </summary>
        private void F3CB_ORIGN_CheckedChanged(object sender, EventArgs e)
        {
            if (F3CB_ORIGN.Checked == true)
            {
                F3CB_ORIGN.ForeColor = Color.Black;
            }
            else
                F3CB_ORIGN.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Runs after the selection has changed, while D_F3TabStock still holds the previous tab.
        /// The text of the previous tab is read into Pmin/Pmax, then D_F3TabStock is updated, and
        /// then the new tab's boxes are filled from Pmin/Pmax. Swapping these steps would read the
        /// wrong boxes. Values are scaled by 0.01 on the way in and by 100 on the way out.
        /// </summary>
        private void F3tabControlStock_SelectedIndexChanged(object sender, EventArgs e)
        {
            Form2.XYZp Pmin, Pmax;

            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                try
                {
                    // On tab 0, each box that fails to parse is reset to its default: min -30,
                    // -30, -60 and max 30, 30, 0.
                    Pmin.x = (float.Parse(F3_TB_NX.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_NX.Text = "-30";
                    Pmin.x = -0.3f;
                }
                try
                {
                    Pmin.y = (float.Parse(F3_TB_NY.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_NY.Text = "-30";
                    Pmin.y = -0.3f;
                }
                try
                {
                    Pmin.z = (float.Parse(F3_TB_NZ.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_NZ.Text = "-60";
                    Pmin.z = -0.6f;
                }
                try
                {
                    Pmax.x = (float.Parse(F3_TB_PX.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PX.Text = "30";
                    Pmax.x = 0.3f;
                }
                try
                {
                    Pmax.y = (float.Parse(F3_TB_PY.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PY.Text = "30";
                    Pmax.y = 0.3f;
                }
                try
                {
                    Pmax.z = (float.Parse(F3_TB_PZ.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PZ.Text = "0";
                    Pmax.z = 0.0f;
                }
            }
            else
            if (Properties.Settings.Default.D_F3TabStock == (1))
            {
                // Tab 1 gives the box as size and center. Example with the defaults (size 60,
                // center 0, 0, -30): s_box is 0.6 on each axis and c_cen.z is -0.3. So Pmax.z =
                // 0.3 - 0.3 = 0 and Pmin.z = -0.3 - 0.3 = -0.6, while X and Y run from -0.3 to
                // 0.3. This matches the tab 0 defaults.
                Form2.XYZp s_box, c_cen;
                try
                {
                    s_box.x = (float.Parse(F3_TB_SX.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SX.Text = "60";
                    s_box.x = 0.6f;
                }
                try
                {
                    s_box.y = (float.Parse(F3_TB_SY.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SY.Text = "60";
                    s_box.y = 0.6f;
                }
                try
                {
                    s_box.z = (float.Parse(F3_TB_SZ.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SZ.Text = "60";
                    s_box.z = 0.6f;
                }
                try
                {
                    c_cen.x = (float.Parse(F3_TB_CX.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_CX.Text = "0";
                    c_cen.x = 0.0f;
                }
                try
                {
                    c_cen.y = (float.Parse(F3_TB_CY.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_CY.Text = "0";
                    c_cen.y = 0.0f;
                }
                try
                {
                    c_cen.z = (float.Parse(F3_TB_CZ.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_CZ.Text = "-30";
                    c_cen.z = -0.3f;
                }
                Pmax.x = s_box.x * 0.5f + c_cen.x;
                Pmax.y = s_box.y * 0.5f + c_cen.y;
                Pmax.z = s_box.z * 0.5f + c_cen.z;
                Pmin.x = c_cen.x - s_box.x * 0.5f;
                Pmin.y = c_cen.y - s_box.y * 0.5f;
                Pmin.z = c_cen.z - s_box.z * 0.5f;
            }
            else
            {
                // The last tab gives size plus max corner. Pmin is Pmax minus the full size; for
                // example, max Z 0 and size 60 give min Z -60.
                Form2.XYZp s_box;
                try
                {
                    s_box.x = (float.Parse(F3_TB_SX2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SX2.Text = "60";
                    s_box.x = 0.6f;
                }
                try
                {
                    s_box.y = (float.Parse(F3_TB_SY2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SY2.Text = "60";
                    s_box.y = 0.6f;
                }
                try
                {
                    s_box.z = (float.Parse(F3_TB_SZ2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_SZ2.Text = "60";
                    s_box.z = 0.6f;
                }
                try
                {
                    Pmax.x = (float.Parse(F3_TB_PX2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PX2.Text = "30";
                    Pmax.x = 0.3f;
                }
                try
                {
                    Pmax.y = (float.Parse(F3_TB_PY2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PY2.Text = "30";
                    Pmax.y = 0.3f;
                }
                try
                {
                    Pmax.z = (float.Parse(F3_TB_PZ2.Text)) * 0.01f;
                }
                catch
                {
                    F3_TB_PZ2.Text = "0";
                    Pmax.z = 0.0f;
                }
                Pmin.x = Pmax.x - s_box.x;
                Pmin.y = Pmax.y - s_box.y;
                Pmin.z = Pmax.z - s_box.z;
            }

            // The selection is recorded only now, after the old tab's text has been read with the
            // old index.
            Properties.Settings.Default.D_F3TabStock = F3tabControlStock.SelectedIndex;

            if (Properties.Settings.Default.D_F3TabStock == 0)
            {
                // The "0.####" format keeps at most four decimals. This drops small float errors
                // from the 0.01 and 100 scaling, and whole numbers show with no decimal point.
                F3_TB_NX.Text = (Pmin.x * 100.0f).ToString("0.####");
                F3_TB_NY.Text = (Pmin.y * 100.0f).ToString("0.####");
                F3_TB_NZ.Text = (Pmin.z * 100.0f).ToString("0.####");
                F3_TB_PX.Text = (Pmax.x * 100.0f).ToString("0.####");
                F3_TB_PY.Text = (Pmax.y * 100.0f).ToString("0.####");
                F3_TB_PZ.Text = (Pmax.z * 100.0f).ToString("0.####");

                // The converted values are stored right away, so a close or a later tab change
                // reads matching text for the new tab.
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
                Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
                Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
                Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
            }
            else if (Properties.Settings.Default.D_F3TabStock == (1))
            {
                // Size is max minus min, and center is min plus half the size. For example, min X
                // -30 and max X 30 give size 60 and center 0.
                F3_TB_SX.Text = ((Pmax.x - Pmin.x) * 100.0f).ToString("0.####");
                F3_TB_SY.Text = ((Pmax.y - Pmin.y) * 100.0f).ToString("0.####");
                F3_TB_SZ.Text = ((Pmax.z - Pmin.z) * 100.0f).ToString("0.####");
                F3_TB_CX.Text = ((Pmin.x + (Pmax.x - Pmin.x) * 0.5) * 100.0f).ToString("0.####");
                F3_TB_CY.Text = ((Pmin.y + (Pmax.y - Pmin.y) * 0.5) * 100.0f).ToString("0.####");
                F3_TB_CZ.Text = ((Pmin.z + (Pmax.z - Pmin.z) * 0.5) * 100.0f).ToString("0.####");

                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;
                Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
                Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
                Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
            }
            else
            {
                // This tab keeps only size and max corner; the min corner can be rebuilt from the
                // two.
                F3_TB_SX2.Text = ((Pmax.x - Pmin.x) * 100.0f).ToString("0.####");
                F3_TB_SY2.Text = ((Pmax.y - Pmin.y) * 100.0f).ToString("0.####");
                F3_TB_SZ2.Text = ((Pmax.z - Pmin.z) * 100.0f).ToString("0.####");
                F3_TB_PX2.Text = ((Pmax.x) * 100.0f).ToString("0.####");
                F3_TB_PY2.Text = ((Pmax.y) * 100.0f).ToString("0.####");
                F3_TB_PZ2.Text = ((Pmax.z) * 100.0f).ToString("0.####");

                Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX2.Text;
                Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY2.Text;
                Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ2.Text;
                Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX2.Text;
                Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY2.Text;
                Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ2.Text;
            }
            // Unlike the Deactivate handler, this save does not call Form2.F3Graphic.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Restores the default cylinder stock with fit off. SelectedIndex is set to 0 before the
        /// text boxes are filled. If another tab was selected, the tab-change handler converts and
        /// saves first, and the defaults written after it then replace that result.
        /// </summary>
        private void F3buttonRE_Click(object sender, EventArgs e)
        {
            F3labelFit.Checked = false;
            F3RB_Cylinder.Checked = true;
            F3RB_Box.Checked = false;
            F3RB_Ball.Checked = false;
            F3RB_Non.Checked = false;
            F3tabControlStock.SelectedIndex = 0;
            F3_TB_PX.Text = "30";
            F3_TB_PY.Text = "30";
            F3_TB_PZ.Text = "0";
            F3_TB_NX.Text = "-30";
            F3_TB_NY.Text = "-30";
            F3_TB_NZ.Text = "-60";

            Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
            Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
            Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
            Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
            Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
            Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;

            // Only the Box, Cylinder and Ball radio states are stored here; F3RB_Non is not stored
            // in this method.
            Properties.Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
            Properties.Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
            Properties.Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;
            Properties.Settings.Default.Save();
        }

        private void F3hScrollBarV_ValueChanged(object sender, EventArgs e)
        {
            // Only updates the in-memory setting; it reaches disk at the next Save from any
            // handler.
            Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
        }

        /// <summary>
        /// If the dialog is cancelled, nothing changes. Otherwise the whole file is read using
        /// Windows code page 932, and CRLF line endings become LF before the text is put in
        /// D_DxfText. Nothing is saved to disk here.
        /// </summary>
        private void F3DxfOpen_Click(object sender, EventArgs e)
        {
            openFileDialog3.Filter = "DXFファイル(*.DXF *.dxf)|*.DXF;*.dxf";
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                // ファイル名の取得
                sFileName3 = openFileDialog3.FileName;
                F3_DxfName.Text = Path.GetFileName(sFileName3);
                StreamReader sReader = new StreamReader(sFileName3, Encoding.GetEncoding(932));
                Properties.Settings.Default.D_DxfText = sReader.ReadToEnd().Replace("\r\n", "\n");

                //****** Dxf　チェック *********
                if (Regex.Match(Properties.Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success)
                {
                }
                else
                {
                    sReader.Close();
                    F3_DxfName.Text = F3_DxfName.Text + " は、 *.dxf ファイル？";
                    F3_DxfName.ForeColor = Color.Red;
                    F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
                    Properties.Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase.Visible = false;
                    F3_OriginLayerXY.ForeColor = Color.LightGray;
                    return;
                }
                sReader.Close();
                F3_DxfName.ForeColor = Color.Blue;
                F3DxfErase.Visible = true;
            }
            else
                return;

            // DxfTextPre keeps the accepted drawing text, so the shift and reset handlers can copy
            // it back into D_DxfText later.
            DxfTextPre = Properties.Settings.Default.D_DxfText;
            // Offsets that fail to parse are reset to "0.0" and 0, both in the box and in the
            // setting.
            try { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); }
            catch { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0; }
            try { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); }
            catch { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0; }
            try { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); }
            catch { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0; }
        }

        /// <summary>
        /// Both D_DxfText and DxfTextPre get the "DxfErase" marker, so a later shift or reset
        /// copies the marker back instead of the old drawing. This change is not saved to disk
        /// here.
        /// </summary>
        private void F3DxfErase_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_DxfText = "DxfErase";
            DxfTextPre = Properties.Settings.Default.D_DxfText;
            F3_DxfName.Text = "*.dxf (ドラッグ＆ドロップ対応）";
            F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
            F3_DxfName.ForeColor = Color.Black;
            F3DxfErase.Visible = false;
            F3_OriginLayerXY.ForeColor = Color.LightGray;
        }

        private void F3DxfShiftButton_Click(object sender, EventArgs e)
        {
            // Same parse-or-zero rule for the offsets as after a load, but here the result is
            // saved to disk and the shift button is hidden again.
            try { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); }
            catch { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0; }
            try { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); }
            catch { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0; }
            try { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); }
            catch { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0; }

            // D_DxfText is reassigned from DxfTextPre before saving, so the stored drawing is the
            // one kept at the last successful load or erase.
            Properties.Settings.Default.D_DxfText = DxfTextPre;
            Properties.Settings.Default.Save();
            F3DxfShiftButton.Visible = false;
        }

        private void Tab05_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used; any other dropped files are ignored. Loading is
            // left to F3DropText.
            sFileName3 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            F3DropText();
        }

        /// <summary>
        /// Resets the origin layer name to "ORIGIN", the X/Y/Z offsets to 0 and the plane choice to
        /// G17, then saves.
        /// </summary>
        private void F3_reset_Click(object sender, EventArgs e)
        {
            F3_OriginLayerName.Text = "ORIGIN";
            Properties.Settings.Default.D_DxfOriginName = "ORIGIN";
            F3_Dxf_X.Text = "0.0";   Properties.Settings.Default.D_DxfX = 0;
            F3_Dxf_Y.Text = "0.0";   Properties.Settings.Default.D_DxfY = 0;
            F3_Dxf_Z.Text = "0.0";   Properties.Settings.Default.D_DxfZ = 0;

            F3radioG17.Checked = true;
            F3DxfShiftButton.Visible = false;
            Properties.Settings.Default.Save();

            // This runs after Save, so it changes the in-memory D_DxfText back to DxfTextPre; the
            // copy on disk keeps what D_DxfText held at the moment of saving.
            Properties.Settings.Default.D_DxfText = DxfTextPre;
        }

    }
}
