using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Converts a Flash movie into a film: the player is sized to the chosen width and height,
    /// each frame is shown in turn, captured and written into the .qpf at dir_Out.
    /// Cancel leaves no file.
    /// </summary>
    public partial class Form_Converter_SWF : Form
    {
        public string dir_Base = "";
        public string dir_Out = "";
        public ImageFormat FormatSave = ImageFormat.Png;
        public int defult_width = 0;
        public int defult_height = 0;
        public int P_width = 0;
        public int P_height = 0;
        public int Frame = 0;
        public Rectangle CadrSource;

        MemoryStream ms;
        long[] hed;
        int CountFrame = 0;

        public Form_Converter_SWF()
        {
            InitializeComponent();
        }

        private void Form_Converter_SWF_Load(object sender, EventArgs e)
        {
            axShockwaveFlash1.Movie = dir_Base;
            Frame = axShockwaveFlash1.TotalFrames;
            if (Frame < 1)
            {
                MessageBox.Show("این فایل فلش نیست" + Environment.NewLine + "This file is not a Flash movie:" + Environment.NewLine + dir_Base);
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            label4.Text = Frame.ToString() + " frames";
            Set_Size(P_width, P_height);
        }

        private void Set_Size(int W, int H)
        {
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, W));
            numericUpDown2.Value = Math.Max(numericUpDown2.Minimum, Math.Min(numericUpDown2.Maximum, H));
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            axShockwaveFlash1.Size = new Size((int)numericUpDown1.Value, (int)numericUpDown2.Value);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Set_Size(defult_width, defult_height);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            P_width = (int)numericUpDown1.Value;
            P_height = (int)numericUpDown2.Value;
            CadrSource = new Rectangle(0, 0, P_width, P_height);
            axShockwaveFlash1.Size = new Size(P_width, P_height);
            ms = new MemoryStream();
            hed = new long[Frame];
            CountFrame = 0;
            progressBar1.Maximum = Frame;
            progressBar1.Value = 0;
            button1.Enabled = false;
            button3.Enabled = false;
            numericUpDown1.Enabled = false;
            numericUpDown2.Enabled = false;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (CountFrame < Frame)
            {
                // The player's frames are numbered from 0.
                axShockwaveFlash1.GotoFrame(CountFrame);
                Bitmap bm = new Bitmap(P_width, P_height);
                axShockwaveFlash1.DrawToBitmap(bm, new Rectangle(0, 0, P_width, P_height));
                bm.Save(ms, FormatSave);
                bm.Dispose();
                hed[CountFrame] = ms.Length;
                CountFrame++;
                progressBar1.Value = CountFrame;
            }
            else
            {
                timer1.Stop();
                QPFilm_Write(dir_Out, P_width, P_height, hed, ms);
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

        private void Form_Converter_SWF_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }
    }
}
