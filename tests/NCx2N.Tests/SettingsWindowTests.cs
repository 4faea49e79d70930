/*
 * Enters a wire offset, a Z plane and an origin value on three tabs of Form3, each stored when the
 * window's deactivate handler runs. It checks that a new Form3 reads them back, and then that an
 * H3 block in the analysed text makes Form2 use offset 3 with the entered 0.2.
 */
using System;
using Xunit;

namespace NCx2N.Tests {
    public class SettingsWindowTests {
        [Fact]
        public void WireOffsetsAndZPlanesAreKeptAndDrawn() {
            Ui.FreshSettings();
            using (Form2 form2 = new Form2()) {
                form2.Show();
                // Waits until Form2 clears gl_first before its Form3 is fetched and filled in.
                Ui.Pump(() => !form2.gl_first);
                Form3 form3 = Ui.Get<Form3>(form2, "form3");
                form3.F3tabControl.SelectedIndex = 2;
                Ui.Get<System.Windows.Forms.TextBox>(form3, "F3_BoxH03").Text = "0.2";
                Ui.Click(form3, "Form3_Deactivate");
                form3.F3tabControl.SelectedIndex = 3;
                Ui.Get<System.Windows.Forms.TextBox>(form3, "F3_BoxZ5").Text = "20";
                Ui.Click(form3, "Form3_Deactivate");
                form3.F3tabControl.SelectedIndex = 1;
                form3.F3tB_OrX2.Text = "30";
                Ui.Click(form3, "Form3_Deactivate");

                using (Form3 again = new Form3(form2)) {
                    again.Show();
                    Assert.Equal("0.2", Ui.Get<System.Windows.Forms.TextBox>(again, "F3_BoxH03").Text);
                    Assert.Equal("20", Ui.Get<System.Windows.Forms.TextBox>(again, "F3_BoxZ5").Text);
                    Assert.Equal("30", again.F3tB_OrX2.Text);
                    // A box that was not touched shows 0.121 in the reopened window.
                    Assert.Equal("0.121", again.F3_BoxH11.Text);
                }

                form2.F2textBox2.Text = new NCTextStep1().CommentCut("G92 X0 Y0\nG90 G41 H3 G01 X10.\nM02\n");
                Assert.Equal(3, form2.OffsetNum);
                Assert.Equal(0.2f, form2.OffsetDiameter);
            }
        }
    }
}
