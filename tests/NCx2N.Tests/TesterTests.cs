/*
 * These tests drive the NC tester window and its drawing-settings window through reflection
 * helpers, exercising the same handlers a user would trigger. They cover playback positions, DXF
 * drawing records, DXF export and binary STL loading. Every test starts from reset settings in
 * `OpenTester`, and global settings such as `D_DxfText` or `D_StlClear` are changed before
 * `Graphic_OpenTK` is called so that the redraw sees them. Parallel runs are disabled because the
 * forms and settings are shared.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using OpenTK;
using Xunit;

namespace NCx2N.Tests {
    public class TesterTests {
        /// <summary>
        /// Opens the tester with first-start settings and pumps the message loop until `gl_first`
        /// clears, so the GL control is ready before any drawing call.
        /// </summary>
        static Form2 OpenTester() {
            Ui.FreshSettings();
            Form2 form2 = new Form2();
            form2.Show();
            Ui.Pump(() => !form2.gl_first);
            return form2;
        }

        static void Analyse(Form2 form2, string program) {
            // The asserts follow this assignment directly, so the tests rely on the text change
            // itself running the analysis and redraw.
            form2.F2textBox2.Text = new NCTextStep1().CommentCut(program);
        }

        [Fact]
        public void RedrawEndsAtTheLastPointAndPlaybackStepsOneLine() {
            using (Form2 form2 = OpenTester()) {
                Analyse(form2, "G92 X0 Y0\nG90 G01 X10. Y5.\nX20.\nY-5.\nM02\n");
                // Y is modal: after Y5. is set, `X20.` keeps it, and `Y-5.` then ends the path at
                // 20 -5.
                Assert.Equal(new[] { 20f, -5f }, new[] { form2.PtPnow.x, form2.PtPnow.y });

                form2.index_Now = 2;
                // One timer tick advances the playback index by one. The point shown is then 20 5,
                // where `X20.` leaves the tool.
                Ui.Click(form2, "F2timer_Tick");
                Assert.Equal(3, form2.index_Now);
                Assert.Equal(new[] { 20f, 5f }, new[] { form2.PtPnow.x, form2.PtPnow.y });

                // Stepping back (Shift) on an empty text stays at its start.
                form2.F2textBox2.Text = "";
                Ui.Call(form2, "GlControl1_KeyDown", null, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Shift));
                Ui.Click(form2, "F2timer_Tick");
                Assert.Equal(0, form2.animationCont);
            }
        }

        [Fact]
        public void TextThatIsNotAnAnalysisDrawsOnlyTheRowsThereAre() {
            using (Form2 form2 = OpenTester()) {
                Analyse(form2, "G90 G01 X3. Y4.\n");
                form2.F2textBox2.Text = "\r\n  準備完了\r\n\r\n  (￣▽￣)";
                // Replacing the text with lines that are not an analysis leaves the last drawn
                // point at the earlier 3 4.
                Assert.Equal(new[] { 3f, 4f }, new[] { form2.PtPnow.x, form2.PtPnow.y });
            }
        }

        /// <summary>
        /// Standard DXF group codes: 8 is the layer, 10/20/30 a start or centre, 11/21/31 an end,
        /// 40 the radius, 50/51 the arc angles, 90 the vertex count and 42 a bulge. The polyline's
        /// first segment is bulged and its second is straight.
        /// </summary>
        const string Dxf =
            "0\nSECTION\n2\nENTITIES\n" +
            "0\nLINE\n8\n0\n10\n0\n20\n0\n30\n0\n11\n10\n21\n0\n31\n0\n" +
            "0\nARC\n8\n0\n10\n0\n20\n0\n30\n0\n40\n5\n50\n0\n51\n90\n" +
            "0\nCIRCLE\n8\nORIGIN\n10\n2\n20\n3\n30\n0\n40\n1\n" +
            "0\nLWPOLYLINE\n8\n0\n90\n3\n70\n0\n10\n0\n20\n0\n42\n1\n10\n2\n20\n0\n10\n2\n20\n5\n" +
            "0\nENDSEC\n0\nEOF\n";

        [Fact]
        public void DxfDrawingBecomesThePlottersRecordsAndEraseClearsThem() {
            using (Form2 form2 = OpenTester()) {
                Properties.Settings.Default.D_DxfText = Dxf;
                form2.Graphic_OpenTK();
                string[] records = form2.Dxf_XYZ_text.TrimEnd('\n').Split('\n');
                // Five records come out: the line, the arc, the circle, and one each for the
                // polyline's bulged and straight segments.
                Assert.Equal(5, form2.DXF_IntGyouCnt);
                // The circle on the layer ORIGIN at 2 3 is the drawing's 0 0.
                Assert.Equal("線a-2b-3c0d8e-3f0g", records[0]);
                Assert.StartsWith("弧a3b-3c0d-2e2f0g-2h-3i0j5k0l90", records[1]);
                Assert.Equal("円a1b0c0d1e0f0g0h0i0j1", records[2]);
                Assert.Equal("膨a-2b-3c0d0e-3f0g-1h-3j1m1", records[3]);
                Assert.Equal("連a0b-3c0d0e2f0g", records[4]);
                // The G18 and G19 plotters read the same records.
                Properties.Settings.Default.D_DxfRotateXYZ = 1;
                form2.Graphic_OpenTK();
                Properties.Settings.Default.D_DxfRotateXYZ = 2;
                form2.Graphic_OpenTK();

                // A file whose origin circle is on the layer L2, opened with L2 typed and 設定 pressed.
                string path = Path.Combine(Path.GetTempPath(), "ncxt-l2.dxf");
                File.WriteAllText(path, Dxf.Replace("ORIGIN", "L2"));
                Properties.Settings.Default.D_DxfRotateXYZ = 0;
                Form3 form3 = Ui.Get<Form3>(form2, "form3");
                form3.sFileName3 = path;
                // Loads the written file into the settings window, as a dropped file would be.
                form3.F3DropText();
                form3.F3_OriginLayerName.Text = "L2";
                Ui.Click(form3, "F3DxfShiftButton_Click");
                form2.Graphic_OpenTK();
                Assert.Equal("線a-2b-3c0d8e-3f0g", form2.Dxf_XYZ_text.Split('\n')[0]);
                Assert.Equal("図面基準 ：　X 2  Y 3", form3.F3_OriginLayerXY.Text);

                // 消去, then 初期化 on the 図面 page.
                Ui.Click(form3, "F3DxfErase_Click");
                Ui.Click(form3, "F3_reset_Click");
                form2.Graphic_OpenTK();
                Assert.Equal(0, form2.DXF_IntGyouCnt);
                Assert.Equal("", form2.Dxf_XYZ_text);
            }
        }

        [Fact]
        public void DxfExportDrawsTheMovesAfterADwellAndACompensationCode() {
            using (Form2 form2 = OpenTester()) {
                Properties.Settings.Default.D_F2textBox2 = new NCTextStep1().CommentCut(
                    "G92 X0 Y0\nG90 G01 X10. Y0\nG04 P500\nY10.\nG41 H1\nX0\nG40\nG03 I-5.\nG02 X0 Y0 J-5.\nM02\n");
                string path = Path.Combine(Path.GetTempPath(), "ncxt-export.dxf");
                File.Delete(path);
                // The save-dialog answer is armed before the click, because the dialog blocks
                // until it is answered.
                Ui.SaveAs(path);
                Ui.Click(Ui.Get<Form3>(form2, "form3"), "F3DxMkSave_Click");

                // Code page 932 is Shift_JIS, the encoding the export is read back with.
                string entities = File.ReadAllText(path, Encoding.GetEncoding(932)).Replace("\n", " ");
                // The dwell `G04 P500` adds no entity, so the next line runs from 10 0 to 10 10.
                Assert.Contains("LINE   8 G01-XYZ   6 CONTINUOUS  62     7  10 10.  20 0  30 0  11 10.  21 10. ", entities);
                Assert.Contains("LINE   8 G01-XYZ   6 CONTINUOUS  62     7  10 10.  20 10.  30 0  11 0  21 10. ", entities);
                // The full circle's I does not carry over to the arc that gives only J.
                Assert.Contains("CIRCLE   8 G01-XYZ   6 CONTINUOUS  62     7  10 -5.  20 10.  30 0  40 5. ", entities);
                // `G02` from 0 10 to 0 0 with `J-5.` has centre 0 5. Going clockwise from 90° to
                // 270° is written as the counterclockwise DXF arc 270 to 90.
                Assert.Contains("ARC   8 G01-XYZ   6 CONTINUOUS  62     7  10 0  20 5.  30 0  40 5.  50 270.  51 90. ", entities);
            }
        }

        /// <summary>
        /// Writes a binary STL: an 80-byte header, a uint32 triangle count, and for each triangle a
        /// zero normal, nine vertex floats and a uint16 attribute.
        /// </summary>
        static void WriteStl(string path) {
            float[][] triangles = {
                new float[] { 0, 0, 0, 10, 0, 0, 0, 10, 0 },
                new float[] { 10, 0, 0, 10, 10, 0, 0, 10, 5 },
            };
            using (BinaryWriter writer = new BinaryWriter(File.Create(path))) {
                writer.Write(new byte[80]);
                writer.Write((uint)triangles.Length);
                foreach (float[] triangle in triangles) {
                    for (int i = 0; i < 3; i++) writer.Write(0f);
                    foreach (float value in triangle) writer.Write(value);
                    writer.Write((ushort)0);
                }
            }
        }

        [Fact]
        public void BinaryStlLoadsItsTrianglesAndClearEmptiesTheModel() {
            string path = Path.Combine(Path.GetTempPath(), "ncxt-two.stl");
            WriteStl(path);
            using (Form2 form2 = OpenTester()) {
                Ui.Call(form2, "LoadBinarySTL", path);
                // Keeps a reference to the loaded list itself. The later count of 0 therefore
                // shows the clear empties this same list.
                IList triangles = Ui.Get<IList>(form2, "stlTriangles");
                Assert.Equal(2, triangles.Count);
                Assert.Equal(new Vector3(10, 10, 0), Ui.Get<Vector3>(triangles[1], "v2"));
                Assert.Equal(new Vector3(0, 10, 5), Ui.Get<Vector3>(triangles[1], "v3"));

                Form3 form3 = Ui.Get<Form3>(form2, "form3");
                form3.sFileName4 = path;
                // Setting `D_StlClear` with a file name present makes the next redraw empty the
                // model.
                Properties.Settings.Default.D_StlClear = true;
                form2.Graphic_OpenTK();
                Assert.Equal(0, triangles.Count);
            }
        }
    }
}
