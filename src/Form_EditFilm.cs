/*
 * Edits one clip and writes the result back. Load reads the film size and frame count. The timer
 * then plays the used frames through the chosen speed mapping, showing the whole frame with a
 * yellow crop box and the cropped view beside it. The numeric boxes and mouse drags all change the
 * crop through Set_Crop, which clamps it into MOV.CadrDisp. On OK the cropped frames go to a work
 * file in a fresh temp folder, and Form_SlowSpeed writes them at the new speed to
 * Dir_Insert_New_Film. The folder is deleted only when the form is disposed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Edits a film clip: plays the used part of MOV.dir (Start_offset up to lenth), lets the
    /// user crop the frame (MOV.CadrDisp, in film pixels) and change the speed through
    /// Form_SlowSpeed. On OK the new film is written to Dir_Insert_New_Film: over MOV.dir, or,
    /// with "Insert as a new film", to a temporary file the caller imports as a new clip.
    /// </summary>
    public partial class Form_EditFilm : Form
    {
        /// <summary>
        /// Mo is a struct, so MOV is this form's own copy: changes made here to lenth, lenth_real,
        /// CadrDisp or SlowSpeed reach the caller only if it reads MOV back after the dialog.
        /// </summary>
        public struct Mo
        {
            public Rectangle CadrSource;
            public Rectangle CadrDisp;
            public string BaseDir;
            public string dir;
            public int lenth;
            public int lenth_real;
            public int Start_offset;
            public int stop;
            public int strat;
            public int SlowSpeed;
        }
        public Mo MOV;
        /// <summary>
        /// Project size; it is only shown in label7.
        /// </summary>
        public int width = 0;
        public int height = 0;
        public bool Insert_New_Film = false;
        public string Dir_Insert_New_Film = "";
        /// <summary>
        /// Form_SlowSpeed's table: entries 0-3 drop one frame in 2..5, entry 4 is the normal
        /// speed, entries 5-14 repeat each frame 2..11 times.
        /// </summary>
        private int[] Speed_Factor = new int[] { 2, 3, 4, 5, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        /// <summary>
        /// Film size in pixels, at least 1 after Load so the Zoom divisions and blank frames never
        /// use zero.
        /// </summary>
        private int Film_W = 0;
        private int Film_H = 0;
        /// <summary>
        /// Whole-number scale from film pixels to preview pixels; mouse positions are divided by it
        /// and the crop box is multiplied by it.
        /// </summary>
        private int Zoom = 1;
        /// <summary>
        /// Index into the speed-changed frames; the timer advances it, and Show_Frame and a speed
        /// change reset it to 0.
        /// </summary>
        private int Frame_Out = 0;
        /// <summary>
        /// True while code itself sets the numeric boxes, so their ValueChanged does not call
        /// Set_Crop again.
        /// </summary>
        private bool Updating = false;
        private bool Mouse_Down = false;
        private Point Mouse_Start;
        /// <summary>
        /// Null until OK creates the work folder; Disposed deletes it.
        /// </summary>
        private string Dir_Temp = null;

        public Form_EditFilm()
        {
            InitializeComponent();
        }

        private void Form_EditFilm_Load(object sender, EventArgs e)
        {
            int[] Info = Form_QPFilm.QPFilm_Info(MOV.dir);
            // Info[0..2] are used as width, height and frame count.
            Film_W = Math.Max(Info[0], 1);
            Film_H = Math.Max(Info[1], 1);
            // A count below 1 is treated as not given, so the file's count is used.
            if (MOV.lenth_real < 1)
            {
                MOV.lenth_real = Info[2];
            }
            if (MOV.lenth < 1)
            {
                MOV.lenth = MOV.lenth_real;
            }
            // Largest integer zoom that fits 480 x 320; e.g. a 160 x 100 film gives min(3, 3) = 3,
            // while a 640 x 480 film gives 0, which is raised to 1.
            Zoom = Math.Max(1, Math.Min(480 / Film_W, 320 / Film_H));
            pictureBox1.Size = new Size(Film_W * Zoom, Film_H * Zoom);
            Rectangle Crop = MOV.CadrDisp;
            // An empty crop means the whole frame.
            if (Crop.Width < 1 || Crop.Height < 1)
            {
                Crop = new Rectangle(0, 0, Film_W, Film_H);
            }
            // Setting Maximum can pull a box's Value down, which would raise ValueChanged before
            // the crop is known.
            Updating = true;
            numericX.Maximum = Film_W - 1;
            numericY.Maximum = Film_H - 1;
            numericWidth.Maximum = Film_W;
            numericHeight.Maximum = Film_H;
            Updating = false;
            // Index 4 is factor 1, the normal speed.
            comboBox1.SelectedIndex = 4;
            // Called before timer1.Start, so a stopped timer lets Set_Crop draw the first frame at
            // once.
            Set_Crop(Crop);
            label7.Text = "Project : " + width.ToString() + " x " + height.ToString() + "    Film : " + Film_W.ToString() + " x " + Film_H.ToString();
            timer1.Start();
        }

        /// <summary>
        /// Frames of the used part of the film: Start_offset up to lenth (see Form1.Play).
        /// </summary>
        private int Source_Count()
        {
            return MOV.lenth - MOV.Start_offset;
        }

        /// <summary>
        /// Number of frames the film has after the chosen speed change.
        /// </summary>
        private int Out_Count(int n)
        {
            // Example: with 10 frames, index 0 (f = 2) keeps 10 - 11/2 = 5, index 1 (f = 3) keeps
            // 10 - 12/3 = 6, and index 5 repeats each frame twice for 20.
            int f = Speed_Factor[comboBox1.SelectedIndex];
            if (comboBox1.SelectedIndex < 4)
            {
                return n - (n + f - 1) / f;
            }
            return n * f;
        }

        /// <summary>
        /// The source frame (counted from Start_offset) shown at output frame j.
        /// </summary>
        private int Out_To_Source(int j)
        {
            int f = Speed_Factor[comboBox1.SelectedIndex];
            if (comboBox1.SelectedIndex < 4)
            {
                // Skips source frames whose index is a multiple of f; with f = 3, j = 0, 1, 2, 3,
                // 4 maps to 1, 2, 4, 5, 7, matching the count Out_Count removes.
                return j + j / (f - 1) + 1;
            }
            return j / f;
        }

        /// <summary>
        /// Keeps the crop inside the film, shows it in the numbers and sizes the cropped view.
        /// </summary>
        private void Set_Crop(Rectangle Crop)
        {
            // Example: in a 100-pixel-wide film, X = 95 with Width = 20 becomes Width = 5, so the
            // crop never passes the film's right edge.
            Crop.X = Math.Min(Math.Max(Crop.X, 0), Film_W - 1);
            Crop.Y = Math.Min(Math.Max(Crop.Y, 0), Film_H - 1);
            Crop.Width = Math.Min(Math.Max(Crop.Width, 1), Film_W - Crop.X);
            Crop.Height = Math.Min(Math.Max(Crop.Height, 1), Film_H - Crop.Y);
            MOV.CadrDisp = Crop;
            Updating = true;
            numericX.Value = Crop.X;
            numericY.Value = Crop.Y;
            numericWidth.Value = Crop.Width;
            numericHeight.Value = Crop.Height;
            Updating = false;
            pictureBox2.Size = new Size(Crop.Width * Zoom, Crop.Height * Zoom);
            // Repaints the yellow box on the full frame.
            pictureBox1.Invalidate();
            // While playing, the next tick shows the new crop; when stopped, it is drawn now.
            if (!timer1.Enabled)
            {
                Show_Frame();
            }
        }

        private void Show_Frame()
        {
            int n = Out_Count(Source_Count());
            if (n < 1 || MOV.lenth_real < 1)
            {
                return;
            }
            // Wraps to the start, so playback loops.
            if (Frame_Out >= n)
            {
                Frame_Out = 0;
            }
            // Source frames wrap past the end of the file; e.g. Start_offset 8, lenth 12 and
            // lenth_real 10 play 8, 9, 0, 1.
            int f = (MOV.Start_offset + Out_To_Source(Frame_Out)) % MOV.lenth_real;
            Image Frm = QPFilm_Read(MOV.dir, f);
            Bitmap Cut = new Bitmap(MOV.CadrDisp.Width, MOV.CadrDisp.Height);
            using (Graphics g = Graphics.FromImage(Cut))
            {
                g.DrawImage(Frm, new Rectangle(0, 0, Cut.Width, Cut.Height), MOV.CadrDisp, GraphicsUnit.Pixel);
            }
            // The old images are disposed only after the boxes hold the new ones, so a box never
            // shows a disposed image.
            Image Old1 = pictureBox1.Image;
            Image Old2 = pictureBox2.Image;
            pictureBox1.Image = Frm;
            pictureBox2.Image = Cut;
            if (Old1 != null)
            {
                Old1.Dispose();
            }
            if (Old2 != null)
            {
                Old2.Dispose();
            }
            label6.Text = "Frame : " + Frame_Out.ToString() + " / " + n.ToString();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shows the frame and then advances, so the label shows the frame just drawn.
            Show_Frame();
            Frame_Out++;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            else
            {
                timer1.Start();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            Set_Crop(new Rectangle(0, 0, Film_W, Film_H));
        }

        private void numericX_ValueChanged(object sender, EventArgs e)
        {
            if (!Updating)
            {
                // Reads all four boxes, not only X, to build the whole crop.
                Set_Crop(new Rectangle((int)numericX.Value, (int)numericY.Value, (int)numericWidth.Value, (int)numericHeight.Value));
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Frame_Out = 0;
            label5.Text = "Frames : " + Source_Count().ToString() + " -> " + Out_Count(Source_Count()).ToString();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // DrawRectangle covers width + 1 pixels, hence the -1; a 10 x 10 crop at zoom 2 covers
            // 20 preview pixels.
            e.Graphics.DrawRectangle(Pens.Yellow, MOV.CadrDisp.X * Zoom, MOV.CadrDisp.Y * Zoom, MOV.CadrDisp.Width * Zoom - 1, MOV.CadrDisp.Height * Zoom - 1);
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            Mouse_Down = true;
            // Stored in film pixels.
            Mouse_Start = new Point(e.X / Zoom, e.Y / Zoom);
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (Mouse_Down)
            {
                int x = e.X / Zoom;
                int y = e.Y / Zoom;
                // Min and Abs allow dragging in any direction, and +1 makes the crop include both
                // corners, so a click without moving gives 1 x 1. Points outside the film are
                // clamped by Set_Crop.
                Set_Crop(new Rectangle(Math.Min(x, Mouse_Start.X), Math.Min(y, Mouse_Start.Y), Math.Abs(x - Mouse_Start.X) + 1, Math.Abs(y - Mouse_Start.Y) + 1));
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the release point before the drag ends.
            pictureBox1_MouseMove(sender, e);
            Mouse_Down = false;
        }

        /// <summary>
        /// OK: writes the cropped used part to a work file, then lets Form_SlowSpeed write it at
        /// the chosen speed to Dir_Insert_New_Film.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            int n = Source_Count();
            // Out_Count can be 0 for a one-frame film in drop mode (1 - 1 = 0).
            if (n < 1 || MOV.lenth_real < 1 || Out_Count(n) < 1)
            {
                MessageBox.Show("The film has too few frames" + Environment.NewLine + "فیلم فریم کافی ندارد");
                return;
            }
            Cursor = Cursors.WaitCursor;
            // A new GUID gives each edit its own folder.
            Dir_Temp = Path.Combine(Path.GetTempPath(), "EvreTor_EditFilm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir_Temp);
            string Dir_Crop = Path.Combine(Dir_Temp, "Crop.qpf");
            // The crop is written first to a separate file, so Form_SlowSpeed reads from that file
            // while MOV.dir itself may be overwritten.
            QPFilm_Save_Crop(Dir_Crop, n);
            Insert_New_Film = checkBox1.Checked;
            if (Insert_New_Film)
            {
                // The new film stays in the work folder, so the caller must import it before the
                // form is disposed.
                Dir_Insert_New_Film = Path.Combine(Dir_Temp, Path.GetFileNameWithoutExtension(MOV.dir) + "_Edit.qpf");
            }
            else
            {
                Dir_Insert_New_Film = MOV.dir;
            }
            Form_SlowSpeed FSS = new Form_SlowSpeed();
            FSS.dir_Read = Dir_Crop;
            FSS.dir_Save = Dir_Insert_New_Film;
            // Form_SlowSpeed gets the unchanged source count and the speed index; it applies the
            // speed change itself.
            FSS.MaxFrame = n;
            FSS.SlowSpeed_New = comboBox1.SelectedIndex;
            FSS.SlowSpeed_OLD = MOV.SlowSpeed;
            FSS.Format = ImageFormat.Png;
            FSS.ShowDialog(this);
            FSS.Dispose();
            // Normal speed keeps the previous SlowSpeed value.
            if (comboBox1.SelectedIndex != 4)
            {
                MOV.SlowSpeed = comboBox1.SelectedIndex;
            }
            Cursor = Cursors.Default;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Form_EditFilm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// The work files stay until the caller has imported the result.
        /// </summary>
        private void Form_EditFilm_Disposed(object sender, EventArgs e)
        {
            // Errors are ignored so disposing never throws, for example when a file is still open.
            try
            {
                if (Dir_Temp != null && Directory.Exists(Dir_Temp))
                {
                    Directory.Delete(Dir_Temp, true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes n frames of the used part, cropped to MOV.CadrDisp, as a .qpf film (the layout
        /// of Form_MakeFilm_Hand.QPFilm_Save).
        /// </summary>
        private void QPFilm_Save_Crop(string dir_save, int n)
        {
            Rectangle Crop = MOV.CadrDisp;
            // DIR[k] is the end offset of frame k's PNG inside the data block, counted up as the
            // frames are appended to ms.
            long[] DIR = new long[n];
            MemoryStream ms = new MemoryStream();
            for (int k = 0; k < n; k++)
            {
                using (Image Frm = QPFilm_Read(MOV.dir, (MOV.Start_offset + k) % MOV.lenth_real))
                using (Bitmap bm = new Bitmap(Crop.Width, Crop.Height))
                {
                    using (Graphics g = Graphics.FromImage(bm))
                    {
                        // Nearest-neighbour keeps the copied pixels unblended.
                        g.InterpolationMode = InterpolationMode.NearestNeighbor;
                        g.DrawImage(Frm, new Rectangle(0, 0, Crop.Width, Crop.Height), Crop, GraphicsUnit.Pixel);
                    }
                    bm.Save(ms, ImageFormat.Png);
                }
                DIR[k] = ms.Length;
            }
            // Layout: five zero ints, then width, height and count (count at byte 28), then count
            // int64 end offsets from byte 32, then the PNG data. Every frame is buffered first
            // because the offsets table comes before the data.
            using (BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.Create)))
            {
                int iZero = 0;
                BW.Write(iZero);
                BW.Write(iZero);
                BW.Write(iZero);
                BW.Write(iZero);
                BW.Write(iZero);
                BW.Write(Crop.Width);
                BW.Write(Crop.Height);
                BW.Write(DIR.Length);
                for (int f = 0; f < DIR.Length; f++)
                {
                    BW.Write(DIR[f]);
                }
                BW.Write(ms.ToArray());
            }
            ms.Close();
        }

        /// <summary>
        /// Frame f of a .qpf file (see Form1.QPFilm_Read), or a blank image of the film size.
        /// </summary>
        private Image QPFilm_Read(string dir, int f)
        {
            try
            {
                using (BinaryReader bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read)))
                {
                    // Reads the file layout that QPFilm_Save_Crop writes.
                    bin.BaseStream.Seek(28, SeekOrigin.Begin);
                    int Count = bin.ReadInt32();
                    long Begin = 0;
                    if (f > 0)
                    {
                        // Frame f starts where frame f - 1 ends; e.g. for f = 2, Begin is read at
                        // byte 40 and End at byte 48.
                        bin.BaseStream.Seek(32 + (f - 1) * 8, SeekOrigin.Begin);
                        Begin = bin.ReadInt64();
                    }
                    bin.BaseStream.Seek(32 + f * 8, SeekOrigin.Begin);
                    long End = bin.ReadInt64();
                    // The data block starts right after the offsets table.
                    bin.BaseStream.Seek(32 + Count * 8 + Begin, SeekOrigin.Begin);
                    using (MemoryStream ms = new MemoryStream(bin.ReadBytes((int)(End - Begin))))
                    using (Image img = Image.FromStream(ms))
                    {
                        // Copied into a new Bitmap because an Image from FromStream needs its
                        // stream kept open, and that stream is closed here.
                        return new Bitmap(img);
                    }
                }
            }
            catch
            {
                // A missing file or a bad index gives a blank frame instead of an exception.
                return new Bitmap(Film_W, Film_H);
            }
        }
    }
}
