/*
 * Loads a saved project from a binary file into the form's state in one forward pass, reading
 * little-endian 32-bit integers, length-prefixed character strings and embedded file bodies in a
 * fixed order that must match whatever wrote the file. Global settings go into Prj, ten device
 * tables of 8 by 1056 slots go into OLGO_device0 through OLGO_device9, and per-clip timeline
 * records go into MOV, while each record's attached files are written out under the application's
 * Work\ProgN folders. Once reading ends, a fixed sequence of refresh calls rebuilds lists,
 * bitmaps, the screen and playback from that state. An exception ends the load with a message box,
 * and the returned difference between the last complete record's position and the expected end
 * shows how far short the parse stopped.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns lastPosition minus expectedEnd, where expectedEnd is the file length plus
        /// ErrorOffset. The value is 0 when the timeline loop stops exactly at the expected end,
        /// and negative when the records end earlier or an exception interrupts the load. Example:
        /// a 5000-byte file with ErrorOffset 0 returns 0 if a record ends at byte 5000.
        /// </summary>
        public long Project_Open_N40(string dir, long ErrorOffset)
        {
            // Position after the last timeline record read in full. It stays 0 if a failure
            // happens before the first record completes, which makes both the error offset and the
            // return value equal to minus expectedEnd.
            long lastPosition = 0;
            long expectedEnd = 0;

            // Read access is enough, so a read-only file opens. A locked file still throws here,
            // before the try, so the error box below is not shown for that case.
            BinaryReader mybinaryreader = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read));


            try
            {
                // ErrorOffset shifts the stop point. With a 5000-byte file and ErrorOffset -100,
                // the record loop ends once a record finishes at byte 4900, leaving the last 100
                // bytes unread. The test is for equality, so a record that ends past that point
                // does not stop the loop.
                expectedEnd = (mybinaryreader.BaseStream.Length + ErrorOffset);

                // Each ReadInt32 consumes four bytes, so the header fields must stay in exactly
                // this order; inserting, removing or reordering one shifts every later value read
                // from the file.
                int Check_Form = mybinaryreader.ReadInt32();
                Prj.FramMax = mybinaryreader.ReadInt32();


                Prj.Width = mybinaryreader.ReadInt32();
                Prj.Height = mybinaryreader.ReadInt32();
                Prj.MoveIndex = mybinaryreader.ReadInt32();

                Prj.Speed = mybinaryreader.ReadInt32();
                Prj.IC = mybinaryreader.ReadInt32();
                Prj.All_RGB_Arrange = mybinaryreader.ReadInt32();
                Prj.MainBord = mybinaryreader.ReadInt32();
                Prj.Protocol = mybinaryreader.ReadInt32();
                Prj.Zoom = mybinaryreader.ReadInt32();
                Prj.zreserv = mybinaryreader.ReadInt32();
                Prj.Zoom_OLGO = mybinaryreader.ReadInt32();
                Prj.Time = mybinaryreader.ReadInt32();
                Prj.Screen_Show = mybinaryreader.ReadInt32();
                // Only the Y member of reserv is filled from the file; its X keeps whatever value
                // it held before the load.
                Prj.reserv.Y = mybinaryreader.ReadInt32();

                // Eight channel limits follow, one integer each, read in the listed order.
                Prj.R_max = mybinaryreader.ReadInt32();
                Prj.G_max = mybinaryreader.ReadInt32();
                Prj.B_max = mybinaryreader.ReadInt32();
                Prj.RG_max = mybinaryreader.ReadInt32();
                Prj.RB_max = mybinaryreader.ReadInt32();
                Prj.GB_max = mybinaryreader.ReadInt32();
                Prj.RGB_max = mybinaryreader.ReadInt32();
                Prj.RGB2_max = mybinaryreader.ReadInt32();
                Prj.Block_Select = mybinaryreader.ReadInt32();
                Prj.Block_Index_Rute = mybinaryreader.ReadInt32();
                Prj.Block_Color = mybinaryreader.ReadInt32();
                Prj.Block_HV = mybinaryreader.ReadInt32();

                Prj.Block_Line_NUM = mybinaryreader.ReadInt32();
                // present is reused as the flag for the optional bitmap and later for every device
                // slot; only the value 1 means data follows.
                int present = 0;





                // C# evaluates constructor arguments left to right, so the four integers are taken
                // as X, Y, Width and Height in that order.
                Prj.Block_Loction_all = new Rectangle(
                                                mybinaryreader.ReadInt32(),
                                                mybinaryreader.ReadInt32(),
                                                mybinaryreader.ReadInt32(),
                                                mybinaryreader.ReadInt32());


                // Exactly 128 integers are consumed whatever their contents; Frame_Select must
                // hold at least 128 entries or the store throws IndexOutOfRangeException.
                for (int I = 0; I < 128; I++)
                {
                    Prj.Frame_Select[I] = mybinaryreader.ReadInt32();
                }




                // Any value other than 1 means no bitmap was stored; no width or height follows,
                // and Block_bm_all keeps whatever it held before.
                present = mybinaryreader.ReadInt32();
                //--------------------------------------start loading
                if (present == 1)
                {
                    // Width is read before height. The Bitmap constructor throws ArgumentException
                    // for a zero or negative size, which sends the load to the catch block.
                    Prj.Block_bm_all = new Bitmap(mybinaryreader.ReadInt32(), mybinaryreader.ReadInt32());
                    // Pixels are stored column by column: the outer loop walks x and the inner
                    // loop walks y, so a 2 by 3 bitmap reads all three pixels of column 0 first.
                    // That bitmap takes 2 + 18 integers, 80 bytes after the flag.
                    for (int I = 0; I < Prj.Block_bm_all.Width; I++)
                    {
                        for (int J = 0; J < Prj.Block_bm_all.Height; J++)
                        {
                            // Each pixel is three integers, red, green and blue, with alpha fixed
                            // at 220 rather than read. Color.FromArgb throws ArgumentException if
                            // a component lies outside 0 to 255. SetPixel runs once per pixel, so
                            // large bitmaps take noticeably long to load.
                            Prj.Block_bm_all.SetPixel(I, J, Color.FromArgb(220, mybinaryreader.ReadInt32(), mybinaryreader.ReadInt32(), mybinaryreader.ReadInt32()));
                        }
                    }

                }
                //--------------------------------------end loading
                Prj.Read_Color_MAX = mybinaryreader.ReadInt32();
                Prj.Green_Color_MAX = mybinaryreader.ReadInt32();
                Prj.Blue_Color_MAX = mybinaryreader.ReadInt32();

                // All three at zero is treated as unset and each is replaced with 255; if only one
                // or two are zero they are kept, so 0, 128, 0 stays as read.
                if (Prj.Read_Color_MAX == 0 && Prj.Green_Color_MAX == 0 && Prj.Blue_Color_MAX == 0)
                {
                    Prj.Read_Color_MAX = 255;
                    Prj.Green_Color_MAX = 255;
                    Prj.Blue_Color_MAX = 255;
                }

                // Ten integers are read here; after the try block the first element decides
                // whether defaults replace the whole array.
                for (int I = 0; I < 10; I++)
                {
                    Prj.WIFI_Name[I] = mybinaryreader.ReadInt32();
                }



                for (int I = 0; I < 10; I++)
                {
                    Prj.WIFI_Password[I] = mybinaryreader.ReadInt32();
                }


                // Four single-integer settings follow in this order.
                Prj.Wireless = mybinaryreader.ReadInt32();
                Prj.Noise = mybinaryreader.ReadInt32();
                Prj.QPro_Master_Slave = mybinaryreader.ReadInt32();
                Prj.Calendar = mybinaryreader.ReadInt32();

                // res29 and res31 surround Language; each still consumes four bytes and must stay
                // so later offsets line up.
                Prj.res29 = mybinaryreader.ReadInt32();
                Prj.Language = mybinaryreader.ReadInt32();
                Prj.res31 = mybinaryreader.ReadInt32();
                //---------------------------------------------------------olgo_device0
                for (int I = 0; I < 1056; I++)
                {
                    for (int J = 0; J < 8; J++)
                    {
                        // A slot whose flag is not 1 consumes only this integer and keeps its
                        // previous contents, so values from a project loaded earlier in the same
                        // session can remain.
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            // The point count comes before the points. With a count of 0 or below
                            // no pairs follow and DAT is left unchanged.
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                // Array.Resize creates the array when DAT is null and otherwise
                                // keeps the elements that fit in the new length; the loop below
                                // then overwrites every element.
                                Array.Resize(ref OLGO_device0[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    // Each point is an X, Y pair of integers, eight bytes per
                                    // point.
                                    OLGO_device0[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device0[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            // The location follows the point list directly, as X then Y.
                            OLGO_device0[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            // The name is stored as a character count, not a byte count; ReadChars
                            // decodes with the reader's encoding, UTF-8 for a BinaryReader built
                            // without one, so a multibyte character spans more than one byte. A
                            // count of 0 leaves Name unchanged, and a negative count makes
                            // ReadChars throw.
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                // ReadChars returns fewer characters at the end of the stream. The
                                // string constructor below then throws because nameLength exceeds the
                                // array length.
                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device0[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            // Wiring sits between the name and the RGB sequence list.
                            OLGO_device0[J, I].Wiring = mybinaryreader.ReadInt32();

                            // count is reused for the RGB sequence length; zero or less leaves
                            // RGB_Sequence as it was.
                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                // Unlike DAT, RGB_Sequence gets a fresh array, so earlier values
                                // are dropped whenever a positive count is read.
                                OLGO_device0[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device0[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            // Lock is the last field of a present slot; the next integer is the
                            // following slot's presence flag.
                            OLGO_device0[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device0

                //---------------------------------------------------------olgo_device1
                for (int I = 0; I < 1056; I++)
                {
                    // Same slot layout and order as the first table, here filling OLGO_device1.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device1[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device1[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device1[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device1[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device1[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device1[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device1[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device1[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device1[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device1

                //---------------------------------------------------------olgo_device2
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device2 uses the identical slot format; a change to the record layout
                    // has to be made in all ten copies so they stay in step with the file.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device2[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device2[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device2[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device2[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device2[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device2[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device2[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device2[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device2[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device2

                //---------------------------------------------------------olgo_device3
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device3, same format and the same column-major slot order.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device3[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device3[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device3[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device3[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device3[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device3[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device3[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device3[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device3[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device3

                //---------------------------------------------------------olgo_device4
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device4, read with the same flag, points, location, name, wiring,
                    // sequence and lock fields.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device4[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device4[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device4[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device4[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device4[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device4[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device4[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device4[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device4[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device4

                //---------------------------------------------------------olgo_device5
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device5, same layout; an absent slot again costs only its four-byte
                    // flag.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device5[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device5[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device5[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device5[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device5[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device5[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device5[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device5[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device5[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device5

                //---------------------------------------------------------olgo_device6
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device6, same layout as the tables before it.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device6[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device6[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device6[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device6[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device6[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device6[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device6[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device6[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device6[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device6

                //---------------------------------------------------------olgo_device7
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device7, same layout as the tables before it.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device7[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device7[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device7[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device7[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device7[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device7[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device7[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device7[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device7[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device7

                //---------------------------------------------------------olgo_device8
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device8, same layout as the tables before it.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device8[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device8[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device8[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device8[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device8[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device8[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device8[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device8[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device8[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device8

                //---------------------------------------------------------olgo_device9
                for (int I = 0; I < 1056; I++)
                {
                    // OLGO_device9 is the last device table; the block rectangles start
                    // immediately after its final slot.
                    for (int J = 0; J < 8; J++)
                    {
                        present = mybinaryreader.ReadInt32();
                        if (present == 1)
                        {
                            int count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                Array.Resize(ref OLGO_device9[J, I].DAT, count);
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device9[J, I].DAT[K].X = mybinaryreader.ReadInt32();
                                    OLGO_device9[J, I].DAT[K].Y = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device9[J, I].Loction = new Point
                            (
                            mybinaryreader.ReadInt32(),
                            mybinaryreader.ReadInt32()
                            );


                            char[] nameChars = new char[100];
                            int nameLength = mybinaryreader.ReadInt32();
                            if (nameLength != 0)
                            {

                                nameChars = mybinaryreader.ReadChars(nameLength);

                                OLGO_device9[J, I].Name = new string(nameChars, 0, nameLength);
                            }

                            OLGO_device9[J, I].Wiring = mybinaryreader.ReadInt32();

                            count = mybinaryreader.ReadInt32();
                            if (count > 0)
                            {
                                OLGO_device9[J, I].RGB_Sequence = new int[count];
                                for (int K = 0; K < count; K++)
                                {

                                    OLGO_device9[J, I].RGB_Sequence[K] = mybinaryreader.ReadInt32();

                                }
                            }



                            OLGO_device9[J, I].Lock = mybinaryreader.ReadInt32();

                        }
                    }

                }
                //---------------------------------------------------------olgo_device9






                for (int i = 0; i < 10; i++)
                {


                    // Ten block entries follow the device tables, each a rectangle of X, Y, Width,
                    // Height and then an X, Y offset for the device of the same index, 24 bytes
                    // per entry and 240 in total.
                    Block_Loction_all[i].X = mybinaryreader.ReadInt32();
                    Block_Loction_all[i].Y = mybinaryreader.ReadInt32();
                    Block_Loction_all[i].Width = mybinaryreader.ReadInt32();
                    Block_Loction_all[i].Height = mybinaryreader.ReadInt32();

                    Offset_OLGO_device[i].X = mybinaryreader.ReadInt32();
                    Offset_OLGO_device[i].Y = mybinaryreader.ReadInt32();
                }


                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Eighty integers in row order: all 8 values for index 0, then all 8 for
                        // index 1, up to index 9.
                        max_device[i, j] = mybinaryreader.ReadInt32();
                    }
                }




                // One pair of integers per program slot, Fixa pairs in total; Fixa is also the
                // bound for both levels of the timeline loop below.
                for (int i = 0; i < Fixa; i++)
                {

                    Prj.Prog_Active[i] = mybinaryreader.ReadInt32();



                    Prj.Prog_FramMax[i] = mybinaryreader.ReadInt32();




                    // Dir_Work is set to the same value on every pass; the catch block later
                    // clears it to an empty string.
                    Prj.Dir_Work = Application.StartupPath + "\\Work";
                    if (Prj.Prog_Active[i] == 1)
                    {

                        // Folder names append the decimal index, so program 3 gets Work\Prog3.
                        // Directory.CreateDirectory does nothing if the folder exists and creates
                        // missing parents, so reloading a project reuses the same folders.
                        string progDir = Prj.Dir_Work + "\\Prog" + i;
                        System.IO.Directory.CreateDirectory(progDir);

                    }

                }

                char[] chars = new char[100];
                int length = 0;
                byte[] bytes = new byte[100];
                // Up to Fixa × Fixa timeline records are read, but the loop counters only bound
                // how many; each record names its own slot through the two indices read first.
                // With Fixa 10 at most 100 records are read, and a file of 3 records ends the loop
                // after the third if it finishes exactly at expectedEnd.
                for (int i = 0; i < Fixa; i++)
                {
                    for (int j = 0; j < Fixa; j++)
                    {

                        // The program and clip indices stored in the record choose the MOV
                        // element, so records may appear in any order in the file.
                        int progIndex = mybinaryreader.ReadInt32();
                        int movIndex = mybinaryreader.ReadInt32();

                        // The scroll bar maximum follows the last record read with a non-negative
                        // program index, not the largest index; index 4 sets it to 13.
                        if (progIndex > -1)
                        {
                            vScrollBar3.Maximum = progIndex + 9;

                        }



                        // The display rectangle, then the source rectangle below it, are each four
                        // integers in X, Y, Width, Height order.
                        MOV[progIndex, movIndex].CadrDisp.X = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrDisp.Y = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrDisp.Width = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrDisp.Height = mybinaryreader.ReadInt32();


                        MOV[progIndex, movIndex].CadrSource.X = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrSource.Y = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrSource.Width = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].CadrSource.Height = mybinaryreader.ReadInt32();


                        MOV[progIndex, movIndex].lenth = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].lenth_real = mybinaryreader.ReadInt32();


                        MOV[progIndex, movIndex].Offset_text.X = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].Offset_text.Y = mybinaryreader.ReadInt32();


                        MOV[progIndex, movIndex].stop = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].strat = mybinaryreader.ReadInt32();



                        // Four integers labelled A to D, then four more settings, all fixed
                        // four-byte fields.
                        MOV[progIndex, movIndex].B_Gam_A = mybinaryreader.ReadInt32();

                        MOV[progIndex, movIndex].B_Gam_B = mybinaryreader.ReadInt32();

                        MOV[progIndex, movIndex].B_Gam_C = mybinaryreader.ReadInt32();

                        MOV[progIndex, movIndex].B_Gam_D = mybinaryreader.ReadInt32();


                        MOV[progIndex, movIndex].B_Repeat_B = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].B_CadrSelect = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].B_SelectedIndex = mybinaryreader.ReadInt32();
                        MOV[progIndex, movIndex].SlowSpeed = mybinaryreader.ReadInt32();



                        // T_Text is assigned only when the stored length is nonzero, so a zero
                        // length keeps the text from before the load.
                        length = mybinaryreader.ReadInt32();

                        if (length != 0)
                        {

                            chars = mybinaryreader.ReadChars(length);

                            MOV[progIndex, movIndex].T_Text = new string(chars, 0, length);
                        }


                        // Mode and Name are assigned even when the length is 0: ReadChars(0)
                        // returns an empty array and the string becomes empty.
                        length = mybinaryreader.ReadInt32();
                        chars = mybinaryreader.ReadChars(length);
                        MOV[progIndex, movIndex].Mode = new string(chars, 0, length);



                        length = mybinaryreader.ReadInt32();
                        chars = mybinaryreader.ReadChars(length);
                        MOV[progIndex, movIndex].Name = new string(chars, 0, length);



                        MOV[progIndex, movIndex].Remoot = mybinaryreader.ReadInt32();


                        // This reads 127 integers, 508 bytes, each overwriting Res2, so only the
                        // last one remains there; the count must stay 127 for the fields after it
                        // to line up.
                        for (int u = 0; u < 127; u++)
                        {
                            MOV[progIndex, movIndex].Res2 = mybinaryreader.ReadInt32();
                        }


                        // Clip files go into the folder picked by the record's progIndex, not by
                        // the loop counter. WriteAllBytes below needs that folder to exist, and
                        // the loop above creates it only for programs whose Prog_Active is 1.
                        Prj.Dir_Work = Application.StartupPath + "\\Work";
                        string baseDir = Prj.Dir_Work + "\\Prog" + progIndex;
                        MOV[progIndex, movIndex].BaseDir = baseDir;




                        // Path.GetFileName strips any directory part from the stored name before
                        // ".qpf" is appended, so a name stored as C:\old\clip1 becomes
                        // Work\Prog2\clip1.qpf for progIndex 2.
                        MOV[progIndex, movIndex].dir = baseDir + "\\" + Path.GetFileName(MOV[progIndex, movIndex].Name) + ".qpf";

                        //----------طول فایل----------------------
                        length = mybinaryreader.ReadInt32();
                        // The clip body is read unconditionally as a length and that many bytes,
                        // and WriteAllBytes overwrites any file already at the path. ReadBytes
                        // returns fewer bytes near the end of the stream, and then a shorter file
                        // is written without an error.
                        bytes = mybinaryreader.ReadBytes(length);
                        File.WriteAllBytes(MOV[progIndex, movIndex].dir, bytes);
                        //---------------------------------------
                        //--عنوان متن صوت
                        length = mybinaryreader.ReadInt32();
                        // The six attachments that follow share one layout: a title length, and
                        // only when it is positive the title characters, a byte length and the
                        // body. A title length of 0 or below means no body length follows, and the
                        // matching DIR_ field keeps its previous value.
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            // For progIndex 1, a title stored as D:\audio\song.wav becomes
                            // Work\Prog1\song.wav, so only the final name part decides where the
                            // file lands.
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل صدا
                            MOV[progIndex, movIndex].DIR_Mix = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_Mix, bytes);
                            //---------------------------------------
                        }



                        //--عنوان صفحه متن
                        length = mybinaryreader.ReadInt32();
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل
                            // The text-page attachment is stored and written exactly like the
                            // audio one above.
                            MOV[progIndex, movIndex].DIR_text = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_text, bytes);
                            //---------------------------------------
                        }

                        //--عنوان تصویر ترکیبی
                        length = mybinaryreader.ReadInt32();
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل
                            // The combined-image attachment follows the same title-then-body
                            // layout.
                            MOV[progIndex, movIndex].DIR_MakeFilm = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_MakeFilm, bytes);
                            //---------------------------------------
                        }


                        //--عنوان رزرو1
                        length = mybinaryreader.ReadInt32();
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل
                            // The three reserved attachments use the same layout. Two attachments
                            // with the same file name in one program folder end up at the same
                            // path, and the later write replaces the earlier file.
                            MOV[progIndex, movIndex].DIR_reserv1 = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_reserv1, bytes);
                            //---------------------------------------
                        }

                        //--عنوان رزرو2
                        length = mybinaryreader.ReadInt32();
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل
                            MOV[progIndex, movIndex].DIR_reserv2 = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_reserv2, bytes);
                            //---------------------------------------
                        }
                        //--عنوان رزرو3
                        length = mybinaryreader.ReadInt32();
                        if (length > 0)
                        {
                            chars = mybinaryreader.ReadChars(length);
                            string fileName = Path.GetFileName(new string(chars, 0, length)); //استخراج اسم فایل در صورت فل بودن مسیر فایل
                            MOV[progIndex, movIndex].DIR_reserv3 = baseDir + "\\" + fileName;
                            //---------طول فایل----------------------
                            length = mybinaryreader.ReadInt32();
                            bytes = mybinaryreader.ReadBytes(length);
                            File.WriteAllBytes(MOV[progIndex, movIndex].DIR_reserv3, bytes);
                            //---------------------------------------
                        }


                        // lastPosition moves only after a whole record, attachments included, has
                        // been read, so after a failure it marks the end of the last complete
                        // record.
                        lastPosition = mybinaryreader.BaseStream.Position;
                        // Exact equality is required. Setting i to Fixa and then breaking leaves
                        // the inner loop and makes the outer condition false, so both loops end
                        // together.
                        if (mybinaryreader.BaseStream.Position == expectedEnd)
                        {
                            i = Fixa; break;
                        }



                    }


                }
                // The reader is closed before the refresh calls, so the file is released even if
                // one of them throws.
                mybinaryreader.Close();

                // The calls that follow work from the state just loaded, running from the film
                // lists through the device list, block bitmaps, screen and rectangle to
                // configuration and playback.
                Update_Film_Sort();
                Update_Film_Remoot();


                UP_ListBox2_device();
                // The first device list entry is selected after UP_ListBox2_device runs; setting
                // index 0 throws ArgumentOutOfRangeException if the list has no items.
                listBox2.SelectedIndex = 0;
                // Update_Block_bm_Mode1 runs twice in a row, first with "drow_ok" and then with an
                // empty string.
                Update_Block_bm_Mode1("drow_ok");
                Update_Block_bm_Mode1("");


                Update_Screen();


                Update_Rect(0, 0);

                // Both indices go back to 0 before Config_SET and the later calls run.
                P_Indx = 0;
                M_Indx = 0;

                Config_SET();
                Update_Prog_FramMax();
                Update_PictureBox2("BackImage");

                // Receives the index selected a few lines above.
                UP_dateScreen_Show(listBox2.SelectedIndex);
                // Starting playback with argument 0 is the final step of a load that reaches the
                // end of the try block.
                Play(0);
            }
            catch (Exception ex)
            {
                // Close runs here too when the exception came from a refresh call after the
                // earlier Close; closing an already closed reader has no further effect. Values
                // read before the failure stay in Prj and the device and MOV arrays, and files
                // already written stay on disk.
                mybinaryreader.Close();
                // Clearing Dir_Work does not remove the folders and files created earlier in the
                // load.
                Prj.Dir_Work = "";
                // Example: expected end 5000 and last complete record ending at 4800 gives "-200".
                // A failure before the first timeline record gives "-5000", because lastPosition is still
                // 0.
                string Eroffset = (lastPosition - expectedEnd).ToString();

                // The box shows the exception text, two fixed notes and the offset string on
                // separate lines; afterwards the method still runs the Wi-Fi check and returns the
                // same offset.
                MessageBox.Show("خطا" + Environment.NewLine + ex.Message + Environment.NewLine + "خطا 1 = پروژه را از روی دی وی دی باز نکنید " + Environment.NewLine +
                    "خطا 2 = ممکن است فایل ورژن قدیم باشد " + Environment.NewLine + Eroffset);

            }


            // This runs after both the successful and the failed path. If either first element is
            // 0, both arrays are replaced, even when the other one was read correctly.
            if (Prj.WIFI_Name[0] == 0 || Prj.WIFI_Password[0] == 0)
            {
                // Each ASCII byte becomes one int, so both replacement arrays have 10 elements,
                // the same count the loading loops read; "Electronic" and "0123456789" are both
                // ten characters long.
                Prj.WIFI_Name = Encoding.ASCII.GetBytes("Electronic").Select(x => (int)x).ToArray(); ;

                Prj.WIFI_Password = Encoding.ASCII.GetBytes("0123456789").Select(x => (int)x).ToArray(); ;
            }


            // The same value shown as Eroffset in the error box; a caller can compare it with 0 to
            // tell whether the records ended exactly at expectedEnd.
            return lastPosition - expectedEnd;
        }
    }
}
