using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Calendar : Form
    {
        public struct project
        {
            public int Max_film;
        }
        public project Prj;
        public int text_RGB_seq_sun_light;
        public Bitmap film_pic_Calendar;
        public byte[] Config = new byte[60];
        public byte[] Data = new byte[25284];
        public string[] Calendar_text = new string[64];
        public byte[] Data_year = new byte[73200];
    }
}
