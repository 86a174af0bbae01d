using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_QPFilm : Form
    {
        public CheckBox checkBox1 = new CheckBox();
        public string dir;
        public string dirSelect;
        public int num_save_film;
    }
}
