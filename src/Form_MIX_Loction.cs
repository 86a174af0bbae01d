using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_MIX_Loction : Form
    {
        public Rectangle CadrDisp;
        public Rectangle CadrSource;
        public Rectangle[] DAT;
        public string Dir;
        public int MAX_Frame;
        public Point Offset_bm_screen;
        public NumericUpDown numericHeight = new NumericUpDown();
        public NumericUpDown numericWidth = new NumericUpDown();
        public NumericUpDown numericX = new NumericUpDown();
        public NumericUpDown numericY = new NumericUpDown();
        public TrackBar trackBar1 = new TrackBar();
        public TrackBar trackBar2 = new TrackBar();
        public TrackBar trackBar3 = new TrackBar();
        public TrackBar trackBar4 = new TrackBar();
    }
}
