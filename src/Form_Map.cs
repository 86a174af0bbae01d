using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_Map : Form
    {
        public struct olgo_device
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public Rectangle[] RGB_Sequence;
            public int Lock;
        }
        public struct project
        {
            public int All_RGB_Arreng;
            public int Main_Board;
            public int RGBW_Mode;
            public int[] max;
        }
        public project Prj;
        public int Zoom;
        public int QPro_Mater_Slave;
        public int[,] max_device = new int[12, 32];
        public uint[] Pass_QPro = new uint[54];
        public olgo_device[,] OLGO_device0 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device1 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device2 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device3 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device4 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device5 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device6 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device7 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device8 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device9 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device10 = new olgo_device[8, 10000];
        public olgo_device[,] OLGO_device11 = new olgo_device[8, 10000];
    }
}
