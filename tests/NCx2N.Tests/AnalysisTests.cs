/*
 * Pins the analysis end to end: each test resets the saved settings through Ui.FreshSettings,
 * directly or through Rows, runs CommentCut on a small program and reads back three outputs. These
 * are the returned text, the space-separated rows in D_NCPpreText with their count in D_NCPpreNum,
 * and the static Form1.errorMessageNum. The rows are checked by field. Field 0 holds 17, 21 or 25
 * after G17, G21 or G25, and field 1 holds 40 or 41 for cutter compensation. Field 2 is the motion
 * code, fields 3 and 4 the end point, fields 5 to 7 the arc centre and radius, field 8 the H
 * number in force and field 10 the taper angle.
 */
using System;
using System.Linq;
using Xunit;

namespace NCx2N.Tests {
    /// <summary>
    /// NCTextStep1 as Form1 runs it: the returned text, the rows in D_NCPpreText and the error
    /// code in Form1.errorMessageNum.
    /// </summary>
    public class AnalysisTests {
        /// <summary>
        /// Runs one program on fresh settings and splits D_NCPpreText on LF, dropping empty
        /// entries, so a trailing newline gives no blank row and a run that writes no rows gives an
        /// empty array.
        /// </summary>
        static string[] Rows(string program, out string text) {
            Ui.FreshSettings();
            text = new NCTextStep1().CommentCut(program);
            return Properties.Settings.Default.D_NCPpreText.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string[] Rows(string program) {
            string text;
            return Rows(program, out text);
        }

        /// <summary>
        /// Picks fields by index from one row and parses each as float, so "20" and "20.0" compare
        /// equal; an index past the row's end throws and fails the test.
        /// </summary>
        static float[] Field(string row, params int[] at) {
            string[] fields = row.Split(' ');
            return at.Select(i => float.Parse(fields[i])).ToArray();
        }

        /// <summary>
        /// Returns only the error code, but the rows the run wrote stay in the settings for tests
        /// that also check D_NCPpreNum.
        /// </summary>
        static int Error(string program) {
            Rows(program);
            return Form1.errorMessageNum;
        }

        // ---- part 1: plain motion programs ----

        [Fact]
        public void TheDocumentedExampleGivesItsRows() {
            string text;
            // The G02 runs from (10,10) to (20,20) with I10, so its centre is (20,10) and its
            // radius 10, seen as fields 5 to 7 of the fifth row; G40 then sets field 1 back to 40
            // but keeps H1 in field 8.
            string[] rows = Rows("G92 X0 Y0\r\nG90\nG41 H1 G01 X10. Y0 (IN)\r\nG01 Y10.\nG02 X20. Y20. I10.\nG40 G01 X0\nM02\n", out text);
            Assert.Equal(new[] {
                "17 40 92 0 0 0 0 0 0 54 0 110",
                "17 40 400 0 0 0 0 0 0 54 0 0",
                "17 41 1 10 0 0 0 0 1 54 0 110",
                "17 41 1 10 10 0 0 0 1 54 0 10",
                "17 41 2 20 20 20 10 10 1 54 0 110",
                "17 40 1 0 20 20 10 10 1 54 0 100",
                "17 40 401 0 20 20 10 10 1 54 0 0" }, rows);
            // One row per block, and the program has seven blocks.
            Assert.Equal(7, Properties.Settings.Default.D_NCPpreNum);
            // The third block of the returned text loses the (IN) comment and the space before it,
            // and its LF ending becomes CRLF.
            Assert.Equal("G41 H1 G01 X10. Y0\r\n", text.Split('\n')[2] + "\n");
            Assert.Equal(0, Form1.errorMessageNum);
        }

        [Fact]
        public void IncrementalAndAbsoluteGiveTheSameEndPoints() {
            // The same square is written both ways, and only fields 3 to 6, the end point and the
            // first two centre fields, are compared.
            string[] absolute = Rows("G92 X0 Y0\nG90 G01 X10. Y0\nX10. Y10.\nG03 X0 Y10. R5.\nX0 Y0\n");
            string[] incremental = Rows("G92 X0 Y0\nG91 G01 X10.\nY10.\nG03 X-10. R5.\nY-10.\n");
            Assert.Equal(absolute.Select(r => string.Join(" ", Field(r, 3, 4, 5, 6))), incremental.Select(r => string.Join(" ", Field(r, 3, 4, 5, 6))));
        }

        [Fact]
        public void ArcByRadiusHasTheCentreOfItsIJ() {
            string[] byR = Rows("G90 G01 X10. Y0\nG02 X0 Y-10. R10.\nG03 X-10. Y0 R-10.\n");
            string[] byIJ = Rows("G90 G01 X10. Y0\nG02 X0 Y-10. I-10.\nG03 X-10. Y0 J10.\n");
            Assert.Equal(Field(byIJ[1], 5, 6, 7), Field(byR[1], 5, 6, 7));
            Assert.Equal(Field(byIJ[2], 5, 6, 7), Field(byR[2], 5, 6, 7));
        }

        [Theory]
        [InlineData("G92 X0 Y0\nG41 H0 G01 X1.\n", 8002, 1)]
        [InlineData("G01 X1.\nG02 X2. I1. R1.\n", 9000, 1)]
        [InlineData("G41 H901 X1.\n", 8007, 0)]
        [InlineData("G01 X1. Z3.\n", 8009, 0)]
        [InlineData("O100\n", 9, 0)]
        [InlineData("G01 X１\n", 7001, 0)]
        [InlineData("G01 X1..\n", 8001, 0)]
        [InlineData("#1=&H10\n", 8004, 0)]
        [InlineData("G01 X\n", 9996, 0)]
        [InlineData("G18\n", 6203, 0)]
        [InlineData("G81 X1.\n", 10000, 0)]
        [InlineData("G92\n", 5027, 0)]
        [InlineData("G92 G01 X0\n", 5026, 0)]
        public void AFaultStopsWithItsCodeBeforeTheBlock(string program, int code, int rowsBefore) {
            Assert.Equal(code, Error(program));
            Assert.Equal(rowsBefore, Properties.Settings.Default.D_NCPpreNum);
        }

        [Fact]
        public void SkipStartModeAndStartPointFollowTheSettings() {
            // With D_F5checkBoxSlash cleared, a block starting with / is analysed and gives its
            // row.
            Ui.FreshSettings();
            Properties.Settings.Default.D_F5checkBoxSlash = false;
            new NCTextStep1().CommentCut("/G01 X5.\n");
            Assert.Equal(1, Properties.Settings.Default.D_NCPpreNum);

            Ui.FreshSettings();
            // There is no G92 and the start mode is incremental, so X5. given twice puts X at 10
            // while Y stays 2 in the second row.
            Properties.Settings.Default.D_F5checkBoxG90 = true;     // 初期 G91
            Properties.Settings.Default.D_F5checkBoxFirstZ = false; // X0 Y0 から
            new NCTextStep1().CommentCut("G01 X5. Y2.\nX5.\n");
            Assert.Equal(new[] { 10f, 2f }, Field(Properties.Settings.Default.D_NCPpreText.Split('\n')[1], 3, 4));

            // Fresh settings skip the / block, so no row at all is written.
            Assert.Equal(0, Rows("/G01 X5.\n").Length);
        }

        [Fact]
        public void VocabularyClassesTheTokensAndStopsAtTheFault() {
            Ui.FreshSettings();
            NCTextStep1 analysis = new NCTextStep1();
            // F1textBox1_A names each token with its class, e.g. #100 as Com and #1001 as Sys; Q=
            // stops the run with code 3, so M02 never reaches the list.
            analysis.CommentCut("#1=#100+#1001\nX#1\nIF[#1 GT 0]GOTO 1\nG01 Q=1\nM02\n");
            Assert.Equal("#1 : Local\r\n= : OPE\r\n#100 : Com\r\n+ : OPE\r\n#1001 : Sys\r\nX : NC&\r\n#1 : Local\r\n" +
                "IF : RK\r\n[ : OPE\r\n#1 : Local\r\nGT : RK\r\n0 : NUM\r\n] : OPE\r\nGOTO : RK\r\n1 : NUM\r\nG01 : NC\r\nQ= : NC=\r\n", analysis.F1textBox1_A);
            Assert.Equal(3, Form1.errorMessageNum);
        }

        [Fact]
        public void StopRequestedByForm1WhileItRunsIsObeyedAndKept() {
            Ui.FreshSettings();
            Properties.Settings.Default.D_F5_TB_LoopMax = "1000000000";
            // The GOTO loop with a huge loop limit can end only by the stop code, which the test
            // keeps writing while the run lives.
            System.Threading.Thread run = new System.Threading.Thread(() => new NCTextStep1().CommentCut("N1 #1=#1+1\nGOTO 1\n"));
            run.IsBackground = true;
            run.Start();
            // Asked again until the run ends, as a user who clicks Yes on each question.
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            while (!run.Join(50) && watch.ElapsedMilliseconds < 10000) Form1.errorMessageNum = 9988;
            // The run must end within about ten seconds and leave 9988 in place rather than
            // writing over it.
            Assert.False(run.IsAlive);
            Assert.Equal(9988, Form1.errorMessageNum);
        }

        [Fact]
        public void StopLeftOverFromAFinishedRunIsCleared() {
            Ui.FreshSettings();
            // A 9988 left from earlier is reset when the run starts, so both blocks are analysed
            // and the code ends at 0.
            Form1.errorMessageNum = 9988;
            new NCTextStep1().CommentCut("G01 X1.\nX2.\n");
            Assert.Equal(0, Form1.errorMessageNum);
            Assert.Equal(2, Properties.Settings.Default.D_NCPpreNum);
        }

        // ---- part 2: variables, control flow and subprograms ----

        [Fact]
        public void WhileLoopDrawsFourSidesOfASquare() {
            // #2 runs from 0 to 3, giving angles 0, 90, 180 and 270; the fourth cut is at 10*cos
            // 270, 10*sin 270, which the row holds as 0 and -10.
            string[] rows = Rows("G92 X0 Y0\nG90 G01\n#1=10.\n#2=0\nWHILE[#2 LT 4]DO1\nX[#1*COS[#2*90]] Y[#1*SIN[#2*90]]\n#2=#2+1\nEND1\nM02\n");
            // A field 2 of 1 marks a G01 row, so the G92, mode and M02 rows are left out.
            string[] cuts = rows.Where(r => r.Split(' ')[2] == "1").ToArray();
            Assert.Equal(4, cuts.Length);
            Assert.Equal(new[] { 0f, -10f }, Field(cuts[3], 3, 4));
        }

        [Fact]
        public void SubprogramCalledTwiceGivesItsRowsTwice() {
            string text;
            // P2 runs L100 twice, and in G91 each X5. adds 5, giving X at 5 and then 10. The
            // returned text has the body inlined after the call both times, each with its M99, and
            // it does not show the L100 body after M02 again.
            string[] rows = Rows("G92 X0 Y0\nG91 G01\nM98 L100 P2\nM02\nL100\nX5.\nM99\n", out text);
            Assert.Equal(new[] { 5f, 10f }, rows.Where(r => r.Split(' ')[2] == "1").Select(r => Field(r, 3)[0]));
            Assert.Equal("G92 X0 Y0\r\nG91 G01\r\nM98 L100 P2\r\nX5.\r\nM99\r\nX5.\r\nM99\r\nM02\r\n", text);
        }

        [Fact]
        public void IfGotoSkipsTheBlocksItJumpsOver() {
            string text;
            // The first IF is true and jumps to N20, skipping X5.; the second is false, so the Y3.
            // block is kept.
            Rows("#1=1\nIF[#1 EQ 1]GOTO 20\nG01 X5.\nN20 G01 X7.\nIF[#1 NE 1]GOTO 30\nG01 Y3.\nN30 M02\n", out text);
            Assert.DoesNotContain("X5.", text);
            Assert.Contains("Y3.", text);
        }

        [Fact]
        public void EndlessLoopStopsAtTheLoopLimit() {
            Ui.FreshSettings();
            // A limit of 10 ends the endless loop with 9998, and the 22 rows written by then are
            // kept.
            Properties.Settings.Default.D_F5_TB_LoopMax = "10";
            new NCTextStep1().CommentCut("N1 G01 X1.\nGOTO 1\n");
            Assert.Equal(9998, Form1.errorMessageNum);
            Assert.Equal(22, Properties.Settings.Default.D_NCPpreNum);
        }

        /// <summary>
        /// Each case is a short program and the code it must end with, e.g. a call to a missing
        /// L200, a GOTO with no N5, an M99 with no call, an L1 that calls itself, a division by
        /// zero or the square root of -1.
        /// </summary>
        [Theory]
        [InlineData("M98 L200\nM02\n", 9992)]
        [InlineData("CALL L100 H30\nM02\nL100\nN20 X1.\nM99\n", 9985)]
        [InlineData("GOTO 5\n", 9991)]
        [InlineData("M99\n", 9993)]
        [InlineData("M98 L1\nM02\nL1\nM98 L1\nM99\n", 9994)]
        [InlineData("M98 L1 P-1\nM02\nL1\nM99\n", 8010)]
        [InlineData("M98 L123456789\n", 9983)]
        [InlineData("M98 L#1\n", 9982)]
        [InlineData("N123456 X1.\n", 9984)]
        [InlineData("G22 P2\n", 6101)]
        [InlineData("G66 L1\nG22 L1\nM02\nL1\nM99\n", 6901)]
        [InlineData("G110\n", 6201)]
        [InlineData("M201\n", 6202)]
        [InlineData("END1\n", 9981)]
        [InlineData("WHILE[1 LT 2]DO4\n", 7003)]
        [InlineData("WHILE[1 LT 2]DO1\nEND5\n", 7004)]
        [InlineData("WHILE[1 LT 2]\n", 7005)]
        [InlineData("IF[1 LT 2]X1.\n", 7002)]
        [InlineData("ENX\n", 7)]
        [InlineData("WHILX\n", 8)]
        [InlineData("#A=1\n", 4)]
        [InlineData("#1=[1+2\n", 1)]
        [InlineData("#1=[]\n", 5)]
        [InlineData("#1=[1,2]\n", 6)]
        [InlineData("#1=1 OR 2\n", 6000)]
        [InlineData("#1=1/0\n", 8003)]
        [InlineData("#1=SQRT[-1]\n", 8003)]
        [InlineData("#1=1]\n", 8005)]
        [InlineData("#1=950\nG41 H#1 X1.\n", 8006)]
        [InlineData("#1=2+X\n", 9995)]
        [InlineData("#1=2+\n", 9997)]
        [InlineData("#1\n", 9997)]
        [InlineData("X=1\n", 3)]
        [InlineData("G01 X1 !\n", 9999)]
        public void LanguageFaultsStopWithTheirCode(string program, int code) {
            Assert.Equal(code, Error(program));
        }

        [Fact]
        public void MacroCallsPassArgumentsAndModalCallsFollowEachMove() {
            // G65 sets #1 to 3 and #2 to 4 from A and B, so L10 cuts to (3,4). After G66, X5.
            // moves to (5,4) and then L20 moves Y to 9, and X6. does the same, giving (6,9) twice.
            // After G67, X7. has no call, so there are six cuts.
            string[] rows = Rows("G92 X0 Y0\nG90 G01\nG65 L10 A3. B4.\nG66 L20 X0\nX5.\nX6.\nG67\nX7.\nM02\nL10\nX#1 Y#2\nM99\nL20\nY9.\nM99\n");
            float[][] cuts = rows.Where(r => r.Split(' ')[2] == "1").Select(r => Field(r, 3, 4)).ToArray();
            Assert.Equal(new[] { 3f, 4f }, cuts[0]);
            Assert.Equal(new[] { 5f, 4f }, cuts[1]);
            Assert.Equal(new[] { 5f, 9f }, cuts[2]);
            Assert.Equal(new[] { 6f, 9f }, cuts[3]);
            Assert.Equal(new[] { 6f, 9f }, cuts[4]);
            Assert.Equal(new[] { 7f, 9f }, cuts[5]);
            Assert.Equal(6, cuts.Length);
        }

        [Fact]
        public void CallStartsAtItsSequenceNumberAndFalseWhileSkipsItsLoop() {
            string text;
            // #1 is 5, so the WHILE test is false and its body through END2 is skipped; CALL with
            // H20 enters L7 at N20, so the N10 block never runs.
            Rows("#1=5\nWHILE[#1 LT 3]DO2\nG01 X1.\nEND2\nCALL L7 H20\nM02\nL7\nN10 G01 Y1.\nN20 G01 Y2.\nM99\n", out text);
            Assert.DoesNotContain("X1.", text);
            Assert.DoesNotContain("Y1.", text);
            Assert.Contains("N20 G01 Y2.", text);
            Assert.Equal(0, Form1.errorMessageNum);
        }

        // ---- part 3: transforms, corners, taper, upper/lower shapes ----

        [Fact]
        public void RotatedSquareEndsWhereTheRotatedSquareEnds() {
            // G05 rotates by 90 degrees about (0,0), so (10,0) becomes (0,10), (10,10) becomes
            // (-10,10) and (0,10) becomes (-10,0); the G05 block takes its own row. After G62, X5.
            // ends at (5,10) because Y keeps the unrotated program value.
            string[] rows = Rows("G92 X0 Y0\nG90 G01\nG05 X0 Y0 R90.\nX10.\nY10.\nX0\nG62\nX5.\n");
            Assert.Equal(new[] { 0f, 10f }, Field(rows[3], 3, 4));
            Assert.Equal(new[] { -10f, 10f }, Field(rows[4], 3, 4));
            Assert.Equal(new[] { -10f, 0f }, Field(rows[5], 3, 4));
            Assert.Equal(new[] { 5f, 10f }, Field(rows[7], 3, 4));
        }

        [Fact]
        public void ScalingAndMirrorMoveThePointsAndTurnTheArc() {
            // G51 with P2. doubles about (0,0), so (5,1) becomes (10,2). Mirrored about X0, the
            // G02 from (10,0) to (0,0) with R5 turns into code 3 and has its centre at (-5,0).
            string[] rows = Rows("G92 X0 Y0\nG90 G01\nG51 X0 Y0 P2.\nX5. Y1.\nG50\nX10. Y0\nG51.1 X0\nG02 X0 Y0 R5.\n");
            Assert.Equal(new[] { 10f, 2f }, Field(rows[3], 3, 4));
            Assert.Equal(new[] { 3f, 0f, 0f, -5f, 0f }, Field(rows[7], 2, 3, 4, 5, 6));
        }

        [Fact]
        public void CornerRadiusAddsATangentArcRow() {
            string text;
            // An ,R2 corner between the +X and +Y legs cuts the first line back to (8,0) and
            // inserts a code-3 arc to (10,2) with centre (8,2) and radius 2. The returned text
            // gains a separate ,R2 line.
            string[] rows = Rows("G92 X0 Y0\nG90 G01 X10. Y0 ,R2.\nX10. Y10.\n", out text);
            Assert.Equal(new[] { 8f, 0f }, Field(rows[1], 3, 4));
            Assert.Equal(new[] { 3f, 10f, 2f, 8f, 2f, 2f }, Field(rows[2], 2, 3, 4, 5, 6, 7));
            Assert.Equal(new[] { 10f, 10f }, Field(rows[3], 3, 4));
            Assert.Equal("G92 X0 Y0\r\nG90 G01 X10. Y0 ,R2.\r\n,R2\r\nX10. Y10.\r\n", text);
        }

        [Fact]
        public void ChamferCutsBothLegs() {
            // A ,C3 chamfer ends the first leg 3 short at (7,0) and adds a straight row to (10,3).
            string[] rows = Rows("G92 X0 Y0\nG90 G01 X10. Y0 ,C3.\nX10. Y10.\n");
            Assert.Equal(new[] { 7f, 0f }, Field(rows[1], 3, 4));
            Assert.Equal(new[] { 1f, 10f, 3f }, Field(rows[2], 2, 3, 4));
        }

        [Fact]
        public void TaperAngleReachesFieldA() {
            // A1.5 lands in field 10 and A0 sets it back to 0.
            string[] rows = Rows("G92 X0 Y0\nG90 G41 H1 A1.5 G01 X10.\nA0 X20.\n");
            Assert.Equal(1.5f, Field(rows[1], 10)[0]);
            Assert.Equal(0f, Field(rows[2], 10)[0]);
        }

        [Fact]
        public void UpperAndLowerShapesGiveRows21And25() {
            // G21 and G25 put 21 and 25 in field 0 with the end points as written, and G17 puts 17
            // back.
            string[] rows = Rows("G92 X0 Y0\nG90 G01 G21 X10. Y0\nG25 X12. Y0\nG17 X0\n");
            Assert.Equal(new[] { 21f, 1f, 10f, 0f }, Field(rows[1], 0, 2, 3, 4));
            Assert.Equal(new[] { 25f, 1f, 12f, 0f }, Field(rows[2], 0, 2, 3, 4));
            Assert.Equal(17f, Field(rows[3], 0)[0]);
        }

        /// <summary>
        /// Each case is a corner or transform fault with its code. Examples are a chamfer longer
        /// than its leg, a corner between two collinear lines, a corner followed by M02, set on G00
        /// or followed by an arc, a negative radius, a zero chamfer, G05 with no angle, an angle of
        /// 361 and a scale of 101.
        /// </summary>
        [Theory]
        [InlineData("G92 X0 Y0\nG01 X10. ,C50.\nY10.\n", 5022)]
        [InlineData("G92 X0 Y0\nG01 X10. ,C3.\nY2.\n", 5025)]
        [InlineData("G92 X0 Y0\nG01 X10. ,C3.\nX20.\n", 5023)]
        [InlineData("G92 X0 Y0\nG01 X10. ,R3.\nX20.\n", 5021)]
        [InlineData("G92 X0 Y0\nG01 X10. ,R2.\nM02\n", 5020)]
        [InlineData("G92 X0 Y0\nG00 X10. ,R2.\nG01 Y10.\n", 5015)]
        [InlineData("G92 X0 Y0\nG01 X10. ,R2.\nG02 Y10. R5.\n", 5016)]
        [InlineData("G92 X0 Y0\nG01 X10. ,R-2.\nY10.\n", 5018)]
        [InlineData("G92 X0 Y0\nG01 X10. ,C0\nY10.\n", 5019)]
        [InlineData("G01 X10. ,Q2.\n", 7006)]
        [InlineData("G05 X0 Y0\n", 5001)]
        [InlineData("K10.\n", 5002)]
        [InlineData("G51 X0\n", 5003)]
        [InlineData("G50\n", 5004)]
        [InlineData("G05 R361.\n", 5005)]
        [InlineData("G05 R10.\nK-400.\n", 5006)]
        [InlineData("G51 P101.\n", 5007)]
        [InlineData("G51 P2.\nS-1.\n", 5008)]
        [InlineData("G51.1 P1.\n", 5009)]
        [InlineData("G50.1\n", 5010)]
        [InlineData("G50.1 X0\n", 5011)]
        [InlineData("G51.1 X0\nG50.1 X0 P1.\n", 5012)]
        [InlineData("G62 X1.\n", 5013)]
        [InlineData("G51. P2.\n", 5014)]
        [InlineData("G21\nE3\n", 6902)]
        public void TransformAndCornerFaultsStopWithTheirCode(string program, int code) {
            Assert.Equal(code, Error(program));
        }
    }
}
