/*
 * Serializes the whole project into one binary stream and saves it as a single file: a fixed-order
 * header of Prj settings, an optional block bitmap, wireless and calendar settings, ten grids of
 * device records, layout offsets, program slots, and then every occupied movie entry with the
 * files it points to embedded byte for byte. Everything passes through one BinaryWriter, and the
 * stream carries no field names or section tags, only flags and length prefixes, so a reader must
 * walk the same sequence with the same types. Optional items start with an int that is 0 when
 * absent; otherwise it is a 1 flag or a length, followed by the data. The method only reads state
 * shared across the partial Form1 class (Prj, the OLGO_device arrays, MOV, Fixa and others) and
 * assigns nothing but locals.
 */
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Drawing.Imaging;
using System.Security.Cryptography;
namespace EvreTor
{
    public partial class Form1
    {
        /// <summary>
        /// dir is the destination path of the saved file; it is unrelated to the dir field of each
        /// MOV entry, which names a source file to embed further down.
        /// </summary>
        public void Project_Save_N50(string dir)
        {

            // The writer is created without an explicit encoding, so BinaryWriter's default UTF-8
            // applies to every char array written below, and every int goes out as four
            // little-endian bytes.
            BinaryWriter bsave;
            // The file is built in memory and replaces any existing file at dir only once it is
            // complete, so a failure part way leaves the old contents as they were.
            bsave = new BinaryWriter(new MemoryStream());
            // C holds one pixel at a time, A and B are the bitmap column and row, and i and j are
            // plain counters reused by every section, so each loop resets them itself.
            System.Drawing.Color C;
            int A;
            int B;
            int i;
            int j;
            // The fixed int 150 is always the first four bytes of the file, written before any
            // project value.
            bsave.Write(150);
            // From here the Prj header values follow one after another with no separators; each
            // takes the width of its own declared type, so a reader must read them in exactly this
            // order with matching types or every later offset shifts.
            bsave.Write(Prj.FramMax);
            bsave.Write(Prj.Width);
            bsave.Write(Prj.Height);
            bsave.Write(Prj.MoveIndex);
            bsave.Write(Prj.Speed);
            bsave.Write(Prj.IC);
            bsave.Write(Prj.All_RGB_Arrange);

            bsave.Write(Prj.MainBord);
            bsave.Write(Prj.Protocol);
            bsave.Write(Prj.Zoom);
            bsave.Write(Prj.zreserv);

            bsave.Write(Prj.Zoom_OLGO);
            bsave.Write(Prj.Time);
            bsave.Write(Prj.Screen_Show);

            // Only the Y component of reserv is stored; its X is not part of the file.
            bsave.Write(Prj.reserv.Y);
            bsave.Write(Prj.R_max);
            bsave.Write(Prj.G_max);
            bsave.Write(Prj.B_max);
            bsave.Write(Prj.RG_max);
            bsave.Write(Prj.RB_max);
            bsave.Write(Prj.GB_max);
            bsave.Write(Prj.RGB_max);
            bsave.Write(Prj.RGB2_max);

            // The Block_ settings are written as individual values, and the Prj.Block_Loction_all
            // rectangle that follows is split into X, Y, Width and Height in that order.
            bsave.Write(Prj.Block_Select);
            bsave.Write(Prj.Block_Index_Rute);
            bsave.Write(Prj.Block_Color);
            bsave.Write(Prj.Block_HV);
            bsave.Write(Prj.Block_Line_NUM);
            bsave.Write(Prj.Block_Loction_all.X);
            bsave.Write(Prj.Block_Loction_all.Y);
            bsave.Write(Prj.Block_Loction_all.Width);
            bsave.Write(Prj.Block_Loction_all.Height);
            // Exactly 128 Frame_Select entries are written no matter how many frames are in use,
            // so the array must hold at least 128 elements or the loop throws before the file is
            // written.
            for (i = 0; i < 128; i++)
            {
                bsave.Write(Prj.Frame_Select[i]);
            }
            // A leading int marks whether a block bitmap follows: 1 means width, height and pixel
            // data come next, 0 means the bitmap section ends at this single int.
            if (Prj.Block_bm_all != null)
            {
                bsave.Write(1);
                bsave.Write(Prj.Block_bm_all.Width);
                bsave.Write(Prj.Block_bm_all.Height);
                // Pixels go out column by column, with all rows of column 0 first, then column 1,
                // and so on, so a reader must fill the bitmap with x in the outer loop to get the
                // picture back unswapped.
                for (A = 0; A < Prj.Block_bm_all.Width; A++)
                {
                    for (B = 0; B < Prj.Block_bm_all.Height; B++)
                    {
                        
                        C = Prj.Block_bm_all.GetPixel(A, B);
                        // Each channel is widened to a full int, so every pixel costs 12 bytes and
                        // alpha is dropped; a 2 by 3 bitmap, for example, adds 6 pixels times 12
                        // bytes, 72 bytes after its width and height.
                        bsave.Write((int)C.R);
                        bsave.Write((int)C.G);
                        bsave.Write((int)C.B);
                    }

                }
            }
            else
            {
                bsave.Write(0);
            }
            // The three colour maximums follow the bitmap section and are written whether or not a
            // bitmap was present.
            bsave.Write(Prj.Read_Color_MAX);
            bsave.Write(Prj.Green_Color_MAX);
            bsave.Write(Prj.Blue_Color_MAX);
            // All ten WIFI_Name entries are written before any WIFI_Password entry, as two
            // separate runs rather than name and password pairs.
            for (i = 0; i < 10; i++)
            {
                bsave.Write(Prj.WIFI_Name[i]);
            }
            for (i = 0; i < 10; i++)
            {
                bsave.Write(Prj.WIFI_Password[i]);
            }
            bsave.Write(Prj.Wireless);
            bsave.Write(Prj.Noise);
            bsave.Write(Prj.QPro_Master_Slave);
            // Calendar is written before the branch that tests it, so a reader can decide from
            // this stored value whether the calendar block that follows exists.
            bsave.Write(Prj.Calendar);
            // Only a Calendar value of exactly 1 adds the block; any other value leaves no
            // calendar bytes, and the next value in the file is res29.
            if (Prj.Calendar == 1)
            {
                // Calendar_data and Data_year come from form fields rather than from Prj.
                bsave.Write(Calendar_data);
                bsave.Write(Data_year);
                char[] Name = new char[100];
                // All 64 text slots are written as a char count followed by the characters; a null
                // slot writes a count of 0 and no characters.
                for (i = 0; i < 64; i++)
                {
                    if (Calendar_text_[i] != null)
                    {
                        Name = Calendar_text_[i].ToCharArray();
                        // The count is in characters, not bytes: "Ab" writes 2 and then two bytes,
                        // but a single accented letter writes 1 and then two UTF-8 bytes, so a
                        // reader has to decode characters, not skip count bytes. An empty string
                        // also writes 0, so after loading it cannot be told apart from null.
                        bsave.Write(Name.Length);
                        bsave.Write(Name);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            bsave.Write(Prj.res29);
            bsave.Write(Prj.Language);
            // The fixed int 111 sits between Language and the Pass_QPro values; a reader has to
            // consume these four bytes at this point to stay aligned.
            bsave.Write(111);

            // These two loops put all 54 Pass_QPro values here, 30 then 24, and a reader must
            // take them as two runs in this order.
            for (i = 0; i < 30; i++)
            {
                bsave.Write(Prj.Pass_QPro[i]);
            }
            for (i = 0; i < 24; i++)
            {
                bsave.Write(Prj.Pass_QPro[30 + i]);
            }

            /////////////////////////////////////////////////////////////////
            for (i = 0; i < 1056; i++)
            {
                // Each of the ten OLGO_device grids is walked with i outer and j inner, so the
                // slots go out as [0,0] through [7,0], then [0,1] through [7,1], and so on, 8
                // times 1056, or 8448 slots per grid.
                for (j = 0; j < 8; j++)
                {
                    // A slot counts as present only when its DAT is non-null; a present slot
                    // starts with 1 and carries the full record, while an absent slot is a single
                    // 0 and none of its other fields are stored, even if they hold values. With
                    // all slots empty, each grid takes 8448 times 4, or 33792 bytes.
                    if (OLGO_device0[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device0[j, i].DAT != null)
                        {
                            // The point list is stored as its count followed by the X and Y of
                            // each point in array order.
                            bsave.Write(OLGO_device0[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device0[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device0[j, i].DAT[index].X);
                                bsave.Write(OLGO_device0[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        
                        // Loction follows the point list, as X and then Y.
                        bsave.Write(OLGO_device0[j, i].Loction.X);
                        bsave.Write(OLGO_device0[j, i].Loction.Y);
                        
                       
                        
                        char[] Name = new char[100];
                        // The name uses the same char count and characters form as the calendar
                        // texts, with 0 standing for null.
                        if (OLGO_device0[j, i].Name != null)
                        {
                            Name = OLGO_device0[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        // Wiring comes next, then RGB_Sequence as a count and its elements, with 0
                        // for a null sequence.
                        bsave.Write(OLGO_device0[j, i].Wiring);
                        if (OLGO_device0[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device0[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device0[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device0[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        // Lock closes each present record; the next int in the stream is the flag
                        // of the following slot.
                        bsave.Write(OLGO_device0[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device1 comes right after the last slot of OLGO_device0, in the same i-outer,
            // j-inner order and with the identical record layout, and the grids after it continue
            // through OLGO_device9 in numeric order.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device1[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device1[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device1[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device1[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device1[j, i].DAT[index].X);
                                bsave.Write(OLGO_device1[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device1[j, i].Loction.X);
                        bsave.Write(OLGO_device1[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device1[j, i].Name != null)
                        {
                            Name = OLGO_device1[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device1[j, i].Wiring);
                        if (OLGO_device1[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device1[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device1[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device1[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device1[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device2 uses the same flag and record layout as the grids before it.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device2[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device2[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device2[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device2[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device2[j, i].DAT[index].X);
                                bsave.Write(OLGO_device2[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device2[j, i].Loction.X);
                        bsave.Write(OLGO_device2[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device2[j, i].Name != null)
                        {
                            Name = OLGO_device2[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device2[j, i].Wiring);
                        if (OLGO_device2[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device2[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device2[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device2[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device2[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device3 follows, with a 1 flag and a full record only where DAT is set.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device3[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device3[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device3[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device3[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device3[j, i].DAT[index].X);
                                bsave.Write(OLGO_device3[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device3[j, i].Loction.X);
                        bsave.Write(OLGO_device3[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device3[j, i].Name != null)
                        {
                            Name = OLGO_device3[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device3[j, i].Wiring);
                        if (OLGO_device3[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device3[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device3[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device3[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device3[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device4 follows in the same order and layout.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device4[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device4[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device4[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device4[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device4[j, i].DAT[index].X);
                                bsave.Write(OLGO_device4[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device4[j, i].Loction.X);
                        bsave.Write(OLGO_device4[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device4[j, i].Name != null)
                        {
                            Name = OLGO_device4[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device4[j, i].Wiring);
                        if (OLGO_device4[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device4[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device4[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device4[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device4[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device5 follows, written the same way.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device5[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device5[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device5[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device5[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device5[j, i].DAT[index].X);
                                bsave.Write(OLGO_device5[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device5[j, i].Loction.X);
                        bsave.Write(OLGO_device5[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device5[j, i].Name != null)
                        {
                            Name = OLGO_device5[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device5[j, i].Wiring);
                        if (OLGO_device5[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device5[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device5[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device5[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device5[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device6 follows, written the same way.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device6[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device6[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device6[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device6[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device6[j, i].DAT[index].X);
                                bsave.Write(OLGO_device6[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device6[j, i].Loction.X);
                        bsave.Write(OLGO_device6[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device6[j, i].Name != null)
                        {
                            Name = OLGO_device6[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device6[j, i].Wiring);
                        if (OLGO_device6[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device6[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device6[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device6[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device6[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device7 follows, written the same way.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device7[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device7[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device7[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device7[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device7[j, i].DAT[index].X);
                                bsave.Write(OLGO_device7[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device7[j, i].Loction.X);
                        bsave.Write(OLGO_device7[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device7[j, i].Name != null)
                        {
                            Name = OLGO_device7[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device7[j, i].Wiring);
                        if (OLGO_device7[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device7[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device7[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device7[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device7[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device8 follows, written the same way.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device8[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device8[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device8[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device8[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device8[j, i].DAT[index].X);
                                bsave.Write(OLGO_device8[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device8[j, i].Loction.X);
                        bsave.Write(OLGO_device8[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device8[j, i].Name != null)
                        {
                            Name = OLGO_device8[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device8[j, i].Wiring);
                        if (OLGO_device8[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device8[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device8[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device8[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device8[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            // OLGO_device9 is the last grid; together the ten grids hold 84480 slots, each at
            // least one int.
            for (i = 0; i < 1056; i++)
            {
                for (j = 0; j < 8; j++)
                {
                    if (OLGO_device9[j, i].DAT != null)
                    {
                        bsave.Write(1);
                        if (OLGO_device9[j, i].DAT != null)
                        {
                            bsave.Write(OLGO_device9[j, i].DAT.Length);
                            for (int index = 0; index < OLGO_device9[j, i].DAT.Length; index++)
                            {
                                bsave.Write(OLGO_device9[j, i].DAT[index].X);
                                bsave.Write(OLGO_device9[j, i].DAT[index].Y);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        bsave.Write(OLGO_device9[j, i].Loction.X);
                        bsave.Write(OLGO_device9[j, i].Loction.Y);



                        char[] Name = new char[100];
                        if (OLGO_device9[j, i].Name != null)
                        {
                            Name = OLGO_device9[j, i].Name.ToCharArray();
                            bsave.Write(Name.Length);
                            bsave.Write(Name);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device9[j, i].Wiring);
                        if (OLGO_device9[j, i].RGB_Sequence != null)
                        {
                            bsave.Write(OLGO_device9[j, i].RGB_Sequence.Length);
                            for (int index = 0; index < OLGO_device9[j, i].RGB_Sequence.Length; index++)
                            {
                                bsave.Write(OLGO_device9[j, i].RGB_Sequence[index]);
                            }
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        bsave.Write(OLGO_device9[j, i].Lock);
                    }
                    else
                    {
                        bsave.Write(0);
                    }
                }
            }
            ///////////////////////////////////////////////////////////////////
            for (i = 0; i < 10; i++)
            {
                // These ten Block_Loction_all rectangles are form fields, separate from
                // Prj.Block_Loction_all in the header. Each is written together with its matching
                // Offset_OLGO_device entry, six values per index, rather than as two separate
                // runs.
                bsave.Write(Block_Loction_all[i].X);
                bsave.Write(Block_Loction_all[i].Y);
                bsave.Write(Block_Loction_all[i].Width);
                bsave.Write(Block_Loction_all[i].Height);
                bsave.Write(Offset_OLGO_device[i].X);
                bsave.Write(Offset_OLGO_device[i].Y);
            }
            for (i = 0; i < 10; i++)
            {
                for (int index = 0; index < 8; index++)
                {
                    // max_device is written row by row: all eight values of row 0, then row 1, up
                    // to row 9, 80 values in all.
                    bsave.Write(max_device[i, index]);
                }
            }
            // Prog_Active and Prog_FramMax are interleaved per program index for Fixa indexes, so
            // both arrays need at least Fixa elements.
            for (i = 0; i < Fixa; i++)
            {
                bsave.Write(Prj.Prog_Active[i]);
                bsave.Write(Prj.Prog_FramMax[i]);
            }
            char[] Ar = new char[100];
            byte[] bytes = new byte[100];
            for (i = 0; i < Fixa; i++)
            {
                for (int index = 0; index < Fixa; index++)
                {
                    // Only entries with a non-null Name are written, and the section has no
                    // leading count or end marker; the occupied entries run to the end of the
                    // file, so a reader keeps reading records until the stream is exhausted.
                    if (MOV[i, index].Name != null)
                    {
                        // Each record starts with its own row and column so it can be put back in
                        // place; if only MOV[2,5] is named, for example, this whole section is a
                        // single record that begins with 2 and then 5.
                        bsave.Write(i);
                        bsave.Write(index);
                        bsave.Write(MOV[i, index].CadrDisp.X);
                        bsave.Write(MOV[i, index].CadrDisp.Y);
                        bsave.Write(MOV[i, index].CadrDisp.Width);
                        bsave.Write(MOV[i, index].CadrDisp.Height);
                        bsave.Write(MOV[i, index].CadrSource.X);
                        bsave.Write(MOV[i, index].CadrSource.Y);
                        bsave.Write(MOV[i, index].CadrSource.Width);
                        bsave.Write(MOV[i, index].CadrSource.Height);
                        bsave.Write(MOV[i, index].lenth);
                        bsave.Write(MOV[i, index].lenth_real);
                        bsave.Write(MOV[i, index].Offset_text.X);
                        bsave.Write(MOV[i, index].Offset_text.Y);
                        bsave.Write(MOV[i, index].stop);
                        bsave.Write(MOV[i, index].strat);
                        bsave.Write(MOV[i, index].B_Gam_A);
                        bsave.Write(MOV[i, index].B_Gam_B);
                        bsave.Write(MOV[i, index].B_Gam_C);
                        bsave.Write(MOV[i, index].B_Gam_D);
                        bsave.Write(MOV[i, index].B_Repeat_B);
                        bsave.Write(MOV[i, index].B_CadrSelect);
                        bsave.Write(MOV[i, index].B_SelectedIndex);
                        bsave.Write(MOV[i, index].SlowSpeed);
                        // A null T_Text is written as a 0 count, in the same style as the other
                        // optional strings.
                        if (MOV[i, index].T_Text != null)
                        {
                            Ar = MOV[i, index].T_Text.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                        }
                        else
                        {
                            bsave.Write(0);
                        }

                        // Mode and Name have no null branch: Name is already known to be non-null,
                        // but Mode must also be set for every occupied entry, or ToCharArray
                        // throws and the save stops before anything reaches disk.
                        Ar = MOV[i, index].Mode.ToCharArray();
                        bsave.Write(Ar.Length);
                        bsave.Write(Ar);
                        Ar = MOV[i, index].Name.ToCharArray();
                        bsave.Write(Ar.Length);
                        bsave.Write(Ar);
                        bsave.Write(MOV[i, index].Remoot);
                        bsave.Write(MOV[i, index].strat_offset);
                        // Each record ends its fixed part with 126 zero ints, 504 bytes, which a
                        // reader must skip to reach the embedded file length.
                        for (int j1 = 0; j1 < 126; j1++)
                        {
                            bsave.Write(0);//reserve
                        }
                        // The file at the entry's own dir path is read in full and embedded as a
                        // byte count followed by the raw bytes, but the path itself is not stored,
                        // so loading depends only on the embedded copy. That file must exist and
                        // be readable at save time, or ReadAllBytes throws.
                        bytes = File.ReadAllBytes(MOV[i, index].dir);
                        bsave.Write(bytes.Length);
                        bsave.Write(bytes);
                        // Each of the six optional paths is written as its char count and
                        // characters followed by the byte count and contents of the file it names,
                        // or as a single 0 when the path is null. A reader that sees 0 must not
                        // expect a byte block after it.
                        if (MOV[i, index].DIR_Mix != null)
                        {
                            Ar = MOV[i, index].DIR_Mix.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_Mix);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        // DIR_text uses the same path and embedded-file form as DIR_Mix.
                        if (MOV[i, index].DIR_text != null)
                        {
                            Ar = MOV[i, index].DIR_text.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_text);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        // DIR_MakeFilm is embedded the same way when set.
                        if (MOV[i, index].DIR_MakeFilm != null)
                        {
                            Ar = MOV[i, index].DIR_MakeFilm.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_MakeFilm);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        // DIR_reserv1, DIR_reserv2 and DIR_reserv3 close each record in this
                        // order, with the same null and embedded-file handling as the paths above
                        // them.
                        if (MOV[i, index].DIR_reserv1 != null)
                        {
                            Ar = MOV[i, index].DIR_reserv1.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_reserv1);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        if (MOV[i, index].DIR_reserv2 != null)
                        {
                            Ar = MOV[i, index].DIR_reserv2.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_reserv2);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                        if (MOV[i, index].DIR_reserv3 != null)
                        {
                            Ar = MOV[i, index].DIR_reserv3.ToCharArray();
                            bsave.Write(Ar.Length);
                            bsave.Write(Ar);
                            bytes = File.ReadAllBytes(MOV[i, index].DIR_reserv3);
                            bsave.Write(bytes.Length);
                            bsave.Write(bytes);
                        }
                        else
                        {
                            bsave.Write(0);
                        }
                    }
                }
            }
            // ToArray copies out every byte written so far, and WriteAllBytes creates the file at
            // dir or overwrites an existing one with exactly that content. The writer, and the
            // MemoryStream it owns, is closed only after the data is on disk.
            File.WriteAllBytes(dir, ((MemoryStream)bsave.BaseStream).ToArray());
            bsave.Close();
        }
    }

}
