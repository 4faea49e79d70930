/*
 * Loads a dropped DXF drawing and manages the layer options for DXF output on Form3. F3DropText
 * reads the file named by sFileName3 as Shift_JIS into Settings.Default.D_DxfText and checks it
 * for DXF section keywords. On success it keeps a copy in DxfTextPre and reads the X/Y/Z offsets
 * from their text boxes, falling back to 0. The other handlers recolor controls to match checkbox
 * and radio states and store the choices in Settings.Default, saving them at once. The save button
 * calls DXF_Changed only when D_F2textBox2 holds more than "" or "G0\r\n".
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using NCx2N.Properties;

namespace NCx2N
{
    public partial class Form3 : Form
    {
        #region A_図面取込
        /// <summary>
        /// Expects sFileName3 to already hold a path. Any exception while opening or reading lands
        /// in the first catch, which shows an in-use message, clears sFileName3 and returns before
        /// the offsets are read.
        /// </summary>
        public void F3DropText()
        {
            try
            {
                StreamReader inFile;
                // The first reader only opens the file. If the open fails, the constructor throws
                // into the catch. inFile is a second, separate Shift_JIS reader that outlives the
                // using block and is closed by the explicit Close calls.
                using (StreamReader sr = new StreamReader(sFileName3))
                {
                    inFile = new StreamReader(sFileName3, Encoding.GetEncoding("Shift_JIS"));
                }

                // CRLF pairs become single LF, so "0\r\nSECTION\r\n" is stored as "0\nSECTION\n".
                Settings.Default.D_DxfText = inFile.ReadToEnd().Replace("\r\n", "\n");
                F3_DxfName.Text = Path.GetFileName(sFileName3);

                // This passes if either word appears anywhere in the text. On failure the stored
                // text becomes the marker "DxfErase", the origin label is reset and grayed, the
                // erase button is hidden, and the offsets are left unparsed.
                if (!Regex.Match(Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success)
                {
                    inFile.Close();
                    F3_DxfName.Text += " は、 *.dxf ファイル？";
                    F3_DxfName.ForeColor = Color.Red;
                    F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
                    Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase.Visible = false;

                    F3_OriginLayerXY.ForeColor = Color.LightGray;
                    return;
                }
                inFile.Close();
                F3_DxfName.ForeColor = Color.Blue;
                F3DxfErase.Visible = true;
            }
            catch
            {
                MessageBox.Show(sFileName3 + " は、\n別のプロセスで使用されているため、アクセスできませんでした。");
                sFileName3 = "";
                return;
            }

            // Reached only after a successful read that passed the keyword check.
            DxfTextPre = Settings.Default.D_DxfText;

            try
            {
                // Each axis is parsed on its own. Text such as "" or "abc" resets only that box to
                // "0.0" and its setting to 0, leaving the other axes unchanged.
                Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text);
            }
            catch
            {
                F3_Dxf_X.Text = "0.0";
                Settings.Default.D_DxfX = 0;
            }
            try
            {
                Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
            }
            catch
            {
                F3_Dxf_Y.Text = "0.0";
                Settings.Default.D_DxfY = 0;
            }
            try
            {
                Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
            }
            catch
            {
                F3_Dxf_Z.Text = "0.0";
                Settings.Default.D_DxfZ = 0;
            }
        }

        private void Tab05_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only when the dragged data carries a file-drop list; anything else
            // is refused.
            e.Effect = (e.Data.GetData(DataFormats.FileDrop) != null) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void F3_Dxf_X_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the X offset shows the shift button.
            F3DxfShiftButton.Visible = true;
        }

        /// <summary>
        /// G17, G18 and G19 map to D_DxfRotateXYZ 0, 1 and 2, and the axis labels rotate to match
        /// (G18 shows Z, X, Y). The final else also runs when neither G17 nor G18 is checked.
        /// </summary>
        private void F3radioG17_CheckedChanged(object sender, EventArgs e)
        {
            if (F3radioG17.Checked)
            {
                F3radioG17.ForeColor = Color.Blue;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.LightGray;
                F3MovelLabelX.Text = "X";
                F3MovelLabelY.Text = "Y";
                F3MovelLabelZ.Text = "Z";
                Settings.Default.D_DxfRotateXYZ = 0;
            }
            else if (F3radioG18.Checked)
            {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.Blue;
                F3radioG19.ForeColor = Color.LightGray;
                F3MovelLabelX.Text = "Z";
                F3MovelLabelY.Text = "X";
                F3MovelLabelZ.Text = "Y";
                Settings.Default.D_DxfRotateXYZ = 1;
            }
            else
            {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.Blue;
                F3MovelLabelX.Text = "Y";
                F3MovelLabelY.Text = "Z";
                F3MovelLabelZ.Text = "X";
                Settings.Default.D_DxfRotateXYZ = 2;
            }
            // The chosen plane is saved immediately, not only when the form closes.
            Settings.Default.Save();
        }
        #endregion

        #region B_レイヤ加工作成
        private void F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked)
            {
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.Black;
                F3DxMkORIGIN_Layer.ForeColor = Color.Black;
                F3DxMkLabelCircle.ForeColor = Color.Black;
                F3DxMkORIGIN_circle.ForeColor = Color.Black;
            }
            else
            {
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.LightGray;
                F3DxMkORIGIN_Layer.ForeColor = Color.LightGray;
                F3DxMkLabelCircle.ForeColor = Color.LightGray;
                F3DxMkORIGIN_circle.ForeColor = Color.LightGray;
            }
        }

        private void F3DxMkCheckBox_Z_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (F3DxMkCheckBox_Z_Layer.Checked)
            {
                F3DxMkCheckBox_Z_Layer.ForeColor = Color.Black;
                F3DxMkG01Z_Layer.ForeColor = Color.LimeGreen;
                // F3DxMkG00Z_Layer depends on both checkboxes: it turns OrangeRed only when Z and
                // G00 are both checked. The G00 handler applies the same rule.
                if (F3DxMkCheckBox_G00_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.ForeColor = Color.Black;
            }
            else
            {
                F3DxMkCheckBox_Z_Layer.ForeColor = Color.LightGray;
                F3DxMkG01Z_Layer.ForeColor = Color.LightGray;
                if (F3DxMkCheckBox_G00_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.ForeColor = Color.LightGray;
            }
        }

        private void F3DxMkCheckBox_G00_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (F3DxMkCheckBox_G00_Layer.Checked)
            {
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.OrangeRed;
                F3DxMkG00XY_Layer.ForeColor = Color.OrangeRed;
                if (F3DxMkCheckBox_Z_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
            }
            else
            {
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.LightGray;
                F3DxMkG00XY_Layer.ForeColor = Color.LightGray;
                F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
            }
        }

        private void F3DxMkReset_Click(object sender, EventArgs e)
        {
            // Changing Checked raises the CheckedChanged handlers above whenever the state
            // actually changes, so the colors follow the reset values.
            F3DxMkcheckBox_ORIGIN_Layer.Checked = true;
            F3DxMkCheckBox_Z_Layer.Checked = false;
            F3DxMkCheckBox_G00_Layer.Checked = false;
            F3DxMkORIGIN_Layer.Text = "ORIGIN";
            F3DxMkORIGIN_circle.Text = "20";
            F3DxMkG01XY_Layer.Text = "G01-XYZ";
            F3DxMkG01Z_Layer.Text = "G01-Y";
            F3DxMkG00XY_Layer.Text = "G00-XYZ";
            F3DxMkG00Z_Layer.Text = "G00-Y";

            // Settings are copied from the controls after they are reset, so the stored values
            // match the defaults shown.
            Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            Settings.Default.D_F3DxMkCheckBox_Z_Layer = F3DxMkCheckBox_Z_Layer.Checked;
            Settings.Default.D_F3DxMkCheckBox_G00_Layer = F3DxMkCheckBox_G00_Layer.Checked;
            Settings.Default.D_F3DxMkORIGIN_Layer = F3DxMkORIGIN_Layer.Text;
            Settings.Default.D_F3DxMkORIGIN_circle = F3DxMkORIGIN_circle.Text;
            Settings.Default.D_F3DxMkG01XY_Layer = F3DxMkG01XY_Layer.Text;
            Settings.Default.D_F3DxMkG01Z_Layer = F3DxMkG01Z_Layer.Text;
            Settings.Default.D_F3DxMkG00XY_Layer = F3DxMkG00XY_Layer.Text;
            Settings.Default.D_F3DxMkG00Z_Layer = F3DxMkG00Z_Layer.Text;

            Settings.Default.Save();
        }

        private void F3DxMkSave_Click(object sender, EventArgs e)
        {
            // Nothing is written while D_F2textBox2 is empty or holds only "G0\r\n".
            if (Settings.Default.D_F2textBox2 == "" || Settings.Default.D_F2textBox2 == "G0\r\n") return;

            DXF_Changed();
        }
        #endregion

    }
}
