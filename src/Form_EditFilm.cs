using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_EditFilm : Form
    {
        public struct Mo
        {
            public Rectangle CadrSource;
            public Rectangle CadrDisp;
            public string BaseDir;
            public string dir;
            public int lenth;
            public int lenth_real;
            public int Start_offset;
            public int stop;
            public int strat;
            public int SlowSpeed;
        }
        public Mo MOV;
        public bool Insert_New_Film;
        public string Dir_Insert_New_Film;
        public int width;
        public int height;
        public PictureBox pictureBox1 = new PictureBox();
        public PictureBox pictureBox2 = new PictureBox();
        public Timer timer1 = new Timer();
    }
}
