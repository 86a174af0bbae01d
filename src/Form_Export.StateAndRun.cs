using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        // ============ Filled by the caller (Form1.fileOUTToolStripMenuItem_Click) ============
        public project Prj;
        public Mo[,] MOV;
        public olgo[] OLGO;
        public olgo_[] OLGO_;
        public olgo_1[] OLGO_1;
        public olgo_2[] OLGO_2;
        // Row = 8 * layer + line (layer 0 OLGO, 1 OLGO_, 2 OLGO_1, 3 OLGO_2), column = point.
        public bool[,] chekbit;
        public byte[] Prj_WIFI_Name;
        public byte[] Prj_WIFI_Password;
        public int[] Prog_FramMax;
        public byte[] Sound_Effect_Dat;
        public byte[] Calendar_data;
        public byte[] Data_year;
        public bool QPro_Mater_Slave;
        public uint Pass_QPro1;
        public uint Pass_QPro2;
        public uint Pass_QPro3;
        public int Olgo_Size_calendar;
        public int File_Export_32_Calendar;
        public int Number_device_WIFI_SSID;
        public string Prj_Dir_Save;

        // ============ Own state ============
        int Fixa = 100;
        int P_Indx;
        int M_Indx;
        int Prog_Count;
        BinaryWriter Binary_Save;
        Bitmap bmScreen;
        Bitmap bmScreen_OUT;
        Bitmap bmbCalendar;
        Graphics gScreen;
        Graphics gScreen_OUT;
        MemoryStream ms;
        byte[] BufDMX;
        byte[] dat;
        int[] r_lim = new int[256];
        int[] g_lim = new int[256];
        int[] b_lim = new int[256];
        // The first frame that failed and why, shown when the export ends.
        string Export_Error;

        public Form_Export()
        {
            InitializeComponent();
            MOV = new Mo[Fixa, Fixa];
            OLGO = new olgo[8];
            OLGO_ = new olgo_[8];
            OLGO_1 = new olgo_1[8];
            OLGO_2 = new olgo_2[8];
            chekbit = new bool[32, 1056];
            Prj_WIFI_Name = new byte[10];
            Prj_WIFI_Password = new byte[10];
            Prog_FramMax = new int[Fixa];
        }

        private void Form_Export_Load(object sender, EventArgs e)
        {
            Update_information_Controler();
        }

        /// <summary>
        /// Writes the whole file once the dialog is on screen: the header comes with frame 0 (Play),
        /// then one frame per Play call, and the dialog closes itself when the last frame is out.
        /// </summary>
        private void Form_Export_Shown(object sender, EventArgs e)
        {
            // Colour trim: each channel is scaled to its maximum, so a maximum of 255 keeps it. All
            // three at 0 means never set, which the project reader also takes as 255.
            if (Prj.Read_Color_MAX == 0 && Prj.Green_Color_MAX == 0 && Prj.Blue_Color_MAX == 0)
            {
                Prj.Read_Color_MAX = Prj.Green_Color_MAX = Prj.Blue_Color_MAX = 255;
            }
            for (int i = 0; i < 256; i++)
            {
                r_lim[i] = i * Prj.Read_Color_MAX / 255;
                g_lim[i] = i * Prj.Green_Color_MAX / 255;
                b_lim[i] = i * Prj.Blue_Color_MAX / 255;
            }
            bmScreen = new Bitmap(Prj.Width, Prj.Height);
            // One DMX universe ahead of every QPro frame.
            BufDMX = new byte[512];
            progressBar1.Maximum = Prj.FramMax;
            Binary_Save = new BinaryWriter(File.Open(Prj.Dir_Export_Save, FileMode.Create));
            Prog_Count = 0;
            for (int Frm = 0; Frm < Prj.FramMax; Frm++)
            {
                // Play tests which clips are active with Prj.Frame.
                Prj.Frame = Frm;
                Play(Frm, Prog_Count);
                progressBar1.Value = Frm + 1;
                Application.DoEvents();
            }
            Binary_Save.Close();
            if (Export_Error != null)
            {
                MessageBox.Show("Export error" + Environment.NewLine + Export_Error);
            }
            DialogResult = Export_Error == null ? DialogResult.OK : DialogResult.Abort;
        }
    }
}
