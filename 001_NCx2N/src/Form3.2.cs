/*
 * Event handlers for one form's stock-size tabs, DXF loading and origin shifting, rotation-plane
 * choice and DXF output layer options, with each persisting its values to the application
 * settings. The stock handler reads the box from the tab that was showing, using the index stored
 * in settings, and rewrites it in the fields of the newly selected tab. DXF text comes from the
 * open dialog or a dropped file. It is kept both in the D_DxfText setting and in DxfTextPre, and
 * the shift and reset handlers copy DxfTextPre back into the setting. The string "DxfErase" in
 * D_DxfText marks that no drawing is loaded.
 */
namespace NCx2N
{
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;


public partial class Form3 : Form
{

	/// <summary>
	/// Shows the checkbox in black when checked and in gray when unchecked.
	/// </summary>
	private void F3CB_ORIGN_CheckedChanged(object sender, EventArgs e)
	{

		if(F3CB_ORIGN.Checked)
		{
			F3CB_ORIGN.ForeColor = Color.Black;
		}
		else
		{
			F3CB_ORIGN.ForeColor = Color.Gray;
		}
	}

	/// <summary>
	/// Converts the stock box between three entry forms: both corners (tab 0), size and center (tab
	/// 1), or size and positive corner (tab 2). It first reads the tab named by the stored
	/// D_F3TabStock, because that is the tab being left. It then stores the new SelectedIndex and
	/// writes the same box into the new tab's fields.
	/// </summary>
	private void F3tabControlStock_SelectedIndexChanged(object sender, EventArgs e)
	{
		// pn is the negative corner and pp is the positive corner, each held as the field text
		// times 0.01.
		Form2.XYZp pn;
		Form2.XYZp pp;

		if(Properties.Settings.Default.D_F3TabStock == 0)
		{
			try
			{
				// Text that does not parse is replaced by that field's default, and the matching
				// default value is used.
				pn.x = float.Parse(F3_TB_NX.Text) * 0.01f;
			}
			catch
			{
				F3_TB_NX.Text = "-30";
				pn.x = -0.3f; //mm
			}

			try
			{
				pn.y = float.Parse(F3_TB_NY.Text) * 0.01f;
			}
			catch
			{
				F3_TB_NY.Text = "-30";
				pn.y = -0.3f; //mm
			}

			try
			{
				pn.z = float.Parse(F3_TB_NZ.Text) * 0.01f;
			}
			catch
			{
				F3_TB_NZ.Text = "-60";
				pn.z = -0.6f; //mm
			}


			try
			{
				pp.x = float.Parse(F3_TB_PX.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PX.Text = "30";
				pp.x = 0.3f; //mm
			}

			try
			{
				pp.y = float.Parse(F3_TB_PY.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PY.Text = "30";
				pp.y = 0.3f; //mm
			}

			try
			{
				pp.z = float.Parse(F3_TB_PZ.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PZ.Text = "0";
				pp.z = 0f; //mm
			}
		}

		else if(Properties.Settings.Default.D_F3TabStock == 1)
		{
			// ps is the size and pc is the center, so each corner sits half a size away from the
			// center.
			Form2.XYZp ps;
			Form2.XYZp pc = new Form2.XYZp();

			try
			{
				ps.x = float.Parse(F3_TB_SX.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SX.Text = "60";
				ps.x = 0.6f; //mm
			}

			try
			{
				ps.y = float.Parse(F3_TB_SY.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SY.Text = "60";
				ps.y = 0.6f; //mm
			}

			try
			{
				ps.z = float.Parse(F3_TB_SZ.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SZ.Text = "60";
				ps.z = 0.6f; //mm
			}

			try
			{
				pc.x = float.Parse(F3_TB_CX.Text) * 0.01f;
			}
			catch
			{
				F3_TB_CX.Text = "0";
				pc.x = 0f; //mm
			}

			try
			{
				pc.y = float.Parse(F3_TB_CY.Text) * 0.01f;
			}
			catch
			{
				F3_TB_CY.Text = "0";
				pc.y = 0f; //mm
			}

			try
			{
				pc.z = float.Parse(F3_TB_CZ.Text) * 0.01f;
			}
			catch
			{
				F3_TB_CZ.Text = "-30";
				pc.z = -0.3f; //mm
			}

			// Example: size Z 60 and center Z -30 give ps.z 0.6 and pc.z -0.3, so pp.z is 0 and
			// pn.z is -0.6.
			pp.x = ps.x * 0.5f + pc.x;
			pp.y = ps.y * 0.5f + pc.y;
			pp.z = ps.z * 0.5f + pc.z;
			pn.x = pc.x - ps.x * 0.5f;
			pn.y = pc.y - ps.y * 0.5f;
			pn.z = pc.z - ps.z * 0.5f;

		}
		else
		{
			// Any stored index other than 0 or 1 is read as the size plus positive corner form.
			Form2.XYZp ps;

			try
			{
				ps.x = float.Parse(F3_TB_SX2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SX2.Text = "60";
				ps.x = 0.6f; //mm
			}

			try
			{
				ps.y = float.Parse(F3_TB_SY2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SY2.Text = "60";
				ps.y = 0.6f; //mm
			}

			try
			{
				ps.z = float.Parse(F3_TB_SZ2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_SZ2.Text = "60";
				ps.z = 0.6f; //mm
			}

			try
			{
				pp.x = float.Parse(F3_TB_PX2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PX2.Text = "30";
				pp.x = 0.3f; //mm
			}

			try
			{
				pp.y = float.Parse(F3_TB_PY2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PY2.Text = "30";
				pp.y = 0.3f; //mm
			}

			try
			{
				pp.z = float.Parse(F3_TB_PZ2.Text) * 0.01f;
			}
			catch
			{
				F3_TB_PZ2.Text = "0";
				pp.z = 0f; //mm
			}

			// The negative corner is the positive corner minus the size, e.g. P 30 and S 60 give
			// pn.x 0.3 - 0.6 = -0.3, shown as -30.
			pn.x = pp.x - ps.x;
			pn.y = pp.y - ps.y;
			pn.z = pp.z - ps.z;
		}

		// Storing the index here makes the next call read from the tab that is now showing.
		Properties.Settings.Default.D_F3TabStock = F3tabControlStock.SelectedIndex;
		if(Properties.Settings.Default.D_F3TabStock == 0)
		{
			// Multiplying by 100 undoes the 0.01 scale, and "0.####" keeps at most four decimals
			// with no trailing zeros.
			F3_TB_NX.Text = (100f * pn.x).ToString("0.####");
			F3_TB_NY.Text = (100f * pn.y).ToString("0.####");
			F3_TB_NZ.Text = (100f * pn.z).ToString("0.####");

			F3_TB_PX.Text = (100f * pp.x).ToString("0.####");
			F3_TB_PY.Text = (100f * pp.y).ToString("0.####");
			F3_TB_PZ.Text = (100f * pp.z).ToString("0.####");

			Properties.Settings.Default.D_F3_TB_PX = F3_TB_PX.Text;
			Properties.Settings.Default.D_F3_TB_PY = F3_TB_PY.Text;
			Properties.Settings.Default.D_F3_TB_PZ = F3_TB_PZ.Text;
			Properties.Settings.Default.D_F3_TB_NX = F3_TB_NX.Text;
			Properties.Settings.Default.D_F3_TB_NY = F3_TB_NY.Text;
			Properties.Settings.Default.D_F3_TB_NZ = F3_TB_NZ.Text;
		}
		else if(Properties.Settings.Default.D_F3TabStock == 1)
		{
			// Size is the corner difference, and the center is the midpoint, worked out in double
			// precision.
			F3_TB_SX.Text = (100.0f * (pp.x - pn.x)).ToString("0.####");
			F3_TB_SY.Text = (100.0f * (pp.y - pn.y)).ToString("0.####");
			F3_TB_SZ.Text = (100.0f * (pp.z - pn.z)).ToString("0.####");

			F3_TB_CX.Text = (100.0 * (pn.x + (pp.x - pn.x) * 0.5)).ToString("0.####");
			F3_TB_CY.Text = (100.0 * (pn.y + (pp.y - pn.y) * 0.5)).ToString("0.####");
			F3_TB_CZ.Text = (100.0 * (pn.z + (pp.z - pn.z) * 0.5)).ToString("0.####");

			Properties.Settings.Default.D_F3_TB_SX = F3_TB_SX.Text;
			Properties.Settings.Default.D_F3_TB_SY = F3_TB_SY.Text;
			Properties.Settings.Default.D_F3_TB_SZ = F3_TB_SZ.Text;

			Properties.Settings.Default.D_F3_TB_CX = F3_TB_CX.Text;
			Properties.Settings.Default.D_F3_TB_CY = F3_TB_CY.Text;
			Properties.Settings.Default.D_F3_TB_CZ = F3_TB_CZ.Text;
		}
		else //D_F3TabStock == 2
		{
			F3_TB_SX2.Text = (100f * (pp.x - pn.x)).ToString("0.####");
			F3_TB_SY2.Text = (100f * (pp.y - pn.y)).ToString("0.####");
			F3_TB_SZ2.Text = (100f * (pp.z - pn.z)).ToString("0.####");
			F3_TB_PX2.Text = (100f * pp.x).ToString("0.####");
			F3_TB_PY2.Text = (100f * pp.y).ToString("0.####");
			F3_TB_PZ2.Text = (100f * pp.z).ToString("0.####");

			// Tab 2 saves into the same size and positive corner setting keys that tabs 0 and 1
			// use.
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
	/// Restores the default stock: cylinder shape, corner form, corners (30, 30, 0) and (-30, -30,
	/// -60).
	/// </summary>
	private void F3buttonRE_Click(object sender, EventArgs e)
	{
		F3labelFit.Checked = false;
		F3RB_Cylinder.Checked = true;
		F3RB_Box.Checked = false;
		F3RB_Ball.Checked = false;
		F3RB_Non.Checked = false;

		// If the index changes, the tab handler runs here and rewrites the tab 0 fields. The
		// assignments that follow then replace those values with the defaults.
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

		Properties.Settings.Default.D_F3RB_Box = F3RB_Box.Checked;
		Properties.Settings.Default.D_F3RB_Cylinder = F3RB_Cylinder.Checked;
		Properties.Settings.Default.D_F3RB_Ball = F3RB_Ball.Checked;
		Properties.Settings.Default.Save();
	}

	/// <summary>
	/// Only updates the setting in memory, since this handler does not call Save.
	/// </summary>
	private void F3hScrollBarV_ValueChanged(object sender, EventArgs e)
	{
		Properties.Settings.Default.D_F3hScrollBarV = F3hScrollBarV.Value;
	}

	/// <summary>
	/// Loads a DXF chosen in the dialog, and returns with nothing changed if the dialog is
	/// cancelled.
	/// </summary>
	private void F3DxfOpen_Click(object sender, EventArgs e)
	{
		this.openFileDialog3.Filter = "DXFファイル(*.DXF *.dxf)|*.DXF;*.dxf";

		if(this.openFileDialog3.ShowDialog() == DialogResult.OK)
		{
			sFileName3 = this.openFileDialog3.FileName;
			F3_DxfName.Text = System.IO.Path.GetFileName(sFileName3);

			// Code page 932 is Shift_JIS. Line endings are then turned to "\n" so the stored text
			// has a single line-break form.
			StreamReader f = new StreamReader(sFileName3, Encoding.GetEncoding(932));
			//読み込んだファイル全行内容を文字列に設定する
			Properties.Settings.Default.D_DxfText = f.ReadToEnd();
			Properties.Settings.Default.D_DxfText = Properties.Settings.Default.D_DxfText.Replace("\r\n", "\n");
			f.Close();
			// Text containing neither ENTITIES nor ENDSEC anywhere is rejected. The name is shown
			// in red, the origin label is reset, and the "DxfErase" marker is stored in place of
			// the text.
			if(Regex.Match(Properties.Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success == false)
			{
				F3_DxfName.Text += " は、 *.dxf ファイル？";
				F3_DxfName.ForeColor = Color.Red;
				F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
				Properties.Settings.Default.D_DxfText = "DxfErase";
				F3DxfErase.Visible = false;
				F3_OriginLayerXY.ForeColor = Color.LightGray;
				return;
			}
		}
		else
		{
			return;
		}

		F3_DxfName.ForeColor = Color.Blue;
		F3DxfErase.Visible = true;

		// DxfTextPre keeps the loaded text so the shift and reset handlers can put it back into
		// D_DxfText.
		DxfTextPre = Properties.Settings.Default.D_DxfText;

		try
		{
			// The current offset fields are copied into settings. A field that does not parse
			// becomes 0.0, both in the box and in the setting.
			Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text);
		}
		catch
		{
			F3_Dxf_X.Text = "0.0";
			Properties.Settings.Default.D_DxfX = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
		}
		catch
		{
			F3_Dxf_Y.Text = "0.0";
			Properties.Settings.Default.D_DxfY = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
		}
		catch
		{
			F3_Dxf_Z.Text = "0.0";
			Properties.Settings.Default.D_DxfZ = 0.0f;
		}

	}

	/// <summary>
	/// Unloads the drawing by storing the "DxfErase" marker in both D_DxfText and DxfTextPre, and
	/// restores the idle labels.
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

	/// <summary>
	/// Applies the offsets typed into the X, Y and Z boxes, saves them, and hides the button again
	/// until the next edit.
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
			Properties.Settings.Default.D_DxfX = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
		}
		catch
		{
			F3_Dxf_Y.Text = "0.0";
			Properties.Settings.Default.D_DxfY = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
		}
		catch
		{
			F3_Dxf_Z.Text = "0.0";
			Properties.Settings.Default.D_DxfZ = 0.0f;
		}

		Properties.Settings.Default.D_DxfText = DxfTextPre;//DxfTextはこのフォーム上で未更新なので、#のドラッグ＆ドロップ時のD_DxfTextを入れる
		Properties.Settings.Default.Save();
		F3DxfShiftButton.Visible = false;
	}

	/// <summary>
	/// Returns the origin layer name to "ORIGIN", sets the offsets to zero and selects G17, which
	/// also fires that radio's handler.
	/// </summary>
	private void F3_reset_Click(object sender, EventArgs e)
	{
		F3_OriginLayerName.Text = "ORIGIN";
		Properties.Settings.Default.D_DxfOriginName = "ORIGIN";
		F3_Dxf_X.Text = "0.0";
		Properties.Settings.Default.D_DxfX = 0.0f;
		F3_Dxf_Y.Text = "0.0";
		Properties.Settings.Default.D_DxfY = 0.0f;
		F3_Dxf_Z.Text = "0.0";
		Properties.Settings.Default.D_DxfZ = 0.0f;
		F3radioG17.Checked = true;//回転の初期値をこれに戻す

		F3DxfShiftButton.Visible = false;
		Properties.Settings.Default.Save();

		// This restore runs after Save, so it stays in memory until some later Save writes
		// settings.
		Properties.Settings.Default.D_DxfText = DxfTextPre;//DxfTextはこのフォーム上で未更新なので、ORIGINでシフトする場合のD_DxfTextを入れる
	}

	/// <summary>
	/// Only the first path of a multi-file drop is used.
	/// </summary>
	private void Tab05_DragDrop(object sender, DragEventArgs e)
	{
		//ドロップしたファイルのパスを取得する
		sFileName3 = ((string[])(e.Data.GetData(DataFormats.FileDrop)))[0];

		F3DropText();
	}
	/// <summary>
	/// Reads sFileName3 with the same checks and side effects as the open dialog path.
	/// </summary>
	public void F3DropText()
	{
		try
		{
			StreamReader f;
			// This first reader uses the default encoding and is disposed at once. The text itself
			// is read by the second reader, which uses code page 932.
			using(StreamReader f0 = new StreamReader(sFileName3))
			{
				f = new StreamReader(sFileName3, Encoding.GetEncoding(932));
			}
			//読み込んだファイル全行内容を文字列に設定する
			Properties.Settings.Default.D_DxfText = f.ReadToEnd();
			Properties.Settings.Default.D_DxfText = Properties.Settings.Default.D_DxfText.Replace("\r\n", "\n");
			f.Close();

			F3_DxfName.Text = System.IO.Path.GetFileName(sFileName3);

			if(Regex.Match(Properties.Settings.Default.D_DxfText, @"(ENTITIES|ENDSEC)").Success == false)
			{
				F3_DxfName.Text += " は、 *.dxf ファイル？";
				F3_DxfName.ForeColor = Color.Red;
				F3_OriginLayerXY.Text = "図面基準 ：　X 0.0  Y 0.0";
				Properties.Settings.Default.D_DxfText = "DxfErase";
				F3DxfErase.Visible = false;
				F3_OriginLayerXY.ForeColor = Color.LightGray;
				return;
			}
		}
		catch
		{
			// Any exception in the try block, from opening or reading, shows this file-in-use
			// message. It also clears sFileName3 and leaves the settings as they were before the
			// drop.
			MessageBox.Show(sFileName3 + " は、\n別のプロセスで使用されているため、アクセスできませんでした。");
			sFileName3 = "";
			return;
		}

		F3_DxfName.ForeColor = Color.Blue;
		F3DxfErase.Visible = true;
		DxfTextPre = Properties.Settings.Default.D_DxfText;

		try
		{
			Properties.Settings.Default.D_DxfX = float.Parse(F3_Dxf_X.Text);
		}
		catch
		{
			F3_Dxf_X.Text = "0.0";
			Properties.Settings.Default.D_DxfX = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfY = float.Parse(F3_Dxf_Y.Text);
		}
		catch
		{
			F3_Dxf_Y.Text = "0.0";
			Properties.Settings.Default.D_DxfY = 0.0f;
		}

		try
		{
			Properties.Settings.Default.D_DxfZ = float.Parse(F3_Dxf_Z.Text);
		}
		catch
		{
			F3_Dxf_Z.Text = "0.0";
			Properties.Settings.Default.D_DxfZ = 0.0f;
		}
	}

	private void Tab05_DragEnter(object sender, DragEventArgs e)
	{
		// Accepts the drag as a copy only when it carries file-drop data.
		e.Effect = e.Data.GetData(DataFormats.FileDrop) == null ? DragDropEffects.None : DragDropEffects.Copy;
	}

	/// <summary>
	/// Showing the shift button signals that an offset was edited but not applied yet.
	/// </summary>
	private void F3_Dxf_X_TextChanged(object sender, EventArgs e)
	{
		F3DxfShiftButton.Visible = true;
	}

	/// <summary>
	/// Highlights the selected plane and stores 0, 1 or 2 for G17, G18 or G19. It relabels the
	/// three offset boxes so that G18 shows Z, X, Y and G19 shows Y, Z, X.
	/// </summary>
	private void F3radioG17_CheckedChanged(object sender, EventArgs e)
	{
		if(F3radioG17.Checked == true)
		{
			F3radioG17.ForeColor = Color.Blue;
			F3radioG18.ForeColor = Color.LightGray;
			F3radioG19.ForeColor = Color.LightGray;
			F3MovelLabelX.Text = "X";
			F3MovelLabelY.Text = "Y";
			F3MovelLabelZ.Text = "Z";
			Properties.Settings.Default.D_DxfRotateXYZ = 0;
		}
		else if(F3radioG18.Checked == true)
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
		Properties.Settings.Default.Save();
	}

	/// <summary>
	/// Greys out the origin layer name and circle fields while the checkbox is unchecked.
	/// </summary>
	private void F3DxMkcheckBox_ORIGIN_Layer_CheckedChanged(object sender, EventArgs e)
	{
		if(F3DxMkcheckBox_ORIGIN_Layer.Checked)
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

	/// <summary>
	/// The G00 Z layer field is shown in OrangeRed only while both the Z and G00 checkboxes are
	/// checked.
	/// </summary>
	private void F3DxMkCheckBox_Z_Layer_CheckedChanged(object sender, EventArgs e)
	{
		if(F3DxMkCheckBox_Z_Layer.Checked)
		{
			F3DxMkCheckBox_Z_Layer.ForeColor = Color.Black;
			F3DxMkG01Z_Layer.ForeColor = Color.LimeGreen;
			if(F3DxMkCheckBox_G00_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
			else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
			F3DxMkL_Z.ForeColor = Color.Black;
		}
		else
		{
			F3DxMkCheckBox_Z_Layer.ForeColor = Color.LightGray;
			F3DxMkG01Z_Layer.ForeColor = Color.LightGray;
			if(F3DxMkCheckBox_G00_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
			else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
			F3DxMkL_Z.ForeColor = Color.LightGray;
		}

	}

	/// <summary>
	/// Mirrors the Z handler, so the G00 Z field needs both boxes checked to be shown in color.
	/// </summary>
	private void F3DxMkCheckBox_G00_Layer_CheckedChanged(object sender, EventArgs e)
	{
		if(F3DxMkCheckBox_G00_Layer.Checked)
		{
			F3DxMkCheckBox_G00_Layer.ForeColor = Color.OrangeRed;
			F3DxMkG00XY_Layer.ForeColor = Color.OrangeRed;
			if(F3DxMkCheckBox_Z_Layer.Checked) F3DxMkG00Z_Layer.ForeColor = Color.OrangeRed;
			else F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
		}
		else
		{
			F3DxMkCheckBox_G00_Layer.ForeColor = Color.LightGray;
			F3DxMkG00XY_Layer.ForeColor = Color.LightGray;
			F3DxMkG00Z_Layer.ForeColor = Color.LightGray;
		}

	}

	/// <summary>
	/// Resets the layer options to their defaults and saves them. The Checked changes fire the
	/// three color handlers above.
	/// </summary>
	private void F3DxMkReset_Click(object sender, EventArgs e)
	{
		F3DxMkcheckBox_ORIGIN_Layer.Checked = true;
		F3DxMkCheckBox_Z_Layer.Checked = false;
		F3DxMkCheckBox_G00_Layer.Checked = false;
		F3DxMkORIGIN_Layer.Text = "ORIGIN";
		F3DxMkORIGIN_circle.Text = "20";
		F3DxMkG01XY_Layer.Text = "G01-XYZ";
		F3DxMkG01Z_Layer.Text = "G01-Y";
		F3DxMkG00XY_Layer.Text = "G00-XYZ";
		F3DxMkG00Z_Layer.Text = "G00-Y";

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

	private void F3DxMkSave_Click(object sender, EventArgs e)
	{
		// Skips DXF_Changed when the stored text is empty or is exactly "G0\r\n".
		if(Properties.Settings.Default.D_F2textBox2 == "" || Properties.Settings.Default.D_F2textBox2 == "G0\r\n") return;
		DXF_Changed();
	}
}
}
