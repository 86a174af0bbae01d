using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Places one library film inside a pixel group of Form_MIX. The caller sets Dir (the film),
    /// DAT (the group's cells, Width 1 = selected), Offset_bm_screen, CadrSource, CadrDisp and
    /// MAX_Frame (the film's length), and the four numeric/trackbar pairs. The preview plays the
    /// film scaled from CadrSource into CadrDisp and shows it on the group's cells, as
    /// Form_MIX.Play samples it. On OK the caller reads CadrDisp. No file is written.
    /// </summary>
    public partial class Form_MIX_Loction : Form
    {
        public Form_MIX_Loction()
        {
            InitializeComponent();
        }

        public string Dir = "";
        public Rectangle[] DAT = new Rectangle[0];
        public Point Offset_bm_screen;
        public Rectangle CadrDisp;
        public Rectangle CadrSource;
        public int MAX_Frame = 0;
        private int Curent_Frame = 0;
        private bool Loaded = false;

        private void Form_MIX_Loction_Load(object sender, EventArgs e)
        {
            CadrDisp = new Rectangle((int)numericX.Value, (int)numericY.Value, (int)numericWidth.Value, (int)numericHeight.Value);
            Loaded = true;
            Update_Preview();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Curent_Frame++;
            if (Curent_Frame >= MAX_Frame) { Curent_Frame = 0; }
            Update_Preview();
        }

        //************************************** numeric / trackBar pairs
        private void numericX_ValueChanged(object sender, EventArgs e)
        {
            CadrDisp.X = (int)numericX.Value;
            Set_TrackBar(trackBar4, CadrDisp.X);
            Update_Preview();
        }

        private void numericY_ValueChanged(object sender, EventArgs e)
        {
            CadrDisp.Y = (int)numericY.Value;
            Set_TrackBar(trackBar3, CadrDisp.Y);
            Update_Preview();
        }

        private void numericWidth_ValueChanged(object sender, EventArgs e)
        {
            CadrDisp.Width = (int)numericWidth.Value;
            Set_TrackBar(trackBar1, CadrDisp.Width);
            Update_Preview();
        }

        private void numericHeight_ValueChanged(object sender, EventArgs e)
        {
            CadrDisp.Height = (int)numericHeight.Value;
            Set_TrackBar(trackBar2, CadrDisp.Height);
            Update_Preview();
        }

        private void trackBar4_Scroll(object sender, EventArgs e)
        {
            Set_Numeric(numericX, trackBar4.Value);
        }

        private void trackBar3_Scroll(object sender, EventArgs e)
        {
            Set_Numeric(numericY, trackBar3.Value);
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            Set_Numeric(numericWidth, trackBar1.Value);
        }

        private void trackBar2_Scroll(object sender, EventArgs e)
        {
            Set_Numeric(numericHeight, trackBar2.Value);
        }

        // The caller sets a numeric before its trackBar's range, so a value outside the range is
        // left for the caller's own assignment.
        private void Set_TrackBar(TrackBar tb, int v)
        {
            if (v >= tb.Minimum && v <= tb.Maximum) { tb.Value = v; }
        }

        private void Set_Numeric(NumericUpDown nu, int v)
        {
            if (v >= nu.Minimum && v <= nu.Maximum) { nu.Value = v; }
        }

        //************************************** preview
        private void Update_Preview()
        {
            if (!Loaded) { return; }
            int W = 1, H = 1;
            if (DAT != null)
            {
                for (int f = 0; f < DAT.Length; f++)
                {
                    if (DAT[f].Width == 1)
                    {
                        W = Math.Max(W, DAT[f].X - Offset_bm_screen.X + 1);
                        H = Math.Max(H, DAT[f].Y - Offset_bm_screen.Y + 1);
                    }
                }
            }
            // Without cells the film's own place is shown.
            if (W == 1 && H == 1)
            {
                W = Math.Max(W, CadrDisp.Right);
                H = Math.Max(H, CadrDisp.Bottom);
            }

            // The film is drawn where Form_MIX.Play puts it, then each cell of the group takes its
            // colour from there.
            Bitmap bm_Move = new Bitmap(W, H);
            Graphics g_Move = Graphics.FromImage(bm_Move);
            g_Move.Clear(Color.Black);
            if (MAX_Frame > 0 && CadrDisp.Width > 0 && CadrDisp.Height > 0)
            {
                Image img = QPFilm_Read(Dir, Curent_Frame % MAX_Frame);
                g_Move.DrawImage(img, CadrDisp, CadrSource, GraphicsUnit.Pixel);
                img.Dispose();
            }
            g_Move.Dispose();

            int Zoom = Math.Max(1, Math.Min(pictureBox1.Width / W, pictureBox1.Height / H));
            Bitmap bm = new Bitmap(Math.Max(1, pictureBox1.Width), Math.Max(1, pictureBox1.Height));
            Graphics g = Graphics.FromImage(bm);
            g.Clear(Color.FromArgb(40, 40, 40));
            if (DAT != null)
            {
                for (int f = 0; f < DAT.Length; f++)
                {
                    if (DAT[f].Width == 1)
                    {
                        int X = DAT[f].X - Offset_bm_screen.X;
                        int Y = DAT[f].Y - Offset_bm_screen.Y;
                        Color col = Color.Black;
                        if (X >= 0 && Y >= 0) { col = bm_Move.GetPixel(X, Y); }
                        g.FillEllipse(new SolidBrush(col), X * Zoom, Y * Zoom, Math.Max(1, Zoom - 1), Math.Max(1, Zoom - 1));
                    }
                }
            }
            g.DrawRectangle(Pens.Yellow, CadrDisp.X * Zoom, CadrDisp.Y * Zoom, CadrDisp.Width * Zoom, CadrDisp.Height * Zoom);
            g.Dispose();
            bm_Move.Dispose();
            Image old = pictureBox1.Image;
            pictureBox1.Image = bm;
            if (old != null) { old.Dispose(); }
            label5.Text = Curent_Frame.ToString();
        }

        //*************************************************************** Film_QPF_Read
        private Image QPFilm_Read(string dir, int f)
        {
            Image bm = new Bitmap(10, 10);
            if (File.Exists(dir))
            {
                BinaryReader fs = null;
                try
                {
                    fs = new BinaryReader(File.OpenRead(dir));
                    fs.BaseStream.Seek(28, SeekOrigin.Begin);
                    int A_MaxFrame = fs.ReadInt32();
                    long idex_f = 0;
                    if (f != 0)
                    {
                        fs.BaseStream.Seek(((f - 1) * sizeof(long)) + 32, SeekOrigin.Begin);
                        idex_f = fs.ReadInt64();
                    }
                    fs.BaseStream.Seek((f * sizeof(long)) + 32, SeekOrigin.Begin);
                    long idexf1 = fs.ReadInt64();
                    fs.BaseStream.Seek(((long)A_MaxFrame * sizeof(long)) + 32 + idex_f, SeekOrigin.Begin);
                    byte[] temp = fs.ReadBytes((int)(idexf1 - idex_f));
                    // GDI+ needs the stream while an image lives, so a copy is returned.
                    Image img = Image.FromStream(new MemoryStream(temp));
                    bm.Dispose();
                    bm = new Bitmap(img);
                    img.Dispose();
                }
                catch (Exception er)
                {
                    label5.Text = er.Message;
                }
                if (fs != null) { fs.Close(); }
            }
            return bm;
        }

        private void pictureBox1_SizeChanged(object sender, EventArgs e)
        {
            Update_Preview();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
