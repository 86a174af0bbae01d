using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Splits an animated GIF into its frames (FrameDimension.Time), scales each to the chosen
    /// size and writes them into the .qpf at dir_Out. Cancel leaves no file.
    /// </summary>
    public partial class Form_Converter_GIF : Form
    {
        /// <summary>
        /// The film's rectangle as the caller reads it (MOV.CadrDisp).
        /// </summary>
        public struct Mo
        {
            public Rectangle CadrDisp;
        }

        public string dir_Base = "";
        public string dir_Out = "";
        public ImageFormat FormatSave = ImageFormat.Jpeg;
        public string Code = "GIF";
        public int Prj_Width = 0;
        public int Prj_Height = 0;
        public int MaxFrame = 0;
        public Mo MOV;

        Image Gif;
        FrameDimension Dimension;
        MemoryStream ms;
        long[] hed;
        int CountFrame = 0;

        public Form_Converter_GIF()
        {
            InitializeComponent();
        }

        private void Form_Converter_GIF_Load(object sender, EventArgs e)
        {
            Text = Code;
            try
            {
                Gif = Image.FromFile(dir_Base);
                if (!Gif.RawFormat.Equals(ImageFormat.Gif))
                {
                    throw new ArgumentException();
                }
                Dimension = new FrameDimension(Gif.FrameDimensionsList[0]);
                MaxFrame = Gif.GetFrameCount(Dimension);
            }
            catch (Exception)
            {
                MessageBox.Show("این فایل GIF نیست" + Environment.NewLine + "This file is not a GIF picture:" + Environment.NewLine + dir_Base);
                MaxFrame = 0;
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            pictureBox1.Image = new Bitmap(Gif);
            label4.Text = Gif.Width.ToString() + " x " + Gif.Height.ToString() + ",  " + MaxFrame.ToString() + " frames";
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, Prj_Width));
            numericUpDown2.Value = Math.Max(numericUpDown2.Minimum, Math.Min(numericUpDown2.Maximum, Prj_Height));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MOV.CadrDisp = new Rectangle(0, 0, (int)numericUpDown1.Value, (int)numericUpDown2.Value);
            ms = new MemoryStream();
            hed = new long[MaxFrame];
            CountFrame = 0;
            progressBar1.Maximum = MaxFrame;
            progressBar1.Value = 0;
            button1.Enabled = false;
            numericUpDown1.Enabled = false;
            numericUpDown2.Enabled = false;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (CountFrame < MaxFrame)
            {
                Gif.SelectActiveFrame(Dimension, CountFrame);
                Bitmap bm = new Bitmap(MOV.CadrDisp.Width, MOV.CadrDisp.Height);
                Graphics g = Graphics.FromImage(bm);
                // Transparent GIF pixels become black, the LEDs' off colour.
                g.Clear(Color.Black);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g.DrawImage(Gif, MOV.CadrDisp);
                g.Dispose();
                bm.Save(ms, FormatSave);
                bm.Dispose();
                hed[CountFrame] = ms.Length;
                CountFrame++;
                progressBar1.Value = CountFrame;
            }
            else
            {
                timer1.Stop();
                QPFilm_Write(dir_Out, MOV.CadrDisp.Width, MOV.CadrDisp.Height, hed, ms);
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

        private void Form_Converter_GIF_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (Gif != null)
            {
                Gif.Dispose();
            }
        }
    }
}
