using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Gap film: a black film of Prj_Width x Prj_Height whose length the user sets. An existing
    /// film at dir (edit) gives the start length.
    /// </summary>
    public partial class Form_Gap : Form
    {
        public int Prj_Width;
        public int Prj_Height;
        public string dir = "";

        public Form_Gap()
        {
            InitializeComponent();
        }

        private void Form_Gap_Load(object sender, EventArgs e)
        {
            if (Prj_Width < 1) { Prj_Width = 1; }
            if (Prj_Height < 1) { Prj_Height = 1; }
            label2.Text = Prj_Width.ToString() + " * " + Prj_Height.ToString();
            if (File.Exists(dir))
            {
                BinaryReader bin = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read));
                bin.BaseStream.Seek(28, SeekOrigin.Begin);
                int frames = bin.ReadInt32();
                bin.Close();
                if (frames >= numericUpDown1.Minimum && frames <= numericUpDown1.Maximum)
                {
                    numericUpDown1.Value = frames;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            QPFilm_Save(dir, (int)numericUpDown1.Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Writes the .qpf: five zero Int32, width, height, frame count, the frame end offsets,
        /// then the PNG frames. Every frame is the same black image.
        /// </summary>
        private void QPFilm_Save(string dir_save, int frames)
        {
            MemoryStream ms = new MemoryStream();
            Bitmap bm = new Bitmap(Prj_Width, Prj_Height);
            Graphics.FromImage(bm).Clear(Color.Black);
            bm.Save(ms, ImageFormat.Png);
            byte[] img = ms.ToArray();
            if (File.Exists(dir_save))
            {
                File.Delete(dir_save);
            }
            BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.CreateNew));
            for (int i = 0; i < 5; i++)
            {
                BW.Write(0);
            }
            BW.Write(bm.Width);
            BW.Write(bm.Height);
            BW.Write(frames);
            for (int f = 0; f < frames; f++)
            {
                BW.Write((long)img.Length * (f + 1));
            }
            for (int f = 0; f < frames; f++)
            {
                BW.Write(img);
            }
            BW.Close();
            bm.Dispose();
        }
    }
}
