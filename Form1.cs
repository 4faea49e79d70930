/*
 * Main editing window for NC program text. A main box and a sub box hold the program, and a
 * background worker analyses it. GetTextIfo_Text1 or GetTextIfo_Text2 first builds text1Copy from
 * the box the user last touched, either up to the caret's line or in full, depending on
 * D_AllAnalysis. TextCheng then starts backgroundWorker1 only when that text differs from
 * text1CopyPre. The worker passes text1Copy to NCP1.CommentCut, and the completion handler shows
 * the result in form2's F2textBox2, NCP1.F1textBox1_A in textBox1_A, and the message for
 * errorMessageNum in label3. Properties.Settings carries text, fonts, sizes and modes between
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace NCx2N {
    public partial class Form1 : Form {
        /// <summary>
        /// Code that ErrorMessage uses to pick the label3 text; ErrorMessage sets it back to 0
        /// after each completed run. Because it is public static, any class can set it. Here
        /// TextCheng and the stop menu items set 9988, which ErrorMessage shows as a forced stop.
        /// </summary>
        public static int errorMessageNum = 0;  //  エラー  番号
        /// <summary>
        /// Created together with this form and shown in Form1_Shown. Its F2textBox2 receives every
        /// analysis result, and F1Adjust and F1AdjustMove place it against this window's right
        /// edge.
        /// </summary>
        Form2 form2 = new Form2();              //  TEXT 再生画面
        /// <summary>
        /// Created on first use by the search and replace handlers, and created again after the
        /// user has closed it.
        /// </summary>
        Form6 form6;                            //  検索・置換  画面
        /// <summary>
        /// Created lazily in AnalysisToolStripMenuItem1_Click and recreated once disposed.
        /// </summary>
        Form5 form5;                            //  設定追加設定  画面
        /// <summary>
        /// Created lazily in OSP説明ToolStripMenuItem_Click and shown without a modal loop, so
        /// editing continues while it is open.
        /// </summary>
        Form4 form4;                            //  NC言語解説   画面
        /// <summary>
        /// The worker calls its CommentCut off the UI thread. Its F1textBox1_A is emptied whenever
        /// the analysis text is rebuilt and is copied into textBox1_A when a run completes.
        /// </summary>
        NCTextStep1 NCP1 = new NCTextStep1();   //  NC Text 構文  分析

        /// <summary>
        /// Path of the file being edited; an empty string means there is none, so overwrite save
        /// first asks for a name. A failed open or drop resets it to empty. On close it is stored
        /// in place of the text when the main box exceeds 11000 lines.
        /// </summary>
        public string sFileName = "";
        /// <summary>
        /// Program text handed to the analysis. It is rebuilt by GetTextIfo_Text1 and
        /// GetTextIfo_Text2 and read by DoWork on the worker thread. When it is empty, TextCheng
        /// clears the outputs instead of starting a run.
        /// </summary>
        public string text1Copy = "";
        /// <summary>
        /// Copy of the text last sent to the worker. TextCheng starts a new run only when text1Copy
        /// differs from it, so two clicks on the same line produce one run. The full-analysis and
        /// re-analysis handlers clear it to force a run.
        /// </summary>
        public string text1CopyPre = "";

        int index_Now;

        /// <summary>
        /// Legend shown as the tooltip of textBox1_A; the constructor applies it over the tooltip
        /// set in the designer.
        /// </summary>
        public string F1tipOSP_F = "NC: NC指令\nNC&: 代入型のNC指令\nNC=: NCに代入×\nRK: 予約語\nOPE: 記号\nNUM： 数値\nCom：コモン変数\nLocal：ローカル変数\nSys：システム変数";  //  OSP Tokenメインの説明文

        /// <summary>
        /// Set in Form1_Shown: 500 when the automatic checkbox is ticked, 400 otherwise.
        /// </summary>
        public static int F1Width = 500;            //  テキスト エリアの幅
        /// <summary>
        /// Set to true when the automatic checkbox is cleared; this form never sets it back to
        /// false.
        /// </summary>
        public static bool F1Manualchenge = false;  //  手動　自動　の切り替え
        /// <summary>
        /// Result of NCP1.CommentCut. DoWork writes it, and it is read in RunWorkerCompleted, which
        /// runs after DoWork has returned.
        /// </summary>
        public string backgroundWorkText;

        /// <summary>
        /// Font size for both edit boxes. It is stepped by 0.5 with the Ctrl wheel or keypad plus
        /// and minus, and held between 1 and 100. It follows D_font1 at load and the font dialog's
        /// choice.
        /// </summary>
        public float fTextSize;
        /// <summary>
        /// Holds the Delta of the last wheel notch that changed the zoom.
        /// </summary>
        public float wheelPrevious = 0;

        /// <summary>
        /// Main text cut at the end of the caret's line (or taken whole in all-lines mode), with
        /// M30 replaced, before it is joined with the sub text in textBox3.
        /// </summary>
        private string sText1dammy = "";
        /// <summary>
        /// Sub text cut at the end of the caret's line in textBox2, or the whole sub text in
        /// all-lines mode, before it is appended to the main text.
        /// </summary>
        private string sText2dammy = "";
        /// <summary>
        /// True until the first worker run completes. That run, started from Form1_Load, ends by
        /// replacing both outputs with the ready message.
        /// </summary>
        public bool gl_first = true;

        /// <summary>
        /// Static reference to this window, assigned each time search and replace is opened.
        /// </summary>
        public static Form1 Form1Instance;  //  プロパティ１を参照するため　引き渡しに使用

        public Form1() {
            InitializeComponent();
            // Mono gives every TextBox a ContextMenu of its own, which wins over the ContextMenuStrip; .NET has none.
            textBox1.ContextMenu = null;
            textBox2.ContextMenu = null;

            // Both boxes share one wheel handler, so zooming in either one resizes the font of
            // both.
            textBox1.MouseWheel += new MouseEventHandler(textBox1_MouseWheel);
            textBox2.MouseWheel += new MouseEventHandler(textBox1_MouseWheel);
            // The first entry is the program's own path. For every entry that fails IsFileName,
            // the saved session text is loaded when D_F5checkBox1 is set, so a file argument that
            // comes later overwrites it. With several file arguments, each is loaded in turn and
            // the last one stays.
            foreach (string argName in System.Environment.GetCommandLineArgs()) {
                if (IsFileName(argName)) { //　引数がテキストファイルなら
                    sFileName = argName;
                    this.Text = Path.GetFileName(sFileName) + " - MELDAS WEDM";
                    保存ToolStripMenuItem.Enabled = true;
                    textBox1.Clear();

                    // The file is read with code page 932 in one ReadToEnd. textBox2 is emptied so
                    // no earlier sub text survives.
                    StreamReader cReader = new StreamReader(argName, Encoding.GetEncoding(932));
                    textBox1.Text = cReader.ReadToEnd();
                    textBox2.Text = "";
                    cReader.Close();
                    if (textBox1.Text.Contains("M2\n") || textBox1.Text.Contains("M2\r\n") || textBox1.Text.Contains("M02\n") || textBox1.Text.Contains("M30\n") || textBox1.Text.Contains("M02\r\n") || textBox1.Text.Contains("M30\r\n")) {
                        string cM = " M2 ";
                        string cBaseT;
                        string cSubT;
                        string MT = textBox1.Text;

                        // Example: "G1X1\r\nM02\r\nO2\r\n..." fails the first four patterns and
                        // matches "M02\r\n". cBaseT is then "G1X1\r\nM02\r\n", cSubT starts at
                        // "O2", and cM becomes " M02 ".
                        if (textBox1.Text.Contains("M2\n")) {
                            cBaseT = MT.Substring(0, MT.IndexOf("M2\n") + "M2\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M2\n") + "M2\n".Length);
                        } else if (textBox1.Text.Contains("M2\r\n")) {
                            cBaseT = MT.Substring(0, MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                        } else if (textBox1.Text.Contains("M02\n")) {
                            cBaseT = MT.Substring(0, MT.IndexOf("M02\n") + "M02\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M02\n") + "M02\n".Length);
                            cM = " M02 ";
                        } else if (textBox1.Text.Contains("M30\n")) {
                            cBaseT = MT.Substring(0, MT.IndexOf("M30\n") + "M30\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M30\n") + "M30\n".Length);
                            cM = " M30 ";
                        } else if (textBox1.Text.Contains("M02\r\n")) {
                            cBaseT = MT.Substring(0, MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                            cM = " M02 ";
                        } else {
                            cBaseT = MT.Substring(0, MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                            cSubT = MT.Substring(MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                            cM = " M30 ";
                        }

                        // A remainder of five characters or fewer counts as nothing to split, so
                        // no dialog appears and textBox2 stays empty. Otherwise one leading
                        // blank-line group is removed, longest pattern first: "\r\n\r\nO2\r\n" (8
                        // characters) loses its first four and becomes "O2\r\n".
                        if (cSubT.Length > 5) {
                            if (cSubT.StartsWith("\r\n\r\n")) cSubT = cSubT.Substring(4);
                            else if (cSubT.StartsWith("\r\n")) cSubT = cSubT.Substring(2);
                            else if (cSubT.StartsWith("\n\r\n")) cSubT = cSubT.Substring(3);
                            else if (cSubT.StartsWith("\r")) cSubT = cSubT.Substring(1);
                            else if (cSubT.StartsWith("\n")) cSubT = cSubT.Substring(1);
                            // The default button is No. Yes puts the two parts into the main and
                            // sub boxes, and No keeps the whole file in the main box. Cancel
                            // replaces both boxes with the text saved at the last exit, while
                            // sFileName and the title still name the file.
                            DialogResult resultM = MessageBox.Show("              テキストをプログラムエンド(" + cM + ")で分割表示しますか？", "テキスト内にプログラムエンド" + cM + "があります", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                            if (resultM == System.Windows.Forms.DialogResult.Yes) {
                                textBox1.Text = cBaseT;
                                textBox2.Text = cSubT;
                            } else if (resultM == System.Windows.Forms.DialogResult.No) {
                                textBox2.Text = "";
                            } else if (resultM == System.Windows.Forms.DialogResult.Cancel) {
                                textBox1.Text = Properties.Settings.Default.D_textbox1;
                                textBox2.Text = Properties.Settings.Default.D_textbox2;
                            }
                        }
                    }
                } else if (Properties.Settings.Default.D_F5checkBox1) { //　引数に支障がなければ、最終のデータを入力
                    textBox1.Text = Properties.Settings.Default.D_textbox1;
                    textBox2.Text = Properties.Settings.Default.D_textbox2;
                }
            }

            // Restores the saved window size. form2's position set here is temporary, because
            // Form1_Shown runs F1Adjust, which places it again.
            this.Size = Properties.Settings.Default.D_Form1Size;
            form2.Left = this.Width - 5;
            toolTip1.SetToolTip(this.textBox1_A, F1tipOSP_F);
        }

        #region  //　編集時の拡大・縮小
        /// <summary>
        /// Zooms only while the pointer is over a box and ContrlButton is set. ContrlButton comes
        /// from textBox1_KeyDown when Ctrl is pressed and is cleared on the next KeyUp. Each notch
        /// moves 0.5 points, so 9.75 becomes 10.25 on a forward notch.
        /// </summary>
        private void textBox1_MouseWheel(object sender, MouseEventArgs e) {
            if (MouseEnt && ContrlButton) {
                if (e.Delta > 0) {
                    fTextSize += 0.5f;
                } else {
                    fTextSize -= 0.5f;
                }
                // Clamping after the step keeps the size within 1 to 100; without it, repeated
                // notches would reach zero or a negative size, which the Font constructor rejects.
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                wheelPrevious = e.Delta;
                // The new Font takes only family and size, so a bold or italic style chosen in the
                // font dialog becomes regular. textBox2 takes textBox1's family.
                textBox1.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
                textBox2.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
            }
        }
        /// <summary>
        /// Handles key down for both boxes. Ctrl raises ContrlButton for the wheel zoom, and Ctrl
        /// with keypad plus or minus steps the size directly. After any key, the line information
        /// of the active box is rebuilt. KeyDown comes before the key's character is inserted, so
        /// the text prepared here is the box as it was before this key.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e) {  //　フォント　拡大・縮小（Windows 標準　Ctrl+Mouse欠陥を受けて移設）
            if (e.Control == true) ContrlButton = true;
            if (ContrlButton == true && e.KeyCode == Keys.Add) {
                fTextSize += 0.5f;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                textBox1.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
                textBox2.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
            } else if (ContrlButton == true && e.KeyCode == Keys.Subtract) {
                fTextSize -= 0.5f;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;
                textBox1.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
                textBox2.Font = new System.Drawing.Font(textBox1.Font.FontFamily, fTextSize);
            }
            //　TEXT1上の拡大・縮小　反映
            if (text1Active) GetTextIfo_Text1(); else GetTextIfo_Text2();
        }
        /// <summary>
        /// Set while the pointer is over either edit box, by the shared MouseEnter and MouseLeave
        /// handlers.
        /// </summary>
        public bool MouseEnt = false;
        /// <summary>
        /// Set by textBox1_KeyDown when Ctrl is down and cleared by either KeyUp handler; both zoom
        /// paths require it.
        /// </summary>
        public bool ContrlButton = false;
        private void textBox1_MouseEnter(object sender, EventArgs e) {
            MouseEnt = true;
        }
        private void textBox1_MouseLeave(object sender, EventArgs e) {
            MouseEnt = false;
        }
        #endregion

        /// <summary>
        /// form2 is shown only after this window appears, so F1Adjust can place it against this
        /// window's final bounds. The caret goes to the start of the main text.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e) {
            form2.Show();
            if (F1checkBoxAuto.Checked) F1Width = 500;
            else F1Width = 400;
            textBox1.Focus();
            textBox1.Select(0, 0);
            F1Adjust();
        }
        //----------------------------------------------------------------------------------

        private void Form1_Load(object sender, EventArgs e) {
            // TextCheng compares textBox1_A against this exact string and ignores analysis
            // requests until the first run replaces it, so any change here must be made there too.
            textBox1_A.Text = "\r\n  準備中\r\n\r\n <(＿ ＿)>";
            // A minimal program gives the startup run, started on the next line, something to
            // analyse. RunWorkerCompleted then sees gl_first and replaces that run's output with
            // the ready message.
            text1Copy = "G0\n";
            //  起動 直後の 解析を回避
            backgroundWorker1.RunWorkerAsync();
            // fTextSize must follow the restored font; otherwise it would still be 0, and the
            // first zoom step would give 0.5 and clamp to 1.
            textBox1.Font = Properties.Settings.Default.D_font1;
            fTextSize = textBox1.Font.Size;
            // The designer already ticks this box, so this assignment normally raises no
            // CheckedChanged.
            F1checkBoxAuto.Checked = true;
            // Changing Checked raises 語彙ToolStripMenuItem_CheckedChanged, which reads
            // D_F1GOIcheck. Because the value comes from that same setting, the vocabulary box is
            // shown or hidden to match it.
            語彙ToolStripMenuItem.Checked = Properties.Settings.Default.D_F1GOIcheck;   //　語彙を戻す
            背景を黒へToolStripMenuItem.Checked = Properties.Settings.Default.D_F1WBcheck;  //　テキスト背景を黒へ戻す
            // The saved dark-background choice colours all three boxes; textBox1_A uses orange
            // text on black.
            if (背景を黒へToolStripMenuItem.Checked) {
                textBox1.BackColor = System.Drawing.Color.Black;
                textBox1.ForeColor = System.Drawing.Color.White;
                textBox1_A.BackColor = System.Drawing.Color.Black;
                textBox1_A.ForeColor = System.Drawing.Color.Orange;
                textBox2.BackColor = System.Drawing.Color.Black;
                textBox2.ForeColor = System.Drawing.Color.White;
            } else {
                textBox1.BackColor = System.Drawing.SystemColors.Window;
                textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
                textBox1_A.BackColor = System.Drawing.SystemColors.Control;
                textBox1_A.ForeColor = System.Drawing.SystemColors.WindowText;
                textBox2.BackColor = System.Drawing.SystemColors.Window;
                textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            }

            textBox2.Font = Properties.Settings.Default.D_font1;
            // splitter2_SplitterMoved saved this size, so the division between the main and sub
            // boxes survives a restart.
            textBox2.Size = Properties.Settings.Default.D_textbox2size;
            // Every start begins in cursor-position mode with no stored analysis result.
            Properties.Settings.Default.D_AllAnalysis = false;
            Properties.Settings.Default.D_F2textBox2 = "";
        }

        /// <summary>
        /// Saves the session. Texts longer than 11000 lines are not stored: for the main box the
        /// current sFileName is stored in its place, and for the sub box the previously saved value
        /// is kept. This also runs after the exit menu item has saved, and overrides what it
        /// stored.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            if (textBox1.Lines.Length <= 11000)
                Properties.Settings.Default.D_textbox1 = textBox1.Text;
            else
                Properties.Settings.Default.D_textbox1 = sFileName;
            if (textBox2.Lines.Length <= 11000)
                Properties.Settings.Default.D_textbox2 = textBox2.Text;
            Properties.Settings.Default.D_font1 = textBox1.Font;
            Properties.Settings.Default.D_checked1 = F1checkBoxAuto.Checked;
            Properties.Settings.Default.D_NCPpreText = "";
            Properties.Settings.Default.D_NCPpreNum = 0;
            Properties.Settings.Default.D_Form1Size = this.Size;
            // form2's font is saved as D_font2, alongside this window's D_font1.
            Properties.Settings.Default.D_font2 = form2.F2textBox2.Font;
            Properties.Settings.Default.D_F2textBox2 = "";
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Loads the first dropped file into the main box and ignores any further dropped files.
        /// Both boxes use this handler, and it always fills textBox1.
        /// </summary>
        private void TextBox1_DragDrop(object sender, DragEventArgs e) {
            sFileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            try {
                // The title and the overwrite-save item change before the file is opened, so they
                // keep the new values even if the open fails.
                this.Text = Path.GetFileName(sFileName) + " - MELDAS WEDM";
                保存ToolStripMenuItem.Enabled = true;
                // The file is first opened with the default encoding only to learn whether it can
                // be opened. If it cannot, the exception jumps to the catch before the main box is
                // touched.
                using (System.IO.StreamReader cReader = new System.IO.StreamReader(sFileName)) {
                    textBox1.Clear();
                }
                // The actual read uses code page 932. textBox2 is not cleared here, so when no
                // split happens it keeps its earlier contents, unless the dialog answer is No.
                StreamReader MReader = new StreamReader(sFileName, Encoding.GetEncoding(932));
                textBox1.Text = MReader.ReadToEnd();
                MReader.Close();
                // Same priority chain as at start-up. Example: "N10M30\nO5\nG1X1\n" fails the
                // first three patterns and matches "M30\n". The remainder "O5\nG1X1\n" has 9
                // characters and no leading break, so on Yes it goes to the sub box unchanged.
                if (textBox1.Text.Contains("M2\n") || textBox1.Text.Contains("M2\r\n") || textBox1.Text.Contains("M02\n") || textBox1.Text.Contains("M30\n") || textBox1.Text.Contains("M02\r\n") || textBox1.Text.Contains("M30\r\n")) {
                    string cM = " M2 ";
                    string cBaseT;
                    string cSubT;
                    string MT = textBox1.Text;

                    if (textBox1.Text.Contains("M2\n")) {
                        cBaseT = MT.Substring(0, MT.IndexOf("M2\n") + "M2\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M2\n") + "M2\n".Length);
                    } else if (textBox1.Text.Contains("M2\r\n")) {
                        cBaseT = MT.Substring(0, MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                    } else if (textBox1.Text.Contains("M02\n")) {
                        cBaseT = MT.Substring(0, MT.IndexOf("M02\n") + "M02\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M02\n") + "M02\n".Length);
                        cM = " M02 ";
                    } else if (textBox1.Text.Contains("M30\n")) {
                        cBaseT = MT.Substring(0, MT.IndexOf("M30\n") + "M30\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M30\n") + "M30\n".Length);
                        cM = " M30 ";
                    } else if (textBox1.Text.Contains("M02\r\n")) {
                        cBaseT = MT.Substring(0, MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                        cM = " M02 ";
                    } else {
                        cBaseT = MT.Substring(0, MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                        cSubT = MT.Substring(MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                        cM = " M30 ";
                    }

                    if (cSubT.Length > 5) {
                        if (cSubT.StartsWith("\r\n\r\n")) cSubT = cSubT.Substring(4);
                        else if (cSubT.StartsWith("\r\n")) cSubT = cSubT.Substring(2);
                        else if (cSubT.StartsWith("\n\r\n")) cSubT = cSubT.Substring(3);
                        else if (cSubT.StartsWith("\r")) cSubT = cSubT.Substring(1);
                        else if (cSubT.StartsWith("\n")) cSubT = cSubT.Substring(1);
                        DialogResult resultM = System.Windows.Forms.MessageBox.Show("              テキストをプログラムエンド(" + cM + ")で分割表示しますか？", "テキスト内にプログラムエンド" + cM + "があります", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.None, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                        if (resultM == System.Windows.Forms.DialogResult.Yes) {
                            textBox1.Text = cBaseT;
                            textBox2.Text = cSubT;
                        } else if (resultM == System.Windows.Forms.DialogResult.No) {
                            textBox2.Text = "";
                        } else if (resultM == System.Windows.Forms.DialogResult.Cancel) {
                            textBox1.Text = Properties.Settings.Default.D_textbox1;
                            textBox2.Text = Properties.Settings.Default.D_textbox2;
                        }
                    }
                }
            } catch {
                // Any exception in the try, including one from the split code or the dialog, ends
                // here with the in-use message, and sFileName is cleared.
                System.Windows.Forms.MessageBox.Show(sFileName + " は、\n別のプロセスで使用されているため、" + "アクセスできませんでした。");
                sFileName = "";
            }
        }

        /// <summary>
        /// On cancel nothing changes. On OK, the path, title and overwrite-save item are set before
        /// the file is opened.
        /// </summary>
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                sFileName = openFileDialog1.FileName;
                this.Text = Path.GetFileName(sFileName) + " - MELDAS WEDM";
                保存ToolStripMenuItem.Enabled = true;
            } else {
                return;
            }
            // A file that cannot be opened is reported as in the drop path, before the text is
            // touched.
            StreamReader sr;
            try {
                sr = new StreamReader(sFileName, Encoding.GetEncoding(932));
            } catch {
                MessageBox.Show(sFileName + " は、\n別のプロセスで使用されているため、" + "アクセスできませんでした。");
                sFileName = "";
                return;
            }
            // The main text is replaced and the sub box emptied before the end-code check, so the
            // check always starts from the whole file in textBox1.
            textBox1.Clear();
            textBox1.Text = sr.ReadToEnd();
            textBox2.Text = "";
            sr.Close();

            // Same split as at start-up, except that Cancel leaves the whole file in the main box
            // and the sub box empty instead of restoring the saved session.
            if (textBox1.Text.Contains("M2\n") || textBox1.Text.Contains("M2\r\n") || textBox1.Text.Contains("M02\n") || textBox1.Text.Contains("M30\n") || textBox1.Text.Contains("M02\r\n") || textBox1.Text.Contains("M30\r\n")) {
                string cM = " M2 ";
                string cBaseT;
                string cSubT;
                string MT = textBox1.Text;

                if (textBox1.Text.Contains("M2\n")) {
                    cBaseT = MT.Substring(0, MT.IndexOf("M2\n") + "M2\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M2\n") + "M2\n".Length);
                } else if (textBox1.Text.Contains("M2\r\n")) {
                    cBaseT = MT.Substring(0, MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M2\r\n") + "M2\r\n".Length);
                } else if (textBox1.Text.Contains("M02\n")) {
                    cBaseT = MT.Substring(0, MT.IndexOf("M02\n") + "M02\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M02\n") + "M02\n".Length);
                    cM = " M02 ";
                } else if (textBox1.Text.Contains("M30\n")) {
                    cBaseT = MT.Substring(0, MT.IndexOf("M30\n") + "M30\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M30\n") + "M30\n".Length);
                    cM = " M30 ";
                } else if (textBox1.Text.Contains("M02\r\n")) {
                    cBaseT = MT.Substring(0, MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M02\r\n") + "M02\r\n".Length);
                    cM = " M02 ";
                } else {
                    cBaseT = MT.Substring(0, MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                    cSubT = MT.Substring(MT.IndexOf("M30\r\n") + "M30\r\n".Length);
                    cM = " M30 ";
                }

                if (cSubT.Length > 5) {
                    if (cSubT.StartsWith("\r\n\r\n")) cSubT = cSubT.Substring(4);
                    else if (cSubT.StartsWith("\r\n")) cSubT = cSubT.Substring(2);
                    else if (cSubT.StartsWith("\n\r\n")) cSubT = cSubT.Substring(3);
                    else if (cSubT.StartsWith("\r")) cSubT = cSubT.Substring(1);
                    else if (cSubT.StartsWith("\n")) cSubT = cSubT.Substring(1);
                    DialogResult resultM = MessageBox.Show("              テキストをプログラムエンド(" + cM + ")で分割表示しますか？", "テキスト内にプログラムエンド" + cM + "があります", MessageBoxButtons.YesNoCancel, MessageBoxIcon.None, MessageBoxDefaultButton.Button2);
                    if (resultM == System.Windows.Forms.DialogResult.Yes) {
                        textBox1.Text = cBaseT;
                        textBox2.Text = cSubT;
                    } else if (resultM == System.Windows.Forms.DialogResult.No) {
                        textBox2.Text = "";
                    } else if (resultM == System.Windows.Forms.DialogResult.Cancel) {
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites sFileName, asking for a name first when there is none; the title is not
        /// updated in that case. After OK on the confirmation, both boxes are written as one file
        /// in code page 932, and any exception while writing shows the access message.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (sFileName == "") {
                saveFileDialog1.Filter = "ncファイル (" + "*" + ".nc" + ")|" + "*" + ".nc" + "|テキストファイル (" + "*" + ".txt" + ")|" + "*" + ".txt" + "|すべてのファイル (*.*)|*.*";   //  拡張子の設定
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                    sFileName = saveFileDialog1.FileName;  //  IOファイル作成用
                } else {
                    return;
                }
            }
            try {
                DialogResult result = MessageBox.Show(Path.GetFileName(sFileName) + " に上書きします。", "上書き確認", MessageBoxButtons.OKCancel);
                if (result == System.Windows.Forms.DialogResult.OK) {
                    StreamWriter sry = new StreamWriter(sFileName, false, Encoding.GetEncoding(932));

                    // Main and sub text are joined so that one blank line separates them. A main
                    // text ending "M02\r\n" is followed by "\r\n" and then the sub text. One
                    // ending "\r\n\r\n" is joined directly, and one with no final break gets
                    // "\r\n\r\n". With an empty sub box only the main text is written.
                    if (textBox2.Text == "")
                        sry.Write(textBox1.Text);
                    else if (textBox1.Text.EndsWith("\r\n\r\n"))
                        sry.Write(textBox1.Text + textBox2.Text);
                    else if (textBox1.Text.EndsWith("\r\n"))
                        sry.Write(textBox1.Text + "\r\n" + textBox2.Text);
                    else
                        sry.Write(textBox1.Text + "\r\n\r\n" + textBox2.Text);
                    sry.Close();
                }
            } catch {
                System.Windows.Forms.MessageBox.Show(Path.GetFileName(sFileName) + " は、アクセス中のため、" + "上書きに失敗しました。" + "\n名前を付けて保存してください。");
            }
        }

        /// <summary>
        /// Always asks for a name and updates the title and the overwrite-save item. It then writes
        /// without the overwrite confirmation, using the same join rules as
        /// 保存ToolStripMenuItem_Click.
        /// </summary>
        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileDialog1.Filter = "ncファイル (" + "*" + ".nc" + ")|" + "*" + ".nc" + "|テキストファイル (" + "*" + ".txt" + ")|" + "*" + ".txt" + "|すべてのファイル (*.*)|*.*";   //   拡張子の設定
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                sFileName = saveFileDialog1.FileName;   // IOファイル作成用
                this.Text = Path.GetFileName(sFileName) + " - MELDAS WEDM";
                保存ToolStripMenuItem.Enabled = true;
            } else {
                return;
            }
            StreamWriter sry = new StreamWriter(sFileName, false, Encoding.GetEncoding(932));
            if (textBox2.Text == "")
                sry.Write(textBox1.Text);
            else if (textBox1.Text.EndsWith("\r\n\r\n"))
                sry.Write(textBox1.Text + textBox2.Text);
            else if (textBox1.Text.EndsWith("\r\n"))
                sry.Write(textBox1.Text + "\r\n" + textBox2.Text);
            else
                sry.Write(textBox1.Text + "\r\n\r\n" + textBox2.Text);
            sry.Close();
        }

        /// <summary>
        /// Only file drops get the Copy effect; anything else shows the no-drop cursor and never
        /// reaches TextBox1_DragDrop.
        /// </summary>
        private void TextBox1_DragEnter(object sender, DragEventArgs e) {
            e.Effect = e.Data.GetData(DataFormats.FileDrop) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// The chosen font goes to both boxes, and fTextSize follows it so zoom steps continue from
        /// the new size; it is saved as D_font1 on close.
        /// </summary>
        private void フォントToolStripMenuItem_Click(object sender, EventArgs e) {
            fontDialog1.Font = textBox1.Font;
            DialogResult dr = fontDialog1.ShowDialog();
            if (dr == DialogResult.OK) {
                textBox1.Font = fontDialog1.Font;
                textBox2.Font = fontDialog1.Font;
                fTextSize = fontDialog1.Font.Size;
            }
        }

        /// <summary>
        /// The setting is written before Checked is toggled, because the toggle raises
        /// 語彙ToolStripMenuItem_CheckedChanged, which lays out the window from the setting. In the
        /// other order the layout would use the old value.
        /// </summary>
        private void 語彙ToolStripMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;  // Objectをキャスト
            Properties.Settings.Default.D_F1GOIcheck = !itm.Checked;
            itm.Checked = !itm.Checked;
        }

        /// <summary>
        /// Shows or hides the 98-pixel vocabulary box textBox1_A. Showing it from a 450-wide window
        /// grows the window to 548 and sets textBox1 to 400; hiding it from 548 shrinks the window
        /// to 450 and sets textBox1 to 402. The 500 threshold keeps an already wide window from
        /// growing and a narrow one from shrinking.
        /// </summary>
        private void 語彙ToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            if (Properties.Settings.Default.D_F1GOIcheck) {
                if (this.Width < 500) this.Width = this.Width + 98;
                textBox1.Width = this.Width - 148;
                textBox1_A.Visible = true;
                label2.ForeColor = System.Drawing.Color.Black;
            } else {
                if (this.Width > 500) this.Width = this.Width - 98;
                textBox1.Width = this.Width - 48;
                textBox1_A.Visible = false;
                label2.ForeColor = System.Drawing.Color.Gray;
            }
        }

        //   モーダルレス表示
        private void OSP説明ToolStripMenuItem_Click(object sender, EventArgs e) {
            // form4 is created once and reused, and a closed, disposed form4 is replaced by a new
            // one. If it is already visible it is only brought to the front.
            if (form4 == null || form4.IsDisposed) {
                form4 = new Form4();
                form4.MaximizeBox = false;
            }
            if (!form4.Visible) form4.Show();
            else form4.Activate();
        }

        /// <summary>
        /// Saves text, font, mode and size without the 11000-line limit, then closes. Close raises
        /// Form1_FormClosed, which saves again and, within that limit, overwrites the text
        /// settings; a sub text over 11000 lines keeps the value stored here.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_textbox1 = textBox1.Text;
            Properties.Settings.Default.D_font1 = textBox1.Font;
            Properties.Settings.Default.D_checked1 = F1checkBoxAuto.Checked;
            Properties.Settings.Default.D_NCPpreText = "";
            Properties.Settings.Default.D_NCPpreNum = 0;
            Properties.Settings.Default.D_textbox2 = textBox2.Text;
            Properties.Settings.Default.D_Form1Size = this.Size;
            Properties.Settings.Default.Save();
            this.Close();
        }
        /// <summary>
        /// Builds text1Copy when the main box is active and updates label1. With an empty sub box,
        /// the analysis text is the main text up to the end of the caret's line, or all of it in
        /// all-lines mode. Otherwise main and sub text are joined through the hidden textBox3.
        /// Leading whitespace is trimmed in every case.
        /// </summary>
        private void GetTextIfo_Text1() {
            if (this.textBox2.Text == "") {
                if (!Properties.Settings.Default.D_AllAnalysis) {
                    index_Now = textBox1.Text.Substring(0, textBox1.SelectionStart).Split(new char[] { '\n' }).Length;//  現行行　index表示
                    if (textBox1.Lines.Length == 0) {
                        label1.Text = index_Now.ToString() + " 行目 / " + (textBox1.Lines.Length + 1).ToString() + " 行";
                        textBox1_A.Text = "";
                    } else
                        label1.Text = index_Now.ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行";
                    //　解析に渡す現行行　解析に渡す現行行までのスクリプト
                    if (textBox1.Text.IndexOf('\n', textBox1.SelectionStart) == -1)
                        text1Copy = textBox1.Text.TrimStart();              //  先頭半角スペース　削除
                    else
                        text1Copy = textBox1.Text.Substring(0, textBox1.Text.IndexOf('\n', textBox1.SelectionStart)).TrimStart();  //  先頭半角スペース　削除
                } else {
                    // In all-lines mode, index_Now becomes the total piece count of the main text,
                    // while label1 still shows the caret's line.
                    index_Now = textBox1.Text.Split(new char[] { '\n' }).Length;//  現行行　index表示 
                    label1.Text = textBox1.Text.Substring(0, textBox1.SelectionStart).Split(new char[] { '\n' }).Length.ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行";  //  現行行　index表示
                    //　解析に渡す現行行　解析に渡す現行行までのスクリプト
                    text1Copy = textBox1.Text.TrimStart();                      //  先頭半角スペース　削除 
                }
                // Only the copy sent to the analysis changes; the box keeps M30. The pattern needs
                // the following '\r', so "M30\r\n" becomes "M02\r\n" while an LF-only "M30\n" is
                // left as it is.
                text1Copy = text1Copy.Replace("M30\r", "M02\r"); // 解析には、主プロE-Mで're-use'したプロは M30 → M02 で扱う。 //　⇔NCSim、SIMはTextBox1のみの機能
            } else {
                if (!Properties.Settings.Default.D_AllAnalysis) {
                    //　解析に渡す　結合プログラム状態（位置情報表示を行により表示）
                    if (textBox1.Text.IndexOf('\n', textBox1.SelectionStart) == -1)
                        sText1dammy = textBox1.Text.TrimStart();    //  先頭半角スペース　削除    
                    else
                        sText1dammy = textBox1.Text.Substring(0, textBox1.Text.IndexOf('\n', textBox1.SelectionStart)).TrimStart(); //  先頭半角スペース　削除
                    sText1dammy = sText1dammy.Replace("M30\r", "M02\r"); // 解析には、主プロE-Mで're-use'したプロは M30 → M02 で扱う	//　⇔NCSim、SIMはTextBox1のみの機能
                    // If the main part contains "M02\n", the sub text follows after a single "\n";
                    // otherwise "\nM30\n" is inserted between them. Example: main "G1X1\n" with
                    // sub "O2\n" gives "G1X1\n\nM30\nO2\n" in textBox3.
                    if (sText1dammy.IndexOf("M02\n") > -1) {
                        textBox3.Text = sText1dammy + "\n" + textBox2.Text.TrimStart();	//　先頭半角スペース　削除    
                    } else
                        textBox3.Text = sText1dammy + "\nM30\n" + textBox2.Text.TrimStart();	//　先頭半角スペース　削除    
                    //　現行行　index表示            TextBox2_AorB)
                    index_Now = textBox1.Text.Substring(0, textBox1.SelectionStart).Split(new char[] { '\n' }).Length;
                    label1.Text = index_Now.ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行 ( +" + textBox2.Lines.Length.ToString() + " 行)";
                } else {
                    //　解析に渡す　結合プログラム状態（位置情報表示を行により表示）
                    sText1dammy = textBox1.Text.TrimStart();    //  先頭半角スペース　削除    
                    sText1dammy = sText1dammy.Replace("M30\r", "M02\r"); // 解析には、主プロE-Mで're-use'したプロは M30 → M02 で扱う	//　⇔NCSim、SIMはTextBox1のみの機能
                    if (sText1dammy.IndexOf("M02\n") > -1) {
                        textBox3.Text = sText1dammy + "\n" + textBox2.Text.TrimStart();	//　先頭半角スペース　削除    
                    } else
                        textBox3.Text = sText1dammy + "\nM30\n" + textBox2.Text.TrimStart();	//　先頭半角スペース　削除    
                    //　現行行　index表示            TextBox2_AorB)
                    index_Now = textBox1.Text.Split(new char[] { '\n' }).Length;
                    label1.Text = textBox1.Text.Substring(0, textBox1.SelectionStart).Split(new char[] { '\n' }).Length.ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行 ( +" + textBox2.Lines.Length.ToString() + " 行)";
                }
                // textBox3 is a hidden text box used only to hold the joined program, and its text
                // becomes the analysis input.
                text1Copy = textBox3.Text;
            }
            // Cleared each time the analysis text is rebuilt; RunWorkerCompleted copies whatever
            // it then holds into textBox1_A.
            NCP1.F1textBox1_A = "";
        }
        /// <summary>
        /// Rebuilds position and analysis text after each key in the main box and analyses in
        /// automatic mode. It clears ContrlButton on any key release, even one other than Ctrl.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e) {
            GetTextIfo_Text1();
            if (this.F1checkBoxAuto.Checked) TextCheng();//　手動確認
            ContrlButton = false;
        }

        //  カーソル移動確認ユーザビリティ２
        private void TextBox1_Click(object sender, EventArgs e) {
            // Marks the main box as active so textBox1_KeyDown and F1buttonA_Click rebuild from
            // it.
            text1Active = true;
            GetTextIfo_Text1();
            if (this.F1checkBoxAuto.Checked) TextCheng();//　手動確認
        }

        /// <summary>
        /// Decides whether to start a run. While the startup placeholder is still in textBox1_A, or
        /// text1Copy is empty, it clears the error line and form2's output instead. When idle and
        /// the text differs from text1CopyPre, it resets form2's colours, records the text and
        /// starts the worker. While busy it asks: Yes sets code 9988, and No calls CancelAsync and
        /// shows the busy note. Idle with unchanged text does nothing.
        /// </summary>
        private void TextCheng() {
            if (text1Copy == "" || textBox1_A.Text == "\r\n  準備中\r\n\r\n <(＿ ＿)>") {
                errorMessageNum = 0;
                label3.Text = "";//　エラーメッセージ除去
                form2.F2textBox2.Text = "";
            }//　起動中のBackgeoundWorker1 RunWorkerAsync()抜け　対策
            else if (!backgroundWorker1.IsBusy && text1CopyPre != text1Copy) {
                label3.Text = "";
                if (Properties.Settings.Default.D_F1WBcheck) {
                    form2.F2textBox2.BackColor = System.Drawing.Color.Black;
                    form2.F2textBox2.ForeColor = System.Drawing.Color.Orange;
                } else {
                    form2.F2textBox2.BackColor = System.Drawing.SystemColors.Control;
                    form2.F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
                }//　エラーカラー除去
                // Recorded before the run starts, so once the run has finished, the same caret
                // line does not trigger another run.
                text1CopyPre = text1Copy;
                backgroundWorker1.RunWorkerAsync();
            }//　解析中確認　及び　前回確認とだぶる
            else if (backgroundWorker1.IsBusy) {
                // While the worker is busy, every further request reaches this dialog, including a
                // key release or click in automatic mode.
                DialogResult result = System.Windows.Forms.MessageBox.Show("解析を停止させますか？", "解析中（ビジー状態）の処理", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes) {
                    errorMessageNum = 9988;  //　強制終了
                } else if (result == DialogResult.No) {
                    backgroundWorker1.CancelAsync();
                    label3.Text = "処理：解析中（ビジー状態）";
                }
            }
        }

        //****　バックグラウンド処理　****
        private void BackgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            // Runs on a worker thread. Progress is reported once, at 98, before the work, so the
            // bar looks nearly full while CommentCut runs; RunWorkerCompleted sets it back to 0.
            backgroundWorker1.ReportProgress(98); // 少なめで
            backgroundWorkText = NCP1.CommentCut(text1Copy);
        }

        /// <summary>
        /// Copies the run's outputs to the screen, re-entering itself through Invoke if raised off
        /// the UI thread. Outputs are set first, then ErrorMessage colours them. After the very
        /// first run, the ready messages replace whatever that run produced.
        /// </summary>
        private void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                // コントロールを触るので UIのスレッドに任せる。
                this.Invoke(new Action(() => BackgroundWorker1_RunWorkerCompleted(sender, e)));
            }
            else
            {
                //<解析後の処理>
                form2.F2textBox2.Text = backgroundWorkText;
                // The result is also kept in D_F2textBox2; Form1_Load and closing both reset it to
                // empty.
                Properties.Settings.Default.D_F2textBox2 = backgroundWorkText;
                textBox1_A.Text = NCP1.F1textBox1_A;
                // Moving the caret to the end and calling ScrollToCaret leaves the last line of
                // the vocabulary list in view.
                textBox1_A.SelectionStart = textBox1_A.Text.Length;
                textBox1_A.ScrollToCaret();//　エラー箇所にスクロール
                progressBar1.Value = 0;

                ErrorMessage();
                if (gl_first == true) {
                    form2.F2textBox2.Text = "\r\n           準備完了\r\n\r\n            (￣▽￣)";
                    textBox1_A.Text = "\r\n  準備完了\r\n\r\n  (￣▽￣)";
                    gl_first = false;
                }
            }
        }

        private void BackgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Sets the bar on the UI thread; when the event is raised on another thread, the value
            // is passed through Invoke.
            if (progressBar1.InvokeRequired)
            {
                // コントロールを触るので UIのスレッドに任せる。
                progressBar1.Invoke(new Action(() =>
                {
                    // スレッドから呼び出されたのでInvokeが必要
                    progressBar1.Value = e.ProgressPercentage;
                }));
            }
            else
            {
                progressBar1.Value = e.ProgressPercentage;
            }
        }

        /// <summary>
        /// Updates the checkbox caption and tooltip. When ticked, the caption shows the analysis
        /// mode, all lines in orange-red or cursor position, and the manual button is hidden. When
        /// cleared, the form is in manual mode and F1buttonA appears.
        /// </summary>
        private void F1checkBoxAuto_CheckedChanged(object sender, EventArgs e) {
            if (F1checkBoxAuto.Checked) {
                if (Properties.Settings.Default.D_AllAnalysis) {
                    F1checkBoxAuto.Text = "全行解析中";
                    F1checkBoxAuto.ForeColor = System.Drawing.Color.OrangeRed;
                    toolTip1.SetToolTip(F1checkBoxAuto, "テキストの全てを描画解析します");
                } else {
                    F1checkBoxAuto.Text = "位置解析";
                    F1checkBoxAuto.ForeColor = System.Drawing.Color.Black;
                    toolTip1.SetToolTip(F1checkBoxAuto, "テキストのカーソル位置までを描画解析します");
                }
                F1buttonA.Visible = false;
                toolTip1.SetToolTip(F1buttonA, "");
            } else {
                F1checkBoxAuto.Text = "手動";
                F1buttonA.Visible = true;
                F1Manualchenge = true;
                toolTip1.SetToolTip(F1checkBoxAuto, "");
                toolTip1.SetToolTip(F1buttonA, "解析ボタンを押した時だけ" + "\n" + "描画解析します");
            }
        }

        /// <summary>
        /// Rebuilds from whichever box was clicked last and calls TextCheng even when automatic
        /// mode is off.
        /// </summary>
        private void F1buttonA_Click(object sender, EventArgs e) {
            if (text1Active) GetTextIfo_Text1(); else GetTextIfo_Text2();
            TextCheng();
        }

        /// <summary>
        /// Maximising switches to layout 2, the 4:6 item. F1Adjust then returns the window to
        /// Normal, so this form does not stay maximised and form2 takes the rest of the screen
        /// width.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e) {
            // 最大化されているかを判定。
            if (WindowState == FormWindowState.Maximized) {
                Properties.Settings.Default.D_F1Adjust = 2;
                F1Adjust();
            }
        }

        /// <summary>
        /// Toggles whether the Tester window form2 stays above other windows, and shows the state
        /// in its title.
        /// </summary>
        private void 解析連結ToolStripMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;
            itm.Checked = !itm.Checked;
            if (itm.Checked) {
                form2.TopMost = true;
                form2.Text = "Tester（最上面表示）";
            } else {
                form2.TopMost = false;
                form2.Text = "Tester";
            }
        }

        /// <summary>
        /// form5 is created once at a fixed screen position and then reused; a disposed one is
        /// replaced.
        /// </summary>
        private void AnalysisToolStripMenuItem1_Click(object sender, EventArgs e) {
            if (form5 == null || form5.IsDisposed) {
                form5 = new Form5();
                form5.Location = new System.Drawing.Point(250, 120);
            }
            form5.Show();
            form5.Activate();
        }

        /// <summary>
        /// Maps errorMessageNum to a message in label3; codes without a case, including 0, clear
        /// the text. Any positive code turns textBox1_A and form2's box pink. A zero code restores
        /// the theme colours only if textBox1_A is still pink from an earlier error. A negative
        /// code clears the text but leaves the colours.
        /// </summary>
        private void ErrorMessage() {
            switch (errorMessageNum) {
                case 1:
                    label3.Text = "構文エラー : [ ] の組み合わせ ？";
                    break;
                case 3:
                    label3.Text = "構文エラー :　アドレス ＝　値　は不可 ？";
                    break;
                case 4:
                    label3.Text = "構文エラー :　# + 文字　or 予約語以外 ？";
                    break;
                case 5:
                    label3.Text = "構文エラー : [ ]の文が不成立 ？";
                    break;
                case 6:
                    label3.Text = "構文エラー : [ , ]の文 ？";
                    break;
                case 7:
                    label3.Text = "構文エラー :　EN + 文字 ？";
                    break;
                case 8:
                    label3.Text = "構文エラー :　WHIL + 文字 ？";
                    break;
                case 9:
                    label3.Text = "構文エラー :　O + 数字　？（プログラム番号は Lxxxxxxxx ）";
                    break;

                case 5001:
                    label3.Text = "G05 の 定義 に 誤り？";
                    break;
                case 5002:
                    label3.Text = "G05 が 呼ばれてない ？";
                    break;
                case 5003:
                    label3.Text = "G51 の 定義 に 誤り？";
                    break;
                case 5004:
                    label3.Text = "G51 が 呼ばれてない ？";
                    break;
                case 5005:
                    label3.Text = "G05 : -360.000 ≦ 回転角 R ≦360.000 ？";
                    break;
                case 5006:
                    label3.Text = "K : -360.000 ≦ 回転角 K ≦360.000 ？";
                    break;
                case 5007:
                    label3.Text = "G51 : 拡大 P ＜ 0　, 100 ＜ P ？";
                    break;
                case 5008:
                    label3.Text = "S : 拡大 S ＜ 0　, 100 ＜ S ？";
                    break;
                case 5009:
                    label3.Text = "G51.1 の 定義 に 誤り？";
                    break;
                case 5010:
                    label3.Text = "G50.1 の 定義 に 誤り？";
                    break;
                case 5011:
                    label3.Text = "G50.1 : G51.1 が 呼ばれてない ？";
                    break;
                case 5012:
                    label3.Text = "G50.1 の 定義 に 誤り？";
                    break;
                case 5013:
                    label3.Text = "G62 の 定義 に 誤り？";
                    break;
                case 5014:
                    label3.Text = "G51. or G50.予約語として扱えません？";
                    break;

                case 5015:
                    label3.Text = ",R ,C コーナR、面取 に G00 は 非対応";
                    break;
                case 5016:
                    label3.Text = ",R ,C コーナR、面取 に 円 は 非対応";
                    break;
                case 5017:
                    label3.Text = ",R ,C（コーナR、コーナ面取）　G02、G03 の IJKR なし？";
                    break;
                case 5018:
                    label3.Text = ",R　コーナR　≦0？";
                    break;
                case 5019:
                    label3.Text = ",C　コーナ面取 ≦ 0？";
                    break;
                case 5020:
                    label3.Text = ",R ,C コーナR、面取 の 次の移動量が無い ？";
                    break;
                case 5021:
                    label3.Text = ",R ,C コーナR、面取 の 交点が出来ない";
                    break;
                case 5022:
                    label3.Text = ",C　コーナ面取 の コーナに C以上の長さが無い？";
                    break;
                case 5023:
                    label3.Text = ",C　コーナ面取 の 計算が出来ませんでした。（コーナが無い？）";
                    break;
                case 5024:
                    label3.Text = ",C　コーナ面取 の 計算が出来ませんでした。（鋭角すぎ？）";
                    break;
                case 5025:
                    label3.Text = ",C　コーナ面取  Cの値 大きすぎる？";
                    break;

                case 5026:
                    label3.Text = "G92 の 定義 に 誤り？";
                    break;
                case 5027:
                    label3.Text = "G92 指令 単独 ？";
                    break;

                case 6000:
                    label3.Text = "未対応 : OR AND XOR";
                    break;
                case 6101:
                    label3.Text = "G22 の 定義 に 誤り？";
                    break;

                case 6201:
                    label3.Text = "未対応 : Gコードマクロ機能 G100～G120";
                    break;
                case 6202:
                    label3.Text = "未対応 : Mコードマクロ機能 M201～M210";
                    break;
                case 6203:
                    label3.Text = "Gコード　未対応";
                    break;

                case 6901:
                    label3.Text = "未対応 : G66、G66.1 中 の G22　<(＿ ＿)>";
                    break;
                case 6902:
                    label3.Text = "未対応 : 上下異形状中に　単独　E　F　<(＿ ＿)>";
                    break;

                case 7001:
                    label3.Text = "構文エラー : 全角文字 ？";
                    break;
                case 7002:
                    label3.Text = "構文エラー : IF[ ]GOTO n , IF[ ]THEN 式 ？";
                    break;
                case 7003:
                    label3.Text = "構文エラー: DO 1～3 ？";
                    break;
                case 7004:
                    label3.Text = "構文エラー: END 1～3 ？";
                    break;
                case 7005:
                    label3.Text = "構文エラー: WHILE[ ]DO 1～3 ？";
                    break;
                case 7006:
                    label3.Text = "構文エラー:  ,（ ,R :コーナR  ,C :コーナ面取　 以外) ？";
                    break;

                case 8001:
                    label3.Text = ". の位置の誤り ？";
                    break;
                case 8002:
                    label3.Text = "ワイヤ補正番号　or 変数　：　H0 　無し";
                    break;
                case 8003:
                    label3.Text = "計算結果にエラーがあります。";
                    break;
                case 8004:
                    label3.Text = "16進数のABCDEF表記になり、未対応です。";
                    break;
                case 8005:
                    label3.Text = "左カッコが足りません ？";
                    break;
                case 8006:
                    label3.Text = "変数　：　H933 - 999 無し";
                    break;
                case 8007:
                    label3.Text = "ワイヤ補正番号 H901以上 無し";
                    break;
                case 8009:
                    label3.Text = "Z1 Z2 Z5 以外 ？";
                    break;
                case 8010:
                    label3.Text = "ｻﾌﾞﾌﾟﾛの繰り返し数　P < 0 ?";
                    break;

                case 9000:
                    label3.Text = "G02、G03 の 指令に　I J と R が混在している？";
                    break;

                case 9988:
                    label3.Text = "処理：解析の強制終了";
                    break;

                case 9981:
                    label3.Text = "構文エラー : 「DO m（認識番号）」 or 「サブプロの構造」が分からない ？";
                    break;
                case 9991:
                    label3.Text = "構文エラー : N（シーケンス番号）が見つからない ？";
                    break;
                case 9992:
                    label3.Text = "構文エラー : G22 G65 G66 G66.1 サブプロ が見つからない ？";
                    break;

                case 9982:
                    label3.Text = "構文エラー : サブプロ番号が 数値でない ？";
                    break;
                case 9983:
                    label3.Text = "構文エラー : サブプロ番号が 9 桁 以上 ？";
                    break;
                case 9984:
                    label3.Text = "構文エラー : シーケンス番号が 6 桁 以上 ？";
                    break;

                case 9985:
                    label3.Text = "構文エラー : CALL　の H（シーケンス番号）が見つからない ？";
                    break;

                case 9993:
                    label3.Text = "内部エラー : （スタック 空）";
                    break;
                case 9994:
                    label3.Text = "内部エラー : （スタック オーバー）";
                    break;

                case 9995:
                    label3.Text = "構文エラー : 演算子 +-*/=　の次がアドレス ？";
                    break;
                case 9996:
                    label3.Text = "構文エラー : 単体アドレス A-Z ？";
                    break;
                case 9997:
                    label3.Text = "構文エラー : 演算子 +-*/= ？  （ D ← = ？）";
                    break;

                case 9998:
                    // The message includes the current value of the D_F5_TB_LoopMax setting.
                    label3.Text = "内部エラー : ループの限界設定 (" + Properties.Settings.Default.D_F5_TB_LoopMax + ")  に到達 ";
                    break;
                case 9999:
                    label3.Text = "内部 or 構文エラー : 不完全な文法かな ？";
                    break;

                case 10000:
                    label3.Text = "ワイヤカット放電加工　なので　固定サイクル　不可";
                    break;
                default:
                    label3.Text = "";
                    break;
            }
            if (errorMessageNum > 0) {
                //　TEXT1_Aのエラー表示部分のカラー設定替え
                textBox1_A.BackColor = System.Drawing.Color.LightPink;
                textBox1_A.ForeColor = System.Drawing.Color.Black;
                form2.F2textBox2.BackColor = System.Drawing.Color.LightPink;
                form2.F2textBox2.ForeColor = System.Drawing.Color.Black;
            } else if (errorMessageNum == 0 && textBox1_A.BackColor == System.Drawing.Color.LightPink) {	//　起動時でなく前回エラー発生してればの条件だが、msgNo = 0 でエラー箇所なしなので除去
                // The colours restored follow D_F1WBcheck: black backgrounds in dark mode, system
                // colours otherwise.
                if (Properties.Settings.Default.D_F1WBcheck) {
                    textBox1_A.BackColor = System.Drawing.Color.Black;
                    textBox1_A.ForeColor = System.Drawing.Color.White;
                    form2.F2textBox2.BackColor = System.Drawing.Color.Black;
                    form2.F2textBox2.ForeColor = System.Drawing.Color.Orange;
                } else {
                    textBox1_A.BackColor = System.Drawing.SystemColors.Control;
                    textBox1_A.ForeColor = System.Drawing.SystemColors.WindowText;
                    form2.F2textBox2.BackColor = System.Drawing.SystemColors.Control;
                    form2.F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
                }

            }
            // Reset here, so a later run reports an error only if the code is set again.
            errorMessageNum = 0;	// 念のため　Reset
        }

        //   行数　クリック時　テキスト全行時　解析・テキスト現行時解析に反映
        private void label1_Click(object sender, EventArgs e) {
            // Also wired to the 全解析 items of both context menus. Clearing text1CopyPre forces a
            // run even for unchanged text, and moving the caret to the end makes cursor-mode
            // analysis cover the whole main text. label1_MouseDown runs before Click, so a left
            // click on label1 first switches back to cursor mode.
            this.text1CopyPre = "";
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
            GetTextIfo_Text1();
            TextCheng();
        }

        /// <summary>
        /// Wraps each selected line in parentheses. Existing parentheses are removed first so they
        /// do not nest, then each CRLF becomes ")\r\n(" and the empty pairs left by blank lines are
        /// removed. Example: "G1X1\r\n\r\n(OLD)M3" becomes "(G1X1)\r\n\r\n(OLDM3)". Only CRLF
        /// breaks separate lines; an LF-only break stays inside one pair.
        /// </summary>
        private void コメント化ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (textBox1.SelectedText != "") {
                string tempText;

                tempText = textBox1.SelectedText;

                tempText = tempText.Replace("(", "");
                tempText = tempText.Replace(")", "");            // ちょうど  偶数にカッコなら除去
                tempText = "(" + tempText.Replace("\r\n", ")\r\n(") + ")";
                tempText = tempText.Replace("()", "");

                textBox1.SelectedText = tempText;
            }
        }

        /// <summary>
        /// Removes every parenthesis in the selection and keeps the text between them, so "(ABC)G1"
        /// becomes "ABCG1".
        /// </summary>
        private void コメント解除ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (textBox1.SelectedText != "") {
                string tempText;

                tempText = textBox1.SelectedText;
                tempText = tempText.Replace("(", "");
                tempText = tempText.Replace(")", "");            // ちょうど  偶数にカッコなら除去

                textBox1.SelectedText = tempText;
            }
        }

        private void コピーCtrlCToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox1.Copy();
        }

        private void カットCtrlXToolStripMenuItem_Click(object sender, EventArgs e) {
            // Cuts only when there is a selection, so an empty selection leaves the clipboard
            // unchanged.
            if (textBox1.SelectedText != "") textBox1.Cut();
        }

        private void ペーストCtrlVToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox1.Paste();
        }

        private void 全選択CtrlAToolStripMenuItem_Click(object sender, EventArgs e) {
            // Focus comes first so the selection shows in the box.
            textBox1.Focus();
            textBox1.Select(0, textBox1.TextLength);
        }

        private void 戻るCtrlZToolStripMenuItem_Click(object sender, EventArgs e) {
            textBox1.Undo();
        }

        /// <summary>
        /// Forces a cursor-mode run for the main box by clearing text1CopyPre, even if the caret
        /// line is unchanged.
        /// </summary>
        private void 再解析ToolStripMenuItem_Click(object sender, EventArgs e) {
            this.text1CopyPre = "";
            GetTextIfo_Text1();
            TextCheng();
        }

        /// <summary>
        /// Opens search and replace on the box that has focus when the menu is clicked: focus in
        /// textBox1 gives the main text, anything else the sub text. form6 is reused while alive,
        /// and its first box receives the whole text of the chosen box.
        /// </summary>
        private void 置換ToolStripMenuItem_Click(object sender, EventArgs e) {
            string selectText = "";    // 検索用
            bool setBox2;            // 検索置換画面で box2 表示

            if (textBox1.Focused) {
                selectText = textBox1.Text;
                setBox2 = false;
            } else {
                selectText = textBox2.Text;
                setBox2 = true;
            }

            if (form6 == null || form6.IsDisposed) {
                //   Form6 画面　設定
                form6 = new Form6();
                form6.MaximizeBox = false;                                   //   設定画面　最大ボタン不可  
            }

            form6.Show();
            form6.Activate();

            if (!setBox2) {
                //   Form6画面 使用フォーカス表示
                form6.Text = "検索・置換( MAIN text )";
            } else {
                form6.Text = "検索・置換( SUB text )";
            }


            form6.F6textBox1.Text = selectText;   // 検索のみで　来た人用に
            Properties.Settings.Default.D_F6textBox1First = textBox1.Text;
            Form1Instance = this;   //   プロパティ１参照　引き渡し用
        }

        /// <summary>
        /// Starts notepad.exe; any failure to start shows a message instead of throwing.
        /// </summary>
        private void メモ帳ToolStripMenuItem1_Click(object sender, EventArgs e) {
            try {
                Process.Start("notepad.exe");
            } catch {
                System.Windows.Forms.MessageBox.Show("Windows NotePad の 起動に失敗しました。");
            }
        }

        /// <summary>
        /// Builds text1Copy when the sub box is active. An empty sub box means the whole main text
        /// is analysed and the position is labelled as the line after it. Otherwise the main text
        /// and the sub text, up to the end of the caret's line or whole in all-lines mode, are
        /// joined with one "\n" in textBox3. This path neither replaces M30 nor inserts an M30
        /// line.
        /// </summary>
        private void GetTextIfo_Text2() {
            if (textBox2.Text == "") {
                // Example: a 10-line main text with an empty sub box shows "11 行目 / 10 行 ( + 1
                // 行)". An empty main text shows the fixed "1 行目 / 0 行" form and clears the
                // vocabulary box.
                index_Now = textBox1.Lines.Length;//  現行行　index表示
                if (textBox1.Lines.Length == 0) {
                    label1.Text = "1 行目 / 0 行 ( + 1 行)";
                    textBox1_A.Text = "";
                } else
                    label1.Text = (index_Now + 1).ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行 ( + 1 行)";
                text1Copy = textBox1.Text.TrimStart();
                text1Copy = text1Copy.Replace("M30\r", "M02\r"); // 解析には、主プロE-Mで're-use'したプロは M30 → M02 で扱う。 //　⇔NCSim、SIMはTextBox1のみの機能
            } else {
                if (!Properties.Settings.Default.D_AllAnalysis) {
                    if (textBox2.Text.IndexOf('\n', textBox2.SelectionStart) == -1)
                        sText2dammy = textBox2.Text.TrimStart();  //  先頭半角スペース　削除
                    else
                        sText2dammy = textBox2.Text.Substring(0, textBox2.Text.IndexOf('\n', textBox2.SelectionStart)).TrimStart();  //  先頭半角スペース　削除
                    textBox3.Text = textBox1.Text.TrimStart() + "\n" + sText2dammy; //  中身 差し替え
                    // The position continues the main box's count: 10 main lines with the caret on
                    // the sub box's third line give 13.
                    index_Now = textBox1.Lines.Length + textBox2.Text.Substring(0, textBox2.SelectionStart).Split(new char[] { '\n' }).Length;
                    label1.Text = index_Now.ToString() + " 行目 / " + (textBox1.Lines.Length + textBox2.Lines.Length).ToString() + " 行";
                } else {
                    sText2dammy = textBox2.Text.TrimStart();  //  先頭半角スペース　削除
                    textBox3.Text = textBox1.Text.TrimStart() + "\n" + sText2dammy; //  中身 差し替え
                    index_Now = textBox1.Lines.Length + textBox2.Text.Split(new char[] { '\n' }).Length;
                    label1.Text = (textBox1.Lines.Length + textBox2.Text.Substring(0, textBox2.SelectionStart).Split(new char[] { '\n' }).Length).ToString() + " 行目 / " + (textBox1.Lines.Length + textBox2.Lines.Length).ToString() + " 行";
                }
                text1Copy = textBox3.Text;
            }
            NCP1.F1textBox1_A = "";
        }

        /// <summary>
        /// Marks the sub box as active, then rebuilds and, in automatic mode, analyses.
        /// </summary>
        private void textBox2_Click(object sender, EventArgs e) {
            text1Active = false;
            GetTextIfo_Text2();
            if (this.F1checkBoxAuto.Checked) TextCheng();//　手動確認
        }

        /// <summary>
        /// Does not rebuild the analysis text; it uses what GetTextIfo_Text2 prepared in the shared
        /// textBox1_KeyDown when the key went down.
        /// </summary>
        private void textBox2_KeyUp(object sender, KeyEventArgs e) {
            if (this.F1checkBoxAuto.Checked) TextCheng();//　手動確認
            ContrlButton = false;
        }

        /// <summary>
        /// Toggles the vocabulary box from label2. Setting Checked raises
        /// 語彙ToolStripMenuItem_CheckedChanged, which reads the already flipped setting; the same
        /// layout rules are then applied here.
        /// </summary>
        private void Label2_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1GOIcheck = !Properties.Settings.Default.D_F1GOIcheck;
            語彙ToolStripMenuItem.Checked = Properties.Settings.Default.D_F1GOIcheck;

            if (Properties.Settings.Default.D_F1GOIcheck) {
                if (this.Width < 500) this.Width = this.Width + 98;
                textBox1.Width = this.Width - 148;
                textBox1_A.Visible = true;
                label2.ForeColor = System.Drawing.Color.Black;
            } else {
                if (this.Width > 500) this.Width = this.Width - 98;
                textBox1.Width = this.Width - 48;
                textBox1_A.Visible = false;
                label2.ForeColor = System.Drawing.Color.Gray;
            }
        }

        /// <summary>
        /// As with the vocabulary item, the setting is written before the toggle. form2's output
        /// box is recoloured together with the edit boxes.
        /// </summary>
        private void 背景を黒へToolStripMenuItem_Click(object sender, EventArgs e) {
            ToolStripMenuItem itm = (ToolStripMenuItem)sender;  // Objectをキャスト
            Properties.Settings.Default.D_F1WBcheck = !itm.Checked;
            itm.Checked = !itm.Checked;
            if (itm.Checked) {
                textBox1.BackColor = System.Drawing.Color.Black;
                textBox1.ForeColor = System.Drawing.Color.White;
                textBox2.BackColor = System.Drawing.Color.Black;
                textBox2.ForeColor = System.Drawing.Color.White;
                textBox1_A.BackColor = System.Drawing.Color.Black;
                textBox1_A.ForeColor = System.Drawing.Color.Orange;
                form2.F2textBox2.BackColor = System.Drawing.Color.Black;
                form2.F2textBox2.ForeColor = System.Drawing.Color.Orange;
            } else {
                textBox1.BackColor = System.Drawing.SystemColors.Window;
                textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
                textBox2.BackColor = System.Drawing.SystemColors.Window;
                textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
                textBox1_A.BackColor = System.Drawing.SystemColors.Control;
                textBox1_A.ForeColor = System.Drawing.SystemColors.WindowText;
                form2.F2textBox2.BackColor = System.Drawing.SystemColors.Control;
                form2.F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void コピーCtrlCToolStripMenuItem2_Click(object sender, EventArgs e) {
            textBox2.Copy();
        }

        private void カットCtrlXToolStripMenuItem2_Click(object sender, EventArgs e) {
            // Cuts only when there is a selection, so an empty selection leaves the clipboard
            // unchanged.
            if (textBox2.SelectedText != "") textBox2.Cut();
        }

        private void ペーストCtrlVToolStripMenuItem2_Click(object sender, EventArgs e) {
            textBox2.Paste();
        }

        private void 戻るCtrlZToolStripMenuItem2_Click(object sender, EventArgs e) {
            textBox2.Undo();
        }

        private void 全選択CtrlAToolStripMenuItem2_Click(object sender, EventArgs e) {
            textBox2.Focus();
            textBox2.Select(0, textBox2.TextLength);
        }

        /// <summary>
        /// Same wrapping as for the main box, applied to textBox2's selection.
        /// </summary>
        private void コメント化ToolStripMenuItem2_Click(object sender, EventArgs e) {
            if (textBox2.SelectedText != "") {
                string tempText;

                tempText = textBox2.SelectedText;

                tempText = tempText.Replace("(", "");
                tempText = tempText.Replace(")", "");            // ちょうど  偶数にカッコなら除去
                tempText = "(" + tempText.Replace("\r\n", ")\r\n(") + ")";
                tempText = tempText.Replace("()", "");

                textBox2.SelectedText = tempText;
            }
        }

        /// <summary>
        /// Same removal as for the main box, applied to textBox2's selection.
        /// </summary>
        private void コメント解除ToolStripMenuItem2_Click(object sender, EventArgs e) {
            if (textBox2.SelectedText != "") {
                string tempText;

                tempText = textBox2.SelectedText;
                tempText = tempText.Replace("(", "");
                tempText = tempText.Replace(")", "");            // ちょうど  偶数にカッコなら除去

                textBox2.SelectedText = tempText;
            }
        }

        /// <summary>
        /// Forces a run for the sub box by clearing text1CopyPre; the joined text runs up to the
        /// caret's line in textBox2.
        /// </summary>
        private void 再解析ToolStripMenuItem2_Click(object sender, EventArgs e) {
            this.text1CopyPre = "";
            GetTextIfo_Text2();
            TextCheng();
        }


        private void splitter2_SplitterMoved(object sender, SplitterEventArgs e) {
            // Stored for Form1_Load, which restores textBox2's size from it.
            Properties.Settings.Default.D_textbox2size = textBox2.Size;
        }

        //---------------
        // テキスト2切り取り
        private void すべて切り取りToolStripMenuItem2_Click(object sender, EventArgs e) {
            // Moves the whole sub text to the clipboard. With textBox2 empty, GetTextIfo_Text1
            // then analyses the main box on its own.
            textBox2.Focus();
            textBox2.Select(0, textBox2.TextLength);
            textBox2.Cut();
        }
        //---------------

        //   全行解析表示
        private void Form1_Activated(object sender, EventArgs e) {
            //---------------
            if (Properties.Settings.Default.D_AllAnalysis) {
                // On every activation the mode indicators are redrawn from D_AllAnalysis, so a
                // change to that setting made while this window was inactive shows when it regains
                // focus. An orange-red label and caption mean all-lines mode.
                label1.BackColor = System.Drawing.Color.OrangeRed;
                toolTip1.SetToolTip(label1, "全行解析モード中" + "\n" + "（カーソル位置解析：左クリック）");
                if (F1checkBoxAuto.Checked) {
                    F1checkBoxAuto.Text = "全行解析中";
                    F1buttonA.Visible = false;
                } else {
                    F1checkBoxAuto.Text = "手動";
                    F1buttonA.Visible = true;
                }
                F1checkBoxAuto.ForeColor = System.Drawing.Color.OrangeRed;
                toolTip1.SetToolTip(F1checkBoxAuto, "テキストの全てを描画解析します");
            } else {
                // Cursor-position mode: the label and caption return to normal colours.
                label1.BackColor = System.Drawing.SystemColors.Control;
                toolTip1.SetToolTip(label1, "カーソル位置解析中" + "\n" + "（全行解析モード:右クリック）");
                if (F1checkBoxAuto.Checked) {
                    F1checkBoxAuto.Text = "位置解析";
                    F1buttonA.Visible = false;
                } else {
                    F1checkBoxAuto.Text = "手動";
                    F1buttonA.Visible = true;
                }
                F1checkBoxAuto.ForeColor = System.Drawing.Color.Black;
                toolTip1.SetToolTip(F1checkBoxAuto, "テキストのカーソル位置までを描画解析します");
                toolTip1.SetToolTip(label1, "カーソル位置解析中" + "\n" + "（全行解析モード:右クリック）");
                F1checkBoxAuto.Text = "位置解析";
            }
            //---------------
        }

        /// <summary>
        /// The left button selects cursor-position mode and the right button all-lines mode.
        /// D_AllAnalysis is the setting that GetTextIfo_Text1, GetTextIfo_Text2 and both context
        /// menus read.
        /// </summary>
        private void label1_MouseDown(object sender, MouseEventArgs e) {
            switch (e.Button) {
                case System.Windows.Forms.MouseButtons.Left:
                    Properties.Settings.Default.D_AllAnalysis = false;
                    label1.BackColor = System.Drawing.SystemColors.Control;
                    toolTip1.SetToolTip(label1, "カーソル位置解析中" + "\n" + "（全行解析モード:右クリック）");
                    if (F1checkBoxAuto.Checked) {
                        F1checkBoxAuto.Text = "位置解析";
                        F1buttonA.Visible = false;
                    } else {
                        F1checkBoxAuto.Text = "手動";
                        F1buttonA.Visible = true;
                    }
                    F1checkBoxAuto.ForeColor = System.Drawing.Color.Black;
                    toolTip1.SetToolTip(F1checkBoxAuto, "テキストのカーソル位置までを描画解析します");
                    break;
                case System.Windows.Forms.MouseButtons.Right:
                    Properties.Settings.Default.D_AllAnalysis = true;
                    label1.BackColor = System.Drawing.Color.OrangeRed;
                    toolTip1.SetToolTip(label1, "全行解析モード中" + "\n" + "（カーソル位置解析：左クリック）");
                    if (F1checkBoxAuto.Checked) {
                        F1checkBoxAuto.Text = "全行解析中";
                        F1buttonA.Visible = false;
                    } else {
                        F1checkBoxAuto.Text = "手動";
                        F1buttonA.Visible = true;
                    }
                    F1checkBoxAuto.ForeColor = System.Drawing.Color.OrangeRed;
                    toolTip1.SetToolTip(F1checkBoxAuto, "テキストの全てを描画解析します");
                    break;
            }
        }
        /// <summary>
        /// Keeps form2 attached while this window moves.
        /// </summary>
        private void Form1_Move(object sender, EventArgs e) {
            F1AdjustMove();
        }

        private void F1AdjustMove() {
            // Layouts 0 to 3 keep form2 to the right with a 14-pixel overlap: a right edge at 500
            // puts form2's left edge at 486. The free layout, 4, leaves form2 where the user put
            // it.
            if (Properties.Settings.Default.D_F1Adjust < 4) {
                form2.Left = this.Right - 14;
                form2.Top = this.Top;
            }
        }

        /// <summary>
        /// Applies the layout in D_F1Adjust and ticks the matching item of the arrange menu. Layout
        /// 0 uses fixed sizes: this window 500 by 585 with form2 750 by 585 beside it. Layouts 1 to
        /// 3 place this window at the screen's top-left corner at full working-area height, and
        /// form2 takes the rest. Layout 4 only resets form2's size. Both windows end up Normal, and
        /// form2 is brought to the front.
        /// </summary>
        private void F1Adjust() {
            //  TEXT1画面  WindowState 再設定
            this.WindowState = FormWindowState.Normal;
            //  TEXT1画面  方向を再設定

            if (Properties.Settings.Default.D_F1Adjust == 0) {
                全体55ToolStripMenuItem.Checked = false;
                全体46ToolStripMenuItem.Checked = false;
                全体37ToolStripMenuItem.Checked = false;
                デフォルトToolStripMenuItem.Checked = true;
                フリーToolStripMenuItem.Checked = false;
                this.Width = 500;
                this.Height = 585;
                form2.Left = this.Right - 14;
                form2.Top = this.Top;
                form2.Width = 750;
                form2.Height = 585;
            } else if (Properties.Settings.Default.D_F1Adjust < 4) {
                // Width divisors: 1 (the 5:5 item) uses 2.2, 2 (4:6) uses 2.8 and 3 (3:7) uses
                // 4.8. On a 1920-pixel working area, truncation gives 872, 685 and 400, and
                // form2's width becomes 1920 minus that plus 14, for example 1062 for layout 1.
                if (Properties.Settings.Default.D_F1Adjust == 1) {
                    全体55ToolStripMenuItem.Checked = true;
                    全体46ToolStripMenuItem.Checked = false;
                    全体37ToolStripMenuItem.Checked = false;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 2.2);
                } else if (Properties.Settings.Default.D_F1Adjust == 2) {
                    全体55ToolStripMenuItem.Checked = false;
                    全体46ToolStripMenuItem.Checked = true;
                    全体37ToolStripMenuItem.Checked = false;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 2.8);
                } else {
                    全体55ToolStripMenuItem.Checked = false;
                    全体46ToolStripMenuItem.Checked = false;
                    全体37ToolStripMenuItem.Checked = true;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 4.8);
                }
                // The position comes from the full screen bounds while the height comes from the
                // working area, so the window starts at the top and stops where the working area
                // ends.
                this.Left = System.Windows.Forms.Screen.GetBounds(this).Left;
                this.Top = System.Windows.Forms.Screen.GetBounds(this).Top;
                this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                form2.Top = System.Windows.Forms.Screen.GetBounds(this).Top;
                // form2 overlaps this window by 14 pixels and is widened by the same 14, so the
                // two windows together span the working area's width.
                form2.Left = System.Windows.Forms.Screen.GetBounds(this).Left + this.Width - 14;
                form2.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width - this.Width + 14;
                form2.Height = this.Height;
            } else {
                全体55ToolStripMenuItem.Checked = false;
                全体46ToolStripMenuItem.Checked = false;
                全体37ToolStripMenuItem.Checked = false;
                デフォルトToolStripMenuItem.Checked = false;
                フリーToolStripMenuItem.Checked = true;
                // The free layout keeps both windows where they are and only resets form2's size.
                form2.Width = 750;
                form2.Height = 585;
            }

            //  追加表示画面  WindowState 再設定
            form2.WindowState = FormWindowState.Normal;

            //  追加表示画面 前面へ
            form2.Activate();
        }

        /// <summary>
        /// Each arrange item stores its layout number and applies it at once. The number is saved
        /// with the other settings, so Form1_Shown reapplies it at the next start.
        /// </summary>
        private void 全体55ToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1Adjust = 1;
            F1Adjust();
        }

        private void 全体46ToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1Adjust = 2;
            F1Adjust();
        }

        private void 全体37ToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1Adjust = 3;
            F1Adjust();
        }

        private void デフォルトToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1Adjust = 0;
            F1Adjust();
        }

        private void フリーToolStripMenuItem_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_F1Adjust = 4;
            F1Adjust();
        }

        /// <summary>
        /// Opens the help PDF in the program folder with Process.Start; if the file is missing, a
        /// message is shown instead.
        /// </summary>
        private void HelpToolStripMenuItem_Click(object sender, EventArgs e) {
            // パス　作成
            string path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NCxT_説明.pdf");

            // 存在確認
            if (System.IO.File.Exists(path)) {
                // プロセス　起動（実行）
                System.Diagnostics.Process.Start(path);
            } else {
                MessageBox.Show("NCxT_説明.pdf が見つかりませんでした。");
            }
        }

        /// <summary>
        /// Restores and raises form2 and, in layouts 0 to 3, reattaches it to this window's right
        /// edge.
        /// </summary>
        private void F1TesterView_Click(object sender, EventArgs e) {
            form2.WindowState = FormWindowState.Normal;
            form2.Activate();
            F1AdjustMove();
        }

        /// <summary>
        /// In all-lines mode the full-analysis and re-analysis items and their separator are
        /// hidden, because every run then covers all lines anyway.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (Properties.Settings.Default.D_AllAnalysis) {
                全解析ToolStripMenuItem.Visible = false;
                再解析ToolStripMenuItem.Visible = false;
                toolStripMenuItem2.Visible = false;
            } else {
                全解析ToolStripMenuItem.Visible = true;
                再解析ToolStripMenuItem.Visible = true;
                toolStripMenuItem2.Visible = true;
            }
        }

        /// <summary>
        /// Same rule for the sub box's context menu.
        /// </summary>
        private void contextMenuStrip2_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (Properties.Settings.Default.D_AllAnalysis) {
                toolStripMenuItem5.Visible = false;
                toolStripMenuItem6.Visible = false;
                toolStripSeparator1.Visible = false;
            } else {
                toolStripMenuItem5.Visible = true;
                toolStripMenuItem6.Visible = true;
                toolStripSeparator1.Visible = true;
            }
        }

        //  サイズ変更時にも　F1buttonA　Left を起動させたい
        private void Form1_SizeChanged(object sender, EventArgs e) {
            // The three controls keep fixed offsets from label2, which is anchored to the right
            // edge. With label2 at 442, the bar goes to 398, the button to 354 and the checkbox to
            // 309.
            progressBar1.Left = label2.Left - 44;
            F1buttonA.Left = label2.Left - 88;
            F1checkBoxAuto.Left = label2.Left - 133;
        }

        /// <summary>
        /// True after a click in the main box and false after one in the sub box; textBox1_KeyDown
        /// and F1buttonA_Click use it to choose the rebuild method.
        /// </summary>
        public bool text1Active = true;

        /// <summary>
        /// Sets code 9988 only while the worker is busy; when that run completes, ErrorMessage
        /// shows the forced-stop message.
        /// </summary>
        private void 解析の停止ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (backgroundWorker1.IsBusy) {
                errorMessageNum = 9988;
            }
        }

        /// <summary>
        /// Restores form2 from minimised and activates it without moving it.
        /// </summary>
        private void testerToolStripMenuItem1_Click(object sender, EventArgs e) {
            form2.WindowState = FormWindowState.Normal;
            form2.Activate();
        }

        /// <summary>
        /// Opens search and replace on the main text whatever has focus; the sub box's context menu
        /// uses 検索置換ToolStripMenuItem2_Click instead.
        /// </summary>
        private void 検索置換ToolStripMenuItem_Click(object sender, EventArgs e) {
            if (form6 == null || form6.IsDisposed) {
                //   Form6 画面　設定
                form6 = new Form6();
                form6.MaximizeBox = false;                                   //   設定画面　最大ボタン不可
            }

            form6.Show();
            form6.Activate();

            form6.Text = "検索・置換( MAIN text )";

            form6.F6textBox1.Text = textBox1.Text;   // 検索のみで　来た人用に
            Properties.Settings.Default.D_F6textBox1First = textBox1.Text;
            Form1Instance = this;   //   プロパティ１参照　引き渡し用
        }

        /// <summary>
        /// Opens search and replace on the sub text, giving form6 textBox2's full text.
        /// </summary>
        private void 検索置換ToolStripMenuItem2_Click(object sender, EventArgs e) {
            if (form6 == null || form6.IsDisposed) {
                //   Form6 画面　設定
                form6 = new Form6();
                form6.MaximizeBox = false;                                   //   設定画面　最大ボタン不可
            }

            form6.Show();
            form6.Activate();

            form6.Text = "検索・置換( SUB text )";

            form6.F6textBox1.Text = textBox2.Text;   // 検索のみで　来た人用に
            Properties.Settings.Default.D_F6textBox1First = textBox2.Text;
            Form1Instance = this;   //   プロパティ１参照　引き渡し用
        }

        /// <summary>
        /// Splits the main box at a program-end code without asking. It uses the same pattern
        /// priority as opening, but with no minimum length, and removes one leading break group
        /// from the remainder. Example: "G1\r\nM02\r\n\r\nO2" puts "G1\r\nM02\r\n" in the main box
        /// and "O2" in the sub box. Any earlier sub text is replaced, and text without an end code
        /// is left alone.
        /// </summary>
        private void m02M30で分割するToolStripMenuItem_Click(object sender, EventArgs e) {
            if (textBox1.Text.Contains("M2\n") || textBox1.Text.Contains("M2\r\n") || textBox1.Text.Contains("M02\n") || textBox1.Text.Contains("M30\n") || textBox1.Text.Contains("M02\r\n") || textBox1.Text.Contains("M30\r\n")) {
                string MText = textBox1.Text;

                if (textBox1.Text.Contains("M2\n")) {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M2\n") + "M2\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M2\n") + "M2\n".Length);
                } else if (textBox1.Text.Contains("M2\r\n")) {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M2\r\n") + "M2\r\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M2\r\n") + "M2\r\n".Length);
                } else if (textBox1.Text.Contains("M02\n")) {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M02\n") + "M02\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M02\n") + "M02\n".Length);
                } else if (textBox1.Text.Contains("M30\n")) {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M30\n") + "M30\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M30\n") + "M30\n".Length);
                } else if (textBox1.Text.Contains("M02\r\n")) {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M02\r\n") + "M02\r\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M02\r\n") + "M02\r\n".Length);
                } else {
                    textBox1.Text = MText.Substring(0, MText.IndexOf("M30\r\n") + "M30\r\n".Length);
                    textBox2.Text = MText.Substring(MText.IndexOf("M30\r\n") + "M30\r\n".Length);
                }
                if (textBox2.Text.StartsWith("\r\n\r\n")) textBox2.Text = textBox2.Text.Substring(4);
                else if (textBox2.Text.StartsWith("\r\n")) textBox2.Text = textBox2.Text.Substring(2);
                else if (textBox2.Text.StartsWith("\n\r\n")) textBox2.Text = textBox2.Text.Substring(3);
                else if (textBox2.Text.StartsWith("\r")) textBox2.Text = textBox2.Text.Substring(1);
                else if (textBox2.Text.StartsWith("\n")) textBox2.Text = textBox2.Text.Substring(1);
            }
        }

        //　起動時の  パラメーターを   複数ドラッグ不可
        //　簡易GコードシミュレーターMをインストール時、フォーマットで URI:NC を付けた ncファイル用。
        internal static bool IsFileName(string filePath) { // ファイル名が対象ならPRC
            string[] extensions = { "txt", "TXT", "dnc", "DNC", "csv", "CSV", "nc", "NC", "min", "MIN", "ssb", "SSB", "sub", "SUB", "bak", "BAK", "t", "tx", "txte", "ncd", "NCD" };
            // 拡張子取得
            foreach (string extention in extensions) {
                int nLen = extention.Length;
                // Each extension is compared with the path's tail of the same length, for example
                // "nc" against the last two characters.
                if (extention == filePath.Substring(filePath.Length - nLen, nLen)) {
                    return true;
                }
            }
            return false;
        }
    }
}
