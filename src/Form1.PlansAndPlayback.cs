/*
 * Handles the form's plan list, screen modes and playback controls for a layout of twelve device
 * grids. Each grid is an 8 by 1056 array of cells whose DAT point lists are shifted by a
 * per-device offset. Update_Block_bm_Mode2 paints every grid's points into Prj.Block_bm_all, while
 * UP_dateScreen_Show gathers one device's points into ScreenSampel. Rows in listBox2 line up with
 * device indices, so its SelectedIndex picks both the offset the numeric handlers edit and the
 * device shown in mode 2. Handlers set the shared Prj.Screen_Show, Prj.Frame, P_Indx and M_Indx,
 * then call Play and redraw the timeline. toolStripButton10_Click opens a Form_MIX dialog and, on
 * OK, records the new film in the first free MOV slot of the current program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.IO.Compression;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        //***************************************************************************** 
        void Update_Block_bm_Mode2()
        {
            // A zero width or height skips everything and leaves Prj.Block_bm_all as it was.
            if (Prj.Block_Loction_all.Width != 0 && Prj.Block_Loction_all.Height != 0)
            {
                // The bitmap takes Prj.Block_Loction_all's size when either side exceeds
                // pictureBox1, and pictureBox1's size otherwise. When only one side is larger, the
                // result can be smaller than the box on the other side: a 900x200 block with a
                // 600x400 box gives a 900x200 bitmap.
                if ((Prj.Block_Loction_all.Width > pictureBox1.Width) ||
                    (Prj.Block_Loction_all.Height > pictureBox1.Height))
                {
                    Prj.Block_bm_all = new Bitmap(Prj.Block_Loction_all.Width, Prj.Block_Loction_all.Height);
                }
                else
                {
                    Prj.Block_bm_all = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                }


                Graphics g = Graphics.FromImage(Prj.Block_bm_all);
                // Opaque black background for the points drawn below.
                g.FillRectangle(new SolidBrush(Color.FromArgb(255,0,0,0)), new Rectangle(0, 0, Prj.Block_bm_all.Width, Prj.Block_bm_all.Height));
                // Alpha used for every point. SetPixel stores the ARGB value as given, without
                // blending, so the point replaces the black instead of mixing with it. A point hit
                // by two devices looks the same as a point hit once.
                int color = 50;
                // Walks all 1056 by 8 cells and checks each of the twelve device grids at the same
                // cell. The device number only chooses which grid and which Offset_OLGO_device
                // entry are used.
                for (int i = 0; i < 1056; i++)
                {
                    for (int ii = 0; ii < 8; ii++)
                    {
                        // A cell with null DAT holds no points and is skipped.
                        if (OLGO_device0[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device0[ii, i].DAT.Length; od++)
                            {
                                // Each point lands at its stored position plus the device's
                                // offset, and the result must fall inside the bitmap because
                                // SetPixel throws outside it. Example: point (12, 30) with offset
                                // (100, 0) is set at (112, 30).
                                Prj.Block_bm_all.SetPixel(OLGO_device0[ii, i].DAT[od].X + Offset_OLGO_device[0].X,
                                    OLGO_device0[ii, i].DAT[od].Y + Offset_OLGO_device[0].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device1[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device1[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device1[ii, i].DAT[od].X + Offset_OLGO_device[1].X,
                                    OLGO_device1[ii, i].DAT[od].Y + Offset_OLGO_device[1].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device2[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device2[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device2[ii, i].DAT[od].X + Offset_OLGO_device[2].X,
                                    OLGO_device2[ii, i].DAT[od].Y + Offset_OLGO_device[2].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device3[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device3[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device3[ii, i].DAT[od].X + Offset_OLGO_device[3].X,
                                    OLGO_device3[ii, i].DAT[od].Y + Offset_OLGO_device[3].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device4[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device4[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device4[ii, i].DAT[od].X + Offset_OLGO_device[4].X,
                                OLGO_device4[ii, i].DAT[od].Y + Offset_OLGO_device[4].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device5[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device5[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device5[ii, i].DAT[od].X + Offset_OLGO_device[5].X,
                                OLGO_device5[ii, i].DAT[od].Y + Offset_OLGO_device[5].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device6[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device6[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device6[ii, i].DAT[od].X + Offset_OLGO_device[6].X,
                                OLGO_device6[ii, i].DAT[od].Y + Offset_OLGO_device[6].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device7[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device7[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device7[ii, i].DAT[od].X + Offset_OLGO_device[7].X,
                                OLGO_device7[ii, i].DAT[od].Y + Offset_OLGO_device[7].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device8[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device8[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device8[ii, i].DAT[od].X + Offset_OLGO_device[8].X,
                                OLGO_device8[ii, i].DAT[od].Y + Offset_OLGO_device[8].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device9[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device9[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device9[ii, i].DAT[od].X + Offset_OLGO_device[9].X,
                                OLGO_device9[ii, i].DAT[od].Y + Offset_OLGO_device[9].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }

                        // Devices 10 and 11 follow the same pattern with their own grids and
                        // offsets.
                        if (OLGO_device10[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device10[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device10[ii, i].DAT[od].X + Offset_OLGO_device[10].X,
                                OLGO_device10[ii, i].DAT[od].Y + Offset_OLGO_device[10].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                        if (OLGO_device11[ii, i].DAT != null)
                        {
                            for (int od = 0; od < OLGO_device11[ii, i].DAT.Length; od++)
                            {
                                Prj.Block_bm_all.SetPixel(OLGO_device11[ii, i].DAT[od].X + Offset_OLGO_device[11].X,
                                OLGO_device11[ii, i].DAT[od].Y + Offset_OLGO_device[11].Y, Color.FromArgb(color, 255, 255, 255));
                            }
                        }
                    }

                }


            }
        }

        //********************************************************************
    
        private void numericX_MouseDown(object sender, MouseEventArgs e)
        {
            // Each of these four handlers passes its own control name as a string to
            // UPdate_CadrDisp on mouse down.
            UPdate_CadrDisp("numericX");
        }
        //******************************************************************** 
        private void numericY_MouseDown(object sender, MouseEventArgs e)
        {
            UPdate_CadrDisp("numericY");
        }
        //********************************************************************
        private void numericWidth_MouseDown(object sender, MouseEventArgs e)
        {
            UPdate_CadrDisp("numericWidth");
        }
        //********************************************************************
        private void numericHeight_MouseDown(object sender, MouseEventArgs e)
        {
            UPdate_CadrDisp("numericHeight");
        }

        //******************************************************************** 
        private void UP_ListBox2_device()
        {
            // The list is rebuilt from scratch with exactly twelve rows, so row i always stands
            // for slot i. The offset handlers and UP_dateScreen_Show index by
            // listBox2.SelectedIndex and depend on this.
            listBox2.Items.Clear();

            int count = 0;
            for (int i = 0; i < 12; i++)
            {
                // A slot at (10000, 10000) with size 1x1 counts as unused and gets a placeholder
                // row, and any other rectangle counts as a plan. This is the form's
                // Block_Loction_all array, not Prj.Block_Loction_all.
                if (Block_Loction_all[i].X == 10000 &&
                    Block_Loction_all[i].Width == 1 &&
                    Block_Loction_all[i].Y == 10000 &&
                    Block_Loction_all[i].Height == 1)
                {
                    listBox2.Items.Add("- - - -");
                }
                else
                {
                    count += 1;
                    // Labels are 1-based, so slot 0 shows as "plan 1".
                    listBox2.Items.Add("plan " + (i + 1).ToString());
                }
            }
            // With two or more plans, toolStripButton38 is hidden. Mode 1 is switched to mode 0
            // with a fresh mode 1 bitmap, and modes 0 and 2 are left alone.
            if (count > 1)
            {
                toolStripButton38.Visible = false;
                if (Prj.Screen_Show == 1)
                {
                    Update_Block_bm_Mode1("");
                    Prj.Screen_Show = 0;
                    Play(Prj.Frame);
                }
            }
            else
            {
                // With zero or one plan, the button is shown, and mode 1 is set and replayed
                // whatever the current mode is.
                toolStripButton38.Visible = true;
                Prj.Screen_Show = 1;
                Play(Prj.Frame);
            }
        }

        //********************************************************************
     
        private void UP_dateScreen_Show(int index)
        {
            int count = 0;
            // Working capacity is 10000 points, and the selected device's total must fit because
            // Array.Copy throws once count plus a cell's length passes the array length. Earlier
            // contents are overwritten from index 0 or cut off by the final resize.
            Array.Resize(ref ScreenSampel, 10000);
            // The outer loop is ix and the inner is iy, so points are appended for ix 0 across all
            // 1056 iy, then for ix 1, and so on.
            for (int ix = 0; ix < 8; ix++)
            {
                for (int iy = 0; iy < 1056; iy++)
                {
                    // Only indices 0 to 11 copy anything. Any other index, including -1 for no
                    // selection, leaves ScreenSampel empty.
                    if (index == 0)
                    {
                        if (OLGO_device0[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device0[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device0[ix, iy].DAT.Length);
                            // count is both the next write position and the running total.
                            // Example: cells with 5 and then 7 points fill entries 0 to 4 and 5 to
                            // 11, leaving count at 12.
                            count += OLGO_device0[ix, iy].DAT.Length;
                        }
                    }

                    if (index == 1)
                    {
                        if (OLGO_device1[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device1[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device1[ix, iy].DAT.Length);
                            count += OLGO_device1[ix, iy].DAT.Length;
                        }
                    }

                    if (index == 2)
                    {
                        if (OLGO_device2[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device2[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device2[ix, iy].DAT.Length);
                            count += OLGO_device2[ix, iy].DAT.Length;
                        }
                    }

                    if (index == 3)
                    {
                        if (OLGO_device3[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device3[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device3[ix, iy].DAT.Length);
                            count += OLGO_device3[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 4)
                    {
                        if (OLGO_device4[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device4[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device4[ix, iy].DAT.Length);
                            count += OLGO_device4[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 5)
                    {
                        if (OLGO_device5[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device5[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device5[ix, iy].DAT.Length);
                            count += OLGO_device5[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 6)
                    {
                        if (OLGO_device6[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device6[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device6[ix, iy].DAT.Length);
                            count += OLGO_device6[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 7)
                    {
                        if (OLGO_device7[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device7[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device7[ix, iy].DAT.Length);
                            count += OLGO_device7[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 8)
                    {
                        if (OLGO_device8[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device8[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device8[ix, iy].DAT.Length);
                            count += OLGO_device8[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 9)
                    {
                        if (OLGO_device9[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device9[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device9[ix, iy].DAT.Length);
                            count += OLGO_device9[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 10)
                    {
                        if (OLGO_device10[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device10[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device10[ix, iy].DAT.Length);
                            count += OLGO_device10[ix, iy].DAT.Length;
                        }
                    }
                    if (index == 11)
                    {
                        if (OLGO_device11[ix, iy].DAT != null)
                        {
                            Array.Copy(OLGO_device11[ix, iy].DAT, 0, ScreenSampel, count, OLGO_device11[ix, iy].DAT.Length);
                            count += OLGO_device11[ix, iy].DAT.Length;
                        }
                    }
                }
            }

            // Trims to the points actually copied. No points, or an index outside 0 to 11, give an
            // empty array.
            Array.Resize(ref ScreenSampel, count);
        }

        //********************************************************************
     
        private void numericUpDown1_MouseDown(object sender, MouseEventArgs e)
        {
            // Playback is stopped so the offset change and redraw are not overwritten by a timer
            // tick. With no device row selected there is no offset to change.
            timer1.Stop();
            if (listBox2.SelectedIndex < 0) { return; }
            // X and Y are both written from the two numeric controls, so a click on either one
            // commits the pair shown.
            Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
            Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;

            // Rebuilds the mode 1 bitmap with the new offset, then redraws the current frame.
            Update_Block_bm_Mode1("");

            Play(Prj.Frame);
        }

        private void numericUpDown2_MouseDown(object sender, MouseEventArgs e)
        {
            // Same steps as the handler above, except that playback is not stopped first.
            if (listBox2.SelectedIndex < 0) { return; }
            Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
            Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;

            Update_Block_bm_Mode1("");

            Play(Prj.Frame);

        }
        //******************************************************************** 

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            QP_About();
        }

        void QP_About()
        {
            // Playback is stopped and the play icon restored before the modal box opens, so the
            // button shows the stopped state.
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;

            string str_version = "EvreTor_N8.80" + Environment.NewLine;
            string str_company = "Sample Lighting Co" + Environment.NewLine;
            string str_copyright = "Copyright (C) 2025" + Environment.NewLine;
            string str_motto = "Whatever God wants." + Environment.NewLine + Environment.NewLine;
            string str_site = "www.vendor.example" + Environment.NewLine;
            // Shows a fixed block of text in a message box.
            MessageBox.Show(str_motto + str_version + str_company + str_copyright + str_site);
        }
        //********************************************************************
     
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Playback is stopped and the button icon reset, as in QP_About.
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;

            string DirSourceMov = Application.StartupPath + "\\DAT_A\\FILM\\0.qpf";
            // The dialog is offered only when this file exists under the startup folder. Otherwise
            // the else branch shows a message that includes Application.StartupPath.
            if (File.Exists(DirSourceMov))
            {
                int M_Indx_T = 0;
                int P_Indx_T = 0;


                // With no working folder set, the click does nothing further.
                if (Prj.Dir_Work != null)
                {
                    // A negative program index falls back to program 0, so the check below always
                    // passes.
                    if (P_Indx < 0)
                        P_Indx = 0;
                    if (P_Indx > -1)
                    {
                        // The program slot must be active and ScreenSampel must hold points, which
                        // UP_dateScreen_Show fills. Each failed check shows its own message.
                        if (Prj.Prog_Active[P_Indx] > 0)
                        {
                            if (ScreenSampel.Length > 0)
                            {
                                // The current selection is saved so that a cancelled dialog can
                                // restore it.
                                M_Indx_T = M_Indx;
                                P_Indx_T = P_Indx;
                                M_Indx = 0;



                                M_Indx = 0;
                                // Finds the first film slot whose Mode is null. If no slot is
                                // free, the loop ends with M_Indx equal to Fixa.
                                for (; M_Indx < Fixa; M_Indx++)
                                {
                                    if (MOV[P_Indx, M_Indx].Mode == null)
                                        break;
                                }

                                // Slot indices from 99 up are refused with a message, so indices 0
                                // to 98 allow at most 99 films per program.
                                if (M_Indx > 98)
                                {
                                    MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                    return;
                                }


                                Form_MIX form2 = new Form_MIX();
                                form2.dir_Work = Application.StartupPath + "\\WorkEffect\\";


                                int Realwidth = 0;
                                int RealHeight = 0;

                                int Minwidth = 100000;
                                int MinHeight = 100000;

                                //بیشترین ارتفاع و پهنای قاب را پیدا میکند


                       

                                for (int i = 0; i < 12; i++)
                                {
                                    // Builds the bounding box of all twelve slots after offsets.
                                    // The maximum uses Width plus offset X, and the minimum uses X
                                    // plus offset X; height works the same way. Example: one slot
                                    // at X 20, Width 300, offset X 10 gives maximum 310, minimum
                                    // 30 and width 280. Unused slots at 10000 lower the minimum
                                    // only when every slot is unused.
                                    if (Realwidth <= (Block_Loction_all[i].Width + Offset_OLGO_device[i].X))
                                        Realwidth = Block_Loction_all[i].Width + Offset_OLGO_device[i].X;
                                    if (RealHeight <= (Block_Loction_all[i].Height + Offset_OLGO_device[i].Y))
                                        RealHeight = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y;
                                    if (Minwidth > Block_Loction_all[i].X + Offset_OLGO_device[i].X)
                                        Minwidth = Block_Loction_all[i].X + Offset_OLGO_device[i].X;
                                    if (MinHeight > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y)
                                        MinHeight = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y;

                                }
                                // The dialog's canvas size is the span between those extremes.
                                form2.Prj.Width = Realwidth - Minwidth;
                                form2.Prj.Height = RealHeight - MinHeight;

                                // The dialog gets a zoom 10 above the current one and a 5 ms
                                // timer, and its display rectangle covers the whole canvas.
                                form2.Zoom = Prj.Zoom + 10;
                                form2.timer1.Interval = 5;
                                form2.CadrDisp = new Rectangle(0, 0, form2.Prj.Width, form2.Prj.Height);

                                // Packs day of month, hour, minute and second into one number: day
                                // 3 at 12:34:56 gives 3123456. The number names the output files,
                                // so two clicks in the same second, or at the same time on the
                                // same day of a later month, give the same name.
                                Prj.MoveIndex = DateTime.Now.Day * 1000000 +
                                    DateTime.Now.Hour * 10000 +
                                    DateTime.Now.Minute * 100 +
                                    DateTime.Now.Second;

                                // Output goes to a ProgN folder under Dir_Work, where N is the
                                // program index. The dialog is given the film path and the mix
                                // path.
                                string Dir_P_Indx = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                                form2.dir = Dir_P_Indx + "\\" + Prj.MoveIndex.ToString() + "_Effect.qpf";
                                form2.DIR_Mix = Dir_P_Indx + "\\" + Prj.MoveIndex.ToString() + "_Effect_mix.mix";

                                // Only an OK result records the film. Any other result restores
                                // the saved indices.
                                if (form2.ShowDialog() == DialogResult.OK)
                                {
                                    MOV[P_Indx, M_Indx].Device_Code = 0;//سرور دستگاه فیلم روی کدام دستگاه قرار گیرد

                                    // The film length is element 2 of what QPFilm_Info returns for
                                    // the dialog's file. It sets the table length, the real length
                                    // and the stop frame, with the start at 0.
                                    int L = QPFilm_Info(form2.dir)[2];
                                    MOV[P_Indx, M_Indx].lenth = L;//جدول

                                    MOV[P_Indx, M_Indx].strat = 0;
                                    MOV[P_Indx, M_Indx].stop = L;

                                    MOV[P_Indx, M_Indx].lenth_real = L;//واقعی

                                    // The display rectangle sits at the dialog's screen offset
                                    // shifted by device 0's offset and takes bm_screen's size. The
                                    // source rectangle covers bm_screen from its origin.
                                    MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(form2.Offset_bm_screen.X + Offset_OLGO_device[0].X,
                                                                                 form2.Offset_bm_screen.Y + Offset_OLGO_device[0].Y,
                                                                                 form2.bm_screen.Width,
                                                                                 form2.bm_screen.Height);

                                    MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, form2.bm_screen.Width,
                                        form2.bm_screen.Height);


                                    // A non-null Mode marks the slot as used, which is what the
                                    // free-slot search above tests.
                                    MOV[P_Indx, M_Indx].Mode = "M";
                                    MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_Effect";
                                    MOV[P_Indx, M_Indx].BaseDir = Dir_P_Indx;
                                    // Creates the ProgN folder if it is missing and leaves an
                                    // existing one as it is.
                                    Directory.CreateDirectory(Dir_P_Indx);
                                    // This path matches form2.dir, because Name is built from the
                                    // same MoveIndex.
                                    MOV[P_Indx, M_Indx].dir = Dir_P_Indx + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                                    MOV[P_Indx, M_Indx].DIR_Mix = form2.DIR_Mix;


                                    // Update_Start_Stop runs before Prj.FramMax is read, so
                                    // FramMax takes whatever stop value it leaves for the new
                                    // film.
                                    Update_Start_Stop(P_Indx);


                                    Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                                    Update_Rect(P_Indx, M_Indx);
                                    Update_Prog_FramMax();

                                    Update_PictureBox2("BackImage");

                                    // Moves the playhead to the new film's start and draws the
                                    // frame two past it.
                                    Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                    Play(Prj.Frame + 2);

                                    // The wifi film view is refreshed only while panel9 is
                                    // visible.
                                    if (panel9.Visible)
                                        Update_WifiFilm();
                                }
                                else
                                {
                                    M_Indx = M_Indx_T;
                                    P_Indx = P_Indx_T;
                                }
                                // ShowDialog does not dispose the form when it closes, so it is
                                // disposed here on both outcomes.
                                form2.Dispose();
                            }
                            else
                            {
                                MessageBox.Show("لطفا الگو را انتخاب کنید");
                            }
                        }
                        else
                        {
                            MessageBox.Show("لطفا برنامه را انتخاب کنید");
                        }
                    }
                }
            }
            else
            {
                // Message parts, with the startup folder appended last.
                string str_MessageBox1 = "لطفا فولدر";
                string str_MessageBox2 = " DAT_A ";
                string str_MessageBox3 = "را از روی دی وی دی در محل نصب نرم افزار کپی کنید";
                string str_MessageBox4 = Environment.NewLine + Environment.NewLine + "محل نصب نرم افزار :";
                string str_MessageBox5 = Environment.NewLine + Application.StartupPath;
                MessageBox.Show(str_MessageBox3 + str_MessageBox2 + str_MessageBox1 + str_MessageBox4 + str_MessageBox5);
            }
        }

        //********************************************************************  
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            // Enters mode 2 in three steps: every device's points are drawn into Prj.Block_bm_all,
            // the selected device's points go into ScreenSampel, and the frame is redrawn. With no
            // row selected, ScreenSampel ends up empty.
            Update_Block_bm_Mode2();
            Prj.Screen_Show = 2;
            UP_dateScreen_Show(listBox2.SelectedIndex);
            Play(Prj.Frame);
        }
        //********************************************************************  
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            // Returns to mode 0 with a rebuilt mode 1 bitmap.
            Update_Block_bm_Mode1("");
            Prj.Screen_Show = 0;
            Play(Prj.Frame);
        }
        //******************************************************************** 
       
        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            // The timer speed is reapplied from Prj.Speed on every click, before play or pause.
            Timer_SetSpeed(Prj.Speed);
            // Playback needs Prj.Block_bm_all, and without it only a message is shown.
            if (Prj.Block_bm_all != null)
            {

                if (timer1.Enabled)
                {
                    // Pausing lowers Frame by one, then Play draws Frame + 2. From Frame 100, the
                    // stored frame becomes 99 and frame 101 is drawn.
                    Prj.Frame += -1;
                    timer1.Stop();
                    toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
                    Play(Prj.Frame + 2);
                }
                else
                {
                    // The timer starts only when some program has a positive Prog_FramMax. The
                    // pause icon is set either way.
                    for (int m = 0; m < Fixa; m++)
                    {
                        if (Prj.Prog_FramMax[m] > 0)
                        {
                            timer1.Start();
                            break;
                        }
                    }

                    toolStripButton17.Image = EvreTor.Properties.Resources.Pause_icon;

                }
            }
            else
            {
                MessageBox.Show("لطفا الگو را انتخاب کنید" + Environment.NewLine + "(برای سیم کشی پیکسلها)");
            }
        }
        //******************************************************************** 
        private void toolStripButton19_Click(object sender, EventArgs e)
        {

            // Full stop and rewind: playback halts, the frame and Prog_Count go to 0, labels are
            // reset, and frame 0 is drawn.
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            Prj.Frame = 0;
            Prog_Count = 0;
            toolStripStatusLabel1.Text = "Sample Lighting Co";
            Timer_SetSpeed(Prj.Speed);

            toolStripLabel1.Text = 0.ToString();

            Play(Prj.Frame);

            // Both timeline layers are redrawn, the foreground first and then the background.
            Update_PictureBox2("");
            Update_PictureBox2("BackImage");


        }
        //******************************************************************** 
     
        private void toolStripComboBox1_DropDownClosed(object sender, EventArgs e)
        {
            // Width is reset to 100 after the list closes. SelectedIndex becomes the speed, so
            // with nothing selected -1 is stored and passed on.
            toolStripComboBox1.Width = 100;
            Prj.Speed = toolStripComboBox1.SelectedIndex;
            Timer_SetSpeed(Prj.Speed);

        }
        //******************************************************************** 
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The slider value becomes the frame directly.
            Prj.Frame = trackBar1.Value;

            Play(Prj.Frame);
            // The timeline is split into pages of pictureBox2.Width times (Zoom_TimeLine + 1)
            // frames, and the background is redrawn only when the page number changes. pagesave
            // holds the last page. Example: width 800 and Zoom_TimeLine 1 give 1600-frame pages,
            // so frame 1700 is on page 1.
            if (Prj.Frame / (pictureBox2.Width * (Prj.Zoom_TimeLine + 1)) != pagesave)
            {
                pagesave = Prj.Frame / (pictureBox2.Width * (Prj.Zoom_TimeLine + 1));
                Update_PictureBox2("BackImage");
            }
            // The foreground layer is redrawn on every scroll.
            Update_PictureBox2("");

        }
        //******************************************************************** 
        
        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            // Each program row on the timeline is 20 pixels high.
            int pectureBox2_h = 20;
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            // hScrollBar2's value is used below as a film index into MOV.
            int Select_slider = hScrollBar2.Value;
            if (checkBox1.Checked == false)
            {
                // The row under the click plus the vertical scroll gives the program index: e.Y 45
                // with scroll 3 gives 5. The film selection stays cleared until a hit is found.
                P_Indx = e.Y / pectureBox2_h + vScrollBar3.Value;
                M_Indx = -1;

                int Zoom = Prj.Zoom_TimeLine + 1;
                // Maps a click column to a frame. Integer division snaps the current frame down to
                // the start of its page, and each pixel spans Zoom frames. With Zoom 2, width 800
                // and Frame 2000: (2000 / 2) / 800 * 800 = 800, so a click at X 100 gives (100 +
                // 800) * 2 = 1800.
                int Playhead = (e.X + ((Prj.Frame / Zoom) / pictureBox2.Width * pictureBox2.Width)) * Zoom;


                // Shifts the playhead by the start frame of the film at slot hScrollBar2.Value in
                // that program.
                Playhead += MOV[P_Indx, Select_slider].strat;


                // The first film whose range holds the playhead, start inclusive and stop
                // exclusive, becomes selected, and the frame, slider and display follow. Nothing
                // is selected when the program's Prog_FramMax is 0.
                for (int M_Indx2 = 0; M_Indx2 < Fixa; M_Indx2++)
                {
                    if (Prj.Prog_FramMax[P_Indx] > 0)
                    {
                        if (Playhead >= MOV[P_Indx, M_Indx2].strat && Playhead < MOV[P_Indx, M_Indx2].stop)
                        {
                            M_Indx = M_Indx2;

                            Prj.Frame = Playhead;
                            trackBar1.Value = Prj.Frame;
                            Play(Prj.Frame);
                            break;
                        }
                    }
                }

                // With no film hit, an inactive program is deselected as well. An active program
                // stays selected with no film.
                if (M_Indx == -1)//اگر فیلمی نباشد
                {
                    if (Prj.Prog_Active[P_Indx] == 0)
                        P_Indx = -1;
                }
            }


            if (checkBox1.Checked)
            {
                // Grid mode has 33 boxes per row, each pictureBox2.Width / 33 wide and half as
                // high. Example: width 660 gives 20 by 10 boxes, so a click at (45, 25) is box 2 +
                // 2 × 33 = 68. P_Indx is not changed here and keeps its earlier value.
                int Box_Width = pictureBox2.Width / 33;
                M_Indx = e.X / Box_Width + (e.Y / (Box_Width / 2) * 33);

                if (P_Indx > -1 && M_Indx > -1)
                {
                    // Only slots holding a film with a positive real length can be selected. A
                    // click on an empty box, or on a box past the last slot, clears the selection.
                    if (M_Indx < Fixa && MOV[P_Indx, M_Indx].lenth_real > 0)
                    {
                        Prj.Frame = MOV[P_Indx, M_Indx].strat;
                        Play(Prj.Frame);
                        trackBar1.Value = Prj.Frame;


                    }
                    else
                        M_Indx = -1;
                }


            }

            // The selection rectangle is updated first, then the timeline background and
            // foreground are redrawn, in that order.
            Update_Rect(P_Indx, M_Indx);

            Update_PictureBox2("BackImage");
            Update_PictureBox2("");
        }

        private void pictureBox2_MouseEnter(object sender, EventArgs e)
        {
            // Gives pictureBox2 input focus when the mouse enters and records its name in
            // MouseOverControl.
            pictureBox2.Focus();
            MouseOverControl = "pictureBox2";
        }
        //******************************************************************** 
    }
}
