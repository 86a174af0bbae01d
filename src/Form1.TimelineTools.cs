/*
 * Handles the timeline toolbar and panels: creating and deleting programs, adding films to a
 * program, moving and editing them, copying, importing, exporting, trimming, and the theme
 * checkbox. Everything works on shared form state: P_Indx picks the program (a row in the
 * timeline) and M_Indx the film slot within it, or -1 for none. MOV[program, slot] holds each
 * film, and a slot whose Mode is null is empty. Most handlers first stop timer1 and show the play
 * icon again. They then change MOV or Prj and refresh by calling Update_Start_Stop, Update_Rect,
 * Update_Prog_FramMax and Update_PictureBox2, plus Update_WifiFilm when panel9 is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Adds a new program, but only when a work directory is open and no active program still
        /// has a FramMax of zero, so an empty program must be filled before another is made. The
        /// new program takes the first inactive index and becomes the selection.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Playback is halted and the button goes back to its play image before anything
            // changes, so the timer cannot draw a frame while the slots are being altered.
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            // Clearing the film selection leaves only the program selected once the new row
            // exists.
            M_Indx = -1;
            if (Prj.Dir_Work != null)
            {
                try
                {
                    // B works as a flag: 1 means an active program with no frames was found, and
                    // that blocks the add.
                    int A = 0;
                    int B = 0;
                    for (A = 0; A < Fixa; A++)
                    {
                        if (Prj.Prog_Active[A] == 1)
                        {
                            if (Prj.Prog_FramMax[A] == 0)
                            {
                                B = 1;
                                break;
                            }
                        }
                    }
                    if (B == 0)
                    {
                        // Stops at the first program whose Prog_Active is 0, and A then holds that
                        // index. For example, if programs 0 and 1 are active and 2 is not, A
                        // becomes 2.
                        for (A = 0; A < Fixa; A++)
                        {
                            if (Prj.Prog_Active[A] == 0)
                            {
                                break;
                            }
                        }
                        Prj.Prog_Active[A] = 1;
                        P_Indx = A;
                        // Each program keeps its films in a folder named Prog followed by its
                        // index under Dir_Work, such as Prog2, and the film handlers below build
                        // the same path.
                        string Dir = Prj.Dir_Work + "\\Prog" + A.ToString();
                        Directory.CreateDirectory(Dir);
                        // The scroll range grows with the index of the new program, so for program
                        // 2 the maximum becomes 11.
                        vScrollBar3.Maximum = P_Indx + 9;
                        Update_PictureBox2("BackImage");
                    }
                    else
                    {
                        MessageBox.Show("لطفا در برنامه خالی فیلم قرار دهید");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Deletes either the selected film or, when no film is selected, the whole selected
        /// program.
        /// </summary>
        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            // With a film selected, MOV_Delete removes it. The playhead and trackBar1 then go back
            // to frame 0, and the program's start/stop and frame maximum are recomputed.
            if (P_Indx > -1 && M_Indx > -1)
            {
                MOV_Delete(0);
                Prj.Frame = 0;
                trackBar1.Value = Prj.Frame;
                Update_Start_Stop(P_Indx);
                Update_Prog_FramMax();
                Update_PictureBox2("BackImage");
            }
            else
            {
                // Program 0 is refused and the user gets a warning. Any other P_Indx is handed to
                // PROG_DEL.
                if (P_Indx != 0)
                {
                    PROG_DEL(P_Indx);
                    Update_Start_Stop(P_Indx);
                    Update_Prog_FramMax();
                    Update_PictureBox2("BackImage");
                }
                else
                {
                    MessageBox.Show("برنامه 0 را نمی توانید حذف کنید");
                }
            }
            // This refresh runs after either branch, including the warning case.
            if (panel9.Visible)
            {
                Update_WifiFilm();
            }
        }

        /// <summary>
        /// Moves the selected film up through MOV_UP and then recomputes the program's timing and
        /// redraws. Nothing happens unless both a program and a film are selected.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (P_Indx >= 0 && M_Indx > -1)
            {
                MOV_UP();
                Update_Start_Stop(P_Indx);
                Update_Prog_FramMax();
                Update_PictureBox2("BackImage");
                if (panel9.Visible)
                {
                    Update_WifiFilm();
                }
            }
        }

        /// <summary>
        /// Same as the move-up handler but calls MOV_DOWN. It needs the same selection and
        /// refreshes in the same order.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (P_Indx >= 0 && M_Indx > -1)
            {
                MOV_DOWN();
                Update_Start_Stop(P_Indx);
                Update_Prog_FramMax();
                Update_PictureBox2("BackImage");
                if (panel9.Visible)
                {
                    Update_WifiFilm();
                }
            }
        }

        /// <summary>
        /// Opens the film editor for the selected film. On a result of 0 it recomputes timing and
        /// the film rectangle and moves the playhead to the film's start.
        /// </summary>
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            // Holds the film's display rectangle from before the edit.
            Rectangle REC_TEMP = new Rectangle(0, 0, 0, 0);

            if (P_Indx >= 0 && M_Indx >= 0)
            {
                REC_TEMP.X = MOV[P_Indx, M_Indx].CadrDisp.X;
                REC_TEMP.Y = MOV[P_Indx, M_Indx].CadrDisp.Y;
                REC_TEMP.Width = MOV[P_Indx, M_Indx].CadrDisp.Width;
                REC_TEMP.Height = MOV[P_Indx, M_Indx].CadrDisp.Height;

                // The handler treats a return value of 0 from MOV_EDIT as the case that needs a
                // refresh. Any other value skips the refresh block.
                int KK = MOV_EDIT();

                if (KK == 0)
                {
                    Update_Start_Stop(P_Indx);
                    Update_Rect(P_Indx, M_Indx);
                    Update_Prog_FramMax();
                    // Moving the playhead to the film's start shows the edited film straight away.
                    // For a film with strat 120, the trackbar goes to 120.
                    Prj.Frame = MOV[P_Indx, M_Indx].strat;
                    trackBar1.Value = Prj.Frame;
                    Update_PictureBox2("");
                    Update_PictureBox2("BackImage");
                    UPdate_FitMove_OLGHO();
                }

                // The rectangle saved before the edit is written back whether or not MOV_EDIT
                // returned 0, so CadrDisp after this handler is the same as before it.
                MOV[P_Indx, M_Indx].CadrDisp.X = REC_TEMP.X;
                MOV[P_Indx, M_Indx].CadrDisp.Y = REC_TEMP.Y;
                MOV[P_Indx, M_Indx].CadrDisp.Width = REC_TEMP.Width;
                MOV[P_Indx, M_Indx].CadrDisp.Height = REC_TEMP.Height;

                // Redraws the current frame with the rectangle that was just written back.
                Play(Prj.Frame);
            }
            else
            {
                MessageBox.Show("لطفا یک فیلم انتخاب کنید");
            }

        }

        /// <summary>
        /// Picks a program from a click on the timeline's row strip, where each row is 20 pixels
        /// high.
        /// </summary>
        private void pictureBox4_MouseClick(object sender, MouseEventArgs e)
        {
            // Row index is the click height divided by 20 plus the scroll offset. For example, e.Y
            // 45 with vScrollBar3 at 3 gives 2 + 3 = 5.
            P_Indx = e.Y / 20 + vScrollBar3.Value;
            // A click here always clears the film selection, so only a program can be selected
            // this way.
            M_Indx = -1;
            P_Indx = e.Y / 20 + vScrollBar3.Value;
            M_Indx = -1;
            // Clicking an inactive row falls back to program 0 when that one is active. Otherwise
            // the selection stays at -1.
            if (Prj.Prog_Active[P_Indx] == 0)
            {
                P_Indx = -1;
            }
            if (P_Indx == -1)
            {
                if (Prj.Prog_Active[0] == 1)
                {
                    P_Indx = 0;
                }
            }
            Update_PictureBox2("BackImage");
        }

        /// <summary>
        /// Scrolling only redraws, and the new offset takes effect through vScrollBar3.Value at the
        /// next click and draw.
        /// </summary>
        private void vScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {
            Update_PictureBox2("BackImage");
        }

        private void numericX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 13 is the Enter key, so the value is applied only when Enter is
            // pressed. The control's name tells UPdate_CadrDisp which field changed.
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                UPdate_CadrDisp("numericX");
            }
        }

        private void numericY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                UPdate_CadrDisp("numericY");
            }
        }

        private void numericWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                UPdate_CadrDisp("numericWidth");
            }
        }

        private void numericHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                UPdate_CadrDisp("numericHeight");
            }
        }

        /// <summary>
        /// On Enter, writes both numeric boxes into the offset of the device selected in listBox2,
        /// rebuilds the block bitmap, and replays the current frame.
        /// </summary>
        private void numericUpDown1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                timer1.Stop();
                // X and Y are both taken from the two boxes, so pressing Enter in either box
                // applies both values.
                Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                Update_Block_bm_Mode1("");
                Play(Prj.Frame);
            }
        }

        /// <summary>
        /// Same as the handler for numericUpDown1 except that it does not stop timer1 first.
        /// </summary>
        private void numericUpDown2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Convert.ToInt32(e.KeyChar) == 13)
            {
                Offset_OLGO_device[listBox2.SelectedIndex].X = (int)numericUpDown1.Value;
                Offset_OLGO_device[listBox2.SelectedIndex].Y = (int)numericUpDown2.Value;
                Update_Block_bm_Mode1("");
                Play(Prj.Frame);
            }
        }

        /// <summary>
        /// Copies the selected film into a program the user picks in Form_Copy. The source is
        /// recorded in P_Indx_C and M_Indx_C before the dialog opens.
        /// </summary>
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int A = 0;

            Form_Copy FC = new Form_Copy();
            P_Indx_C = P_Indx;
            M_Indx_C = M_Indx;
            if (P_Indx_C > -1 && M_Indx_C > -1)
            {
                int I = 0;
                int J = 0;
                // Fills Form_Copy.Prog with the indices of active programs packed at the front,
                // with -1 after them. For example, if programs 0, 2 and 5 are active, Prog holds
                // 0, 2, 5 and then -1 for the rest.
                for (J = 0; J < Fixa; J++)
                {
                    FC.Prog[J] = -1;
                    if (Prj.Prog_Active[J] == 1)
                    {
                        FC.Prog[I] = J;
                        I++;
                    }
                }
                if (I > 0)
                {
                    if (FC.ShowDialog() == DialogResult.OK)
                    {
                        // K is the program chosen in the dialog, and the free-slot search runs on
                        // that program.
                        int K = FC.prog_Select;
                        // This looks for the first free film slot in the target program, and a
                        // copy is refused only when that slot is 100 or higher.
                        for (A = 0; A < Fixa; A++)
                        {
                            if (MOV[K, A].Mode == null)
                            {
                                break;
                            }
                        }
                        if (A < 100)
                        {
                            // The target becomes the current program before MOV_PASTE is called,
                            // while the source stays in P_Indx_C and M_Indx_C. After the paste,
                            // playback restarts from frame 0.
                            P_Indx = FC.prog_Select;
                            MOV_PASTE();
                            Update_Start_Stop(P_Indx);
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Update_WifiFilm();
                            Play(0);
                        }
                        else
                        {
                            MessageBox.Show("فیلمها بیش ازحد مجاز میباشد");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("هیچ برنامه ایی برای کپی کردن وجود ندارد");
                }
            }
            else
            {
                MessageBox.Show("لطفا یک فیلم انتخاب کنید");
            }
            // The copy form is disposed on every path, including when it was never shown.
            FC.Dispose();
        }

        /// <summary>
        /// Hovering the timeline strip moves keyboard focus to pictureBox2 and records pictureBox4
        /// in MouseOverControl.
        /// </summary>
        private void pictureBox4_MouseEnter(object sender, EventArgs e)
        {
            pictureBox2.Focus();
            MouseOverControl = "pictureBox4";
        }

        /// <summary>
        /// Creates a new film with Form_MakeFilm and stores it in the first free slot of the
        /// selected program. On cancel, the previous selection comes back.
        /// </summary>
        private void toolStripButton22_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int C = 0;
            int I = 0;
            if (Prj.Dir_Work != null)
            {
                // With no program selected, program 0 is used, but the add still goes ahead only
                // if that program is active.
                if (P_Indx < 0)
                {
                    P_Indx = 0;
                }
                if ((P_Indx > -1) && (Prj.Prog_Active[P_Indx] > 0))
                {
                    // A pattern must already be loaded into ScreenSampel. Otherwise the user is
                    // warned and nothing is created.
                    if (ScreenSampel.Length > 0)
                    {
                        // Saves the current film and program so that cancelling the dialog can
                        // restore them.
                        C = M_Indx;
                        I = P_Indx;

                        M_Indx = 0;
                        // M_Indx becomes the first empty slot, or Fixa when every slot is taken.
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            if (MOV[P_Indx, M_Indx].Mode == null)
                            {
                                break;
                            }
                        }

                        // Slots run from 0 to 98, so when the first free slot is 99 or higher, the
                        // handler warns and returns before any dialog opens.
                        if (M_Indx > 98)
                        {
                            MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                            return;
                        }

                        // Work files for the dialog are kept in the WorkEffect folder under the
                        // application's startup path.
                        Form_MakeFilm FMF = new Form_MakeFilm();
                        FMF.dir_Work = System.Windows.Forms.Application.StartupPath + "\\WorkEffect\\";
                        // ابعاد مورد نظر برای هر برنامه را بدست می آورد
                        int P_Width = 0;
                        int P_height = 0;
                        int LocationX = 100000;
                        int LocationY = 100000;
                        // Scans all 12 blocks with their device offsets. P_Width is the largest
                        // Width plus X offset and LocationX is the smallest X plus X offset, and
                        // the same is done for the heights. For example, blocks (X 10, W 100,
                        // offset 0) and (X 0, W 80, offset 5) give P_Width 100, LocationX 5, and a
                        // dialog width of 95.
                        for (int II = 0; II < 12; II++)
                        {
                            if (P_Width < (Block_Loction_all[II].Width + Offset_OLGO_device[II].X))
                            {
                                P_Width = (Block_Loction_all[II].Width + Offset_OLGO_device[II].X);
                            }
                            if (P_height < (Block_Loction_all[II].Height + Offset_OLGO_device[II].Y))
                            {
                                P_height = (Block_Loction_all[II].Height + Offset_OLGO_device[II].Y);
                            }
                            if (LocationX > Block_Loction_all[II].X + Offset_OLGO_device[II].X)
                            {
                                LocationX = Block_Loction_all[II].X + Offset_OLGO_device[II].X;
                            }
                            if (LocationY > Block_Loction_all[II].Y + Offset_OLGO_device[II].Y)
                            {
                                LocationY = Block_Loction_all[II].Y + Offset_OLGO_device[II].Y;
                            }
                        }
                        // The dialog's canvas is the span from the leftmost and topmost block
                        // corner to the largest extent found above.
                        FMF.Prj.Width = P_Width - LocationX;
                        FMF.Prj.Height = P_height - LocationY;
                        // The display rectangle given to the dialog uses the main project's Width
                        // and Height, not the size just computed.
                        FMF.CadrDisp = new Rectangle(0, 0, Prj.Width, Prj.Height);
                        string Dir = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                        // MoveIndex packs the time into one number with second resolution. For
                        // example, day 3, 09:30:05 gives 3000000 + 90000 + 3000 + 5 = 3093005.
                        Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
                        // The dialog writes the .qpf and the .mix file into the program's folder
                        // under names built from MoveIndex.
                        FMF.dir_ = Dir + "\\" + Prj.MoveIndex.ToString() + "_MakeFilm.qpf";
                        FMF.DIR_MakeFilm = Dir + "\\" + Prj.MoveIndex.ToString() + "_MakeFilm_mix.mix";

                        // C_reg stays 0 here. It is both the value shown by UP_dateScreen_Show and
                        // the Device_Code stored on the film.
                        int C_reg = 0;

                        Form_All FA = new Form_All();
                        FA.mode = 0;

                        UP_dateScreen_Show(C_reg);
                        if (FMF.ShowDialog() == DialogResult.OK)
                        {
                            MOV[P_Indx, M_Indx].Device_Code = C_reg;
                            // Element 2 of the QPFilm_Info array is used as the film's length in
                            // frames. The film starts at frame 0, and stop, lenth and lenth_real
                            // all equal that length.
                            int TTLL = QPFilm_Info(FMF.dir_)[2];
                            MOV[P_Indx, M_Indx].lenth = TTLL;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = TTLL;
                            MOV[P_Indx, M_Indx].lenth_real = TTLL;
                            // The film is placed at the top-left corner found by the block scan,
                            // at the size of the bitmap the dialog produced.
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle((LocationX), (LocationY), FMF.bm_screen.Width, FMF.bm_screen.Height);
                            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, FMF.bm_screen.Width, FMF.bm_screen.Height);
                            MOV[P_Indx, M_Indx].Mode = "MF";
                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_MakeFilm";
                            MOV[P_Indx, M_Indx].BaseDir = Dir;
                            Directory.CreateDirectory(Dir);
                            MOV[P_Indx, M_Indx].dir = Dir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                            MOV[P_Indx, M_Indx].DIR_MakeFilm = FMF.DIR_MakeFilm;
                            Update_Start_Stop(P_Indx);
                            // Prj.FramMax is set to this film's stop before Update_Prog_FramMax
                            // runs.
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            Play(Prj.Frame + 2);// این کار باعث میشود که فیلم لود شود
                            if (panel9.Visible)
                            {
                                Update_WifiFilm();
                            }
                        }
                        else
                        {
                            // Cancel restores the selection saved before the slot search, so the
                            // empty slot found above is not left selected.
                            M_Indx = C;
                            P_Indx = I;
                        }
                        FMF.Dispose();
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

        /// <summary>
        /// Adds a text film through Form_TEXT. It follows the same steps as the make-film handler,
        /// but there is no Device_Code and cancelling keeps the free slot selected.
        /// </summary>
        private void toolStripButton23_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (Prj.Dir_Work != null)
            {
                if (P_Indx < 0)
                {
                    P_Indx = 0;
                }
                if ((P_Indx > -1) && (Prj.Prog_Active[P_Indx] > 0))
                {
                    if (ScreenSampel.Length > 0)
                    {

                        // Same free-slot search and cap of 99 films as in the make-film handler.
                        M_Indx = 0;
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            if (MOV[P_Indx, M_Indx].Mode == null)
                            {
                                break;
                            }
                        }

                        if (M_Indx > 98)
                        {
                            MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                            return;
                        }

                        Form_TEXT FT = new Form_TEXT();
                        FT.dir_Work = System.Windows.Forms.Application.StartupPath + "\\WorkEffect\\";
                        // ابعاد مورد نظر برای هر برنامه را بدست می آورد
                        int P_Width = 0;
                        int P_height = 0;
                        int LocationX = 100000;
                        int LocationY = 100000;
                        for (int II = 0; II < 12; II++)
                        {
                            if (P_Width < (Block_Loction_all[II].Width + Offset_OLGO_device[II].X))
                            {
                                P_Width = (Block_Loction_all[II].Width + Offset_OLGO_device[II].X);
                            }
                            if (P_height < (Block_Loction_all[II].Height + Offset_OLGO_device[II].Y))
                            {
                                P_height = (Block_Loction_all[II].Height + Offset_OLGO_device[II].Y);
                            }
                            if (LocationX > Block_Loction_all[II].X + Offset_OLGO_device[II].X)
                            {
                                LocationX = Block_Loction_all[II].X + Offset_OLGO_device[II].X;
                            }
                            if (LocationY > Block_Loction_all[II].Y + Offset_OLGO_device[II].Y)
                            {
                                LocationY = Block_Loction_all[II].Y + Offset_OLGO_device[II].Y;
                            }
                        }
                        // The text canvas size comes from the same 12-block scan as in the
                        // make-film handler.
                        FT.Prj.Width = P_Width - LocationX;
                        FT.Prj.Height = P_height - LocationY;
                        string Dir = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                        Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
                        FT.dir = Dir + "\\" + Prj.MoveIndex.ToString() + "_TEXT.qpf";
                        FT.DIR_text = Dir + "\\" + Prj.MoveIndex.ToString() + "_TEXT_mix.mix";

                        if (FT.ShowDialog() == DialogResult.OK)
                        {
                            int TTLL = QPFilm_Info(FT.dir)[2];
                            MOV[P_Indx, M_Indx].lenth = TTLL;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = TTLL;
                            MOV[P_Indx, M_Indx].lenth_real = TTLL;
                            // Both rectangles use the canvas size sent to the dialog, not a size
                            // read back from the film file.
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(LocationX, LocationY, FT.Prj.Width, FT.Prj.Height);
                            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, FT.Prj.Width, FT.Prj.Height);
                            // Mode T marks the slot as used and as a text film, and the name ends
                            // in _TEXT so it matches the file the dialog wrote.
                            MOV[P_Indx, M_Indx].Mode = "T";
                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_TEXT";
                            MOV[P_Indx, M_Indx].BaseDir = Dir;
                            Directory.CreateDirectory(Dir);
                            MOV[P_Indx, M_Indx].dir = Dir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                            MOV[P_Indx, M_Indx].DIR_text = FT.DIR_text;
                            Update_Start_Stop(P_Indx);
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            Play(Prj.Frame + 2);// این کار باعث میشود که فیلم لود شود
                            if (panel9.Visible)
                            {
                                Update_WifiFilm();
                            }
                        }
                        FT.Dispose();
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

        /// <summary>
        /// Imports an existing .qpf file into the selected program through Insert_QP_Film, then
        /// calls UPdate_FitMove_OLGHO.
        /// </summary>
        private void toolStripButton24_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (Prj.Dir_Work != null)
            {
                if (P_Indx < 0)
                {
                    P_Indx = 0;
                }
                if ((P_Indx > -1) && (Prj.Prog_Active[P_Indx] > 0))
                {
                    // Importing needs a loaded pattern, just like the other add handlers.
                    if (ScreenSampel.Length > 0)
                    {
                        // Only .qpf files are offered. A failure while inserting is shown by the
                        // catch; a failed copy leaves the project as it stands.
                        OpenFileDialog DD = new OpenFileDialog();
                        DD.Filter = "QP Files(*.qpf)|*.qpf";
                        if (DD.ShowDialog() == DialogResult.OK)
                        {
                            try
                            {
                                // UPdate_FitMove_OLGHO also runs when Insert_QP_Film returns early
                                // because all slots are full, since that path returns without
                                // throwing.
                                Insert_QP_Film(DD.FileName);
                                UPdate_FitMove_OLGHO();
                            }
                            catch (Exception ex) { MessageBox.Show(ex.Message); }
                        }
                    }
                    else
                    {
                        // An inactive program falls through these checks without any message.
                        MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                    }
                }
            }
         }

        /// <summary>
        /// Copies a .qpf file into the selected program's folder and fills the first free slot from
        /// the file's own size and length. It then refreshes timing and playback and leaves the new
        /// slot selected.
        /// </summary>
        private void Insert_QP_Film(string Dir_Insert)
        {
            // Finds the first empty slot in P_Indx, and M_Indx keeps that slot for the rest of the
            // method.
            M_Indx = 0;
            for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
            {
                if (MOV[P_Indx, M_Indx].Mode == null)
                {
                    break;
                }
            }

            // Uses the same limit as the dialog handlers. On this path only a message is shown and
            // nothing is thrown to the caller.
            if (M_Indx > 98)
            {
                MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                return;
            }

            Mo Slot_Old = MOV[P_Indx, M_Indx];
            MOV[P_Indx, M_Indx].Mode = "Q";
            Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
            // The timestamp prefix keeps two imports of the same file from sharing a name.
            // File.Copy does not overwrite, so an existing destination throws: the slot is given
            // back as it was, and the exception goes on to the caller.
            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension(Dir_Insert);
            string Dir = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
            MOV[P_Indx, M_Indx].BaseDir = Dir;
            Directory.CreateDirectory(Dir);
            MOV[P_Indx, M_Indx].dir = Dir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";

            try
            {
                File.Copy(Dir_Insert, MOV[P_Indx, M_Indx].dir);
            }
            catch
            {
                MOV[P_Indx, M_Indx] = Slot_Old;
                throw;
            }

            // Element 0 of the QPFilm_Info array is taken as the width, element 1 as the height
            // and element 2 as the length. For example, {128, 64, 300} gives a 128x64 source that
            // ends at frame 300.
            int[] E = QPFilm_Info(MOV[P_Indx, M_Indx].dir);
            MOV[P_Indx, M_Indx].lenth = E[2];
            MOV[P_Indx, M_Indx].strat = 0;
            MOV[P_Indx, M_Indx].stop = E[2];
            MOV[P_Indx, M_Indx].lenth_real = E[2];
            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, E[0], E[1]);
            // Display and source rectangles are the same, so the film is drawn at 0,0 at its
            // native size.
            MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;

            Update_Start_Stop(P_Indx);
            // The project's frame maximum starts at this film's stop before Update_Prog_FramMax
            // runs.
            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
            Update_Rect(P_Indx, M_Indx);
            Update_Prog_FramMax();
            Prj.Frame = MOV[P_Indx, M_Indx].strat;
            Play(Prj.Frame);
            Update_PictureBox2("");
            Update_PictureBox2("BackImage");

            if (panel9.Visible)
            {
                Update_WifiFilm();
            }


        }

        /// <summary>
        /// Adds a gap film through Form_Gap, sized from the project's combined block bitmap and
        /// placed at the project's block location.
        /// </summary>
        private void toolStripButton26_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (Prj.Dir_Work != null)
            {
                if (P_Indx < 0)
                {
                    P_Indx = 0;
                }
                if ((P_Indx > -1) && (Prj.Prog_Active[P_Indx] > 0))
                {
                    if (ScreenSampel.Length > 0)
                    {
                        M_Indx = 0;
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            if (MOV[P_Indx, M_Indx].Mode == null)
                            {
                                break;
                            }
                        }

                        if (M_Indx > 98)
                        {
                            MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                            return;
                        }

                        Form_Gap FG = new Form_Gap();
                        // The size is the combined bitmap's extent minus the block origin. For
                        // example, a bitmap 192 wide with Block_Loction_all.X at 32 gives a width
                        // of 160.
                        FG.Prj_Width = Prj.Block_bm_all.Width - Prj.Block_Loction_all.X;
                        FG.Prj_Height = Prj.Block_bm_all.Height - Prj.Block_Loction_all.Y;
                        Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100 + DateTime.Now.Second;
                        string Dir = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                        // Only the .qpf path goes to Form_Gap. Unlike the make-film and text
                        // handlers, no .mix path is set.
                        FG.dir = Dir + "\\" + Prj.MoveIndex.ToString() + "_GapFilm.qpf";

                        if (FG.ShowDialog() == DialogResult.OK)
                        {
                            int TTLL = QPFilm_Info(FG.dir)[2];
                            MOV[P_Indx, M_Indx].lenth = TTLL;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = TTLL;
                            MOV[P_Indx, M_Indx].lenth_real = TTLL;
                            // The film is placed at the block origin with the size that Form_Gap
                            // has after the dialog closes.
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(Prj.Block_Loction_all.X, Prj.Block_Loction_all.Y, FG.Prj_Width, FG.Prj_Height);
                            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, FG.Prj_Width, FG.Prj_Height);
                            // Mode GF marks the slot as used, and the name ends in _GapFilm.
                            MOV[P_Indx, M_Indx].Mode = "GF";
                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_GapFilm";
                            MOV[P_Indx, M_Indx].BaseDir = Dir;
                            Directory.CreateDirectory(Dir);
                            MOV[P_Indx, M_Indx].dir = Dir + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                            Update_Start_Stop(P_Indx);
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            Play(Prj.Frame + 2);// این کار باعث میشود که فیلم لود شود
                            if (panel9.Visible)
                            {
                                Update_WifiFilm();
                            }
                        }
                        FG.Dispose();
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

        /// <summary>
        /// A double-click on the preview opens MOV_EDIT for the selected film and then refreshes
        /// whatever it returned. Unlike the edit button, it keeps any change to the display
        /// rectangle.
        /// </summary>
        private void pictureBox2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (P_Indx >= 0 && M_Indx >= 0)
            {
                MOV_EDIT();
                Update_Start_Stop(P_Indx);
                Update_Rect(P_Indx, M_Indx);
                Update_Prog_FramMax();
                // The playhead jumps to the edited film's start, and the frame is played before
                // trackBar1 is updated.
                Prj.Frame = MOV[P_Indx, M_Indx].strat;
                Play(Prj.Frame);
                trackBar1.Value = Prj.Frame;
                Update_PictureBox2("");
                Update_PictureBox2("BackImage");
            }
        }

        /// <summary>
        /// Copies the .qpf file of every used slot in every program into a folder the user chooses.
        /// </summary>
        private void exportQPFilmqpfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int B = -1;
            // Checks whether any film exists at all. Setting i to Fixa together with the break
            // ends both loops at the first film found.
            for (int i = 0; i < Fixa; i++)
            {
                for (int j = 0; j < Fixa; j++)
                {
                    if (MOV[i, j].Mode != null)
                    {
                        B = j;
                        i = Fixa;
                        break;
                    }
                }
            }

            // B is only compared with -1. The slot index stored in it is not used.
            if (B > -1)
            {
                FolderBrowserDialog FBD = new FolderBrowserDialog();
                if (FBD.ShowDialog() == DialogResult.OK)
                {
                    string Dir = FBD.SelectedPath;

                    try
                    {
                        for (int i = 0; i < Fixa; i++)
                        {
                            for (int j = 0; j < Fixa; j++)
                            {
                                if (MOV[i, j].Mode != null)
                                {
                                    // Files are named from the program and slot, so program 2,
                                    // slot 5 becomes QPFilm_P2M5.qpf. File.Copy does not
                                    // overwrite, so a file with that name already in the folder
                                    // throws.
                                    File.Copy(MOV[i, j].dir, Dir + "\\QPFilm_P" + i.ToString() + "M" + j.ToString() + ".qpf");
                                }
                            }
                        }
                        System.Windows.Forms.MessageBox.Show("اکسپورت انجام شد" + Environment.NewLine + "Export OK");
                    }
                    catch (Exception)
                    {
                        // The first failure ends the whole export. Files copied before it stay in
                        // the folder.
                        System.Windows.Forms.MessageBox.Show("خطا در اکسپورت فیلمها" + Environment.NewLine + "Error in Movie Exportation");
                    }
                    finally
                    {
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("هیج فیلمی برای اکسپورت وجود ندارد" + Environment.NewLine + "There Is No Movie For Export");
            }


        }

        /// <summary>
        /// Trims the selected film with Form_Cut_Fram. The dialog gets the film's path, lengths,
        /// offset and start/stop, and its two offsets are written back.
        /// </summary>
        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            if (P_Indx >= 0 && M_Indx >= 0)
            {
                // The film's values are copied field by field into the dialog's MOV, so only the
                // values written back after OK reach the slot.
                Form_Cut_Fram FCF = new Form_Cut_Fram();
                FCF.MOV.dir = MOV[P_Indx, M_Indx].dir;
                FCF.MOV.lenth = MOV[P_Indx, M_Indx].lenth;
                FCF.MOV.lenth_real = MOV[P_Indx, M_Indx].lenth_real;
                FCF.MOV.Start_offset = MOV[P_Indx, M_Indx].strat_offset;
                FCF.MOV.stop = MOV[P_Indx, M_Indx].stop;
                FCF.MOV.strat = MOV[P_Indx, M_Indx].strat;
                if (FCF.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The stop offset is inclusive, so lenth is one more than it. An end offset of
                    // 59 gives 60 frames.
                    MOV[P_Indx, M_Indx].lenth = (int)FCF.numericFilm_Stop_offset.Value + 1;
                    MOV[P_Indx, M_Indx].strat_offset = (int)FCF.numericFilm_Start_offset.Value;
                    // The new stop is measured from where the film's first source frame would sit
                    // on the timeline. For example, strat 100, start offset 10 and lenth 60 give
                    // stop 100 - 10 + 60 = 150.
                    MOV[P_Indx, M_Indx].stop = MOV[P_Indx, M_Indx].strat - MOV[P_Indx, M_Indx].strat_offset + MOV[P_Indx, M_Indx].lenth;
                    MOV[P_Indx, M_Indx].lenth_real = FCF.MOV.lenth_real;

                    Update_Start_Stop(P_Indx);
                    Update_Rect(P_Indx, M_Indx);
                    Update_Prog_FramMax();
                    Prj.Frame = MOV[P_Indx, M_Indx].strat;
                    Play(Prj.Frame);
                    trackBar1.Value = Prj.Frame;
                    Update_PictureBox2("");
                    Update_PictureBox2("BackImage");
                }
                FCF.Dispose();
            }
            else
            {
                MessageBox.Show("لطفا یک فیلم انتخاب کنید");
            }
        }

        /// <summary>
        /// Toggles bit 0 of Theme from checkBox1, shows or hides button2 and button4 to match, and
        /// then calls Config_SET.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            // With no program selected, program 0 is chosen when its Prog_FramMax is above zero.
            // Each pass of the loop tests that same entry.
            if (P_Indx < 0)
            {
                for (int III = 0; III < Fixa; III++)
                {
                    if (Prj.Prog_FramMax[0] > 0)
                    {
                        P_Indx = 0;
                        break;
                    }
                }
            }
            Update_PictureBox2("BackImage");

            if (checkBox1.Checked)
            {
                // Setting bit 0 leaves the other bits as they were. For example, a Theme of 4
                // becomes 5.
                Theme = Theme | 1;
                button2.Visible = false;
                button4.Visible = false;
            }
            else
            {
                // Masking with 254 clears bit 0 and also any bit above bit 7. For example, 5
                // becomes 4.
                Theme = Theme & 254;
                button2.Visible = true;
                button4.Visible = true;
            }
            // Config_SET runs after Theme and the button visibility have been updated, and a
            // redraw with an empty argument follows.
            Config_SET();
            Update_PictureBox2("");
        }
    }
}
