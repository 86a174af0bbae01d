using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_MakeFilm : Form
    {
        public struct project
        {
            public int Width;
            public int Height;
        }
        public project Prj;
        public Rectangle CadrDisp;
        public Bitmap bm_screen;
        public int Zoom;
        public string DIR_MakeFilm;
        public string dir_;
        public string dir_Work;
    }
}
