using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Converter_SWF : Form
    {
        public Rectangle CadrSource;
        public ImageFormat FormatSave;
        public int Frame;
        public int P_height;
        public int P_width;
        public int defult_height;
        public int defult_width;
        public string dir_Base;
        public string dir_Out;
    }
}
