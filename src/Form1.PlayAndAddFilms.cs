/*
 * Adds clips to a grid of film slots and draws the current frame of every clip onto the preview
 * picture box, either as the composited image or as coloured sample dots. Each add handler picks
 * the first free slot in row P_Indx of MOV and names a .qpf output file under Dir_Work\ProgN. It
 * then lets a converter dialog write that file and fills the slot's timing and rectangles from the
 * dialog before calling Play. Play reads frames back through QPFilm_Read, which seeks through a
 * frame-offset table stored in each .qpf file. The shared fields bmScreen, gScreen, bmScreen_zoom
 * and gScreen_zoom are rebuilt or reused by each Play call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        //-------------------
        #region Play Movie
        private void Play(int Frame)
        {
            // The image on screen before this frame is kept so the finally block can free it once
            // a new image has replaced it.
            Image shown = pictureBox1.Image;
            try
            {
                // Frame 0 starts a new pass, so only then is the backing bitmap reallocated; later
                // frames draw into the same bmScreen.
                if (Frame == 0)      //سسشن جدید
                {
                    Bitmap bmOld = bmScreen;
                    // If the block area is wider or taller than the picture box in either
                    // dimension, the bitmap takes the block size in both; otherwise it takes the
                    // box size. With a 300x100 block and a 200x200 box, width 300 exceeds 200, so
                    // the bitmap is 300x100.
                    if (Prj.Block_Loction_all.Width > pictureBox1.Width || Prj.Block_Loction_all.Height > pictureBox1.Height)
                    {
                        bmScreen = new Bitmap(Prj.Block_Loction_all.Width, Prj.Block_Loction_all.Height);
                    }
                    else
                    {
                        bmScreen = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    }
                    // The old bitmap is released only after the replacement exists, and only on
                    // frame 0.
                    if (bmOld != null) bmOld.Dispose();
                }
                gScreen = Graphics.FromImage(bmScreen);
                gScreen.Clear(Color.Black);

                // Every cell of the Fixa by Fixa grid is checked, and each clip whose [strat,
                // stop) range holds Frame is drawn. Clips are painted in row-major order, so a
                // later cell covers an earlier one where they overlap.
                for (int j = 0; j < Fixa; j++)            //-----
                {
                    for (int k = 0; k < Fixa; k++)
                    {
                        if ((Frame >= MOV[j, k].strat) && (Frame < MOV[j, k].stop))      //------بررسی شرط فرم مربوط به هر فایل
                        {
                            // The clip-local frame is (Frame - strat + strat_offset) modulo
                            // lenth_real, so a clip loops when its visible range is longer than
                            // its real length. With strat 10, strat_offset 5, lenth_real 20 and
                            // Frame 30, it reads frame (20 + 5) % 20 = 5.
                            using (Image read = QPFilm_Read(MOV[j, k].dir, ((Frame - MOV[j, k].strat) + MOV[j, k].strat_offset) % MOV[j, k].lenth_real))
                            using (bmbase = new Bitmap(read))
                                gScreen.DrawImage(bmbase, MOV[j, k].CadrDisp, MOV[j, k].CadrSource, GraphicsUnit.Pixel);

                            // Prj.CadrDisp follows the selected slot only on frames where that
                            // slot is visible; otherwise it keeps its last value.
                            if (j == P_Indx && k == M_Indx)
                            {
                                Prj.CadrDisp = MOV[P_Indx, M_Indx].CadrDisp;
                            }
                        }
                    }

                }

                //--
                if (Prj.Screen_Show == 0 || Prj.Screen_Show == 2)
                {
                    // Modes 0 and 2 lay the block image unscaled over the composited frame. The
                    // visible part is then picked by the zoom rectangle and the scroll bars.
                    BlockView(gScreen, Prj.CadrDisp);
                    bmScreen_zoom = new Bitmap(bmScreen.Width, bmScreen.Height);
                    gScreen_zoom = Graphics.FromImage(bmScreen_zoom);
                    gScreen_zoom.Clear(Color.Black);
                    // The crop window is the bitmap size divided by Zoom + 1, so Zoom 1 shows half
                    // the width and half the height. DrawImage then stretches that window over the
                    // full-size zoom bitmap.
                    rec_Zoom.Width = bmScreen.Width / (Prj.Zoom + 1);
                    rec_Zoom.Height = bmScreen.Height / (Prj.Zoom + 1);
                    rec_Zoom.X = hScrollBar1.Value;
                    rec_Zoom.Y = vScrollBar2.Value;

                    gScreen_zoom.DrawImage(bmScreen, new Rectangle(0, 0, bmScreen.Width, bmScreen.Height), rec_Zoom, GraphicsUnit.Pixel);
                    pictureBox1.Image = bmScreen_zoom;
                }

                // Mode 1 draws no image. It draws one filled circle per sample point in
                // ScreenSampel, coloured from bmScreen at that point shifted by the offset of the
                // device selected in listBox2. If Screen_Show is none of 0, 1 or 2, the picture
                // box keeps its current image.
                if (Prj.Screen_Show == 1)
                {
                    Color C = Color.Black;
                    bmScreen_zoom = new Bitmap(bmScreen.Width, bmScreen.Height);
                    gScreen_zoom = Graphics.FromImage(bmScreen_zoom);
                    gScreen_zoom.Clear(Color.Black);
                    for (int d = 0; d < ScreenSampel.Length; d++)
                    {
                        if (Prj.Zoom > 0)
                        {
                            // Coordinates with a negative x or y are not read, and the dot keeps
                            // the colour of the previous sample, or black for the first one.
                            sam_x = ScreenSampel[d].X + Offset_OLGO_device[listBox2.SelectedIndex].X;
                            sam_y = ScreenSampel[d].Y + Offset_OLGO_device[listBox2.SelectedIndex].Y;
                            if (sam_x >= 0 && sam_y >= 0)
                            {
                                C = bmScreen.GetPixel(sam_x, sam_y);
                            }

                            // The dot position is scroll-relative with a margin of 3, scaled by
                            // Zoom + 3. At Zoom 1, a sample at (10, 5) with zero offset and scroll
                            // lands at (13 * 4, 8 * 4) = (52, 32), with a diameter of 2.
                            sam_x = ((ScreenSampel[d].X + Offset_OLGO_device[listBox2.SelectedIndex].X) - hScrollBar1.Value + 3) * (Prj.Zoom + 3);
                            sam_y = ((ScreenSampel[d].Y + Offset_OLGO_device[listBox2.SelectedIndex].Y) - vScrollBar2.Value + 3) * (Prj.Zoom + 3);
                            if (sam_x >= 0 && sam_y >= 0)
                            {
                                using (SolidBrush dot = new SolidBrush(C))
                                    gScreen_zoom.FillEllipse(dot, sam_x, sam_y, Prj.Zoom + 3 - 2, Prj.Zoom + 3 - 2);
                                // The grey rim is drawn only while the timer is stopped, so paused
                                // frames show outlined dots and running playback shows plain ones.
                                if (timer1.Enabled == false)
                                {
                                    using (Pen rim = new Pen(Color.FromArgb(180, 180, 180)))
                                        gScreen_zoom.DrawEllipse(rim, sam_x, sam_y, Prj.Zoom + 3 - 2, Prj.Zoom + 3 - 2);
                                }
                            }
                        }
                        else
                        {
                            // At Zoom 0 there is no negative-coordinate check, and GetPixel is
                            // called on every shifted sample point.
                            sam_x = ScreenSampel[d].X + Offset_OLGO_device[listBox2.SelectedIndex].X;
                            sam_y = ScreenSampel[d].Y + Offset_OLGO_device[listBox2.SelectedIndex].Y;
                            C = bmScreen.GetPixel(sam_x, sam_y);

                            // Here the margin is 2 and the scale is 2, so a sample at (10, 5) with
                            // no offset or scroll is drawn at (24, 14) as a 2x2 dot.
                            sam_x = ((ScreenSampel[d].X + Offset_OLGO_device[listBox2.SelectedIndex].X) - hScrollBar1.Value + 2) * 2;
                            sam_y = ((ScreenSampel[d].Y + Offset_OLGO_device[listBox2.SelectedIndex].Y) - vScrollBar2.Value + 2) * 2;

                            using (SolidBrush dot = new SolidBrush(C))
                                gScreen_zoom.FillEllipse(dot, sam_x, sam_y, 2, 2);
                            if (timer1.Enabled == false)
                            {
                                using (Pen rim = new Pen(Color.FromArgb(180, 180, 180)))
                                    gScreen_zoom.DrawEllipse(rim, sam_x, sam_y, Prj.Zoom + 3 - 2, Prj.Zoom + 3 - 2);
                            }
                        }
                    }

                    pictureBox1.Image = bmScreen_zoom;
                }

                // The toolbar label shows Prj.Frame, not the Frame argument, so it reflects
                // whatever the caller stored there.
                toolStripLabel1.Text = Prj.Frame.ToString();
            }
            catch
            {
            }
            finally
            {
                // What the frame drew with, and any image it replaced or did not show, is freed,
                // also when the frame is dropped.
                if (shown != null && shown != pictureBox1.Image) shown.Dispose();
                // A zoom bitmap that was built but never shown, for example when an exception cut
                // the frame short, is freed here.
                if (bmScreen_zoom != null && bmScreen_zoom != pictureBox1.Image) bmScreen_zoom.Dispose();
                // The graphics objects are released on every call, so the next call must create
                // them again from FromImage.
                if (gScreen != null) gScreen.Dispose();
                if (gScreen_zoom != null) gScreen_zoom.Dispose();
            }
        }
        #endregion

        #region mergeFile
        /// <summary>
        /// Merge two files into one
        /// </summary>
        /// <param name="strFileIn1">The first input file name</param>
        /// <param name="strFileIn2">The second input file name</param>
        /// <param name="strFileOut">The output file name</param>
        /// <returns>Empty string if there's no error</returns>
        public string mergeFiles(string strFileIn1, string strFileIn2, string strFileOut)
        {
            string strRet = string.Empty;
            try
            {
                // Copies all of strFileIn1, then all of strFileIn2, into strFileOut. An existing
                // output file is emptied first, so none of its old bytes stay after the merged data.
                using (FileStream fsIn1 = File.OpenRead(strFileIn1))
                    using (FileStream fsIn2 = File.OpenRead(strFileIn2))
                        using (FileStream fsOut = File.Create(strFileOut))
                        {
                            // Input is copied in 1024-byte chunks until Read returns 0. Only
                            // nCurrRead bytes are written each time, because the last chunk is
                            // usually shorter than the buffer.
                            byte[] byBuff = new byte[1024];
                            int nCurrRead;
                            while ((nCurrRead = fsIn1.Read(byBuff, 0, 1024)) > 0)
                            {
                                fsOut.Write(byBuff, 0, nCurrRead);
                            }
                            while ((nCurrRead = fsIn2.Read(byBuff, 0, 1024)) > 0)
                            {
                                fsOut.Write(byBuff, 0, nCurrRead);
                            }
                        }
            }
            catch (Exception ex)
            {
                // Any failure to open, read or write is turned into its message text. Both inputs
                // are opened before File.Create, so a missing input leaves an existing output file
                // untouched.
                strRet = ex.Message;
            }

            return strRet;
        }

        #endregion

        /// <summary>
        /// Draws the rectangle outline plus four 4x4 handle squares centred on its edges. For rec
        /// (0, 0, 100, 50) the handles sit at (47, 0), (47, 46), (0, 22) and (96, 22).
        /// </summary>
        private void CadrView(Graphics gcv, Rectangle rec)
        {
            if (gcv != null)
            {
                gcv.DrawRectangle(new Pen(Brushes.Yellow, 1), rec);
                gcv.DrawRectangle(new Pen(Brushes.Yellow, 1), new Rectangle(rec.X + rec.Width / 2 - 3, rec.Y, 4, 4));
                gcv.DrawRectangle(new Pen(Brushes.Yellow, 1), new Rectangle(rec.X + rec.Width / 2 - 3, rec.Y + rec.Height - 4, 4, 4));
                gcv.DrawRectangle(new Pen(Brushes.Yellow, 1), new Rectangle(rec.X, rec.Y + rec.Height / 2 - 3, 4, 4));
                gcv.DrawRectangle(new Pen(Brushes.Yellow, 1), new Rectangle(rec.X + rec.Width - 4, rec.Y + rec.Height / 2 - 3, 4, 4));
            }
        }
        /// <summary>
        /// Paints Prj.Block_bm_all unscaled at the origin of the given surface.
        /// </summary>
        private void BlockView(Graphics gcv, Rectangle rec)
        {
            if (gcv != null)
            {
                gcv.DrawImage(Prj.Block_bm_all, new Point(0, 0));               
            }
        }
        #region  QPFilm_Read

        /// <summary>
        /// Returns frame f of a .qpf file as a new bitmap. A missing file or a failed read gives a
        /// blank 10x10 bitmap instead, and a failure also writes its message to the status label.
        /// </summary>
        public Image QPFilm_Read(string dir, int f)
        {
            Image tmp = new Bitmap(10, 10);
            if (File.Exists(dir))
            {
                BinaryReader bin = null;
                try
                {
                    bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read, FileShare.Read));

                    // The header is eight Int32 values, 32 bytes in all. A table of Int64 end
                    // offsets follows, one per frame, and stop gives the number of entries. Frame
                    // data starts right after that table.
                    int Mode, Width, Height, S_Width, S_Height, lenth, start, stop;
                    long offset, frameEnd;
                    Mode = bin.ReadInt32();
                    Width = bin.ReadInt32();
                    Height = bin.ReadInt32();
                    S_Width = bin.ReadInt32();
                    S_Height = bin.ReadInt32();
                    lenth = bin.ReadInt32();
                    start = bin.ReadInt32();
                    stop = bin.ReadInt32();
                    offset = 0;
                    // Entry f - 1 holds where frame f starts, and frame 0 starts at offset 0, so
                    // that entry is read only when f is above 0.
                    if (f != 0)
                    {
                        bin.BaseStream.Seek((f - 1) * 8 + 32, SeekOrigin.Begin);
                        offset = bin.ReadInt64();
                    }
                    // Entry f holds where frame f ends, so the frame's byte count is frameEnd -
                    // offset.
                    bin.BaseStream.Seek(f * 8 + 32, SeekOrigin.Begin);
                    frameEnd = bin.ReadInt64();
                    // Worked example: stop = 3 and entries 100, 250, 400. For f = 1, offset = 100
                    // and frameEnd = 250, so 150 bytes are read from 32 + 3 * 8 + 100 = 156.
                    bin.BaseStream.Seek(stop * 8 + 32 + offset, SeekOrigin.Begin);
                    byte[] frameBytes = bin.ReadBytes((int)(frameEnd - offset));
                    ms = new MemoryStream(frameBytes);
                    // The decoded image is copied into a new Bitmap before the stream is closed.
                    // The returned image therefore does not rely on the MemoryStream staying open.
                    using (Image read = Image.FromStream(ms)) { tmp = new Bitmap(read); }
                    ms.Close();
                    bin.Close();
                }

                catch (Exception ex)
                {
                    toolStripStatusLabel1.Text = ex.Message + "Code1:" ;
                }
                finally
                {
                    // A failed read must not keep the film locked for the reads after it.
                    if (bin != null) bin.Close();
                }
            }
            return tmp;
        }
        #endregion

        #region QPFilm_Info
        /// <summary>
        /// Reads the 32-byte .qpf header into a reordered array. Indexes 0 to 2 hold the sixth to
        /// eighth fields (lenth, start, stop), and indexes 3 to 7 hold the first five (Mode, Width,
        /// Height, S_Width, S_Height). A missing or unreadable file leaves the array at all zeros.
        /// </summary>
        public int[] QPFilm_Info(string dir)
        {
            int[] info = new int[8];
            if (File.Exists(dir))
            {

                BinaryReader bin = null;
                try
                {
                    bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read, FileShare.Read));
                    info[3] = bin.ReadInt32();
                    info[4] = bin.ReadInt32();
                    info[5] = bin.ReadInt32();
                    info[6] = bin.ReadInt32();
                    info[7] = bin.ReadInt32();
                    info[0] = bin.ReadInt32();
                    info[1] = bin.ReadInt32();
                    info[2] = bin.ReadInt32();
                    bin.Close();
                }

                catch (Exception ex)
                {
                    toolStripStatusLabel1.Text = ex.Message;
                    if (bin != null) bin.Close();
                }
            }

            return info;
        }
        #endregion

        /// <summary>
        /// Adds a video clip. Nothing happens unless a work directory is set, and sample points
        /// must exist before the file dialog opens.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)      //Button Add Video
        {
            // Playback stops and the play button shows its play icon, so the timer does not redraw
            // while slots change.
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int M_Indx_tmp = 0, P_Indx_tmp = 0;
            if (Prj.Dir_Work != null)
            {
                {
                    timer1.Stop();
                    if (ScreenSampel.Length > 0)
                    {

                        if (P_Indx < 0)
                        {
                            P_Indx = 0;
                        }
                        
                        OpenFileDialog dialog = new OpenFileDialog();
                        dialog.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                        dialog.Filter = " Video File (*.avi,*.mpg,*.mpeg,*.wmv,*.mp4,*.mov)|*.avi;*.mpg;*.mpeg;*.wmv;*.mp4;*.mov;";
                        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            try
                            {

                                // The current indices are saved so that a cancelled conversion can
                                // put the selection back as it was.
                                M_Indx_tmp = M_Indx;
                                P_Indx_tmp = P_Indx;
                                M_Indx = 0;

                                M_Indx = 0;
                                // M_Indx stops at the first slot in row P_Indx whose Mode is null.
                                // If none is free, it ends at Fixa.
                                for (; M_Indx < Fixa; M_Indx++)
                                {
                                    if (MOV[P_Indx, M_Indx].Mode == null)
                                        break;
                                }
                                if (M_Indx > 98)
                                {
                                    MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                    return;
                                }
                                // The slot is claimed before the dialog by setting Mode. On cancel
                                // the Mode is set back to null, which frees the slot again for the
                                // next search.
                                MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(0, 0, 256, 128);
                                MOV[P_Indx, M_Indx].Mode = "A";
                                // The name prefix packs day, hour, minute and second into one
                                // number. Day 5 at 14:07:09 gives 5*1000000 + 14*10000 + 7*100 + 9
                                // = 5140709.
                                Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100+DateTime.Now.Second;

                                MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension(dialog.FileName);
                                string Path_prog = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                                MOV[P_Indx, M_Indx].BaseDir = Path_prog;
                                System.IO.Directory.CreateDirectory(Path_prog);
                                // The converter writes its frames to this .qpf path, which Play
                                // later reads through QPFilm_Read.
                                MOV[P_Indx, M_Indx].dir = Path_prog + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";
                                Form_Converter_Video fcv = new Form_Converter_Video();

                                fcv.dir_Base = dialog.FileName;
                                fcv.dir_Out = MOV[P_Indx, M_Indx].dir;
                                fcv.FormatSave = System.Drawing.Imaging.ImageFormat.Jpeg;
                                fcv.P_Width = Prj.Width;
                                fcv.P_Height = Prj.Height;
                                fcv.Grayscale = false;
                              fcv.SizeChanged_Enable = true;
                                int lenth;
                                if (fcv.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    // The clip spans frames 0 to lenth, and lenth_real is set to
                                    // the same value, so playback starts with no looping. The
                                    // source and display rectangles take the converter's frame
                                    // size at the origin.
                                    lenth = fcv.MaxFrame;

                                    MOV[P_Indx, M_Indx].lenth = lenth;
                                    MOV[P_Indx, M_Indx].strat = 0;
                                    MOV[P_Indx, M_Indx].stop = lenth;
                                    MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, fcv.CadrDisp.Width, fcv.CadrDisp.Height);
                                    MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;
                                    MOV[P_Indx, M_Indx].lenth_real = lenth;

                                    // Prj.FramMax and Prj.Frame are read from the slot after
                                    // Update_Start_Stop has run, so they take the values it left
                                    // there.
                                    Update_Start_Stop(P_Indx);
                                    Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                                    Update_Rect(P_Indx, M_Indx);
                                    Update_Prog_FramMax();
                                    Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                    Play(Prj.Frame);
                                    Update_PictureBox2("");
                                    Update_PictureBox2("BackImage");
                                    if (panel9.Visible == true)
                                    {
                                        Update_WifiFilm();
                                    }
                                    UPdate_FitMove_OLGHO();
                                }
                                else
                                {
                                    // On cancel, any partial output file is deleted before the
                                    // slot is cleared and the saved indices are restored.
                                    if (File.Exists(MOV[P_Indx, M_Indx].dir))
                                    {
                                        File.Delete(MOV[P_Indx, M_Indx].dir);
                                    }
                                    MOV[P_Indx, M_Indx].Mode = null;
                                    MOV[P_Indx, M_Indx].dir = null;
                                    MOV[P_Indx, M_Indx].BaseDir = null;
                                    M_Indx = M_Indx_tmp;
                                    P_Indx = P_Indx_tmp;
                                }
                                fcv.Dispose();


                            }
                            catch (Exception ee)
                            {
                                MessageBox.Show(ee.ToString());
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a GIF clip in the same way as the video handler. It uses slot mode "G", an initial
        /// display size of the project size, and the GIF converter.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)      //Button Add Gif
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int M_Indx_tmp = 0, P_Indx_tmp = 0;
            if (Prj.Dir_Work != null)
            {

                if (ScreenSampel.Length > 0)
                {


                    if (P_Indx < 0)
                    {
                        P_Indx = 0;
                    }
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = " GIF File (*.gif)|*.gif;";
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {

                            M_Indx_tmp = M_Indx;
                            P_Indx_tmp = P_Indx;
                            M_Indx = 0;

                            M_Indx = 0;
                            for (; M_Indx < Fixa; M_Indx++)
                            {
                                if (MOV[P_Indx, M_Indx].Mode == null)
                                    break;
                            }
                            if (M_Indx > 98)
                            {
                                MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                return;
                            }
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(0, 0, Prj.Width, Prj.Height);
                            MOV[P_Indx, M_Indx].Mode = "G";
                            Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100+DateTime.Now.Second;

                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension(dialog.FileName);

                            string Path_prog = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                            MOV[P_Indx, M_Indx].BaseDir = Path_prog;
                            System.IO.Directory.CreateDirectory(Path_prog);
                            MOV[P_Indx, M_Indx].dir = Path_prog + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";

                            Form_Converter_GIF fcg = new Form_Converter_GIF();

                            fcg.dir_Base = dialog.FileName;
                            fcg.dir_Out = MOV[P_Indx, M_Indx].dir;
                            fcg.FormatSave = System.Drawing.Imaging.ImageFormat.Jpeg;


                            fcg.Code = "GIF";




                            fcg.Prj_Width = Prj.Width;
                            fcg.Prj_Height = Prj.Height;

                            // The frame size comes from fcg.MOV.CadrDisp. Update_Rect runs here
                            // before Update_Start_Stop, the reverse of the video handler's order.
                            if (fcg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                int[] Info = QPFilm_Info(MOV[P_Indx, M_Indx].dir);
                                int lenth = fcg.MaxFrame;

                                MOV[P_Indx, M_Indx].lenth = lenth;
                                MOV[P_Indx, M_Indx].strat = 0;
                                MOV[P_Indx, M_Indx].stop = lenth;
                                MOV[P_Indx, M_Indx].lenth_real = lenth;

                                MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, fcg.MOV.CadrDisp.Width, fcg.MOV.CadrDisp.Height);
                                MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;
                                Update_Rect(P_Indx, M_Indx);
                                Update_Start_Stop(P_Indx);
                                Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                                Update_Prog_FramMax();
                                Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                // The first frame shown is two past the clip start, while
                                // Prj.Frame itself stays at the start.
                                Play(Prj.Frame + 2);
                                Update_PictureBox2("");
                                Update_PictureBox2("BackImage");

                                if (panel9.Visible == true)
                                {
                                    Update_WifiFilm();

                                }
                                UPdate_FitMove_OLGHO();
                            }
                            else
                            {

                                // Cancel clears the slot but leaves on disk any file the converter
                                // may have written. Exceptions in this handler are dropped without
                                // a message.
                                MOV[P_Indx, M_Indx].Mode = null;
                                MOV[P_Indx, M_Indx].BaseDir = null;
                                MOV[P_Indx, M_Indx].dir = null;
                                M_Indx = M_Indx_tmp;
                                P_Indx = P_Indx_tmp;
                            }
                            fcg.Dispose();
                        }
                        catch
                        {

                        }

                    }
                }
                else
                {
                    MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Adds an SWF clip with mode "S". The converter saves PNG frames, and its default size is
        /// the block image minus the block location offset.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)      //Button Add SWF
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
            int M_Indx_tmp = 0, P_Indx_tmp = 0;
            if (Prj.Dir_Work != null)
            {
                if (ScreenSampel.Length > 0)
                {


                    if (P_Indx < 0)
                    {
                        P_Indx = 0;
                    }
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = " SWF  Files (*.swf)|*.swf;";
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        try
                        {

                            M_Indx_tmp = M_Indx;
                            P_Indx_tmp = P_Indx;
                            M_Indx = 0;

                            M_Indx = 0;
                            for (; M_Indx < Fixa; M_Indx++)
                            {
                                if (MOV[P_Indx, M_Indx].Mode == null)
                                    break;
                            }
                            if (M_Indx > 98)
                            {
                                MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                return;
                            }
                            MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(0, 0, 500, Prj.Height);
                            MOV[P_Indx, M_Indx].Mode = "S";
                            Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100+DateTime.Now.Second;

                            MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension(dialog.FileName);

                            string Path_prog = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                            MOV[P_Indx, M_Indx].BaseDir = Path_prog;
                            System.IO.Directory.CreateDirectory(Path_prog);
                            MOV[P_Indx, M_Indx].dir = Path_prog + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";


                            EvreTor.Form_Converter_SWF fcs = new EvreTor.Form_Converter_SWF();

                            fcs.dir_Base = dialog.FileName;
                            fcs.dir_Out = MOV[P_Indx, M_Indx].dir;
                            fcs.FormatSave = System.Drawing.Imaging.ImageFormat.Png;
                            // With a block image of 640x320 located at (40, 20), the converter is
                            // offered 600x300.
                            fcs.defult_width = Prj.Block_bm_all.Width - Prj.Block_Loction_all.X;
                            fcs.defult_height = Prj.Block_bm_all.Height - Prj.Block_Loction_all.Y;
                            fcs.P_width = fcs.defult_width;
                            fcs.P_height = fcs.defult_height;

                            int Frame;
                            if (fcs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                Frame = fcs.Frame;
                                MOV[P_Indx, M_Indx].lenth = Frame;
                                MOV[P_Indx, M_Indx].strat = 0;
                                MOV[P_Indx, M_Indx].stop = Frame;
                                MOV[P_Indx, M_Indx].lenth_real = Frame;
                                MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, fcs.CadrSource.Width, fcs.CadrSource.Height);
                                MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;
                                // Unlike the other handlers, the display rectangle is moved to the
                                // block location, so the clip lines up with the block image that
                                // BlockView draws at the origin.
                                MOV[P_Indx, M_Indx].CadrDisp.X = Prj.Block_Loction_all.X;
                                MOV[P_Indx, M_Indx].CadrDisp.Y = Prj.Block_Loction_all.Y;
                                Update_Start_Stop(P_Indx);
                                Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                                Update_Rect(P_Indx, M_Indx);
                                Update_Prog_FramMax();
                                Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                Play(Prj.Frame);
                                Update_PictureBox2("");
                                Update_PictureBox2("BackImage");


                                if (panel9.Visible == true)
                                {
                                    Update_WifiFilm();

                                }
                                UPdate_FitMove_OLGHO();
                            }
                            else
                            {

                                MOV[P_Indx, M_Indx].Mode = null;
                                MOV[P_Indx, M_Indx].BaseDir = null;
                                MOV[P_Indx, M_Indx].dir = null;
                                M_Indx = M_Indx_tmp;
                                P_Indx = P_Indx_tmp;
                            }
                            fcs.Dispose();
                        }
                        catch
                        {
                            MessageBox.Show("kjhg");
                        }

                    }
                }
                else
                {
                    MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Adds a still picture with mode "P". Unlike the other handlers, it also requires
        /// Prj.Prog_Active for the current row to be above 0, and it checks that before the sample
        /// points.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)      //Button Add PIC
        {
            timer1.Stop();
            toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
           
            int M_Indx_tmp = 0, P_Indx_tmp = 0;
            if (Prj.Dir_Work != null)
            {
                // A negative P_Indx is clamped to row 0 before that row's active flag is read.
                if (P_Indx < 0)
                {
                    P_Indx = 0;
                }
                if (P_Indx > -1)
                {
                    if (Prj.Prog_Active[P_Indx]>0)
                    {

                        if (ScreenSampel.Length > 0)
                        {

                            OpenFileDialog dialog = new OpenFileDialog();
                            dialog.Filter = "PIC Files(*.jpg; *.jpeg;  *.bmp)|*.jpg; *.jpeg;  *.bmp";
                            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                try
                                {

                                    M_Indx_tmp = M_Indx;
                                    P_Indx_tmp = P_Indx;
                                    M_Indx = 0;
                                    M_Indx = 0;
                                    for (; M_Indx < Fixa; M_Indx++)
                                    {
                                        if (MOV[P_Indx, M_Indx].Mode == null)
                                            break;
                                    }
                                    if (M_Indx > 98)
                                    {
                                        MessageBox.Show("ماکزیمم 99 فیلم میتوانید ذخیره کنید");
                                        return;
                                    }
                                    MOV[P_Indx, M_Indx].CadrDisp = new Rectangle(0, 0, Prj.Width, Prj.Height);
                                    MOV[P_Indx, M_Indx].Mode = "P";
                                    Prj.MoveIndex = DateTime.Now.Day * 1000000 + DateTime.Now.Hour * 10000 + DateTime.Now.Minute * 100+DateTime.Now.Second;

                                    MOV[P_Indx, M_Indx].Name = Prj.MoveIndex.ToString() + "_" + Path.GetFileNameWithoutExtension(dialog.FileName);

                                    string Path_prog = Prj.Dir_Work + "\\Prog" + P_Indx.ToString();
                                    MOV[P_Indx, M_Indx].BaseDir = Path_prog;
                                    System.IO.Directory.CreateDirectory(Path_prog);
                                    MOV[P_Indx, M_Indx].dir = Path_prog + "\\" + MOV[P_Indx, M_Indx].Name + ".qpf";


                                    EvreTor.Form_Converter_PIC fcp = new EvreTor.Form_Converter_PIC();

                                    fcp.dir_Base = dialog.FileName;
                                    fcp.dir_Out = MOV[P_Indx, M_Indx].dir;
                                    fcp.FormatSave = System.Drawing.Imaging.ImageFormat.Png;


                                    fcp.P_Width = Prj.Width;
                                    fcp.P_Height = Prj.Height;

                                    int lenth;
                                    if (fcp.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                    {
                                        // The converter reports the frame count in MaxFrame, and
                                        // the clip uses it for its length, stop and real length
                                        // just as a video does.
                                        lenth = fcp.MaxFrame;
                                        MOV[P_Indx, M_Indx].lenth = lenth;
                                        MOV[P_Indx, M_Indx].strat = 0;
                                        MOV[P_Indx, M_Indx].stop = lenth;
                                        MOV[P_Indx, M_Indx].lenth_real = lenth;
                                        MOV[P_Indx, M_Indx].CadrSource = new Rectangle(0, 0, fcp.CadrSource.Width, fcp.CadrSource.Height);
                                        MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx].CadrSource;
                                        Update_Start_Stop(P_Indx);
                                        Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                                        Update_Rect(P_Indx, M_Indx);
                                        Update_Prog_FramMax();
                                        Prj.Frame = MOV[P_Indx, M_Indx].strat;
                                        Play(Prj.Frame);
                                        Update_PictureBox2("");
                                        Update_PictureBox2("BackImage");

                                        if (panel9.Visible == true)
                                        {
                                            Update_WifiFilm();

                                        }
                                        UPdate_FitMove_OLGHO();
                                    }
                                    else
                                    {
                                        // Cancel frees the slot and restores the saved indices. As
                                        // in the GIF and SWF handlers, no output file is deleted.
                                        MOV[P_Indx, M_Indx].Mode = null;
                                        MOV[P_Indx, M_Indx].BaseDir = null;
                                        MOV[P_Indx, M_Indx].dir = null;
                                        M_Indx = M_Indx_tmp;
                                        P_Indx = P_Indx_tmp;
                                    }
                                    fcp.Dispose();
                                }
                                catch
                                {

                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("لطفا ابتدا الگو را انتخاب کنید" + Environment.NewLine);
                        }
                    }
                }
            }           
        }
    }
}
