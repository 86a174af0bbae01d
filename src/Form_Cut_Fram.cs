using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Trims a film clip. The user steps through the frames of MOV.dir and picks the first and
    /// the last frame to keep; the caller reads numericFilm_Start_offset and
    /// numericFilm_Stop_offset (the last kept frame, inclusive) after OK.
    /// </summary>
    public partial class Form_Cut_Fram : Form
    {
        public struct Mo
        {
            public string dir;
            public int lenth;
            public int lenth_real;
            public int Start_offset;
            public int stop;
            public int strat;
        }
        public Mo MOV;
        private int Frame = 0;

        public Form_Cut_Fram()
        {
            InitializeComponent();
        }

        private void Form_Cut_Fram_Load(object sender, EventArgs e)
        {
            int[] Info = QPFilm_Info(MOV.dir);
            if (Info[2] > 0)
            {
                MOV.lenth_real = Info[2];
            }
            int Max = Math.Max(MOV.lenth_real - 1, 0);
            trackBar1.Maximum = Max;
            numericFilm_Start_offset.Maximum = Max;
            numericFilm_Stop_offset.Maximum = Max;
            numericFilm_Start_offset.Value = Math.Min(Math.Max(MOV.Start_offset, 0), Max);
            numericFilm_Stop_offset.Value = Math.Min(Math.Max(MOV.lenth - 1, 0), Max);
            Show_Frame((int)numericFilm_Start_offset.Value);
        }

        /// <summary>
        /// Shows frame f in pictureBox1 and moves the track bar to it.
        /// </summary>
        private void Show_Frame(int f)
        {
            Frame = f;
            Image old = pictureBox1.Image;
            pictureBox1.Image = QPFilm_Read(MOV.dir, f);
            if (old != null)
            {
                old.Dispose();
            }
            trackBar1.Value = Math.Min(f, trackBar1.Maximum);
            label1.Text = "Frame : " + f.ToString() + " / " + MOV.lenth_real.ToString();
            label4.Text = "Frames kept : " + ((int)(numericFilm_Stop_offset.Value - numericFilm_Start_offset.Value) + 1).ToString();
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            timer1.Stop();
            Show_Frame(trackBar1.Value);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            numericFilm_Start_offset.Value = trackBar1.Value;
            Show_Frame(trackBar1.Value);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            numericFilm_Stop_offset.Value = trackBar1.Value;
            Show_Frame(trackBar1.Value);
        }

        private void numericFilm_Start_offset_ValueChanged(object sender, EventArgs e)
        {
            Show_Frame((int)numericFilm_Start_offset.Value);
        }

        private void numericFilm_Stop_offset_ValueChanged(object sender, EventArgs e)
        {
            Show_Frame((int)numericFilm_Stop_offset.Value);
        }

        /// <summary>
        /// Plays the kept part in a loop, or stops playing.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            else
            {
                Frame = (int)numericFilm_Start_offset.Value;
                timer1.Start();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            int f = Frame + 1;
            if (f > numericFilm_Stop_offset.Value || f < numericFilm_Start_offset.Value)
            {
                f = (int)numericFilm_Start_offset.Value;
            }
            Show_Frame(f);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            if (numericFilm_Start_offset.Value > numericFilm_Stop_offset.Value)
            {
                MessageBox.Show("The first frame is after the last frame" + Environment.NewLine + "فریم شروع بعد از فریم پایان است");
                return;
            }
            MOV.Start_offset = (int)numericFilm_Start_offset.Value;
            MOV.lenth = (int)numericFilm_Stop_offset.Value + 1;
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
        /// Width, height and frame count from the .qpf header, or zeros.
        /// </summary>
        private int[] QPFilm_Info(string dir)
        {
            int[] info = new int[3];
            try
            {
                using (BinaryReader bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read)))
                {
                    bin.BaseStream.Seek(20, SeekOrigin.Begin);
                    info[0] = bin.ReadInt32();
                    info[1] = bin.ReadInt32();
                    info[2] = bin.ReadInt32();
                }
            }
            catch
            {
            }
            return info;
        }

        /// <summary>
        /// Frame f of a .qpf file (see Form1.QPFilm_Read), or a blank 10x10 image.
        /// </summary>
        private Image QPFilm_Read(string dir, int f)
        {
            try
            {
                using (BinaryReader bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read)))
                {
                    bin.BaseStream.Seek(28, SeekOrigin.Begin);
                    int Count = bin.ReadInt32();
                    long Begin = 0;
                    if (f > 0)
                    {
                        bin.BaseStream.Seek(32 + (f - 1) * 8, SeekOrigin.Begin);
                        Begin = bin.ReadInt64();
                    }
                    bin.BaseStream.Seek(32 + f * 8, SeekOrigin.Begin);
                    long End = bin.ReadInt64();
                    bin.BaseStream.Seek(32 + Count * 8 + Begin, SeekOrigin.Begin);
                    using (MemoryStream ms = new MemoryStream(bin.ReadBytes((int)(End - Begin))))
                    using (Image img = Image.FromStream(ms))
                    {
                        return new Bitmap(img);
                    }
                }
            }
            catch
            {
                return new Bitmap(10, 10);
            }
        }
    }
}
