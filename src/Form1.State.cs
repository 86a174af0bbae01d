/*
 * Holds the main form's shared state and builds the starting project. The constructor sizes MOV
 * from Fixa, sets the project's start size and arrays, creates Work with FMFH and Prog0 inside and
 * marks program 0 active. It then calls Config_GET before UPDate_Language, Update_Speed and
 * Play(0), so the saved language and view bits are read first.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        private project Prj;
        /// <summary>
        /// Side of the square MOV grid; it is read once in the constructor, so a later change does
        /// not resize MOV.
        /// </summary>
        public int Fixa = 100;
        private Mo[,] MOV;
        private int P_Indx = -1;
        private int M_Indx = -1;
        private int P_Indx_C = -1;
        private int M_Indx_C = -1;

        /// <summary>
        /// Every OLGO array has the same shape: 8 rows of 10000 entries each.
        /// </summary>
        private olgo[,] OLGO = new olgo[8, 10000];
        private olgo_[,] OLGO_ = new olgo_[8, 10000];
        private olgo_1[,] OLGO_1 = new olgo_1[8, 10000];
        private olgo_2[,] OLGO_2 = new olgo_2[8, 10000];
        private olgo_device0[,] OLGO_device0 = new olgo_device0[8, 10000];
        private olgo_device1[,] OLGO_device1 = new olgo_device1[8, 10000];
        private olgo_device2[,] OLGO_device2 = new olgo_device2[8, 10000];
        private olgo_device3[,] OLGO_device3 = new olgo_device3[8, 10000];
        private olgo_device4[,] OLGO_device4 = new olgo_device4[8, 10000];
        private olgo_device5[,] OLGO_device5 = new olgo_device5[8, 10000];
        private olgo_device6[,] OLGO_device6 = new olgo_device6[8, 10000];
        private olgo_device7[,] OLGO_device7 = new olgo_device7[8, 10000];
        private olgo_device8[,] OLGO_device8 = new olgo_device8[8, 10000];
        private olgo_device9[,] OLGO_device9 = new olgo_device9[8, 10000];
        private olgo_device10[,] OLGO_device10 = new olgo_device10[8, 10000];
        private olgo_device11[,] OLGO_device11 = new olgo_device11[8, 10000];
        /// <summary>
        /// Each of these arrays has 12 slots, as many as there are OLGO_device arrays.
        /// </summary>
        private Point[] Offset_OLGO_device = new Point[12];
        private Rectangle[] Block_Loction_all = new Rectangle[12];
        private Bitmap[] Block_bm = new Bitmap[12];
        private int[] device_OK = new int[12];
        private string[] Str_disp = new string[12];
        private int[,] max_device = new int[12, 8];
        internal Point[] ScreenSampel = new Point[0];

        private byte[] Sound_Effect_Dat = new byte[13 * 2112];
        private int[] S_D = new int[8448];
        private int[] S_L = new int[8448];
        private byte[] Calendar_data = new byte[25344];
        private byte[] Data_year = new byte[73200];
        private string[] Calendar_text_ = new string[64];
        private int text_RGB_seq_sun_light;
        private pg_wifi pg;

        private Bitmap bmScreen;
        private Bitmap bmScreen_zoom;
        private Bitmap bmbase;
        private Graphics gScreen;
        private Graphics gScreen_zoom;
        private Rectangle rec_Zoom;
        private int sam_x;
        private int sam_y;
        private MemoryStream ms;
        private Mouse_change Mouse;
        private string MouseOverControl;
        /// <summary>
        /// Bit 0 sets the grid view check box in Config_GET; the whole value is saved to
        /// Config.txt.
        /// </summary>
        private int Theme;
        private int pagesave;
        private int Prog_Count;
        private int num_save_film;

        public Form1()
        {
            InitializeComponent();
            MOV = new Mo[Fixa, Fixa];
            // Prj and pg are filled field by field without being constructed, which works only
            // because they are value types; a class field would still be null here.
            Prj.Width = 48;
            Prj.Height = 2;
            Prj.Time = 1;
            Prj.Zoom_OLGO = 20;
            Prj.Frame_Select = new int[128];
            Prj.Prog_Active = new int[128];
            Prj.Prog_FramMax = new int[128];
            Prj.WIFI_Name = new int[10];
            Prj.WIFI_Password = new int[10];
            Prj.Pass_QPro = new uint[54];
            pg.film = new int[100];
            pg.swich = new int[100];
            pg.swich_name = new string[100];
            pg.switch_push = new int[100];
            for (int i = 0; i < 12; i++)
            {
                // Each block rectangle starts at 10000,10000 with size 1 by 1.
                Block_Loction_all[i] = new Rectangle(10000, 10000, 1, 1);
            }
            // The same work area Project_New makes, so that films can be added from the start.
            Prj.Dir_Work = Application.StartupPath + "\\Work";
            // CreateDirectory also makes Work itself and leaves an existing folder and its
            // contents as they are.
            Directory.CreateDirectory(Prj.Dir_Work + "\\FMFH");
            Directory.CreateDirectory(Prj.Dir_Work + "\\Prog0");
            Prj.Prog_Active[0] = 1;
            // Selects index 0, the program marked active above and given the Prog0 folder.
            P_Indx = 0;
            // Must come after InitializeComponent, since Config_GET sets checkBox1, button2,
            // button4 and the calendar controls.
            Config_GET();
            UPDate_Language();
            Update_Speed();
            Play(0);
        }
    }
}
