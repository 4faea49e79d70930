/*
 * Handles an STL tab: choosing an STL file by drag-and-drop or an open dialog, and copying offset,
 * angle, zoom, centering and plane values from the controls into Properties.Settings.Default.
 * Choosing a file only checks that it can be opened with code page 932, shows its name and sets
 * D_StlChange; if opening fails, a message is shown and sFileName4 is emptied. Values are read
 * with float.Parse, and text that will not parse is replaced by a default that is also stored.
 * Edit handlers show F3StlShiftButton, and clicking it stores every value, saves and hides the
 * button again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace NCx2N
{
    public partial class Form3 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns the number as text with at most three decimals and no trailing zeros. Example:
        /// "1.2500" becomes "1.250"; its third decimal is '0', the decimals are not "000" and the
        /// last two are not "00", so it is reformatted with f2 to "1.25". A whole value such as
        /// "3.0001" becomes "3", or "3." when count_i is 1.
        /// </summary>
        private string numerical_check(int count_i, string numerical)
        {
            int a;

            // Values within 0.0001 of zero return "0" early, so near-zero input never reaches the
            // formatting below.
            if (Math.Abs(float.Parse(numerical)) <= 0.0001)
            {
                return numerical = "0";
            }
            a = 0;
            numerical = string.Format("{0:f3}", float.Parse(numerical));
            // a is the index of the decimal point, so a+1 to a+3 are the three digits written by
            // f3.
            a = numerical.IndexOf('.', 0);

            // A non-zero third decimal leaves nothing to trim, so the f3 text is returned
            // unchanged.
            if (Mid_A(numerical, a + 3, 1) != "0")
            {
                return numerical;
            }
            else
            {
                if (Mid_A(numerical, a + 1, 3) == "000")
                {
                    if (count_i == 1)
                        numerical = string.Format("{0:f0}", float.Parse(numerical)) + ".";
                    else
                        numerical = string.Format("{0:f0}", float.Parse(numerical));
                }
                else if (Mid_A(numerical, a + 2, 2) == "00")
                {
                    numerical = string.Format("{0:f1}", float.Parse(numerical));
                }
                else if (Mid_A(numerical, a + 3, 1) == "0")
                {
                    numerical = string.Format("{0:f2}", float.Parse(numerical));
                }
                return numerical;
            }
        }

        /// <summary>
        /// Uses 1-based positions, as in Basic: Mid("abcdef", 2, 3) calls Substring(1, 3) and
        /// returns "bcd". A start past the end returns an empty string, and a length that runs past
        /// the end returns the rest of the string.
        /// </summary>
        private string Mid(string stTarget, int iStart, int iLength) //Basic の Mid関数:文字列抽出
        {
            if (iStart > stTarget.Length)
            {
                return string.Empty;
            }
            if ((iStart + iLength - 1) > stTarget.Length)
            {
                return stTarget.Substring(iStart - 1);
            }
            return stTarget.Substring(iStart - 1, iLength);
        }

        /// <summary>
        /// Same as Mid but with 0-based positions, as numerical_check needs because it passes
        /// offsets from IndexOf. A request that reaches or passes the end returns the tail from
        /// iStart, which is also the exact result when it ends right at the last character.
        /// </summary>
        private string Mid_A(string stTarget, int iStart, int iLength) //文字列抽出
        {
            if (iStart >= stTarget.Length)
            {
                return string.Empty;
            }
            if ((iStart + iLength) >= stTarget.Length)
                return stTarget.Substring(iStart);
            return stTarget.Substring(iStart, iLength);
        }


        private void F3CB_Axis_CheckedChanged(object sender, System.EventArgs e)
        {
            if (F3CB_Axis.Checked)
            {
                F3CB_Axis.ForeColor = Color.Black;
            }
            else
                F3CB_Axis.ForeColor = Color.Gray;
        }


        private void tabSTL_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped path is used; any other dropped files are ignored.
            sFileName4 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            F3DropText2();
        }


        private void tabSTL_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry file paths are accepted, as a copy.
            e.Effect = (e.Data.GetData(DataFormats.FileDrop) != null) ? DragDropEffects.Copy : DragDropEffects.None;
        }


        /// <summary>
        /// Shared by the drop path. Creating the readers tests that the file can be opened; the
        /// file is not read here. Any exception goes to the catch, which clears sFileName4 so that
        /// no unreadable path is kept.
        /// </summary>
        public void F3DropText2()
        {
            try
            {
                StreamReader objREAD;
                using (StreamReader objREADtmp = new StreamReader(this.sFileName4))//using出ないと、ファイルがロックされたままになる
                { objREAD = new StreamReader(this.sFileName4, System.Text.Encoding.GetEncoding(932)); }

                this.F3_StlName.Text = System.IO.Path.GetFileName(sFileName4);
                objREAD.Close();
                this.F3_StlName.ForeColor = Color.Blue;

                this.F3StlClearButton.Visible = true;
                // D_StlChange is set in memory only; this method does not call Save().
                Properties.Settings.Default.D_StlChange = true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(sFileName4 + " は、アクセスできませんでした。");
                sFileName4 = "";
            }
        }


        private void F3SurfaceON_CheckedChanged(object sender, EventArgs e)
        {
            // The stored value follows the check box directly and is saved at once.
            Properties.Settings.Default.D_PolygonModeLine = this.F3SurfaceON.Checked;
            Properties.Settings.Default.Save();
        }

        private void F3CenteringON_CheckedChanged(object sender, EventArgs e)
        {
            // Changing centering does not store anything yet; it only shows the button that
            // applies it.
            F3StlShiftButton.Visible = true;
        }

        private void F3PlaneON_CheckedChanged(object sender, EventArgs e)
        {
            if (F3PlaneON.Checked)
            {
                Properties.Settings.Default.D_stlPlaneON = true;
                groupBoxPlaneON.Visible = true;
            }
            else
            {
                Properties.Settings.Default.D_stlPlaneON = false;
                groupBoxPlaneON.Visible = false;
            }
            Properties.Settings.Default.Save();
        }

        private void F3StlClearButton_Click(object sender, EventArgs e)
        {
            // Clearing sets a flag and resets the label text and button.
            Properties.Settings.Default.D_StlClear = true;
            this.F3_StlName.Text = "*.stl (ドラッグ＆ドロップ対応）";
            this.F3StlClearButton.Visible = false;
        }


        /// <summary>
        /// Reads the three offsets, three angles and the zoom. Each one falls back on its own, so
        /// one bad box does not affect the others: offsets and angles become "0.0"/0, and zoom
        /// becomes "1.0"/1 so that the scale is not zero.
        /// </summary>
        private void F3StlShiftButton_Click(object sender, EventArgs e)
        {
            //サイズ
            try
            {
                Properties.Settings.Default.D_StlX = float.Parse(F3_Stl_X.Text);
            }
            catch
            {
                F3_Stl_X.Text = "0.0";
                Properties.Settings.Default.D_StlX = 0;
            }
            try
            {
                Properties.Settings.Default.D_StlY = float.Parse(F3_Stl_Y.Text);
            }
            catch
            {
                F3_Stl_Y.Text = "0.0";
                Properties.Settings.Default.D_StlY = 0;
            }
            try
            {
                Properties.Settings.Default.D_StlZ = float.Parse(F3_Stl_Z.Text);
            }
            catch
            {
                F3_Stl_Z.Text = "0.0";
                Properties.Settings.Default.D_StlZ = 0;
            }

            //角度
            try
            {
                Properties.Settings.Default.D_StlXa = float.Parse(F3_Stl_Xa.Text);
            }
            catch
            {
                F3_Stl_Xa.Text = "0.0";
                Properties.Settings.Default.D_StlXa = 0;
            }
            try
            {
                Properties.Settings.Default.D_StlYa = float.Parse(F3_Stl_Ya.Text);
            }
            catch
            {
                F3_Stl_Ya.Text = "0.0";
                Properties.Settings.Default.D_StlYa = 0;
            }
            try
            {
                Properties.Settings.Default.D_StlZa = float.Parse(F3_Stl_Za.Text);
            }
            catch
            {
                F3_Stl_Za.Text = "0.0";
                Properties.Settings.Default.D_StlZa = 0;
            }

            //倍率
            try
            {
                Properties.Settings.Default.D_F3_Stl_Zoom = float.Parse(F3_Stl_Zoom.Text);
            }
            catch
            {
                F3_Stl_Zoom.Text = "1.0";
                Properties.Settings.Default.D_F3_Stl_Zoom = 1;
            }

            Properties.Settings.Default.D_stlCenteringON = F3CenteringON.Checked;
            Properties.Settings.Default.Save();
            // D_StlChange is set after Save(), so this Save() does not write its new value.
            Properties.Settings.Default.D_StlChange = true;

            // Hiding the button means it is shown again only when another edit handler makes it
            // visible.
            F3StlShiftButton.Visible = false;
        }

        /// <summary>
        /// Reads the four plane values PA to PD one after another. An empty box or a lone "-"
        /// returns at once, so a negative number can be typed without being reset. That early
        /// return also skips the later boxes and Save(). A value that will not parse is reset to
        /// "0".
        /// </summary>
        private void F3_Stl_PA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (F3_Stl_PA.Text == "" || F3_Stl_PA.Text == "-") return;
                Properties.Settings.Default.D_StlPA = float.Parse(F3_Stl_PA.Text);
            }
            catch
            {
                F3_Stl_PA.Text = "0";
                Properties.Settings.Default.D_StlPA = 0;
            }
            try
            {
                if (F3_Stl_PB.Text == "" || F3_Stl_PB.Text == "-") return;
                Properties.Settings.Default.D_StlPB = float.Parse(F3_Stl_PB.Text);
            }
            catch
            {
                F3_Stl_PB.Text = "0";
                Properties.Settings.Default.D_StlPB = 0;
            }
            try
            {
                if (F3_Stl_PC.Text == "" || F3_Stl_PC.Text == "-") return;
                Properties.Settings.Default.D_StlPC = float.Parse(F3_Stl_PC.Text);
            }
            catch
            {
                F3_Stl_PC.Text = "0";
                Properties.Settings.Default.D_StlPC = 0;
            }
            try
            {
                if (F3_Stl_PD.Text == "" || F3_Stl_PD.Text == "-") return;
                Properties.Settings.Default.D_StlPD = float.Parse(F3_Stl_PD.Text);
            }
            catch
            {
                F3_Stl_PD.Text = "0";
                Properties.Settings.Default.D_StlPD = 0;
            }
            Properties.Settings.Default.Save();
        }

        private void F3_Stl_X_TextChanged(object sender, EventArgs e)
        {
            // Edits are not applied here; they wait for the shift button.
            F3StlShiftButton.Visible = true;
        }

        private void F3StlOpen_Click(object sender, EventArgs e)
        {
            // The filter lists both upper- and lower-case extensions.
            openFileDialog3.Filter = "STLファイル(*.STL *.stl)|*.STL;*.stl";
            if (openFileDialog3.ShowDialog() == DialogResult.OK)
            {
                sFileName4 = openFileDialog3.FileName;
                try
                {
                    // The reader only confirms the file opens. As in the drop path, an open
                    // failure falls into the catch, which clears sFileName4.
                    StreamReader objREAD = new StreamReader(this.sFileName4, System.Text.Encoding.GetEncoding(932));
                    this.F3_StlName.Text = System.IO.Path.GetFileName(sFileName4);

                    objREAD.Close();
                    this.F3_StlName.ForeColor = Color.Blue;
                    this.F3StlClearButton.Visible = true;
                    Properties.Settings.Default.D_StlChange = true;
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(sFileName4 + " は、アクセスできませんでした。");
                    sFileName4 = "";
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container only when called from Dispose(), not from the
        /// finalizer, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
