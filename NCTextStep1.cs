/*
 * Interprets NC text the way the machine would run it and turns each executed block into a row for
 * the plot. Run splits the text into lines, strips comments and notes where each L subprogram
 * starts, then steps a line counter from the top. Each line is tokenized on first use, and Execute
 * sends it to an assignment, to Control for IF, WHILE, END, GOTO and CALL, or to Motion for
 * address words. Motion updates the modal fields, transforms, held corner and call stack, and
 * every row goes out through RowAt, which places it by the transforms that are on. The field err
 * is checked after each step, so the first fault ends the run, and the rows written before it
 * remain.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace NCx2N {
    /// <summary>
    /// The analysis behind every plot (shared/NC_ANALYSIS.md). CommentCut runs the NC text block
    /// by block in the order the machine would, and leaves what the Tester draws: one row a block
    /// in D_NCPpreText (g17 g40 g0 x y cx cy r h g54 a etc), their count in D_NCPpreNum, the blocks
    /// themselves as the returned text (one line a row), the tokens in F1textBox1_A and the first
    /// fault in Form1.errorMessageNum.
    /// </summary>
    public class NCTextStep1 {
        /// <summary>
        /// The vocabulary: one token a line with its class (Form1.F1tipOSP_F). Form1 clears it
        /// before each run, and the run appends.
        /// </summary>
        public string F1textBox1_A = "";

        /// <summary>
        /// Addr is a letter with a value or expression, Num a bare number, Var a # variable, Op one
        /// of + - * /, Eq the =, LBr and RBr the square brackets, and Word a reserved word of two
        /// or more letters.
        /// </summary>
        enum K { Addr, Num, Var, Op, Eq, LBr, RBr, Comma, Word }

        /// <summary>
        /// One token. An address holds its number in v, or hasExpr when a variable or a bracket
        /// follows it. A variable holds its number in v, or -1 for #[ ].
        /// </summary>
        class Tok {
            /// <summary>
            /// The kind decides which parser path handles the token; Expression, Control and Motion
            /// all branch on it.
            /// </summary>
            public K k;
            /// <summary>
            /// The address letter, the reserved word, the operator or "#n", as written in upper
            /// case.
            /// </summary>
            public string s;
            /// <summary>
            /// The number text after an address, sign included, e.g. "-1." for X-1.; Motion reads
            /// it to refuse a G code that ends in a point. It is null when hasExpr is set.
            /// </summary>
            public string raw;
            /// <summary>
            /// The address value or the bare number; for a variable it is its number, or -1 for #[
            /// ].
            /// </summary>
            public double v;
            /// <summary>
            /// Set when # or [ follows the address, possibly after a sign; Motion then evaluates
            /// the following tokens as one factor.
            /// </summary>
            public bool hasExpr;
        }

        /// <summary>
        /// A program the run is inside: the main program, or a subprogram called by M98, G22,
        /// CALL, G65 or G66. Only G65 and G66 bring local variables of their own.
        /// </summary>
        class Frame {
            /// <summary>
            /// The line to go back to when the last repeat ends; the main frame holds -1.
            /// </summary>
            public int returnLine;
            /// <summary>
            /// Where each repeat restarts: the line after the L line, or the N block found for
            /// CALL.
            /// </summary>
            public int startLine;
            /// <summary>
            /// Repeats left; Return counts it down and jumps back to startLine while it stays above
            /// zero.
            /// </summary>
            public int repeat;
            /// <summary>
            /// Indexed by variable number 1 to 33, so element 0 is unused. For a call without
            /// arguments this is the caller's own array, so assignments inside the subprogram
            /// change the caller's locals.
            /// </summary>
            public double[] locals;
            /// <summary>
            /// The number of open WHILE loops when the frame was entered; Return drops every loop
            /// opened after that.
            /// </summary>
            public int loopDepth;
        }

        /// <summary>
        /// IsFunction treats every entry from SIN onwards as a function, so the function names must
        /// stay last, and any new word that is not a function must go before SIN.
        /// </summary>
        static readonly string[] Reserved = { "IF", "GOTO", "THEN", "WHILE", "DO", "END", "CALL", "EQ", "NE", "GT", "GE", "LT", "LE", "OR", "AND", "XOR",
                                               "SIN", "COS", "TAN", "ASIN", "ACOS", "ATAN", "SQRT", "ABS", "ROUND", "FIX", "FUP", "LN", "EXP" };
        /// <summary>
        /// The main program's frame counts towards this, so at most seven calls can be nested
        /// before Enter gives 9994.
        /// </summary>
        const int StackMax = 8;

        /// <summary>
        /// Indexed by line, as are clean and tokens: each line is one block, and its index is the
        /// program counter.
        /// </summary>
        string[] blockText;         //  コメント除去後のブロック
        /// <summary>
        /// Upper case, with an optional-skip slash resolved and a lone % blanked; an empty entry is
        /// passed over by Run.
        /// </summary>
        string[] clean;             //  解析用（大文字・スペース付き）
        /// <summary>
        /// Filled only the first time a line runs, so a loop or repeated call reuses the tokens
        /// without listing them in the vocabulary again.
        /// </summary>
        List<Tok>[] tokens;         //  字句解析済み
        /// <summary>
        /// Maps an L number to the line of the L itself, so callers start one line later. When a
        /// number is given twice, the first one wins.
        /// </summary>
        Dictionary<int, int> programStart = new Dictionary<int, int>();  //  L番号 → 行
        /// <summary>
        /// The first L line, which ends the main program; it is the line count when there is none.
        /// </summary>
        int mainEnd;

        /// <summary>
        /// Stays 0 while the run is sound. The first fault code set stops the interpreter, since
        /// every loop and parser step checks it.
        /// </summary>
        int err;
        StringBuilder vocabulary;
        StringBuilder outText;
        StringBuilder outRows;
        int rowCount;
        /// <summary>
        /// Counts END jumps, backward GOTO jumps and subprogram repeats over the whole run. Passing
        /// loopMax gives 9998, which ends a program that would otherwise never stop.
        /// </summary>
        int loopCount;
        int loopMax;

        //  モーダル
        double posX, posY;
        /// <summary>
        /// The last of G00 to G03, held as 0 to 3. Rows of blocks that do not move carry it as 400
        /// plus this value.
        /// </summary>
        int modal;
        bool absolute;
        /// <summary>
        /// These are copied into every row: g40 is 40, 41 or 42, h is the offset number, g54 is 54
        /// to 59, and g17 is 17, or 21 while upper and lower shapes differ.
        /// </summary>
        int g40, h, g54, g17;
        /// <summary>
        /// The A word, kept for every later row until another A changes it.
        /// </summary>
        double taper;
        /// <summary>
        /// The arc centre and radius last worked out. Later rows carry them unchanged until another
        /// arc or an ,R corner sets them.
        /// </summary>
        double cx, cy, r;
        double lowerX, lowerY;    //  上下異形状 の 下側

        //  座標変換
        bool rotate, scale, mirrorX, mirrorY;
        /// <summary>
        /// The rotation centre and angle in degrees, the scaling centre and factor, and the mirror
        /// lines. Each is used only while its flag above is set.
        /// </summary>
        double rotateX, rotateY, rotateAngle;
        double scaleX, scaleY, scaleFactor;
        double mirrorXAt, mirrorYAt;

        /// <summary>
        /// Variables outside 1 to 33; one that was never set reads as 0.
        /// </summary>
        Dictionary<int, double> globals = new Dictionary<int, double>();
        /// <summary>
        /// frames[0] is the main program, and the last entry is the program running now.
        /// </summary>
        List<Frame> frames = new List<Frame>();
        /// <summary>
        /// Each entry holds three values: the DO number, the WHILE line, and the frame count when
        /// the loop opened. END and GoTo compare that count so a loop stays inside its own program.
        /// </summary>
        List<int[]> loops = new List<int[]>();   //  { DO 番号, WHILE の行 }
        /// <summary>
        /// -1 means no modal call is on; G67 sets it back to -1.
        /// </summary>
        int modalCallProgram = -1;                //  G66 / G66.1 の L番号
        bool modalCallEveryBlock;
        Dictionary<char, double> modalCallArgs;
        /// <summary>
        /// The frame count at the G66 block. The call follows only blocks run at that same level,
        /// so the blocks of the called program do not call it again.
        /// </summary>
        int modalCallLevel;

        /// <summary>
        /// Cuts the comments and analyses the text. It never throws: a fault sets
        /// Form1.errorMessageNum and the text and rows stop before the faulty block. A 9988 set
        /// by Form1 while the run goes on stops it and stays set; one found at the start is left
        /// over from a finished run (Form1 starts a run only when none is busy) and is cleared.
        /// </summary>
        public string CommentCut(string text) {
            if (Form1.errorMessageNum == 9988) Form1.errorMessageNum = 0;
            vocabulary = new StringBuilder();
            outText = new StringBuilder();
            outRows = new StringBuilder();
            rowCount = 0;
            err = 0;
            try {
                Run(text);
            } catch {
                err = 9999;
            }
            // Appended even after a fault, so the list ends at the token that caused it.
            F1textBox1_A += vocabulary.ToString();
            // A stop requested by Form1 (9988) is not overwritten by a fault code found while the
            // run was being ended.
            if (err != 0 && Form1.errorMessageNum != 9988) Form1.errorMessageNum = err;
            // Rows and count are published together at the end, so the plot never sees one run's
            // rows with another run's count.
            Properties.Settings.Default.D_NCPpreText = outRows.ToString();
            Properties.Settings.Default.D_NCPpreNum = rowCount;
            return outText.ToString();
        }

        void Run(string text) {
            // CRLF, CR and LF all end a line, so line i of the text is block i.
            string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            blockText = new string[lines.Length];
            clean = new string[lines.Length];
            tokens = new List<Tok>[lines.Length];
            programStart.Clear();
            globals.Clear();
            frames.Clear();
            loops.Clear();
            modalCallProgram = -1;
            mainEnd = lines.Length;
            for (int i = 0; i < lines.Length; i++) {
                blockText[i] = CutComment(lines[i]).Trim();
                string c = blockText[i].ToUpperInvariant();
                // オプショナルブロックスキップ
                if (c.StartsWith("/")) c = Properties.Settings.Default.D_F5checkBoxSlash ? "" : c.Substring(1).Trim();
                if (c == "%") c = "";
                clean[i] = c;
                // Only a block that is L and digits alone, such as "L100", starts a program; an L
                // among other words is an address.
                Match m = Regex.Match(c, @"^L([0-9]+)$");
                if (m.Success) {
                    if (mainEnd == lines.Length) mainEnd = i;
                    int number;
                    if (int.TryParse(m.Groups[1].Value, out number) && !programStart.ContainsKey(number)) programStart.Add(number, i);
                }
            }
            // A limit that is not a whole number falls back to 1000.
            if (!int.TryParse(Properties.Settings.Default.D_F5_TB_LoopMax, out loopMax)) loopMax = 1000;
            loopCount = 0;

            modal = 0;
            // When D_F5checkBoxG90 is checked, the run starts in incremental mode.
            absolute = !Properties.Settings.Default.D_F5checkBoxG90;
            g40 = 40; h = 0; g54 = 54; g17 = 17;
            // Every modal field is reset here, so nothing from a previous run carries into this
            // one; variables, frames and loops were cleared above.
            taper = 0; cx = 0; cy = 0; r = 0;
            rotate = false; scale = false; mirrorX = false; mirrorY = false;
            pendingCorner = null;
            posX = 0; posY = 0;
            // Without this setting the tool starts at 0, 0.
            if (Properties.Settings.Default.D_F5checkBoxFirstZ) FirstXY(lines.Length);
            // The main frame gets 34 fresh locals and a return line of -1.
            frames.Add(new Frame { returnLine = -1, startLine = 0, repeat = 1, locals = new double[34] });

            int pc = 0;
            // The loop ends when a block returns -1 (M02, M30 or a fault), when pc runs past the
            // last line, or when err is set.
            while (pc >= 0 && pc < lines.Length && err == 0) {
                // Checked before every block, so a stop set by Form1 ends the run at once, and
                // CommentCut keeps 9988 as the result.
                if (Form1.errorMessageNum == 9988) return;
                if (clean[pc] == "") { pc++; continue; }
                // 次のプログラム番号に入れば、そのプログラムは終わり
                if (Regex.IsMatch(clean[pc], @"^L[0-9]+$")) {
                    // In the main program an L line ends the run; in a subprogram it returns as
                    // M99 would.
                    if (frames.Count == 1) break;
                    pc = Return(pc);
                    continue;
                }
                if (tokens[pc] == null) {
                    tokens[pc] = Tokenize(clean[pc]);
                    // A tokenizing fault stops the run before the block does anything.
                    if (err != 0) return;
                }
                pc = Execute(pc, tokens[pc]);
            }
            // テキストの終わりで 保留中の ,R ,C の移動は そのまま
            if (pendingCorner != null && err == 0) RowAt(blockText[pendingCorner.line], g17, 1, posX, posY, cx, cy, r, pendingCorner.etc);
        }

        /// <summary>
        /// The start point by D_F5checkBoxFirstZ: the first X and the first Y the program gives,
        /// each taken as it stands.
        /// </summary>
        void FirstXY(int count) {
            // Only the main program is searched, line by line, until both values are found. Values
            // are taken as written, with no incremental mode or transform applied, and an address
            // given with a variable, such as X#1, does not match.
            bool foundX = false, foundY = false;
            for (int i = 0; i < count && i < mainEnd && !(foundX && foundY); i++) {
                Match mx = Regex.Match(clean[i], @"(?<![A-Z])X\s*([-+]?([0-9]+\.?[0-9]*|\.[0-9]+))");
                Match my = Regex.Match(clean[i], @"(?<![A-Z])Y\s*([-+]?([0-9]+\.?[0-9]*|\.[0-9]+))");
                // A block with G4 or G04 is skipped whole, its Y included, since its X is a time.
                // The lookahead keeps G40 to G49 from matching.
                if (Regex.IsMatch(clean[i], @"G0*4(?![0-9])")) continue;   // ドウェルの X は時間
                if (!foundX && mx.Success) { posX = double.Parse(mx.Groups[1].Value, CultureInfo.InvariantCulture); foundX = true; }
                if (!foundY && my.Success) { posY = double.Parse(my.Groups[1].Value, CultureInfo.InvariantCulture); foundY = true; }
            }
        }

        /// <summary>
        /// Text from ( up to the next ) is dropped. Brackets do not nest, so in "(A(B)C)" the text
        /// "C)" stays, and a ( that is never closed drops the rest of the line.
        /// </summary>
        static string CutComment(string line) {
            StringBuilder sb = new StringBuilder();
            bool inComment = false;
            foreach (char ch in line) {
                if (inComment) {
                    if (ch == ')') inComment = false;
                } else if (ch == '(') {
                    inComment = true;
                } else sb.Append(ch);
            }
            return sb.ToString();
        }

        #region 字句解析
        /// <summary>
        /// Splits one block into tokens and lists them in the vocabulary. The first fault sets
        /// err, and the list stops at the token at fault.
        /// </summary>
        List<Tok> Tokenize(string line) {
            List<Tok> list = new List<Tok>();
            // depth counts open brackets: a ] at depth 0 is fault 8005, and any bracket still open
            // at the end is fault 1.
            int i = 0, depth = 0;
            while (i < line.Length) {
                char ch = line[i];
                if (ch == ' ' || ch == '\t') { i++; continue; }
                // Any character past '~', such as a full-width letter or digit, is fault 7001.
                if (ch > '~') { Vocabulary(ch.ToString(), "?"); err = 7001; return list; }
                if (IsDigit(ch) || ch == '.') {
                    string number = ReadNumber(line, ref i);
                    // A lone point or two points, as in "1.2.3", gives null, and the rest of the
                    // line is listed.
                    if (number == null) { Vocabulary(line.Substring(i), "NUM"); err = 8001; return list; }
                    list.Add(new Tok { k = K.Num, s = number, v = double.Parse(number, CultureInfo.InvariantCulture) });
                    Vocabulary(number, "NUM");
                } else if (ch == '#') {
                    i++;
                    if (i < line.Length && IsDigit(line[i])) {
                        int start = i;
                        while (i < line.Length && IsDigit(line[i])) i++;
                        // A variable number with a point, such as "#12.", is fault 8001, and the
                        // vocabulary shows "#12.".
                        if (i < line.Length && line[i] == '.') { Vocabulary(line.Substring(start - 1, i - start + 2), "?"); err = 8001; return list; }
                        int number = int.Parse(line.Substring(start, i - start));
                        list.Add(new Tok { k = K.Var, s = "#" + number, v = number });
                        Vocabulary("#" + number, VariableClass(number));
                    } else if (i < line.Length && line[i] == '[') {
                        // v = -1 marks #[...]; VariableNumber evaluates the bracket that follows
                        // when the block runs.
                        list.Add(new Tok { k = K.Var, s = "#", v = -1 });
                        Vocabulary("#", "Sys");
                    } else { Vocabulary("#", "?"); err = 4; return list; }
                } else if (ch >= 'A' && ch <= 'Z') {
                    int start = i;
                    while (i < line.Length && line[i] >= 'A' && line[i] <= 'Z') i++;
                    string word = line.Substring(start, i - start);
                    // Two or more letters in a row form one word, which must be reserved; a single
                    // letter is an address.
                    if (word.Length > 1) {
                        if (Array.IndexOf(Reserved, word) < 0) {
                            Vocabulary(word, "?");
                            // An unknown word starting with EN gets 7, one starting with WHIL gets
                            // 8, and any other word gets 4.
                            err = word.StartsWith("EN") ? 7 : word.StartsWith("WHIL") ? 8 : 4;
                            return list;
                        }
                        Vocabulary(word, "RK");
                        // OR, AND and XOR are listed as reserved words but refused with 6000.
                        if (word == "OR" || word == "AND" || word == "XOR") { err = 6000; return list; }
                        list.Add(new Tok { k = K.Word, s = word });
                        continue;
                    }
                    if (word == "O") { Vocabulary("O", "NC"); err = 9; return list; }
                    // Spaces between an address and its value are skipped, so "X 10." reads as
                    // X10.; a space between the sign and the digits is not skipped.
                    int j = i;
                    while (j < line.Length && line[j] == ' ') j++;
                    char next = j < line.Length ? line[j] : '\0';
                    char after = j + 1 < line.Length ? line[j + 1] : '\0';
                    if (next == '=') { Vocabulary(word + "=", "NC="); err = 3; return list; }
                    // A sign counts only with a digit or point right after it, so "X-1." is a
                    // value and "X-#1" is an expression.
                    if (IsDigit(next) || next == '.' || ((next == '-' || next == '+') && (IsDigit(after) || after == '.'))) {
                        int k = j;
                        if (next == '-' || next == '+') k++;
                        string number = ReadNumber(line, ref k);
                        if (number == null) { Vocabulary(line.Substring(start), "NC"); err = 8001; return list; }
                        string value = line.Substring(j, k - j);
                        // For "Y-.5", raw is "-.5", v is -0.5, and the vocabulary lists "Y-.5".
                        list.Add(new Tok { k = K.Addr, s = word, raw = value, v = double.Parse(value, CultureInfo.InvariantCulture) });
                        Vocabulary(word + value, "NC");
                        i = k;
                    } else if (next == '#' || next == '[' || ((next == '-' || next == '+') && (after == '#' || after == '['))) {
                        list.Add(new Tok { k = K.Addr, s = word, hasExpr = true });
                        Vocabulary(word, "NC&");
                        // i is moved to the #, [ or sign, which are tokenized next; Motion
                        // evaluates them as one factor.
                        i = j;
                    } else {
                        Vocabulary(word, "NC");
                        // 全角の数字、演算子の次のアドレス、単体のアドレス
                        err = next > '~' ? 7001 : (list.Count > 0 && (list[list.Count - 1].k == K.Op || list[list.Count - 1].k == K.Eq)) ? 9995 : 9996;
                        return list;
                    }
                } else if (ch == '+' || ch == '-' || ch == '*' || ch == '/') {
                    list.Add(new Tok { k = K.Op, s = ch.ToString() }); Vocabulary(ch.ToString(), "OPE"); i++;
                } else if (ch == '=') {
                    list.Add(new Tok { k = K.Eq, s = "=" }); Vocabulary("=", "OPE"); i++;
                } else if (ch == '[') {
                    depth++;
                    list.Add(new Tok { k = K.LBr, s = "[" }); Vocabulary("[", "OPE"); i++;
                } else if (ch == ']') {
                    Vocabulary("]", "OPE");
                    if (depth == 0) { err = 8005; return list; }
                    depth--;
                    list.Add(new Tok { k = K.RBr, s = "]" }); i++;
                } else if (ch == ',') {
                    list.Add(new Tok { k = K.Comma, s = "," }); Vocabulary(",", "OPE"); i++;
                } else if (ch == '&' || ch == '$') {
                    // & and $ give 8004, and the rest of the line is listed.
                    Vocabulary(line.Substring(i), "?"); err = 8004; return list;
                } else {
                    Vocabulary(ch.ToString(), "?"); err = 9999; return list;
                }
            }
            if (depth != 0) err = 1;
            return list;
        }

        /// <summary>
        /// Reads digits with at most one decimal point ("10", "10.", ".5", "1.5"). Returns null
        /// for a lone point or a second one.
        /// </summary>
        static string ReadNumber(string line, ref int i) {
            // "10", "10." and ".5" are read whole; "." has no digit and "1.2.3" has two points, so
            // both give null. Either way, i is left after the last digit or point.
            int start = i, dots = 0, digits = 0;
            while (i < line.Length && (IsDigit(line[i]) || line[i] == '.')) {
                if (line[i] == '.') dots++; else digits++;
                i++;
            }
            if (dots > 1 || digits == 0) return null;
            return line.Substring(start, i - start);
        }

        static bool IsDigit(char ch) {
            return ch >= '0' && ch <= '9';
        }

        /// <summary>
        /// These are the classes Form4 lists: 1 to 33 local, 100 to 199 and 500 to 999 common, and
        /// every other number, 0 included, system.
        /// </summary>
        static string VariableClass(int number) {
            if (number >= 1 && number <= 33) return "Local";
            if ((number >= 100 && number <= 199) || (number >= 500 && number <= 999)) return "Com";
            return "Sys";
        }

        void Vocabulary(string token, string kind) {
            vocabulary.Append(token + " : " + kind + "\r\n");
        }
        #endregion

        #region 式
        /// <summary>
        /// Evaluates an expression of + - * /, brackets, variables and functions (degrees), from
        /// t[i] on. A fault sets err and gives 0.
        /// </summary>
        double Expression(List<Tok> t, ref int i, bool inBracket) {
            // Expression handles + and - above Term's * and /, left to right, so "1-2-3" is -4 and
            // "2+3*4" is 14.
            double value = Term(t, ref i, inBracket);
            while (err == 0 && i < t.Count && t[i].k == K.Op && (t[i].s == "+" || t[i].s == "-")) {
                string op = t[i].s;
                i++;
                double right = Term(t, ref i, inBracket);
                value = op == "+" ? value + right : value - right;
            }
            return value;
        }

        double Term(List<Tok> t, ref int i, bool inBracket) {
            double value = Factor(t, ref i, inBracket);
            while (err == 0 && i < t.Count && t[i].k == K.Op && (t[i].s == "*" || t[i].s == "/")) {
                string op = t[i].s;
                i++;
                double right = Factor(t, ref i, inBracket);
                // Division by zero sets 8003 but still yields 0, so the caller sees the fault
                // through err and never gets an infinity.
                if (op == "/" && right == 0 && err == 0) err = 8003;
                value = op == "*" ? value * right : (right == 0 ? 0 : value / right);
            }
            return value;
        }

        double Factor(List<Tok> t, ref int i, bool inBracket) {
            if (err != 0) return 0;
            // A missing operand, as in "1+", is fault 5 inside a bracket and 9997 outside one.
            if (i >= t.Count) { err = inBracket ? 5 : 9997; return 0; }
            Tok tok = t[i];
            // Signs nest, so "--2" is 2.
            if (tok.k == K.Op && (tok.s == "-" || tok.s == "+")) {
                i++;
                double value = Factor(t, ref i, inBracket);
                return tok.s == "-" ? -value : value;
            }
            if (tok.k == K.Num) { i++; return tok.v; }
            if (tok.k == K.Var) { i++; return GetVariable(VariableNumber(tok, t, ref i)); }
            if (tok.k == K.LBr) {
                i++;
                double value = Expression(t, ref i, true);
                if (err != 0) return 0;
                // A comma belongs only to ATAN's bracket, so in a plain bracket it is fault 6.
                if (i < t.Count && t[i].k == K.Comma) { err = 6; return 0; }
                if (i >= t.Count || t[i].k != K.RBr) { err = 5; return 0; }
                i++;
                return value;
            }
            if (tok.k == K.Word && IsFunction(tok.s)) {
                i++;
                // A function name needs its bracket right after it, so "SIN 30" is fault 5.
                if (i >= t.Count || t[i].k != K.LBr) { err = 5; return 0; }
                i++;
                double a = Expression(t, ref i, true);
                double b = 1;
                bool two = false;
                if (err == 0 && i < t.Count && t[i].k == K.Comma) {
                    if (tok.s != "ATAN") { err = 6; return 0; }
                    i++;
                    b = Expression(t, ref i, true);
                    two = true;
                }
                if (err != 0) return 0;
                if (i >= t.Count || t[i].k != K.RBr) { err = 5; return 0; }
                i++;
                double value = Function(tok.s, a, b, two);
                // Results that are not finite, such as SQRT[-1], ASIN[2] or LN[0], are fault 8003.
                if (double.IsNaN(value) || double.IsInfinity(value)) { err = 8003; return 0; }
                return value;
            }
            // An address inside an expression, as in "#1=X2", is fault 9995.
            if (tok.k == K.Addr) { err = 9995; return 0; }
            err = inBracket ? 5 : 9997;
            return 0;
        }

        static bool IsFunction(string word) {
            // A word not in Reserved has index -1, so it is not a function.
            return Array.IndexOf(Reserved, word) >= Array.IndexOf(Reserved, "SIN");
        }

        /// <summary>
        /// Trigonometric functions take and give degrees. ROUND goes away from zero (2.5 to 3, -2.5
        /// to -3), FIX is a floor (-1.5 to -2) and FUP is a ceiling. The default case is EXP, the
        /// only name left once IsFunction has passed.
        /// </summary>
        static double Function(string name, double a, double b, bool two) {
            const double D = Math.PI / 180;
            switch (name) {
                case "SIN": return Math.Sin(a * D);
                case "COS": return Math.Cos(a * D);
                case "TAN": return Math.Tan(a * D);
                case "ASIN": return Math.Asin(a) / D;
                case "ACOS": return Math.Acos(a) / D;
                case "ATAN": return two ? Math.Atan2(a, b) / D : Math.Atan(a) / D;
                case "SQRT": return Math.Sqrt(a);
                case "ABS": return Math.Abs(a);
                case "ROUND": return Math.Round(a, MidpointRounding.AwayFromZero);
                case "FIX": return Math.Floor(a);
                case "FUP": return Math.Ceiling(a);
                case "LN": return a <= 0 ? double.NaN : Math.Log(a);
                default: return Math.Exp(a);
            }
        }

        /// <summary>
        /// The number of a variable token: #n, or #[expression].
        /// </summary>
        int VariableNumber(Tok tok, List<Tok> t, ref int i) {
            // A #[...] number is rounded, so #[1.6] is #2.
            if (tok.v >= 0) return (int)tok.v;
            double number = Factor(t, ref i, true);
            return (int)Math.Round(number);
        }

        /// <summary>
        /// A condition of IF and WHILE: [a EQ|NE|GT|GE|LT|LE b].
        /// </summary>
        bool Condition(List<Tok> t, ref int i, int syntaxError) {
            // The comparison word must sit between two expressions in one bracket. A reserved word
            // that is not a comparison passes the token check, but the switch catches it and gives
            // the caller's code.
            if (i >= t.Count || t[i].k != K.LBr) { err = syntaxError; return false; }
            i++;
            double a = Expression(t, ref i, true);
            if (err != 0) return false;
            if (i >= t.Count || t[i].k != K.Word) { err = syntaxError; return false; }
            string op = t[i].s;
            i++;
            double b = Expression(t, ref i, true);
            if (err != 0) return false;
            if (i >= t.Count || t[i].k != K.RBr) { err = 5; return false; }
            i++;
            switch (op) {
                case "EQ": return a == b;
                case "NE": return a != b;
                case "GT": return a > b;
                case "GE": return a >= b;
                case "LT": return a < b;
                case "LE": return a <= b;
            }
            err = syntaxError;
            return false;
        }

        double GetVariable(int number) {
            // Locals are read from the running frame, which for calls without arguments is the
            // caller's array.
            if (number >= 1 && number <= 33) return frames[frames.Count - 1].locals[number];
            double value;
            return globals.TryGetValue(number, out value) ? value : 0;
        }

        /// <summary>
        /// Numbers 1 to 33 go to the running frame's locals, 0 and below are fault 4, and all other
        /// numbers are global.
        /// </summary>
        void SetVariable(int number, double value) {
            if (number >= 1 && number <= 33) frames[frames.Count - 1].locals[number] = value;
            else if (number <= 0) err = 4;
            else globals[number] = value;
        }
        #endregion

        #region 実行
        /// <summary>
        /// Runs one block and returns the line to run next (-1 ends the run).
        /// </summary>
        int Execute(int pc, List<Tok> t) {
            int i = 0;
            // シーケンス番号
            if (t.Count > 0 && t[0].k == K.Addr && t[0].s == "N" && !t[0].hasExpr) {
                // A sequence number of six digits or more is fault 9984.
                if (t[0].v >= 100000) { err = 9984; return -1; }
                i = 1;
            }
            // A block with only N is still written as a row, so the text and the rows keep one
            // line for each executed block.
            if (i >= t.Count) { Row(pc, 400 + modal, 0); return pc + 1; }

            Tok first = t[i];
            // A block that starts with a variable is an assignment, such as "#1 = #2 * 2".
            if (first.k == K.Var) {
                i++;
                int number = VariableNumber(first, t, ref i);
                if (err != 0) return -1;
                if (i >= t.Count || t[i].k != K.Eq) { err = 9997; return -1; }
                i++;
                double value = Expression(t, ref i, false);
                // Anything left after the expression is a fault: 9995 if it is an address, as in
                // "#1=2 X3", and 9997 otherwise.
                if (err == 0 && i < t.Count) err = t[i].k == K.Addr ? 9995 : 9997;
                if (err != 0) return -1;
                SetVariable(number, value);
                if (err != 0) return -1;
                Row(pc, 400 + modal, 0);
                return pc + 1;
            }
            // A block led by a reserved word goes to Control; all others, including a block that
            // starts with an address, go to Motion.
            if (first.k == K.Word) return Control(pc, t, i);
            return Motion(pc, t, i);
        }

        /// <summary>
        /// IF, WHILE, END, GOTO and CALL blocks.
        /// </summary>
        int Control(int pc, List<Tok> t, int i) {
            string word = t[i].s;
            i++;
            if (word == "IF") {
                bool yes = Condition(t, ref i, 7002);
                if (err != 0) return -1;
                if (i < t.Count && t[i].k == K.Word && t[i].s == "GOTO") {
                    i++;
                    int target = JumpNumber(t, ref i, 7002);
                    if (err != 0) return -1;
                    // The IF row is written before the jump, whichever way it goes.
                    Row(pc, 400 + modal, 0);
                    return yes ? GoTo(pc, target) : pc + 1;
                }
                if (i < t.Count && t[i].k == K.Word && t[i].s == "THEN") {
                    i++;
                    if (i >= t.Count || t[i].k != K.Var) { err = 7002; return -1; }
                    Tok variable = t[i];
                    i++;
                    int number = VariableNumber(variable, t, ref i);
                    if (err == 0 && (i >= t.Count || t[i].k != K.Eq)) err = 7002;
                    if (err != 0) return -1;
                    i++;
                    // The expression is evaluated, and its faults found, even when the condition
                    // is false; only the assignment depends on the condition.
                    double value = Expression(t, ref i, false);
                    if (err == 0 && i < t.Count) err = 7002;
                    if (err != 0) return -1;
                    if (yes) SetVariable(number, value);
                    if (err != 0) return -1;
                    Row(pc, 400 + modal, 0);
                    return pc + 1;
                }
                err = 7002;
                return -1;
            }
            if (word == "WHILE") {
                bool yes = Condition(t, ref i, 7005);
                if (err != 0) return -1;
                if (i >= t.Count || t[i].k != K.Word || t[i].s != "DO") { err = 7005; return -1; }
                i++;
                int m = JumpNumber(t, ref i, 7003);
                if (err != 0) return -1;
                if (m < 1 || m > 3) { err = 7003; return -1; }
                Row(pc, 400 + modal, 0);
                if (yes) {
                    // After END jumps back, the top entry is already this WHILE, so it is not
                    // pushed twice.
                    if (loops.Count == 0 || loops[loops.Count - 1][1] != pc) loops.Add(new int[] { m, pc, frames.Count });
                    return pc + 1;
                }
                // A false condition closes this loop if it was open and skips to the line after
                // END m.
                if (loops.Count > 0 && loops[loops.Count - 1][1] == pc) loops.RemoveAt(loops.Count - 1);
                // 対応する END m の次へ
                int end = EndOf(new int[] { m, pc });
                if (end < 0) { err = 9981; return -1; }
                return end + 1;
            }
            if (word == "END") {
                int m = JumpNumber(t, ref i, 7004);
                if (err != 0) return -1;
                if (m < 1 || m > 3) { err = 7004; return -1; }
                int at = loops.Count - 1;
                // END must close the innermost open loop, with the same number and in the same
                // program; otherwise it is 9981.
                if (at < 0 || loops[at][0] != m || loops[at][2] != frames.Count) { err = 9981; return -1; }
                Row(pc, 400 + modal, 0);
                // Every jump back counts towards loopMax.
                if (++loopCount > loopMax) { err = 9998; return -1; }
                // Going back to the WHILE line makes its condition be tested again.
                return loops[at][1];
            }
            if (word == "GOTO") {
                int target = JumpNumber(t, ref i, 9999);
                if (err != 0) return -1;
                Row(pc, 400 + modal, 0);
                return GoTo(pc, target);
            }
            // Passing i - 1 hands the CALL word itself to Motion, which sets its call flag from
            // it.
            if (word == "CALL") return Motion(pc, t, i - 1);
            err = 9999;
            return -1;
        }

        /// <summary>
        /// The line of the END m that closes the WHILE of a loop entry { m, WHILE line }, or -1.
        /// </summary>
        int EndOf(int[] loop) {
            // The search runs from the line after the WHILE to the end of its program, and the
            // first END with the same number wins, with or without an N number before it.
            for (int line = loop[1] + 1; line < clean.Length; line++) {
                if (Regex.IsMatch(clean[line], @"^L[0-9]+$")) break;
                if (Regex.IsMatch(clean[line], @"^(N[0-9]+\s*)?END\s*" + loop[0] + @"$")) return line;
            }
            return -1;
        }

        /// <summary>
        /// The number after GOTO, DO or END: a number, a variable or a bracket.
        /// </summary>
        int JumpNumber(List<Tok> t, ref int i, int syntaxError) {
            // With #1 = 9, "GOTO [#1+1]" gives 10. The value is rounded, and anything left after
            // it gets the caller's fault code.
            if (i >= t.Count || !(t[i].k == K.Num || t[i].k == K.Var || t[i].k == K.LBr)) { err = syntaxError; return 0; }
            double value = Factor(t, ref i, false);
            if (err == 0 && i < t.Count) err = syntaxError;
            return (int)Math.Round(value);
        }

        /// <summary>
        /// Jumps to the block N target of the program the run is in. A jump backwards counts
        /// towards the loop limit.
        /// </summary>
        int GoTo(int pc, int target) {
            if (target >= 100000) { err = 9984; return -1; }
            int from, to;
            // Only the program that holds pc is searched, so a GOTO cannot reach an N in another
            // program.
            ProgramRange(pc, out from, out to);
            for (int line = from; line < to; line++) {
                // Leading zeros are ignored, so N010 matches 10, and the lookahead keeps N10 from
                // matching N100.
                Match m = Regex.Match(clean[line], @"^N0*([0-9]+)(?![0-9])");
                if (m.Success && int.Parse(m.Groups[1].Value) == target) {
                    // A jump to the same line or an earlier one counts towards the loop limit.
                    if (line <= pc && ++loopCount > loopMax) { err = 9998; return -1; }
                    // 飛び出した WHILE は 終わり
                    while (loops.Count > 0 && loops[loops.Count - 1][2] == frames.Count && (line <= loops[loops.Count - 1][1] || line > EndOf(loops[loops.Count - 1])))
                        loops.RemoveAt(loops.Count - 1);
                    return line;
                }
            }
            // No block with that N exists in this program: fault 9991.
            err = 9991;
            return -1;
        }

        /// <summary>
        /// The lines of the program that holds line pc: the main program up to the first L
        /// number, or a subprogram from its L line to the next.
        /// </summary>
        void ProgramRange(int pc, out int from, out int to) {
            from = 0;
            to = mainEnd;
            // Lines before mainEnd all belong to the main program. Otherwise the nearest L line
            // above pc starts the range, and the next L line below it ends the range.
            if (pc < mainEnd) return;
            for (int line = pc; line >= 0; line--) {
                if (Regex.IsMatch(clean[line], @"^L[0-9]+$")) { from = line + 1; break; }
            }
            to = clean.Length;
            for (int line = from; line < clean.Length; line++) {
                if (Regex.IsMatch(clean[line], @"^L[0-9]+$")) { to = line; break; }
            }
        }

        /// <summary>
        /// An NC block: G, M and the other address words. Motion blocks give rows with g0 0-3 (92
        /// for G92, 4 for G04); the others give 400 + the modal motion code.
        /// </summary>
        int Motion(int pc, List<Tok> t, int i) {
            // A letter given twice keeps its last value.
            Dictionary<char, double> words = new Dictionary<char, double>();
            List<double> gCodes = new List<double>();
            List<int> mCodes = new List<int>();
            bool call = false;
            bool programNumberNotNumeric = false;
            bool hByVariable = false;
            char cornerKind = '\0';
            double cornerValue = 0;
            for (; i < t.Count; i++) {
                Tok tok = t[i];
                if (tok.k == K.Word && tok.s == "CALL") { call = true; continue; }
                bool corner = false;
                if (tok.k == K.Comma) {
                    // ,R コーナR   ,C コーナ面取
                    if (i + 1 >= t.Count || t[i + 1].k != K.Addr || (t[i + 1].s != "R" && t[i + 1].s != "C")) { err = 7006; return -1; }
                    corner = true;
                    tok = t[++i];
                }
                if (tok.k == K.Op) { err = (i + 1 < t.Count && t[i + 1].k == K.Addr) ? 9995 : 9997; return -1; }
                if (tok.k == K.Eq) { err = 9997; return -1; }
                if (tok.k != K.Addr) { err = 9999; return -1; }
                char letter = tok.s[0];
                double value = tok.v;
                // A value written with a variable or bracket is evaluated as one factor, so "X#1"
                // and "X[#1+2]" work, but "X#1+2" stops at the + with 9995 or 9997.
                if (tok.hasExpr) {
                    if (letter == 'L') programNumberNotNumeric = true;
                    if (letter == 'H') hByVariable = true;
                    i++;
                    value = Factor(t, ref i, false);
                    // Steps back one token because the for loop adds one.
                    i--;
                    if (err != 0) return -1;
                }
                if (corner) {
                    cornerKind = letter;
                    cornerValue = value;
                } else if (letter == 'G') {
                    // A G code written with a trailing point, such as "G1.", is refused: G50. and
                    // G51. get 5014 and the others 6203. G51.1 and G66.1 pass, since their point
                    // has a digit after it.
                    if (!tok.hasExpr && tok.raw.EndsWith(".")) { err = (value == 50 || value == 51) ? 5014 : 6203; return -1; }
                    // Rounded to one place so G66.1, G51.1 and G50.1 compare exactly with the
                    // constants below.
                    gCodes.Add(Math.Round(value, 1));
                } else if (letter == 'M') mCodes.Add((int)Math.Round(value));
                else words[letter] = value;
            }

            bool g92 = false, dwell = false, lower = false;
            int call65 = 0;          //  65 G65, 66 G66, 661 G66.1, 22 G22
            int transform = 0;       //  5 G05, 62 G62, 51 G51, 50 G50, 511 G51.1, 501 G50.1
            // Codes act in the order written. G21 sets the lower point to the present one only
            // when it starts. G25 outside G21 falls through to 6203, and G54 to G59 must be whole
            // numbers. Fixed cycles give 10000, G100 to G120 give 6201, and any other code gives
            // 6203.
            foreach (double g in gCodes) {
                // G00 to G03 set the motion for this block and for later blocks.
                if (g == 0 || g == 1 || g == 2 || g == 3) modal = (int)g;
                else if (g == 4) dwell = true;
                else if (g == 17) g17 = 17;
                else if (g == 21) { if (g17 != 21) { lowerX = posX; lowerY = posY; } g17 = 21; }
                else if (g == 25 && g17 == 21) lower = true;
                else if (g == 40 || g == 41 || g == 42) g40 = (int)g;
                else if (g >= 54 && g <= 59 && g == Math.Floor(g)) g54 = (int)g;
                else if (g == 90) absolute = true;
                else if (g == 91) absolute = false;
                else if (g == 92) g92 = true;
                else if (g == 22) call65 = 22;
                else if (g == 65) call65 = 65;
                else if (g == 66) call65 = 66;
                else if (g == 66.1) call65 = 661;
                else if (g == 67) modalCallProgram = -1;
                else if (g == 5 || g == 62 || g == 51 || g == 50) transform = (int)g;
                else if (g == 51.1) transform = 511;
                else if (g == 50.1) transform = 501;
                else if (g == 73 || g == 74 || g == 76 || (g >= 80 && g <= 89)) { err = 10000; return -1; }
                else if (g >= 100 && g <= 120) { err = 6201; return -1; }
                else { err = 6203; return -1; }
            }
            // M201 to M210 are refused. Every other M code passes here, and only 2, 30, 98 and 99
            // act below.
            foreach (int m in mCodes) {
                if (m >= 201 && m <= 210) { err = 6202; return -1; }
            }
            double zWord;
            // Z is accepted only as Z1, Z2 or Z5.
            if (words.TryGetValue('Z', out zWord) && zWord != 1 && zWord != 2 && zWord != 5) { err = 8009; return -1; }
            // 上下異形状中の 単独 E F
            if (g17 == 21 && gCodes.Count == 0 && mCodes.Count == 0 && words.Count > 0 && cornerKind == '\0') {
                // In G21, a block with only E, F or N words and no G, M or corner is fault 6902.
                bool onlyEF = true;
                foreach (char letter in words.Keys) if (letter != 'E' && letter != 'F' && letter != 'N') onlyEF = false;
                if (onlyEF) { err = 6902; return -1; }
            }

            bool hasX = words.ContainsKey('X'), hasY = words.ContainsKey('Y');
            bool hasIJ = words.ContainsKey('I') || words.ContainsKey('J');
            bool hasR = words.ContainsKey('R');
            // etc records which axes the block gives: 100 for X and 10 for Y, so X and Y together
            // give 110.
            int etc = (hasX ? 100 : 0) + (hasY ? 10 : 0);

            // サブプロ呼び出し
            if (mCodes.Contains(98) || call || call65 != 0) return CallProgram(pc, words, call, call65, programNumberNotNumeric);

            // A call block has already left just above, before H, A, transforms or moves are
            // looked at. Here, M99 in the main program is fault 9993.
            if (mCodes.Contains(99) && frames.Count <= 1) { err = 9993; return -1; }
            double hWord;
            if (words.TryGetValue('H', out hWord)) {
                // H0 is 8002. H901 to H932 are accepted only through a variable; H933 to H999
                // through a variable are 8006, and any H from 901 up written as a number is 8007.
                if (hWord == 0) { err = 8002; return -1; }
                if (hByVariable && hWord >= 933 && hWord <= 999) { err = 8006; return -1; }
                if (hWord >= 901 && !(hByVariable && hWord <= 932)) { err = 8007; return -1; }
                // h stays in force for all later rows.
                h = (int)hWord;
            }
            double aWord;
            if (words.TryGetValue('A', out aWord)) taper = aWord;   //  テーパ角度
            // A transform block writes a non-moving row and ends here, so any X or Y in it is the
            // transform centre, not a move.
            if (transform != 0) {
                if (!Transform(transform, words, gCodes)) return -1;
                Row(pc, 400 + modal, 0);
                return pc + 1;
            }
            // In any other block, K and S change a rotation or scaling that is already on.
            if (!TransformChange(words)) return -1;

            bool motion = hasX || hasY || ((modal == 2 || modal == 3) && hasIJ);
            if (cornerKind != '\0' && !motion) { err = 5020; return -1; }
            // A held ,R or ,C must be followed at once by a plain move; G92, G04, G25 or a block
            // without a move gives 5020.
            if (pendingCorner != null && !(motion && !g92 && !dwell && !lower)) { err = 5020; return -1; }
            if (g92) {
                // G92 needs X or Y (5027) and may not carry I, J, R or G00 to G03 (5026). It sets
                // the position without moving and writes a row with g0 92.
                if (!hasX && !hasY) { err = 5027; return -1; }
                if (hasIJ || hasR || gCodes.Exists(g => g <= 3)) { err = 5026; return -1; }
                if (hasX) posX = words['X'];
                if (hasY) posY = words['Y'];
                Row(pc, 92, etc);
            } else if (dwell) {
                Row(pc, 4, 0);
            } else if (lower) {
                // 上下異形状 の 下側
                double x = hasX ? (absolute ? words['X'] : lowerX + words['X']) : lowerX;
                double y = hasY ? (absolute ? words['Y'] : lowerY + words['Y']) : lowerY;
                double lx = cx, ly = cy, lr = r;
                if (modal == 2 || modal == 3) {
                    // The arc centre and radius found here go into this row only; cx, cy and r
                    // keep the upper shape's values.
                    if (!Arc(words, lowerX, lowerY, x, y, out lx, out ly, out lr)) return -1;
                }
                lowerX = x;
                lowerY = y;
                // Plane 25 marks a lower-shape row.
                RowAt(blockText[pc], 25, modal, x, y, lx, ly, lr, etc);
            } else if (motion) {
                // In G91 with posX at 10, X5 gives 15; an axis not given keeps its present value.
                double x = hasX ? (absolute ? words['X'] : posX + words['X']) : posX;
                double y = hasY ? (absolute ? words['Y'] : posY + words['Y']) : posY;
                if (cornerKind != '\0' || pendingCorner != null) {
                    // A corner needs G01: G00 is 5015, an arc without I, J or R is 5017, and any
                    // other arc is 5016.
                    if (modal == 0) { err = 5015; return -1; }
                    if ((modal == 2 || modal == 3) && !hasIJ && !hasR) { err = 5017; return -1; }
                    if (modal != 1) { err = 5016; return -1; }
                    // The corner size must be above zero; otherwise ,R gives 5018 and ,C gives
                    // 5019.
                    if (cornerKind == 'R' && cornerValue <= 0) { err = 5018; return -1; }
                    if (cornerKind == 'C' && cornerValue <= 0) { err = 5019; return -1; }
                }
                if (modal == 2 || modal == 3) {
                    double ax, ay, ar;
                    if (!Arc(words, posX, posY, x, y, out ax, out ay, out ar)) return -1;
                    // The arc centre and radius stay for later rows until another arc or corner
                    // changes them.
                    cx = ax; cy = ay; r = ar;
                }
                double startX = posX, startY = posY;
                posX = x;
                posY = y;
                // Corner writes the held line and the corner, and moves this line's start to the
                // corner's far end.
                if (pendingCorner != null && !Corner(ref startX, ref startY, x, y)) return -1;
                // ,R ,C の移動は 次の移動まで 行を保留
                if (cornerKind != '\0') pendingCorner = new HeldCorner { line = pc, kind = cornerKind, value = cornerValue, startX = startX, startY = startY, etc = etc };
                else Row(pc, modal, etc);
            } else {
                // A block with no move writes a row with 400 plus the modal code.
                Row(pc, 400 + modal, 0);
            }

            // プログラムの終わり
            if (mCodes.Contains(2) || mCodes.Contains(30)) return -1;
            // M99 acts only after the block's other words have been applied.
            if (mCodes.Contains(99)) return Return(pc);
            // Only blocks at the G66 level trigger the modal call: after every block for G66.1,
            // and after a block with X or Y for G66.
            if (modalCallProgram >= 0 && frames.Count == modalCallLevel && (modalCallEveryBlock || hasX || hasY)) return ModalCall(pc);
            return pc + 1;
        }

        /// <summary>
        /// The centre of an arc from start (sx, sy) to (ex, ey): I J from the start, or R on the
        /// right of the chord for G02 and on the left for G03 (the other side for a negative R,
        /// an arc over 180 degrees).
        /// </summary>
        bool Arc(Dictionary<char, double> words, double sx, double sy, double ex, double ey, out double acx, out double acy, out double ar) {
            bool hasIJ = words.ContainsKey('I') || words.ContainsKey('J');
            acx = 0; acy = 0; ar = 0;
            if (hasIJ && words.ContainsKey('R')) { err = 9000; return false; }
            if (hasIJ) {
                double i0, j0;
                words.TryGetValue('I', out i0);
                words.TryGetValue('J', out j0);
                acx = sx + i0;
                acy = sy + j0;
                ar = Math.Sqrt(i0 * i0 + j0 * j0);
                return true;
            }
            // Neither I, J nor R given: fault 9999.
            if (!words.ContainsKey('R')) { err = 9999; return false; }
            double radius = words['R'];
            double dx = ex - sx, dy = ey - sy;
            double d = Math.Sqrt(dx * dx + dy * dy);
            double half = d / 2;
            // A radius shorter than half the chord puts the centre at the chord's midpoint, and
            // |R| is still kept as the radius.
            double rise = Math.Abs(radius) > half ? Math.Sqrt(radius * radius - half * half) : 0;
            double side = (modal == 2 ? 1 : -1) * (radius < 0 ? -1 : 1);
            // For G02 from 0,0 to 10,0 with R10, half is 5, rise is √75 ≈ 8.66 and side is 1, so
            // the centre is 5, -8.66, right of the chord; R-10, or G03, gives 5, 8.66.
            acx = sx + dx / 2 + (d == 0 ? 0 : side * rise * dy / d);
            acy = sy + dy / 2 - (d == 0 ? 0 : side * rise * dx / d);
            ar = Math.Abs(radius);
            return true;
        }

        /// <summary>
        /// A line held back by ,R or ,C, with the point it started from.
        /// </summary>
        class HeldCorner {
            public int line;
            public char kind;
            public double value;
            /// <summary>
            /// Where the held line began, so Corner knows the direction it came from.
            /// </summary>
            public double startX, startY;
            /// <summary>
            /// The axes the held block gave, for the row written when the corner is resolved.
            /// </summary>
            public int etc;
        }
        /// <summary>
        /// Set by a ,R or ,C move and cleared by Corner; while it is set, the next block must be a
        /// plain move.
        /// </summary>
        HeldCorner pendingCorner;

        /// <summary>
        /// Writes the held line cut short and the corner arc (,R) or chamfer line (,C). The
        /// corner is the point the held line ended at, where this line starts (sx, sy); this line
        /// then starts at the corner's other end, which (sx, sy) is moved to.
        /// </summary>
        bool Corner(ref double sx, ref double sy, double ex, double ey) {
            HeldCorner c = pendingCorner;
            pendingCorner = null;
            // a points from the corner back to where the held line began, and b from the corner to
            // this line's end.
            double ax = c.startX - sx, ay = c.startY - sy;     //  コーナ → 前の始点
            double bx = ex - sx, by = ey - sy;                  //  コーナ → 次の終点
            double la = Math.Sqrt(ax * ax + ay * ay), lb = Math.Sqrt(bx * bx + by * by);
            // A zero-length next line is 5020; a zero-length held line is 5021 for ,R and 5023 for
            // ,C.
            if (lb == 0) { err = 5020; return false; }
            if (la == 0) { err = c.kind == 'R' ? 5021 : 5023; return false; }
            ax /= la; ay /= la; bx /= lb; by /= lb;
            // Clamped so that rounding cannot push the dot product outside the range Acos accepts.
            double angle = Math.Acos(Math.Max(-1, Math.Min(1, ax * bx + ay * by)));   //  コーナの内角
            double cross = ax * by - ay * bx;
            double cut;
            if (c.kind == 'R') {
                // Two lines in one direction, or one turning straight back, leave no room for an
                // arc: 5021.
                if (Math.Abs(cross) < 1e-9) { err = 5021; return false; }
                // The tangent distance: ,R2 at a right angle gives 2 / tan 45°, which is 2.
                cut = c.value / Math.Tan(angle / 2);
                // The arc must fit on both lines, or it is 5021.
                if (cut > la || cut > lb) { err = 5021; return false; }
            } else {
                // ,C on a line that turns straight back is 5023, and ,C between lines less than 1°
                // apart is 5024.
                if (Math.Abs(cross) < 1e-9 && ax * bx + ay * by < 0) { err = 5023; return false; }
                if (angle < Math.PI / 180) { err = 5024; return false; }
                cut = c.value;
                // The chamfer cuts the same length from both lines: too long for the held line is
                // 5022, and too long for this line is 5025.
                if (cut > la) { err = 5022; return false; }
                if (cut > lb) { err = 5025; return false; }
            }
            double p1x = sx + ax * cut, p1y = sy + ay * cut;
            double p2x = sx + bx * cut, p2y = sy + by * cut;
            // The held line's row, with its own text, now ends at p1.
            RowAt(blockText[c.line], g17, 1, p1x, p1y, cx, cy, r, c.etc);
            if (c.kind == 'R') {
                // 中心は 内角の二等分線上
                double mx = ax + bx, my = ay + by, ml = Math.Sqrt(mx * mx + my * my);
                // For a corner at 10,0 reached from 0,0 and heading to 10,10 with ,R2: a = (-1,0),
                // b = (0,1), p1 = 8,0 and p2 = 10,2. dist = 2 / sin 45° ≈ 2.83 along a + b, so the
                // centre is 8,2.
                double dist = c.value / Math.Sin(angle / 2);
                cx = sx + mx / ml * dist;
                cy = sy + my / ml * dist;
                r = c.value;
                // A cross product below zero, as in that example, gives G03. The row's text is the
                // corner word, such as ",R2", and its etc is 110.
                RowAt("," + c.kind + c.value.ToString(CultureInfo.InvariantCulture), g17, cross > 0 ? 2 : 3, p2x, p2y, cx, cy, r, 110);
            } else {
                RowAt("," + c.kind + c.value.ToString(CultureInfo.InvariantCulture), g17, 1, p2x, p2y, cx, cy, r, 110);
            }
            // This line now starts at p2.
            sx = p2x;
            sy = p2y;
            return true;
        }

        /// <summary>
        /// G05 X Y R rotation, G62 its cancel, G51 X Y P scaling, G50 its cancel, G51.1 X Y
        /// mirror about the lines x = X, y = Y, G50.1 X Y their cancel. X Y default to the
        /// present point.
        /// </summary>
        bool Transform(int code, Dictionary<char, double> words, List<double> gCodes) {
            // An X or Y not given takes the present point, so G05 R30 rotates about where the tool
            // is.
            double x = words.ContainsKey('X') ? words['X'] : posX;
            double y = words.ContainsKey('Y') ? words['Y'] : posY;
            bool motionCode = gCodes.Exists(g => g <= 3);
            if (code == 5) {
                if (!words.ContainsKey('R') || motionCode || words.ContainsKey('I') || words.ContainsKey('J')) { err = 5001; return false; }
                if (Math.Abs(words['R']) > 360) { err = 5005; return false; }
                rotate = true; rotateX = x; rotateY = y; rotateAngle = words['R'];
            } else if (code == 62) {
                // G62 accepts no word but N (5013).
                foreach (char letter in words.Keys) if (letter != 'N') { err = 5013; return false; }
                rotate = false;
            } else if (code == 51) {
                if (!words.ContainsKey('P') || motionCode) { err = 5003; return false; }
                // P must be 0 to 100 (5007), and it is used as the factor itself.
                if (words['P'] < 0 || words['P'] > 100) { err = 5007; return false; }
                scale = true; scaleX = x; scaleY = y; scaleFactor = words['P'];
            } else if (code == 50) {
                // G50 without scaling on is 5004.
                if (!scale) { err = 5004; return false; }
                scale = false;
            } else if (code == 511) {
                // G51.1 takes only X, Y and N, needs at least one of X and Y, and refuses a move
                // code (5009); each axis given sets its own mirror.
                if ((!words.ContainsKey('X') && !words.ContainsKey('Y')) || motionCode) { err = 5009; return false; }
                foreach (char letter in words.Keys) if (letter != 'X' && letter != 'Y' && letter != 'N') { err = 5009; return false; }
                if (words.ContainsKey('X')) { mirrorX = true; mirrorXAt = words['X']; }
                if (words.ContainsKey('Y')) { mirrorY = true; mirrorYAt = words['Y']; }
            } else {
                // G50.1 cancels only the mirrors it names, and each of them must be on (5011).
                if (!words.ContainsKey('X') && !words.ContainsKey('Y')) { err = 5010; return false; }
                foreach (char letter in words.Keys) if (letter != 'X' && letter != 'Y' && letter != 'N') { err = 5012; return false; }
                if ((words.ContainsKey('X') && !mirrorX) || (words.ContainsKey('Y') && !mirrorY)) { err = 5011; return false; }
                if (words.ContainsKey('X')) mirrorX = false;
                if (words.ContainsKey('Y')) mirrorY = false;
            }
            return true;
        }

        /// <summary>
        /// K changes the angle of the rotation that is on, S the factor of the scaling that is on.
        /// </summary>
        bool TransformChange(Dictionary<char, double> words) {
            double value;
            if (words.TryGetValue('K', out value)) {
                // K with no rotation on is 5002, and K over 360 either way is 5006.
                if (!rotate) { err = 5002; return false; }
                if (Math.Abs(value) > 360) { err = 5006; return false; }
                rotateAngle = value;
            }
            // S changes the factor only while scaling is on; otherwise it is ignored, as E, F and
            // T are.
            if (scale && words.TryGetValue('S', out value)) {
                if (value < 0 || value > 100) { err = 5008; return false; }
                scaleFactor = value;
            }
            return true;
        }

        /// <summary>
        /// A point as the machine moves to it: scaled, mirrored, then rotated.
        /// </summary>
        void Place(ref double x, ref double y) {
            // With scaling P2 about 0,0, a mirror at x = 5 and a rotation of 90° about 0,0, the
            // point 3,0 goes to 6,0, then 4,0, then 0,4.
            if (scale) {
                x = scaleX + (x - scaleX) * scaleFactor;
                y = scaleY + (y - scaleY) * scaleFactor;
            }
            if (mirrorX) x = 2 * mirrorXAt - x;
            if (mirrorY) y = 2 * mirrorYAt - y;
            if (rotate) {
                double radian = rotateAngle * Math.PI / 180;
                double dx = x - rotateX, dy = y - rotateY;
                x = rotateX + dx * Math.Cos(radian) - dy * Math.Sin(radian);
                y = rotateY + dx * Math.Sin(radian) + dy * Math.Cos(radian);
            }
        }

        /// <summary>
        /// M98 L P, G22 L P, CALL L H P and G65 / G66 / G66.1 L with arguments. P is the number of
        /// repeats; G65 and G66 give the called program local variables from the other words.
        /// </summary>
        int CallProgram(int pc, Dictionary<char, double> words, bool call, int call65, bool programNumberNotNumeric) {
            // An L written with a variable is fault 9982.
            if (programNumberNotNumeric) { err = 9982; return -1; }
            // G22 while a G66 call is on is fault 6901.
            if (call65 == 22 && modalCallProgram >= 0) { err = 6901; return -1; }
            double number;
            if (!words.TryGetValue('L', out number)) {
                if (call65 == 22) { err = 6101; return -1; }
                if (!call) { err = 9992; return -1; }
                number = -1;
            }
            // An L of nine digits or more is fault 9983.
            if (number >= 100000000) { err = 9983; return -1; }
            double repeat = 1;
            // TryGetValue sets repeat to 0 when P is absent, so it is set back to 1; a negative P
            // is 8010.
            if (words.TryGetValue('P', out repeat)) {
                if (repeat < 0) { err = 8010; return -1; }
            } else repeat = 1;
            int start;
            if (number >= 0) {
                // programStart holds the L line, so the program starts on the line after it.
                if (!programStart.TryGetValue((int)number, out start)) { err = 9992; return -1; }
                start++;
            } else start = 0;
            if (call) {
                double sequence;
                if (!words.TryGetValue('H', out sequence)) { err = 9985; return -1; }
                int found = -1;
                // CALL looks for the N equal to H from the program's start and stops at the next
                // L; with no L, it searches the whole text.
                for (int line = start; line < clean.Length; line++) {
                    if (line > start && number >= 0 && Regex.IsMatch(clean[line], @"^L[0-9]+$")) break;
                    Match m = Regex.Match(clean[line], @"^N0*([0-9]+)(?![0-9])");
                    if (m.Success && int.Parse(m.Groups[1].Value) == (int)sequence) { found = line; break; }
                }
                if (found < 0) { err = 9985; return -1; }
                start = found;
            }
            // The call block's row is written before the jump.
            Row(pc, 400 + modal, 0);
            // G66 and G66.1 only record the call here, and ModalCall makes it after later blocks.
            // The block's words, L included, are kept as its arguments.
            if (call65 == 66 || call65 == 661) {
                modalCallProgram = (int)number;
                modalCallEveryBlock = call65 == 661;
                modalCallArgs = words;
                modalCallLevel = frames.Count;
                return pc + 1;
            }
            // P0 calls nothing.
            if (repeat == 0) return pc + 1;
            // Only G65 passes its words as arguments; M98, G22 and CALL share the caller's locals.
            return Enter(pc + 1, start, (int)repeat, (call65 == 65) ? words : null);
        }

        /// <summary>
        /// The G66 / G66.1 call after a block.
        /// </summary>
        int ModalCall(int pc) {
            int start;
            if (!programStart.TryGetValue(modalCallProgram, out start)) { err = 9992; return -1; }
            // One run of the program, with the G66 words as new locals, returning to the block
            // after the one that triggered it.
            return Enter(pc + 1, start + 1, 1, modalCallArgs);
        }

        int Enter(int returnLine, int start, int repeat, Dictionary<char, double> arguments) {
            // At most eight frames, the main one included; one more call is fault 9994.
            if (frames.Count >= StackMax) { err = 9994; return -1; }
            Frame frame = new Frame { returnLine = returnLine, startLine = start, repeat = repeat };
            if (arguments != null) {
                frame.locals = new double[34];
                // Argument letters by position, where index + 1 is the local: A is #1, B #2, C #3,
                // I #4, H #11, M #13, Q #17 and Z #26. The spaces mark numbers that no letter
                // fills, and a letter not in the string, such as G or N, is not passed.
                const string letters = "ABCIJKDEF H M   QRSTUVWXYZ";
                foreach (KeyValuePair<char, double> word in arguments) {
                    int at = letters.IndexOf(word.Key);
                    if (word.Key != 'L' && word.Key != 'P' && at >= 0) frame.locals[at + 1] = word.Value;
                }
            } else frame.locals = frames[frames.Count - 1].locals;
            // Loops open at this point belong to the caller, and Return keeps them.
            frame.loopDepth = loops.Count;
            frames.Add(frame);
            // Returning the start line makes Run continue there.
            return start;
        }

        /// <summary>
        /// M99: the next repeat of the subprogram, or back to the block after the call.
        /// </summary>
        int Return(int pc) {
            // Only the main frame left: fault 9993.
            if (frames.Count <= 1) { err = 9993; return -1; }
            Frame frame = frames[frames.Count - 1];
            while (loops.Count > frame.loopDepth) loops.RemoveAt(loops.Count - 1);
            // Each further repeat counts towards loopMax and starts again from startLine.
            if (--frame.repeat > 0) {
                if (++loopCount > loopMax) { err = 9998; return -1; }
                return frame.startLine;
            }
            frames.RemoveAt(frames.Count - 1);
            // After the last repeat, the run goes back to the block after the call.
            return frame.returnLine;
        }

        /// <summary>
        /// Writes the row of a block and its line of text.
        /// </summary>
        void Row(int pc, int g0, int etc) {
            // Writes the row at the present position with the present arc.
            RowAt(blockText[pc], g17, g0, posX, posY, cx, cy, r, etc);
        }

        /// <summary>
        /// Writes a row at the point (x, y) with the arc (acx, acy, ar), both placed by the
        /// transforms that are on. One mirror turns the arc direction round.
        /// </summary>
        void RowAt(string text, int plane, int g0, double x, double y, double acx, double acy, double ar, int etc) {
            // The point and the arc centre both go through the same transforms, and the radius is
            // scaled by the same factor.
            Place(ref x, ref y);
            Place(ref acx, ref acy);
            if (scale) ar *= scaleFactor;
            // One mirror alone swaps G02 and G03 (5 - 2 = 3); two mirrors keep the direction.
            if ((g0 == 2 || g0 == 3) && mirrorX != mirrorY) g0 = 5 - g0;
            // A row is twelve space-separated numbers ending in \n: plane, g40, g0, x, y, arc
            // centre x and y, radius, h, g54, taper and etc.
            outRows.Append(plane + " " + g40 + " " + g0 + " " + F(x) + " " + F(y) + " " + F(acx) + " " + F(acy) + " " + F(ar) + " " + h + " " + g54 + " " + F(taper) + " " + etc + "\n");
            // One text line is written for each row, so line n of the returned text belongs to row
            // n.
            outText.Append(text + "\r\n");
            rowCount++;
        }

        /// <summary>
        /// Rounds to six places and prints the result as a float, so 1.23456789 becomes 1.234568.
        /// </summary>
        static string F(double value) {
            return ((float)Math.Round(value, 6)).ToString();
        }
        #endregion
    }
}
