/*
 * Loads a dropped DXF file into the D_DxfText setting, keeps the drawing offsets and plane choice
 * in application settings, and keeps the layer-option controls' colours in step with their check
 * boxes. A drop passes the first file path through sFileName3 to F3DropText. F3DropText reads the
 * file, rejects text without a DXF section marker, and records a copy in DxfTextPre.
 * F3_reset_Click later puts that copy back into D_DxfText. The plane radio buttons and the layer
 * check boxes share one colour scheme: blue, black or orange when active and LightGray when not.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Text;
using System.Drawing;

namespace NCx2N
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        #region フォント、レイアウト ※-01  ////////////////////////////////////////////////////////////
        #region 「図面基準」と関連する物
        public System.Windows.Forms.Label F3_OriginLayerXY;
        public System.Windows.Forms.TextBox F3_OriginLayerName;
        private System.Windows.Forms.RadioButton F3radioG19;
        private System.Windows.Forms.RadioButton F3radioG18;
        private System.Windows.Forms.RadioButton F3radioG17;
        private System.Windows.Forms.Button F3DxfShiftButton;
        public System.Windows.Forms.TextBox F3_Dxf_X;
        public System.Windows.Forms.TextBox F3_Dxf_Z;
        public System.Windows.Forms.Label F3MovelLabelZ;
        public System.Windows.Forms.Label F3MovelLabelX;
        public System.Windows.Forms.TextBox F3_Dxf_Y;
        public System.Windows.Forms.Label F3MovelLabelY;
        public System.Windows.Forms.Label F3_DxfName;
        private System.Windows.Forms.Button F3DxfErase;
        private System.Windows.Forms.Label F3DxMkL_Z;
        private System.Windows.Forms.TextBox F3DxMkG00Z_Layer;
        private System.Windows.Forms.TextBox F3DxMkG01Z_Layer;
        private System.Windows.Forms.CheckBox F3DxMkCheckBox_Z_Layer;
        private System.Windows.Forms.CheckBox F3DxMkCheckBox_G00_Layer;
        private System.Windows.Forms.TextBox F3DxMkG00XY_Layer;
        private System.Windows.Forms.TextBox F3DxMkG01XY_Layer;
        private System.Windows.Forms.TextBox F3DxMkORIGIN_Layer;
        private System.Windows.Forms.Label F3DxMkLabelCircle;
        private System.Windows.Forms.CheckBox F3DxMkcheckBox_ORIGIN_Layer;
        private System.Windows.Forms.TextBox F3DxMkORIGIN_circle;
        /// <summary>
        /// sFileName3 holds the path of the last dropped file and is cleared to "" when reading
        /// fails. DxfTextPre is the DXF text as read by the last successful load, so a reset can
        /// restore it.
        /// </summary>
        public string sFileName3, DxfTextPre;
        #endregion
        #endregion
        #region ファイルドロップ ※-03  ////////////////////////////////////////////////////////////
        private void F3_reset_Click(object sender, EventArgs e)
        {
            F3_OriginLayerName.Text = "ORIGIN";
            // The name, the offsets and the plane are reset both on screen and in the settings, so
            // the two agree when Save runs.
            Properties.Settings.Default.D_DxfOriginName = "ORIGIN";

            F3_Dxf_X.Text = "0.0";
            Properties.Settings.Default.D_DxfX = 0;
            F3_Dxf_Y.Text = "0.0";
            Properties.Settings.Default.D_DxfY = 0;
            F3_Dxf_Z.Text = "0.0";
            Properties.Settings.Default.D_DxfZ = 0;

            F3radioG17.Checked = true;
            // Hidden after the offset texts are assigned, because F3_Dxf_X_TextChanged shows this
            // button whenever the X text changes.
            F3DxfShiftButton.Visible = false;

            Properties.Settings.Default.Save();

            // Runs after Save, so the restored text only changes the in-memory setting until some
            // later Save.
            Properties.Settings.Default.D_DxfText = DxfTextPre;
        }
        private void Tab05_DragDrop(object sender, DragEventArgs e) {
            // Only the first path is taken when several files are dropped; the rest are ignored.
            sFileName3 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            F3DropText();
        }
        public void F3DropText()
        {
            // テキストボックスにファイルを読み込む ※-11
            try {
                StreamReader sr;
                // Any exception from opening or reading lands in the catch below. The catch
                // reports the file as used by another process whatever the real cause was.
                using (new StreamReader(sFileName3)) {
                    // 背水の陣　-----------Encoding.GetEncoding(932)   ＡＳＣＩＩ エンコードに対応できるのは今の所ここだけ。
                    sr = new StreamReader(sFileName3, Encoding.GetEncoding(932));
                }
                // CRLF pairs become bare LF, so later processing of D_DxfText sees one line
                // ending.
                Properties.Settings.Default.D_DxfText = sr.ReadToEnd().Replace("\r\n", "\n");
                F3_DxfName.Text = Path.GetFileName(sFileName3);

                // A file counts as DXF if the words ENTITIES or ENDSEC appear anywhere in its
                // text, even in part of a longer word.
                if (!Regex.Match(Properties.Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success) // テキストボックスの中に"ENTITIES"か"ENDSEC"が含まれているか？
                {
                    F3_DxfName.Text += @" は、 *.dxf ファイル？";
                    F3_DxfName.ForeColor = Color.Red;
                    F3_OriginLayerXY.Text = @"図面基準 ：　X 0.0  Y 0.0"; // 初期値の表示
                    // The marker text "DxfErase" replaces the file contents. The return skips the
                    // DxfTextPre update, so a reset still restores the previous good drawing.
                    Properties.Settings.Default.D_DxfText = "DxfErase";
                    F3DxfErase.Visible = false;
                    F3_OriginLayerXY.ForeColor = Color.LightGray; // アルファベットの「Ｏ」と思い込ませる・・数字の「０」に見えない。
                    return;
                }
                sr.Close();                                  // ファイルを閉じる
                F3_DxfName.ForeColor = Color.Blue;
                F3DxfErase.Visible = true;
            } catch {
                MessageBox.Show(sFileName3 + " は、\n別のプロセスで使用されているため、アクセスできませんでした。");
                // Clearing the path and returning leaves DxfTextPre and the offsets as they were
                // before the drop.
                sFileName3 = "";
                return;
            }

            // DXFファイルの読み込みが終わったらすぐに保存
            DxfTextPre = Properties.Settings.Default.D_DxfText;

            // Each offset box is parsed independently with float.Parse under the current culture.
            // For example, if X reads "abc" and Y reads "1.5", X falls back to "0.0" and 0, while
            // Y is stored as 1.5.
            try { Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text); } catch { F3_Dxf_X.Text = "0.0"; Properties.Settings.Default.D_DxfX = 0; }
            try { Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text); } catch { F3_Dxf_Y.Text = "0.0"; Properties.Settings.Default.D_DxfY = 0; }
            try { Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text); } catch { F3_Dxf_Z.Text = "0.0"; Properties.Settings.Default.D_DxfZ = 0; }
        }

        /// <summary>
        /// ドロップされたのがファイルならコピーを許可
        /// </summary>
        private void Tab05_DragEnter(object sender, DragEventArgs e)
        {
            // A drop is offered as Copy only when the data carries file paths; anything else gets
            // no drop effect.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) == null ? DragDropEffects.None : DragDropEffects.Copy;
        }

        private void F3_Dxf_X_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the X offset text reveals the shift button. F3_reset_Click hides it
            // again.
            F3DxfShiftButton.Visible = true;
        }

        #endregion /// "読込図面の配置"タブ

        /// <summary>
        /// One handler decides from all three buttons' states. It maps the screen labels X/Y/Z to
        /// X,Y,Z for G17 (rotate 0), Z,X,Y for G18 (1), and Y,Z,X for G19 (2). The final else also
        /// catches the case where none is checked and treats it as G19.
        /// </summary>
        private void F3radioG17_CheckedChanged(object sender, EventArgs e)
        {
            if (F3radioG17.Checked) {
                F3radioG17.ForeColor = Color.Blue;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.LightGray;

                F3MovelLabelX.Text = "X";
                F3MovelLabelY.Text = "Y";
                F3MovelLabelZ.Text = "Z";

                Properties.Settings.Default.D_DxfRotateXYZ = 0;
            } else if (F3radioG18.Checked) {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.Blue;
                F3radioG19.ForeColor = Color.LightGray;

                F3MovelLabelX.Text = "Z";
                F3MovelLabelY.Text = "X";
                F3MovelLabelZ.Text = "Y";

                Properties.Settings.Default.D_DxfRotateXYZ = 1;
            } else {
                F3radioG17.ForeColor = Color.LightGray;
                F3radioG18.ForeColor = Color.LightGray;
                F3radioG19.ForeColor = Color.Blue;

                F3MovelLabelX.Text = "Y";
                F3MovelLabelY.Text = "Z";
                F3MovelLabelZ.Text = "X";

                Properties.Settings.Default.D_DxfRotateXYZ = 2;
            }
            // Saved on every change, so the chosen plane survives a restart.
            Properties.Settings.Default.Save();

        }

        #region Dxf -> NC コード変換タブ  ////////////////////////////////////////////////////////////
        /// <summary>
        /// F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged  Z.Layer   00.Layer の３つは、Load時に手動でチェックを外すイベントが２回発生
        /// </summary>
        private void F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged(object sender, EventArgs e) {
            // Black marks the origin layer name, the circle label and the circle value as active.
            // Gray marks them as unused.
            if (F3DxMkcheckBox_ORIGIN_Layer.Checked) {// チェックした時は、黒色
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.Black;
                F3DxMkORIGIN_Layer.ForeColor = Color.Black;
                F3DxMkLabelCircle.ForeColor = Color.Black;
                F3DxMkORIGIN_circle.ForeColor = Color.Black;
            } else {
                F3DxMkcheckBox_ORIGIN_Layer.ForeColor = Color.LightGray;
                F3DxMkORIGIN_Layer.ForeColor = Color.LightGray;
                F3DxMkLabelCircle.ForeColor = Color.LightGray;
                F3DxMkORIGIN_circle.ForeColor = Color.LightGray;
            }
        }
        /// <summary>
        /// F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged  Z.Layer   00.Layer の３つは、Load時に手動でチェックを外すイベントが２回発生
        /// </summary>
        private void F3DxMkCheckBox_Z_Layer_CheckedChanged(object sender, EventArgs e) {
            // Checking the Z layer shows G01-Z in green. G00-Z turns orange only if the G00 box is
            // also checked.
            if (F3DxMkCheckBox_Z_Layer.Checked) {// チェックした時は、黒色
                F3DxMkCheckBox_Z_Layer.ForeColor = Color.Black;
                F3DxMkG01Z_Layer.ForeColor = Color.LimeGreen;
                if (F3DxMkCheckBox_G00_Layer.Checked)
                    F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else
                    F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.ForeColor = Color.Black;
            } else {
                F3DxMkCheckBox_Z_Layer.ForeColor = Color.LightGray;
                F3DxMkG01Z_Layer.ForeColor = Color.LightGray;
                // Both branches give LightGray. With Z unchecked, G00-Z stays gray whatever the
                // G00 state.
                if (F3DxMkCheckBox_G00_Layer.Checked)
                    F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                else
                    F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
                F3DxMkL_Z.ForeColor = Color.LightGray;
            }
        }
        /// <summary>
        /// F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged  Z.Layer   00.Layer の３つは、Load時に手動でチェックを外すイベントが２回発生
        /// </summary>
        private void F3DxMkCheckBox_G00_Layer_CheckedChanged(object sender, EventArgs e) {
            // This mirrors the Z handler: G00-Z is orange only when both the G00 and Z boxes are
            // checked, so the two handlers together keep that rule in whichever order they are
            // toggled.
            if (F3DxMkCheckBox_G00_Layer.Checked) {// チェックした時は、橙色
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.OrangeRed;
                F3DxMkG00XY_Layer.ForeColor = Color.OrangeRed;
                if (F3DxMkCheckBox_Z_Layer.Checked)
                    F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
                else
                    F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
            } else {
                F3DxMkCheckBox_G00_Layer.ForeColor = Color.LightGray;
                F3DxMkG00XY_Layer.ForeColor = Color.LightGray;
                // Unchecking G00 grays G00-Z without looking at the Z box.
                F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
            }
        }
        private void F3DxMkReset_Click(object sender, EventArgs e) {
            // Setting Checked raises the CheckedChanged handlers above only if the state actually
            // changes. Colours update through them rather than here.
            F3DxMkcheckBox_ORIGIN_Layer.Checked = true;
            F3DxMkCheckBox_Z_Layer.Checked = false;
            F3DxMkCheckBox_G00_Layer.Checked = false;
            F3DxMkORIGIN_Layer.Text = "ORIGIN";
            // The circle value is kept as text, and "20" is stored in the setting as a string.
            F3DxMkORIGIN_circle.Text = "20";
            F3DxMkG01XY_Layer.Text = "G01-XYZ";
            F3DxMkG01Z_Layer.Text = "G01-Z";
            F3DxMkG00XY_Layer.Text = "G00-XYZ";
            F3DxMkG00Z_Layer.Text = "G00-Z";

            // Settings are copied from the controls after the defaults are applied, so what is
            // saved matches what is shown.
            Properties.Settings.Default.D_F3DxMkcheckBox_ORIGIN_Layer = F3DxMkcheckBox_ORIGIN_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_Z_Layer = F3DxMkCheckBox_Z_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkCheckBox_G00_Layer = F3DxMkCheckBox_G00_Layer.Checked;
            Properties.Settings.Default.D_F3DxMkORIGIN_Layer = F3DxMkORIGIN_Layer.Text;
            Properties.Settings.Default.D_F3DxMkORIGIN_circle = F3DxMkORIGIN_circle.Text;
            Properties.Settings.Default.D_F3DxMkG01XY_Layer = F3DxMkG01XY_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG01Z_Layer = F3DxMkG01Z_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG00XY_Layer = F3DxMkG00XY_Layer.Text;
            Properties.Settings.Default.D_F3DxMkG00Z_Layer = F3DxMkG00Z_Layer.Text;
            Properties.Settings.Default.Save();
        }
        private void F3DxMkSave_Click(object sender, EventArgs e) {
            // Conversion is skipped when D_F2textBox2 is empty or holds exactly "G0" followed by
            // CRLF. Any other content, even a single extra space, goes on to DXF_Changed.
            if (Properties.Settings.Default.D_F2textBox2 == "" || Properties.Settings.Default.D_F2textBox2 == "G0\r\n")    // ＤＸＦ図面が未処理なら終了。
                return;
            DXF_Changed();
        }
        #endregion /////
    }
}
