/*
 * Hands files dropped on this form to form3: the form is shown and activated on its fifth tab, and
 * the first dropped path is passed to it; a file drag is accepted only as a copy.
 */
using OpenTK;
using System.Windows.Forms;

namespace NCx2N
{
    public partial class Form2 : Form
    {
        private void Form2_DragDrop(object sender, DragEventArgs e) {
            form3.Opacity = 1.0;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 4;
            // Only the first path is used when several files are dropped.
            form3.sFileName3 = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            form3.F3DropText();
        }
        private void Form2_DragEnter(object sender, DragEventArgs e) {
            // Non-file data gets None, so it cannot be dropped.
            e.Effect = e.Data.GetData(DataFormats.FileDrop) == null
                ? DragDropEffects.None
                : DragDropEffects.Copy;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds one triangle's three vertices.
        /// </summary>
        private class STLTriangle
        {
            public Vector3 v1;
            public Vector3 v2;
            public Vector3 v3;
        }
    }
}
