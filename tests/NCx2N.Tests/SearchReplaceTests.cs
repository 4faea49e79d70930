/*
 * Opens the search-and-replace window from Form1's menu over a two-line main text and a second
 * text box holding one of those lines. It then drives Replace All and Apply and checks what comes
 * back into Form1.
 */
using System;
using Xunit;

namespace NCx2N.Tests {
    public class SearchReplaceTests {
        [Fact]
        public void ReplaceAllChangesOnlyTheMainTextAndAnEmptySearchNothing() {
            Ui.FreshSettings();
            using (Form1 form1 = new Form1()) {
                form1.textBox1.Text = "G01 X10.\r\nG01 x10. Y10.\r\n";
                form1.textBox2.Text = "G01 X10.\r\n";
                form1.textBox1.Focus();
                Ui.Click(form1, "検索置換ToolStripMenuItem_Click");
                Form6 form6 = Ui.Get<Form6>(form1, "form6");
                System.Windows.Forms.TextBox find = Ui.Get<System.Windows.Forms.TextBox>(form6, "F6textBoxFind");
                System.Windows.Forms.TextBox replace = Ui.Get<System.Windows.Forms.TextBox>(form6, "F6textBoxReplace");

                // An empty search string run through Replace All and Apply leaves the main text as
                // it was.
                string before = form1.textBox1.Text;
                find.Text = "";
                replace.Text = "X99.";
                Ui.Click(form6, "F6buttonReplaceAll_Click");
                Ui.Click(form6, "F6buttonApply_Click");
                Assert.Equal(before, form1.textBox1.Text);

                // X10. also matches the lowercase x10. in the main text, while textBox2, which
                // holds the same words, is left as it was and text1CopyPre stays empty.
                find.Text = "X10.";
                replace.Text = "X15.";
                Ui.Click(form6, "F6buttonReplaceAll_Click");
                Ui.Click(form6, "F6buttonApply_Click");
                Assert.Equal("G01 X15.\r\nG01 X15. Y10.\r\n", form1.textBox1.Text);
                Assert.Equal("G01 X10.\r\n", form1.textBox2.Text);
                Assert.Equal("", form1.text1CopyPre);
                form6.Close();
            }
        }
    }
}
