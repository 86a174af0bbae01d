/*
 * Frame numbers become film images here, both for a preview that repeats on a timer and for the
 * saved film. Effect_Frame turns a frame number into a time in cycles and asks Effect_Color for
 * each pixel's colour from that pixel's place across the film. It then packs the colours into a
 * bitmap. timer1_Tick draws each bitmap either as dots at the plan's points or scaled up whole. On
 * OK, QPFilm_Save renders every frame, the settings file is rewritten, and frame 0 is left in
 * bm_screen.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Generated effect film of Prj.Width x Prj.Height. The effect (comboBox1: rainbow, wipe,
    /// fade, stripes) runs across the film, horizontally or, with checkBox1, vertically, in the
    /// colours of button3 and button4, numericUpDown2 times over numericUpDown1 frames. The
    /// preview shows it on the plan's pixels (the main window's ScreenSampel). The settings are
    /// kept in DIR_MakeFilm and read back when it exists.
    /// </summary>
    public partial class Form_MakeFilm : Form
    {
        public string dir_Work = "";
        public string dir_ = "";
        public string DIR_MakeFilm = "";
        /// <summary>
        /// Preview scale in screen pixels per film pixel, so a 32 by 16 film gets a 320 by 160
        /// pictureBox1.
        /// </summary>
        public int Zoom = 10;
        public Rectangle CadrDisp;
        /// <summary>
        /// Set only by OK, to a fresh film-sized render of frame 0 rather than the zoomed preview.
        /// </summary>
        public Bitmap bm_screen;
        public project Prj;
        public struct project
        {
            public int Width;
            public int Height;
        }
        /// <summary>
        /// Plan points shifted so the smallest X and Y are 0; when empty, the preview shows the
        /// whole frame instead of dots.
        /// </summary>
        private Point[] DAT = new Point[0];
        private Color Col_1 = Color.Red;
        private Color Col_2 = Color.Blue;
        /// <summary>
        /// Next frame the timer draws; it wraps to 0 at the frame count.
        /// </summary>
        private int Curent_Frame = 0;

        public Form_MakeFilm()
        {
            InitializeComponent();
        }

        private void Form_MakeFilm_Load(object sender, EventArgs e)
        {
            // Clamping to at least 1 keeps the bitmap sizes and the x / W and y / H divisions
            // valid for an empty project.
            if (Prj.Width < 1) { Prj.Width = 1; }
            if (Prj.Height < 1) { Prj.Height = 1; }
            // The default is set before the settings file is read, so without a file the first
            // effect is shown.
            comboBox1.SelectedIndex = 0;
            if (File.Exists(DIR_MakeFilm))
            {
                MakeFilm_OPEN_mix(DIR_MakeFilm);
            }
            button3.BackColor = Col_1;
            button4.BackColor = Col_2;
            // The plan's pixels are the main window's ScreenSampel, filled by the caller just
            // before ShowDialog; they are moved so the top-left one is at 0,0 like the film's.
            foreach (Form form in Application.OpenForms)
            {
                if (form is Form1)
                {
                    // Clone copies the Point values, so the shifting below leaves the main
                    // window's array untouched; with several Form1 instances open, the last one
                    // wins.
                    DAT = (Point[])((Form1)form).ScreenSampel.Clone();
                }
            }
            // The minimum starts high so the first point sets it; points (5,7) and (9,7) become
            // (0,0) and (4,0).
            int minX = 100000;
            int minY = 100000;
            for (int i = 0; i < DAT.Length; i++)
            {
                minX = Math.Min(minX, DAT[i].X);
                minY = Math.Min(minY, DAT[i].Y);
            }
            for (int i = 0; i < DAT.Length; i++)
            {
                DAT[i].Offset(-minX, -minY);
            }
            pictureBox1.Size = new Size(Prj.Width * Zoom, Prj.Height * Zoom);
            timer1.Start();
        }

        private static double Frac(double v)
        {
            // The result stays in [0,1) for negatives too: Frac(-0.25) is 0.75, which Hue(u - t)
            // needs once t passes u.
            return v - Math.Floor(v);
        }

        private static Color Mix(Color a, Color b, double w)
        {
            // Straight line between the colours per channel: Mix(Red, Blue, 0.5) gives R 127, G 0,
            // B 127.
            return Color.FromArgb((int)(a.R + (b.R - a.R) * w), (int)(a.G + (b.G - a.G) * w), (int)(a.B + (b.B - a.B) * w));
        }

        private static Color Hue(double h)
        {
            // The hue circle is cut into six segments, and one channel ramps within each; h = 0.25
            // gives x = 1.5, i = 1, up = 127, down = 128, so (128, 255, 0).
            double x = Frac(h) * 6;
            int i = (int)x;
            int up = (int)(255 * (x - i));
            int down = 255 - up;
            switch (i)
            {
                case 0: return Color.FromArgb(255, up, 0);
                case 1: return Color.FromArgb(down, 255, 0);
                case 2: return Color.FromArgb(0, 255, up);
                case 3: return Color.FromArgb(0, down, 255);
                case 4: return Color.FromArgb(up, 0, 255);
            }
            // Only segment 5 reaches here, since Frac is below 1 and so i is at most 5.
            return Color.FromArgb(255, 0, down);
        }

        /// <summary>
        /// u is the place across the film (0 at its start, 1 at its end), t the time in cycles.
        /// </summary>
        private Color Effect_Color(double u, double t)
        {
            switch (comboBox1.SelectedIndex)
            {
                // The rainbow moves towards the start of the film as t grows, and one cycle shifts
                // it by the whole film.
                case 0: return Hue(u - t);
                // Since u is below 1, Frac(u) is u, so at t = 0.3 the first 30% of the film shows
                // Col_1 and the rest Col_2.
                case 1: return Frac(u) < Frac(t) ? Col_1 : Col_2;
                // The weight runs 0, 1, 0 over one cycle: Col_1 at t = 0, Col_2 at t = 0.5.
                case 2: return Mix(Col_1, Col_2, 0.5 - 0.5 * Math.Cos(2 * Math.PI * t));
            }
            // Four Col_1/Col_2 stripe pairs span the film and slide by one stripe pair per cycle.
            return Frac(u * 4 - t) < 0.5 ? Col_1 : Col_2;
        }

        private Bitmap Effect_Frame(int f)
        {
            int W = Prj.Width;
            int H = Prj.Height;
            int[] px = new int[W * H];
            // With 100 frames and 2 cycles, frame 50 gives t = 1.0; the last frame stops just
            // short of the value frame 0 has again.
            double t = (double)f * (double)numericUpDown2.Value / (double)numericUpDown1.Value;
            for (int y = 0; y < H; y++)
            {
                for (int x = 0; x < W; x++)
                {
                    // For W = 10, x = 5 gives u = 0.5; the last column gives 0.9, never 1.
                    double u = checkBox1.Checked ? (double)y / H : (double)x / W;
                    px[y * W + x] = Effect_Color(u, t).ToArgb();
                }
            }
            Bitmap bm = new Bitmap(W, H, PixelFormat.Format32bppArgb);
            // Rows are copied one at a time at Scan0 + y * Stride so any row padding is honoured.
            // ToArgb ints laid out little-endian match the Format32bppArgb byte order.
            BitmapData data = bm.LockBits(new Rectangle(0, 0, W, H), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < H; y++)
            {
                Marshal.Copy(px, y * W, data.Scan0 + y * data.Stride, W);
            }
            bm.UnlockBits(data);
            return bm;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Using >= also catches a frame count lowered while the preview runs.
            if (Curent_Frame >= numericUpDown1.Value)
            {
                Curent_Frame = 0;
            }
            Bitmap frame = Effect_Frame(Curent_Frame);
            Bitmap view = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics g = Graphics.FromImage(view);
            g.Clear(Color.Black);
            if (DAT.Length > 0)
            {
                for (int i = 0; i < DAT.Length; i++)
                {
                    // Points outside the film are skipped so GetPixel is never asked for a pixel
                    // the bitmap lacks.
                    if (DAT[i].X < Prj.Width && DAT[i].Y < Prj.Height)
                    {
                        // The dot is Zoom - 2 wide, so at Zoom 10 each 8-pixel dot leaves a
                        // 2-pixel gap to its neighbours.
                        g.FillEllipse(new SolidBrush(frame.GetPixel(DAT[i].X, DAT[i].Y)), DAT[i].X * Zoom, DAT[i].Y * Zoom, Zoom - 2, Zoom - 2);
                    }
                }
            }
            else
            {
                // Nearest-neighbour scaling keeps every film pixel a sharp Zoom-sized square.
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g.DrawImage(frame, new Rectangle(0, 0, view.Width, view.Height));
            }
            g.Dispose();
            frame.Dispose();
            // The previous preview image is disposed here because each tick replaces it with a new
            // bitmap.
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
            }
            pictureBox1.Image = view;
            toolStripLabel1.Text = Curent_Frame.ToString();
            Curent_Frame++;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Col_1;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Col_1 = colorDialog1.Color;
                button3.BackColor = Col_1;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Col_2;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Col_2 = colorDialog1.Color;
                button4.BackColor = Col_2;
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The preview stops before the full render. QPFilm_Save and the settings write both
            // read the current controls.
            timer1.Stop();
            QPFilm_Save(dir_);
            MakeFilm_SAVE_mix();
            bm_screen = Effect_Frame(0);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void MakeFilm_SAVE_mix()
        {
            if (File.Exists(DIR_MakeFilm))
            {
                // FileMode.CreateNew fails when the file exists, so the old file is deleted first.
                File.Delete(DIR_MakeFilm);
            }
            BinaryWriter fs_mix = new BinaryWriter(File.Open(DIR_MakeFilm, FileMode.CreateNew));
            // The layout is an int version, the effect index, two ARGB ints, the frame count, the
            // cycle count and one bool. MakeFilm_OPEN_mix reads it back in this order.
            fs_mix.Write(1);//make film version
            fs_mix.Write(comboBox1.SelectedIndex);
            fs_mix.Write(Col_1.ToArgb());
            fs_mix.Write(Col_2.ToArgb());
            // The int casts drop any fraction the controls hold.
            fs_mix.Write((int)numericUpDown1.Value);
            fs_mix.Write((int)numericUpDown2.Value);
            fs_mix.Write(checkBox1.Checked);
            fs_mix.Close();
        }

        private void MakeFilm_OPEN_mix(string direct)
        {
            BinaryReader fs_mix = new BinaryReader(File.Open(direct, FileMode.Open, FileAccess.Read));
            int version = fs_mix.ReadInt32();
            comboBox1.SelectedIndex = fs_mix.ReadInt32();
            Col_1 = Color.FromArgb(fs_mix.ReadInt32());
            Col_2 = Color.FromArgb(fs_mix.ReadInt32());
            // Stored values must lie within the controls' Minimum and Maximum, or setting Value
            // throws.
            numericUpDown1.Value = fs_mix.ReadInt32();
            numericUpDown2.Value = fs_mix.ReadInt32();
            checkBox1.Checked = fs_mix.ReadBoolean();
            fs_mix.Close();
        }

        /// <summary>
        /// Renders every frame as PNG and writes the .qpf.
        /// </summary>
        private void QPFilm_Save(string dir_save)
        {
            int frames = (int)numericUpDown1.Value;
            MemoryStream ms = new MemoryStream();
            // DIR[f] holds the stream length after frame f, so the end offset: PNGs of 300 and 320
            // bytes give 300 and 620.
            long[] DIR = new long[frames];
            for (int f = 0; f < frames; f++)
            {
                Bitmap bm = Effect_Frame(f);
                // Every PNG is appended back to back into the one stream.
                bm.Save(ms, ImageFormat.Png);
                bm.Dispose();
                DIR[f] = ms.Length;
            }
            Form_Converter_Video.QPFilm_Write(dir_save, Prj.Width, Prj.Height, DIR, ms);
        }
    }
}
