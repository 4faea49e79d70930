/*
 * Hosts the NC program editor, textBox1, and runs a background analysis whose output goes to
 * form2's F2textBox2 and whose status message goes to label3. Files are read and written as code
 * page 932 (Shift-JIS), whether they come from the command line, drag and drop or the file
 * dialogs, and the editor text, font and window size are kept in Properties.Settings between runs.
 * Each click or key release recomputes the caret line and text1Copy, which is the text up to the
 * end of the caret line. In auto mode TextCheng then starts backgroundWorker1 when text1Copy
 * differs from text1CopyPre. DoWork passes text1Copy to NCP1.CommentCut in line-aligned chunks,
 * RunWorkerCompleted shows the result, and ErrorMessage turns the shared errorMessageNum into a
 * message before resetting it to 0. F1Adjust and F1AdjustMove place form2 beside this window
 * according to the D_F1Adjust mode.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Media;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;

namespace NCx2N
{ 
    public partial class Form1 : Form
    {
        /// <summary>
        /// Created together with this form and first shown in Form1_Shown; its F2textBox2 receives
        /// every analysis result, and F1Adjust and F1AdjustMove keep it positioned relative to this
        /// window.
        /// </summary>
        Form2 form2 = new Form2();
        /// <summary>
        /// These windows are created on first use and created again once IsDisposed is true, so
        /// closing one and choosing its menu item again yields a fresh instance.
        /// </summary>
        Form4 form4;
        Form5 form5;
        Form6 form6;

        /// <summary>
        /// Text from the start of the editor through the end of the caret line, rebuilt by
        /// GetTextIfo_Text1; this is the input DoWork analyses.
        /// </summary>
        public string text1Copy;
        /// <summary>
        /// Last text1Copy handed to the worker; TextCheng skips analysis when text1Copy equals it,
        /// so handlers that must force a rerun first set it to an empty string.
        /// </summary>
        public string text1CopyPre = "";
        /// <summary>
        /// 1-based line number of the caret, shown in label1.
        /// </summary>
        int index_Now;

        NCTextStep1 NCP1 = new NCTextStep1();
        /// <summary>
        /// An empty value means no file is associated; Open, Save As and a drop set it, and a
        /// failed read sets it back to empty.
        /// </summary>
        public string sFileName = "";   //ドラッグドロップで使用するプロパティ
        /// <summary>
        /// Written by DoWork on the worker thread and read by RunWorkerCompleted on the UI thread
        /// after the worker has finished.
        /// </summary>
        public string backgroundWorkText;

        public string F1tipOSP_F = "NC: NC指令\nNC&: 代入型のNC指令\nRK: 予約語\nRK-G: G予約語\nOPE: 記号\nNUM： 数値\nCom：コモン変数\nLocal：ローカル変数\nSys：システム変数";

        /// <summary>
        /// Current editor font size in points; Ctrl+wheel and Ctrl+numpad plus or minus change it
        /// in 0.5 steps within 1 to 100, and Form1_Load and the font dialog set it from the actual
        /// font.
        /// </summary>
        public float fTextSize;

        // グローバルな領域に変数宣言
        public static int errorMessageNum = 0;              // エラーメッセージの表示切り替え変数
        public static int F1Width = 500;
        public float wheelPrevious = 0;
        /// <summary>
        /// MouseEnt is true while the pointer is over textBox1, and ContrlButton is true from a
        /// Ctrl KeyDown until the next KeyUp; wheel zoom needs both.
        /// </summary>
        public bool MouseEnt = false;
        public bool ContrlButton = false;

        /// <summary>
        /// Static state of the chunked analysis: sSecondPart holds the text not yet analysed, and
        /// bSplitText becomes true once a first chunk has been processed; every DoWork resets both
        /// at its start.
        /// </summary>
        public static bool bSplitText = false;
        public static string sSecondPart = "";

        public bool text1Active = true;
        /// <summary>
        /// Stays true until the first worker run completes; that run is started from Form1_Load
        /// with a short seed text, and its output is replaced by a ready message.
        /// </summary>
        public bool gl_first = true;

        /// <summary>
        /// Set to true in F1checkBoxAuto_CheckedChanged when the checkbox switches to manual mode.
        /// </summary>
        public static bool F1Manualchenge = false;

        // 他のフォームからの参照を可能にする
        public static Form1 Form1Instance;

        /// <summary>
        /// Loads the initial editor text from the command line or from the saved text, then
        /// restores the saved window size.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // マウスホイールイベントにメソッドを登録
            textBox1.MouseWheel += new MouseEventHandler(textBox1_MouseWheel);
            // 起動時の引数を処理する
            string[] commandLine = Environment.GetCommandLineArgs();
            // GetCommandLineArgs returns the executable path as its first element, which normally
            // fails IsFilePath; so with D_F5checkBox1 set the saved text is restored first, and
            // any file argument after it replaces that text.
            foreach (string path in commandLine)
            {
                // ファイルパスであるかを確認する
                if (IsFilePath(path))
                {
                    sFileName = path;
                    this.Text = Path.GetFileName(sFileName) + " - NA FANUC MC";
                    保存ToolStripMenuItem.Enabled = true;      //表示可能に
                    textBox1.Clear();
                    // Code page 932 is Shift-JIS, the encoding used by the text reads and writes
                    // in this form.
                    StreamReader st = new StreamReader(path, System.Text.Encoding.GetEncoding(932));
                    textBox1.Text = st.ReadToEnd();
                    st.Close();
                }
                else if (Properties.Settings.Default.D_F5checkBox1)
                {
                    textBox1.Text = Properties.Settings.Default.D_textbox1;
                }
            }

            // The size is restored after the text load, and form2 gets a provisional Left based on
            // this width; F1Adjust, called from Form1_Shown, repositions it.
            Size = Properties.Settings.Default.D_Form1Size;
            form2.Left = this.Width - 5;
        }

        // 拡張子で読み込み可能なファイルか判定する
        internal static bool IsFilePath(string filePath)
        {
            // The test is a case-sensitive suffix match that needs no dot: "PROG.NC" passes
            // through "NC", "prog.Nc" matches no entry, and "t" matches any path whose last
            // character is a lowercase t.
            string[] extensions = new string[] { "txt", "TXT", "dnc", "DNC", "csv", "CSV", "nc", "NC", "min", "MIN", "ssb", "SSB", "sub", "SUB", "bak", "BAK", "t", "tx", "txte", "ncd", "NCD" };
            foreach (string ext in extensions)
            {
                int len = ext.Length;
                // The length check keeps Substring from throwing when the path is shorter than the
                // extension being tried.
                if (filePath.Length >= len && ext == filePath.Substring(filePath.Length - len, len))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Zooms only while the pointer is over textBox1 and Ctrl is held. Each wheel event moves
        /// the size by 0.5 points whatever the size of Delta, so 12 becomes 12.5 on an upward
        /// notch, and the result is clamped to 1 through 100.
        /// </summary>
        private void textBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            //event完了後に別のフォームまたはその他のウィンドウに
            //フォーカスを取られるとマウスホイールイベントが発生しない
            //原因：お使いのパソコン、あるいはそのウィンドウプロシジャで
            //チェーンされていない限り、WM_MOUSEWHEELを処理するため
            //解決：マウスホイールのスクロールを行っている間はマウスが
            //サーバウィンドウ内に入っているのであるから、マウスの動きと
            //フォーカスを紐づける
            if (MouseEnt && ContrlButton)
            {
                if (e.Delta > 0) fTextSize = fTextSize + 0.5F;
                else fTextSize = fTextSize - 0.5F;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;                 //limit >= 1

                wheelPrevious = e.Delta;
                // This Font constructor takes only the family and the size, so the style of the
                // previous font is not kept.
                textBox1.Font = new Font(textBox1.Font.FontFamily, fTextSize);
            }
        }
        /// <summary>
        /// Ctrl with numpad plus or minus (Keys.Add, Keys.Subtract) zooms in the same way as the
        /// wheel. The line info is refreshed here, before the key's edit reaches the text, and
        /// again in TextBox1_KeyUp after it.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control) ContrlButton = true;
            if (ContrlButton && e.KeyCode == System.Windows.Forms.Keys.Add)
            {
                fTextSize = fTextSize + 0.5F;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;                 //limit >= 1
                textBox1.Font = new Font(textBox1.Font.FontFamily, fTextSize);
            }
            else if (ContrlButton && e.KeyCode == System.Windows.Forms.Keys.Subtract)
            {
                fTextSize = fTextSize - 0.5F;
                if (fTextSize > 100) fTextSize = 100;
                if (fTextSize < 1) fTextSize = 1;                 //limit >= 1
                textBox1.Font = new Font(textBox1.Font.FontFamily, fTextSize);
            }
            //文字列変更
            if (text1Active) GetTextIfo_Text1();
        }
        private void textBox1_MouseEnter(object sender, EventArgs e)
        {
            MouseEnt = true;
        }
        private void textBox1_MouseLeave(object sender, EventArgs e)
        {
            MouseEnt = false;
        }

        /// <summary>
        /// form2 is shown only once this window is visible. The caret is moved to the end, so
        /// label1 and text1Copy start from the whole text, and F1Adjust then applies the saved
        /// layout mode.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            form2.Show();
            if (F1checkBoxAuto.Checked) F1Width = 500;    //解析位置
            else F1Width = 400;

            textBox1.Focus();
            textBox1.Select(textBox1.Text.Length, 0);     //カーソルの位置を最終に
            GetTextIfo_Text1();
            F1Adjust();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Seed text for the first worker run; RunWorkerCompleted replaces the output of this
            // run with the ready message through gl_first.
            text1Copy = "G0\n";

            // The run starts before the font and colours below are applied, and the worker
            // proceeds while Load continues on the UI thread.
            backgroundWorker1.RunWorkerAsync();

            //フォントセット
            textBox1.Font = Properties.Settings.Default.D_font1;
            fTextSize = textBox1.Font.Size;
            //botton checkBox
            F1checkBoxAuto.Checked = true;//  初期設定強制
            語彙ToolStripMenuItem.Checked = Properties.Settings.Default.D_F1GOIcheck;
            背景を黒へToolStripMenuItem.Checked = Properties.Settings.Default.D_F1WBcheck;

            // Only the editor colours come from the saved black-background choice here; the
            // colours of form2's box are set by ErrorMessage after each analysis.
            if (背景を黒へToolStripMenuItem.Checked)
            {
                textBox1.BackColor = System.Drawing.Color.Black;
                textBox1.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                textBox1.BackColor = System.Drawing.SystemColors.Window;
                textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            }

            // Clears the stored copy of the analysis output, which RunWorkerCompleted writes again
            // after every run.
            Properties.Settings.Default.D_F2textBox2 = "";
        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Text of up to 11000 lines is stored whole; for longer text only sFileName is stored
            // in D_textbox1, the same setting the constructor restores into the editor.
            if (textBox1.Lines.Length <= 11000) Properties.Settings.Default.D_textbox1 = textBox1.Text;
            else Properties.Settings.Default.D_textbox1 = sFileName;
            Properties.Settings.Default.D_font1 = textBox1.Font;
            Properties.Settings.Default.D_checked1 = F1checkBoxAuto.Checked;
            Properties.Settings.Default.D_NCPpreText = "";
            Properties.Settings.Default.D_NCPpreNum = 0;
            Properties.Settings.Default.D_Form1Size = Size;
            Properties.Settings.Default.D_font2 = form2.F2textBox2.Font;
            Properties.Settings.Default.D_F2textBox2 = "";
            Properties.Settings.Default.Save();
        }
        private void TextBox1_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used.
            sFileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            try
            {
                this.Text = Path.GetFileName(sFileName) + " - NA FANUC MC";
                保存ToolStripMenuItem.Enabled = true;      //表示可能に
                // This first open uses the default encoding and reads nothing; if the file cannot
                // be opened, control goes to the catch before the editor is cleared.
                using (StreamReader st = new StreamReader(sFileName))
                {
                    textBox1.Clear();
                }
                // The actual read uses Shift-JIS, the same as Open.
                StreamReader st2 = new StreamReader(sFileName, System.Text.Encoding.GetEncoding(932));
                textBox1.Text = st2.ReadToEnd();
                st2.Close();
            }
            catch
            {
                // Every exception ends up here, whatever its cause, and the file association is
                // dropped.
                MessageBox.Show(sFileName + " は、\n別のプロセスで使用されているため、アクセスできませんでした。");
                sFileName = "";
            }
        }
        private void TextBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry file paths are accepted, and they are shown as a copy.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }
        #region ファイルタグ
        private void 開くToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // Cancelling returns before anything changes; after OK, the title and the overwrite
            // item are updated before the read is attempted.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sFileName = openFileDialog1.FileName;
                this.Text = Path.GetFileName(sFileName) + " - NA FANUC MC";
                保存ToolStripMenuItem.Enabled = true;      //表示可能に
            }
            else return;
            try
            {
                StreamReader st = new StreamReader(sFileName, System.Text.Encoding.GetEncoding(932));
                textBox1.Clear();
                textBox1.Text = st.ReadToEnd();
                st.Close();
            }
            catch
            {
                MessageBox.Show(sFileName + " は、\n別のプロセスで使用されているため、アクセスできませんでした。");
                sFileName = "";
            }
        }
        private void 名前を付けて保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The .nc filter comes first, so it is the default type; the writer replaces any
            // existing content (append is false) and writes Shift-JIS.
            saveFileDialog1.Filter = "ncファイル (*.nc)|*.nc|テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sFileName = saveFileDialog1.FileName;
                this.Text = Path.GetFileName(sFileName) + " - NA FANUC MC";
                保存ToolStripMenuItem.Enabled = true;      //表示可能に
            }
            else return;

            StreamWriter stw = new StreamWriter(sFileName, false, System.Text.Encoding.GetEncoding(932));    //shift-jisで保存
            stw.Write(textBox1.Text);
            stw.Close();
        }

        private void フォントToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fTextSize is synced so that later zoom steps continue from the chosen size.
            fontDialog1.Font = textBox1.Font;
            System.Windows.Forms.DialogResult ret = fontDialog1.ShowDialog();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                textBox1.Font = fontDialog1.Font;
                fTextSize = fontDialog1.Font.Size;
            }
        }

        private void OSP説明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A closed Form4 is disposed, so a new one is made; a hidden but live one is shown,
            // and a visible one is brought to the front.
            if (form4 == null || form4.IsDisposed)
            {
                form4 = new Form4();
                form4.MaximizeBox = false;
            }
            if (!form4.Visible) form4.Show();
            else form4.Activate();
        }

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, which writes these settings again, so its 11000-line rule
            // decides the final D_textbox1; it also stores form2's font and clears D_F2textBox2.
            Properties.Settings.Default.D_textbox1 = textBox1.Text;
            Properties.Settings.Default.D_font1 = textBox1.Font;
            Properties.Settings.Default.D_checked1 = F1checkBoxAuto.Checked;
            Properties.Settings.Default.D_NCPpreText = "";
            Properties.Settings.Default.D_NCPpreNum = 0;
            Properties.Settings.Default.D_Form1Size = Size;
            Properties.Settings.Default.Save();
            Close();
        }
        #endregion

        private void GetTextIfo_Text1() //Text1の行位置取得
        {
            index_Now = textBox1.Text.Substring(0, (int)textBox1.SelectionStart).Split('\n').Length;

            if (textBox1.Lines.Length == 0)
            {
                label1.Text = index_Now.ToString() + " 行目 / " + (textBox1.Lines.Length + 1).ToString() + " 行";
            }
            else label1.Text = index_Now.ToString() + " 行目 / " + textBox1.Lines.Length.ToString() + " 行";

            //位置解析
            if (textBox1.Text.IndexOf('\n', textBox1.SelectionStart) == -1) text1Copy = textBox1.Text.TrimStart(); //カーソルまでの範囲   MDI
            else text1Copy = textBox1.Text.Substring(0, textBox1.Text.IndexOf('\n', textBox1.SelectionStart)).TrimStart(); //カーソルまでの範囲   MDI
            // text1Copy ends at the next '\n' at or after the caret, so it keeps the caret line's
            // trailing '\r'. For "G0\r\nG1 X1\r\nG2" with the caret at index 5 it is "G0\r\nG1
            // X1\r", and with no later '\n' it is the whole text. M30 followed by '\r' is then
            // rewritten as M02 in this copy only; the editor keeps its text, and a final M30 with
            // no '\r' after it is left alone.
            text1Copy = text1Copy.Replace("M30\r", "M02\r");  //>行で取得するだけなので

            // Cleared on every refresh of the caret info; NCP1 is the same instance DoWork passes
            // each chunk to.
            NCP1.F1textBox1_A = "";     //MCに改行コードが無ければ、描画されない
        }
        /// <summary>
        /// Any key release clears ContrlButton, so after another key is released Ctrl must be
        /// pressed again before the wheel zooms.
        /// </summary>
        private void TextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            GetTextIfo_Text1();

            if (F1checkBoxAuto.Checked) TextCheng();
            ContrlButton = false;
        }
        /// <summary>
        /// text1Active gates the refresh in textBox1_KeyDown.
        /// </summary>
        private void TextBox1_Click(object sender, EventArgs e)
        {
            text1Active = true;
            GetTextIfo_Text1();
            if (F1checkBoxAuto.Checked) TextCheng();
        }
        /// <summary>
        /// Handles each analysis request. An empty text1Copy clears the status and form2's output;
        /// an idle worker with changed text starts a run; a busy worker makes the user choose; an
        /// idle worker with unchanged text does nothing.
        /// </summary>
        private void TextCheng()
        {
            if (text1Copy == "")                            //カーソル位置に文字列がない場合
            {
                errorMessageNum = 0;
                label3.Text = "";
                form2.F2textBox2.Text = "";
            }
            else if (!backgroundWorker1.IsBusy && text1CopyPre != text1Copy)
            {
                label3.Text = "";
                text1CopyPre = text1Copy;
                // text1CopyPre is updated before the run starts, so a later request with the same
                // text does not start another run.
                backgroundWorker1.RunWorkerAsync();
            }
            else if (backgroundWorker1.IsBusy)     //解析中（ビジー状態）
            {
                //解析強制終了処理
                DialogResult res = MessageBox.Show("解析を停止させますか？",
                    "解析中（ビジー状態）の処理",
                    MessageBoxButtons.YesNo);

                if (res == DialogResult.Yes)                       //「はい」が選択された時
                {
                    // Yes only sets the shared code 9988; DoWork checks it after each chunk and
                    // returns, and ErrorMessage later shows the forced-stop message.
                    errorMessageNum = 9988;                        //強制終了
                }
                else if (res == DialogResult.No)                   //「いいえ」が選択された時
                {
                    // CancelAsync sets the worker's CancellationPending flag; the label reports
                    // that the analysis is still busy.
                    backgroundWorker1.CancelAsync();           /////取り消しを要求
                    label3.Text = "処理：解析中（ビジー状態）";
                }
            }
        }

        //バックグラウンド作業
        private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Chunk window in characters: 10000 normally, and 15000 when text1Copy is longer than
            // 2,000,000 characters.
            int intLast = 10000;
            int intIndex = 0;
            string sFirstPart = "";
            if (text1Copy.Length > 2000000) intLast = 15000;//メモリ不足対応

            // The static split state is reset at the start of each run.
            sSecondPart = text1Copy;        //初期化
            bSplitText = false;
            while (true)
            {
                if (sSecondPart.Length > intLast)
                {
                    // Example: with 25,000 characters and the last CRLF of the first window at
                    // index 9,990, the chunk is 9,992 characters and 15,008 are left. With no CRLF
                    // in the window, the chunk ends at the last LF, or else at the end of the line.
                    sFirstPart = sSecondPart.Substring(0, intLast);
                    intIndex = sFirstPart.LastIndexOf("\r\n");
                    if (intIndex < 0) intIndex = sFirstPart.LastIndexOf('\n') - 1;
                    if (intIndex < -1)
                    {
                        int intNext = sSecondPart.IndexOf('\n', intLast);
                        intIndex = intNext >= 0 ? intNext - 1 : sSecondPart.Length - 2;
                    }
                    sFirstPart = sSecondPart.Substring(0, intIndex + 2);
                    sSecondPart = sSecondPart.Substring(intIndex + 2);
                }
                else
                {
                    sFirstPart = sSecondPart;
                    sSecondPart = "";
                }
                // The same 98 percent is reported for every chunk, so the bar does not reflect how
                // many chunks remain.
                backgroundWorker1.ReportProgress(98);//最大実行割合（％）

                // backgroundWorkText is assigned again for each chunk, so after the loop it holds
                // what CommentCut returned for the last chunk.
                backgroundWorkText = NCP1.CommentCut(sFirstPart);

                bSplitText = true;//注意　DoWork起動したスレッドで

                // The loop ends when nothing remains or when a forced stop (9988) has been set;
                // the stop code is read only between chunks, so a chunk that has started runs to
                // its end.
                if (sSecondPart == "" || errorMessageNum == 9988) return;
            }
        }
        //バックグラウンド作業完了時に動作
        private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // BackgroundWorker raises this event on the thread that started it when that thread
            // has a WinForms synchronization context, so the else branch is the usual path; the
            // Invoke path runs the method again on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new Action(() => { BackgroundWorker1_RunWorkerCompleted(sender, e); }));
            }
            else
            {
                // Shows the result and keeps a copy in settings; ErrorMessage then sets the
                // status, colours the output box and resets errorMessageNum to 0.
                form2.F2textBox2.Text = backgroundWorkText;
                Properties.Settings.Default.D_F2textBox2 = backgroundWorkText;
                progressBar1.Value = 0;
                ErrorMessage();
                // The first completion comes from the seed run started in Form1_Load, and its
                // output is overwritten with the ready message.
                if (gl_first)
                {
                    form2.F2textBox2.Text = "\r\n           準備完了\r\n\r\n            (￣▽￣)";
                    gl_first = false;
                }
            }

        }
        //バックグラウンド作業進捗報告時
        private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Uses the same marshaling guard as RunWorkerCompleted, so the bar is set only on the
            // thread that owns it.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new Action(() =>
                {
                    progressBar1.Value = e.ProgressPercentage;
                }));
            }
            else
            {
                progressBar1.Value = e.ProgressPercentage;
            }
        }


        /// <summary>
        /// While the box is unchecked, clicks and key releases only refresh the line info, and
        /// F1buttonA, the re-analyse item and label1 are the ways to start an analysis.
        /// </summary>
        private void F1checkBoxAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (F1checkBoxAuto.Checked)
            {
                F1checkBoxAuto.Text = "位置解析";
                F1checkBoxAuto.ForeColor = System.Drawing.Color.Black;
                toolTip1.SetToolTip(this.F1checkBoxAuto, "テキストのカーソル位置までを描画解析します");
                this.F1buttonA.Visible = false;
                toolTip1.SetToolTip(F1buttonA, "");
            }
            else
            {
                F1checkBoxAuto.Text = "手動　　-";
                this.F1buttonA.Visible = true;
                F1Manualchenge = true;//解析切替
                toolTip1.SetToolTip(this.F1checkBoxAuto, "");
                toolTip1.SetToolTip(F1buttonA, "解析ボタンを押した時だけ\n描画解析します");
            }
        }
        private void F1buttonA_Click(object sender, EventArgs e)
        {
            GetTextIfo_Text1();
            TextCheng();
        }
        private void Form1_Resize(object sender, EventArgs e)//解析位置
        {
            // Maximizing becomes the 4:6 tiled layout: D_F1Adjust is set to 2, and F1Adjust puts
            // WindowState back to Normal before it sizes both windows.
            if (WindowState == FormWindowState.Maximized)
            {
                Properties.Settings.Default.D_F1Adjust = 2;
                F1Adjust();
            }
        }

        //編集タブ
        private void 解析連結ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item's check mark and form2's TopMost flag are toggled together, and form2's
            // title shows which state is active.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            tsmi.Checked = !tsmi.Checked;
            if (tsmi.Checked)
            {
                form2.TopMost = true;
                form2.Text = "Tester（最上面表示）";
            }
            else
            {
                form2.TopMost = false;
                form2.Text = "Tester";
            }
        }
        private void AnalysisToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (form5 == null || form5.IsDisposed)
            {
                form5 = new Form5();
                // The fixed position is applied only when a new Form5 is created; a reopened live
                // instance keeps its position.
                form5.Location = new Point(250, 120);
            }
            form5.Show();
            form5.Activate();
        }
        #region エラーメッセージ
        /// <summary>
        /// Maps errorMessageNum to a status text in label3, and codes without a case give an empty
        /// label. Positive codes colour form2's box pink, 0 restores the colours of the saved
        /// black/white choice, and negative codes leave the colours as they are. The reset to 0 at
        /// the end means each code is shown once per analysis.
        /// </summary>
        private void ErrorMessage()
        {
            switch (errorMessageNum)
            {
                case 1: label3.Text = "構文エラー : ( ) [ ] の組み合わせ ？"; break;

                case 3: label3.Text = "構文エラー :　アドレス ＝　値　は不可 ？"; break;
                case 4: label3.Text = "構文エラー :　# + 文字　or 予約語以外 ？"; break;
                case 5: label3.Text = "構文エラー : [ ]の文が不成立 ？"; break;
                case 6: label3.Text = "構文エラー : [ , ]の文 ？"; break;
                case 7: label3.Text = "構文エラー :　EN + 文字 ？"; break;
                case 8: label3.Text = "構文エラー :　WHIL + 文字 ？"; break;

                case 6000: label3.Text = "未対応 : OR AND XOR"; break;

                case 6100: label3.Text = "G50. G51. G50.0 G51.0 などは Gコードとして扱えません ( G50 G51 G50.1 G51.1 )"; break;
                case 6101: label3.Text = "G51,G51.1,G68, →　G52 は　処理不可能な手順"; break;
                case 6102: label3.Text = "G52 の 定義 に 誤り？"; break;
                case 6103: label3.Text = "G68 → G51 または　G51.1 → G51　は 処理不可能な手順"; break;
                case 6104: label3.Text = "G51 の 定義 に 誤り？ 拡大、縮小の倍率（0.000001 ～ 99.999999倍）"; break;
                case 6105: label3.Text = "G51 が 呼ばれてない"; break;
                case 6106: label3.Text = "G51.1 →　G68 は　処理不可能な手順"; break;
                case 6107: label3.Text = "G68 の 定義 に 誤り？"; break;
                case 6108: label3.Text = "G68 が 呼ばれてない"; break;
                case 6109: label3.Text = "G51 または G68 → G51.1　は 処理不可能な手順"; break;
                case 6110: label3.Text = "G51.1 の 定義 に 誤り？ "; break;
                case 6111: label3.Text = "G51.1　が 呼ばれてない"; break;
                case 6112: label3.Text = "G50.1 の 定義 に 誤り？ "; break;

                case 6113: label3.Text = ",R　コーナR ≦ 0？ "; break;
                case 6114: label3.Text = ",R ,C（コーナR、コーナ面取）　G02、G03 の IJKR 無い？"; break;
                case 6115: label3.Text = ",R　コーナR G02、G03 交点が出来ない"; break;
                case 6116: label3.Text = ",R　コーナR の コーナに R以上の長さが無い？"; break;
                case 6117: label3.Text = ",C　コーナ面取 ≦ 0？ "; break;
                case 6118: label3.Text = ",C　コーナ面取 の コーナに C以上の長さが無い？"; break;
                case 6119: label3.Text = ",C　コーナ面取  Cの値 大きすぎる？"; break;

                case 6120: label3.Text = ",R ,C コーナR、面取 に 円 は 非対応"; break;
                case 6121: label3.Text = ",C コーナ面取 の 計算が出来ませんでした。（鋭角すぎ？）"; break;
                case 6122: label3.Text = ",C コーナ面取 の 計算が出来ませんでした。（接線？）"; break;
                case 6123: label3.Text = ",R  平面以外の指令（G17 Z_,R_, G18 Y_,R_, G19 X_,R_）？ "; break;
                case 6124: label3.Text = ",C  平面以外の指令（G17 Z_,C_, G18 Y_,C_, G19 X_,C_）？ "; break;
                case 6125: label3.Text = ",R ,C の 次の指令に 平面以外の移動（G17 → Z とか）？ "; break;
                case 6126: label3.Text = ",R ,C コーナR、面取 に G00 は 非対応 "; break;
                case 6127: label3.Text = ",R ,C コーナR、面取 の 次の移動量が無い ？"; break;

                case 6128: label3.Text = "G92 の 定義 に 誤り？"; break;
                case 6129: label3.Text = "G92 指令 単独 ？"; break;

                case 6201: label3.Text = "未対応 : Gコードマクロ機能 G100～G120"; break;
                case 6202: label3.Text = "未対応 : Mコードマクロ機能 M201～M210"; break;

                case 6901: label3.Text = "未対応 : G66、G66.1 中 の M98　<(＿ ＿)>"; break;

                case 7001: label3.Text = "構文エラー : 全角文字 ？"; break;
                case 7002: label3.Text = "構文エラー : IF[ ]GOTO n , IF[ ]THEN 式 ？"; break;
                case 7003: label3.Text = "構文エラー: DO 1～3 ？"; break;
                case 7004: label3.Text = "構文エラー: END 1～3 ？"; break;
                case 7005: label3.Text = "構文エラー: WHILE[ ]DO 1～3 ？"; break;
                case 7006: label3.Text = "構文エラー:  ,  （ ,R :コーナR  ,C :コーナ面取　 以外) ？"; break;

                case 8001: label3.Text = ". の位置の誤り ？";　 break;
                case 8002: label3.Text = "#34 - #99 (定義不可) ？"; break;

                case 8003: label3.Text = "計算結果にエラーがあります。"; break;
                case 8004: label3.Text = "16進数のABCDEF表記になり、未対応です。"; break;
                case 8005: label3.Text = "左カッコが足りません ？"; break;
                case 8006: label3.Text = "径補正番号 D の値 が　少数 ？"; break;

                case 9000: label3.Text = "G02、G03 の 指令に　I J K と R が混在している？"; break;

                case 9981: label3.Text = "構文エラー : 「DO m（認識番号）」 or 「サブプロの構造」が分からない ？"; break;
                case 9982: label3.Text = "構文エラー : サブプロ名が 番号でない ？"; break;
                case 9983: label3.Text = "構文エラー : サブプロ名が 5 桁 以上 ？"; break;

                case 9970: label3.Text = "NCXT NA では M98 M99 対応してません　<(＿ ＿)>"; break;
                case 9971: label3.Text = "NCXT NA では G65 G66 G66.1 G67 対応してません　<(＿ ＿)>"; break;
                case 9972: label3.Text = "NCXT NA では G52 G51 G68 G67 対応してません　<(＿ ＿)>"; break;
                case 9973: label3.Text = "NCXT NA では G51.1 G50.1 G68 G69 対応してません　<(＿ ＿)>"; break;
                case 9974: label3.Text = "NCXT NA では G51. G50. G51.0 G50.0 対応してません　<(＿ ＿)>"; break;
                case 9975: label3.Text = "NCXT NA では ,R ,C 対応してません　<(＿ ＿)>"; break;
                case 9976: label3.Text = "NCXT NA では GOTO IF 対応してません　<(＿ ＿)>"; break;
                case 9977: label3.Text = "NCXT NA では IF 対応してません　<(＿ ＿)>"; break;
                case 9978: label3.Text = "NCXT NA では DO END 対応してません　<(＿ ＿)>"; break;
                case 9979: label3.Text = "NCXT NA では WHILE 対応してません　<(＿ ＿)>"; break;

                // Set by TextCheng and the stop menu item rather than by the analysis itself.
                case 9988: label3.Text = "処理：解析の強制終了"; break;

                case 9990: label3.Text = "構文エラー:  ；（セミコロン）？"; break;
                case 9991: label3.Text = "構文エラー : N（シーケンス番号）が見つからない ？"; break;
                case 9992: label3.Text = "構文エラー : M98 G65 G66 G66.1 サブプロ が見つからない ？"; break;
                case 9993: label3.Text = "内部エラー : （スタック 空）"; break;
                case 9994: label3.Text = "内部エラー : （スタック オーバー）"; break;
                case 9995: label3.Text = "構文エラー : 演算子 +-*/=　の次がアドレス ？"; break;
                case 9996: label3.Text = "構文エラー : 単体アドレス A-Z ？"; break;
                case 9997: label3.Text = "構文エラー : 演算子 +-*/= ？"; break;

                case 9999: label3.Text = "内部 or 構文エラー : 不完全な文法かな ？"; break;

                default: label3.Text = ""; break;
            }

            if (errorMessageNum > 0)
            {
                form2.F2textBox2.BackColor = System.Drawing.Color.LightPink;
                form2.F2textBox2.ForeColor = System.Drawing.Color.Black;
            }
            else if (errorMessageNum == 0)
            {
                if (Properties.Settings.Default.D_F1WBcheck)
                {
                    form2.F2textBox2.BackColor = System.Drawing.Color.Black;
                    form2.F2textBox2.ForeColor = System.Drawing.Color.Orange;
                }
                else
                {
                    form2.F2textBox2.BackColor = System.Drawing.SystemColors.Control; //default
                    form2.F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
                }
            }
            errorMessageNum = 0;
        }
        #endregion
        //編集
        private void コピーCtrlCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.Copy();
        }
        private void カットCtrlXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Cut runs only when there is a selection.
            if (textBox1.SelectedText != "") textBox1.Cut();
        }
        private void ペーストCtrlVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.Paste();
        }
        private void 戻るCtrlZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.Undo();
        }
        private void 全選択CtrlAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            textBox1.Select(0, textBox1.TextLength);
        }
        /// <summary>
        /// Wraps each CRLF-separated line of the selection in parentheses after removing any that
        /// are already there: "G0 (A)\r\n\r\nX1" becomes "G0 A\r\n\r\nX1", then "(G0
        /// A)\r\n()\r\n(X1)", and once the "()" is dropped, "(G0 A)\r\n\r\n(X1)".
        /// </summary>
        private void コメント化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (textBox1.SelectedText != "")
            {
                string chenge = textBox1.SelectedText;
                chenge = chenge.Replace("(", "");       // コメント記号があったら、外す
                chenge = chenge.Replace(")", "");
                chenge = "(" + chenge.Replace("\r\n", ")\r\n(") + ")";  //括してから改行前に")("を挿入
                // Empty lines, and the empty pair left after a trailing CRLF, would otherwise stay
                // as "()".
                chenge = chenge.Replace("()", "");//   1行の空コメント行を削除
                textBox1.SelectedText = chenge;
            }
        }
        /// <summary>
        /// Removes every ( and ) in the selection, not only the outer pair of a comment, so
        /// "G0(A)(B)" becomes "G0AB".
        /// </summary>
        private void コメント解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (textBox1.SelectedText != "")
            {
                string chenge = textBox1.SelectedText;
                chenge = chenge.Replace("(", "");       // コメント記号があったら、外す
                chenge = chenge.Replace(")", "");  
                textBox1.SelectedText = chenge;
            }
        }
        #region 編集

        private void 再解析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing text1CopyPre makes TextCheng start a run even when the text up to the caret
            // has not changed.
            text1CopyPre = "";
            GetTextIfo_Text1();
            TextCheng();
        }

        private void メモ帳ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                // The catch shows the same message for any failure to start the process.
                System.Diagnostics.Process.Start("notepad.exe");
            }
            catch
            {
                MessageBox.Show("Windows NotePad の 起動に失敗しました。");
            }
        }
        private void 背景を黒へToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The setting is written as the negation of the old Checked value, which equals the
            // state after the toggle below; ErrorMessage reads it to choose form2's colours after
            // the next analysis.
            Properties.Settings.Default.D_F1WBcheck = !tsmi.Checked;
            tsmi.Checked = !tsmi.Checked;
            if (tsmi.Checked)
            {
                textBox1.BackColor = System.Drawing.Color.Black;
                textBox1.ForeColor = System.Drawing.Color.White;
                form2.F2textBox2.BackColor = System.Drawing.Color.Black;
                form2.F2textBox2.ForeColor = System.Drawing.Color.Orange;
            }
            else
            {
                textBox1.BackColor = System.Drawing.SystemColors.Window;
                textBox1.ForeColor = System.Drawing.SystemColors.WindowText;
                form2.F2textBox2.BackColor = System.Drawing.SystemColors.Control; //default
                form2.F2textBox2.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }
        #endregion
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // sFileName can be empty while this item is enabled, for example after a failed open
            // cleared it, so a name is asked for first; unlike Save As, this path does not update
            // the title.
            if(sFileName == "")
            {
                saveFileDialog1.Filter = "ncファイル (*.nc)|*.nc|テキストファイル (*.txt)|*.txt|すべてのファイル (*.*)|*.*";
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    sFileName = saveFileDialog1.FileName;
                }
                else return;
            }
            try
            {
                //確認
                DialogResult res = MessageBox.Show(Path.GetFileName(sFileName) + " に上書きします。", "上書き確認",
                    MessageBoxButtons.OKCancel);

                // Only OK writes; the file is replaced whole in Shift-JIS, and any exception in
                // the dialog or the write shows the access message.
                if (res == DialogResult.OK)
                {
                    StreamWriter stw = new StreamWriter(sFileName, false, System.Text.Encoding.GetEncoding(932));    //shift-jisで保存
                    stw.Write(textBox1.Text);
                    stw.Close();
                }
            }
            catch
            {
                MessageBox.Show(Path.GetFileName(sFileName) + " は、アクセス中のため、上書きに失敗しました。\n名前を付けて保存してください。");
            }
        }
        private void Form1_Activated(object sender, EventArgs e)
        {
            // Every activation resets the checkbox text and visibility, the button's visibility
            // and the tooltips from the current Checked state.
            toolTip1.SetToolTip(this.label1, "カーソル位置解析中\n（全行解析モード:右クリック）");

            if (F1checkBoxAuto.Checked)
            {
                F1checkBoxAuto.Text = "位置解析";
                this.F1buttonA.Visible = false;
            }
            else
            {
                F1checkBoxAuto.Text = "手動";
                this.F1buttonA.Visible = true;
            }
            F1checkBoxAuto.ForeColor = System.Drawing.Color.Black;
            toolTip1.SetToolTip(this.F1checkBoxAuto, "テキストのカーソル位置までを描画解析します");
            toolTip1.SetToolTip(this.label1, "カーソル位置解析中\n（全行解析モード:右クリック）");

            // This runs last, so after activation the checkbox reads 位置解析 in both modes, including
            // manual mode, where the branch above had first set 手動.
            F1checkBoxAuto.Text = "位置解析";
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            F1AdjustMove();
        }
        /// <summary>
        /// In modes 0 to 3, form2 stays attached, overlapping this window's right edge by 14 pixels
        /// and sharing its top; in mode 4 or above, form2 stays wherever the user put it.
        /// </summary>
        private void F1AdjustMove()
        {
            if (Properties.Settings.Default.D_F1Adjust < 4)
            {
                form2.Left = this.Right - 14;
                form2.Top = this.Top;
            }
        }

        #region 整列メソッド
        /// <summary>
        /// Applies the layout mode in D_F1Adjust: 0 is default, 1 is 5:5, 2 is 4:6, 3 is 3:7, and 4
        /// or more is free. Each branch checks one mode item and clears the other four, so exactly
        /// one is checked.
        /// </summary>
        private void F1Adjust()//解析位置
        {
            // Leaves the maximized state before any sizing; Form1_Resize relies on this to turn a
            // maximize into the tiled layout.
            this.WindowState = FormWindowState.Normal;

            if (Properties.Settings.Default.D_F1Adjust == 0)//デフォルトの場合
            {
                全体55ToolStripMenuItem.Checked = false;
                全体46ToolStripMenuItem.Checked = false; 
                全体37ToolStripMenuItem.Checked = false;
                デフォルトToolStripMenuItem.Checked = true;
                フリーToolStripMenuItem.Checked = false;
                // Default mode uses fixed sizes: this window is 500 by 585, and form2 is 750 by
                // 585 attached to its right edge.
                this.Width = 500;//デフォルト
                this.Height = 585;
                form2.Left = this.Right - 14;
                form2.Top = this.Top;
                form2.Width = 750;
                form2.Height = 585;
            }
            else if (Properties.Settings.Default.D_F1Adjust < 4)        //全体に整列する場合
            {
                if (Properties.Settings.Default.D_F1Adjust == 1)        //5,5
                {
                    全体55ToolStripMenuItem.Checked = true;
                    全体46ToolStripMenuItem.Checked = false;
                    全体37ToolStripMenuItem.Checked = false;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 2.2);
                }
                else if (Properties.Settings.Default.D_F1Adjust == 2)   //4,6
                {
                    全体55ToolStripMenuItem.Checked = false;
                    全体46ToolStripMenuItem.Checked = true;
                    全体37ToolStripMenuItem.Checked = false;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 2.8);
                }
                else                                                    //3,7
                {
                    全体55ToolStripMenuItem.Checked = false;
                    全体46ToolStripMenuItem.Checked = false;
                    全体37ToolStripMenuItem.Checked = true;
                    デフォルトToolStripMenuItem.Checked = false;
                    フリーToolStripMenuItem.Checked = false;
                    this.Width = (int)(System.Windows.Forms.Screen.GetWorkingArea(this).Width / 4.8);
                }
                // The position comes from the full screen bounds and the height from the working
                // area, so the window starts at the screen's top-left corner and its height leaves
                // out the taskbar area.
                this.Left = System.Windows.Forms.Screen.GetBounds(this).Left;
                this.Top = System.Windows.Forms.Screen.GetBounds(this).Top;
                this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                form2.Top = System.Windows.Forms.Screen.GetBounds(this).Top;
                form2.Left = System.Windows.Forms.Screen.GetBounds(this).Left + this.Width - 14;
                // form2 fills the remaining width plus the 14-pixel overlap: for 1920 in 5:5 mode
                // that is 1920 - 872 + 14 = 1062.
                form2.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width - this.Width + 14;
                form2.Height = this.Height;
            }
            else                                                        //フリーの場合
            {
                全体55ToolStripMenuItem.Checked = false;
                全体46ToolStripMenuItem.Checked = false;
                全体37ToolStripMenuItem.Checked = false;
                デフォルトToolStripMenuItem.Checked = false;
                フリーToolStripMenuItem.Checked = true;
                // Free mode resets only form2's size and moves neither window.
                form2.Width = 750;
                form2.Height = 585;

            }
            // form2 is restored from minimized or maximized and brought to the front after every
            // layout change.
            form2.WindowState = FormWindowState.Normal;
            form2.Activate();
        }
        private void 全体55ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu items map to D_F1Adjust as follows: 5:5 is 1, 4:6 is 2, 3:7 is 3, default
            // is 0 and free is 4; the value is saved with the other settings when Settings.Save
            // runs at close.
            Properties.Settings.Default.D_F1Adjust = 1;
            F1Adjust();
        }
        private void 全体46ToolStripMenuItem_Click(object sender, EventArgs e)//解析位置
        {
            Properties.Settings.Default.D_F1Adjust = 2;
            F1Adjust();
        }
        private void 全体37ToolStripMenuItem_Click(object sender, EventArgs e)//解析位置
        {
            Properties.Settings.Default.D_F1Adjust = 3;
            F1Adjust();
        }
        private void デフォルトToolStripMenuItem_Click(object sender, EventArgs e)//解析位置
        {
            Properties.Settings.Default.D_F1Adjust = 0;
            F1Adjust();
        }
        private void フリーToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_F1Adjust = 4;
            F1Adjust();
        }
        #endregion

        private void HelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the program's base directory is searched for the PDF.
            string filePath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NCxT_説明.pdf");

            // ファイルが存在するか確認
            if (System.IO.File.Exists(filePath))
            {
                Process.Start(filePath);
            }
            else
            {
                MessageBox.Show("NCxT_説明.pdf が見つかりませんでした。");
            }

        }
        private void F1TesterView_Click(object sender, EventArgs e)
        {
            // Restores form2 even when it is minimized, brings it forward, and attaches it again
            // unless the layout is free.
            form2.WindowState = FormWindowState.Normal;//最小化も戻す
            form2.Activate();
            F1AdjustMove();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Shows the analysis items and their separator each time the menu opens.
            全解析ToolStripMenuItem.Visible = true;
            再解析ToolStripMenuItem.Visible = true;
            toolStripMenuItem2.Visible = true;
        }

        private void testerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            form2.WindowState = FormWindowState.Normal;//最小化も戻す
            form2.Activate();
        }

        private void 解析の停止ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When the worker is idle, nothing is set, so no stop code is left waiting to end the
            // next run.
            if (backgroundWorker1.IsBusy)      //ビジー状態なら
            {
                errorMessageNum = 9988;        //強制終了

            }
        }

        private void 置換ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (form6 == null || form6.IsDisposed)
            {
                form6 = new Form6();
                form6.MaximizeBox = false;
            }
            form6.Show();
            form6.Activate();
            // The editor text is copied into form6 on every open, replacing what form6 showed, and
            // it is also kept in D_F6textBox1First.
            form6.F6textBox1.Text = textBox1.Text;  //Form6と紐づけ
            Properties.Settings.Default.D_F6textBox1First = textBox1.Text;
            Form1Instance = this;                   // 現在のフォームのインスタンスをセット

        }

        /// <summary>
        /// The 全解析 context menu item uses this same handler; moving the caret to the end makes
        /// text1Copy the whole text, and clearing text1CopyPre forces the run.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            text1CopyPre = "";  //再解析の為、比較一致条件を解除
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
            GetTextIfo_Text1();
            TextCheng();
        }
    }
}
