using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Copy : Form
    {
        public int[] Prog = new int[100];
        public int prog_Select;
    }
}
