using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Converter_PIC : Form
    {
        public Rectangle CadrSource;
        public ImageFormat FormatSave;
        public int MaxFrame;
        public int P_Height;
        public int P_Width;
        public string dir_Base;
        public string dir_Out;
    }
}
