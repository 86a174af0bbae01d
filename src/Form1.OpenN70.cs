/*
 * Loads a project from a binary file whose fields are all read in one fixed order into the shared
 * form state, so the layout here must match the writer field for field. It fills `Prj` from a long
 * header and then reads twelve back-to-back device tables. It then reads block geometry and
 * program flags, and finally movie records, each followed by attached files that are written out
 * under the application's Work folder. After a full read it refreshes the interface in a set
 * order. `Update_Screen` resizes and centres the main picture box inside its panel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace EvreTor
{
    public partial class Form1
    {
        /// <summary>
        /// Reads the project at `dir` and returns the last record-end position minus `EndOfFile`,
        /// where `EndOfFile` is the stream length plus `ErrorOffset`. For a 1000-byte file with an
        /// offset of 0 whose last movie record ends at byte 1000, the result is 0. If no movie
        /// record completes, `strat` stays 0 and the result is -1000. Exceptions raised inside the
        /// try block are shown in a message box and do not reach the caller.
        /// </summary>
        public Int64 Project_Open_N70(String dir, Int64 ErrorOffset)
        {
            // `strat` is changed only inside the movie-record loop, so it is still 0 if loading
            // stops earlier. Both the return value and the error text are computed from it.
            Int64 strat = 0, EndOfFile = 0, howlong;
            // ---------------------------------------    
            BinaryReader CFile = new BinaryReader(File.Open(dir, System.IO.FileMode.Open, System.IO.FileAccess.Read));
            try
            {
                // `ErrorOffset` moves the position at which the movie loop counts the file as
                // finished. With -4, for example, reading stops once exactly four bytes remain.
                EndOfFile = CFile.BaseStream.Length + ErrorOffset;              //   کلاف نهایی
                // `BinaryReader` reads every `Int32` as four little-endian bytes. Each field has
                // to be consumed in order even when its value is only kept in a local, because
                // every later read depends on the stream position.
                int tedadeframe = CFile.ReadInt32();
                // Twenty-eight consecutive 32-bit header fields follow, ending with
                // `Block_Line_NUM`. Inserting, removing or swapping any of them shifts every field
                // after it.
                Prj.FramMax = CFile.ReadInt32();
                Prj.Width = CFile.ReadInt32();
                Prj.Height = CFile.ReadInt32();
                Prj.MoveIndex = CFile.ReadInt32();
                Prj.Speed = CFile.ReadInt32();
                Prj.IC = CFile.ReadInt32();
                Prj.All_RGB_Arrange = CFile.ReadInt32();
                Prj.MainBord = CFile.ReadInt32();
                Prj.Protocol = CFile.ReadInt32();
                Prj.Zoom = CFile.ReadInt32();
                Prj.zreserv = CFile.ReadInt32();
                // The doubled semicolon is only an empty statement and does not change what is
                // read.
                Prj.Zoom_OLGO = CFile.ReadInt32(); ;
                Prj.Time = CFile.ReadInt32();
                Prj.Screen_Show = CFile.ReadInt32();
                Prj.reserv.Y = CFile.ReadInt32();
                Prj.R_max = CFile.ReadInt32();
                Prj.G_max = CFile.ReadInt32();
                Prj.B_max = CFile.ReadInt32();
                Prj.RG_max = CFile.ReadInt32();
                Prj.RB_max = CFile.ReadInt32();
                Prj.GB_max = CFile.ReadInt32();
                Prj.RGB_max = CFile.ReadInt32();
                Prj.RGB2_max = CFile.ReadInt32();
                Prj.Block_Select = CFile.ReadInt32();
                Prj.Block_Index_Rute = CFile.ReadInt32();
                Prj.Block_Color = CFile.ReadInt32();
                Prj.Block_HV = CFile.ReadInt32();
                Prj.Block_Line_NUM = CFile.ReadInt32();
                // `Ok_byte` is reused as a "record present" flag here and again in every device
                // table.
                var Ok_byte = 0;
                // C# evaluates constructor arguments left to right, so the file stores x, y, width
                // and height in that order.
                Prj.Block_Loction_all = new Rectangle(CFile.ReadInt32(), CFile.ReadInt32(), CFile.ReadInt32(), CFile.ReadInt32());
                // Exactly 128 values are read, so `Frame_Select` must already hold at least 128
                // entries or the assignment throws into the catch.
                for (int i = 0; i < 128; i++) { Prj.Frame_Select[i] = CFile.ReadInt32(); }
                Ok_byte = CFile.ReadInt32();
                // Only the value 1 means a bitmap follows. With any other value no size or pixel
                // data is read, and `Block_bm_all` keeps whatever it held before.
                if (Ok_byte == 1)
                {
                    // Width is read before height. Pixels are stored column by column: for a 2×2
                    // bitmap the order is (0,0), (0,1), (1,0), (1,1). Each pixel takes three ints,
                    // red then green then blue, and alpha is fixed at 220. A component outside
                    // 0–255 makes `Color.FromArgb` throw, which ends loading in the catch.
                    Prj.Block_bm_all = new Bitmap(CFile.ReadInt32(), CFile.ReadInt32());
                    for (int X = 0; X < Prj.Block_bm_all.Width; X++)
                        for (int Y = 0; Y < Prj.Block_bm_all.Height; Y++)
                            Prj.Block_bm_all.SetPixel(X, Y, Color.FromArgb(220, CFile.ReadInt32(), CFile.ReadInt32(), CFile.ReadInt32()));
                }
                Prj.Read_Color_MAX = CFile.ReadInt32();
                Prj.Green_Color_MAX = CFile.ReadInt32();
                Prj.Blue_Color_MAX = CFile.ReadInt32();
                // The three limits are reset only when all of them are zero. A file holding 0, 0,
                // 128 keeps those values unchanged.
                if (Prj.Read_Color_MAX == 0 & Prj.Green_Color_MAX == 0 & Prj.Blue_Color_MAX == 0)
                {
                    Prj.Read_Color_MAX = 255;
                    Prj.Green_Color_MAX = 255;
                    Prj.Blue_Color_MAX = 255;
                }
                // Ten ints fill the first ten entries of each Wi-Fi array. The check after the try
                // block looks at entry 0 of each.
                for (int i = 0; i < 10; i++) { Prj.WIFI_Name[i] = CFile.ReadInt32(); }
                for (int i = 0; i < 10; i++) { Prj.WIFI_Password[i] = CFile.ReadInt32(); }
                Prj.Wireless = CFile.ReadInt32();
                Prj.Noise = CFile.ReadInt32();
                Prj.QPro_Master_Slave = CFile.ReadInt32();
                Prj.Calendar = CFile.ReadInt32();
                // The calendar block is present only when the flag is exactly 1. Any other value
                // means none of its fixed-size byte blocks or strings are stored.
                if (Prj.Calendar == 1)
                {
                    // Two fixed-size raw byte blocks are read as they stand. `ReadBytes` returns a
                    // shorter array if the stream ends early instead of throwing.
                    Calendar_data = CFile.ReadBytes(25344);
                    Data_year = CFile.ReadBytes(73200);
                    // This buffer is only a placeholder, because `ReadChars` below returns a new
                    // array.
                    Char[] Txt_X = new char[100];
                    for (int i = 0; i < 64; i++)
                    {
                        // Each of the 64 strings has its own length prefix counted in characters
                        // decoded by the reader's encoding, not in bytes. A zero or negative
                        // length reads nothing and leaves that `Calendar_text_` entry unchanged.
                        int l_str = CFile.ReadInt32();
                        if (l_str > 0)
                        {
                            Txt_X = CFile.ReadChars(l_str);
                            Calendar_text_[i] = new String(Txt_X, 0, l_str);
                        }
                    }
                }
                text_RGB_seq_sun_light = CFile.ReadInt32();
                Prj.Language = CFile.ReadInt32();
                Prj.res31 = CFile.ReadInt32();
                // The first 30 `Pass_QPro` words are stored only when `res31` is 111. Otherwise
                // entries 0–29 keep their earlier values.
                if (Prj.res31 == 111)
                {
                    for (int i = 0; i < 30; i++) { Prj.Pass_QPro[i] = CFile.ReadUInt32(); }
                }
                // The next 24 words are always present and land in entries 30–53, so `Pass_QPro`
                // needs at least 54 slots.
                for (int i = 0; i < 24; i++) { Prj.Pass_QPro[30 + i] = CFile.ReadUInt32(); }
                Prj.White_Color_MAX = CFile.ReadInt32();
                // A stored zero is treated as "not set" and replaced by 255, matching the handling
                // of the three colour limits above.
                if (Prj.White_Color_MAX == 0) Prj.White_Color_MAX = 255;
                Prj.RGBW_Mode = CFile.ReadInt32();
                Prj.RGBW_Code = CFile.ReadInt32();
                var res32_2 = 0;
                // This skips 197 ints (788 bytes). Each read overwrites `res32_2`, so only the
                // last value stays, and it is not used further here.
                for (int i = 0; i < 197; i++) { res32_2 = CFile.ReadInt32(); }
                // First of twelve device tables, filling `OLGO_device0`: 1056 outer steps by 8
                // inner ones. Note the index order `[ki, kh]`, so the inner counter is the first
                // array dimension. Each slot starts with a present flag. Only when the flag is 1
                // does the record follow: point count and points, location, name, wiring, sequence
                // count and sequence, then lock. Slots marked absent are not cleared and keep
                // their earlier contents.
                for (int kh = 0; kh < 1056; kh++)
                {
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                // `Array.Resize` creates the array if it is null and keeps
                                // existing leading entries, but every kept entry is overwritten by
                                // the loop below. A count of zero or less leaves the previous
                                // `DAT` array untouched.
                                Array.Resize(ref OLGO_device0[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device0[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device0[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            // The two ints are x then y, as arguments are evaluated left to right.
                            OLGO_device0[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            // Unlike the calendar strings, this test is `!= 0`. A negative length
                            // reaches `ReadChars`, which throws and ends loading in the catch.
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device0[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device0[ki, kh].Wiring = CFile.ReadInt32();
                            // The same local is reused for the colour-sequence count. This array
                            // is replaced rather than resized, so a count of zero keeps the old
                            // sequence.
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device0[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device0[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            // `Lock` is the last field of a record. The next int read is the
                            // present flag of the following slot.
                            OLGO_device0[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------
                for (int kh = 0; kh < 1056; kh++)
                {
                    // Second table, for `OLGO_device1`, with exactly the same record layout. The
                    // tables are stored back to back in index order, so reordering these blocks
                    // would misread everything after them.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                // As in the first table, a non-positive count keeps the previous
                                // `DAT` array for this slot.
                                Array.Resize(ref OLGO_device1[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device1[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device1[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device1[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            // A non-empty name replaces the stored one. A zero length leaves the
                            // old name in place.
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device1[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device1[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device1[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device1[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device1[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------
                for (int kh = 0; kh < 1056; kh++)
                {
                    // Third table, for `OLGO_device2`: 8 × 1056 flag-prefixed slots in the same
                    // layout as the first table.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                // `Array.Resize` here keeps the same rules as in the first table:
                                // created when null and emptied only by being overwritten.
                                Array.Resize(ref OLGO_device2[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device2[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device2[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device2[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device2[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device2[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device2[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device2[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device2[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Fourth table, for `OLGO_device3`. Its slots are visited with `kh` outer and
                    // `ki` inner, like every other table.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            // Points are stored as x, y pairs, so a count of n consumes 2n ints.
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device3[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device3[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device3[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device3[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device3[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device3[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device3[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device3[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device3[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Fifth table, for `OLGO_device4`, in the identical layout. Only present slots
                    // consume more than the single flag int.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device4[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device4[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device4[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device4[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device4[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device4[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device4[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device4[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            // Reading `Lock` completes this slot before the flag of the next one.
                            OLGO_device4[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Sixth table, for `OLGO_device5`. An absent slot costs four bytes, its flag,
                    // and nothing else.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device5[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device5[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device5[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device5[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            // The name length counts characters, so multi-byte characters take
                            // more file bytes than this number.
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device5[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device5[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device5[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device5[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device5[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Seventh table, for `OLGO_device6`, again in the shared record layout.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device6[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device6[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device6[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device6[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device6[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device6[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            // A sequence count of zero or less reads no sequence values and keeps
                            // the old array.
                            if (dat_count > 0)
                            {
                                OLGO_device6[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device6[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device6[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Eighth table, for `OLGO_device7`. Any change to the record layout has to be
                    // repeated in all twelve copies.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device7[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device7[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device7[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device7[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device7[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device7[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device7[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device7[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device7[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Ninth table, for `OLGO_device8`, in the same flag-prefixed layout.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device8[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device8[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device8[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device8[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device8[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device8[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device8[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device8[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device8[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Tenth table, for `OLGO_device9`.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device9[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device9[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device9[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device9[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device9[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device9[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device9[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device9[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device9[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Eleventh table, for `OLGO_device10`.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device10[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device10[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device10[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device10[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device10[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device10[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device10[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device10[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device10[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //--------------------------------------------------------

                for (int kh = 0; kh < 1056; kh++)
                {
                    // Twelfth and last table, for `OLGO_device11`. The block geometry follows
                    // immediately after its final slot.
                    for (int ki = 0; ki < 8; ki++)
                    {
                        Ok_byte = CFile.ReadInt32();
                        if (Ok_byte == 1)
                        {
                            int dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                Array.Resize(ref OLGO_device11[ki, kh].DAT, dat_count);
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device11[ki, kh].DAT[i].X = CFile.ReadInt32();
                                    OLGO_device11[ki, kh].DAT[i].Y = CFile.ReadInt32();
                                }
                            }
                            OLGO_device11[ki, kh].Loction = new Point(CFile.ReadInt32(), CFile.ReadInt32());
                            Char[] Txt_X = new char[100];
                            int l_str = CFile.ReadInt32();
                            if (l_str != 0)
                            {
                                Txt_X = CFile.ReadChars(l_str);
                                OLGO_device11[ki, kh].Name = new String(Txt_X, 0, l_str);
                            }
                            OLGO_device11[ki, kh].Wiring = CFile.ReadInt32();
                            dat_count = CFile.ReadInt32();
                            if (dat_count > 0)
                            {
                                OLGO_device11[ki, kh].RGB_Sequence = new int[dat_count];
                                for (int i = 0; i < dat_count; i++)
                                {
                                    OLGO_device11[ki, kh].RGB_Sequence[i] = CFile.ReadInt32();
                                }
                            }
                            OLGO_device11[ki, kh].Lock = CFile.ReadInt32();
                        }
                    }
                }
                //------------------------------------
                for (int i = 0; i < 12; i++)
                {
                    // Each of the 12 entries stores six ints together: rectangle x, y, width and
                    // height, then offset x and y. Rectangles and offsets are interleaved per
                    // index rather than stored as two separate runs.
                    Block_Loction_all[i].X = CFile.ReadInt32();
                    Block_Loction_all[i].Y = CFile.ReadInt32();
                    Block_Loction_all[i].Width = CFile.ReadInt32();
                    Block_Loction_all[i].Height = CFile.ReadInt32();
                    Offset_OLGO_device[i].X = CFile.ReadInt32();
                    Offset_OLGO_device[i].Y = CFile.ReadInt32();
                }
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // A 12 × 8 grid of ints, read row by row with `i` outer.
                        max_device[i, j] = CFile.ReadInt32();
                    }
                }
                // Each program stores two ints, the active flag and the frame maximum. `Dir_Work`
                // is reassigned on every pass to the same path under the executable's folder.
                for (int i = 0; i < Fixa; i++)
                {
                    Prj.Prog_Active[i] = CFile.ReadInt32();
                    Prj.Prog_FramMax[i] = CFile.ReadInt32();
                    Prj.Dir_Work = Application.StartupPath + @"\Work";
                    // Only programs flagged exactly 1 get a `Work\ProgN` folder here.
                    // `Directory.CreateDirectory` does nothing if the folder already exists.
                    if (Prj.Prog_Active[i] == 1)
                    {
                        string DIRC = (Prj.Dir_Work + @"\Prog" + i);
                        Directory.CreateDirectory(DIRC);
                    }
                }

                Char[] Txt_Y = new char[100];
                int data_length;
                byte[] buffer;
                // Up to `Fixa` × `Fixa` movie records follow. Each one carries its own program and
                // slot indices, so records can appear in any order and the loop counters only
                // limit how many are read.
                for (int ii = 0; ii < Fixa; ii++)
                {
                    for (int kk = 0; kk < Fixa; kk++)
                    {
                        int prog = CFile.ReadInt32();
                        int slot = CFile.ReadInt32();
                        // The scroll bar's maximum follows the last record read. A negative `prog`
                        // skips this update, but the `MOV` access on the next line then throws and
                        // ends loading in the catch.
                        if (prog > -1) vScrollBar3.Maximum = prog + 9;
                        // The display rectangle and the source rectangle come first, four ints
                        // each in x, y, width, height order.
                        MOV[prog, slot].CadrDisp.X = CFile.ReadInt32();
                        MOV[prog, slot].CadrDisp.Y = CFile.ReadInt32();
                        MOV[prog, slot].CadrDisp.Width = CFile.ReadInt32();
                        MOV[prog, slot].CadrDisp.Height = CFile.ReadInt32();
                        MOV[prog, slot].CadrSource.X = CFile.ReadInt32();
                        MOV[prog, slot].CadrSource.Y = CFile.ReadInt32();
                        MOV[prog, slot].CadrSource.Width = CFile.ReadInt32();
                        MOV[prog, slot].CadrSource.Height = CFile.ReadInt32();
                        MOV[prog, slot].lenth = CFile.ReadInt32();
                        MOV[prog, slot].lenth_real = CFile.ReadInt32();
                        MOV[prog, slot].Offset_text.X = CFile.ReadInt32();
                        MOV[prog, slot].Offset_text.Y = CFile.ReadInt32();
                        MOV[prog, slot].stop = CFile.ReadInt32();
                        MOV[prog, slot].strat = CFile.ReadInt32();
                        MOV[prog, slot].B_Gam_A = CFile.ReadInt32();
                        MOV[prog, slot].B_Gam_B = CFile.ReadInt32();
                        MOV[prog, slot].B_Gam_C = CFile.ReadInt32();
                        MOV[prog, slot].B_Gam_D = CFile.ReadInt32();
                        MOV[prog, slot].B_Repeat_B = CFile.ReadInt32();
                        MOV[prog, slot].B_CadrSelect = CFile.ReadInt32();
                        MOV[prog, slot].B_SelectedIndex = CFile.ReadInt32();
                        MOV[prog, slot].SlowSpeed = CFile.ReadInt32();
                        // The text is stored only when its length is non-zero. A zero length
                        // leaves `T_Text` as it was.
                        data_length = CFile.ReadInt32();
                        if (data_length != 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            MOV[prog, slot].T_Text = new String(Txt_Y, 0, data_length);
                        }
                        // `Mode` and `Name` are always read. A zero length gives an empty string,
                        // because `ReadChars(0)` returns an empty array.
                        data_length = CFile.ReadInt32();
                        Txt_Y = CFile.ReadChars(data_length);
                        MOV[prog, slot].Mode = new String(Txt_Y, 0, data_length);
                        data_length = CFile.ReadInt32();
                        Txt_Y = CFile.ReadChars(data_length);
                        MOV[prog, slot].Name = new String(Txt_Y, 0, data_length);
                        MOV[prog, slot].Remoot = CFile.ReadInt32();
                        MOV[prog, slot].strat_offset = CFile.ReadInt32();
                        // 126 ints are consumed, and each overwrites `Res2`, so only the last
                        // stays.
                        for (int i = 0; i < 126; i++)
                            MOV[prog, slot].Res2 = CFile.ReadInt32();
                        Prj.Dir_Work = Application.StartupPath + @"\Work";
                        String Dir_Prg = Prj.Dir_Work + @"\Prog" + prog;
                        MOV[prog, slot].BaseDir = Dir_Prg;
                        // `Path.GetFileName` removes any directory part of the stored name. A name
                        // of `a\b\clip` in program 3 gives `...\Work\Prog3\clip.qpf`.
                        MOV[prog, slot].dir = Dir_Prg + @"\" + Path.GetFileName(MOV[prog, slot].Name) + ".qpf";
                        // The payload is length-prefixed and overwrites any existing file at that
                        // path. A negative length makes `ReadBytes` throw into the catch.
                        data_length = CFile.ReadInt32();
                        buffer = CFile.ReadBytes(data_length);
                        File.WriteAllBytes(MOV[prog, slot].dir, buffer);
                        // Five optional attachments follow, all in the same shape. Each has a name
                        // length; when it is positive, the name characters come next, then a
                        // payload length and bytes, written into the program folder under the
                        // name's file part. A zero or negative name length reads nothing more and
                        // keeps the attachment's previous path.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_Mix = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_Mix, buffer);
                        }
                        // Second optional attachment. Its path is stored in `DIR_text`.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_text = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_text, buffer);
                        }
                        // Third optional attachment. Its path is stored in `DIR_MakeFilm`.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_MakeFilm = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_MakeFilm, buffer);
                        }
                        // Fourth optional attachment, stored in `DIR_reserv1`.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_reserv1 = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_reserv1, buffer);
                        }
                        // Fifth optional attachment, stored in `DIR_reserv2`.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_reserv2 = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_reserv2, buffer);
                        }
                        // Sixth length-prefixed block, stored in `DIR_reserv3`. It ends the
                        // record's file data.
                        data_length = CFile.ReadInt32();
                        if (data_length > 0)
                        {
                            Txt_Y = CFile.ReadChars(data_length);
                            String fileName = Path.GetFileName(new String(Txt_Y, 0, data_length));
                            MOV[prog, slot].DIR_reserv3 = Dir_Prg + @"\" + fileName;
                            data_length = CFile.ReadInt32();
                            buffer = CFile.ReadBytes(data_length);
                            File.WriteAllBytes(MOV[prog, slot].DIR_reserv3, buffer);
                        }
                        // Recording the position after each complete record lets both the return
                        // value and the error message show how far reading got.
                        strat = CFile.BaseStream.Position;
                        // The test is for exact equality. Setting `ii` to `Fixa` ends the outer
                        // loop after `break` leaves the inner one. With `ErrorOffset` 0 this
                        // happens when the last record ends exactly at the end of the stream.
                        if (CFile.BaseStream.Position == EndOfFile) { ii = Fixa; break; }
                    }
                }
                // The reader and its stream are released before the interface refresh. If a
                // refresh call throws, the catch closes the reader again, which `BinaryReader`
                // tolerates.
                CFile.Close();
                //---------------------------------------
                Update_Film_Sort();
                Update_Film_Remoot();
                UPDate_Language();
                UP_ListBox2_device();
                // Selecting index 0 throws if `listBox2` is empty after `UP_ListBox2_device`. That
                // failure also ends in the catch.
                listBox2.SelectedIndex = 0;
                // The two calls run in this order, first with `"drow_ok"` and then with an empty
                // string.
                Update_Block_bm_Mode1("drow_ok");
                Update_Block_bm_Mode1("");
                Update_Screen();
                Update_Rect(0, 0);
                // Both indices return to 0 before `Config_SET` and the later refresh calls run.
                P_Indx = 0; M_Indx = 0;
                Config_SET();
                Update_Prog_FramMax();
                Update_PictureBox2("BackImage");
                // This uses the selection made above, so it receives 0 after a successful load.
                UP_dateScreen_Show(listBox2.SelectedIndex);
                // Playback starts at 0 only on the success path.
                Play(0);
            }
            catch (Exception ex)
            {

                // Fields assigned before the failure keep their new values. Only `Dir_Work` is
                // cleared here.
                CFile.Close();
                Prj.Dir_Work = "";
                // The offset is shown as signed text. For example, `strat` 5000 and `EndOfFile`
                // 8000 give "-3000", and it stays negative whenever no record ended at
                // `EndOfFile`.
                var howlong_error = (strat - EndOfFile).ToString();
                String err1 = @"خطا 1 = پروژه را از روی دی وی دی باز نکنید ";
                String err2 = @"خطا 2 = ممکن است فایل ورژن قدیم باشد ";
                // The message joins a heading, the exception text, two fixed hint lines and the
                // offset, each on its own line.
                MessageBox.Show("خطا" + Environment.NewLine + ex.Message + Environment.NewLine
                    + err1 + Environment.NewLine + err2 + Environment.NewLine + howlong_error);
            }
            // This check runs after both success and failure. If entry 0 of either array is zero,
            // both arrays are replaced with new ten-entry arrays holding the ASCII codes of fixed
            // default strings.
            if (Prj.WIFI_Name[0] == 0 || Prj.WIFI_Password[0] == 0)
            {
                Prj.WIFI_Name = Encoding.ASCII.GetBytes("Electronic").Select(x => (int)x).ToArray();
                Prj.WIFI_Password = Encoding.ASCII.GetBytes("0123456789").Select(x => (int)x).ToArray();
            }
            // The result is 0 when the last movie record ended exactly at `EndOfFile`, and
            // negative when reading stopped earlier.
            howlong = strat - EndOfFile;
            return howlong;
        }
        /// <summary>
        /// `pictureBox1` is sized to the panel minus 50 px in width and 140 px in height, then
        /// centred with a 30 px downward shift. For an 850 × 640 panel the box becomes 800 × 500 at
        /// (25, 100).
        /// </summary>
        private void Update_Screen()
        {
            pictureBox1.Width = panel3.Width - 50;
            pictureBox1.Height = panel3.Height - 140;

            // The X and Y inputs are capped at the new picture size, so they follow panel
            // resizing. Width and height inputs have a fixed cap of 1500.
            numericX.Maximum = pictureBox1.Width; numericY.Maximum = pictureBox1.Height;
            numericWidth.Maximum = 1500; numericHeight.Maximum = 1500;
            pictureBox1.Location = new Point(panel3.Width / 2 - pictureBox1.Width / 2, panel3.Height / 2 - pictureBox1.Height / 2 + 30);
            // Picture box 2 is refreshed twice, first with `"BackImage"` and then with an empty
            // argument, after the main box has taken its new size and location.
            Update_PictureBox2("BackImage");
            Update_PictureBox2("");
        }
    }
}
