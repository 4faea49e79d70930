/*
 * These are the DXF tab handlers: they load a dropped DXF file's text into the app settings or
 * clear it, store the X/Y/Z offset and origin layer name, pick the G17/G18/G19 plane, and color or
 * reset the layer-name fields. State is shared through Properties.Settings.Default and the
 * DxfTextPre field. F3DropText and F3DxfErase_Click set both D_DxfText and DxfTextPre, while the
 * shift and reset handlers copy DxfTextPre back into D_DxfText. A drop goes Tab05_DragEnter, then
 * Tab05_DragDrop, then F3DropText. An offset whose box text float.Parse rejects is stored as 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Text;


namespace NCx2N
{
    /// <summary>
    /// Form3 : 'Dxf Editor'
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// 開始位置 名称 の箇所をクリックすると発生するイベント
        /// </summary>
        private void F3DxfErase_Click(object sender, EventArgs e)
        {
            // "DxfErase" is the marker D_DxfText holds when no drawing is loaded, and F3DropText
            // writes the same marker for a rejected file. DxfTextPre gets it too, so later shift
            // or reset handlers keep the erased state instead of bringing the old drawing back.
            Properties.Settings.Default.D_DxfText =            "DxfErase";
            DxfTextPre = Properties.Settings.Default.D_DxfText;
            F3_DxfName           .Text =            "*.dxf (ドラッグ＆ドロップ対応）";
            F3_OriginLayerXY     .Text =            "図面基準 ：　X 0.0  Y 0.0";
            F3_DxfName           .ForeColor = Color.Black;
            // The erase control stays hidden until F3DropText accepts a file again. Nothing is
            // saved here, so the erase lives in memory until another handler calls Settings.Save.
            F3DxfErase           .Visible = false;
            F3_OriginLayerXY     .ForeColor = Color.LightGray;
        }

        /// <summary>
        /// 開始位置に決定 の箇所をクリックすると発生するイベント
        /// </summary>
        private void F3DxfShiftButton_Click(object sender, EventArgs e)
        {
            // Each axis is parsed on its own, so a bad box, such as empty or "abc", is rewritten
            // to "0.0" and stored as 0 while the other two keep their parsed values, e.g. "12.5"
            // gives 12.5f.
            try    { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); }
            catch  { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0; }
            try    { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); }
            catch  { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0; }
            try    { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); }
            catch  { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0; }
            Properties.Settings.Default.D_DxfOriginName = F3_OriginLayerName.Text;
            // This puts back the text of the last accepted drawing, or the erase, before saving,
            // so applying an offset keeps the loaded drawing.
            Properties.Settings.Default.D_DxfText = DxfTextPre;
            // One Save persists the three offsets, the origin name and the restored drawing text
            // together.
            Properties.Settings.Default.Save();
            // The button is shown again by F3_Dxf_X_TextChanged when the text is edited.
            F3DxfShiftButton.Visible = false;
        }

        /// <summary>
        /// 初期化 のクリックのイベント
        /// </summary>
        private void F3_reset_Click(object sender, EventArgs e)
        {
            // Reset writes each default both into its control and into the setting, so the form
            // and the stored values agree.
            F3_OriginLayerName.Text = "ORIGIN";
              Properties.Settings.Default.D_DxfOriginName = "ORIGIN";

            F3_Dxf_X.Text = "0.0";
              Properties.Settings.Default.D_DxfX = 0;
            F3_Dxf_Y.Text = "0.0";
              Properties.Settings.Default.D_DxfY = 0;
            F3_Dxf_Z.Text = "0.0";
              Properties.Settings.Default.D_DxfZ = 0;
            
            // If G17 was not already checked, this raises F3radioG17_CheckedChanged, which sets
            // D_DxfRotateXYZ to 0 and saves.
            F3radioG17.Checked = true;
            // The button is hidden after the boxes have been rewritten, so a TextChanged handler
            // that shows it cannot leave it visible.
            F3DxfShiftButton.Visible = false;
            Properties.Settings.Default.Save();
            // This runs after Save, so the restored text is only in memory until the next Save.
            Properties.Settings.Default.D_DxfText = DxfTextPre;
        }

        /// <summary>
        /// dxfファイルのテキストを表示
        /// </summary>
        private void Tab05_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first path of a multi-file drop is used; the rest are ignored.
            sFileName3 = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            F3DropText();
        }

        /// <summary>
        /// DragドロップのDxfText表示
        /// </summary>
        public void F3DropText()
        {
            try
            {
                StreamReader stReader;
                // This opens and at once closes the file with a default reader. A missing or
                // locked file throws here, before any setting is touched, and goes to the catch
                // below.
                using (StreamReader sr = new StreamReader(   sFileName3)) { }
                // The text is read as code page 932 (Shift JIS) and CRLF pairs become single "\n",
                // so the stored text uses one-character line breaks.
                stReader = new StreamReader(      sFileName3, Encoding.GetEncoding(932));//シフトJIS = 932
                Properties.Settings.Default.D_DxfText = stReader.ReadToEnd().Replace("\r\n", "\n");

                F3_DxfName.Text = Path.GetFileName(sFileName3);
                // A file is accepted if its text contains "ENTITIES" or "ENDSEC" anywhere,
                // whatever its extension. A rejected file turns the name red, resets D_DxfText to
                // "DxfErase" and returns before DxfTextPre is updated. The shift and reset
                // handlers would then copy the previous drawing back into D_DxfText.
                if (Regex.Match(Properties.Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success == false)
                {
                    stReader.Close();
                    F3_DxfName.Text += " は、 *.dxf ファイル？";
                    F3_DxfName                       .ForeColor = Color.Red;
                    F3_OriginLayerXY     .Text =       "図面基準 ：　X 0.0  Y 0.0";
                    Properties.Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase           .Visible = false;
                    F3_OriginLayerXY     .ForeColor = Color.LightGray;
                    return;
                }
                stReader.Close();
                // A blue name with the erase control visible marks a loaded drawing.
                F3_DxfName           .ForeColor = Color.Blue;
                F3DxfErase           .Visible = true;
            }
            catch
            {
                // Any exception in the load lands here. The path is cleared, while DxfTextPre and
                // the offsets keep their previous values.
                MessageBox.Show(sFileName3 + " は、" + "\n別のプロセスで使用されているため、アクセスできませんでした。");
                sFileName3 = "";
                return;
            }
            // DxfTextPre is set here only after a file has loaded and passed the check, and by
            // F3DxfErase_Click. The other handlers copy it back into D_DxfText.
            DxfTextPre = Properties.Settings.Default.D_DxfText;

            // After a good load, the offsets are re-read with the same zero fallback as the shift
            // button, but they are not saved here.
            try     { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); }
            catch   { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0; }
            try     { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); }
            catch   { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0; }
            try     { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); }
            catch   { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0; }
        }

        /// <summary>
        /// Dragドロップで *.dxf を認識
        /// </summary>
        private void Tab05_DragEnter(object sender, DragEventArgs e)
        {
            // Any file drop is allowed as a copy with no extension check; F3DropText decides by
            // content whether the file is a DXF.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) != null  ? DragDropEffects.Copy  :  DragDropEffects.None;
        }

        /// <summary>
        /// テキストボックスDXFに入力すると 「決定」ボタン表示
        /// </summary>
        private void F3_Dxf_X_TextChanged(object sender, EventArgs e)
        {
            F3DxfShiftButton.Visible = true;
        }

        /// <summary>
        /// G17,G18,G19 移動量の示す文字のステータス表示
        /// </summary>
        private void F3radioG17_CheckedChanged(object sender, EventArgs e)
        {
            // The plane maps to D_DxfRotateXYZ as G17 = 0, G18 = 1, G19 = 2. The labels show which
            // axis each offset box stands for: under G18 the X, Y and Z boxes read Z, X and Y. The
            // else branch covers G19 and also the case where neither G17 nor G18 is checked.
            if (F3radioG17.Checked == true)
            {
                F3radioG17.ForeColor = Color.Blue;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.LightGray;

                F3MovelLabelX.Text = "X";
                F3MovelLabelY.Text = "Y";
                F3MovelLabelZ.Text = "Z";

                Properties.Settings.Default.D_DxfRotateXYZ = 0;
            }
            else if (F3radioG18.Checked == true)
            {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.Blue;
                F3radioG19.ForeColor = Color.LightGray;

                F3MovelLabelX.Text = "Z";
                F3MovelLabelY.Text = "X";
                F3MovelLabelZ.Text = "Y";
                Properties.Settings.Default.D_DxfRotateXYZ = 1;
            }
            else
            {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.Blue;

                F3MovelLabelX.Text = "Y";
                F3MovelLabelY.Text = "Z";
                F3MovelLabelZ.Text = "X";
                Properties.Settings.Default.D_DxfRotateXYZ = 2;
            }
            // The plane choice is saved on every change, apart from the other offset settings.
            Properties.Settings.Default.Save();
        }

        private void F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged(object sender, EventArgs e)
        {
            // Only the colors change; the ORIGIN layer name and circle values stay as they are
            // when unchecked.
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked == true)
            {
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.Black;
                F3DxMkORIGIN_Layer         .ForeColor = Color.Black;
                F3DxMkLabelCircle.         ForeColor = Color.Black;
                F3DxMkORIGIN_circle.       ForeColor = Color.Black;
            }
            else
            {
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.LightGray;
                F3DxMkORIGIN_Layer.         ForeColor = Color.LightGray;
                F3DxMkLabelCircle.ForeColor = Color.LightGray;
                F3DxMkORIGIN_circle.ForeColor = Color.LightGray;
            }
        }
        private void F3DxMkCheckBox_Z_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (F3DxMkCheckBox_Z_Layer.Checked == true)
            {
                F3DxMkCheckBox_Z_Layer.ForeColor = Color.Black;
                F3DxMkG01Z_Layer      .ForeColor = Color.LimeGreen;
                // The G00-Z field is shown OrangeRed only when both the Z and the G00 boxes are
                // checked, and grey otherwise. The G00 handler below keeps the same rule.
                if (F3DxMkCheckBox_G00_Layer.Checked == true)   F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else                                  F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.                ForeColor = Color.Black;
            }
            else
            {
                F3DxMkCheckBox_Z_Layer.   ForeColor = Color.LightGray;
                F3DxMkG01Z_Layer.         ForeColor = Color.LightGray;
                // Both branches give grey, because with Z unchecked the G00-Z field is off
                // whatever the G00 box says.
                if (F3DxMkCheckBox_G00_Layer.Checked == true)   F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                else                                  F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.                ForeColor = Color.LightGray;
            }
        }
        private void F3DxMkCheckBox_G00_Layer_CheckedChanged(object sender, EventArgs e)
        {
            if (F3DxMkCheckBox_G00_Layer.Checked == true)
            {
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.OrangeRed;
                F3DxMkG00XY_Layer       .ForeColor = Color.OrangeRed;
                if (F3DxMkCheckBox_Z_Layer.Checked == true)    F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else                                F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
            }
            else
            {
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.LightGray;
                F3DxMkG00XY_Layer.       ForeColor = Color.LightGray;
                F3DxMkG00Z_Layer.        ForeColor = Color.LightGray;
            }
        }

        private void F3DxMkReset_Click(object sender, EventArgs e)
        {
            // Setting Checked raises the CheckedChanged handlers above when the value actually
            // changes, so the field colors follow the defaults.
            F3DxMkcheckBox_ORIGIN_Layer.Checked = true;
            F3DxMkCheckBox_Z_Layer     .Checked = false;
            F3DxMkCheckBox_G00_Layer   .Checked = false;

            F3DxMkORIGIN_Layer  .Text = "ORIGIN";
            F3DxMkORIGIN_circle       .Text = "20";
            F3DxMkG01XY_Layer   .Text = "G01-XYZ";
            F3DxMkG01Z_Layer    .Text = "G01-Z";
            F3DxMkG00XY_Layer   .Text = "G00-XYZ";
            F3DxMkG00Z_Layer    .Text = "G00-Z";

            // The settings are copied from the controls after they are set, so the saved values
            // equal the defaults just written.
            Properties.Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_Z_Layer      = F3DxMkCheckBox_Z_Layer     .Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_G00_Layer    = F3DxMkCheckBox_G00_Layer   .Checked;

            Properties.Settings.Default.D_F3DxMkORIGIN_Layer          = F3DxMkORIGIN_Layer  .Text;
            Properties.Settings.Default.D_F3DxMkORIGIN_circle         = F3DxMkORIGIN_circle      .Text;
            Properties.Settings.Default.D_F3DxMkG01XY_Layer           = F3DxMkG01XY_Layer   .Text;
            Properties.Settings.Default.D_F3DxMkG01Z_Layer            = F3DxMkG01Z_Layer    .Text;
            Properties.Settings.Default.D_F3DxMkG00XY_Layer           = F3DxMkG00XY_Layer   .Text;
            Properties.Settings.Default.D_F3DxMkG00Z_Layer            = F3DxMkG00Z_Layer    .Text;

            Properties.Settings.Default.Save();
        }

        private void F3DxMkSave_Click(object sender, EventArgs e)
        {
            // Nothing is written when D_F2textBox2 is empty or holds only "G0\r\n".
            if (Properties.Settings.Default.D_F2textBox2 == ""  ||  Properties.Settings.Default.D_F2textBox2 == "G0\r\n")  return;

            DXF_Changed();
        }
    }
}
