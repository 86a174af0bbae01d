/*
 * Builds a scrolling-text film and previews it. On load the film size is clamped to at least 1x1,
 * a default font is sized from the film height, saved settings are read back if their file exists,
 * and a zoom factor is picked for the preview. A timer then draws the current frame each tick and
 * scales it up without smoothing. Text_Frames and Text_Frame read the controls live, so any change
 * of text, font, speed or direction shows on the next tick. OK renders every frame into one PNG
 * stream, writes the film through Form_Converter_Video.QPFilm_Write, then writes the settings
 * file.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Text film: the typed text in the chosen font and colour, scrolled across a Prj.Width x
    /// Prj.Height film (comboBox1: right to left, left to right, up, down, or still for
    /// numericUpDown2 frames) by numericUpDown1 pixels a frame. The settings are kept in
    /// DIR_text and read back when it exists.
    /// </summary>
    public partial class Form_TEXT : Form
    {
        public string dir_Work = "";
        public string dir = "";
        public string DIR_text = "";
        public project Prj;
        public struct project
        {
            public int Width;
            public int Height;
        }
        /// <summary>
        /// Always built in GraphicsUnit.Pixel, so its Size is a pixel height on the film, which is
        /// also what the settings file stores.
        /// </summary>
        private Font Text_Font;
        private Color Text_Color = Color.Red;
        private int Zoom = 1;
        /// <summary>
        /// Index of the preview frame; the timer wraps it to 0 at the end of a pass, and a text
        /// change resets it.
        /// </summary>
        private int Curent_Frame = 0;

        public Form_TEXT()
        {
            InitializeComponent();
        }

        private void Form_TEXT_Load(object sender, EventArgs e)
        {
            if (Prj.Width < 1) { Prj.Width = 1; }
            if (Prj.Height < 1) { Prj.Height = 1; }
            // Default font fills the film height less two pixels, never below 6: a 16-pixel film
            // gets 14 px, a 4-pixel film 6 px.
            Text_Font = new Font("Tahoma", Math.Max(6, Prj.Height - 2), FontStyle.Regular, GraphicsUnit.Pixel);
            // Gives a valid direction when there is no settings file; TEXT_OPEN_mix overwrites it
            // otherwise.
            comboBox1.SelectedIndex = 0;
            if (File.Exists(DIR_text))
            {
                TEXT_OPEN_mix(DIR_text);
            }
            // Largest whole zoom that keeps the preview within 640x240, at least 1: a 64x16 film
            // gives min(10, 15) = 10, so a 640x160 preview.
            Zoom = Math.Max(1, Math.Min(640 / Prj.Width, 240 / Prj.Height));
            pictureBox1.Size = new Size(Prj.Width * Zoom, Prj.Height * Zoom);
            Update_Font_Label();
            timer1.Start();
        }

        private void Update_Font_Label()
        {
            button3.Text = Text_Font.Name + " " + Text_Font.Size.ToString();
            button4.BackColor = Text_Color;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = Text_Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Rebuilt in GraphicsUnit.Pixel so the size picked in the dialog is taken as
                // pixels on the film.
                Text_Font = new Font(fontDialog1.Font.Name, fontDialog1.Font.Size, fontDialog1.Font.Style, GraphicsUnit.Pixel);
                Update_Font_Label();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            colorDialog1.Color = Text_Color;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Text_Color = colorDialog1.Color;
                Update_Font_Label();
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Restarts the preview pass so the new text is shown from its entry point.
            Curent_Frame = 0;
        }

        private Size Text_Size()
        {
            // MeasureString needs a Graphics, so a throwaway 1x1 bitmap supplies one; the size is
            // rounded up to whole pixels so the text is never taken as smaller than it draws.
            Bitmap bm = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bm);
            SizeF s = g.MeasureString(textBox1.Text, Text_Font);
            g.Dispose();
            bm.Dispose();
            return new Size((int)Math.Ceiling(s.Width), (int)Math.Ceiling(s.Height));
        }

        /// <summary>
        /// Frames for one pass: the text enters on one side and leaves on the other.
        /// </summary>
        private int Text_Frames()
        {
            Size s = Text_Size();
            int speed = (int)numericUpDown1.Value;
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                case 1:
                    // Ceiling division of the travel distance (film plus text) by the speed: width
                    // 64, text 100, speed 4 gives (64 + 100 + 3) / 4 = 41 frames; never fewer than
                    // 1.
                    return Math.Max(1, (Prj.Width + s.Width + speed - 1) / speed);
                case 2:
                case 3:
                    return Math.Max(1, (Prj.Height + s.Height + speed - 1) / speed);
            }
            // Any other direction index is still text, shown for the number of frames in
            // numericUpDown2.
            return (int)numericUpDown2.Value;
        }

        private Bitmap Text_Frame(int f, Size s)
        {
            Bitmap bm = new Bitmap(Prj.Width, Prj.Height);
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.Black);
            // Single-bit, grid-fitted glyphs: each text pixel is either the text colour or black,
            // with no antialiased edge pixels.
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            int step = f * (int)numericUpDown1.Value;
            // Centred position, kept on the axis the direction does not move and on both axes for
            // still text; the subtraction is integer division before the float conversion.
            float x = (Prj.Width - s.Width) / 2;
            float y = (Prj.Height - s.Height) / 2;
            switch (comboBox1.SelectedIndex)
            {
                // Right to left: at frame 0 the text starts at x = Prj.Width, just past the right
                // edge, and moves left by the speed each frame.
                case 0: x = Prj.Width - step; break;
                // Left to right: at frame 0 the text's right end is at x = 0, just left of the
                // film.
                case 1: x = step - s.Width; break;
                // The vertical cases mirror the horizontal ones: upward starts at y = Prj.Height,
                // below the film; downward starts at y = -s.Height, above it.
                case 2: y = Prj.Height - step; break;
                case 3: y = step - s.Height; break;
            }
            g.DrawString(textBox1.Text, Text_Font, new SolidBrush(Text_Color), x, y);
            g.Dispose();
            return bm;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The pass length is recomputed each tick, so a change that shortens it wraps the
            // frame back to 0 instead of drawing past the end.
            if (Curent_Frame >= Text_Frames())
            {
                Curent_Frame = 0;
            }
            Bitmap frame = Text_Frame(Curent_Frame, Text_Size());
            Bitmap view = new Bitmap(Prj.Width * Zoom, Prj.Height * Zoom);
            Graphics g = Graphics.FromImage(view);
            // Nearest-neighbour with a half-pixel offset turns each film pixel into a solid Zoom x
            // Zoom block, without blurring or a half-pixel shift.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage(frame, new Rectangle(0, 0, view.Width, view.Height));
            g.Dispose();
            frame.Dispose();
            // Each tick allocates a new preview bitmap, so the previous one is disposed before it
            // is replaced.
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
            }
            pictureBox1.Image = view;
            Curent_Frame++;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Empty text is refused with a message and the form stays open.
            if (textBox1.Text.Length == 0)
            {
                MessageBox.Show("لطفا متن را وارد کنید");
                return;
            }
            // The timer is stopped first so no tick runs while the film and settings are written.
            timer1.Stop();
            QPFilm_Save(dir);
            TEXT_SAVE_mix();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void TEXT_SAVE_mix()
        {
            // FileMode.CreateNew throws when the file exists, so any old settings file is deleted
            // first.
            if (File.Exists(DIR_text))
            {
                File.Delete(DIR_text);
            }
            BinaryWriter fs_mix = new BinaryWriter(File.Open(DIR_text, FileMode.CreateNew));
            // This field order is the file format: TEXT_OPEN_mix reads the same fields in the same
            // order and types, with strings length-prefixed, Font.Size as a float and the rest as
            // Int32.
            fs_mix.Write(1);//text version
            fs_mix.Write(textBox1.Text);
            fs_mix.Write(Text_Font.Name);
            fs_mix.Write(Text_Font.Size);
            fs_mix.Write((int)Text_Font.Style);
            fs_mix.Write(Text_Color.ToArgb());
            fs_mix.Write(comboBox1.SelectedIndex);
            fs_mix.Write((int)numericUpDown1.Value);
            fs_mix.Write((int)numericUpDown2.Value);
            fs_mix.Close();
        }

        private void TEXT_OPEN_mix(string direct)
        {
            BinaryReader fs_mix = new BinaryReader(File.Open(direct, FileMode.Open, FileAccess.Read));
            int version = fs_mix.ReadInt32();
            textBox1.Text = fs_mix.ReadString();
            string name = fs_mix.ReadString();
            float size = fs_mix.ReadSingle();
            // Recreated in pixel units, as Text_Font always is, so the saved size reads back
            // unchanged.
            Text_Font = new Font(name, size, (FontStyle)fs_mix.ReadInt32(), GraphicsUnit.Pixel);
            Text_Color = Color.FromArgb(fs_mix.ReadInt32());
            comboBox1.SelectedIndex = fs_mix.ReadInt32();
            // Setting a NumericUpDown value outside its Minimum and Maximum throws, so saved
            // values must fit the controls' ranges.
            numericUpDown1.Value = fs_mix.ReadInt32();
            numericUpDown2.Value = fs_mix.ReadInt32();
            fs_mix.Close();
        }

        /// <summary>
        /// Renders every frame as PNG and writes the .qpf.
        /// </summary>
        private void QPFilm_Save(string dir_save)
        {
            // The text is measured once and reused for every frame, since it does not change
            // during the save.
            int frames = Text_Frames();
            Size s = Text_Size();
            MemoryStream ms = new MemoryStream();
            long[] DIR = new long[frames];
            // Frames are appended to one stream; DIR[f] is the stream length after frame f, so
            // frame f spans DIR[f-1] (0 for the first) to DIR[f]: PNGs of 300, 280 and 310 bytes
            // give 300, 580, 890.
            for (int f = 0; f < frames; f++)
            {
                Bitmap bm = Text_Frame(f, s);
                bm.Save(ms, ImageFormat.Png);
                bm.Dispose();
                DIR[f] = ms.Length;
            }
            Form_Converter_Video.QPFilm_Write(dir_save, Prj.Width, Prj.Height, DIR, ms);
        }
    }
}
