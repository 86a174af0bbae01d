using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Gap : Form
    {
        public int Prj_Height;
        public int Prj_Width;
        public string dir;
    }
}
