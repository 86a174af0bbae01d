using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

namespace EvreTor
{
    public partial class Form1 : Form
  {
    /// <summary>
    /// Reads a project as one fixed sequence of fields. Each read must match the writer's order and
    /// type exactly, because nothing marks where a field starts. Returns the last media-record
    /// position minus (file length + ErrorOffset). With ErrorOffset 0 and a file that ends exactly
    /// after a record, this is 0. If the failure comes before the media records, it is -(length +
    /// ErrorOffset).
    /// </summary>
    public long Project_Open_N50(string dir, long ErrorOffset)
    {
      long num13 = 0L;
      long length = 0L;
      BinaryReader file = new BinaryReader((Stream) File.Open(dir, FileMode.Open, FileAccess.Read));
      try
      {
        // ErrorOffset shifts the end marker that the media loop compares against, and it also
        // shifts the returned distance. With a 5000-byte file and ErrorOffset 0, the loop stops as
        // soon as Position reaches 5000.
        length = file.BaseStream.Length + ErrorOffset;
        // The first field is consumed only so that the reads after it line up.
        int num6 = file.ReadInt32();
        this.Prj.FramMax = file.ReadInt32();
        this.Prj.Width = file.ReadInt32();
        this.Prj.Height = file.ReadInt32();
        this.Prj.MoveIndex = file.ReadInt32();
        this.Prj.Speed = file.ReadInt32();
        this.Prj.IC = file.ReadInt32();
        this.Prj.All_RGB_Arrange = file.ReadInt32();
        this.Prj.MainBord = file.ReadInt32();
        this.Prj.Protocol = file.ReadInt32();
        this.Prj.Zoom = file.ReadInt32();
        this.Prj.zreserv = file.ReadInt32();
        this.Prj.Zoom_OLGO = file.ReadInt32();
        this.Prj.Time = file.ReadInt32();
        this.Prj.Screen_Show = file.ReadInt32();
        this.Prj.reserv.Y = file.ReadInt32();
        this.Prj.R_max = file.ReadInt32();
        this.Prj.G_max = file.ReadInt32();
        this.Prj.B_max = file.ReadInt32();
        this.Prj.RG_max = file.ReadInt32();
        this.Prj.RB_max = file.ReadInt32();
        this.Prj.GB_max = file.ReadInt32();
        this.Prj.RGB_max = file.ReadInt32();
        this.Prj.RGB2_max = file.ReadInt32();
        this.Prj.Block_Select = file.ReadInt32();
        this.Prj.Block_Index_Rute = file.ReadInt32();
        this.Prj.Block_Color = file.ReadInt32();
        this.Prj.Block_HV = file.ReadInt32();
        this.Prj.Block_Line_NUM = file.ReadInt32();
        // Reads X, Y, Width and Height, in that order.
        this.Prj.Block_Loction_all = new Rectangle(file.ReadInt32(), file.ReadInt32(), file.ReadInt32(), file.ReadInt32());
        for (int index = 0; index < 128; ++index)
          this.Prj.Frame_Select[index] = file.ReadInt32();
        int num9 = file.ReadInt32();
        if (num9 == 1)
        {
          // The bitmap is stored column by column, x outer and y inner, with three ints per pixel.
          // Alpha is fixed at 220, so the image is drawn partly transparent whatever the file
          // holds.
          this.Prj.Block_bm_all = new Bitmap(file.ReadInt32(), file.ReadInt32());
          for (int x = 0; x < this.Prj.Block_bm_all.Width; ++x)
          {
            for (int y = 0; y < this.Prj.Block_bm_all.Height; ++y)
              this.Prj.Block_bm_all.SetPixel(x, y, Color.FromArgb(220, file.ReadInt32(), file.ReadInt32(), file.ReadInt32()));
          }
        }
        this.Prj.Read_Color_MAX = file.ReadInt32();
        this.Prj.Green_Color_MAX = file.ReadInt32();
        this.Prj.Blue_Color_MAX = file.ReadInt32();
        // A file with all three limits at 0 is treated as having none set, and full 255 brightness
        // is used instead. A single 0 channel is kept as it is.
        if (this.Prj.Read_Color_MAX == 0 && this.Prj.Green_Color_MAX == 0 && this.Prj.Blue_Color_MAX == 0)
        {
          this.Prj.Read_Color_MAX = (int) byte.MaxValue;
          this.Prj.Green_Color_MAX = (int) byte.MaxValue;
          this.Prj.Blue_Color_MAX = (int) byte.MaxValue;
        }
        for (int index = 0; index < 10; ++index)
          this.Prj.WIFI_Name[index] = file.ReadInt32();
        for (int index = 0; index < 10; ++index)
          this.Prj.WIFI_Password[index] = file.ReadInt32();
        this.Prj.Wireless = file.ReadInt32();
        this.Prj.Noise = file.ReadInt32();
        this.Prj.QPro_Master_Slave = file.ReadInt32();
        this.Prj.Calendar = file.ReadInt32();
        if (this.Prj.Calendar == 1)
        {
          // Calendar sizes are fixed. 25344 and 73200 bytes are read as they are, followed by 64
          // length-prefixed texts. A zero length keeps the earlier text.
          this.Calendar_data = file.ReadBytes(25344);
          this.Data_year = file.ReadBytes(73200);
          for (int index1 = 0; index1 < 64; ++index1)
          {
            int count = file.ReadInt32();
            if (count > 0)
            {
              char[] chars2 = file.ReadChars(count);
              this.Calendar_text_[index1] = new string(chars2, 0, count);
            }
          }
        }
        this.Prj.res29 = file.ReadInt32();
        this.Prj.Language = file.ReadInt32();
        this.Prj.res31 = file.ReadInt32();
        // The 30 uint values are present in the file only when this marker equals 111. Any other
        // value means the next field follows immediately.
        if (this.Prj.res31 == 111)
        {
          for (int index = 0; index < 30; ++index)
            this.Prj.Pass_QPro[index] = file.ReadUInt32();
        }
        // The next 24 uint fields (96 bytes) are Pass_QPro entries 30 to 53.
        for (int index = 0; index < 24; ++index)
          this.Prj.Pass_QPro[30 + index] = file.ReadUInt32();
        // First of ten controller tables with the same layout. Each one is 1056 × 8 slots, read
        // slot-major, with the inner index stored first in the array. A slot is followed by a
        // record only when its flag is 1. Other slots keep whatever they held before this call.
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            // One record holds: point count and points, location, name length and chars, wiring,
            // sequence count and values, lock. Counts of 0 or less skip their data and leave the
            // previous DAT or RGB_Sequence in place.
            int num15 = file.ReadInt32();
            if (num15 == 1)
            {
              int num16 = file.ReadInt32();
              if (num16 > 0)
              {
                // Array.Resize keeps existing points up to the new length and overwrites them with
                // the file's values. The array ends up exactly num16 long.
                Array.Resize<Point>(ref this.OLGO_device0[index2, index1].DAT, num16);
                for (int index3 = 0; index3 < num16; ++index3)
                {
                  this.OLGO_device0[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device0[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device0[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                // The count is in characters, not bytes. ReadChars decodes with the reader's
                // encoding, which is UTF-8 here because none was given. A zero count leaves the
                // earlier Name in place.
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device0[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device0[index2, index1].Wiring = file.ReadInt32();
              int num17 = file.ReadInt32();
              if (num17 > 0)
              {
                this.OLGO_device0[index2, index1].RGB_Sequence = new int[num17];
                for (int index3 = 0; index3 < num17; ++index3)
                  this.OLGO_device0[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device0[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num18 = file.ReadInt32();
            if (num18 == 1)
            {
              int num19 = file.ReadInt32();
              if (num19 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device1[index2, index1].DAT, num19);
                for (int index3 = 0; index3 < num19; ++index3)
                {
                  this.OLGO_device1[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device1[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device1[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device1[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device1[index2, index1].Wiring = file.ReadInt32();
              int num20 = file.ReadInt32();
              if (num20 > 0)
              {
                this.OLGO_device1[index2, index1].RGB_Sequence = new int[num20];
                for (int index3 = 0; index3 < num20; ++index3)
                  this.OLGO_device1[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device1[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num21 = file.ReadInt32();
            if (num21 == 1)
            {
              int num22 = file.ReadInt32();
              if (num22 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device2[index2, index1].DAT, num22);
                for (int index3 = 0; index3 < num22; ++index3)
                {
                  this.OLGO_device2[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device2[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device2[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device2[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device2[index2, index1].Wiring = file.ReadInt32();
              int num23 = file.ReadInt32();
              if (num23 > 0)
              {
                this.OLGO_device2[index2, index1].RGB_Sequence = new int[num23];
                for (int index3 = 0; index3 < num23; ++index3)
                  this.OLGO_device2[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device2[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num24 = file.ReadInt32();
            if (num24 == 1)
            {
              int num25 = file.ReadInt32();
              if (num25 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device3[index2, index1].DAT, num25);
                for (int index3 = 0; index3 < num25; ++index3)
                {
                  this.OLGO_device3[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device3[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device3[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device3[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device3[index2, index1].Wiring = file.ReadInt32();
              int num26 = file.ReadInt32();
              if (num26 > 0)
              {
                this.OLGO_device3[index2, index1].RGB_Sequence = new int[num26];
                for (int index3 = 0; index3 < num26; ++index3)
                  this.OLGO_device3[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device3[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num27 = file.ReadInt32();
            if (num27 == 1)
            {
              int num28 = file.ReadInt32();
              if (num28 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device4[index2, index1].DAT, num28);
                for (int index3 = 0; index3 < num28; ++index3)
                {
                  this.OLGO_device4[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device4[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device4[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device4[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device4[index2, index1].Wiring = file.ReadInt32();
              int num29 = file.ReadInt32();
              if (num29 > 0)
              {
                this.OLGO_device4[index2, index1].RGB_Sequence = new int[num29];
                for (int index3 = 0; index3 < num29; ++index3)
                  this.OLGO_device4[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device4[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num30 = file.ReadInt32();
            if (num30 == 1)
            {
              int num31 = file.ReadInt32();
              if (num31 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device5[index2, index1].DAT, num31);
                for (int index3 = 0; index3 < num31; ++index3)
                {
                  this.OLGO_device5[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device5[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device5[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device5[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device5[index2, index1].Wiring = file.ReadInt32();
              int num32 = file.ReadInt32();
              if (num32 > 0)
              {
                this.OLGO_device5[index2, index1].RGB_Sequence = new int[num32];
                for (int index3 = 0; index3 < num32; ++index3)
                  this.OLGO_device5[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device5[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num33 = file.ReadInt32();
            if (num33 == 1)
            {
              int num34 = file.ReadInt32();
              if (num34 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device6[index2, index1].DAT, num34);
                for (int index3 = 0; index3 < num34; ++index3)
                {
                  this.OLGO_device6[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device6[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device6[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device6[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device6[index2, index1].Wiring = file.ReadInt32();
              int num35 = file.ReadInt32();
              if (num35 > 0)
              {
                this.OLGO_device6[index2, index1].RGB_Sequence = new int[num35];
                for (int index3 = 0; index3 < num35; ++index3)
                  this.OLGO_device6[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device6[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num36 = file.ReadInt32();
            if (num36 == 1)
            {
              int num37 = file.ReadInt32();
              if (num37 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device7[index2, index1].DAT, num37);
                for (int index3 = 0; index3 < num37; ++index3)
                {
                  this.OLGO_device7[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device7[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device7[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device7[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device7[index2, index1].Wiring = file.ReadInt32();
              int num38 = file.ReadInt32();
              if (num38 > 0)
              {
                this.OLGO_device7[index2, index1].RGB_Sequence = new int[num38];
                for (int index3 = 0; index3 < num38; ++index3)
                  this.OLGO_device7[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device7[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num39 = file.ReadInt32();
            if (num39 == 1)
            {
              int num40 = file.ReadInt32();
              if (num40 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device8[index2, index1].DAT, num40);
                for (int index3 = 0; index3 < num40; ++index3)
                {
                  this.OLGO_device8[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device8[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device8[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device8[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device8[index2, index1].Wiring = file.ReadInt32();
              int num41 = file.ReadInt32();
              if (num41 > 0)
              {
                this.OLGO_device8[index2, index1].RGB_Sequence = new int[num41];
                for (int index3 = 0; index3 < num41; ++index3)
                  this.OLGO_device8[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device8[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        for (int index1 = 0; index1 < 1056; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
          {
            int num42 = file.ReadInt32();
            if (num42 == 1)
            {
              int num43 = file.ReadInt32();
              if (num43 > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device9[index2, index1].DAT, num43);
                for (int index3 = 0; index3 < num43; ++index3)
                {
                  this.OLGO_device9[index2, index1].DAT[index3].X = file.ReadInt32();
                  this.OLGO_device9[index2, index1].DAT[index3].Y = file.ReadInt32();
                }
              }
              this.OLGO_device9[index2, index1].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars2 = file.ReadChars(count);
                this.OLGO_device9[index2, index1].Name = new string(chars2, 0, count);
              }
              this.OLGO_device9[index2, index1].Wiring = file.ReadInt32();
              int num44 = file.ReadInt32();
              if (num44 > 0)
              {
                this.OLGO_device9[index2, index1].RGB_Sequence = new int[num44];
                for (int index3 = 0; index3 < num44; ++index3)
                  this.OLGO_device9[index2, index1].RGB_Sequence[index3] = file.ReadInt32();
              }
              this.OLGO_device9[index2, index1].Lock = file.ReadInt32();
            }
          }
        }
        // Ten blocks, one per controller table, each with its rectangle and then its offset. The
        // order of the six ints must stay as written.
        for (int index = 0; index < 10; ++index)
        {
          this.Block_Loction_all[index].X = file.ReadInt32();
          this.Block_Loction_all[index].Y = file.ReadInt32();
          this.Block_Loction_all[index].Width = file.ReadInt32();
          this.Block_Loction_all[index].Height = file.ReadInt32();
          this.Offset_OLGO_device[index].X = file.ReadInt32();
          this.Offset_OLGO_device[index].Y = file.ReadInt32();
        }
        // Read 10 × 8, controller first.
        for (int index1 = 0; index1 < 10; ++index1)
        {
          for (int index2 = 0; index2 < 8; ++index2)
            this.max_device[index1, index2] = file.ReadInt32();
        }
        // Per-program flags and frame counts. A folder is made only for programs flagged 1, before
        // the media files are unpacked into it.
        for (int index = 0; index < this.Fixa; ++index)
        {
          this.Prj.Prog_Active[index] = file.ReadInt32();
          this.Prj.Prog_FramMax[index] = file.ReadInt32();
          this.Prj.Dir_Work = Application.StartupPath + "\\Work";
          if (this.Prj.Prog_Active[index] == 1)
          {
            string path2 = this.Prj.Dir_Work + "\\Prog" + index.ToString();
            Directory.CreateDirectory(path2);
          }
        }
        char[] chars3 = new char[100];
        byte[] MOV_data = new byte[100];
        for (int index7 = 0; index7 < this.Fixa; ++index7)
        {
          for (int index8 = 0; index8 < this.Fixa; ++index8)
          {
            int num45 = file.ReadInt32();
            int Prog_Frame = file.ReadInt32();
            // The scroll bar range follows the program index of the last record read, with 9 rows
            // added. For example, num45 = 3 gives Maximum 12.
            if (num45 > -1)
              this.vScrollBar3.Maximum = num45 + 9;
            this.MOV[num45, Prog_Frame].CadrDisp.X = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrDisp.Y = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrDisp.Width = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrDisp.Height = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrSource.X = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrSource.Y = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrSource.Width = file.ReadInt32();
            this.MOV[num45, Prog_Frame].CadrSource.Height = file.ReadInt32();
            this.MOV[num45, Prog_Frame].lenth = file.ReadInt32();
            this.MOV[num45, Prog_Frame].lenth_real = file.ReadInt32();
            this.MOV[num45, Prog_Frame].Offset_text.X = file.ReadInt32();
            this.MOV[num45, Prog_Frame].Offset_text.Y = file.ReadInt32();
            this.MOV[num45, Prog_Frame].stop = file.ReadInt32();
            this.MOV[num45, Prog_Frame].strat = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_Gam_A = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_Gam_B = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_Gam_C = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_Gam_D = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_Repeat_B = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_CadrSelect = file.ReadInt32();
            this.MOV[num45, Prog_Frame].B_SelectedIndex = file.ReadInt32();
            this.MOV[num45, Prog_Frame].SlowSpeed = file.ReadInt32();
            // T_Text is set only for a non-zero length. Mode and Name below are always replaced,
            // even by an empty string.
            int Text_Length = file.ReadInt32();
            if (Text_Length != 0)
            {
              chars3 = file.ReadChars(Text_Length);
              this.MOV[num45, Prog_Frame].T_Text = new string(chars3, 0, Text_Length);
            }
            int Text_Length1 = file.ReadInt32();
            chars3 = file.ReadChars(Text_Length1);
            this.MOV[num45, Prog_Frame].Mode = new string(chars3, 0, Text_Length1);
            int Text_Length2 = file.ReadInt32();
            chars3 = file.ReadChars(Text_Length2);
            this.MOV[num45, Prog_Frame].Name = new string(chars3, 0, Text_Length2);
            this.MOV[num45, Prog_Frame].Remoot = file.ReadInt32();
            this.MOV[num45, Prog_Frame].strat_offset = file.ReadInt32();
            // 126 ints (504 bytes) must be consumed to stay aligned. Res2 keeps only the last of
            // them.
            for (int index9 = 0; index9 < 126; ++index9)
              this.MOV[num45, Prog_Frame].Res2 = file.ReadInt32();
            this.Prj.Dir_Work = Application.StartupPath + "\\Work";
            // The folder comes from the record's own program index, num45, not from the loop
            // counters. It matches the folders created above only when the program is marked
            // active.
            string str10 = this.Prj.Dir_Work + "\\Prog" + num45.ToString();
            this.MOV[num45, Prog_Frame].BaseDir = str10;
            // Path.GetFileName keeps only the file name, so every media file is written inside
            // this Prog folder whatever path was stored. Existing files with the same name are
            // overwritten.
            this.MOV[num45, Prog_Frame].dir = str10 + "\\" + Path.GetFileName(this.MOV[num45, Prog_Frame].Name) + ".qpf";
            // Each attached file is a byte count followed by its bytes, written straight to disk.
            int num46 = file.ReadInt32();
            MOV_data = file.ReadBytes(num46);
            System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].dir, MOV_data);
            // The five optional attachments below share one pattern. A name length greater than 0
            // is followed by the name and then by a byte count with its data. A length of 0 means
            // the attachment is absent and nothing else is read for it.
            int num47 = file.ReadInt32();
            if (num47 > 0)
            {
              char[] chars2 = file.ReadChars(num47);
              string fileName = Path.GetFileName(new string(chars2, 0, num47));
              this.MOV[num45, Prog_Frame].DIR_Mix = str10 + "\\" + fileName;
              int num48 = file.ReadInt32();
              MOV_data = file.ReadBytes(num48);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_Mix, MOV_data);
            }
            int num49 = file.ReadInt32();
            if (num49 > 0)
            {
              char[] chars2 = file.ReadChars(num49);
              string fileName = Path.GetFileName(new string(chars2, 0, num49));
              this.MOV[num45, Prog_Frame].DIR_text = str10 + "\\" + fileName;
              int num50 = file.ReadInt32();
              MOV_data = file.ReadBytes(num50);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_text, MOV_data);
            }
            int num51 = file.ReadInt32();
            if (num51 > 0)
            {
              char[] chars2 = file.ReadChars(num51);
              string fileName = Path.GetFileName(new string(chars2, 0, num51));
              this.MOV[num45, Prog_Frame].DIR_MakeFilm = str10 + "\\" + fileName;
              int num52 = file.ReadInt32();
              MOV_data = file.ReadBytes(num52);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_MakeFilm, MOV_data);
            }
            int num53 = file.ReadInt32();
            if (num53 > 0)
            {
              char[] chars2 = file.ReadChars(num53);
              string fileName = Path.GetFileName(new string(chars2, 0, num53));
              this.MOV[num45, Prog_Frame].DIR_reserv1 = str10 + "\\" + fileName;
              int num54 = file.ReadInt32();
              MOV_data = file.ReadBytes(num54);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_reserv1, MOV_data);
            }
            int num55 = file.ReadInt32();
            if (num55 > 0)
            {
              char[] chars2 = file.ReadChars(num55);
              string fileName = Path.GetFileName(new string(chars2, 0, num55));
              this.MOV[num45, Prog_Frame].DIR_reserv2 = str10 + "\\" + fileName;
              int num56 = file.ReadInt32();
              MOV_data = file.ReadBytes(num56);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_reserv2, MOV_data);
            }
            int num57 = file.ReadInt32();
            if (num57 > 0)
            {
              char[] chars2 = file.ReadChars(num57);
              string fileName = Path.GetFileName(new string(chars2, 0, num57));
              this.MOV[num45, Prog_Frame].DIR_reserv3 = str10 + "\\" + fileName;
              int num58 = file.ReadInt32();
              MOV_data = file.ReadBytes(num58);
              System.IO.File.WriteAllBytes(this.MOV[num45, Prog_Frame].DIR_reserv3, MOV_data);
            }
            // num13 only moves forward after a whole media record is read. The returned number and
            // the error text therefore measure from the last complete record, not from where a
            // read failed.
            num13 = file.BaseStream.Position;
            // Leaving early here is what stops a file with fewer than Fixa*Fixa media records from
            // reading past its end. Both loops are exited, because index7 is forced to Fixa before
            // the break.
            if (file.BaseStream.Position == length)
            {
              index7 = this.Fixa;
              break;
            }
          }
        }
        // The stream is closed before the UI refresh, so the refresh cannot hold the project file
        // open.
        file.Close();
        this.Update_Film_Sort();
        this.Update_Film_Remoot();
        this.UPDate_Language();
        // Entries 10 and 11 are placed far off-screen at 10000,10000 with a 1×1 size. The file
        // restores only entries 0–9.
        this.Block_Loction_all[10].X = 10000;
        this.Block_Loction_all[10].Y = 10000;
        this.Block_Loction_all[11].X = 10000;
        this.Block_Loction_all[11].Y = 10000;
        this.Block_Loction_all[10].Width = 1;
        this.Block_Loction_all[10].Height = 1;
        this.Block_Loction_all[11].Width = 1;
        this.Block_Loction_all[11].Height = 1;
        this.UP_ListBox2_device();
        // This assumes UP_ListBox2_device has filled listBox2. An empty list throws, and the catch
        // below then reports the load as failed.
        this.listBox2.SelectedIndex = 0;
        this.Update_Block_bm_Mode1("drow_ok");
        this.Update_Block_bm_Mode1("");
        this.Update_Screen();
        this.Update_Rect(0, 0);
        this.P_Indx = 0;
        this.M_Indx = 0;
        this.Config_SET();
        this.Update_Prog_FramMax();
        this.Update_PictureBox2("BackImage");
        this.UP_dateScreen_Show(this.listBox2.SelectedIndex);
        this.Play(0);
      }
      catch (Exception ex)
      {
        // Clearing Dir_Work marks that no project is loaded. The message gives the exception text,
        // two possible causes (opening from a DVD, or an older file version) and the byte distance
        // num13 - length.
        file.Close();
        this.Prj.Dir_Work = "";
        string str1 = (num13 - length).ToString();
        string str2 = "خطا 1 = پروژه را از روی دی وی دی باز نکنید ";
        string str3 = "خطا 2 = ممکن است فایل ورژن قدیم باشد ";
        int num59 = (int) MessageBox.Show("خطا" + Environment.NewLine + ex.Message + Environment.NewLine + str2 + Environment.NewLine + str3 + Environment.NewLine + str1);
      }
      // This also runs after a failed load. A missing first character in either the name or the
      // password replaces both with ASCII defaults. Both default strings are 10 characters, so the
      // 10-element layout read above is kept.
      if (this.Prj.WIFI_Name[0] == 0 || this.Prj.WIFI_Password[0] == 0)
      {
        this.Prj.WIFI_Name = ((IEnumerable<byte>) Encoding.ASCII.GetBytes("Electronic")).Select<byte, int>((Func<byte, int>) (x => (int) x)).ToArray<int>();
        this.Prj.WIFI_Password = ((IEnumerable<byte>) Encoding.ASCII.GetBytes("0123456789")).Select<byte, int>((Func<byte, int>) (x => (int) x)).ToArray<int>();
      }
      long num60 = num13 - length;
      return num60;
    }
  }
}
