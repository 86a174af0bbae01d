/*
 * Backs a set of toolbar, button, list and scroll-bar handlers of the main form, plus helpers that
 * manage the MOV grid of clip slots, indexed by program and slot. The handlers export a thumbnail
 * sheet of program 0's clips, show or hide the editing panel, and nudge either a movie's position
 * (tab 0) or a template device's offset (tab 1) by the step in numericUpDown3. Other handlers
 * resize every clip to the template block and build a hand-made effect film from the template's
 * points through Form_MakeFilm_Hand. The helpers compact slots, number and check remote indexes,
 * and switch the interface language. Everything shares Form1 state (MOV, Prj, P_Indx, M_Indx,
 * Offset_OLGO_device, Block_Loction_all), and most handlers finish by calling Play or
 * Update_PictureBox2 to redraw.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Net.Sockets;
namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Exports a JPG contact sheet holding the middle frame of each clip in program 0. The
        /// first pass counts the clips, and that count sets both the suggested file name and the
        /// sheet height. The second pass draws the clips. Clips are counted only when
        /// Prj.Prog_Active[0] is positive. Otherwise k_fil stays 0 and a single black row is saved.
        /// </summary>
        private void toolStripButton36_Click(object sender, EventArgs e)
        {
            // Update_Prog_FramMax runs before the test, and nothing is exported unless Prj.FramMax
            // is positive afterwards.
            Update_Prog_FramMax();
            if (Prj.FramMax > 0)
            {
                int k_fil = 0;
                int k_X = 0;
                if (Prj.Prog_Active[0] > 0)
                {
                    for (int m = 0; m < Fixa; ++m)
                    {
                        // A slot whose dir is null or empty holds no clip and is skipped. Every
                        // other slot counts, whether or not its file exists.
                        if (MOV[0, m].dir == "" || MOV[0, m].dir == null)
                        { 
                        
                        }
                        else { k_fil++; }
                    }
                }
                SaveFileDialog sFD = new SaveFileDialog();
                sFD.Filter = "jpg Files (*.jpg)|*.jpg;";
                // The clip count is appended to the default name, so 5 clips suggest
                // "LorbeLia_Android_Image5".
                sFD.FileName = "LorbeLia_Android_Image" + k_fil;
                sFD.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                
                if (sFD.ShowDialog() == DialogResult.OK)
                {
                    
                    // The sheet has 4 thumbnails per row in 64 x 32 cells, so the height is the
                    // number of rows rounded up, times 32. For 9 clips that is 9 / 4 * 32 = 64,
                    // and the remainder 1 adds another row, giving 96 (three rows). No clips give
                    // one empty row.
                    k_X = k_fil/4*32;
                    // The k_fil == 0 case keeps the bitmap height above zero, because new
                    // Bitmap(256, 0) would throw.
                    if ((k_fil % 4) > 0 || k_fil == 0){ k_X = k_X+32; }
                    Bitmap bm_s = new Bitmap(256, k_X);
                    Graphics Anvas = Graphics.FromImage(bm_s);
                   
                    // Starts from a black background, so the one-pixel borders around each cell
                    // and any unused cells stay black.
                    Anvas.FillRectangle(Brushes.Black, new Rectangle(0, 0, bm_s.Width, bm_s.Height));
                    // k_fil is reused as a running cell index. Only slots with a clip advance it,
                    // so gaps in MOV leave no holes in the grid. The same emptiness test as the
                    // first pass keeps the drawn cells within the rows that were allocated.
                    k_fil = 0;
                    if (Prj.Prog_Active[0] > 0)
                    {
                        for (int m = 0; m < Fixa; ++m)
                        {
                            if (MOV[0, m].dir == "" || MOV[0, m].dir == null)
                            { 
                            
                            }
                            else
                            {
                                // The thumbnail is taken from frame lenth_real / 2, so a 200-frame
                                // clip uses frame 100. The using block disposes each image right
                                // after it is drawn.
                                using (Image thumb = QPFilm_Read(MOV[0, m].dir, MOV[0, m].lenth_real / 2))
                                {
                                    // Cell n sits in column n % 4 and row n / 4, inset by 1 pixel
                                    // and drawn 62 x 30. For the sixth clip (n = 5) that is column
                                    // 1, row 1, at (65, 33).
                                    Anvas.DrawImage(thumb, new Rectangle(k_fil % 4 * 64 + 1, k_fil / 4 * 32 + 1, 62, 30));
                                }
                                k_fil++;
                            }
                        }
                    }
                    // The file is written only after every thumbnail is drawn. The Graphics and
                    // the Bitmap are disposed only after that.
                    bm_s.Save(sFD.FileName);
                    Anvas.Dispose();
                    bm_s.Dispose();
                    MessageBox.Show("save ok");
                
                }
                
            
            }

        }
        /// <summary>
        /// Toggles panel6 together with the nine program and film editing tool items, so they
        /// always share one visibility state. It then calls Play with frame 0.
        /// </summary>
        private void toolStripButton33_Click(object sender, EventArgs e)
        {
            if (panel6.Visible == true)
            {
                panel6.Visible = false;

                toolStripButton2.Visible = false;
                toolStripSeparator5.Visible = false;
                toolStripButton3.Visible = false;
                toolStripButton11.Visible = false;
                toolStripButton12.Visible = false;
                toolStripButton18.Visible = false;
                toolStripButton20.Visible = false;
                toolStripButton21.Visible = false;
                toolStripSeparator1.Visible = false;
            }
            else
            {
                panel6.Visible = true;

                toolStripButton2.Visible = true;
                toolStripSeparator5.Visible = true;
                toolStripButton3.Visible = true;
                toolStripButton11.Visible = true;
                toolStripButton12.Visible = true;
                toolStripButton18.Visible = true;
                toolStripButton20.Visible = true;
                toolStripButton21.Visible = true;
                toolStripSeparator1.Visible = true;
            }
            Play(0);

        }
        /// <summary>
        /// Loads the selected template device into the tab-1 editors. timer1 is stopped first, so
        /// playback cannot change the display while the values are copied. The label values treat a
        /// Block_Loction_all entry's Width and Height as right and bottom edges, so X = 10 with
        /// Width = 74 shows 64.
        /// </summary>
        private void listBox2_MouseClick(object sender, MouseEventArgs e)
        {
            timer1.Stop();
            // A click on an empty area of the list leaves SelectedIndex at -1. Returning here
            // keeps that -1 out of the array indexes below.
            if (listBox2.SelectedIndex < 0) { return; }
            numericUpDown1.Value = Offset_OLGO_device[listBox2.SelectedIndex].X;
            numericUpDown2.Value = Offset_OLGO_device[listBox2.SelectedIndex].Y;

            label24.Text = (Block_Loction_all[listBox2.SelectedIndex].Width - Block_Loction_all[listBox2.SelectedIndex].X).ToString();
            label25.Text = (Block_Loction_all[listBox2.SelectedIndex].Height - Block_Loction_all[listBox2.SelectedIndex].Y).ToString();
            // The block bitmap is rebuilt before the selected device is shown and the current
            // frame is replayed, so both steps use the new offsets.
            Update_Block_bm_Mode1("");
            UP_dateScreen_Show(listBox2.SelectedIndex);
            Play(Prj.Frame);
        }
        /// <summary>
        /// Moves up by the step in numericUpDown3, clamping at 0. On tab 0 it lowers the movie's
        /// numericY. On tab 1 it lowers the selected device's Y offset. With Y = 3 and a step of 5,
        /// the result is 0 rather than -2.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (numericY.Value > 0)
                {
                    // The clamp is needed because the numeric editor may reject a negative value.
                    if ((numericY.Value - numericUpDown3.Value) >= 0) { numericY.Value = numericY.Value - numericUpDown3.Value; }
                    else { numericY.Value = 0; }

                }
                // UPdate_CadrDisp is called even when Y was already 0 and nothing changed.
                UPdate_CadrDisp("numericY");
            }
            if (tabControl1.SelectedIndex == 1 && listBox2.SelectedIndex > -1)
            {
                if (numericUpDown2.Value > 0)
                {
                    if ((numericUpDown2.Value - numericUpDown3.Value) >= 0) { numericUpDown2.Value = numericUpDown2.Value - numericUpDown3.Value; }
                    else { numericUpDown2.Value = 0; }
                    // Both X and Y are written back from the editors, so Offset_OLGO_device always
                    // matches what the two boxes show.
                    Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                    Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                    label24.Text = (Block_Loction_all[listBox2.SelectedIndex].Width - Block_Loction_all[listBox2.SelectedIndex].X).ToString();
                    label25.Text = (Block_Loction_all[listBox2.SelectedIndex].Height - Block_Loction_all[listBox2.SelectedIndex].Y).ToString();
                    Update_Block_bm_Mode1("");
                }
                // On tab 1 the frame is replayed even when no move happened. The tab-0 path
                // replays nothing here.
                Play(Prj.Frame);

            }
        }

        /// <summary>
        /// Moves right by the step. Tab 0 raises the movie's numericX. Tab 1 raises the selected
        /// device's X offset and copies both editor values into Offset_OLGO_device. Unlike the
        /// decreasing buttons there is no clamp, and Play runs in every case.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                numericX.Value = numericX.Value + numericUpDown3.Value;
                UPdate_CadrDisp("numericX");
            }
            if (tabControl1.SelectedIndex == 1 && listBox2.SelectedIndex > -1)
            {
                numericUpDown1.Value = numericUpDown1.Value + numericUpDown3.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                label24.Text = (Block_Loction_all[listBox2.SelectedIndex].Width - Block_Loction_all[listBox2.SelectedIndex].X).ToString();
                label25.Text = (Block_Loction_all[listBox2.SelectedIndex].Height - Block_Loction_all[listBox2.SelectedIndex].Y).ToString();
                Update_Block_bm_Mode1("");
                Update_Block_bm_Mode1("");
            }
            Play(Prj.Frame);
        }
        /// <summary>
        /// Moves down by the step, the mirror of button8 for Y. On tab 0 it passes "numericY" to
        /// UPdate_CadrDisp. On tab 1 it updates the selected device's Y offset, and the frame is
        /// always replayed.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                numericY.Value = numericY.Value + numericUpDown3.Value;
                UPdate_CadrDisp("numericY");
            }
            if (tabControl1.SelectedIndex == 1 && listBox2.SelectedIndex > -1)
            {
                numericUpDown2.Value = numericUpDown2.Value + numericUpDown3.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                label24.Text = (Block_Loction_all[listBox2.SelectedIndex].Width - Block_Loction_all[listBox2.SelectedIndex].X).ToString();
                label25.Text = (Block_Loction_all[listBox2.SelectedIndex].Height - Block_Loction_all[listBox2.SelectedIndex].Y).ToString();
                Update_Block_bm_Mode1("");
                Update_Block_bm_Mode1("");

            }
            Play(Prj.Frame);
        }

        /// <summary>
        /// Moves left by the step, clamping X at 0 like button6 does for Y. On tab 1 the offsets
        /// are written and the frame replayed only when X was above 0. Tab 0 never replays.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                if (numericX.Value > 0)
                {
                    if ((numericX.Value - numericUpDown3.Value) >= 0) { numericX.Value = numericX.Value - numericUpDown3.Value; }
                    else { numericX.Value = 0; }
                }
                UPdate_CadrDisp("numericX");
            }
            if (tabControl1.SelectedIndex == 1 && listBox2.SelectedIndex > -1)
            {
                if (numericUpDown1.Value > 0)
                {
                    if ((numericUpDown1.Value - numericUpDown3.Value) >= 0) { numericUpDown1.Value = numericUpDown1.Value - numericUpDown3.Value; }
                    else { numericUpDown1.Value = 0; }
                    Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                    Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                    label24.Text = (Block_Loction_all[listBox2.SelectedIndex].Width - Block_Loction_all[listBox2.SelectedIndex].X).ToString();
                    label25.Text = (Block_Loction_all[listBox2.SelectedIndex].Height - Block_Loction_all[listBox2.SelectedIndex].Y).ToString();
                    Update_Block_bm_Mode1("");
                    Play(Prj.Frame);
                }
            }
        }
        /// <summary>
        /// Stops playback, then asks in Persian whether every film should take the template's size.
        /// On Yes, each slot of program P_Indx with a positive lenth_real gets a display rectangle
        /// at the template block's origin. Its size is computed as right minus X and bottom minus
        /// Y.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            if (Prj.FramMax > 0)
            {
                DialogResult dr = MessageBox.Show("سایز تمام فیلمها با الگو برابر شود؟", "", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // The toolbar icon is set back to Play because timer1 was stopped above.
                    toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
                    int X_temp = 0, Y_temp = 0;
                    // Scans a fixed 100 slots. Slots with lenth_real of 0 or less are left as they
                    // are.
                    for (int m = 0; m < 100; m++)
                    {
                        if (MOV[P_Indx, m].lenth_real > 0)
                        {
                            X_temp = Prj.Block_Loction_all.Width - Prj.Block_Loction_all.X;
                            Y_temp = Prj.Block_Loction_all.Height - Prj.Block_Loction_all.Y;
                            MOV[P_Indx, m].CadrDisp.Width = X_temp;
                            MOV[P_Indx, m].CadrDisp.Height = Y_temp;
                            MOV[P_Indx, m].CadrDisp.X = Prj.Block_Loction_all.X;
                            MOV[P_Indx, m].CadrDisp.Y = Prj.Block_Loction_all.Y;
                            // Update_Rect, both PictureBox2 passes and Play run once for each
                            // resized clip, not once after the loop.
                            Update_Rect(P_Indx, m);
                            Update_PictureBox2("BackImage");
                            Update_PictureBox2("");
                            Play(Prj.Frame);
                        }
                    }
                }
                else if (dr == DialogResult.No)
                {
                }
            }
        }

        /// <summary>
        /// Shows the scroll value in label27, then redraws PictureBox2. The "BackImage" pass runs
        /// before the plain pass, in the same order used elsewhere in this file.
        /// </summary>
        private void hScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            label27.Text = hScrollBar2.Value.ToString();
            Update_PictureBox2("BackImage");
            Update_PictureBox2("");
        }

        /// <summary>
        /// Creates a hand-drawn effect film in the first free slot of the current program. Three
        /// conditions must hold in turn: a work directory is set, the program is active, and
        /// ScreenSampel is not empty. If a program or template check fails, a Persian message is
        /// shown. The template's points are gathered into MKF_Hand.DAT and passed to
        /// Form_MakeFilm_Hand. If that dialog returns OK, the slot is filled from the film it
        /// wrote. Otherwise MOV_Delete(1) is called and the view is reset to frame 0.
        /// </summary>
        private void toolStripButton40_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if ((Prj.Dir_Work) != null)
            {
                // A negative P_Indx is treated as program 0, so the Prog_Active lookup never gets
                // a negative index.
                if (P_Indx < 0) { P_Indx = 0; }
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    if (ScreenSampel.Length > 0)
                    {
                        // The scratch folder Work\FMFH under the startup path is emptied of files
                        // and subfolders before each run.
                        string Dir_FilmMake = Application.StartupPath + "\\Work\\FMFH\\";

                        DirectoryInfo dax = new DirectoryInfo(Dir_FilmMake);
                        foreach (FileInfo filex in dax.GetFiles())
                        {
                            filex.Delete();
                        }
                        foreach (DirectoryInfo subDirectory in dax.GetDirectories())
                        {
                            subDirectory.Delete(true);
                        }


                        M_Indx = 0;
                        // After the loop, M_Indx is the first slot whose Mode is null, or Fixa if
                        // every slot has a Mode. A slot counts as used only once Mode is set,
                        // which happens on OK below.
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            if (MOV[P_Indx, M_Indx].Mode == null) { break; }

                        }
                        // Slot 99 and above are refused, so at most 99 films (slots 0 to 98) can
                        // be made this way.
                        if (M_Indx > 98)
                        { MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید"); return; }
                       
                        
                        Form_MakeFilm_Hand MKF_Hand = new Form_MakeFilm_Hand();
                        // The index is built from the current time as day, hour, minute and
                        // second. For example, day 3 at 10:20:30 gives 3102030. It names both the
                        // film file and, on OK, MOV[...].Name.
                        Prj.MoveIndex = (DateTime.Now.Day * 1000000) + (DateTime.Now.Hour * 10000) + (DateTime.Now.Minute * 100) + (DateTime.Now.Second); ;
                        string New_Dir = Prj.Dir_Work + "\\Prog" + P_Indx;
                        MOV[P_Indx, M_Indx].dir = New_Dir + "\\" + Prj.MoveIndex + "_Film.qpf";
                        // The film's size is the template block's width and height, taken as right
                        // minus X and bottom minus Y.
                        MKF_Hand.Prj.Width = Prj.Block_Loction_all.Width - Prj.Block_Loction_all.X;
                        MKF_Hand.Prj.Height = Prj.Block_Loction_all.Height - Prj.Block_Loction_all.Y;
                        MKF_Hand.MAX_Frame = 0;
                        MKF_Hand.CadrDisp = new Rectangle(0, 0, MOV[P_Indx, M_Indx].CadrDisp.Width, MOV[P_Indx, M_Indx].CadrDisp.Height);
                        MKF_Hand.dir = MOV[P_Indx, M_Indx].dir;
                        // There is room for every cell of the twelve 8 x 10000 device grids
                        // (960,000 entries). So kp cannot run past the end even if every cell has
                        // data.
                        MKF_Hand.DAT = new Rectangle[10000 * 8 * 12];
                        int kp = 0;
                        // Each device grid is walked with mx outer and kx inner. Only the first
                        // point of each non-null cell is taken, shifted by that device's entry in
                        // Offset_OLGO_device. Devices are appended in order 0 to 11.
                        for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device0[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device0[kx, mx].DAT[0].X + Offset_OLGO_device[0].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device0[kx, mx].DAT[0].Y + Offset_OLGO_device[0].Y;
                                    kp++;
                                }
                            }
                        }
                        
                        for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device1[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device1[kx, mx].DAT[0].X + Offset_OLGO_device[1].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device1[kx, mx].DAT[0].Y + Offset_OLGO_device[1].Y;
                                    kp++;
                                }
                            }
                        }
                        for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device2[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device2[kx, mx].DAT[0].X + Offset_OLGO_device[2].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device2[kx, mx].DAT[0].Y + Offset_OLGO_device[2].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device3[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device3[kx, mx].DAT[0].X + Offset_OLGO_device[3].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device3[kx, mx].DAT[0].Y + Offset_OLGO_device[3].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device4[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device4[kx, mx].DAT[0].X + Offset_OLGO_device[4].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device4[kx, mx].DAT[0].Y + Offset_OLGO_device[4].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device5[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device5[kx, mx].DAT[0].X + Offset_OLGO_device[5].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device5[kx, mx].DAT[0].Y + Offset_OLGO_device[5].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device6[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device6[kx, mx].DAT[0].X + Offset_OLGO_device[6].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device6[kx, mx].DAT[0].Y + Offset_OLGO_device[6].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device7[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device7[kx, mx].DAT[0].X + Offset_OLGO_device[7].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device7[kx, mx].DAT[0].Y + Offset_OLGO_device[7].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device8[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device8[kx, mx].DAT[0].X + Offset_OLGO_device[8].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device8[kx, mx].DAT[0].Y + Offset_OLGO_device[8].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device9[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device9[kx, mx].DAT[0].X + Offset_OLGO_device[9].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device9[kx, mx].DAT[0].Y + Offset_OLGO_device[9].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device10[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device10[kx, mx].DAT[0].X + Offset_OLGO_device[10].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device10[kx, mx].DAT[0].Y + Offset_OLGO_device[10].Y;
                                    kp++;
                                }
                            }
                        }
                          for (int mx = 0; mx < 10000; mx++)
                        {
                            for (int kx = 0; kx < 8; kx++)
                            {
                                if (OLGO_device11[kx, mx].DAT != null)
                                {
                                    MKF_Hand.DAT[kp].X = OLGO_device11[kx, mx].DAT[0].X + Offset_OLGO_device[11].X;
                                    MKF_Hand.DAT[kp].Y = OLGO_device11[kx, mx].DAT[0].Y + Offset_OLGO_device[11].Y;
                                    kp++;
                                }
                            }
                        }
                        // Trims DAT to the kp points actually collected, so the form sees no
                        // trailing empty rectangles.
                        Array.Resize(ref MKF_Hand.DAT, kp);
                        if (MKF_Hand.ShowDialog() == DialogResult.OK)
                        {

                            // Element 2 of QPFilm_Info's result is used as the film's frame count.
                            // It sets lenth, lenth_real and stop, and strat starts at 0.
                            int lenth = QPFilm_Info(MKF_Hand.dir)[2];
                            MOV[P_Indx, M_Indx].lenth = lenth;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = lenth;
                            MOV[P_Indx, M_Indx].lenth_real = lenth;
                            // The clip is placed at the template's origin with the size the form
                            // ended with. Its source rectangle covers the whole film from (0, 0).
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(Prj.Block_Loction_all.X, Prj.Block_Loction_all.Y, MKF_Hand.Prj.Width, MKF_Hand.Prj.Height);

                            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, MKF_Hand.Prj.Width, MKF_Hand.Prj.Height);
                            // Setting Mode to "H" marks the slot as used, so the next free-slot
                            // search skips it.
                            MOV[P_Indx, M_Indx].Mode = "H";
                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex + "_Film";
                            MOV[P_Indx, M_Indx].BaseDir = New_Dir;
                            System.IO.Directory.CreateDirectory(New_Dir);
                            // The final path is the one handed to the form, so it names the file
                            // the form wrote.
                            MOV[P_Indx, M_Indx].dir = New_Dir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                            Update_Start_Stop(P_Indx);
                            // Prj.FramMax is set to this clip's stop, and Update_Prog_FramMax then
                            // runs.
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            // Playback is positioned two frames after the clip's start.
                            Play(Prj.Frame + 2);
                            // The WiFi film view is refreshed only while panel9 is visible.
                            if (panel9.Visible == true) Update_WifiFilm();
                        }
                        else
                        {
                            // On cancel, MOV_Delete is called with 1, the frame and trackBar1 are
                            // reset to 0, and the program's start and stop frames and its frame
                            // maximum are recomputed.
                            if (P_Indx > -1 && M_Indx > -1)
                            {
                                MOV_Delete(1);

                                
                                Prj.Frame = 0;
                                trackBar1.Value = Prj.Frame;
                                Update_Start_Stop(P_Indx);
                                Update_Prog_FramMax();
                                Update_PictureBox2("BackImage");

                            }

                        }
                        // The form is disposed on both paths, after its dir and size have been
                        // read.
                        MKF_Hand.Dispose();

                    }
                    else
                    { MessageBox.Show("لطفا الگو را انتخاب کنید"); }
                }
                else
                { MessageBox.Show("لطفا برنامه را انتخاب کنید"); }
            }
        }

        /// <summary>
        /// Returns the first slot from strat_m through 98 that holds a usable clip, or -1 if there
        /// is none. Usable means dir is neither null nor empty, the file exists and lenth_real is
        /// at least 1.
        /// </summary>
        public int Update_Film_get_next(int p, int strat_m)
        {
            int k = -1;
            for (int m = strat_m; m < 99; m++)
            {
               
                // The single | evaluates every test. File.Exists returns false for null or empty
                // paths, so a null dir still reads as unusable without throwing.
                if (MOV[p, m].dir == null | MOV[p, m].dir == "" | !System.IO.File.Exists(MOV[p, m].dir) | MOV[p, m].lenth_real < 1)
                { 
                    
                }
                else  { k = m; 
                return k; }
                
            }
            return k;

        }

        /// <summary>
        /// Resets slot (p, m) to an empty state, with null strings, zero numbers and zero
        /// rectangles. Remoot is not touched, so the slot keeps its remote number. The reset Mode
        /// of null lets the slot be found again as free by toolStripButton40_Click.
        /// </summary>
        public void Update_Film_clean(int p, int m)
        {
            MOV[p, m].B_CadrSelect = 0;
            MOV[p, m].B_Gam_A = 0;
            MOV[p, m].B_Gam_B = 0;
            MOV[p, m].B_Gam_C = 0;
            MOV[p, m].B_Gam_D = 0;
            MOV[p, m].B_Repeat_B = 0;
            MOV[p, m].B_SelectedIndex = 0;
            MOV[p, m].BaseDir = null;
            MOV[p, m].CadrDisp = new Rectangle(0, 0, 0, 0);
            MOV[p, m].CadrSource = new Rectangle(0, 0, 0, 0);
            MOV[p, m].dir = null;
            MOV[p, m].DIR_MakeFilm = null;
            MOV[p, m].DIR_Mix = null;
            MOV[p, m].DIR_text = null;
            MOV[p, m].lenth = 0;
            MOV[p, m].lenth_real = 0;
            MOV[p, m].Mode = null;
            MOV[p, m].Name = null;
            MOV[p, m].Offset_text = new Point(0, 0);
            MOV[p, m].SlowSpeed = 0;
            MOV[p, m].stop = 0;
            MOV[p, m].strat = 0;
            MOV[p, m].strat_offset = 0;
            MOV[p, m].T_Text = null;

        }
        /// <summary>
        /// Copies every field that Update_Film_clean resets from slot mm into slot m. Remoot is not
        /// copied, so remote numbers stay with slot positions, not with the clips.
        /// </summary>
        public void Update_Film_Replaice(int p, int m, int mm)
        {
            MOV[p, m].B_CadrSelect = MOV[p, mm].B_CadrSelect;
            MOV[p, m].B_Gam_A = MOV[p, mm].B_Gam_A;
            MOV[p, m].B_Gam_B = MOV[p, mm].B_Gam_B;
            MOV[p, m].B_Gam_C = MOV[p, mm].B_Gam_C;
            MOV[p, m].B_Gam_D = MOV[p, mm].B_Gam_D;
            MOV[p, m].B_Repeat_B = MOV[p, mm].B_Repeat_B;
            MOV[p, m].B_SelectedIndex = MOV[p, mm].B_SelectedIndex;
            MOV[p, m].BaseDir = MOV[p, mm].BaseDir;
            MOV[p, m].CadrDisp = MOV[p, mm].CadrDisp;
            MOV[p, m].CadrSource = MOV[p, mm].CadrSource;
            MOV[p, m].dir = MOV[p, mm].dir;
            MOV[p, m].DIR_MakeFilm = MOV[p, mm].DIR_MakeFilm;
            MOV[p, m].DIR_Mix = MOV[p, mm].DIR_Mix;
            MOV[p, m].DIR_text = MOV[p, mm].DIR_text;
            MOV[p, m].lenth = MOV[p, mm].lenth;
            MOV[p, m].lenth_real = MOV[p, mm].lenth_real;
            MOV[p, m].Mode = MOV[p, mm].Mode;
            MOV[p, m].Name = MOV[p, mm].Name;
            MOV[p, m].Offset_text = MOV[p, mm].Offset_text;
            MOV[p, m].SlowSpeed = MOV[p, mm].SlowSpeed;
            MOV[p, m].stop = MOV[p, mm].stop;
            MOV[p, m].strat = MOV[p, mm].strat;
            MOV[p, m].strat_offset = MOV[p, mm].strat_offset;
            MOV[p, m].T_Text = MOV[p, mm].T_Text;
        }
        /// <summary>
        /// Numbers program 0's slots 1 to 100 in order (slot m gets m + 1). This happens only when
        /// slot 0's Remoot is 50 or 0. Any other value leaves existing numbers as they are.
        /// </summary>
        public void Update_Film_Remoot()
        {
            if (MOV[0, 0].Remoot == 50 || MOV[0, 0].Remoot == 0)
            {
                for (int m = 0; m < 100; m++)
                {
                    MOV[0, m].Remoot = m + 1;
                }
            }
        }
        /// <summary>
        /// Compacts each program so usable clips fill the lowest slots in their original order.
        /// Each unusable slot pulls in the next usable clip after it and clears the clip's old
        /// slot. If none is left, the slot is cleared. With slots [A, empty, B], m = 1 takes B from
        /// slot 2, leaving [A, B, empty]. The method returns the string it starts with.
        /// </summary>
        public string Update_Film_Sort()
        {
            string str_out = "error";
            for (int p = 0; p < Fixa; p++)
            {
                for (int m = 0; m < Fixa; m++)
                {
                    if (MOV[p, m].dir == null | MOV[p, m].dir == "" | !System.IO.File.Exists(MOV[p, m].dir) | MOV[p, m].lenth_real < 1)
                    {
                        // Slot m is unusable here, so Update_Film_get_next can never return m
                        // itself. Any hit is therefore above 0, and rp > 0 works as a found test.
                        int rp = Update_Film_get_next(p, m);
                        if (rp > 0)
                        {
                            Update_Film_Replaice(p, m, rp);
                            Update_Film_clean(p, rp);

                        }
                        else Update_Film_clean(p, m);
                    }

                }
            }
            return str_out;
        }
        /// <summary>
        /// Sets Prj.Screen_Show to 1 and redraws the current frame. UPDate_Language gives this
        /// button the tooltip "Pixel Show".
        /// </summary>
        private void toolStripButton38_Click(object sender, EventArgs e)
        {
            Prj.Screen_Show = 1;
            Play(Prj.Frame);

        }

        /// <summary>
        /// Only in program 0 does this take the current slot's Remoot from numericUpDown4 and
        /// redraw both PictureBox2 layers.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {

            if (P_Indx == 0)
            {
                MOV[P_Indx, M_Indx].Remoot = (int)numericUpDown4.Value;
                Update_PictureBox2("BackImage");
                Update_PictureBox2("");
            }
        }        
        /// <summary>
        /// Returns 0 when program 0's remote numbers are consistent and 123 otherwise. Slot 0 must
        /// hold a clip. Each filled slot m + 1 must carry the same Remoot as slot m or one more.
        /// For example, 1, 2, 2, 3 passes, while 1, 3 or 2, 1 gives 123.
        /// </summary>
        private int Update_Remmoote_Check()
        {
            int m_out = 0;
            int k = 0;
            for (int m = 0; m < 99; m++)
            {
               
                // An empty slot m + 1 is skipped, but slot m is compared even when it is empty, so
                // a gap followed by a clip is still checked against the empty slot's number.
                if (MOV[0, m + 1].dir == "" || MOV[0, m + 1].dir == null) { }
                else
                {
                    k = MOV[0, m + 1].Remoot - MOV[0, m].Remoot;
                    if (k >= 0 && k < 2) { }
                    else
                    { m_out = 123; break; }

                }
            }
            if (MOV[0, 0].dir == "" || MOV[0, 0].dir == null) { m_out = 123; }
            return m_out;
        }
        /// <summary>
        /// Applies Persian (Language 0) or English (Language 1) text to menus, tool items, tabs,
        /// labels and tooltips. Both language menu checks are cleared first, so exactly one is
        /// checked for 0 or 1. For any other value neither is checked and the texts are left as
        /// they were.
        /// </summary>
        private void UPDate_Language()
        {
            toolStripMenuItem3.Checked = false;
            toolStripMenuItem4.Checked = false;
            if (Prj.Language == 0)
            {
                toolStripMenuItem3.Checked = true;
                projectToolStripMenuItem.Text = "پروژه";
                configToolStripMenuItem.Text = "تنظیمات";
                fileOUTToolStripMenuItem.Text = "ذخیره در فلش";
                toolStripMenuItem1.Text = "زبان فارسی";
                toolStripButton1.Text = "الگو";
                toolStripButton14.Text = "فیلم برداری از مانیتور";
                toolStripButton4.Text = "فیلمهای آماده";
                toolStripButton24.Text = "QP فیلم";
                toolStripButton5.Text = "ویدئو";
                toolStripButton6.Text = "GIF";
                toolStripButton13.Text = "SWF";
                toolStripButton7.Text = "عکس";
                toolStripButton8.Text = "کادر";
                toolStripButton23.Text = "متن";
                toolStripButton22.Text = "افکت اتوماتیک";
                toolStripButton40.Text = "افکت دستی";
                toolStripButton26.Text = "فیلم خالی";
                toolStripButton25.Text = "WIFI عکس";
                toolStripButton9.Text = "EvreTor درباره";
                label29.Text = "تنظیمات فیلم والگو";
                tabPage1.Text = "فیلم";
                tabPage2.Text = "الگو";
                label2.Text = "عرض";
                label6.Text = "ارتفاع";
                label9.Text = "فریم شروع";
                label10.Text = "فریم پایان";
                label13.Text = "طول فریم";
                label12.Text = "شماره فیلم";
                label28.Text = "تنظیم سایز";
                label30.Text = "فیلم با الگو";
                button5.Text = "تک فیلم";
                button10.Text = "همه فیلمها";
                label27.Text = "تنظیم مکان ";
                label31.Text = "فیلم یا الگو";
                toolStripButton35.ToolTipText = "کوچک نمایی";
                toolStripButton34.ToolTipText = "بزرگ نمایی";
                toolStripButton19.ToolTipText = "توقف";
                toolStripButton17.ToolTipText = "اجرا";
                toolStripButton15.ToolTipText = "نمایش خروجی";
                toolStripButton16.ToolTipText = "نمایش الگو";
                toolStripButton38.ToolTipText = "نمایش پیکسلی";
                toolStripButton21.Text = "کپی";
                toolStripButton20.Text = "برش";
                toolStripButton18.Text = "ویرایش";
                toolStripButton21.ToolTipText = "کپی فیلم";
                toolStripButton20.ToolTipText = " فیلم برش";
                toolStripButton18.ToolTipText = "ویرایش فیلم";
                toolStripButton12.ToolTipText = "جابجایی فیلم به راست";
                toolStripButton11.ToolTipText = "جابجایی فیلم به چپ";
                toolStripButton3.ToolTipText = "حذف فیلم یا برنامه";
                toolStripButton2.Text = "برنامه";
                toolStripButton33.ToolTipText = "مخفی کردن پنل";

            }
            if (Prj.Language == 1)
            {
                toolStripMenuItem4.Checked = true;
                projectToolStripMenuItem.Text = "Project";
                configToolStripMenuItem.Text = "Setting";
                fileOUTToolStripMenuItem.Text = "Save on USB flash";
                toolStripMenuItem1.Text = "Language";
                toolStripButton1.Text = "Plan";
                toolStripButton14.Text = "Capture";
                toolStripButton4.Text = "Ready movies";
                toolStripButton24.Text = "QP Film";
                toolStripButton5.Text = "Video";
                toolStripButton6.Text = "GIF";
                toolStripButton13.Text = "SWF";
                toolStripButton7.Text = "Picture";
                toolStripButton8.Text = "Frame";
                toolStripButton23.Text = "Text";
                toolStripButton22.Text = "AutoEffect";
                toolStripButton40.Text = "ManualEffect";
                toolStripButton26.Text = "EmptyMovie";
                toolStripButton25.Text = "WifiPic";
                toolStripButton9.Text = "AboutEvreTor";
                label29.Text = "Video,Plan Settings";
                tabPage1.Text = "Movie";
                tabPage2.Text = "Plan";
                label2.Text = "Width";
                label6.Text = "Height";
                label9.Text = "Start Frame";
                label10.Text = "Stop Frame";
                label13.Text = "Frame length";
                label12.Text = "Movie number";
                label28.Text = "Adjust_size";
                label30.Text = "Movie With Plan";
                button5.Text = "Single Movie";
                button10.Text = "All Movies";
                label27.Text = "Set Position";
                label31.Text = "Movie Or Plan";
                toolStripButton35.ToolTipText = "Zoom Out";
                toolStripButton34.ToolTipText = "Zoom IN";
                toolStripButton19.ToolTipText = "STOP";
                toolStripButton17.ToolTipText = "PLAY";
                toolStripButton15.ToolTipText = "Normal Show";
                toolStripButton16.ToolTipText = "Template Show";
                toolStripButton38.ToolTipText = "Pixel Show ";
                toolStripButton21.Text = "Copy";
                toolStripButton20.Text = "Cut";
                toolStripButton18.Text = "Edit";
                toolStripButton21.ToolTipText = "Copy";
                toolStripButton20.ToolTipText = "Cut";
                toolStripButton18.ToolTipText = "Edit";
                toolStripButton12.ToolTipText = "Move the movie to the right";
                toolStripButton11.ToolTipText = "Move the movie to the left";
                toolStripButton3.ToolTipText = "Delete Movie or Program";
                toolStripButton2.Text = "Prog";
                toolStripButton33.ToolTipText = "Hide Panel";

            }
            // After the texts are set, Update_Speed runs and PictureBox2's background is redrawn
            // for every language value.
            Update_Speed();
            Update_PictureBox2("BackImage");
        }

        /// <summary>
        /// Selects Persian: stores 0 in Prj.Language, calls Config_SET, then reapplies all
        /// interface text.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Prj.Language = 0;
            Config_SET();
            UPDate_Language();
        }

    }
}
