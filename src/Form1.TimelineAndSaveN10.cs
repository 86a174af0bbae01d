/*
 * Draws the form's timeline panel and saves the whole project as one binary file.
 * Update_PictureBox2 draws one of two views. The timeline view gives each active program a row,
 * with each clip shown as a bar placed by its start frame over the zoom, plus a thumbnail. The
 * block view shows the selected program's clips in a 33-column grid. Both views read shared form
 * state: Prj, MOV, P_Indx, M_Indx, Fixa and the scroll bars. Project_Save_N10 writes version 100,
 * the project settings, the block bitmap, OLGO, the per-program flags and every named MOV entry
 * with the bytes of its media files, in a fixed order that a reader must follow exactly.
 */
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using System.Threading;

using System.Net.Sockets;
using System.Net.NetworkInformation;

using System.Windows;


using System.Security.Cryptography;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Code "BackImage" rebuilds the names column and the clip background. Any other value only
        /// builds a fresh overlay for pictureBox2.Image, so the costly background stays in place
        /// while the frame changes.
        /// </summary>
        private void Update_PictureBox2(string Code)
        {
            // A zero-sized picture box would make the Bitmap constructor throw, for example while
            // the form is minimized, so nothing is drawn then.
            if (pictureBox2.Width != 0 && pictureBox2.Height != 0)
            {
                if (Prj.Prog_Active != null)
                {
                    // bm_out is the layer for pictureBox2 (clip bars, or the playhead overlay). bm
                    // becomes the names column in pictureBox4. Both are sized from pictureBox2. A
                    // new Bitmap starts fully transparent, so an overlay only shows what is drawn
                    // on it.
                    Bitmap bm_out = new Bitmap(pictureBox2.Width, pictureBox2.Height);  // ساخت یک تصویر
                    Graphics g_out = Graphics.FromImage(bm_out);
                    Bitmap bm = new Bitmap(pictureBox2.Width, pictureBox2.Height);      // یک تصویر برای نمایش
                    Graphics g = Graphics.FromImage(bm);                                // مشخصات
                    // The images currently shown are kept so that they can be disposed at the end,
                    // once they have been replaced.
                    Image old_names = pictureBox4.Image, old_back = pictureBox2.BackgroundImage, old_line = pictureBox2.Image;

                    // c0 (gray) fills unselected clips and c1 (pale yellow) marks the selection.
                    Color c0 = Color.FromArgb(128, 128, 128);
                    Color c1 = Color.FromArgb(255, 255, 100);

                    // The horizontal scroll value is the first clip column drawn, and the vertical
                    // one is the first program row. A row's top is (f0 - Move_h_v) * 20, so rows
                    // above the scroll position get a negative y and are clipped.
                    int Move_w_h = hScrollBar2.Value;
                    int Move_h_v = vScrollBar3.Value;
                    int Lenth_Move_px = 20; // اندازه ارتفاع هر برنامه

                    // Show_h counts the whole screen widths the current frame has passed, so the
                    // view pages one width at a time. Example: width 500, zoom 2, frame 2600 gives
                    // 2600 / 1000 = 2 pages, and the playhead x is 2600 / 2 - 2 * 500 = 300.
                    int Show_h = Prj.Frame / (pictureBox2.Width * (Prj.Zoom_TimeLine + 1));
                    // The +1 keeps the divisor at 1 when Zoom_TimeLine is zero. The same factor is
                    // used above, so clips and playhead share one scale.
                    int Zoom = Prj.Zoom_TimeLine + 1;
                    // Unchecked means the timeline view. The checked block view follows below as a
                    // separate test.
                    if (checkBox1.Checked == false)     // نمایش زمان بندی ها
                    {
                        if (Code == "BackImage")    // اول یکبار رسم اسامی برنامه ها
                        {
                            // Both layers get the same dark background before the rows are
                            // painted.
                            g_out.Clear(Color.FromArgb(0, 8, 24));
                            g.Clear(Color.FromArgb(0, 8, 24));

                            // Fixa is used as both the row count and the column count of MOV and
                            // Prog_Active. Rows whose Prog_Active value is 0 or less are skipped
                            // and leave a gap.
                            for (int f0 = 0; f0 < Fixa; f0++)      
                                if (Prj.Prog_Active[f0] > 0)
                                {
                                    // The selected program's name cell is pale yellow when no clip
                                    // is chosen (M_Indx below 0) and pink when one is. Other rows
                                    // are gray. Each cell is 17 pixels high, leaving a 3-pixel gap
                                    // in the 20-pixel row.
                                    if (P_Indx == f0)
                                    {
                                        if (M_Indx < 0)
                                            using (SolidBrush fill = new SolidBrush(c1)) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v) * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px - 3));
                                        else
                                            using (SolidBrush fill = new SolidBrush(Color.FromArgb(255, 128, 128))) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v)  * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px-3));
                                    }
                                    else
                                        using (SolidBrush fill = new SolidBrush(Color.FromArgb(150, 150, 150))) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v)  * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px - 3)); 

                                    using (Image icon = imageList1.Images[0]) g.DrawImage(icon, new Point(0, (f0 - Move_h_v) * Lenth_Move_px));
                                    // The label text depends on Language 0 or 1. Any other value
                                    // draws the icon and cell with no label. The label starts at x
                                    // 20, to the right of the icon.
                                    if(Prj.Language==0)
                                        using (Font font = new Font("tahoma", 8, FontStyle.Regular)) g.DrawString("برنامه" + f0.ToString(), font, Brushes.Black, new PointF(20, (f0 - Move_h_v) * Lenth_Move_px));       
                                    if (Prj.Language == 1)
                                        using (Font font = new Font("tahoma", 8, FontStyle.Regular)) g.DrawString("Prog" + f0.ToString(), font, Brushes.Black, new PointF(20, (f0 - Move_h_v) * Lenth_Move_px));       

                                    // The separator is drawn on both layers so it runs across the
                                    // names column and the clip area. For row 2 with no scroll it
                                    // sits at y 59.
                                    using (Pen line = new Pen(Brushes.White, 1)) g.DrawLine(line, new Point(0, (f0 - Move_h_v + 1) * Lenth_Move_px - 1), new Point(pictureBox2.Width, (f0 - Move_h_v + 1) * Lenth_Move_px - 1));
                                    using (Pen line = new Pen(Brushes.White, 1)) g_out.DrawLine(line, new Point(0, (f0 - Move_h_v + 1) * Lenth_Move_px - 1), new Point(pictureBox2.Width, (f0 - Move_h_v + 1) * Lenth_Move_px - 1));

                                    // Clip columns start at the horizontal scroll value. Columns
                                    // whose dir is null or empty are skipped.
                                    for (int clm = Move_w_h; clm < Fixa; clm++)
                                        if (MOV[f0, clm].dir != "" && MOV[f0, clm].dir != null)
                                        { 
                                            // The bar width is the clip's duration in frames over
                                            // the zoom, drawn 2 pixels narrower. For example,
                                            // strat 100, stop 500 and zoom 2 give 200, drawn as
                                            // 198.
                                            int loc = (MOV[f0, clm].stop - MOV[f0, clm].strat) / Zoom;    // اندازه بازه زمانی
                                            // x is measured from the start of this row's clip in
                                            // the first visible column, minus the page offset. For
                                            // example, if the first visible clip starts at 100 and
                                            // this one at 700, zoom 2 and page 0 give 300.
                                            int loc1 = (MOV[f0, clm].strat - MOV[f0, Move_w_h].strat) / Zoom - Show_h*pictureBox2.Width;
                                            // When a whole program is selected and no clip is,
                                            // every bar in its row is yellow. The thumbnail here
                                            // is read with 5 as the second argument, against
                                            // lenth_real / 2 in the other branch.
                                            if (P_Indx == f0&& M_Indx == -1)
                                            {
                                                using (SolidBrush fill = new SolidBrush(c1)) g_out.FillRectangle(fill, new Rectangle(loc1, (f0 - Move_h_v) * Lenth_Move_px, loc - 2, Lenth_Move_px - 3));
                                                // The thumbnail is 35 / Zoom pixels wide: 35 at zoom
                                                // 1, 17 at zoom 2, and 0 once the zoom passes 35.
                                                using (Image thumb = QPFilm_Read(MOV[f0, clm].dir, 5)) g_out.DrawImage(thumb, new Rectangle(loc1, (f0 - Move_h_v) * Lenth_Move_px, (35) / Zoom, Lenth_Move_px-3));

                                            }
                                            else
                                            {
                                                // Only the chosen clip of the chosen program is
                                                // yellow. All other clips are gray.
                                                if (P_Indx == f0 && M_Indx == clm)
                                                    using (SolidBrush fill = new SolidBrush(c1)) g_out.FillRectangle(fill, new Rectangle(loc1, (f0 - Move_h_v) * Lenth_Move_px, loc - 2, Lenth_Move_px - 3));
                                                else
                                                    using (SolidBrush fill = new SolidBrush(c0)) g_out.FillRectangle(fill, new Rectangle(loc1, (f0 - Move_h_v) * Lenth_Move_px, loc - 2, Lenth_Move_px - 3));

                                                using (Image thumb = QPFilm_Read(MOV[f0, clm].dir, MOV[f0, clm].lenth_real/2)) g_out.DrawImage(thumb, new Rectangle(loc1, (f0 - Move_h_v) * Lenth_Move_px, (35) / Zoom, Lenth_Move_px - 3));

                                            }
                                        }
                                }
                           
                            // Assigning both images and then calling Refresh repaints at once
                            // rather than waiting for the next paint.
                            pictureBox4.Image = bm;                     // image نام برنامه ها
                            pictureBox2.BackgroundImage = bm_out;       // فیلم ها و برنامه ها
                            pictureBox2.Refresh();
                        }
                        else
                        {
                            // The playhead uses the same frame-to-x mapping as the clip bars. It
                            // is the only thing drawn on the transparent overlay, and bm goes
                            // unused on this path and is disposed at the end.
                            using (Pen line = new Pen(Brushes.Red, 2)) g_out.DrawLine(line, new Point(Prj.Frame / Zoom - Show_h* pictureBox2.Width, 0), new Point(Prj.Frame / Zoom - Show_h * pictureBox2.Width, pictureBox2.Height));
                            // As the Image, the overlay sits on top of the cached BackgroundImage.
                            // This path does not call Refresh.
                            pictureBox2.Image =bm_out;
                        } 

                    }
                    // The block view needs a selected program. Without one, the user is told to
                    // pick one and the box is unchecked.
                    if (checkBox1.Checked )           //نمایش بلوک بندی
                    {
                        if (P_Indx > -1)
                        {
                            Move_h_v = vScrollBar3.Value;
                            Lenth_Move_px = 20; // اندازه ارتفاع هر برنامه
                            Zoom = Prj.Zoom_TimeLine + 1;

                            if (Code == "BackImage")    // اول یکبار رسم اسامی برنامه ها
                            {
                                // A different dark blue marks the block view apart from the
                                // timeline view.
                                g_out.Clear(Color.FromArgb(5, 5, 80));
                                g.Clear(Color.FromArgb(5, 5, 80));
                                // The names column is drawn as in the timeline view, but no
                                // separator lines or clip bars go onto the clip layer.
                                for (int f0 = 0; f0 < Fixa; f0++)
                                    if (Prj.Prog_Active[f0] > 0)
                                    {
                                        if (P_Indx == f0)
                                        {
                                            if (M_Indx < 0)
                                                using (SolidBrush fill = new SolidBrush(c1)) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v) * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px - 3));
                                            else
                                                using (SolidBrush fill = new SolidBrush(Color.FromArgb(255, 128, 128))) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v) * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px - 3));
                                        }
                                        else
                                            using (SolidBrush fill = new SolidBrush(Color.FromArgb(150, 150, 150))) g.FillRectangle(fill, new Rectangle(0, (f0 - Move_h_v) * Lenth_Move_px, pictureBox4.Width, Lenth_Move_px - 3));

                                        using (Image icon = imageList1.Images[0]) g.DrawImage(icon, new Point(0, (f0 - Move_h_v) * Lenth_Move_px));
                                        if (Prj.Language == 0)
                                            using (Font font = new Font("tahoma", 8, FontStyle.Regular)) g.DrawString("برنامه" + f0.ToString(), font, Brushes.Black, new PointF(20, (f0 - Move_h_v) * Lenth_Move_px));
                                        if (Prj.Language == 1)
                                            using (Font font = new Font("tahoma", 8, FontStyle.Regular)) g.DrawString("Prog" + f0.ToString(), font, Brushes.Black, new PointF(20, (f0 - Move_h_v) * Lenth_Move_px));

                                        using (Pen line = new Pen(Brushes.White, 1)) g.DrawLine(line, new Point(0, (f0 - Move_h_v + 1) * Lenth_Move_px - 1), new Point(pictureBox2.Width, (f0 - Move_h_v + 1) * Lenth_Move_px - 1));
                                    }

                                // The cell width splits pictureBox2 into 33 columns, and each grid
                                // row is half a cell width high. Width 660 gives 20-pixel cells;
                                // clip 40 lands in column 40 % 33 = 7 and row 1, at x 140 and y
                                // 10.
                                int lenth = pictureBox2.Width / 33;
                                // Unlike the timeline view, this grid ignores the scroll values
                                // and always starts at column 0.
                                for (int clm = 0; clm < Fixa; clm++)
                                    if (MOV[P_Indx, clm].dir != "" && MOV[P_Indx, clm].dir != null)
                                    {
                                        // The chosen clip gets a 3-pixel yellow strip near the
                                        // bottom of its cell, just under the thumbnail.
                                        if (P_Indx > -1 && M_Indx == clm)
                                        {
                                            using (SolidBrush fill = new SolidBrush(Color.Yellow)) g_out.FillRectangle(fill, new Rectangle((clm % 33) * lenth, (clm / 33) * (lenth /2)+lenth/2-4, lenth-4, 3));
                                        }
                                        // The thumbnail fills the cell less a 5-pixel margin on
                                        // each axis and is read at half of lenth_real.
                                        using (Image thumb = QPFilm_Read(MOV[P_Indx, clm].dir, MOV[P_Indx, clm].lenth_real / 2)) g_out.DrawImage(thumb, new Rectangle((clm % 33) * lenth, (clm / 33) * (lenth/2), lenth-5, lenth / 2 - 5));

                                        // Only program 0 shows number badges. A Remoot of 0 is
                                        // replaced by the 1-based column number, so drawing this
                                        // view also stores that default into MOV.
                                        if (P_Indx == 0)
                                        {
                                            if (MOV[0, clm].Remoot == 0)
                                                MOV[0, clm].Remoot = clm + 1;

                                            // A black box in the cell's top-left corner holds the
                                            // white 12-pixel number. The text is raised 3 pixels
                                            // so it sits inside the box.
                                            g_out.FillRectangle(Brushes.Black, new Rectangle((clm % 33) * lenth, (clm / 33) * (lenth / 2), lenth / 2-8, lenth / 4-3));
                                            using (Font font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.Pixel)) g_out.DrawString(MOV[0, clm].Remoot.ToString(), font, Brushes.White, new PointF((clm % 33) * lenth, (clm / 33) * (lenth / 2) - 3));

                                        }
                                    }                              
                                
                                 // The names column and the grid replace the shown images
                                 // together, then a repaint is forced.
                                 pictureBox4.Image = bm;                     // image نام برنامه ها
                                 pictureBox2.BackgroundImage = bm_out;       // counter

                                  pictureBox2.Refresh();
                            }
                            else
                            {
                                // On this path nothing has been drawn on bm_out, so the overlay
                                // becomes empty and any playhead left from the timeline view
                                // disappears.
                                pictureBox2.Image = bm_out;
                                pictureBox2.Refresh();
                            }
                           
                        }
                        else
                        {
                            // The message asks the user to select a film or program.
                            System.Windows.Forms.MessageBox.Show("لطفا یک فیلم یا برنامه را انتخاب کنید");
                            checkBox1.Checked = false;
                        }
                    }
                    // The Graphics objects are released before the images they drew on are
                    // considered for disposal.
                    g_out.Dispose();
                    g.Dispose();
                    // The images no picture box holds any more, old ones replaced and new ones not
                    // shown, are freed.
                    foreach (Image old in new Image[] { old_names, old_back, old_line, bm, bm_out })
                        if (old != null && old != pictureBox4.Image && old != pictureBox2.BackgroundImage && old != pictureBox2.Image) old.Dispose();
                }
            }
        }

        /// <summary>
        /// Values use BinaryWriter's fixed sizes and the declared type of each field, so changing a
        /// field's type moves every later byte. Strings are written as a char-count int followed by
        /// the chars in the writer's encoding, UTF-8 by default. The count is therefore in
        /// characters, not bytes, and a reader must use ReadChars with it.
        /// </summary>
        public void Project_Save_N10(string dir)
        {//فایل نرم افزار *******ذخیره 
            // The file is built in memory and written to dir only at the end. If a step throws, for
            // example on a missing media file, the earlier contents of that file are kept.
            BinaryWriter binWriter = new BinaryWriter(new MemoryStream());

            // The version marker 100 comes before every project field.
            binWriter.Write(100);  // Code version N10  

            // From here the order must match the reader field for field. An inserted or dropped
            // value shifts everything after it.
            binWriter.Write(Prj.FramMax);
            binWriter.Write(Prj.Width);
            binWriter.Write(Prj.Height);
            binWriter.Write(Prj.MoveIndex);
            binWriter.Write(Prj.Speed);
            binWriter.Write(Prj.IC);
            binWriter.Write(Prj.All_RGB_Arrange);
            binWriter.Write(Prj.MainBord);
            binWriter.Write(Prj.Protocol);
            binWriter.Write(Prj.Zoom);
            binWriter.Write(Prj.zreserv);
            binWriter.Write(Prj.Zoom_OLGO);
            binWriter.Write(Prj.Time);
            // reserv
            binWriter.Write(Prj.reserv.X);
            binWriter.Write(Prj.reserv.Y);
            // end
            binWriter.Write(Prj.R_max);
            binWriter.Write(Prj.G_max);
            binWriter.Write(Prj.B_max);
            binWriter.Write(Prj.RG_max);
            binWriter.Write(Prj.RB_max);
            binWriter.Write(Prj.GB_max);
            binWriter.Write(Prj.RGB_max);
            binWriter.Write(Prj.RGB2_max);

            binWriter.Write(Prj.Block_Select);
            binWriter.Write(Prj.Block_Index_Rute);
            binWriter.Write(Prj.Block_Color);
            binWriter.Write(Prj.Block_HV);
            binWriter.Write(Prj.Block_Line_NUM);
            // The rectangle is stored as X, Y, Width and Height in that order.
            binWriter.Write(Prj.Block_Loction_all.X);
            binWriter.Write(Prj.Block_Loction_all.Y);
            binWriter.Write(Prj.Block_Loction_all.Width);
            binWriter.Write(Prj.Block_Loction_all.Height);

            // Exactly 128 entries are written, so Frame_Select must hold at least 128.
            for (int f0 = 0; f0 < 128; f0++)    // locatiob بلوک بندی
                binWriter.Write(Prj.Frame_Select[f0]);

            // Flag 1 is followed by the size and then each pixel column by column (x outer, y
            // inner). R, G and B go out as three 4-byte ints and alpha is dropped. A 100 by 50
            // bitmap takes 60000 bytes.
            if (Prj.Block_bm_all != null)        // تصویر بلوک بندی ها
            {
                binWriter.Write(1);
                binWriter.Write(Prj.Block_bm_all.Width);
                binWriter.Write(Prj.Block_bm_all.Height);
                for (int f0 = 0; f0 < Prj.Block_bm_all.Width; f0++)     // پیکسل ها بلوک بندی
                    for (int f1 = 0; f1 < Prj.Block_bm_all.Height; f1++)
                    {
                        Color c1 = Prj.Block_bm_all.GetPixel(f0, f1);
                        binWriter.Write((int)c1.R);
                        binWriter.Write((int)c1.G);
                        binWriter.Write((int)c1.B);
                    }
            }
            else
                binWriter.Write(0);

            binWriter.Write(Prj.Read_Color_MAX);
            binWriter.Write(Prj.Green_Color_MAX);
            binWriter.Write(Prj.Blue_Color_MAX);

            // Exactly 10 names and then 10 passwords are written, so both arrays need at least 10
            // entries.
            for (int cnt = 0; cnt < 10; cnt++)
                binWriter.Write(Prj.WIFI_Name[cnt]);
            for (int cnt = 0; cnt < 10; cnt++)
                binWriter.Write(Prj.WIFI_Password[cnt]);
            binWriter.Write(Prj.Wireless);
            binWriter.Write(Prj.Noise);

            // The file next to the executable is copied into every project file. If it is missing,
            // ReadAllBytes throws and the save stops.
            string reserv_file = Application.StartupPath + "\\pg.txt";
            long length = new System.IO.FileInfo(reserv_file).Length;
            byte[] img_reserv = System.IO.File.ReadAllBytes(reserv_file);

            // The byte count goes first, then each byte written singly. The result is the same as
            // writing the array in one call.
            binWriter.Write(img_reserv.Length);     // تصویر آپدیت
            for (int f0 = 0; f0 < img_reserv.Length; f0++)
                binWriter.Write(img_reserv[f0]);

            binWriter.Write(Prj.RGBW_Code);
            binWriter.Write(Prj.RGBW_Mode);
            binWriter.Write(Prj.Language);
            binWriter.Write(Prj.res31);


            // Slots are visited 8 at a time for each of the 1056 outer indexes. Each slot writes
            // flag 0 when DAT is null, otherwise flag 1 and its record.
            for (int f0 = 0; f0 < 1056; f0++)      // ins رنگی ها و موقیت ها
                for (int f1 = 0; f1 < 8; f1++)
                    if (OLGO[f1, f0].DAT != null)
                    {
                        binWriter.Write(1);
                        if (OLGO[f1, f0].DAT != null)
                        {
                            // The point count is followed by X, Y pairs, so 3 points write a count
                            // plus 6 values.
                            binWriter.Write(OLGO[f1, f0].DAT.Length);
                            for (int f22 = 0; f22 < OLGO[f1, f0].DAT.Length; f22++)
                            {
                                binWriter.Write(OLGO[f1, f0].DAT[f22].X);
                                binWriter.Write(OLGO[f1, f0].DAT[f22].Y);
                            }
                        }
                        else binWriter.Write(0);

                        binWriter.Write(OLGO[f1, f0].Loction.X);
                        binWriter.Write(OLGO[f1, f0].Loction.Y);

                        // A null Name writes a count of 0 and no chars.
                        char[] o1 = new char[100];
                        if (OLGO[f1, f0].Name != null)
                        {
                            o1 = OLGO[f1, f0].Name.ToCharArray();
                            binWriter.Write(o1.Length);
                            binWriter.Write(o1);
                        }
                        else binWriter.Write(0);

                        binWriter.Write(OLGO[f1, f0].Wiring);

                        // RGB_Sequence is written as a count and then its elements, or 0 when
                        // null.
                        if (OLGO[f1, f0].RGB_Sequence != null)
                        {
                            binWriter.Write(OLGO[f1, f0].RGB_Sequence.Length);
                            for (int f22 = 0; f22 < OLGO[f1, f0].RGB_Sequence.Length; f22++)
                                binWriter.Write(OLGO[f1, f0].RGB_Sequence[f22]);
                        }
                        else binWriter.Write(0);
                        binWriter.Write(OLGO[f1, f0].Lock);
                    }
                    else binWriter.Write(0);

            // Each program contributes two values, its active flag then its frame maximum, for
            // Fixa programs.
            for (int f0 = 0; f0 < Fixa; f0++)       // انتخاب شدن
            {
                binWriter.Write(Prj.Prog_Active[f0]);
                binWriter.Write(Prj.Prog_FramMax[f0]);
            }

            char[] o2 = new char[100];
            byte[] DAT1 = new byte[100];
            // Only cells with a Name are written, each led by its row and column so a reader can
            // place it. No record count is written, and these records run to the end of the file.
            for (int f0 = 0; f0 < Fixa; f0++)       // فیلم ها و برنامه ها
                for (int clm = 0; clm < Fixa; clm++)
                    if (MOV[f0, clm].Name != null)
                    {
                        binWriter.Write(f0);
                        binWriter.Write(clm);

                        binWriter.Write(MOV[f0, clm].CadrDisp.X);
                        binWriter.Write(MOV[f0, clm].CadrDisp.Y);
                        binWriter.Write(MOV[f0, clm].CadrDisp.Width);
                        binWriter.Write(MOV[f0, clm].CadrDisp.Height);

                        binWriter.Write(MOV[f0, clm].CadrSource.X);
                        binWriter.Write(MOV[f0, clm].CadrSource.Y);
                        binWriter.Write(MOV[f0, clm].CadrSource.Width);
                        binWriter.Write(MOV[f0, clm].CadrSource.Height);

                        binWriter.Write(MOV[f0, clm].lenth);
                        binWriter.Write(MOV[f0, clm].lenth_real);

                        binWriter.Write(MOV[f0, clm].Offset_text.X);
                        binWriter.Write(MOV[f0, clm].Offset_text.Y);

                        // stop is written before strat, the reverse of the order used for drawing.
                        binWriter.Write(MOV[f0, clm].stop);
                        binWriter.Write(MOV[f0, clm].strat);
                        binWriter.Write(MOV[f0, clm].B_Gam_A);
                        binWriter.Write(MOV[f0, clm].B_Gam_B);
                        binWriter.Write(MOV[f0, clm].B_Gam_C);
                        binWriter.Write(MOV[f0, clm].B_Gam_D);
                        binWriter.Write(MOV[f0, clm].B_Repeat_B);
                        binWriter.Write(MOV[f0, clm].B_CadrSelect);
                        binWriter.Write(MOV[f0, clm].B_SelectedIndex);
                        binWriter.Write(MOV[f0, clm].SlowSpeed);

                        if (MOV[f0, clm].T_Text != null)
                        {
                            o2 = MOV[f0, clm].T_Text.ToCharArray();
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                        }
                        else binWriter.Write(0);

                        // Mode is written with no null check, so it must be set on every named
                        // entry or the save throws before anything reaches the disk.
                        o2 = MOV[f0, clm].Mode.ToCharArray();
                        binWriter.Write(o2.Length);
                        binWriter.Write(o2);

                        o2 = MOV[f0, clm].Name.ToCharArray();
                        binWriter.Write(o2.Length);
                        binWriter.Write(o2);

                        binWriter.Write(MOV[f0, clm].strat_offset);
                        binWriter.Write(MOV[f0, clm].Device_Code);

                        // 126 zero ints, 504 bytes, pad every record.
                        for (int reserv = 0; reserv < 126; reserv++)
                            binWriter.Write(0);


                        // The whole media file at dir is embedded: its length as an int, then the
                        // raw bytes. Writing a byte array adds no prefix of its own.
                        DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].dir);
                        binWriter.Write(DAT1.Length);
                        binWriter.Write(DAT1);

                        // Six optional sections follow in a fixed order: DIR_Mix, DIR_text,
                        // DIR_MakeFilm, then DIR_reserv1, 2 and 3. Each is the path chars and the
                        // file's length and bytes, or a lone 0 when the path is null.
                        if (MOV[f0, clm].DIR_Mix != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_Mix.ToCharArray();    // تصویر بعد از میکس فرمت
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_Mix);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);

                        // The text section works the same way: path, length, bytes, or 0.
                        if (MOV[f0, clm].DIR_text != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_text.ToCharArray();    // فیلمی که توسط متن و فیلتتر روی آن ساخته شده
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_text);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);

                        // The film section follows the same layout and must exist on disk when its
                        // path is set.
                        if (MOV[f0, clm].DIR_MakeFilm != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_MakeFilm.ToCharArray();    // فیلمی که توسط متن و فیلتتر روی آن ساخته شده
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_MakeFilm);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);

                        // The reserve sections keep the same layout, so a reader can handle all
                        // six alike.
                        if (MOV[f0, clm].DIR_reserv1 != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_reserv1.ToCharArray();
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_reserv1);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);

                        if (MOV[f0, clm].DIR_reserv2 != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_reserv2.ToCharArray();
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_reserv2);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);

                        if (MOV[f0, clm].DIR_reserv3 != null)              // بخش های داخل فیلم ها و برنامه ها که فایل را نگه میدارند
                        {                                            // قبل از ذخیره کردن باید آن را بیت بندی کرده و به تصویر تبدیل کنیم
                            o2 = MOV[f0, clm].DIR_reserv3.ToCharArray();
                            binWriter.Write(o2.Length);
                            binWriter.Write(o2);
                            DAT1 = System.IO.File.ReadAllBytes(MOV[f0, clm].DIR_reserv3);
                            binWriter.Write(DAT1.Length);
                            binWriter.Write(DAT1);
                        }
                        else
                            binWriter.Write(0);


                    }
            // The target is created or overwritten in a single call, only after every section has
            // been built.
            File.WriteAllBytes(dir, ((MemoryStream)binWriter.BaseStream).ToArray());
            // Closing the writer also closes the memory stream under it.
            binWriter.Close();
        }
    }
}
