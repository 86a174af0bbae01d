using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_All : Form
    {
        public int mode;
        public ListBox listBox1 = new ListBox();
    }
}
