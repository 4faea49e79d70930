/*
 * Event handlers for Form2's menus, labels, buttons and keys. The four background-colour handlers
 * each check one colour item, recolour seven labels, store an index from 0 to 3 in D_F2BackColor
 * and redraw through Graphic_OpenTK. The five decimal-place handlers store 0 to 4 in
 * D_decimalPlaces and pass to F2DecimalPlaces, which rebuilds the menu checks and caption from
 * that stored value and saves all settings. In this file, settings are written to disk only by
 * F2DecimalPlaces and the scroll bar's KeyUp, so a colour change is persisted at the next of those
 * calls. The label and menu clicks bring form3 to the front with a chosen tab selected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace NCx2N {
    public partial class Form2 : Form {

        //--------------------------------------
        // 黒表示
        //------------------------
        private void 黒ToolStripMenuItem_Click(object sender, EventArgs e) {
            // The four colour items act as one radio group maintained by hand, so every colour
            // handler clears the other three; adding a colour means editing all of them.
            黒ToolStripMenuItem.Checked = true;
            白ToolStripMenuItem.Checked = false;
            灰ToolStripMenuItem.Checked = false;
            青ToolStripMenuItem.Checked = false;

            // The parent menu caption names the current colour so it is visible without opening
            // the menu.
            背景色ToolStripMenuItem.Text = "背景(黒)";
            // These seven labels take the chosen colour, and each colour handler sets the same set
            // of labels.
            F2labelX.BackColor = System.Drawing.Color.Black;
            F2labelY.BackColor = System.Drawing.Color.Black;
            F2labelZp1.BackColor = System.Drawing.Color.Black;
            F2labelZp2.BackColor = System.Drawing.Color.Black;
            F2labelOFFSET.BackColor = System.Drawing.Color.Black;
            F2labelMagentaXYZmax.BackColor = System.Drawing.Color.Black;
            F2labelMagentaXYZmin.BackColor = System.Drawing.Color.Black;

            // Colour index mapping used by these handlers: black 0, blue 1, gray 2, white 3. The
            // value is not saved to disk here.
            Properties.Settings.Default.D_F2BackColor = 0;

            // The redraw comes after the index is stored, so the setting already holds the new
            // colour when drawing runs.
            Graphic_OpenTK();
        }


        //--------------------------------------
        // 青表示
        //------------------------
        private void 青ToolStripMenuItem_Click(object sender, EventArgs e) {
            青ToolStripMenuItem.Checked = true;
            黒ToolStripMenuItem.Checked = false;
            灰ToolStripMenuItem.Checked = false;
            白ToolStripMenuItem.Checked = false;

            背景色ToolStripMenuItem.Text = "背景(青)";
            F2labelX.BackColor = System.Drawing.Color.DarkBlue;
            F2labelY.BackColor = System.Drawing.Color.DarkBlue;
            F2labelZp1.BackColor = System.Drawing.Color.DarkBlue;
            F2labelZp2.BackColor = System.Drawing.Color.DarkBlue;
            F2labelOFFSET.BackColor = System.Drawing.Color.DarkBlue;
            F2labelMagentaXYZmax.BackColor = System.Drawing.Color.DarkBlue;
            F2labelMagentaXYZmin.BackColor = System.Drawing.Color.DarkBlue;

            // Blue is index 1.
            Properties.Settings.Default.D_F2BackColor = 1;

            Graphic_OpenTK();
        }


        //--------------------------------------
        // ０．０桁表示
        //------------------------
        private void toolStripMenuItem4_Click(object sender, EventArgs e) {
            // Menu items 4 to 8 map to 0 to 4 decimal places in order; each handler only stores
            // the number and lets F2DecimalPlaces update the menu.
            Properties.Settings.Default.D_decimalPlaces = 0;      // 小数点以下の桁数 = 0
            F2DecimalPlaces();
        }


        //--------------------------------------
        // ０．００桁表示 
        //------------------------
        private void toolStripMenuItem5_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_decimalPlaces = 1;      // 小数点以下の桁数 = 1
            F2DecimalPlaces();
        }


        //--------------------------------------
        // ０．０００桁表示
        //------------------------
        private void toolStripMenuItem6_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_decimalPlaces = 2;      // 小数点以下の桁数 = 2
            F2DecimalPlaces();
        }


        //--------------------------------------
        // ０．００００桁表示
        //------------------------
        private void toolStripMenuItem7_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_decimalPlaces = 3;      // 小数点以下の桁数 = 3
            F2DecimalPlaces();
        }


        //--------------------------------------
        // ０．０００００桁表示
        //------------------------
        private void toolStripMenuItem8_Click(object sender, EventArgs e) {
            Properties.Settings.Default.D_decimalPlaces = 4;      // 小数点以下の桁数 = 4
            F2DecimalPlaces();
        }


        //--------------------------------------
        // 小数点以下の桁数
        //------------------------
        public void F2DecimalPlaces() {
            // The menu state is derived from the stored setting, not from the clicked item, so any
            // caller gets a consistent menu. For example, a stored 2 checks toolStripMenuItem6 and
            // sets the caption to "0.000"; the caption always shows one more zero than the stored
            // count.
            if (Properties.Settings.Default.D_decimalPlaces == 0) {             //  小数点以下の桁数 = 0
                toolStripMenuItem4.Checked = true;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.0";
            }
            else if (Properties.Settings.Default.D_decimalPlaces == 1) {        //  小数点以下の桁数 = 1
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = true;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.00";
            }
            else if (Properties.Settings.Default.D_decimalPlaces == 2) {        //  小数点以下の桁数 = 2
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = true;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.000";
            }
            else if (Properties.Settings.Default.D_decimalPlaces == 3) {        //  小数点以下の桁数 = 3
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = true;
                toolStripMenuItem8.Checked = false;
                桁ToolStripMenuItem.Text = "0.0000";
            }
            else  {                                                             //  小数点以下の桁数 = 4
                toolStripMenuItem4.Checked = false;
                toolStripMenuItem5.Checked = false;
                toolStripMenuItem6.Checked = false;
                toolStripMenuItem7.Checked = false;
                toolStripMenuItem8.Checked = true;
                桁ToolStripMenuItem.Text = "0.00000";
            }

            // Saves every setting, including a background index stored earlier by a colour
            // handler.
            Properties.Settings.Default.Save();
        }


        //--------------------------------------
        // プレーバック　Click
        //------------------------
        private void F2PlayBackButton_Click(object sender, EventArgs e) {
            // Set before the timer is enabled so the playback run starts with iQuick at 1.
            iQuick = 1;
            
            bPlayBack = true;                   // play back = true
            // The start buttons are hidden and the stop label shown, so another run cannot be
            // started from these buttons while playback is active.
            F2PlayBackButton.Visible = false;
            F2PlayButton.Visible = false;
            F2QuickPlayButton.Visible = false;  //クイックプレー
            F2QQuickPlayButton.Visible = false; //高速クイック 
            F2StopLabel.Visible = true;
            // The timer is enabled last, after the flags and button visibility are in place, so
            // its first tick sees bPlayBack already true.
            F2timer.Enabled = true;
        }


        //--------------------------------------
        // Save Settings
        //------------------------
        private void F2hScrollBarV_KeyUp(object sender, KeyEventArgs e) {
            // Settings are saved when the key is released rather than on every value change.
            Properties.Settings.Default.Save();
        }


        //--------------------------------------
        // Link Scroll Bar
        //------------------------
        private void F2hScrollBarV_ValueChanged(object sender, EventArgs e) {
            // A ScrollBar's Value setter throws ArgumentOutOfRangeException outside its Minimum to
            // Maximum range, so F3hScrollBarV must allow every value F2hScrollBarV can take.
            this.form3.F3hScrollBarV.Value = F2hScrollBarV.Value;    // Link to Form3.F3hScrollBarV
        }


        //--------------------------------------
        // Ctrl-Key Down
        //------------------------
        private void Form2_KeyDown(object sender, KeyEventArgs e) {
            // Each flag is only set on key down; this handler never clears it.
            if (e.Shift) ShfitButton = true;           // Sift Key
            if (e.Control) ContrlButton = true;        // Ctrl Key
            if (e.Alt) AltButton = true;               // Alt Key
        }


        //--------------------------------------
        // 色設定ラベル クリック
        //------------------------
        private void F2labelMagentaXYZmax_Click(object sender, EventArgs e) {
            // Opacity is forced to full in case form3 was left partly transparent; Show and then
            // Activate bring it visibly to the front before the tab is chosen.
            form3.Opacity = 1.00;
            form3.Show();
            form3.Activate();
            // Tab indices used in this file: 0 colour settings, 2 offset, 3 work origin, 4 drawing
            // CAD.
            form3.F3tabControl.SelectedIndex = 0; // タブ '色設定' 
        }


        //--------------------------------------
        // オフセット ラベル クリック
        //------------------------
        private void F2labelOFFSET_Click(object sender, EventArgs e) { 
            // Same open sequence as the colour label, but on the offset tab.
            form3.Opacity = 1.00;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 2; // タブ 'オフセット'
        }


        //--------------------------------------
        // ワーク原点 ラベル クリック
        //------------------------
        private void F2labelZp1_Click(object sender, EventArgs e) {
            // Opens form3 on the work-origin tab.
            form3.Opacity = 1.00;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 3; // タブ 'ワーク原点'
        }


        //--------------------------------------
        // 図面CAD ラベル クリック
        //------------------------
        private void 図面ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Opens form3 on the drawing CAD tab, reached from the menu rather than a label.
            form3.Opacity = 1.00;
            form3.Show();
            form3.Activate();
            form3.F3tabControl.SelectedIndex = 4; // タブ '図面CAD'
        }
        
    
        //--------------------------------------
        // 灰表示
        //------------------------
        private void 灰ToolStripMenuItem_Click(object sender, EventArgs e) {
            // Gray joins the same hand-kept radio group, so the other three colour items are
            // cleared.
            灰ToolStripMenuItem.Checked = true;
            白ToolStripMenuItem.Checked = false;
            黒ToolStripMenuItem.Checked = false;
            青ToolStripMenuItem.Checked = false;

            // Caption shows gray as the current background.
            背景色ToolStripMenuItem.Text = "背景(灰)";
            // DarkGray is used for the labels rather than Gray.
            F2labelX.BackColor = System.Drawing.Color.DarkGray;
            F2labelY.BackColor = System.Drawing.Color.DarkGray;
            F2labelZp1.BackColor = System.Drawing.Color.DarkGray;
            F2labelZp2.BackColor = System.Drawing.Color.DarkGray;
            F2labelOFFSET.BackColor = System.Drawing.Color.DarkGray;
            F2labelMagentaXYZmax.BackColor = System.Drawing.Color.DarkGray;
            F2labelMagentaXYZmin.BackColor = System.Drawing.Color.DarkGray;

            // Gray is index 2.
            Properties.Settings.Default.D_F2BackColor = 2;

            // Redraw after storing the index, as in the other colour handlers.
            Graphic_OpenTK();
        }


        //--------------------------------------
        // 白表示
        //------------------------
        private void 白ToolStripMenuItem_Click(object sender, EventArgs e) {
            // White is checked and the other three colour items are cleared.
            白ToolStripMenuItem.Checked = true;
            黒ToolStripMenuItem.Checked = false;
            灰ToolStripMenuItem.Checked = false;
            青ToolStripMenuItem.Checked = false;

            背景色ToolStripMenuItem.Text = "背景(白)";
            // Labels take White, matching the chosen background.
            F2labelX.BackColor = System.Drawing.Color.White;
            F2labelY.BackColor = System.Drawing.Color.White;
            F2labelZp1.BackColor = System.Drawing.Color.White;
            F2labelZp2.BackColor = System.Drawing.Color.White;
            F2labelOFFSET.BackColor = System.Drawing.Color.White;
            F2labelMagentaXYZmax.BackColor = System.Drawing.Color.White;
            F2labelMagentaXYZmin.BackColor = System.Drawing.Color.White;

            // White is index 3, the highest colour index used here.
            Properties.Settings.Default.D_F2BackColor = 3;

            // Redraw so the new colour shows; the index is persisted only at the next save.
            Graphic_OpenTK();
        }
    }
}
