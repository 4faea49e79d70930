/*
 * Draws the records held in Dxf_XYZ_text as OpenGL line segments inside one GL.Begin/GL.End pair.
 * PlotData_DXF_G18 first splits the text into DXF_IntGyouCnt newline-ended records. Each record
 * opens with a one-character kind tag, carries six numbers between the markers a to g, and ends in
 * a tail that starts at g. It then walks the parsed rows and, by tag, emits a straight segment, a
 * 36-chord circle or an arc cut into 10-degree chords, reading centre, radius and angles from the
 * tail. Every coordinate is scaled by 0.01, with the record's first and second numbers on GL z and
 * x and the third as the height on GL y.
 */
namespace NCx2N {
  using System;
  using System.Windows.Forms;
  using OpenTK;
  using OpenTK.Graphics;
  using OpenTK.Graphics.OpenGL;

  public partial class Form2 : Form {

    /// <summary>
    /// Every record is parsed into local arrays before the GL batch opens, so a malformed record
    /// throws before any vertex is sent; a row count of zero returns at once with nothing drawn.
    /// </summary>
    private void PlotData_DXF_G18(){

      // ＤＸＦファイルのデータをプロットする
      if (DXF_IntGyouCnt == 0) return;

      int i, j, num_p;
      string Temp_text;
      int Mojiban = 0;
      int Gyouno = 0;

      // DXFtemp01 to DXFtemp08 hold the positions of the newline and the markers a to g in the
      // current record; DXFtemp09 to DXFtemp13 hold marker positions inside one row's tail.
      int DXFtemp01 = 0;
      int DXFtemp02 = 0;
      int DXFtemp03 = 0;
      int DXFtemp04 = 0;
      int DXFtemp05 = 0;
      int DXFtemp06 = 0;
      int DXFtemp07 = 0;
      int DXFtemp08 = 0;
      int DXFtemp09 = 0;
      int DXFtemp10 = 0;
      int DXFtemp11 = 0;
      int DXFtemp12 = 0;
      int DXFtemp13 = 0;

      // Pieces cut from a tail and overwritten for each row: centre first and second coordinates,
      // a third field, radius, start angle, and end angle or, for the 膨 group, the direction
      // value.
      string DXF_temp01_Text = "";
      string DXF_temp02_Text = "";
      string DXF_temp03_Text = "";
      string DXF_temp04_Text = "";
      string DXF_temp05_Text = "";
      string DXF_temp06_Text = "";

      // One slot per record, indexed by row: the tag character, and the tail from marker g through
      // the newline.
      string[] DXF_Gijutu = new string[DXF_IntGyouCnt];
      string[] DXF_Togu = new string[DXF_IntGyouCnt];
      // Columns 0 and 1 take the record's first and second numbers and columns 2 and 3 its fourth
      // and fifth; DXF_IJ takes the third and sixth, which end up on the GL y axis.
      float[,] DXF_XYZ = new float[DXF_IntGyouCnt, 4];
      float[,] DXF_IJ = new float[DXF_IntGyouCnt, 2];

      string[] DXF_TempText = new string[DXF_IntGyouCnt];
      string[] DXF_Text = new string[DXF_IntGyouCnt];

      // Each pass consumes one record starting at Mojiban, the offset of its tag. Each marker is
      // searched from the previous marker's position, so a record must hold a, b, c, d, e, f and g
      // in that order. A missing marker among a to f makes IndexOf return -1, which the next
      // IndexOf call rejects with an ArgumentOutOfRangeException.
      while (DXF_IntGyouCnt > Gyouno) {

        Temp_text = Mid_A(Dxf_XYZ_text, Mojiban, 1);
        DXFtemp02 = Dxf_XYZ_text.IndexOf("a", Mojiban);
        DXFtemp03 = Dxf_XYZ_text.IndexOf("b", DXFtemp02);
        DXFtemp04 = Dxf_XYZ_text.IndexOf("c", DXFtemp03);
        DXFtemp05 = Dxf_XYZ_text.IndexOf("d", DXFtemp04);
        DXFtemp06 = Dxf_XYZ_text.IndexOf("e", DXFtemp05);
        DXFtemp07 = Dxf_XYZ_text.IndexOf("f", DXFtemp06);
        DXFtemp08 = Dxf_XYZ_text.IndexOf("g", DXFtemp07);

        // The newline is searched from marker f, so a record ends at the first newline after f.
        DXFtemp01 = Dxf_XYZ_text.IndexOf("\n", DXFtemp07);
        // The offsets passed to Mid_A treat it as taking a zero-based start and a length. Here it
        // takes the single tag character. A number between two markers starts one past the first
        // marker and is (next - this - 1) characters long: in "線a10b20c0d30e40f0g", a sits at 1
        // and b at 4, giving start 2, length 2 and the text "10".
        DXF_Gijutu[Gyouno] = Mid_A(Dxf_XYZ_text, Mojiban, 1);
        // float.Parse follows the current culture's number format and throws FormatException on
        // text that is not a number, including an empty field between two adjacent markers.
        DXF_XYZ[Gyouno, 0] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp02 + 1, DXFtemp03 - DXFtemp02 - 1));
        DXF_XYZ[Gyouno, 1] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp03 + 1, DXFtemp04 - DXFtemp03 - 1));
        // Fields are stored out of textual order: the third number goes to DXF_IJ between the two
        // DXF_XYZ pairs, and the sixth goes to DXF_IJ column 1.
        DXF_IJ[Gyouno, 0] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp04 + 1, DXFtemp05 - DXFtemp04 - 1));
        DXF_XYZ[Gyouno, 2] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp05 + 1, DXFtemp06 - DXFtemp05 - 1));
        DXF_XYZ[Gyouno, 3] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp06 + 1, DXFtemp07 - DXFtemp06 - 1));
        DXF_IJ[Gyouno, 1] = float.Parse(Mid_A(Dxf_XYZ_text, DXFtemp07 + 1, DXFtemp08 - DXFtemp07 - 1));
        // The tail keeps marker g at index 0 and the newline as its last character. The tag
        // branches below rely on both: they search from index 1 and cut each last field one
        // character short.
        DXF_Togu[Gyouno] = Mid_A(Dxf_XYZ_text, DXFtemp08, (DXFtemp01 - DXFtemp08 + 1));

        DXF_TempText[Gyouno] = Mid_A(Dxf_XYZ_text, Mojiban, (DXFtemp01 - DXFtemp08 + 1));

        // Step past the newline to the next record's tag. Gyouno counts rows, so exactly
        // DXF_IntGyouCnt records are read even if more text follows. If fewer records exist, a
        // marker search fails.
        Mojiban = DXFtemp01 + 1;
        Gyouno++;
      }

      // One-pixel lines. The colour below is set once and applies to every vertex in the batch.
      GL.LineWidth(1);
      // BeginMode.Lines joins vertices in independent pairs. Every branch below must emit an even
      // number of vertices, or all later segments shift by one vertex.
      GL.Begin(BeginMode.Lines);

      // The line grey follows the background setting: 0 gives 0.8, 1 gives 0.9, 2 gives white and
      // any other value gives 0.5.
      if (Properties.Settings.Default.D_F2BackColor == 0) GL.Color3(0.8, 0.8, 0.8);
      else if (Properties.Settings.Default.D_F2BackColor == 1) GL.Color3(0.9, 0.9, 0.9);
      else if (Properties.Settings.Default.D_F2BackColor == 2) GL.Color3(1.0, 1.0, 1.0);
      else GL.Color3(0.5, 0.5, 0.5);
      // Rows are drawn in record order; a tag that matches none of the branches draws nothing for
      // that row.
      for (i = 0; i < DXF_IntGyouCnt; i++) {

        // ＤＸＦのデータをプロットする
        if (DXF_Gijutu[i] == "線" || DXF_Gijutu[i] == "連" || DXF_Gijutu[i] == "続" || DXF_Gijutu[i] == "閉" || DXF_Gijutu[i] == "開") {
          // Straight segment between the record's two points. The first field goes to GL z, the
          // second to GL x and the third to GL y, each times 0.01, so fields 100, 250, 0 start the
          // segment at (2.5, 0, 1.0).
          GL.Vertex3(DXF_XYZ[i, 1] * 0.01, DXF_IJ[i, 0] * 0.01, DXF_XYZ[i, 0] * 0.01);
          // The end point uses the fourth, fifth and sixth fields in the same axis order.
          GL.Vertex3(DXF_XYZ[i, 3] * 0.01, DXF_IJ[i, 1] * 0.01, DXF_XYZ[i, 2] * 0.01);
        }
        else if (DXF_Gijutu[i] == "円") {
          // Circle tail layout: centre first coordinate after g, second after h, a field after i,
          // and the radius after j. The h search starts at 1 to step over the g at index 0.
          DXFtemp09 = DXF_Togu[i].IndexOf('h', 1);
          DXFtemp10 = DXF_Togu[i].IndexOf('i', DXFtemp09);
          DXFtemp11 = DXF_Togu[i].IndexOf('j', DXFtemp10);
          // Each piece starts one past its marker; the first piece starts at 1, just after g.
          DXF_temp01_Text = Mid_A(DXF_Togu[i], 1, DXFtemp09 - 1);
          DXF_temp02_Text = Mid_A(DXF_Togu[i], DXFtemp09 + 1, DXFtemp10 - DXFtemp09 - 1);
          DXF_temp03_Text = Mid_A(DXF_Togu[i], DXFtemp10 + 1, DXFtemp11 - DXFtemp10 - 1);
          // The radius runs from after j up to, but not including, the tail's last character,
          // which is the newline.
          DXF_temp04_Text = Mid_A(DXF_Togu[i], DXFtemp11 + 1, DXF_Togu[i].Length - DXFtemp11 - 2);
          Double jj = 0;
          // 36 chords of 0.1745329 rad (10 degrees) close the full turn; chord j runs from j*10 to
          // (j+1)*10 degrees.
          for (j = 0; j < 36; j++) {
            jj = 0.1745329F * (float)j;
            // Angle 0 lies along the first coordinate (GL z) and grows toward the second (GL x),
            // the same placement the arc branches use; the height is the record's third field.
            // With centre (100, 50) and radius 20, chord 0 starts at z = 1.2, x = 0.5 and ends
            // near z = 1.197, x = 0.535.
            GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin(jj)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos(jj)) + float.Parse(DXF_temp01_Text)) * 0.01);
            jj = 0.1745329F * ((float)j + 1);
            GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin(jj)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos(jj)) + float.Parse(DXF_temp01_Text)) * 0.01);
          }

        }
        else if (DXF_Gijutu[i] == "弧") {
          // Arc tail layout: centre coordinates after g and h, radius after j, start angle in
          // degrees after k, and end angle after l up to the newline.
          DXFtemp09 = DXF_Togu[i].IndexOf('h', 1);
          DXFtemp10 = DXF_Togu[i].IndexOf('i', DXFtemp09);
          DXFtemp11 = DXF_Togu[i].IndexOf('j', DXFtemp10);
          DXFtemp12 = DXF_Togu[i].IndexOf('k', DXFtemp11);
          DXFtemp13 = DXF_Togu[i].IndexOf('l', DXFtemp12);
          DXF_temp01_Text = Mid_A(DXF_Togu[i], 1, DXFtemp09 - 1);
          DXF_temp02_Text = Mid_A(DXF_Togu[i], DXFtemp09 + 1, DXFtemp10 - DXFtemp09 - 1);
          DXF_temp03_Text = Mid_A(DXF_Togu[i], DXFtemp10 + 1, DXFtemp11 - DXFtemp10 - 1);
          DXF_temp04_Text = Mid_A(DXF_Togu[i], DXFtemp11 + 1, DXFtemp12 - DXFtemp11 - 1);
          DXF_temp05_Text = Mid_A(DXF_Togu[i], DXFtemp12 + 1, DXFtemp13 - DXFtemp12 - 1);
          DXF_temp06_Text = Mid_A(DXF_Togu[i], DXFtemp13 + 1, DXF_Togu[i].Length - DXFtemp13 - 2);
          // A negative radius is re-cut from its second character, which drops a leading minus
          // sign so the arc is drawn with the magnitude.
          if (float.Parse(DXF_temp04_Text) < 0) {
            DXF_temp04_Text = Mid_A(DXF_temp04_Text, 1, DXFtemp12 - DXFtemp11 - 1);
          }
          // Start below end: the arc runs upward from start to end without crossing 0 degrees.
          if (float.Parse(DXF_temp05_Text) < float.Parse(DXF_temp06_Text)) {
            // Whole 10-degree steps in the span, truncated: start 30 and end 75 give 45 / 10 = 4.
            num_p = (int)((float.Parse(DXF_temp06_Text) - float.Parse(DXF_temp05_Text)) / 10);
            if (num_p != 0) {
              // First chord, from the start angle to start plus 10 degrees (0.1745329 rad); degree
              // values are converted with 3.14159 / 180.
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
              // Chord j spans steps j to j+1. With start 30 and num_p = 4, these chords cover
              // 40-50, 50-60 and 60-70. When num_p is 1 the body never runs and j stays 1.
              for (j = 1; j < num_p; j++) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              // After the loop, j equals num_p, so this closing chord joins the last whole step to
              // the exact end angle: 70 to 75 in the example, for num_p + 1 chords in all.
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
            }
            else {
              // A span under 10 degrees gives one chord straight from start to end.
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
            }
          }
          else {
            // Start at or above end: the span wraps through 360, so equal angles give a full turn.
            // Start 350 and end 25 give (360 - 350 + 25) / 10 = 3, with chords 350-360, 360-370
            // and 370-380, then 380 to 25, which sin and cos treat as 385.
            num_p = (int)((360.0F - float.Parse(DXF_temp05_Text) + float.Parse(DXF_temp06_Text)) / 10);
            if (num_p != 0) {
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
              for (j = 1; j < num_p; j++) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
            }
            else {
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp05_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((float.Parse(DXF_temp06_Text) * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
            }
          }
        }
        else if (DXF_Gijutu[i] == "膨" || DXF_Gijutu[i] == "張" || DXF_Gijutu[i] == "尻" || DXF_Gijutu[i] == "尾") {
          // Tail for this group: centre coordinates after g and h, radius after j, and after m a
          // value whose sign picks the direction. Start and end angles come from the record's two
          // points rather than from the tail. With no i or k marker, the h-to-j piece is the
          // second centre coordinate.
          DXFtemp09 = DXF_Togu[i].IndexOf('h', 1);
          DXFtemp11 = DXF_Togu[i].IndexOf('j', DXFtemp09);
          DXFtemp13 = DXF_Togu[i].IndexOf('m', DXFtemp11);
          DXF_temp01_Text = Mid_A(DXF_Togu[i], 1, DXFtemp09 - 1);
          DXF_temp02_Text = Mid_A(DXF_Togu[i], DXFtemp09 + 1, DXFtemp11 - DXFtemp09 - 1);
          DXF_temp04_Text = Mid_A(DXF_Togu[i], DXFtemp11 + 1, DXFtemp13 - DXFtemp11 - 1);
          DXF_temp06_Text = Mid_A(DXF_Togu[i], DXFtemp13 + 1, DXF_Togu[i].Length - DXFtemp13 - 2);
          // As in the arc branch, a negative radius loses its leading sign.
          if (float.Parse(DXF_temp04_Text) < 0) {
            DXF_temp04_Text = Mid_A(DXF_temp04_Text, 1, DXFtemp13 - DXFtemp11 - 1);
          }

          // Angle of each end point about the centre, measured from the first-coordinate axis
          // toward the second, which matches the circle's sin/cos placement. Only fields 1, 2 and
          // 4, 5 take part; the heights do not.
          float kakudo1 = (float)Math.Atan2(DXF_XYZ[i, 1] - double.Parse(DXF_temp02_Text), DXF_XYZ[i, 0] - double.Parse(DXF_temp01_Text));
          float kakudo2 = (float)Math.Atan2(DXF_XYZ[i, 3] - double.Parse(DXF_temp02_Text), DXF_XYZ[i, 2] - double.Parse(DXF_temp01_Text));

          float kakudo3;
          float kakudo4;

          // Radians become degrees in (0, 360]: non-positive results get 360 added, so -90 degrees
          // becomes 270 and exactly 0 becomes 360.
          if (kakudo1 > 0) kakudo3 = kakudo1 * 180 / 3.1415927F;
          else kakudo3 = 360.0F + kakudo1 * 180 / 3.1415927F;

          if (kakudo2 > 0) kakudo4 = kakudo2 * 180 / 3.1415927F;
          else kakudo4 = 360.0F + kakudo2 * 180 / 3.1415927F;

          // Four cases come from the order of the two angles and the sign of the direction value.
          // A positive value steps the angle upward from the first point; zero or negative steps
          // it downward. The span is taken the way round that direction needs.
          if (kakudo3 < kakudo4) {
            if (float.Parse(DXF_temp06_Text) > 0) {
              // Upward without wrap: start 90 and end 180 give 9 steps of 10 degrees.
              num_p = (int)((kakudo4 - kakudo3) / 10);
              if (num_p != 0) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
                for (j = 1; j < num_p; j++) {
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
                }
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              else {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
            }
            else {
              // Downward from the lower angle has to wrap through 0: start 90 and end 180 give
              // (360 - 180 + 90) / 10 = 27 steps.
              num_p = (int)((360.0F - kakudo4 + kakudo3) / 10);
              if (num_p != 0) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                // Downward chords subtract the 10-degree step instead of adding it; the closing
                // chord still reaches the end angle exactly.
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
                for (j = 1; j < num_p; j++) {
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
                }
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              else {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
            }
          }
          else {
            // First angle at or above the second; the direction value again picks the way round.
            if (float.Parse(DXF_temp06_Text) > 0) {
              // Upward with wrap through 360: start 300 and end 30 give (360 - 300 + 30) / 10 = 9,
              // and equal angles give 36, a full turn.
              num_p = (int)((360.0F - kakudo3 + kakudo4) / 10);
              if (num_p != 0) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
                for (j = 1; j < num_p; j++) {
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
                }
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) + (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              else {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
            }
            else {
              // Downward without wrap: start 300 and end 30 give 27, while equal angles give 0 and
              // a single chord from the point to itself.
              num_p = (int)((kakudo3 - kakudo4) / 10);
              if (num_p != 0) {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - 0.1745329F)) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - 0.1745329F)) + float.Parse(DXF_temp01_Text)) * 0.01);
                for (j = 1; j < num_p; j++) {
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                  GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * ((float)j + 1)))) + float.Parse(DXF_temp01_Text)) * 0.01);
                }
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180) - (0.1745329F * (float)j))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
              else {
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo3 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
                GL.Vertex3(((float.Parse(DXF_temp04_Text) * (float)Math.Sin((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp02_Text)) * 0.01, DXF_IJ[i, 0] * 0.01, ((float.Parse(DXF_temp04_Text) * (float)Math.Cos((kakudo4 * 3.14159F / 180))) + float.Parse(DXF_temp01_Text)) * 0.01);
              }
            }
          }
        }
      }

      // Closes the batch opened before the row loop. A parse exception inside the drawing loop
      // leaves the method before this call.
      GL.End();
    }
  }
}
