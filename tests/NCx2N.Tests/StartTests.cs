/*
 * Checks the path from Form1 to Form2 with the example file, waiting in a message pump for each
 * form to reach its state rather than sleeping.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NCx2N.Tests {
    public class StartTests {
        /// <summary>
        /// The example file dropped on Form1 is read as a file is opened, analysed by the
        /// background run a click in the text starts, and shown in the Tester.
        /// </summary>
        [Fact]
        public void ExampleFileIsAnalysedIntoTheTester() {
            Ui.FreshSettings();
            using (Form1 form1 = new Form1()) {
                form1.Show();
                Ui.Pump(() => !form1.gl_first);
                DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Ui.Example });
                Ui.Call(form1, "TextBox1_DragDrop", form1.textBox1, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                form1.textBox1.SelectionStart = form1.textBox1.TextLength;
                Ui.Click(form1, "TextBox1_Click");
                Form2 form2 = Ui.Get<Form2>(form1, "form2");
                Ui.Pump(() => form2.F2textBox2.Text.StartsWith("G92"));

                // Lines starting with ( are whole-line comments that the analysis drops; the
                // remaining lines, joined by CRLF, must equal the Tester text and give one row
                // each.
                string[] blocks = File.ReadAllLines(Ui.Example).Where(l => !l.StartsWith("(")).ToArray();
                Assert.Equal(string.Join("\r\n", blocks) + "\r\n", form2.F2textBox2.Text);
                Assert.Equal(blocks.Length, Properties.Settings.Default.D_NCPpreNum);
                string[] rows = Properties.Settings.Default.D_NCPpreText.Split('\n');
                // The fifth row is a code-3 arc ending at (-10,20) with centre (0,20) and radius
                // 10.
                Assert.Equal("17 41 1 10 0 0 0 0 1 54 0 110", rows[2]);
                Assert.Equal("17 41 3 -10 20 0 20 10 1 54 0 110", rows[4]);
                Assert.Contains("G41 : NC", form1.textBox1_A.Text);
                form1.Close();
            }
        }
    }
}
