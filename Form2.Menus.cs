/*
 * Menu, button, label and keyboard handlers of the main form keep its display options in the
 * shared Settings.Default object and keep the companion form3 in step with it. Each option's menu
 * items act as a radio group: a click checks one item, clears its siblings, retitles the parent
 * menu and stores a numeric code in Settings. The background handlers then redraw through
 * Graphic_OpenTK. The decimal-place handlers store first and then call F2DecimalPlaces, which
 * reads that stored value back to update the menu. The label and menu-item clicks bring form3
 * forward on one of its tabs.
 */
namespace NCx2N
{
    using NCx2N.Properties;
    using OpenTK.Graphics.OpenGL;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form2 : Form
    {
        /// <summary>
        /// The background handlers share one pattern and differ only in colour and code: 黒 stores 0
        /// (Black), 青 1 (DarkBlue), 灰 2 (DarkGray) and 白 3 (White). The seven readout labels are
        /// recoloured to match, and Graphic_OpenTK is called last so the redraw sees the new stored
        /// code.
        /// </summary>
        private void 黒ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.黒ToolStripMenuItem.Checked = true;
            this.白ToolStripMenuItem.Checked = false;
            this.灰ToolStripMenuItem.Checked = false;
            this.青ToolStripMenuItem.Checked = false;
            this.背景色ToolStripMenuItem.Text = "背景(黒)";
            this.F2labelX.BackColor = Color.Black;
            this.F2labelY.BackColor = Color.Black;
            this.F2labelZ1.BackColor = Color.Black;
            this.F2labelZ5.BackColor = Color.Black;
            this.F2labelOFFSET.BackColor = Color.Black;
            this.F2labelMagentaXYZmax.BackColor = Color.Black;
            this.F2labelMagentaXYZmin.BackColor = Color.Black;
            // This assigns the setting but does not call Save. It is only written to disk by a
            // later Save, such as the one in F2DecimalPlaces or in the scroll bar's KeyUp handler.
            Settings.Default.D_F2BackColor = 0;
            this.Graphic_OpenTK();
        }

        private void 青ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.青ToolStripMenuItem.Checked = true;
            this.黒ToolStripMenuItem.Checked = false;
            this.灰ToolStripMenuItem.Checked = false;
            this.白ToolStripMenuItem.Checked = false;
            this.背景色ToolStripMenuItem.Text = "背景(青)";
            this.F2labelX.BackColor = Color.DarkBlue;
            this.F2labelY.BackColor = Color.DarkBlue;
            this.F2labelZ1.BackColor = Color.DarkBlue;
            this.F2labelZ5.BackColor = Color.DarkBlue;
            this.F2labelOFFSET.BackColor = Color.DarkBlue;
            this.F2labelMagentaXYZmax.BackColor = Color.DarkBlue;
            this.F2labelMagentaXYZmin.BackColor = Color.DarkBlue;
            Settings.Default.D_F2BackColor = 1;
            this.Graphic_OpenTK();
        }

        /// <summary>
        /// Items 4 to 8 store 0 to 4 decimal places in that order. The order matters because
        /// F2DecimalPlaces must read the new value, not the old one.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Settings.Default.D_decimalPlaces = 0;
            this.F2DecimalPlaces();
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Settings.Default.D_decimalPlaces = 1;
            this.F2DecimalPlaces();
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Settings.Default.D_decimalPlaces = 2;
            this.F2DecimalPlaces();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Settings.Default.D_decimalPlaces = 3;
            this.F2DecimalPlaces();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Settings.Default.D_decimalPlaces = 4;
            this.F2DecimalPlaces();
        }

        /// <summary>
        /// Rebuilds the decimal-place radio group from the stored value, so it can also be called
        /// on its own to match the menu to whatever value Settings holds. The caption shows one
        /// more digit than the stored count, so 0 gives "0.0" and 2 gives "0.000".
        /// </summary>
        public void F2DecimalPlaces()
        {
            if (Settings.Default.D_decimalPlaces == 0)
            {
                this.toolStripMenuItem4.Checked = true;
                this.toolStripMenuItem5.Checked = false;
                this.toolStripMenuItem6.Checked = false;
                this.toolStripMenuItem7.Checked = false;
                this.toolStripMenuItem8.Checked = false;
                this.桁ToolStripMenuItem.Text = "0.0";
            }
            else if (Settings.Default.D_decimalPlaces == 1)
            {
                this.toolStripMenuItem4.Checked = false;
                this.toolStripMenuItem5.Checked = true;
                this.toolStripMenuItem6.Checked = false;
                this.toolStripMenuItem7.Checked = false;
                this.toolStripMenuItem8.Checked = false;
                this.桁ToolStripMenuItem.Text = "0.00";
            }
            else if (Settings.Default.D_decimalPlaces == 2)
            {
                this.toolStripMenuItem4.Checked = false;
                this.toolStripMenuItem5.Checked = false;
                this.toolStripMenuItem6.Checked = true;
                this.toolStripMenuItem7.Checked = false;
                this.toolStripMenuItem8.Checked = false;
                this.桁ToolStripMenuItem.Text = "0.000";
            }
            else if (Settings.Default.D_decimalPlaces == 3)
            {
                this.toolStripMenuItem4.Checked = false;
                this.toolStripMenuItem5.Checked = false;
                this.toolStripMenuItem6.Checked = false;
                this.toolStripMenuItem7.Checked = true;
                this.toolStripMenuItem8.Checked = false;
                this.桁ToolStripMenuItem.Text = "0.0000";
            }
            else
            {
                this.toolStripMenuItem4.Checked = false;
                this.toolStripMenuItem5.Checked = false;
                this.toolStripMenuItem6.Checked = false;
                this.toolStripMenuItem7.Checked = false;
                this.toolStripMenuItem8.Checked = true;
                this.桁ToolStripMenuItem.Text = "0.00000";
            }
            // Persists every pending Settings change at once, including a background code assigned
            // earlier without saving.
            Settings.Default.Save();
        }

        /// <summary>
        /// Starts playback at rate factor 1. The four play buttons are hidden and the stop label is
        /// shown before the timer is enabled, so playback cannot be started a second time while it
        /// runs.
        /// </summary>
        private void F2PlayBackButton_Click(object sender, EventArgs e)
        {
            this.iQuick = 1;
            this.bPlayBack = true;
            this.F2PlayBackButton.Visible = false;
            this.F2PlayButton.Visible = false;
            this.F2QuickPlayButton.Visible = false;
            this.F2QQuickPlayButton.Visible = false;
            this.F2StopLabel.Visible = true;
            this.F2timer.Enabled = true;
        }

        /// <summary>
        /// Key releases on the scroll bar are the point at which Settings is flushed to disk.
        /// </summary>
        private void F2hScrollBarV_KeyUp(object sender, KeyEventArgs e)
        {
            Settings.Default.Save();
        }

        private void F2hScrollBarV_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the value into form3's scroll bar. ScrollBar.Value throws
            // ArgumentOutOfRangeException for a value outside its Minimum to Maximum range, so the
            // two bars need compatible ranges.
            this.form3.F3hScrollBarV.Value = this.F2hScrollBarV.Value;
        }

        /// <summary>
        /// Records which modifier keys were down. Several flags can be set by one key press. This
        /// handler only sets them to true and never clears them.
        /// </summary>
        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                this.ShfitButton = true;
            }
            if (e.Control)
            {
                this.ContrlButton = true;
            }
            if (e.Alt)
            {
                this.AltButton = true;
            }
        }

        /// <summary>
        /// The clickable readouts and the 図面 item each open form3 on a tab. The order of steps is
        /// opacity 1.0, Show, Activate and then the tab index. The indices are 0 for this label, 2
        /// for the offset label, 3 for the Z1 label and 4 for 図面, so index 1 is not reached from
        /// here.
        /// </summary>
        private void F2labelMagentaXYZmax_Click(object sender, EventArgs e)
        {
            this.form3.Opacity = 1.0;
            this.form3.Show();
            this.form3.Activate();
            this.form3.F3tabControl.SelectedIndex = 0;
        }

        private void F2labelOFFSET_Click(object sender, EventArgs e)
        {
            this.form3.Opacity = 1.0;
            this.form3.Show();
            this.form3.Activate();
            this.form3.F3tabControl.SelectedIndex = 2;
        }

        private void F2labelZ1_Click(object sender, EventArgs e)
        {
            this.form3.Opacity = 1.0;
            this.form3.Show();
            this.form3.Activate();
            this.form3.F3tabControl.SelectedIndex = 3;
        }

        private void 図面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.form3.Opacity = 1.0;
            this.form3.Show();
            this.form3.Activate();
            this.form3.F3tabControl.SelectedIndex = 4;
        }

        private void 灰ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.灰ToolStripMenuItem.Checked = true;
            this.白ToolStripMenuItem.Checked = false;
            this.黒ToolStripMenuItem.Checked = false;
            this.青ToolStripMenuItem.Checked = false;
            this.背景色ToolStripMenuItem.Text = "背景(灰)";
            this.F2labelX.BackColor = Color.DarkGray;
            this.F2labelY.BackColor = Color.DarkGray;
            this.F2labelZ1.BackColor = Color.DarkGray;
            this.F2labelZ5.BackColor = Color.DarkGray;
            this.F2labelOFFSET.BackColor = Color.DarkGray;
            this.F2labelMagentaXYZmax.BackColor = Color.DarkGray;
            this.F2labelMagentaXYZmin.BackColor = Color.DarkGray;
            Settings.Default.D_F2BackColor = 2;
            this.Graphic_OpenTK();
        }

        private void 白ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.白ToolStripMenuItem.Checked = true;
            this.黒ToolStripMenuItem.Checked = false;
            this.灰ToolStripMenuItem.Checked = false;
            this.青ToolStripMenuItem.Checked = false;
            this.背景色ToolStripMenuItem.Text = "背景(白)";
            this.F2labelX.BackColor = Color.White;
            this.F2labelY.BackColor = Color.White;
            this.F2labelZ1.BackColor = Color.White;
            this.F2labelZ5.BackColor = Color.White;
            this.F2labelOFFSET.BackColor = Color.White;
            this.F2labelMagentaXYZmax.BackColor = Color.White;
            this.F2labelMagentaXYZmin.BackColor = Color.White;
            Settings.Default.D_F2BackColor = 3;
            this.Graphic_OpenTK();
        }
    }
}
