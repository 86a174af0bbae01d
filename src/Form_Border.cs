using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Border : Form
    {
        public Rectangle CadrDisp;
        public int CadrSelect;
        public int Prj_Height;
        public int Prj_Width;
        public string dir;
        public string dir_image;
        public CheckBox checkBox1 = new CheckBox();
        public CheckBox checkBox2 = new CheckBox();
        public CheckBox checkBox3 = new CheckBox();
        public CheckBox checkBox4 = new CheckBox();
        public NumericUpDown numericGam = new NumericUpDown();
        public NumericUpDown numericHeight = new NumericUpDown();
        public NumericUpDown numericUpDown1 = new NumericUpDown();
        public NumericUpDown numericWidth = new NumericUpDown();
        public NumericUpDown numericX = new NumericUpDown();
        public NumericUpDown numericY = new NumericUpDown();
        public PictureBox pictureBox1 = new PictureBox();
        public Timer timer1 = new Timer();
        public ToolStripComboBox toolStripComboBox1 = new ToolStripComboBox();
    }
}
