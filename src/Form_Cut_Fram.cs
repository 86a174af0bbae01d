using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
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
        public NumericUpDown numericFilm_Start_offset = new NumericUpDown();
        public NumericUpDown numericFilm_Stop_offset = new NumericUpDown();
    }
}
