/*
 * Opens the editor dialogs for a clip and writes their results back into the shared MOV table of
 * clips. Each EDIT_ method fills a dialog from MOV and the project settings in Prj, and shows it
 * modally. On OK it reads the resulting film file through QPFilm_Info to set the clip's length,
 * start, stop and rectangles. It then refreshes the timeline through Update_Start_Stop,
 * Update_Rect and Update_Prog_FramMax, refreshes the preview, and restarts playback with Play.
 * Most methods act on the clip picked by P_Indx and M_Indx and return 1 on cancel, otherwise 0.
 * QPImage_Save and IsFileLocked are file helpers, and QPImage_Save also overwrites Prj.Width and
 * Prj.Height.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using System.IO.Ports;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies the clip at MOV[indx0, indx1] into a Form_EditFilm dialog. On OK it either
        /// inserts a new film through Insert_QP_Film or rewrites the clip's size and length. It
        /// returns 1 on cancel and 0 otherwise. Any exception inside is caught and discarded, so
        /// the method then returns whatever Boom_Result held, and changes made before the throw
        /// stay.
        /// </summary>
        public int EDIT_Film(int indx0, int indx1)
        {
            int Boom_Result = 0;
            try
            {
                Form_EditFilm exit = new Form_EditFilm();
                exit.width = Prj.Width;
                exit.height = Prj.Height;
                exit.MOV.CadrSource = MOV[indx0, indx1].CadrSource;
                // The dialog's CadrDisp starts as a copy of the clip's source rectangle, not of
                // its display rectangle.
                exit.MOV.CadrDisp = MOV[indx0, indx1].CadrSource;
                exit.MOV.BaseDir = MOV[indx0, indx1].BaseDir;
                exit.MOV.dir = MOV[indx0, indx1].dir;
                exit.MOV.lenth = MOV[indx0, indx1].lenth;
                exit.MOV.lenth_real = MOV[indx0, indx1].lenth_real;
                exit.MOV.Start_offset = MOV[indx0, indx1].strat_offset;
                exit.MOV.stop = MOV[indx0, indx1].stop;
                exit.MOV.strat = MOV[indx0, indx1].strat;
                // The preview timer interval comes from Timer_SetSpeed on the project speed.
                exit.timer1.Interval = Timer_SetSpeed(Prj.Speed);
                // pictureBox2 gets the clip's source size, while pictureBox1 gets the size stored
                // in the film file.
                exit.pictureBox2.Width = MOV[indx0, indx1].CadrSource.Width;
                exit.pictureBox2.Height = MOV[indx0, indx1].CadrSource.Height;
                // QPFilm_Info's array is read here and throughout as [0] width, [1] height and [2]
                // frame count.
                int[] Info = QPFilm_Info(MOV[indx0, indx1].dir);
                exit.pictureBox1.Width = Info[0];
                exit.pictureBox1.Height = Info[1];
                exit.MOV.SlowSpeed = MOV[indx0, indx1].SlowSpeed;
                if (exit.ShowDialog() == DialogResult.OK)
                {
                   
                    // Insert_New_Film chooses between adding a new film and replacing this clip's
                    // data; the insert branch leaves MOV[indx0, indx1] and the timeline untouched
                    // here.
                    if (exit.Insert_New_Film)
                    {
                        Insert_QP_Film(exit.Dir_Insert_New_Film);

                    }
                    else
                    {
                        // The source rectangle is anchored at (0,0) with the dialog's display
                        // size; for example, a 320×64 display gives (0,0,320,64).
                        MOV[indx0, indx1].CadrSource = new Rectangle(0, 0, exit.MOV.CadrDisp.Width, exit.MOV.CadrDisp.Height);
                        MOV[indx0, indx1].CadrDisp = MOV[indx0, indx1].CadrDisp;
                        // The frame count is read from the path the dialog reports in
                        // Dir_Insert_New_Film and sets both lenth and lenth_real. Offset and stop
                        // restart at 0 before Update_Start_Stop recomputes program P_Indx.
                        Info = QPFilm_Info(exit.Dir_Insert_New_Film);
                        MOV[indx0, indx1].lenth = Info[2];
                        MOV[indx0, indx1].strat_offset = 0;
                        MOV[indx0, indx1].stop = 0;
                        MOV[indx0, indx1].lenth_real = Info[2];
                        MOV[indx0, indx1].SlowSpeed = exit.MOV.SlowSpeed;
                        Update_Start_Stop(P_Indx);
                        Update_Rect(indx0, indx1);
                        Update_Prog_FramMax();
                        // Playback restarts at frame 0.
                        Play(0);
                    }
                }
                else
                {
                    // On cancel the clip is left untouched.
                    Boom_Result = 1;
                }
                exit.Dispose();
            }
            catch
            {
            }
            return (Boom_Result);
        }
        /// <summary>
        /// Opens Form_Border on a canvas covering all 12 device blocks, preloaded with the clip's
        /// settings. On OK it turns the clip into a "B" segment whose length is that of the film
        /// the dialog saved. Returns 1 on cancel, else 0; exceptions are not caught here.
        /// </summary>
        public int EDIT_Border(int indx0, int indx1)
        {
            int Boom_Result = 0;
            Form_Border exit = new Form_Border();
            exit.dir_image = Application.StartupPath + "\\QPBIN\\BORD";
            // x1 and y1 start at 100000 and x2 and y2 at 0, so the first block sets both minimum
            // and maximum; if every left edge were above 100000, x1 would stay 100000.
            int x2 = 0;
            int y2 = 0;
            int x1 = 100000;
            int y1 = 100000;
            // For each of the 12 blocks, Width plus the device offset is taken as the right edge
            // and X plus the offset as the left edge. For example, block 0 (X=0, Width=64, offset
            // 0,0) and block 1 (X=0, Width=64, offset 64,0) give x1=0 and x2=128, so Prj_Width is
            // 128.
            for (int i = 0; i <12; i = i + 1)
            {
                if (x2 <= Block_Loction_all[i].Width + Offset_OLGO_device[i].X) { x2 = Block_Loction_all[i].Width + Offset_OLGO_device[i].X; }
                if (y2 <= Block_Loction_all[i].Height + Offset_OLGO_device[i].Y) { y2 = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y; }
                if (x1 > Block_Loction_all[i].X + Offset_OLGO_device[i].X) { x1 = Block_Loction_all[i].X + Offset_OLGO_device[i].X; }
                if (y1 > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y) { y1 = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y; }
            }
            // The canvas size is the bounding box of all blocks; its origin x1,y1 is not passed to
            // the dialog.
            exit.Prj_Width = (x2 - x1);
            exit.Prj_Height = (y2 - y1);
            exit.pictureBox1.Width = exit.Prj_Width;
            exit.pictureBox1.Height = exit.Prj_Height;

            exit.timer1.Interval = Timer_SetSpeed(Prj.Speed);
            exit.CadrDisp.X = 0;
            exit.CadrDisp.Y = 0;
            // The dialog's selection starts at (0,0) with the clip's display size, mirrored in the
            // numeric fields below.
            exit.CadrDisp.Width = MOV[indx0, indx1].CadrDisp.Width;
            exit.CadrDisp.Height = MOV[indx0, indx1].CadrDisp.Height;
            exit.numericX.Value = 0;
            exit.numericY.Value = 0;
            exit.numericWidth.Value = MOV[indx0, indx1].CadrDisp.Width;
            exit.numericHeight.Value = MOV[indx0, indx1].CadrDisp.Height;
            exit.CadrSelect = MOV[indx0, indx1].B_CadrSelect;
            exit.numericUpDown1.Value = MOV[indx0, indx1].lenth;
            // The combo index is read from the current selection MOV[P_Indx, M_Indx], while the
            // other fields come from MOV[indx0, indx1]; they name the same clip only when the
            // caller passes the current indices.
            exit.toolStripComboBox1.SelectedIndex = MOV[P_Indx, M_Indx].B_SelectedIndex;
            exit.checkBox1.Checked = false;
            exit.checkBox2.Checked = false;
            exit.checkBox3.Checked = false;
            exit.checkBox4.Checked = false;
            exit.numericGam.Value = MOV[indx0, indx1].B_Gam_A;
            // A flag value of 1 checks its box; any other value leaves it unchecked, as reset just
            // above.
            if (MOV[indx0, indx1].B_Gam_B == 1) exit.checkBox1.Checked = true;
            if (MOV[indx0, indx1].B_Gam_C == 1) exit.checkBox2.Checked = true;
            if (MOV[indx0, indx1].B_Gam_D == 1) exit.checkBox3.Checked = true;
            if (MOV[indx0, indx1].B_Repeat_B == 1) exit.checkBox4.Checked = true;
            exit.dir = MOV[indx0, indx1].dir;
            if (exit.ShowDialog() == DialogResult.OK)
            {
                // Length comes from the film the dialog saved at exit.dir, and stop = strat +
                // length; for example, strat 50 and 120 frames give stop 170.
                int[] Info = QPFilm_Info(exit.dir);
                MOV[indx0, indx1].lenth = Info[2];
                MOV[indx0, indx1].lenth_real = Info[2];
                MOV[indx0, indx1].stop = MOV[indx0, indx1].strat + Info[2];
                // CadrSource takes the dialog's rectangle as chosen. Because Rectangle is a value
                // type, moving exit.CadrDisp afterwards changes only the copy stored as CadrDisp.
                // For example, (0,0,200,40) with Block_Loction_all at (10,5) gives CadrSource
                // (0,0,200,40) and CadrDisp (10,5,200,40). These two writes go to MOV[P_Indx,
                // M_Indx].
                MOV[P_Indx, M_Indx].CadrSource = exit.CadrDisp;
                exit.CadrDisp.X = Prj.Block_Loction_all.X;
                exit.CadrDisp.Y = Prj.Block_Loction_all.Y;
                MOV[P_Indx, M_Indx].CadrDisp = exit.CadrDisp;
                MOV[indx0, indx1].Mode = "B";
                MOV[indx0, indx1].B_CadrSelect = exit.CadrSelect;
                MOV[indx0, indx1].B_SelectedIndex = exit.toolStripComboBox1.SelectedIndex;
                MOV[indx0, indx1].B_Gam_A = (int)exit.numericGam.Value;
                // Each checkbox is stored back as a 0/1 flag, the reverse of the mapping used to
                // fill the dialog.
                if (exit.checkBox1.Checked == true)
                { MOV[indx0, indx1].B_Gam_B = 1; }
                else
                { MOV[indx0, indx1].B_Gam_B = 0; }
                if (exit.checkBox2.Checked == true)
                { MOV[indx0, indx1].B_Gam_C = 1; }
                else
                { MOV[indx0, indx1].B_Gam_C = 0; }
                if (exit.checkBox3.Checked == true)
                { MOV[indx0, indx1].B_Gam_D = 1; }
                else
                { MOV[indx0, indx1].B_Gam_D = 0; }
                if (exit.checkBox4.Checked == true)
                { MOV[indx0, indx1].B_Repeat_B = 1; }
                else
                { MOV[indx0, indx1].B_Repeat_B = 0; }
                // FramMax becomes this clip's stop, so the timeline ends where this clip ends.
                Prj.FramMax = MOV[indx0, indx1].stop;
                Update_Rect(indx0, indx1);
                Update_Prog_FramMax();
                // Playback restarts from frame 0; the preview is refreshed first with an empty
                // argument and then with "BackImage".
                Prj.Frame = 0;
                Update_PictureBox2("");
                Update_PictureBox2("BackImage");
                Play(Prj.Frame);
            }
            else
            {
                Boom_Result = 1;
            }
            exit.Dispose();
            return (Boom_Result);
        }
        /// <summary>
        /// Lets the user replace the current clip through Form_Gap, sized to the clip's source
        /// rectangle. On OK the clip spans the whole new film from frame 0 and is placed at the
        /// project block location. Returns 1 on cancel; returns 0 when accepted, when no program is
        /// selected, or when Prj.Dir_Work is null, and nothing is shown in the last case.
        /// </summary>
        private int EDIT_GapFilm()
        {
            int Boom_Result = 0;
            int prev_himg = 0;
            int prev_dimg = 0;
            if (Prj.Dir_Work != null)
            {
                timer1.Stop();
                // A program counts as selected only when P_Indx is non-negative and its
                // Prog_Active entry is above 0; otherwise a message box is shown and nothing
                // changes.
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    prev_himg = M_Indx;
                    prev_dimg = P_Indx;
                    Form_Gap Exit = new Form_Gap();
                    Exit.Prj_Width = MOV[P_Indx, M_Indx].CadrSource.Width;
                    Exit.Prj_Height= MOV[P_Indx, M_Indx].CadrSource.Height;
                    Exit.dir = MOV[P_Indx, M_Indx].dir;
                    if (Exit.ShowDialog() == DialogResult.OK)
                    {
                        // Film_Length sets lenth, stop and lenth_real alike, so the clip plays the
                        // whole film; for example, a 90-frame film gives strat 0 and stop 90.
                        int Film_Length = QPFilm_Info(Exit.dir)[2];
                        MOV[P_Indx, M_Indx].lenth = Film_Length;
                        MOV[P_Indx, M_Indx].strat = 0;
                        MOV[P_Indx, M_Indx].stop = Film_Length;
                        MOV[P_Indx, M_Indx].lenth_real = Film_Length;
                        // The display rectangle sits at the project block location with the size
                        // the dialog returned, and the source rectangle covers the same size from
                        // (0,0).
                        MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(Prj.Block_Loction_all.X, Prj.Block_Loction_all.Y, Exit.Prj_Width,Exit.Prj_Height);
                        MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, Exit.Prj_Width, Exit.Prj_Height);
                        Update_Start_Stop(P_Indx);
                        Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                        Update_Rect(P_Indx, M_Indx);
                        Update_Prog_FramMax();
                        Update_PictureBox2("BackImage");
                        Prj.Frame = MOV[P_Indx, M_Indx].strat;
                        // Playback restarts two frames past the clip's start, for example Play(2)
                        // when strat is 0.
                        Play(Prj.Frame + 2);
                    }
                    else
                    {
                        Boom_Result = 1;
                        // Cancel restores the selection indices saved before the dialog.
                        M_Indx = prev_himg;
                        P_Indx = prev_dimg;
                    }
                    Exit.Dispose();
                }
                else
                {
                    MessageBox.Show("لطفا برنامه را انتخاب کنید");
                }
            }
            return (Boom_Result);
        }
        /// <summary>
        /// Writes bm_base to dir_save as PNG bytes, replacing any existing file. As a side effect
        /// on shared project state, it sets Prj.Width and Prj.Height to the bitmap's size.
        /// </summary>
        private void QPImage_Save(string dir_save, Bitmap bm_base)
        {
            Prj.Width =bm_base.Width;
            Prj.Height =bm_base.Height;
            // The old file is deleted first because FileMode.CreateNew throws an IOException when
            // the file already exists.
            if (File.Exists(dir_save))
    File.Delete(dir_save);

  using (BinaryWriter write_qp = new BinaryWriter(File.Open(dir_save, FileMode.CreateNew)))
  {
  MemoryStream ms = new MemoryStream();
  Image c;
  c = new Bitmap(100, 100);
            Bitmap img = new Bitmap(Prj.Width, Prj.Height);
            c.Dispose();
            // A copy of the image is encoded as PNG into memory; the copy is what gets saved, not
            // bm_base itself.
            c = new Bitmap(bm_base);
  c.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
  c.Dispose();
  img.Dispose();

  byte[] b = ms.ToArray();

  // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so the file holds
  // exactly the PNG stream.
  write_qp.Write(b);
  write_qp.Close();
  }
        }
        
        /// <summary>
        /// Writes the frames of the selected film to Work\FMFH, reserves a free slot with a new
        /// film path, and passes the light positions of all twelve devices to the hand-drawing dialog.
        /// On OK the result is stored as an "H" segment. Returns 1 only when cancelled.
        /// </summary>
        private int EDIT_HandEffect()
        {
            int Boom_Result = 0;
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int prev_himg = 0;
            int prev_dimg = 0;
            if (Prj.Dir_Work != null)
            {

                // A negative P_Indx is forced to 0, so program 0 is used when none is selected,
                // and the Prog_Active test decides.
                if (P_Indx < 0) P_Indx = 0;
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    if (ScreenSampel.Length >= 0)
                    {
                        prev_himg = M_Indx;
                        prev_dimg = P_Indx;
                        string Dir_FMFH = Application.StartupPath + "\\Work\\FMFH\\";
                        string Dir_name = "";

                        #region Save_Images_temp
                        int fff;
                        // The FMFH folder is emptied of files and subfolders first;
                        // DirectoryInfo.GetFiles throws DirectoryNotFoundException if the folder
                        // does not exist.
                        DirectoryInfo directoryInfo = new DirectoryInfo(Dir_FMFH);
                        foreach (FileInfo file in directoryInfo.GetFiles()) file.Delete();
                        foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories()) subDirectory.Delete(true);

                        int[] Info = QPFilm_Info(MOV[P_Indx, M_Indx].dir);
                        // One bitmap of the film's stored width and height is reused for every
                        // frame and never cleared, so each frame is drawn over the previous one
                        // before being saved.
                        Bitmap Block = new Bitmap(Info[0], Info[1]);
                        Graphics g = Graphics.FromImage(Block);

                        for (int f = 0; f < MOV[P_Indx, M_Indx].lenth_real; f++)
                        {
                            using (Image frame = QPFilm_Read(MOV[P_Indx, M_Indx].dir, f))
                            {
                                g.DrawImage(frame, new Point(0, 0));
                            }
                            // Frame f is saved as f.bmp (0.bmp, 1.bmp, …) for lenth_real frames.
                            // The content is the PNG stream QPImage_Save writes, and each call
                            // also sets Prj.Width and Prj.Height to the film's size.
                            Dir_name = Dir_FMFH + f + ".bmp";
                            QPImage_Save(Dir_name, Block);
                        }
                        g.Dispose();
                        Block.Dispose();
                        #endregion
                        // Scans this program's slots from 0 up to Fixa and stops at the first one
                        // whose Mode is null; that slot receives the new film, and M_Indx points
                        // at it from here on.
                        M_Indx = 0;
                        for (; M_Indx < Fixa; M_Indx++)
                            if (MOV[P_Indx, M_Indx].Mode == null) break;
                        Form_MakeFilm_Hand Exit = new Form_MakeFilm_Hand();
                        // MoveIndex packs day, hour, minute and second into one number for the
                        // file name. For example, day 5 at 14:07:09 gives 5*1000000 + 14*10000 +
                        // 7*100 + 9 = 5140709, so the path ends in 5140709_Film.qpf.
                        Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + (DateTime.Now.Minute) * 100 + DateTime.Now.Second;
                        string dirr = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                        MOV[P_Indx, M_Indx].dir = dirr + "\\" + Prj.MoveIndex.ToString() + "_Film.qpf";
                        // MAX_Frame is the source film's frame count from QPFilm_Info, while the
                        // number of images saved above follows lenth_real.
                        Exit.MAX_Frame = Info[2];
                        // The size is Width minus X and Height minus Y of Prj.Block_Loction_all,
                        // treating Width and Height as far edges; for example, (10,5,330,69) gives
                        // 320×64.
                        Exit.Prj.Width = Prj.Block_Loction_all.Width - Prj.Block_Loction_all.X;
                        Exit.Prj.Height = Prj.Block_Loction_all.Height - Prj.Block_Loction_all.Y;
                        // The dialog's selection takes the size of the reserved slot's current
                        // CadrDisp, placed at (0,0).
                        Exit.CadrDisp = new Rectangle(0, 0, MOV[P_Indx, M_Indx].CadrDisp.Width, MOV[P_Indx, M_Indx].CadrDisp.Height);
                        Exit.dir = MOV[P_Indx, M_Indx].dir;
                        // Capacity is 10000 × 8 × 12 = 960000, one entry for every [j, i] cell of
                        // the twelve device arrays, so the fill below cannot exceed it; fff counts
                        // the filled entries.
                        Exit.DAT = new Rectangle[10000 * 8 * 12];
                        fff = 0;
                        // All twelve device arrays are scanned the same way: device 0 first, then by
                        // i, then by j. Only the first DAT point of a non-null entry is taken,
                        // shifted by that device's offset. For example, DAT[0] at (3,4) with
                        // offset (100,0) gives (103,4).
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device0[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device0[j, i].DAT[0].X + Offset_OLGO_device[0].X;
                                    Exit.DAT[fff].Y = OLGO_device0[j, i].DAT[0].Y + Offset_OLGO_device[0].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device1[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device1[j, i].DAT[0].X + Offset_OLGO_device[1].X;
                                    Exit.DAT[fff].Y = OLGO_device1[j, i].DAT[0].Y + Offset_OLGO_device[1].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device2[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device2[j, i].DAT[0].X + Offset_OLGO_device[2].X;
                                    Exit.DAT[fff].Y = OLGO_device2[j, i].DAT[0].Y + Offset_OLGO_device[2].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device3[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device3[j, i].DAT[0].X + Offset_OLGO_device[3].X;
                                    Exit.DAT[fff].Y = OLGO_device3[j, i].DAT[0].Y + Offset_OLGO_device[3].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device4[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device4[j, i].DAT[0].X + Offset_OLGO_device[4].X;
                                    Exit.DAT[fff].Y = OLGO_device4[j, i].DAT[0].Y + Offset_OLGO_device[4].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device5[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device5[j, i].DAT[0].X + Offset_OLGO_device[5].X;
                                    Exit.DAT[fff].Y = OLGO_device5[j, i].DAT[0].Y + Offset_OLGO_device[5].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device6[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device6[j, i].DAT[0].X + Offset_OLGO_device[6].X;
                                    Exit.DAT[fff].Y = OLGO_device6[j, i].DAT[0].Y + Offset_OLGO_device[6].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device7[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device7[j, i].DAT[0].X + Offset_OLGO_device[7].X;
                                    Exit.DAT[fff].Y = OLGO_device7[j, i].DAT[0].Y + Offset_OLGO_device[7].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device8[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device8[j, i].DAT[0].X + Offset_OLGO_device[8].X;
                                    Exit.DAT[fff].Y = OLGO_device8[j, i].DAT[0].Y + Offset_OLGO_device[8].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device9[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device9[j, i].DAT[0].X + Offset_OLGO_device[9].X;
                                    Exit.DAT[fff].Y = OLGO_device9[j, i].DAT[0].Y + Offset_OLGO_device[9].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device10[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device10[j, i].DAT[0].X + Offset_OLGO_device[10].X;
                                    Exit.DAT[fff].Y = OLGO_device10[j, i].DAT[0].Y + Offset_OLGO_device[10].Y;
                                    fff++;
                                }
                        for (int i = 0; i < 10000; i++)
                            for (int j = 0; j < 8; j++)
                                if (OLGO_device11[j, i].DAT != null)
                                {
                                    Exit.DAT[fff].X = OLGO_device11[j, i].DAT[0].X + Offset_OLGO_device[11].X;
                                    Exit.DAT[fff].Y = OLGO_device11[j, i].DAT[0].Y + Offset_OLGO_device[11].Y;
                                    fff++;
                                }

                        // Array.Resize trims DAT to the fff points found; if no entry is non-null,
                        // the dialog gets an empty array.
                        Array.Resize(ref Exit.DAT, fff);

                        if (Exit.ShowDialog() == DialogResult.OK)
                        {
                            // On OK, the clip is rebuilt from the film the dialog wrote at
                            // Exit.dir. It spans that film from frame 0, is sized by the dialog's
                            // Prj, and is placed at the project block location.
                            int Film_Length = QPFilm_Info(Exit.dir)[2];
                            MOV[P_Indx, M_Indx].lenth = Film_Length;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = Film_Length;
                            MOV[P_Indx, M_Indx].lenth_real = Film_Length;
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(Prj.Block_Loction_all.X, Prj.Block_Loction_all.Y, Exit.Prj.Width, Exit.Prj.Height);
                            MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, Exit.Prj.Width, Exit.Prj.Height);                                                        
                            // Mode "H" is non-null, so the free-slot scan above skips this slot on
                            // later calls.
                            MOV[P_Indx, M_Indx].Mode = "H";
                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_Film";
                            MOV[P_Indx, M_Indx].BaseDir = dirr;
                            // Directory.CreateDirectory does nothing if the program folder already
                            // exists.
                            Directory.CreateDirectory(dirr);
                            // Rebuilt from Name; it is the path set before the dialog.
                            MOV[P_Indx, M_Indx].dir = dirr + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";                            
                            Update_Start_Stop(P_Indx);
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            Play(Prj.Frame + 2);
                            // When panel9 is visible, Update_WifiFilm is also called after
                            // playback restarts.
                            if (panel9.Visible == true)
                            {
                                Update_WifiFilm();
                            }
                        }
                        else
                        {
                            // On cancel, with M_Indx still on the reserved slot, MOV_Delete(1) is
                            // called. The frame and trackBar1 then return to 0 before the timeline
                            // is refreshed, and the selection indices are left as they are.
                            if (P_Indx > -1 && M_Indx > -1) { MOV_Delete(1); Prj.Frame = 0; trackBar1.Value = Prj.Frame; Update_Start_Stop(P_Indx); Update_Prog_FramMax(); Update_PictureBox2("BackImage"); }
                            Boom_Result = 1;
                        }
                        Exit.Dispose();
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
            return (Boom_Result);
        }
        /// <summary>
        /// Opens Form_MakeFilm on a canvas covering all 12 device blocks. On OK it stores the
        /// result in the current clip as an "MF" segment placed at the box's top-left corner. It
        /// needs Prj.Dir_Work and a selected program, and shows a message instead when ScreenSampel
        /// is empty. Returns 1 on cancel, else 0.
        /// </summary>
        private int EDIT_MakeFilm()
        {
            int Boom_Result = 0;
            int prev_himg = 0;
            int prev_dimg = 0;
            if (Prj.Dir_Work != null)
            {
                timer1.Stop();
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    if (ScreenSampel.Length > 0)
                    {
                        prev_himg = M_Indx;
                        prev_dimg = P_Indx;
                        Form_MakeFilm Exit = new Form_MakeFilm();
                        Exit.dir_Work = System.Windows.Forms.Application.StartupPath + "\\WorkEffect\\";
                        int x2 = 0;
                        int y2 = 0;
                        int x1 = 100000;
                        int y1 = 100000;
                        // Same bounding box as in the border and text editors, over all 12 blocks.
                        for (int i = 0; i < 12; i = i + 1)
                        {
                            if (x2 <= Block_Loction_all[i].Width + Offset_OLGO_device[i].X) { x2 = Block_Loction_all[i].Width + Offset_OLGO_device[i].X; }
                            if (y2 <= Block_Loction_all[i].Height + Offset_OLGO_device[i].Y) { y2 = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y; }
                            if (x1 > Block_Loction_all[i].X + Offset_OLGO_device[i].X) { x1 = Block_Loction_all[i].X + Offset_OLGO_device[i].X; }
                            if (y1 > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y) { y1 = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y; }
                        }
                        Exit.Prj.Width = (x2 - x1);
                        Exit.Prj.Height = (y2 - y1);
                        // The dialog's zoom is the project zoom plus 10; for example, 100 becomes
                        // 110.
                        Exit.Zoom = Prj.Zoom + 10;
                        Exit.CadrDisp = new Rectangle(0, 0, Exit.Prj.Width, Exit.Prj.Height);
                        Exit.dir_ = MOV[P_Indx, M_Indx].dir;
                        Exit.DIR_MakeFilm = MOV[P_Indx, M_Indx].DIR_MakeFilm;
                        // UP_dateScreen_Show is called with the clip's Device_Code before the
                        // dialog opens.
                        UP_dateScreen_Show(MOV[P_Indx, M_Indx].Device_Code);
                        
                        if (Exit.ShowDialog() == DialogResult.OK)
                        {
                            int Film_Length = QPFilm_Info(Exit.dir_)[2];
                            MOV[P_Indx, M_Indx].lenth = Film_Length;
                            MOV[P_Indx, M_Indx].strat = 0;
                            MOV[P_Indx, M_Indx].stop = Film_Length;
                            MOV[P_Indx, M_Indx].lenth_real = Film_Length;
                            // The display rectangle starts at the bounding-box origin x1,y1 with
                            // the size of the dialog's bm_screen; CadrSource is not changed here.
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(x1, y1, Exit.bm_screen.Width, Exit.bm_screen.Height);
                            MOV[P_Indx, M_Indx].Mode = "MF";
                            Update_Start_Stop(P_Indx);
                            Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                            Update_Rect(P_Indx, M_Indx);
                            Update_Prog_FramMax();
                            Update_PictureBox2("BackImage");
                            Prj.Frame = MOV[P_Indx, M_Indx].strat;
                            Play(Prj.Frame + 2);
                        }
                        else
                        {
                            Boom_Result = 1;
                            M_Indx = prev_himg;
                            P_Indx = prev_dimg;
                        }
                        Exit.Dispose();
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
            return (Boom_Result);
        }
        /// <summary>
        /// Returns true when the file cannot be opened for exclusive read-write access, which is
        /// how another open handle shows up. FileMode.OpenOrCreate creates an empty file when none
        /// exists. Only IOException counts as locked; other exceptions, such as
        /// UnauthorizedAccessException, reach the caller.
        /// </summary>
        public bool IsFileLocked(string filename)
        {
            bool Locked = false;
            try
            {
                FileStream fs =
                    System.IO.File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                fs.Close();
            }
            catch (IOException)
            {
                Locked = true;
            }
            return Locked;
        }
        /// <summary>
        /// Opens Form_MIX on the current clip and, on OK, stores its film as an "M" segment whose
        /// position combines the dialog's offset with the clip's device offset. Returns 1 on
        /// cancel, else 0.
        /// </summary>
        private int EDIT_MIX()
        {
            int Boom_Result = 0;
            int prev_himg = 0;
            int prev_dimg = 0;
            if (Prj.Dir_Work != null)
            {
                timer1.Stop();
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    prev_himg = M_Indx;
                    prev_dimg = P_Indx;
                    Form_MIX Exit = new Form_MIX();
                    Exit.dir_Work = Application.StartupPath + "\\WorkEffect\\";
                    // The mix opens on the size it was made with, the size of its film.
                    Exit.Prj.Width = MOV[P_Indx, M_Indx].CadrSource.Width;
                    Exit.Prj.Height = MOV[P_Indx, M_Indx].CadrSource.Height;
                    Exit.Zoom = Prj.Zoom + 10;
                    // The dialog's timer runs at a fixed 5 ms interval rather than the project
                    // speed used by the film and border editors.
                    Exit.timer1.Interval = 5;
                    // The dialog's display rectangle uses the project size, while Exit.Prj above
                    // uses the film's size.
                    Exit.CadrDisp = new Rectangle(0, 0, Prj.Width, Prj.Height);
                    Exit.dir = MOV[P_Indx, M_Indx].dir;
                    Exit.DIR_Mix = MOV[P_Indx, M_Indx].DIR_Mix;
                    UP_dateScreen_Show(MOV[P_Indx, M_Indx].Device_Code);
                    // MAX_Frame is the clip's real length, lenth_real.
                    Exit.MAX_Frame = MOV[P_Indx, M_Indx].lenth_real;
                    if (Exit.ShowDialog() == DialogResult.OK)
                    {
                        int Film_Length = QPFilm_Info(Exit.dir)[2];
                        MOV[P_Indx, M_Indx].lenth = Film_Length;
                        MOV[P_Indx, M_Indx].strat = 0;
                        MOV[P_Indx, M_Indx].stop = Film_Length;
                        MOV[P_Indx, M_Indx].lenth_real = Film_Length;
                        // The position is the dialog's Offset_bm_screen plus the offset of the
                        // clip's device; for example, (10,20) with device offset (128,0) gives
                        // (138,20). The size is bm_screen's, which also sizes CadrSource from
                        // (0,0).
                        MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(Exit.Offset_bm_screen.X + Offset_OLGO_device[MOV[P_Indx, M_Indx].Device_Code].X, Exit.Offset_bm_screen.Y + Offset_OLGO_device[MOV[P_Indx, M_Indx].Device_Code].Y, Exit.bm_screen.Width, Exit.bm_screen.Height);
                        MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, Exit.bm_screen.Width, Exit.bm_screen.Height);
                        MOV[P_Indx, M_Indx].Mode = "M";
                        Update_Start_Stop(P_Indx);
                        Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                        Update_Rect(P_Indx, M_Indx);
                        Update_Prog_FramMax();
                        Update_PictureBox2("BackImage");
                        Prj.Frame = MOV[P_Indx, M_Indx].strat;
                        Play(Prj.Frame + 2);
                    }
                    else
                    {
                        Boom_Result = 1;
                        M_Indx = prev_himg;
                        P_Indx = prev_dimg;
                    }
                    Exit.Dispose();
                }
                else
                {
                    MessageBox.Show("لطفا برنامه را انتخاب کنید");
                }
            }
            return (Boom_Result);
        }
        /// <summary>
        /// Opens Form_TEXT on a canvas covering all 12 device blocks. On OK it places the produced
        /// film at the box's top-left corner x1,y1, spanning the whole film from frame 0. Returns 1
        /// on cancel, else 0.
        /// </summary>
        private int EDIT_TEXT()
        {
            int Boom_Result = 0;
            int prev_himg = 0;
            int prev_dimg = 0;
            if (Prj.Dir_Work != null)
            {
                timer1.Stop();
                if (P_Indx > -1 && Prj.Prog_Active[P_Indx] > 0)
                {
                    prev_himg = M_Indx;
                    prev_dimg = P_Indx;
                    Form_TEXT Exit = new Form_TEXT();
                    Exit.dir_Work = Application.StartupPath + "\\WorkEffect\\";
                    int x2 = 0;
                    int y2 = 0;
                    int x1 = 100000;
                    int y1 = 100000;
                    // Same bounding-box scan as in EDIT_Border; x1 and y1 are kept for placing the
                    // result.
                    for (int i = 0; i < 12; i = i + 1)
                    {
                        if (x2 <= Block_Loction_all[i].Width + Offset_OLGO_device[i].X) { x2 = Block_Loction_all[i].Width + Offset_OLGO_device[i].X; }
                        if (y2 <= Block_Loction_all[i].Height + Offset_OLGO_device[i].Y) { y2 = Block_Loction_all[i].Height + Offset_OLGO_device[i].Y; }
                        if (x1 > Block_Loction_all[i].X + Offset_OLGO_device[i].X) { x1 = Block_Loction_all[i].X + Offset_OLGO_device[i].X; }
                        if (y1 > Block_Loction_all[i].Y + Offset_OLGO_device[i].Y) { y1 = Block_Loction_all[i].Y + Offset_OLGO_device[i].Y; }
                    }
                    Exit.Prj.Width = (x2 - x1);
                    Exit.Prj.Height = (y2 - y1);
                    Exit.dir = MOV[P_Indx, M_Indx].dir;
                    Exit.DIR_text = MOV[P_Indx, M_Indx].DIR_text;
                    if (Exit.ShowDialog() == DialogResult.OK)
                    {
                        int Film_Length = QPFilm_Info(Exit.dir)[2];
                        MOV[P_Indx, M_Indx].lenth = Film_Length;
                        MOV[P_Indx, M_Indx].strat = 0;
                        MOV[P_Indx, M_Indx].stop = Film_Length;
                        MOV[P_Indx, M_Indx].lenth_real = Film_Length;
                        // The display rectangle is at (x1,y1) and the source at (0,0), both with
                        // the dialog's size; for example, x1=0, y1=0 and a 128×64 canvas make both
                        // (0,0,128,64).
                        MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(x1, y1, Exit.Prj.Width, Exit.Prj.Height);
                        MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, Exit.Prj.Width, Exit.Prj.Height); 
                        Update_Start_Stop(P_Indx);
                        Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                        Update_Rect(P_Indx, M_Indx);
                        Update_Prog_FramMax();
                        Update_PictureBox2("BackImage");
                        Prj.Frame = MOV[P_Indx, M_Indx].strat;
                        Play(Prj.Frame + 2);
                    }
                    else
                    {
                        Boom_Result = 1;
                        M_Indx = prev_himg;
                        P_Indx = prev_dimg;
                    }
                    Exit.Dispose();
                }
                else
                {
                    MessageBox.Show("لطفا برنامه را انتخاب کنید");
                }
            }
            return (Boom_Result);
        }
  
     
        
    }
 
}
