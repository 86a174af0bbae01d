using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Turns a still picture into a film: the picture is scaled to the chosen size and written
    /// MaxFrame times into the .qpf at dir_Out. Cancel leaves no file.
    /// </summary>
    public partial class Form_Converter_PIC : Form
    {
        public string dir_Base = "";
        public string dir_Out = "";
        public ImageFormat FormatSave = ImageFormat.Png;
        public int P_Width = 0;
        public int P_Height = 0;
        public int MaxFrame = 0;
        public Rectangle CadrSource;

        Image Pic;
        byte[] FrameData;
        MemoryStream ms;
        long[] hed;
        int CountFrame = 0;

        public Form_Converter_PIC()
        {
            InitializeComponent();
        }

        private void Form_Converter_PIC_Load(object sender, EventArgs e)
        {
            try
            {
                Pic = new Bitmap(dir_Base);
            }
            catch (Exception)
            {
                MessageBox.Show("این فایل تصویر نیست" + Environment.NewLine + "This file is not a picture:" + Environment.NewLine + dir_Base);
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            pictureBox1.Image = Pic;
            label4.Text = Pic.Width.ToString() + " x " + Pic.Height.ToString();
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, P_Width));
            numericUpDown2.Value = Math.Max(numericUpDown2.Minimum, Math.Min(numericUpDown2.Maximum, P_Height));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int W = (int)numericUpDown1.Value;
            int H = (int)numericUpDown2.Value;
            MaxFrame = (int)numericUpDown3.Value;
            CadrSource = new Rectangle(0, 0, W, H);
            Bitmap bm = new Bitmap(W, H);
            Graphics g = Graphics.FromImage(bm);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            g.DrawImage(Pic, new Rectangle(0, 0, W, H));
            g.Dispose();
            MemoryStream one = new MemoryStream();
            bm.Save(one, FormatSave);
            FrameData = one.ToArray();
            bm.Dispose();

            ms = new MemoryStream();
            hed = new long[MaxFrame];
            CountFrame = 0;
            progressBar1.Maximum = MaxFrame;
            progressBar1.Value = 0;
            button1.Enabled = false;
            numericUpDown1.Enabled = false;
            numericUpDown2.Enabled = false;
            numericUpDown3.Enabled = false;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Ten frames per tick; every frame holds the same encoded picture.
            for (int n = 0; n < 10 && CountFrame < MaxFrame; n++)
            {
                ms.Write(FrameData, 0, FrameData.Length);
                hed[CountFrame] = ms.Length;
                CountFrame++;
            }
            progressBar1.Value = CountFrame;
            if (CountFrame >= MaxFrame)
            {
                timer1.Stop();
                QPFilm_Write(dir_Out, CadrSource.Width, CadrSource.Height, hed, ms);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Writes the film in the layout QPFilm_Read expects: five zero ints, width, height,
        /// frame count, one cumulative end offset per frame, then the images.
        /// </summary>
        private void QPFilm_Write(string dir_save, int Width, int Height, long[] DIR, MemoryStream DAT)
        {
            BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.Create));
            int iZero = 0;
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(Width);
            BW.Write(Height);
            BW.Write(DIR.Length);
            for (int f = 0; f < DIR.Length; f++)
            {
                BW.Write(DIR[f]);
            }
            BW.Write(DAT.ToArray());
            BW.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Form_Converter_PIC_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (Pic != null)
            {
                Pic.Dispose();
            }
        }
    }
}
