using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Browses the ready-made film library: lists the numbered films N.qpf in dir, plays the
    /// selected one as a preview and returns it in dirSelect (and its number in num_save_film).
    /// checkBox1 asks the caller to re-encode the film.
    /// </summary>
    public partial class Form_QPFilm : Form
    {
        public string dir = "";
        public string dirSelect = "";
        public int num_save_film = 0;

        List<int> Films = new List<int>();
        string dir_Preview = "";
        int Preview_Max = 0;
        int Preview_Frame = 0;

        public Form_QPFilm()
        {
            InitializeComponent();
        }

        private void Form_QPFilm_Load(object sender, EventArgs e)
        {
            if (Directory.Exists(dir))
            {
                foreach (FileInfo file in new DirectoryInfo(dir).GetFiles("*.qpf"))
                {
                    int n;
                    if (int.TryParse(Path.GetFileNameWithoutExtension(file.Name), out n) && n >= 0)
                    {
                        Films.Add(n);
                    }
                }
            }
            Films.Sort();
            foreach (int n in Films)
            {
                listBox1.Items.Add(n.ToString());
            }
            int select = 0;
            int film;
            if (int.TryParse(Path.GetFileNameWithoutExtension(dirSelect), out film) && Films.Contains(film))
            {
                select = Films.IndexOf(film);
            }
            if (Films.Count > 0)
            {
                listBox1.SelectedIndex = select;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            dir_Preview = dir + Films[listBox1.SelectedIndex].ToString() + ".qpf";
            int[] info = QPFilm_Info(dir_Preview);
            Preview_Max = info[2];
            Preview_Frame = 0;
            label1.Text = info[0].ToString() + " x " + info[1].ToString() + ",  " + info[2].ToString() + " frames";
            if (Preview_Max > 0)
            {
                timer1.Start();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Image old = pictureBox1.Image;
            pictureBox1.Image = QPFilm_Read(dir_Preview, Preview_Frame);
            if (old != null)
            {
                old.Dispose();
            }
            Preview_Frame = (Preview_Frame + 1) % Preview_Max;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex < 0)
            {
                MessageBox.Show("لطفا یک فیلم انتخاب کنید" + Environment.NewLine + "Please select a film");
                return;
            }
            num_save_film = Films[listBox1.SelectedIndex];
            dirSelect = dir + num_save_film.ToString() + ".qpf";
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Form_QPFilm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// Returns width, height and frame count at 0 to 2 and the five leading ints at 3 to 7;
        /// all 0 when the file cannot be read.
        /// </summary>
        public static int[] QPFilm_Info(string dir_film)
        {
            int[] info = new int[8];
            try
            {
                using (BinaryReader bin = new BinaryReader(File.OpenRead(dir_film)))
                {
                    info[3] = bin.ReadInt32();
                    info[4] = bin.ReadInt32();
                    info[5] = bin.ReadInt32();
                    info[6] = bin.ReadInt32();
                    info[7] = bin.ReadInt32();
                    info[0] = bin.ReadInt32();
                    info[1] = bin.ReadInt32();
                    info[2] = bin.ReadInt32();
                }
            }
            catch (Exception)
            {
            }
            return info;
        }

        /// <summary>
        /// Reads frame f: its bytes run from the previous frame's end offset (0 for frame 0) to
        /// its own, counted from the image data after the offset table.
        /// </summary>
        public static Image QPFilm_Read(string dir_film, int f)
        {
            try
            {
                using (BinaryReader bin = new BinaryReader(File.OpenRead(dir_film)))
                {
                    bin.BaseStream.Seek(28, SeekOrigin.Begin);
                    int count = bin.ReadInt32();
                    long start = 0;
                    if (f != 0)
                    {
                        bin.BaseStream.Seek((f - 1) * 8 + 32, SeekOrigin.Begin);
                        start = bin.ReadInt64();
                    }
                    bin.BaseStream.Seek(f * 8 + 32, SeekOrigin.Begin);
                    long end = bin.ReadInt64();
                    bin.BaseStream.Seek(count * 8 + 32 + start, SeekOrigin.Begin);
                    using (MemoryStream mem = new MemoryStream(bin.ReadBytes((int)(end - start))))
                    using (Image im = Image.FromStream(mem))
                    {
                        return new Bitmap(im);
                    }
                }
            }
            catch (Exception)
            {
                return new Bitmap(10, 10);
            }
        }
    }
}
