/*
 * Forwards files dropped on Form2 to form3: drag-enter accepts only file-drop data as a copy, and
 * the drop handler brings form3 forward, then routes the first path by extension. A .dxf goes to
 * tab 4 through sFileName3 and F3DropText, while an .stl goes to tab 7, sets D_StlChange and calls
 * F3DropText2; other files only show form3.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;


namespace NCx2N
{
    public partial class Form2 : Form
    {
        #region << F2_DragDrop >>

            private void Form2_DragDrop(object sender, DragEventArgs e)
                {
                form3.Opacity     = 1.0;
                form3.Show();
                form3.Activate();

                // Only the first path is read, so with several files dropped, the rest are
                // ignored.
                String ss = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                String ss1 = Path.GetExtension(ss);
                // Lowercasing lets "PART.DXF" match ".dxf".
                String ext = ss1.ToLower();

                if (ext == ".dxf")
                {
                    form3.F3tabControl.SelectedIndex = 4;
                    form3.sFileName3 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                    form3.F3DropText();
                }

                else if (ext == ".stl")
                {
                    form3.F3tabControl.SelectedIndex = 7;
                    form3.sFileName4 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                    Properties.Settings.Default.D_StlChange = true;
                    form3.F3DropText2();
                }
                }
            #endregion

            #region << F2_DragEnter >>

            private void Form2_DragEnter(object sender, DragEventArgs e)
                {
                e.Effect = (e.Data.GetData(DataFormats.FileDrop) != null) ? DragDropEffects.Copy : DragDropEffects.None;
                }
            #endregion

        protected override void Dispose(bool disposing)
        {
            // The container may be null when the form has no designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
