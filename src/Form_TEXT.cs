using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_TEXT : Form
    {
        public struct project
        {
            public int Width;
            public int Height;
        }
        public project Prj;
        public string DIR_text;
        public string dir;
        public string dir_Work;
    }
}
