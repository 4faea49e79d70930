/*
 * Menu, scroll and label handlers for the main view window. The decimal-place menu items write
 * D_decimalPlaces, and F2DecimalPlaces turns that value into a single checked item and a caption,
 * then saves the settings. The vertical scroll bar is copied into form3, and clicking the extent
 * or offset labels brings form3 forward on a chosen tab. The background menu recolours the
 * coordinate labels, stores a numeric colour code and calls Graphic_OpenTK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using System.IO.Ports;
using Microsoft.Win32;//Registry
using System.Windows;
using System.Media;//SoundPlayer
using System.Runtime.InteropServices;//DllImport


namespace NCx2N
{
    public partial class Form2 : Form
    {
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_decimalPlaces = 2;
            // The handler does not save the settings itself; F2DecimalPlaces saves them after
            // updating the menu.
            F2DecimalPlaces();
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_decimalPlaces = 3;
            F2DecimalPlaces();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.D_decimalPlaces = 4;
            F2DecimalPlaces();
        }

        //小数点以下の桁数
        public void F2DecimalPlaces()
        {
            // Only one of the five items ends up checked. The caption shows one more digit than
            // the stored value, so 2 gives "0.000". Any value outside 0–3, such as 4 from
            // toolStripMenuItem8 or a negative number, falls through to the last branch.
            if (Properties.Settings.Default.D_decimalPlaces == 0)
            {
                toolStripMenuItem4.Checked = true;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.0";
            }

            else if (Properties.Settings.Default.D_decimalPlaces == 1)
            {
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = true;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.00";
            }

            else if (Properties.Settings.Default.D_decimalPlaces == 2)
            {
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = true;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.000";
            }

            else if (Properties.Settings.Default.D_decimalPlaces == 3)
            {
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = true;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.0000";
            }

            else
            {
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = true;
                桁ToolStripMenuItem.Text = "0.00000";
            }
            // Saving here persists both the value set by a click handler and any value passed in
            // by another caller of this method.
            Properties.Settings.Default.Save();
        }
        //キーイベント
        private void Form2_KeyDown(object sender, KeyEventArgs e)
        {

        }
        //スクロールイベント
        private void F2hScrollBarV_ValueChanged(object sender, EventArgs e)
        {
            // ScrollBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // form3's bar needs a range that covers every value this bar can reach.
            form3.F3hScrollBarV.Value = F2hScrollBarV.Value;
        }
        //キーアップ
        private void F2hScrollBarV_KeyUp(object sender, KeyEventArgs e)
        {
            // Saving happens on key release rather than on every ValueChanged, so one write
            // follows a run of key-driven scroll steps.
            Properties.Settings.Default.Save();
        }
        //表示場所(最後列)
        private void F2labelMagentaXYZmax_Click(object sender, EventArgs e)
        {
            // Opacity is set to 1 so form3 is fully opaque, then Show and Activate bring it to the
            // front before the tab is chosen. Tab 0 is used for this label.
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 0;
        }
        //オフセットの値
        private void F2labelOFFSET_Click(object sender, EventArgs e)
        {
            form3.Opacity = 1;
            form3.Show();
            form3.Activate();
            // The offset label opens form3 on tab index 2 by the same Show and Activate sequence.
            form3.F3tabControl.SelectedIndex = 2;
        }
        //描画色適用:灰
        private void 灰ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The four colour items act as a radio group: the chosen one is checked and the other
            // three are cleared.
            灰ToolStripMenuItem.Checked = true;
            白ToolStripMenuItem.Checked = false;
            黒ToolStripMenuItem.Checked = false;
            青ToolStripMenuItem.Checked = false;
            背景色ToolStripMenuItem.Text = "背景(灰)";
            F2labelX.BackColor = Color.DarkGray;
            F2labelY.BackColor = Color.DarkGray;
            F2labelZ.BackColor = Color.DarkGray;
            F2labelToolNum.BackColor = Color.DarkGray;
            F2labelOFFSET.BackColor = Color.DarkGray;

            F2labelMagentaXYZmax.BackColor = Color.DarkGray;
            F2labelMagentaXYZmin.BackColor = Color.DarkGray;
            labelCursorPositionX.BackColor = Color.DarkGray;
            labelCursorPositionY.BackColor = Color.DarkGray;
            labelCursorPositionZ.BackColor = Color.DarkGray;
            // Grey is stored as code 2. The code is set before Graphic_OpenTK runs, so that call
            // sees the new value if it reads it. Unlike F2DecimalPlaces, this handler does not
            // call Save.
            Properties.Settings.Default.D_F2BackColor = 2;
            Graphic_OpenTK();
        }

        //描画色適用:白
        private void 白ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            白ToolStripMenuItem.Checked = true;
            黒ToolStripMenuItem.Checked = false;
            灰ToolStripMenuItem.Checked = false;
            青ToolStripMenuItem.Checked = false;
            背景色ToolStripMenuItem.Text = "背景(白)";
            F2labelX.BackColor = Color.White;
            F2labelY.BackColor = Color.White;
            F2labelZ.BackColor = Color.White;
            F2labelToolNum.BackColor = Color.White;
            F2labelOFFSET.BackColor = Color.White;

            F2labelMagentaXYZmax.BackColor = Color.White;
            F2labelMagentaXYZmin.BackColor = Color.White;
            labelCursorPositionX.BackColor = Color.White;
            labelCursorPositionY.BackColor = Color.White;
            labelCursorPositionZ.BackColor = Color.White;
            // White is stored as code 3, set before Graphic_OpenTK is called, as in the grey
            // handler.
            Properties.Settings.Default.D_F2BackColor = 3;
            Graphic_OpenTK();
        }
    }
}
