using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Config : Form
    {
        public int Prj_All_RGB_Arrange;
        public int Prj_Blue_Color_MAX;
        public int Prj_Calendar;
        public int Prj_Green_Color_MAX;
        public int Prj_Height;
        public int Prj_IC;
        public int Prj_MainBord;
        public int Prj_Noise;
        public int Prj_Protocol;
        public int Prj_RGBW_Code;
        public int Prj_RGBW_Mode;
        public int Prj_Read_Color_MAX;
        public int Prj_White_Color_MAX;
        public int Prj_Width;
        public int Prj_Wireless;
        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
    }
}
