using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Converter_GIF : Form
    {
        public struct Mo
        {
            public Rectangle CadrDisp;
        }
        public Mo MOV;
        public ImageFormat FormatSave;
        public int MaxFrame;
        public int Prj_Height;
        public int Prj_Width;
        public string Code;
        public string dir_Base;
        public string dir_Out;
    }
}
