using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Effect_MaxFrame : Form
    {
        public Label label1 = new Label();
        public NumericUpDown numericUpDown1 = new NumericUpDown();
        public NumericUpDown numericUpDown7 = new NumericUpDown();
        public PictureBox pictureBox1 = new PictureBox();
        public PictureBox pictureBox2 = new PictureBox();
        public PictureBox pictureBox3 = new PictureBox();
        public PictureBox pictureBox4 = new PictureBox();
        public PictureBox pictureBox5 = new PictureBox();
        public PictureBox pictureBox6 = new PictureBox();
        public PictureBox pictureBox7 = new PictureBox();
        public PictureBox pictureBox8 = new PictureBox();
        public RadioButton radioButton1 = new RadioButton();
        public RadioButton radioButton2 = new RadioButton();
        public TabControl tabControl1 = new TabControl();
    }
}
