/*
 * Declares the plain data records nested in Form1: a project settings record, the Mo record, a
 * family of olgo and olgo_device records, and small records for pg_wifi, mouse changes and
 * recording. None of them has methods, constructors or validation, so every rule about their
 * values lives in the code that fills and reads them. They are all structs, so assigning one
 * copies its scalar fields, while array, Bitmap and string fields still point to the same objects.
 * A default instance has zero numbers, false flags, empty rectangles and points, and null arrays,
 * strings and bitmaps.
 */
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;
using System.Globalization;
using System.Net.Sockets;
using AxShockwaveFlashObjects;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Private, so only Form1 code can declare or pass this type. Because it is a struct,
        /// changing a copy leaves the stored instance unchanged unless the copy is assigned back,
        /// for example when it is read out of an array or a property.
        /// </summary>
        private struct project
        {
            public int Noise;
            public int RGBW_Code;
            public int RGBW_Mode;
            /// <summary>
            /// Holds only a reference to a Bitmap, which is IDisposable. Nothing in the struct
            /// disposes it, and every copy of the struct refers to the same bitmap object.
            /// </summary>
            public Bitmap Block_bm_all;
            public Rectangle Block_Loction_all;
            public Point reserv;

            public int MainBord;
            public int Block_Select;
            public int Block_Index_Rute;
            public int Block_Color;
            public int Block_HV;
            public int Block_Line_NUM;

            public int Screen_Show;
            public int Speed;
            public int Zoom;
            public int zreserv;
            public int Zoom_OLGO;
            public int Zoom_TimeLine;
            public int IC;

            public int All_RGB_Arrange;
            public int Protocol;
            
            public int Indx_Copy;

            public string Dir_Copy;
            public string Dir_Work;
            public string Dir_Save;
            
            public int Width;
            public int Height;
            /// <summary>
            /// These per-channel and per-combination maxima are separate fields, so nothing here
            /// keeps them consistent with each other or with the Read, Green, Blue and White maxima
            /// further down.
            /// </summary>
            public int R_max;
            public int G_max;
            public int B_max;
            public int RG_max;
            public int RB_max;
            public int GB_max;
            public int RGB_max;

            public int RGB2_max;
            public int Zoom_View;                        

            public int FramMax;
            public int Frame;
            /// <summary>
            /// In a default instance this array is null, as are WIFI_Name, WIFI_Password,
            /// Prog_Active, Prog_FramMax and Pass_QPro. Allocate each one before indexing it.
            /// </summary>
            public int[] Frame_Select;

            public int Read_Color_MAX;
            public int Green_Color_MAX;
            public int Blue_Color_MAX;
            public int White_Color_MAX;

            /// <summary>
            /// Held as an int array, not a string, so the values are stored element by element
            /// rather than as text.
            /// </summary>
            public int[] WIFI_Name;
           
            public int[] WIFI_Password;

            public int Wireless;
            public int Calendar;
            public int res29;

            public int Language;
            public int res31;

            /// <summary>
            /// Both this struct and Mo declare a CadrDisp rectangle, but they are separate fields
            /// and nothing here keeps them in step.
            /// </summary>
            public Rectangle CadrDisp ;
            public Bitmap BMCadrDisp;

            public int[] Prog_Active;
            public int[] Prog_FramMax;
            public int MoveIndex;
            public int Time;

            public uint[] Pass_QPro;

            public int QPro_Master_Slave;
        }
        /// <summary>
        /// Public, unlike project, so it may appear in Form1's public members. The run of Res
        /// fields is plain ints with a default of zero.
        /// </summary>
        public struct Mo
        {
            public int B_CadrSelect;
            public int B_SelectedIndex;
            public int B_Gam_A;
            public int B_Gam_B;
            public int B_Gam_C;
            public int B_Gam_D;
            public int B_Repeat_B;
            public string Mode;
            public string BaseDir;
            /// <summary>
            /// Rectangle and Point are value types, so copying Mo duplicates these areas and
            /// offsets. Later edits to one copy do not reach the other.
            /// </summary>
            public Rectangle CadrDisp;
            public Rectangle CadrSource;
            public Point Offset_text;
            public string Name;
            public string dir; //Control directry. is it exists file_cadr's directry.
            public int strat; //strat number of file_cadr.
            public int stop; // stop number of file_cadr.
            public int lenth; //number of frams.
            public int lenth_real; //number of file.
            public int strat_offset;
            public string T_Text;
            public string DIR_Mix;
            public string DIR_text;
            public string DIR_MakeFilm;
            public string DIR_reserv1;
            public string DIR_reserv2;
            public string DIR_reserv3;

            public int SlowSpeed;
            public int Device_Code;
            public int Remoot;
            public int Res2;
            public int Res3;
            public int Res4;
            public int Res5;
            public int Res6;
            public int Res7;
            public int Res8;
            public int Res9;
            public int Res10;
            public int Res11;
            public int Res12;
            public int Res13;
            public int Res14;
            public int Res15;
            public int Res16;
            public int Res17;
            public int Res18;
            public int Res19;
            public int Res20;
            public int Res21;
            public int Res22;
            public int Res23;
            public int Res24;
            public int Res25;
            public int Res26;
            public int Res27;
            public int Res28;
            public int Res29;
            public int Res30;
        }
        /// <summary>
        /// olgo, olgo_, olgo_1 and olgo_2 have identical field lists but are distinct types. C# has
        /// no conversion between them, so moving data from one to another means assigning each
        /// field.
        /// </summary>
        public struct olgo
        {
            public string Name;
            public Point Loction;
            /// <summary>
            /// Copies of the struct share this array and RGB_Sequence, so writing an element
            /// through one copy changes it for all copies.
            /// </summary>
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;
        }
        public struct olgo_
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;
        }
        public struct olgo_1
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;
        }
        public struct olgo_2
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;
        }
        /// <summary>
        /// The olgo_device records repeat the olgo fields and add Select and max. They are still
        /// unrelated types, so code meant for several of them must be written for each one or work
        /// field by field.
        /// </summary>
        public struct olgo_device0
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            /// <summary>
            /// Null until assigned, like DAT and RGB_Sequence. Indexing it on a default instance
            /// throws NullReferenceException.
            /// </summary>
            public int[] max;
        }
        public struct olgo_device1
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device10
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device11
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device2
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device3
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        /// <summary>
        /// Unlike the other olgo_device records, this one declares no max field, so code that reads
        /// max cannot be shared with this type unchanged.
        /// </summary>
        public struct olgo_device4
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;

        }
        public struct olgo_device5
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device6
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device7
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device8
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }
        public struct olgo_device9
        {
            public string Name;
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
            public int Lock;

            public bool Select;
            public int[] max;
        }

        /// <summary>
        /// Private. None of its arrays is sized here, so film, swich, swich_name and switch_push
        /// are null until the owning code allocates them, and nothing ties their lengths together.
        /// </summary>
        private struct pg_wifi
        {
            public string mode;
            public int group;
            public int max_film;
            public int[] film;
            public int swich_select;
            public int[] swich;
            public string[] swich_name;
            public int[] switch_push;
            public int switch_set;
        }

        /// <summary>
        /// Private. start defaults to false, and Code and Buttons default to null rather than empty
        /// strings, so string comparisons on a fresh instance must allow for null.
        /// </summary>
        private struct Mouse_change 
        {
            public bool start;
            public string Code;
            public string Buttons;
            public Rectangle CadrDisp;
            public Point loc;
        }

        /// <summary>
        /// Public. Active defaults to false and the three directory strings default to null. Path
        /// helpers such as Path.Combine throw ArgumentNullException on null, so check these before
        /// building paths.
        /// </summary>
        public struct recorde
        {
            public string Dir;
            public bool Active;
            public string Dir_hed;
            public string Dir_body;
        }
    }
}
