/*
 * Previews and saves an animated border film. A timer renders the current frame with Border_Frame,
 * scales it by Zoom into pictureBox1 and outlines CadrDisp on top. The save button renders frames
 * 0 to numericUpDown1 - 1 through the same Border_Frame, so the saved film matches the preview.
 * Border_Frame walks the points given by Border_Path and colours each one from Pattern.
 * Update_Pattern fills Pattern from the image chosen in toolStripComboBox1, whose items the
 * dir_image setter builds in the same order as Pattern_files. Prj_Width and Prj_Height must be set
 * before the form loads, because Load derives Zoom from them.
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
    /// Border film: a pattern from dir_image runs around the rectangle CadrDisp (numericX, Y,
    /// Width, Height) inside a Prj_Width x Prj_Height film. numericGam is the step in pixels per
    /// frame, checkBox1 reverses the run, checkBox2 draws a second line inside the first,
    /// checkBox3 pulses the brightness and checkBox4 repeats the pattern along the border (else
    /// it is stretched once around it). CadrSelect picks the sides: 0 all, 1 top and bottom,
    /// 2 left and right.
    /// </summary>
    public partial class Form_Border : Form
    {
        public int Prj_Width;
        public int Prj_Height;
        public Rectangle CadrDisp;
        public int CadrSelect = 0;
        public string dir = "";
        private string Dir_image = "";
        private string[] Pattern_files = new string[0];
        private Color[] Pattern = new Color[] { Color.White };
        /// <summary>
        /// Integer preview scale, fitted so the film fits within about 640 x 320 screen pixels and
        /// never below 1.
        /// </summary>
        private int Zoom = 1;
        /// <summary>
        /// Preview frame counter; timer1_Tick advances it and wraps it to 0 at numericUpDown1.
        /// </summary>
        private int Curent_Frame = 0;

        public Form_Border()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Folder of the pattern images; setting it fills toolStripComboBox1 with their names.
        /// </summary>
        public string dir_image
        {
            get { return Dir_image; }
            set
            {
                Dir_image = value;
                toolStripComboBox1.Items.Clear();
                // Both lists are emptied before the folder check, so a missing folder leaves no
                // stale names; Pattern keeps its last colours until a new item is chosen.
                Pattern_files = new string[0];
                if (Directory.Exists(value))
                {
                    Pattern_files = Directory.GetFiles(value, "*.png");
                    // After the ordinal sort, combobox item i names Pattern_files[i], and
                    // Update_Pattern depends on that index match.
                    Array.Sort(Pattern_files, StringComparer.Ordinal);
                    for (int i = 0; i < Pattern_files.Length; i++)
                    {
                        // Turning backslashes into slashes lets LastIndexOf('/') find the last
                        // separator in either path style.
                        string name = Pattern_files[i].Replace('\\', '/');
                        toolStripComboBox1.Items.Add(Path.GetFileNameWithoutExtension(name.Substring(name.LastIndexOf('/') + 1)));
                    }
                }
            }
        }

        private void Form_Border_Load(object sender, EventArgs e)
        {
            // Clamping to at least 1 keeps the Zoom division below from dividing by zero.
            if (Prj_Width < 1) { Prj_Width = 1; }
            if (Prj_Height < 1) { Prj_Height = 1; }
            // For a 64 x 32 film, Math.Min(640 / 64, 320 / 32) = 10. For an 800-wide film the
            // division gives 0, and Math.Max lifts it to 1.
            Zoom = Math.Max(1, Math.Min(640 / Prj_Width, 320 / Prj_Height));
            pictureBox1.Size = new Size(Prj_Width * Zoom, Prj_Height * Zoom);
            // An out-of-range side choice falls back to 0 (all sides) before it selects the
            // combobox item.
            if (CadrSelect < 0 || CadrSelect > 2) { CadrSelect = 0; }
            comboBox1.SelectedIndex = CadrSelect;
            // CadrDisp is rebuilt from the four numeric boxes here, so a rectangle the caller put
            // into CadrDisp is replaced by their values.
            UPdate_CadrDisp();
            Update_Pattern();
            timer1.Start();
        }

        private void UPdate_CadrDisp()
        {
            CadrDisp = new Rectangle((int)numericX.Value, (int)numericY.Value, (int)numericWidth.Value, (int)numericHeight.Value);
        }

        private void numericX_ValueChanged(object sender, EventArgs e)
        {
            UPdate_CadrDisp();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CadrSelect = comboBox1.SelectedIndex;
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Update_Pattern();
        }

        /// <summary>
        /// The pattern is the middle row of the chosen image, one colour per pixel.
        /// </summary>
        private void Update_Pattern()
        {
            int i = toolStripComboBox1.SelectedIndex;
            if (i < 0 || i >= Pattern_files.Length)
            {
                return;
            }
            // The file is read into memory first, so the bitmap decodes from those bytes rather
            // than from an open file.
            Bitmap bm = new Bitmap(new MemoryStream(File.ReadAllBytes(Pattern_files[i])));
            Pattern = new Color[bm.Width];
            for (int x = 0; x < bm.Width; x++)
            {
                // The pattern length equals the image width; for an image 5 pixels high, row 5 / 2
                // = 2 is sampled.
                Pattern[x] = bm.GetPixel(x, bm.Height / 2);
            }
            bm.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Bitmap frame = Border_Frame(Curent_Frame);
            Bitmap view = new Bitmap(Prj_Width * Zoom, Prj_Height * Zoom);
            Graphics g = Graphics.FromImage(view);
            // Nearest-neighbour scaling with a half-pixel offset draws each film pixel as a sharp
            // Zoom x Zoom block aligned to the grid.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(frame, new Rectangle(0, 0, view.Width, view.Height));
            // Subtracting 1 keeps the outline inside the cells the rectangle covers at this zoom.
            g.DrawRectangle(Pens.DimGray, CadrDisp.X * Zoom, CadrDisp.Y * Zoom, CadrDisp.Width * Zoom - 1, CadrDisp.Height * Zoom - 1);
            g.Dispose();
            frame.Dispose();
            // The previous preview image is disposed before being replaced, so each tick holds
            // only one view bitmap.
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
            }
            pictureBox1.Image = view;
            toolStripLabel2.Text = Curent_Frame.ToString();
            Curent_Frame++;
            // Wraps the preview at the frame count that saving uses.
            if (Curent_Frame >= numericUpDown1.Value)
            {
                Curent_Frame = 0;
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

        /// <summary>
        /// The points of the rectangle's edge, clockwise from its top-left corner.
        /// </summary>
        private Point[] Border_Path(Rectangle R)
        {
            // 2 * (Width + Height) is an upper bound, and the array is trimmed to the points
            // actually added. For a 3 x 2 rectangle, the loops add 3 top points, 1 right point and
            // 2 bottom points, giving n = 6.
            Point[] path = new Point[2 * (R.Width + R.Height)];
            int n = 0;
            for (int x = R.Left; x < R.Right; x++) { path[n++] = new Point(x, R.Top); }
            for (int y = R.Top + 1; y < R.Bottom; y++) { path[n++] = new Point(R.Right - 1, y); }
            // A one-row rectangle skips the bottom run, which would revisit the top row.
            if (R.Height > 1)
            {
                for (int x = R.Right - 2; x >= R.Left; x--) { path[n++] = new Point(x, R.Bottom - 1); }
            }
            // A one-column rectangle skips the left run, which would revisit the right column.
            if (R.Width > 1)
            {
                for (int y = R.Bottom - 2; y > R.Top; y--) { path[n++] = new Point(R.Left, y); }
            }
            Array.Resize(ref path, n);
            return path;
        }

        private Bitmap Border_Frame(int f)
        {
            Bitmap bm = new Bitmap(Prj_Width, Prj_Height);
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.Black);
            g.Dispose();
            // Clipping to the film keeps every SetPixel inside the bitmap. An empty intersection
            // stops the loop at the size check.
            Rectangle R = Rectangle.Intersect(CadrDisp, new Rectangle(0, 0, Prj_Width, Prj_Height));
            // The pattern moves along the path by numericGam points per frame; checkBox1 negates
            // the shift to run the other way.
            int shift = f * (int)numericGam.Value;
            if (checkBox1.Checked) { shift = -shift; }
            double light = 1.0;
            // The brightness follows a cosine with a 32-frame period, running from 1.0 at frame 0
            // down to 0.1 at frame 16.
            if (checkBox3.Checked) { light = 0.55 + 0.45 * Math.Cos(2 * Math.PI * f / 32.0); }
            int lines = checkBox2.Checked ? 2 : 1;
            for (int r = 0; r < lines; r++)
            {
                // The second line is the rectangle shrunk by one pixel on each side.
                Rectangle Rr = Rectangle.Inflate(R, -r, -r);
                if (Rr.Width < 1 || Rr.Height < 1)
                {
                    // The inner line is dropped once shrinking leaves no width or height.
                    break;
                }
                Point[] path = Border_Path(Rr);
                int L = path.Length;
                for (int i = 0; i < L; i++)
                {
                    Point p = path[i];
                    // Skipped points still count in i, so on the kept sides the pattern stays
                    // where it would be on the full path.
                    if (CadrSelect == 1 && p.Y != Rr.Top && p.Y != Rr.Bottom - 1) { continue; }
                    if (CadrSelect == 2 && p.X != Rr.Left && p.X != Rr.Right - 1) { continue; }
                    int k = i - shift;
                    Color c;
                    if (checkBox4.Checked)
                    {
                        // The double modulo turns negative k into a valid index: k = -3 with a
                        // 50-colour pattern gives (-3 + 50) % 50 = 47.
                        c = Pattern[((k % Pattern.Length) + Pattern.Length) % Pattern.Length];
                    }
                    else
                    {
                        // The pattern is stretched once over the path. With L = 100 points and 50
                        // colours, point k = 10 takes colour 10 * 50 / 100 = 5.
                        c = Pattern[(((k % L) + L) % L) * Pattern.Length / L];
                    }
                    // The result is opaque: only the scaled red, green and blue are kept, and any
                    // alpha from the pattern image is dropped.
                    bm.SetPixel(p.X, p.Y, Color.FromArgb((int)(c.R * light), (int)(c.G * light), (int)(c.B * light)));
                }
            }
            return bm;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Stopping the timer first means no preview tick runs while the frames are rendered
            // for saving.
            timer1.Stop();
            QPFilm_Save(dir, (int)numericUpDown1.Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Renders every frame as PNG and writes the .qpf.
        /// </summary>
        private void QPFilm_Save(string dir_save, int frames)
        {
            MemoryStream ms = new MemoryStream();
            // DIR[f] records the stream length after frame f's PNG, which is the end offset of
            // that frame. Frames of 1200 and 900 bytes give 1200 and 2100.
            long[] DIR = new long[frames];
            for (int f = 0; f < frames; f++)
            {
                Bitmap bm = Border_Frame(f);
                bm.Save(ms, ImageFormat.Png);
                bm.Dispose();
                DIR[f] = ms.Length;
            }
            Form_Converter_Video.QPFilm_Write(dir_save, Prj_Width, Prj_Height, DIR, ms);
        }
    }
}
