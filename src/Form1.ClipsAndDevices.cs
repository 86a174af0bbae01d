/*
 * Turns a chosen QPF film into a new clip for the current program and keeps that program's clip
 * timeline and the per-device display lists in step. The click handler picks a film through
 * Form_QPFilm and fills the first free MOV slot of program P_Indx. It then copies or converts the
 * file into the project's Prog folder and refreshes the UI through Update_Start_Stop, Update_Rect
 * and the other Update_* calls. Update_Start_Stop chains clip start and stop frames and, for
 * program 0, fills Prj.Frame_Select, which Update_Remmoote_Start_Stop can later merge by Remoot
 * value. Get_GAP_Setor and Update_Olgo_Device_Disp turn a board code and the shared
 * Block_Loction_all, device_OK and Str_disp arrays into a sector count and device labels.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns a sector count for the current Prj.MainBord and the given point count, or -1
        /// when no case matches (for example MainBord 17, or too many points for the first two
        /// board groups).
        /// </summary>
        private int Get_GAP_Setor(int Prj_PointMax)
        {
            int GAP_Setor = -1;
            // For this group each sector covers 352 points, so the result is the point count
            // divided by 352 and rounded up, capped at 3: 500 points gives 2. Zero or negative
            // counts fall into the first test and give 1, and more than 1056 points leaves -1.
            if (Prj.MainBord == 0 || Prj.MainBord == 3 || Prj.MainBord == 7 || Prj.MainBord == 6||Prj.MainBord==13)
            {
                if (Prj_PointMax <= 352)
                {
                    GAP_Setor = 1;
                }
                if (Prj_PointMax > 352 && Prj_PointMax <= 704)
                {
                    GAP_Setor = 2;
                }
                if (Prj_PointMax > 704 && Prj_PointMax <= 1056)
                {
                    GAP_Setor = 3;
                }
            }
            // For this group each sector covers 176 points, up to 6 sectors: 500 points lies
            // between 352 and 528 and gives 3. Above 1056 the result stays -1.
            if (Prj.MainBord == 1 || Prj.MainBord == 4 || Prj.MainBord == 8 || Prj.MainBord == 14)
            {
                if (Prj_PointMax <= 176)
                {
                    GAP_Setor = 1;
                }
                if (Prj_PointMax > 176 && Prj_PointMax <= 352)
                {
                    GAP_Setor = 2;
                }
                if (Prj_PointMax > 352 && Prj_PointMax <= 528)
                {
                    GAP_Setor = 3;
                }
                if (Prj_PointMax > 528 && Prj_PointMax <= 704)
                {
                    GAP_Setor = 4;
                }
                if (Prj_PointMax > 704 && Prj_PointMax <= 880)
                {
                    GAP_Setor = 5;
                }
                if (Prj_PointMax > 880 && Prj_PointMax <= 1056)
                {
                    GAP_Setor = 6;
                }
            }
            // The remaining boards get a fixed count whatever the point count is. The board sets
            // tested in this method do not overlap, so at most one branch assigns.
            if (Prj.MainBord == 2 || Prj.MainBord == 5 || Prj.MainBord == 9 || Prj.MainBord == 15)
            {
                GAP_Setor = 12;
            }
            if (Prj.MainBord == 10)
            {
                GAP_Setor = 3;
            }
            if (Prj.MainBord == 11)
            {
                GAP_Setor = 6;
            }
            if (Prj.MainBord == 12 || Prj.MainBord == 16)
            {
                GAP_Setor = 12;
            }
            if (Prj.MainBord == 18)
            {
                GAP_Setor = 24;
            }
            if (Prj.MainBord == 19)
            {
                GAP_Setor = 48;
            }
            if (Prj.MainBord == 20)
            {
                GAP_Setor = 48;
            }

            return GAP_Setor;
        }
        /// <summary>
        /// Adds a film to the active program after three checks: the reference film 0.qpf exists, a
        /// work directory is set, and a screen sample exists. Playback is stopped and the play icon
        /// restored first, so the new clip is not drawn while a timer tick runs.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            // Only the presence of 0.qpf under DAT_A\FILM is tested. The film the user picks later
            // is not checked here.
            string File_Fiolder = System.Windows.Forms.Application.StartupPath + @"\DAT_A\FILM\" + "0" + ".qpf";
            if (System.IO.File.Exists(File_Fiolder))
            {
                if (Prj.Dir_Work != null)
                {
                    if (ScreenSampel.Length > 0)
                    {
                        // A negative program index is moved to program 0, which must then be
                        // marked active in Prj.Prog_Active or the dialog is never shown.
                        if (P_Indx < 0) { P_Indx = 0; }
                        if (P_Indx > -1 && Prj.Prog_Active[P_Indx] == 1)
                        {
                            Form_QPFilm A = new Form_QPFilm();
                            A.dir = System.Windows.Forms.Application.StartupPath + @"\DAT_A\FILM\";
                            A.dirSelect = System.Windows.Forms.Application.StartupPath + @"\DAT_A\FILM\" + num_save_film.ToString() + ".qpf";
                            A.checkBox1.Checked = false;
                            if (A.ShowDialog() == DialogResult.OK)
                            {
                                try
                                {
                                    num_save_film = A.num_save_film;
                                    M_Indx = 0;
                                    // Stops at the first slot whose Mode is null. If no slot is
                                    // free the loop leaves M_Indx equal to Fixa.
                                    for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                                    {
                                        if (MOV[P_Indx, M_Indx].Mode == null){ break; }
                                    }
                                    // Any index above 98 is refused, so only slots 0 to 98 can
                                    // receive a film, whatever Fixa is.
                                    if (M_Indx > 98)
                                    {
                                        System.Windows.Forms.MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                        return;
                                    }
                                    Mo Slot_Old = MOV[P_Indx, M_Indx];
                                    // Index 2 of the QPFilm_Info result is used as the frame
                                    // count, and indices 0 and 1 as the source rectangle width and
                                    // height. The clip starts trimmed to the whole film.
                                    int framPic = QPFilm_Info(A.dirSelect)[2];
                                    MOV[P_Indx, M_Indx].lenth_real = framPic;
                                    MOV[P_Indx, M_Indx].lenth = framPic;
                                    MOV[P_Indx, M_Indx].strat = 0;
                                    MOV[P_Indx, M_Indx].stop = framPic;
                                    MOV[P_Indx, M_Indx].CadrSource = new Rectangle(
                                       0, 0, QPFilm_Info(A.dirSelect)[0], QPFilm_Info(A.dirSelect)[1]);
                                    MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;
                                    MOV[P_Indx, M_Indx].Mode = "Q";
                                    // Builds a day-hour-minute-second number, for example day 5 at
                                    // 14:07:09 gives 5140709, which prefixes the clip name. Two
                                    // films added in the same second from the same source
                                    // therefore get the same name.
                                    Prj.MoveIndex = System.DateTime.Now.Day * 1000000 + System.DateTime.Now.Hour *
                                       10000 + System.DateTime.Now.Minute * 100 +
                                       System.DateTime.Now.Second; ;
                                    MOV[P_Indx, M_Indx].Name = Prj.MoveIndex + "_" +
                                       System.IO.Path.GetFileNameWithoutExtension(A.dirSelect);
                                    // Each program keeps its clips in its own ProgN folder under
                                    // the work directory. CreateDirectory does nothing if the
                                    // folder already exists.
                                    string Prog_selectDirectory = Prj.Dir_Work + @"\Prog" + P_Indx.ToString();
                                    MOV[P_Indx, M_Indx].BaseDir = Prog_selectDirectory;
                                    System.IO.Directory.CreateDirectory(Prog_selectDirectory);
                                    MOV[P_Indx, M_Indx].dir = Prog_selectDirectory + @"\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                                    if (!A.checkBox1.Checked)
                                    {
                                        // File.Copy without overwrite throws if the target exists.
                                        // The slot is then given back as it was, and the catch
                                        // below shows the error.
                                        try
                                        {
                                            System.IO.File.Copy(A.dirSelect, MOV[P_Indx, M_Indx].dir);
                                        }
                                        catch
                                        {
                                            MOV[P_Indx, M_Indx] = Slot_Old;
                                            throw;
                                        }
                                    }
                                    else
                                    {
                                        // When the checkbox is ticked, the film is re-encoded to
                                        // JPEG frames into the target path instead of being
                                        // copied, limited to the clip's frame count. The result of
                                        // that dialog is not checked.
                                        Form_QPFilmToQPFilm A_for = new Form_QPFilmToQPFilm();
                                        A_for.dir_Read = A.dirSelect;
                                        A_for.dir_Save = MOV[P_Indx, M_Indx].dir;
                                        A_for.MaxFrame = MOV[P_Indx, M_Indx].lenth;
                                        A_for.Format = System.Drawing.Imaging.ImageFormat.Jpeg;
                                        A_for.ShowDialog();
                                    }

                                    // Start and stop frames are recomputed before the rectangle
                                    // and labels are shown. Update_Rect reads the new strat and
                                    // stop, so swapping these calls would show stale numbers.
                                    Update_Start_Stop(P_Indx);
                                    Update_Rect(P_Indx, M_Indx);
                                    Update_Prog_FramMax();
                                    // strat here is the value just chained by Update_Start_Stop,
                                    // so playback jumps to where the new clip begins on the
                                    // timeline, not to frame 0.
                                    Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                    Play(Prj.Frame);
                                    Update_PictureBox2("");
                                    Update_PictureBox2("BackImage");
                                    UPdate_MemoryCapacity();
                                    if (panel9.Visible)
                                    {
                                        Update_WifiFilm();
                                    }
                                    UPdate_FitMove_OLGHO();
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message);
                                }
                            }
                            A.Dispose();
                        }
                    }
                    else
                    {
                        // Shown when no screen sample exists yet. The user must choose a pattern
                        // before a film can be added.
                        System.Windows.Forms.MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                    }
                }
            }
            else
            {
                // Tells the user to copy the DAT_A folder from the DVD into the installation
                // folder, and shows that path.
                System.Windows.Forms.MessageBox.Show("را از روی دی وی دی در محل نصب نرم افزار کپی کنید" + " DAT_A " + "لطفا فولدر" +
                    Environment.NewLine + Environment.NewLine + "محل نصب نرم افزار :" + Environment.NewLine + System.Windows.Forms.Application.StartupPath);
            }
        }
        /// <summary>
        /// Lays program P's clips end to end: slot 0 starts at frame 0 and each later filled slot
        /// starts where the slot before it stops. A negative P changes nothing.
        /// </summary>
        public void Update_Start_Stop(int P)
        {
            // Frame_Select belongs to program 0 alone, so only P == 0 resets it.
            int i = 0; if (P == 0) { Prj.Frame_Select[127] = 0; }
            if (P >= 0)
            {
                MOV[P, 0].strat = 0;
                // Stop is start minus strat_offset plus lenth: with start 100, offset 10 and
                // length 50, the clip ends at 140.
                MOV[P, 0].stop = MOV[P, 0].strat - MOV[P, 0].strat_offset + MOV[P, 0].lenth;
                for (i = 1; i < Fixa; i++)
                {
                    if (MOV[P, i].Mode != null)
                    {
                        // A filled slot after an empty one takes the stop value still stored in
                        // that empty slot.
                        MOV[P, i].strat = MOV[P, i - 1].stop;
                        MOV[P, i].stop = MOV[P, i].strat - MOV[P, i].strat_offset + MOV[P, i].lenth;
                        if (P == 0)
                        {
                            // For program 0, entry i holds the start of slot i, and entry 127
                            // counts the filled slots after slot 0. Entry 0 is never written here.
                            Prj.Frame_Select[i] = MOV[P, i].strat; Prj.Frame_Select[127]++;
                            if (i < 99)
                            {
                                // When the next slot is empty, the entry after the last clip gets
                                // its stop frame, closing the list. With three clips of 100, 50
                                // and 30 frames, entries 1 to 3 become 100, 150 and 180, and entry
                                // 127 becomes 2. The i < 99 test keeps i + 1 at most 99.
                                if (MOV[P, i + 1].Mode == null) Prj.Frame_Select[i + 1] = MOV[P, i].stop;
                            }
                        }
                    }
                    else
                    {
                        // Empty slots of program 0 clear the following Frame_Select entry.
                        if (P == 0) { Prj.Frame_Select[i + 1] = 0; }
                        continue;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds program 0's Frame_Select so that consecutive clips with equal Remoot values
        /// form one segment. Only boundaries where Remoot changes are kept, and it must run after
        /// Update_Start_Stop(0) has filled Frame_Select.
        /// </summary>
        public void Update_Remmoote_Start_Stop()
        {
            int seg = 1;
            int[] sm = new int[128];
            // Walks from slot 0 to slot Frame_Select[127], comparing each slot with the next. The
            // last comparison is against the slot after the last clip.
            for (int i = 0; i < Prj.Frame_Select[127] + 1; i++)
            {
                if (MOV[0,i].Remoot== MOV[0,i+1].Remoot)
                {
                    continue;
                }
                else
                {
                    // A change between slot i and i + 1 keeps boundary i + 1. With Remoot values
                    // A, A, B followed by a different value, boundaries 150 and 180 from the
                    // example above are kept, in entries 1 and 2. The closing boundary is kept
                    // only if the slot after the last clip has a different Remoot.
                    sm[seg] = Prj.Frame_Select[i + 1];
                    seg++;
                }
            }
            // Stored the same way as in Update_Start_Stop, one less than the number of kept
            // segments. The example above gives 1, and entry 0 becomes 0.
            sm[127] = seg - 2;
            // All 128 entries are overwritten, so the per-clip boundaries are lost, and a second
            // call works on the merged list.
            for (int i = 0; i < 128; i++)
            {
                Prj.Frame_Select[i] = sm[i];
            }
        }
        /// <summary>
        /// Shows a clip's display rectangle and its start, stop and frame length in the edit
        /// controls, and makes that rectangle the project's current one.
        /// </summary>
        public void Update_Rect(int prog_indx, int Mov_indx)
        {
            // Any exception, for example a NumericUpDown value outside its range, silently skips
            // every later step, so Prj.CadrDisp and the labels may keep old values.
            try
            {
                numericX.Value = MOV[prog_indx, Mov_indx].CadrDisp.X;
                numericY.Value = MOV[prog_indx, Mov_indx].CadrDisp.Y;
                numericWidth.Value = MOV[prog_indx, Mov_indx].CadrDisp.Width;
                numericHeight.Value = MOV[prog_indx, Mov_indx].CadrDisp.Height;
                Update_Olgo_Rect();
                Prj.CadrDisp = MOV[prog_indx, Mov_indx].CadrDisp;
                label1.Text = MOV[prog_indx, Mov_indx].strat.ToString();
                label8.Text = MOV[prog_indx, Mov_indx].stop.ToString();
                // Frame length shown is stop minus start, so strat_offset is already folded in.
                label14.Text = (MOV[prog_indx, Mov_indx].stop - MOV[prog_indx, Mov_indx].strat).ToString();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Shows the offset of the device selected in listBox2 and the size of the overall block
        /// area.
        /// </summary>
        private void Update_Olgo_Rect()
        {
            numericUpDown1.Value = Offset_OLGO_device[listBox2.SelectedIndex].X;
            numericUpDown2.Value = Offset_OLGO_device[listBox2.SelectedIndex].Y;

            // The shown size is Width minus X and Height minus Y: X 10 with Width 138 shows 128.
            label24.Text = (Prj.Block_Loction_all.Width - Prj.Block_Loction_all.X).ToString();
            label25.Text = (Prj.Block_Loction_all.Height - Prj.Block_Loction_all.Y).ToString();
        }
        /// <summary>
        /// Builds the device list Str_disp and flags device_OK from the 12 entries of
        /// Block_Loction_all, grouping blocks by board code, and returns how many devices or groups
        /// are in use. Codes outside 0 to 20 change nothing and return 0.
        /// </summary>
        private int Update_Olgo_Device_Disp(int code_Maine)
        {
            int disp_count = 0;
            if ((code_Maine >= 0 && code_Maine <= 15) || code_Maine == 17)
            {
                for (int i = 0; i < 12; i++)
                {
                    if (Prj.FramMax > 0)
                    {
                        // A block at (10000, 10000) with size 1 by 1 marks an unused device. Its
                        // flag becomes 1, so device_OK holds 1 for unused and 0 for used. When
                        // Prj.FramMax is 0 or less, nothing is written and the count stays 0.
                        if (Block_Loction_all[i].X == 10000 && Block_Loction_all[i].Width == 1 &&
                          Block_Loction_all[i].Y == 10000 && Block_Loction_all[i].Height == 1)
                        {
                            Str_disp[i] = "- - - -";
                            device_OK[i] = 1;
                        }
                        else
                        {
                            Str_disp[i] = "Device " + (i + 1).ToString();
                            device_OK[i] = 0;
                            disp_count++;
                        }
                    }
                }
            }
            // Code 16 pairs blocks (0,1), (2,3) and so on into six devices. Unlike codes 18 to 20,
            // the flags are not cleared first, so when FramMax is 0 or less, old flags are
            // grouped.
            if (code_Maine == 16)
            {
                for (int i = 0; i < 12; i = i + 2)
                {
                    if (Prj.FramMax > 0)
                    {
                        if (Block_Loction_all[i].X == 10000 && Block_Loction_all[i].Width == 1 &&
                          Block_Loction_all[i].Y == 10000 && Block_Loction_all[i].Height == 1)
                        { device_OK[i] = 1; }
                        else { device_OK[i] = 0; }
                        if (Block_Loction_all[i + 1].X == 10000 && Block_Loction_all[i + 1].Width == 1 &&
                          Block_Loction_all[i + 1].Y == 10000 && Block_Loction_all[i + 1].Height == 1)
                        { device_OK[i + 1] = 1; }
                        else { device_OK[i + 1] = 0; }
                    }
                }
                disp_count = 0;
                // A pair counts as used when either of its two blocks is used.
                if (device_OK[0] == 0 | device_OK[1] == 0) { disp_count++; }
                if (device_OK[2] == 0 | device_OK[3] == 0) { disp_count++; }
                if (device_OK[4] == 0 | device_OK[5] == 0) { disp_count++; }
                if (device_OK[6] == 0 | device_OK[7] == 0) { disp_count++; }
                if (device_OK[8] == 0 | device_OK[9] == 0) { disp_count++; }
                if (device_OK[10] == 0 | device_OK[11] == 0) { disp_count++; }
                // Compacts the pair results into flags 0 to 5. Each line writes an index no higher
                // than the indices it reads, so going in this order never overwrites a flag that a
                // later line still needs.
                if (device_OK[0] == 0 | device_OK[1] == 0) { device_OK[0] = 0; Str_disp[0] = "Device 0"; } else { device_OK[0] = 1; Str_disp[0] = "------"; }
                if (device_OK[2] == 0 | device_OK[3] == 0) { device_OK[1] = 0; Str_disp[1] = "Device 1"; } else { device_OK[1] = 1; Str_disp[1] = "------"; }
                if (device_OK[4] == 0 | device_OK[5] == 0) { device_OK[2] = 0; Str_disp[2] = "Device 2"; } else { device_OK[2] = 1; Str_disp[2] = "------"; }
                if (device_OK[6] == 0 | device_OK[7] == 0) { device_OK[3] = 0; Str_disp[3] = "Device 3"; } else { device_OK[3] = 1; Str_disp[3] = "------"; }
                if (device_OK[8] == 0 | device_OK[9] == 0) { device_OK[4] = 0; Str_disp[4] = "Device 4"; } else { device_OK[4] = 1; Str_disp[4] = "------"; }
                if (device_OK[10] == 0 | device_OK[11] == 0) { device_OK[5] = 0; Str_disp[5] = "Device 5"; } else { device_OK[5] = 1; Str_disp[5] = "------"; }
                Array.Resize(ref Str_disp, 6);
            }
            // Code 18 also groups pairs into six devices, but clears all flags first. With FramMax
            // 0 or less every pair therefore reads as used, and the count is 6.
            if (code_Maine == 18)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Str_disp must hold at least six entries on entry, since the writes come
                    // before the resize.
                    Str_disp[i] = "------------";
                }
                for (int i = 0; i < 12; i++)
                {
                    device_OK[i] = 0;
                }
                Array.Resize(ref Str_disp, 6);
                for (int i = 0; i < 12; i = i + 2)
                {
                    if (Prj.FramMax > 0)
                    {
                        if (Block_Loction_all[i].X == 10000 && Block_Loction_all[i].Width == 1 &&
                          Block_Loction_all[i].Y == 10000 && Block_Loction_all[i].Height == 1)
                        { device_OK[i] = 1; }
                        if (Block_Loction_all[i + 1].X == 10000 && Block_Loction_all[i + 1].Width == 1 &&
                          Block_Loction_all[i + 1].Y == 10000 && Block_Loction_all[i + 1].Height == 1)
                        { device_OK[i + 1] = 1; }
                    }
                }
                disp_count = 0;
                // Labels here are numbered from 1 with a trailing space, while code 16 numbers
                // from 0, and groups left unused keep the dash placeholder.
                if (device_OK[0] == 0 | device_OK[1] == 0) { disp_count++; Str_disp[0] = "Device 1 "; }
                if (device_OK[2] == 0 | device_OK[3] == 0) { disp_count++; Str_disp[1] = "Device 2 "; }
                if (device_OK[4] == 0 | device_OK[5] == 0) { disp_count++; Str_disp[2] = "Device 3 "; }
                if (device_OK[6] == 0 | device_OK[7] == 0) { disp_count++; Str_disp[3] = "Device 4 "; }
                if (device_OK[8] == 0 | device_OK[9] == 0) { disp_count++; Str_disp[4] = "Device 5 "; }
                if (device_OK[10] == 0 | device_OK[11] == 0) { disp_count++; Str_disp[5] = "Device 6 "; }
                if (device_OK[0] == 0 | device_OK[1] == 0) { device_OK[0] = 0; } else { device_OK[0] = 1; }
                if (device_OK[2] == 0 | device_OK[3] == 0) { device_OK[1] = 0; } else { device_OK[1] = 1; }
                if (device_OK[4] == 0 | device_OK[5] == 0) { device_OK[2] = 0; } else { device_OK[2] = 1; }
                if (device_OK[6] == 0 | device_OK[7] == 0) { device_OK[3] = 0; } else { device_OK[3] = 1; }
                if (device_OK[8] == 0 | device_OK[9] == 0) { device_OK[4] = 0; } else { device_OK[4] = 1; }
                if (device_OK[10] == 0 | device_OK[11] == 0) { device_OK[5] = 0; } else { device_OK[5] = 1; }
                Array.Resize(ref Str_disp, 6);
            }
            // Code 19 groups blocks in threes into four devices, numbered from 0. The list is cut
            // to four entries, and a group counts as used if any of its three blocks is used.
            if (code_Maine == 19)
            {
                for (int i = 0; i < 4; i++)
                {
                    Str_disp[i] = "------------";
                }
                for (int i = 0; i < 12; i++)
                {
                    device_OK[i] = 0;
                }
                for (int i = 0; i < 12; i = i + 3)
                {
                    if (Prj.FramMax > 0)
                    {
                        if (Block_Loction_all[i].X == 10000 && Block_Loction_all[i].Width == 1 &&
                          Block_Loction_all[i].Y == 10000 && Block_Loction_all[i].Height == 1)
                        { device_OK[i] = 1; }
                        if (Block_Loction_all[i + 1].X == 10000 && Block_Loction_all[i + 1].Width == 1 &&
                          Block_Loction_all[i + 1].Y == 10000 && Block_Loction_all[i + 1].Height == 1)
                        { device_OK[i + 1] = 1; }
                        if (Block_Loction_all[i + 2].X == 10000 && Block_Loction_all[i + 2].Width == 1 &&
                          Block_Loction_all[i + 2].Y == 10000 && Block_Loction_all[i + 2].Height == 1)
                        { device_OK[i + 2] = 1; }
                    }
                }
                disp_count = 0;
                if (device_OK[0] == 0 | device_OK[1] == 0 | device_OK[2] == 0) { disp_count++; Str_disp[0] = "Device 0 "; }
                if (device_OK[3] == 0 | device_OK[4] == 0 | device_OK[5] == 0) { disp_count++; Str_disp[1] = "Device 1 "; }
                if (device_OK[6] == 0 | device_OK[7] == 0 | device_OK[8] == 0) { disp_count++; Str_disp[2] = "Device 2 "; }
                if (device_OK[9] == 0 | device_OK[10] == 0 | device_OK[11] == 0) { disp_count++; Str_disp[3] = "Device 3 "; }
                if (device_OK[0] == 0 | device_OK[1] == 0 | device_OK[2] == 0) { device_OK[0] = 0; } else { device_OK[0] = 1; }
                if (device_OK[3] == 0 | device_OK[4] == 0 | device_OK[5] == 0) { device_OK[1] = 0; } else { device_OK[1] = 1; }
                if (device_OK[6] == 0 | device_OK[7] == 0 | device_OK[8] == 0) { device_OK[2] = 0; } else { device_OK[2] = 1; }
                if (device_OK[9] == 0 | device_OK[10] == 0 | device_OK[11] == 0) { device_OK[3] = 0; } else { device_OK[3] = 1; }
                Array.Resize(ref Str_disp, 4);
            }
            // Code 20 groups blocks in fours into three devices, numbered from 0. The list is cut
            // to three entries, and with FramMax 0 or less all three count as used.
            if (code_Maine == 20)
            {
                for (int i = 0; i < 3; i++)
                {
                    Str_disp[i] = "------------";
                }
                for (int i = 0; i < 12; i++)
                {
                    device_OK[i] = 0;
                }
                for (int i = 0; i < 12; i = i + 4)
                {
                    if (Prj.FramMax > 0)
                    {
                        if (Block_Loction_all[i].X == 10000 && Block_Loction_all[i].Width == 1 &&
                          Block_Loction_all[i].Y == 10000 && Block_Loction_all[i].Height == 1)
                        { device_OK[i] = 1; }
                        if (Block_Loction_all[i + 1].X == 10000 && Block_Loction_all[i + 1].Width == 1 &&
                          Block_Loction_all[i + 1].Y == 10000 && Block_Loction_all[i + 1].Height == 1)
                        { device_OK[i + 1] = 1; }
                        if (Block_Loction_all[i + 2].X == 10000 && Block_Loction_all[i + 2].Width == 1 &&
                          Block_Loction_all[i + 2].Y == 10000 && Block_Loction_all[i + 2].Height == 1)
                        { device_OK[i + 2] = 1; }
                        if (Block_Loction_all[i + 3].X == 10000 && Block_Loction_all[i + 3].Width == 1 &&
                          Block_Loction_all[i + 3].Y == 10000 && Block_Loction_all[i + 3].Height == 1)
                        { device_OK[i + 3] = 1; }
                    }
                }
                disp_count = 0;
                if (device_OK[0] == 0 | device_OK[1] == 0 | device_OK[2] == 0 | device_OK[3] == 0) { disp_count++; Str_disp[0] = "Device 0 "; }
                if (device_OK[4] == 0 | device_OK[5] == 0 | device_OK[6] == 0 | device_OK[7] == 0) { disp_count++; Str_disp[1] = "Device 1 "; }
                if (device_OK[8] == 0 | device_OK[9] == 0 | device_OK[10] == 0 | device_OK[11] == 0) { disp_count++; Str_disp[2] = "Device 2 "; }
                if (device_OK[0] == 0 | device_OK[1] == 0 | device_OK[2] == 0 | device_OK[3] == 0) { device_OK[0] = 0; } else { device_OK[0] = 1; }
                if (device_OK[4] == 0 | device_OK[5] == 0 | device_OK[6] == 0 | device_OK[7] == 0) { device_OK[1] = 0; } else { device_OK[1] = 1; }
                if (device_OK[8] == 0 | device_OK[9] == 0 | device_OK[10] == 0 | device_OK[11] == 0) { device_OK[2] = 0; } else { device_OK[2] = 1; }
                Array.Resize(ref Str_disp, 3);
            }
            // One-block codes return the number of used blocks, and grouped codes return the
            // number of used groups.
            return disp_count;
        }
    }
}
