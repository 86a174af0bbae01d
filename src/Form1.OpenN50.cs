/*
 * Reads one binary project file field by field into the form's state, then rebuilds the screen
 * from it. The file has no tags or offsets, so every value is found only by its position. Each
 * read must stay in the same order and the same width as the data that was written. The data is
 * read in this order: a header of settings in Prj, ten OLGO device grids, the block rectangles and
 * device offsets, the per-device maxima, and then up to Fixa×Fixa media records. Each media record
 * carries files, which are written into Work\ProgN folders under the application directory. After
 * the file is closed, a fixed chain of refresh calls redraws the form and starts playback. A
 * failure anywhere in the try block shows a message and clears Dir_Work instead.
 */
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
    /// Returns recordEnd minus (file length + ErrorOffset), and the error message shows the same
    /// value. For example, a 5000-byte file with ErrorOffset 0 returns 0 when the last media record
    /// ends exactly at byte 5000. It returns -5000 when no media record was completed. ErrorOffset
    /// also moves the end position that the media loop checks for. Any nonzero value makes that
    /// check match a position other than the real end of the file.
    /// </summary>
    public long Project_Open_N50(string dir, long ErrorOffset)
    {
      // recordEnd stays 0 until the first media record has been read in full. A failure before the
      // media section therefore reports -length.
      long recordEnd = 0L;
      long length = 0L;
      // File.Open runs before the try block. An exception from opening the file goes to the caller
      // and does not show the message box or clear Dir_Work. The reader is closed explicitly on
      // both paths, not through a using block.
      BinaryReader file = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read));
      try
      {
        length = file.BaseStream.Length + ErrorOffset;
        // This first int32 is read and thrown away. It only moves the stream past its 4 bytes, so
        // the later fields stay aligned.
        file.ReadInt32();
        // BinaryReader reads each header value as a 4-byte little-endian int32. Adding, removing
        // or reordering any of these reads shifts every later field in the file.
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
        // Only the Y member of reserv is stored from the file. Its other members keep their
        // current values.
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
        // C# evaluates arguments from left to right, so the four ints fill x, y, width and height
        // in that order.
        this.Prj.Block_Loction_all = new Rectangle(file.ReadInt32(), file.ReadInt32(), file.ReadInt32(), file.ReadInt32());
        // Exactly 128 ints are read, whatever size Frame_Select has. The array must hold at least
        // 128 entries.
        for (int index = 0; index < 128; ++index)
          this.Prj.Frame_Select[index] = file.ReadInt32();
        // Bitmap data follows only when this flag is exactly 1. Any other value means no bitmap
        // bytes come next, and Block_bm_all keeps whatever it held before.
        int hasBitmap = file.ReadInt32();
        if (hasBitmap == 1)
        {
          // The reads give width first, then height. Pixels then come column by column, with x in
          // the outer loop and y in the inner loop, and three ints per pixel (R, G, B). Alpha is
          // always 220. For example, a 2×2 bitmap uses 12 ints, for pixels (0,0), (0,1), (1,0) and
          // (1,1). Color.FromArgb throws if a component is outside 0 to 255, and that ends the
          // load in the catch block.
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
        // The maxima are reset only when all three are zero. A mix such as 0, 128, 255 is kept as
        // read.
        if (this.Prj.Read_Color_MAX == 0 && this.Prj.Green_Color_MAX == 0 && this.Prj.Blue_Color_MAX == 0)
        {
          this.Prj.Read_Color_MAX = 255;
          this.Prj.Green_Color_MAX = 255;
          this.Prj.Blue_Color_MAX = 255;
        }
        // Each of the ten WIFI_Name and ten WIFI_Password entries holds one character code stored
        // as an int. The check after the try block relies on entry 0 being zero when the value is
        // empty.
        for (int index = 0; index < 10; ++index)
          this.Prj.WIFI_Name[index] = file.ReadInt32();
        for (int index = 0; index < 10; ++index)
          this.Prj.WIFI_Password[index] = file.ReadInt32();
        this.Prj.Wireless = file.ReadInt32();
        this.Prj.Noise = file.ReadInt32();
        this.Prj.QPro_Master_Slave = file.ReadInt32();
        this.Prj.Calendar = file.ReadInt32();
        // The calendar block exists only when Calendar is exactly 1. It has two raw byte blocks of
        // fixed size, followed by 64 texts that each start with a length.
        if (this.Prj.Calendar == 1)
        {
          this.Calendar_data = file.ReadBytes(25344);
          this.Data_year = file.ReadBytes(73200);
          for (int index = 0; index < 64; ++index)
          {
            int count = file.ReadInt32();
            if (count > 0)
            {
              // ReadChars counts characters, not bytes, and decodes them with the reader's default
              // UTF-8 encoding. A non-ASCII text therefore takes more bytes in the file than
              // count. A count of zero or less leaves that Calendar_text_ entry unchanged.
              char[] chars = file.ReadChars(count);
              this.Calendar_text_[index] = new string(chars, 0, count);
            }
          }
        }
        this.Prj.res29 = file.ReadInt32();
        this.Prj.Language = file.ReadInt32();
        this.Prj.res31 = file.ReadInt32();
        // Only the value 111 means that entries 0 to 29 are in the file. With any other value
        // those entries keep their earlier values, and the stream moves straight on to entries 30
        // to 53.
        if (this.Prj.res31 == 111)
        {
          for (int index = 0; index < 30; ++index)
            this.Prj.Pass_QPro[index] = file.ReadUInt32();
        }
        // The next 24 uint fields (96 bytes) are Pass_QPro entries 30 to 53.
        for (int index = 0; index < 24; ++index)
          this.Prj.Pass_QPro[30 + index] = file.ReadUInt32();
        // Ten grids follow, OLGO_device0 to OLGO_device9, each 1056 rows by 8 columns. The row is
        // the outer loop, so the file order is (column 0, row 0), (column 1, row 0), and so on.
        // Each cell starts with a used flag. Only the value 1 is followed by cell data, and any
        // other flag leaves the cell as it was.
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              // Cell layout after the flag: point count, X/Y pairs, location, name length and name
              // characters, wiring, sequence count and values, lock. When pointCount is zero or
              // less, no pairs are read and the existing DAT array stays as it is.
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                // Array.Resize keeps existing points up to the new length and overwrites them with
                // the file's values. The array ends up exactly pointCount long.
                Array.Resize<Point>(ref this.OLGO_device0[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device0[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device0[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              // The location is read as X first, then Y.
              this.OLGO_device0[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              // A name length of zero leaves the cell's earlier Name in place instead of clearing
              // it.
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device0[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device0[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                // A positive count replaces RGB_Sequence with a new array. A count of zero or less
                // keeps the earlier array and reads no values.
                this.OLGO_device0[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device0[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device0[column, row].Lock = file.ReadInt32();
            }
          }
        }
        // OLGO_device1 to OLGO_device9 have exactly the cell layout of OLGO_device0. The grids
        // must be read in index order, because their data sits back to back in the file.
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device1[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device1[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device1[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device1[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device1[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device1[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device1[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device1[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device1[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device2[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device2[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device2[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device2[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device2[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device2[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device2[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device2[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device2[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device3[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device3[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device3[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device3[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device3[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device3[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device3[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device3[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device3[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device4[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device4[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device4[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device4[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device4[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device4[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device4[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device4[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device4[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device5[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device5[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device5[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device5[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device5[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device5[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device5[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device5[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device5[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device6[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device6[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device6[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device6[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device6[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device6[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device6[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device6[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device6[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device7[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device7[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device7[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device7[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device7[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device7[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device7[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device7[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device7[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device8[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device8[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device8[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device8[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device8[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device8[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device8[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device8[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device8[column, row].Lock = file.ReadInt32();
            }
          }
        }
        for (int row = 0; row < 1056; ++row)
        {
          for (int column = 0; column < 8; ++column)
          {
            int used = file.ReadInt32();
            if (used == 1)
            {
              int pointCount = file.ReadInt32();
              if (pointCount > 0)
              {
                Array.Resize<Point>(ref this.OLGO_device9[column, row].DAT, pointCount);
                for (int i = 0; i < pointCount; ++i)
                {
                  this.OLGO_device9[column, row].DAT[i].X = file.ReadInt32();
                  this.OLGO_device9[column, row].DAT[i].Y = file.ReadInt32();
                }
              }
              this.OLGO_device9[column, row].Loction = new Point(file.ReadInt32(), file.ReadInt32());
              int count = file.ReadInt32();
              if (count != 0)
              {
                char[] chars = file.ReadChars(count);
                this.OLGO_device9[column, row].Name = new string(chars, 0, count);
              }
              this.OLGO_device9[column, row].Wiring = file.ReadInt32();
              int sequenceCount = file.ReadInt32();
              if (sequenceCount > 0)
              {
                this.OLGO_device9[column, row].RGB_Sequence = new int[sequenceCount];
                for (int i = 0; i < sequenceCount; ++i)
                  this.OLGO_device9[column, row].RGB_Sequence[i] = file.ReadInt32();
              }
              this.OLGO_device9[column, row].Lock = file.ReadInt32();
            }
          }
        }
        // Each of the ten entries has six ints: the block rectangle's X, Y, width and height, then
        // the device offset's X and Y. Entries 10 and 11 of Block_Loction_all are not read here.
        // They are set after the file is closed.
        for (int index = 0; index < 10; ++index)
        {
          this.Block_Loction_all[index].X = file.ReadInt32();
          this.Block_Loction_all[index].Y = file.ReadInt32();
          this.Block_Loction_all[index].Width = file.ReadInt32();
          this.Block_Loction_all[index].Height = file.ReadInt32();
          this.Offset_OLGO_device[index].X = file.ReadInt32();
          this.Offset_OLGO_device[index].Y = file.ReadInt32();
        }
        // max_device is read device by device, with its 8 column values each. That makes 80 ints
        // in total.
        for (int device = 0; device < 10; ++device)
        {
          for (int column = 0; column < 8; ++column)
            this.max_device[device, column] = file.ReadInt32();
        }
        // Each program reads an active flag and a frame count. Dir_Work gets the same path on
        // every pass. The ProgN folder is created only when the flag is exactly 1, and
        // CreateDirectory does nothing if the folder already exists.
        for (int index = 0; index < this.Fixa; ++index)
        {
          this.Prj.Prog_Active[index] = file.ReadInt32();
          this.Prj.Prog_FramMax[index] = file.ReadInt32();
          this.Prj.Dir_Work = Application.StartupPath + "\\Work";
          if (this.Prj.Prog_Active[index] == 1)
          {
            Directory.CreateDirectory(this.Prj.Dir_Work + "\\Prog" + index.ToString());
          }
        }
        // These initial buffers are only placeholders. Each later read assigns a new array to
        // them.
        char[] textChars = new char[100];
        byte[] MOV_data = new byte[100];
        // The loop counters i and j only limit the count to Fixa×Fixa records. Where a record goes
        // is decided by the prog and slot values stored in the record itself.
        for (int i = 0; i < this.Fixa; ++i)
        {
          for (int j = 0; j < this.Fixa; ++j)
          {
            int prog = file.ReadInt32();
            // prog and slot index MOV directly, so both must lie inside MOV's bounds for the
            // record to be stored.
            int slot = file.ReadInt32();
            // The scroll bar range follows the program index of the last record read, with 9 rows
            // added. For example, prog = 3 gives Maximum 12.
            if (prog > -1)
              this.vScrollBar3.Maximum = prog + 9;
            // This record is a fixed block of 22 ints for frames, lengths, offsets and play
            // settings, read in this order. The texts and the attached files follow it.
            this.MOV[prog, slot].CadrDisp.X = file.ReadInt32();
            this.MOV[prog, slot].CadrDisp.Y = file.ReadInt32();
            this.MOV[prog, slot].CadrDisp.Width = file.ReadInt32();
            this.MOV[prog, slot].CadrDisp.Height = file.ReadInt32();
            this.MOV[prog, slot].CadrSource.X = file.ReadInt32();
            this.MOV[prog, slot].CadrSource.Y = file.ReadInt32();
            this.MOV[prog, slot].CadrSource.Width = file.ReadInt32();
            this.MOV[prog, slot].CadrSource.Height = file.ReadInt32();
            this.MOV[prog, slot].lenth = file.ReadInt32();
            this.MOV[prog, slot].lenth_real = file.ReadInt32();
            this.MOV[prog, slot].Offset_text.X = file.ReadInt32();
            this.MOV[prog, slot].Offset_text.Y = file.ReadInt32();
            this.MOV[prog, slot].stop = file.ReadInt32();
            this.MOV[prog, slot].strat = file.ReadInt32();
            this.MOV[prog, slot].B_Gam_A = file.ReadInt32();
            this.MOV[prog, slot].B_Gam_B = file.ReadInt32();
            this.MOV[prog, slot].B_Gam_C = file.ReadInt32();
            this.MOV[prog, slot].B_Gam_D = file.ReadInt32();
            this.MOV[prog, slot].B_Repeat_B = file.ReadInt32();
            this.MOV[prog, slot].B_CadrSelect = file.ReadInt32();
            this.MOV[prog, slot].B_SelectedIndex = file.ReadInt32();
            this.MOV[prog, slot].SlowSpeed = file.ReadInt32();
            // T_Text changes only when its length is nonzero. Mode and Name below are always
            // assigned, and a length of 0 gives an empty string.
            int Text_Length = file.ReadInt32();
            if (Text_Length != 0)
            {
              textChars = file.ReadChars(Text_Length);
              this.MOV[prog, slot].T_Text = new string(textChars, 0, Text_Length);
            }
            int Mode_Length = file.ReadInt32();
            textChars = file.ReadChars(Mode_Length);
            this.MOV[prog, slot].Mode = new string(textChars, 0, Mode_Length);
            int Name_Length = file.ReadInt32();
            textChars = file.ReadChars(Name_Length);
            this.MOV[prog, slot].Name = new string(textChars, 0, Name_Length);
            this.MOV[prog, slot].Remoot = file.ReadInt32();
            this.MOV[prog, slot].strat_offset = file.ReadInt32();
            // These 126 ints (504 bytes) are read into the same field, so only the last value
            // stays in Res2. The loop still has to run fully to keep the stream aligned.
            for (int n = 0; n < 126; ++n)
              this.MOV[prog, slot].Res2 = file.ReadInt32();
            this.Prj.Dir_Work = Application.StartupPath + "\\Work";
            // The folder comes from the record's own program index, prog, not from the loop
            // counters. It matches the folders created above only when the program is marked
            // active.
            string progDir = this.Prj.Dir_Work + "\\Prog" + prog.ToString();
            this.MOV[prog, slot].BaseDir = progDir;
            // Path.GetFileName removes any folder part of Name before .qpf is added. For example,
            // Name "Clip1" with prog 3 gives StartupPath\Work\Prog3\Clip1.qpf.
            this.MOV[prog, slot].dir = progDir + "\\" + Path.GetFileName(this.MOV[prog, slot].Name) + ".qpf";
            // The main media file has no flag and is always present in the record. WriteAllBytes
            // replaces any existing file at that path. ReadBytes returns fewer bytes, without an
            // error, if the stream ends first.
            int fileLength = file.ReadInt32();
            MOV_data = file.ReadBytes(fileLength);
            System.IO.File.WriteAllBytes(this.MOV[prog, slot].dir, MOV_data);
            // Five optional attachments follow, in this order: Mix, text, MakeFilm, reserv1,
            // reserv2 and reserv3. Each has the same shape: name length, name characters, data
            // length, data bytes. A name length of zero or less means nothing else follows for
            // that attachment, and its DIR_ field keeps its earlier value.
            int mixNameLength = file.ReadInt32();
            if (mixNameLength > 0)
            {
              char[] chars = file.ReadChars(mixNameLength);
              // Only the file name from the stored path is used. The attachment always lands in
              // the same Prog folder as the record's .qpf file.
              string fileName = Path.GetFileName(new string(chars, 0, mixNameLength));
              this.MOV[prog, slot].DIR_Mix = progDir + "\\" + fileName;
              int mixLength = file.ReadInt32();
              MOV_data = file.ReadBytes(mixLength);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_Mix, MOV_data);
            }
            int textNameLength = file.ReadInt32();
            if (textNameLength > 0)
            {
              char[] chars = file.ReadChars(textNameLength);
              string fileName = Path.GetFileName(new string(chars, 0, textNameLength));
              this.MOV[prog, slot].DIR_text = progDir + "\\" + fileName;
              int textLength = file.ReadInt32();
              MOV_data = file.ReadBytes(textLength);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_text, MOV_data);
            }
            int makeFilmNameLength = file.ReadInt32();
            if (makeFilmNameLength > 0)
            {
              char[] chars = file.ReadChars(makeFilmNameLength);
              string fileName = Path.GetFileName(new string(chars, 0, makeFilmNameLength));
              this.MOV[prog, slot].DIR_MakeFilm = progDir + "\\" + fileName;
              int makeFilmLength = file.ReadInt32();
              MOV_data = file.ReadBytes(makeFilmLength);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_MakeFilm, MOV_data);
            }
            // reserv1 to reserv3 follow the same optional name-and-data shape as the Mix
            // attachment above.
            int reserv1NameLength = file.ReadInt32();
            if (reserv1NameLength > 0)
            {
              char[] chars = file.ReadChars(reserv1NameLength);
              string fileName = Path.GetFileName(new string(chars, 0, reserv1NameLength));
              this.MOV[prog, slot].DIR_reserv1 = progDir + "\\" + fileName;
              int reserv1Length = file.ReadInt32();
              MOV_data = file.ReadBytes(reserv1Length);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_reserv1, MOV_data);
            }
            int reserv2NameLength = file.ReadInt32();
            if (reserv2NameLength > 0)
            {
              char[] chars = file.ReadChars(reserv2NameLength);
              string fileName = Path.GetFileName(new string(chars, 0, reserv2NameLength));
              this.MOV[prog, slot].DIR_reserv2 = progDir + "\\" + fileName;
              int reserv2Length = file.ReadInt32();
              MOV_data = file.ReadBytes(reserv2Length);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_reserv2, MOV_data);
            }
            int reserv3NameLength = file.ReadInt32();
            if (reserv3NameLength > 0)
            {
              char[] chars = file.ReadChars(reserv3NameLength);
              string fileName = Path.GetFileName(new string(chars, 0, reserv3NameLength));
              this.MOV[prog, slot].DIR_reserv3 = progDir + "\\" + fileName;
              int reserv3Length = file.ReadInt32();
              MOV_data = file.ReadBytes(reserv3Length);
              System.IO.File.WriteAllBytes(this.MOV[prog, slot].DIR_reserv3, MOV_data);
            }
            // recordEnd only moves forward after a whole media record is read. The returned number
            // and the error text therefore measure from the last complete record, not from where a
            // read failed.
            recordEnd = file.BaseStream.Position;
            // Leaving early here is what stops a file with fewer than Fixa*Fixa media records from
            // reading past its end. Both loops are exited, because i is forced to Fixa before
            // the break.
            if (file.BaseStream.Position == length)
            {
              i = this.Fixa;
              break;
            }
          }
        }
        // The reader is closed before the refresh calls, so the project file is no longer held
        // open while the form is rebuilt.
        file.Close();
        this.Update_Film_Sort();
        this.Update_Film_Remoot();
        this.UPDate_Language();
        // Block entries 10 and 11 are not in the file. After every load they are set to a fixed
        // position of 10000,10000 with a size of 1×1.
        this.Block_Loction_all[10].X = 10000;
        this.Block_Loction_all[10].Y = 10000;
        this.Block_Loction_all[11].X = 10000;
        this.Block_Loction_all[11].Y = 10000;
        this.Block_Loction_all[10].Width = 1;
        this.Block_Loction_all[10].Height = 1;
        this.Block_Loction_all[11].Width = 1;
        this.Block_Loction_all[11].Height = 1;
        this.UP_ListBox2_device();
        // The first item of listBox2 is selected after the device list has been rebuilt by the
        // call above it.
        this.listBox2.SelectedIndex = 0;
        // Update_Block_bm_Mode1 is called twice in a row, first with "drow_ok" and then with an
        // empty string.
        this.Update_Block_bm_Mode1("drow_ok");
        this.Update_Block_bm_Mode1("");
        this.Update_Screen();
        this.Update_Rect(0, 0);
        // Both indexes are reset to 0 before the configuration and frame-count updates that
        // follow.
        this.P_Indx = 0;
        this.M_Indx = 0;
        this.Config_SET();
        this.Update_Prog_FramMax();
        this.Update_PictureBox2("BackImage");
        // This passes listBox2's current selection, which was set to 0 a few lines above.
        this.UP_dateScreen_Show(this.listBox2.SelectedIndex);
        this.Play(0);
      }
      catch (Exception ex)
      {
        // Clearing Dir_Work marks that no project is loaded. The message gives the exception text,
        // two possible causes (opening from a DVD, or an older file version) and the byte distance
        // recordEnd - length.
        file.Close();
        // The catch also covers the refresh calls after file.Close. A failure there clears
        // Dir_Work and shows the same message, even though all the data was read.
        this.Prj.Dir_Work = "";
        // For example, a failure after one completed record ending at byte 1200, in a 5000-byte
        // file with ErrorOffset 0, shows -3800.
        string distance = (recordEnd - length).ToString();
        string cause1 = "خطا 1 = پروژه را از روی دی وی دی باز نکنید ";
        string cause2 = "خطا 2 = ممکن است فایل ورژن قدیم باشد ";
        MessageBox.Show("خطا" + Environment.NewLine + ex.Message + Environment.NewLine + cause1 + Environment.NewLine + cause2 + Environment.NewLine + distance);
      }
      // This check runs after both success and failure. When entry 0 of either array is zero, both
      // arrays are replaced by new arrays holding the ASCII codes of the built-in ten-character
      // defaults.
      if (this.Prj.WIFI_Name[0] == 0 || this.Prj.WIFI_Password[0] == 0)
      {
        this.Prj.WIFI_Name = Encoding.ASCII.GetBytes("Electronic").Select(x => (int) x).ToArray();
        this.Prj.WIFI_Password = Encoding.ASCII.GetBytes("0123456789").Select(x => (int) x).ToArray();
      }
      // This is the same distance that the error message shows: recordEnd minus (file length +
      // ErrorOffset).
      return recordEnd - length;
    }
  }
}
