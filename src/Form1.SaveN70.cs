/*
 * Serializes the open project into one binary file: first the settings held in Prj, then the
 * form's twelve device tables, block rectangles and per-device limits, and last every named movie
 * slot in MOV together with the bytes of each file it points to. Project_Save_N70 writes
 * everything through a single BinaryWriter in a fixed order with no field names or section
 * markers, so a loader has to read each value back in exactly this order and at exactly these
 * widths. The mouse handler in the Tools region turns a click on pictureBox1 into a code on the
 * shared Mouse state, telling which edge of Prj.CadrDisp was grabbed or whether the click fell
 * inside it, and stops timer1 playback first.
 */
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Xml.Linq;
using EvreTor.Properties;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.Drawing;
using System.Net.NetworkInformation;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the whole project to the path in dir. The layout is purely positional: scalar
        /// settings, an optional bitmap, Wi-Fi and calendar data, reserved padding, twelve device
        /// tables of 8 × 1056 slots each, block and limit tables, then a sparse list of movie
        /// records. Each variable-length item is preceded by its count, and each optional item by
        /// an int flag of 1 or 0. Any exception, for example from reading an embedded file that is
        /// missing, leaves the method before anything is written to disk.
        /// </summary>
        public void Project_Save_N70(string dir)
        {
            // The file is built in memory and replaces any existing file at dir only once it is
            // complete, so a failure part way leaves the old contents as they were.
            BinaryWriter b = new BinaryWriter(new MemoryStream());

            // Every literal, count and flag in this method is an int, so each takes four
            // little-endian bytes. That applies to the leading 170, the 111 written later, and all
            // the 1/0 presence markers.
            b.Write(170);

            // From here the Prj members go out in a fixed sequence. Each takes the width of its
            // own type, so reordering, inserting or retyping any of them shifts every later value
            // for the loader.
            b.Write(Prj.FramMax);
            b.Write(Prj.Width);
            b.Write(Prj.Height);

            b.Write(Prj.MoveIndex);
            b.Write(Prj.Speed);
            b.Write(Prj.IC);
            b.Write(Prj.All_RGB_Arrange);
            b.Write(Prj.MainBord);
            b.Write(Prj.Protocol);
            b.Write(Prj.Zoom);
            b.Write(Prj.zreserv);
            b.Write(Prj.Zoom_OLGO);
            b.Write(Prj.Time);
            b.Write(Prj.Screen_Show);
            // Only the Y component of Prj.reserv is stored; its X is not written at all.
            b.Write(Prj.reserv.Y);

            b.Write(Prj.R_max);
            b.Write(Prj.G_max);
            b.Write(Prj.B_max);
            b.Write(Prj.RG_max);
            b.Write(Prj.RB_max);
            b.Write(Prj.GB_max);
            b.Write(Prj.RGB_max);
            b.Write(Prj.RGB2_max);
            b.Write(Prj.Block_Select);
            b.Write(Prj.Block_Index_Rute);
            b.Write(Prj.Block_Color);
            b.Write(Prj.Block_HV);
            b.Write(Prj.Block_Line_NUM);


            // This is the single rectangle held on Prj, written as X, Y, Width, Height. It is
            // separate from the form's twelve-entry Block_Loction_all array, which is saved much
            // later.
            b.Write(Prj.Block_Loction_all.X);
            b.Write(Prj.Block_Loction_all.Y);
            b.Write(Prj.Block_Loction_all.Width);
            b.Write(Prj.Block_Loction_all.Height);

            // Exactly 128 Frame_Select entries are written whatever the project size, so the array
            // must hold at least 128 elements or the save throws here.
            for (int j = 0; j < 128; j++)
            {
                b.Write(Prj.Frame_Select[j]);
            }

            // A null bitmap costs one int (0). A present one writes 1, then its width and height,
            // then its pixels.
            if (Prj.Block_bm_all != null)
            {
                b.Write(1);
                b.Write(Prj.Block_bm_all.Width);
                b.Write(Prj.Block_bm_all.Height);
                Color color;


                // Pixels go out column by column: i runs across the width in the outer loop and j
                // down the height inside it. A loader must rebuild them in that same column-major
                // order.
                for (int i = 0; i < Prj.Block_bm_all.Width; i++)
                {
                    for (int j = 0; j < Prj.Block_bm_all.Height; j++)
                    {
                        color = Prj.Block_bm_all.GetPixel(i, j);
                        // Each channel is widened to an int, so one pixel takes 12 bytes and alpha
                        // is dropped. A 2 × 3 bitmap therefore adds 6 × 12 = 72 bytes after its
                        // flag, width and height.
                        b.Write((int)color.R);
                        b.Write((int)color.G);
                        b.Write((int)color.B);
                    }
                }
            }
            else
            {
                // This 0 is the whole bitmap section when there is no bitmap; no width, height or
                // pixels follow.
                b.Write(0);
            }

            // The three colour maxima come right after the bitmap section, whichever branch wrote
            // it.
            b.Write(Prj.Read_Color_MAX);
            b.Write(Prj.Green_Color_MAX);
            b.Write(Prj.Blue_Color_MAX);
            // Ten Wi-Fi names are written, then ten passwords, both in index order. Both arrays
            // need at least ten entries.
            for (int i = 0; i < 10; i++)
            {
                b.Write(Prj.WIFI_Name[i]);
            }
            for (int i = 0; i < 10; i++)
            {
                b.Write(Prj.WIFI_Password[i]);
            }
            // Wireless, Noise and QPro_Master_Slave close the network group, just before the
            // calendar switch.
            b.Write(Prj.Wireless);

            b.Write(Prj.Noise);
            b.Write(Prj.QPro_Master_Slave);

            // The Calendar value itself is always written. The calendar block that follows exists
            // only when it equals 1, so a loader has to test the same value before reading
            // further.
            b.Write(Prj.Calendar);
            if (Prj.Calendar == 1)
            {
                // Calendar_data and Data_year are members of the form itself rather than Prj. They
                // are saved only inside this branch.
                b.Write(Calendar_data);
                b.Write(Data_year);
                char[] CH = new char[100];
                // There are always 64 calendar text slots. A null slot writes a length of 0; an
                // empty string also writes 0, so the two read back the same way.
                for (int i = 0; i < 64; i++)
                {
                    if (Calendar_text_[i] != null)
                    {
                        CH = Calendar_text_[i].ToCharArray();
                        b.Write(CH.Length);
                        // The length prefix counts chars, but BinaryWriter encodes the chars
                        // themselves as UTF-8 by default. For example, the single char "é" writes
                        // a length of 1 followed by two bytes, so a loader must read by char
                        // count, not byte count.
                        b.Write(CH);
                    }
                    else
                        b.Write(0);
                }
            }

            // text_RGB_seq_sun_light comes from the form, not from Prj. It sits between the
            // calendar block and the language setting.
            b.Write(text_RGB_seq_sun_light);
            b.Write(Prj.Language);
            // The int 111 is written unconditionally at this point, between Language and the
            // Pass_QPro values.
            b.Write(111);
            for (int i = 0; i < 30; i++)
            {
                b.Write(Prj.Pass_QPro[i]);
            }

            // Entries 30 to 53 of Pass_QPro follow, so this stretch holds 30 + 24 = 54 values.
            for (int i = 0; i < 24; i++)
            {
                b.Write(Prj.Pass_QPro[30 + i]);
            }
            // The white-channel maximum and the RGBW settings are the last named settings before
            // the reserved block.
            b.Write(Prj.White_Color_MAX);
            b.Write(Prj.RGBW_Mode);
            b.Write(Prj.RGBW_Code);
            // 197 zero ints, that is 788 bytes, are written as reserved space. A loader must skip
            // exactly this many.
            int reserv32 = 0;
            for (int i = 0; i < 197; i++)
            {
                b.Write(reserv32);
            }


            // The first of twelve device tables, OLGO_device0 to OLGO_device11, saved in that
            // order with an identical slot layout. Each table holds 8 × 1056 = 8448 slots, visited
            // with j (0 to 1055) in the outer loop and i (0 to 7) inside. So slot [i, j] lands at
            // position j × 8 + i; slot [3, 2] is the 19th record, counting from 0. Even an
            // entirely empty table costs 8448 × 4 = 33792 bytes of zero flags.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    // A slot counts as present only when its DAT is non-null. An absent slot
                    // writes a single 0, and its Name, Loction, Wiring, RGB_Sequence and Lock are
                    // not saved.
                    if (OLGO_device0[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device0[i, j].DAT != null)
                        {
                            // The point count comes first, then each point's X and Y in order. A
                            // non-null but empty DAT writes flag 1 followed by a count of 0.
                            b.Write(OLGO_device0[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device0[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device0[i, j].DAT[k].X);
                                b.Write(OLGO_device0[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        // Loction X and Y always follow the point list, even when that list is
                        // empty.
                        b.Write(OLGO_device0[i, j].Loction.X);
                        b.Write(OLGO_device0[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        // Name uses the same char-count prefix as the calendar texts, with 0
                        // written for null.
                        if (OLGO_device0[i, j].Name != null)
                        {
                            CHS = OLGO_device0[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        // Wiring is written unconditionally. RGB_Sequence follows with its own
                        // length prefix, or 0 when it is null.
                        b.Write(OLGO_device0[i, j].Wiring);
                        if (OLGO_device0[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device0[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device0[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device0[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        // Lock closes each present slot, so the next flag begins immediately after
                        // it.
                        b.Write(OLGO_device0[i, j].Lock);

                    }
                    else b.Write(0);
                }

            }

            // Table 1 repeats the table 0 slot layout exactly, starting immediately after the last
            // slot of table 0.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device1[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device1[i, j].DAT != null)
                        {
                            b.Write(OLGO_device1[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device1[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device1[i, j].DAT[k].X);
                                b.Write(OLGO_device1[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device1[i, j].Loction.X);
                        b.Write(OLGO_device1[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device1[i, j].Name != null)
                        {
                            CHS = OLGO_device1[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device1[i, j].Wiring);
                        if (OLGO_device1[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device1[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device1[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device1[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device1[i, j].Lock);

                    }
                    else b.Write(0);
                }

            }

            // Table 2 uses the same record layout, again in j-outer, i-inner order.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device2[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device2[i, j].DAT != null)
                        {
                            b.Write(OLGO_device2[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device2[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device2[i, j].DAT[k].X);
                                b.Write(OLGO_device2[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device2[i, j].Loction.X);
                        b.Write(OLGO_device2[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device2[i, j].Name != null)
                        {
                            CHS = OLGO_device2[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device2[i, j].Wiring);
                        if (OLGO_device2[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device2[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device2[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device2[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device2[i, j].Lock);

                    }
                    else b.Write(0);
                }

            }

            // Table 3 follows the same layout. Its position in the file depends on every
            // variable-length DAT, Name and RGB_Sequence in tables 0 to 2.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device3[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device3[i, j].DAT != null)
                        {
                            b.Write(OLGO_device3[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device3[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device3[i, j].DAT[k].X);
                                b.Write(OLGO_device3[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device3[i, j].Loction.X);
                        b.Write(OLGO_device3[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device3[i, j].Name != null)
                        {
                            CHS = OLGO_device3[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device3[i, j].Wiring);
                        if (OLGO_device3[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device3[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device3[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device3[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device3[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 4 follows with the same per-slot layout: flag, points, location, name, wiring,
            // sequence, lock.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device4[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device4[i, j].DAT != null)
                        {
                            b.Write(OLGO_device4[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device4[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device4[i, j].DAT[k].X);
                                b.Write(OLGO_device4[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device4[i, j].Loction.X);
                        b.Write(OLGO_device4[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device4[i, j].Name != null)
                        {
                            CHS = OLGO_device4[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device4[i, j].Wiring);
                        if (OLGO_device4[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device4[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device4[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device4[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device4[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 5 uses the same layout, starting where table 4 ends.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device5[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device5[i, j].DAT != null)
                        {
                            b.Write(OLGO_device5[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device5[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device5[i, j].DAT[k].X);
                                b.Write(OLGO_device5[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device5[i, j].Loction.X);
                        b.Write(OLGO_device5[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device5[i, j].Name != null)
                        {
                            CHS = OLGO_device5[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device5[i, j].Wiring);
                        if (OLGO_device5[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device5[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device5[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device5[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device5[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 6 uses the same layout; a slot with null DAT again collapses to a single 0.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device6[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device6[i, j].DAT != null)
                        {
                            b.Write(OLGO_device6[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device6[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device6[i, j].DAT[k].X);
                                b.Write(OLGO_device6[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device6[i, j].Loction.X);
                        b.Write(OLGO_device6[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device6[i, j].Name != null)
                        {
                            CHS = OLGO_device6[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device6[i, j].Wiring);
                        if (OLGO_device6[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device6[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device6[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device6[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device6[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 7 follows in the same order and format.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device7[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device7[i, j].DAT != null)
                        {
                            b.Write(OLGO_device7[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device7[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device7[i, j].DAT[k].X);
                                b.Write(OLGO_device7[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device7[i, j].Loction.X);
                        b.Write(OLGO_device7[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device7[i, j].Name != null)
                        {
                            CHS = OLGO_device7[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device7[i, j].Wiring);
                        if (OLGO_device7[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device7[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device7[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device7[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device7[i, j].Lock);

                    }
                    else b.Write(0);
                }

            }

            // Table 8 uses the same record layout.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device8[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device8[i, j].DAT != null)
                        {
                            b.Write(OLGO_device8[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device8[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device8[i, j].DAT[k].X);
                                b.Write(OLGO_device8[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device8[i, j].Loction.X);
                        b.Write(OLGO_device8[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device8[i, j].Name != null)
                        {
                            CHS = OLGO_device8[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device8[i, j].Wiring);
                        if (OLGO_device8[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device8[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device8[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device8[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device8[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 9 uses the same record layout.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device9[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device9[i, j].DAT != null)
                        {
                            b.Write(OLGO_device9[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device9[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device9[i, j].DAT[k].X);
                                b.Write(OLGO_device9[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device9[i, j].Loction.X);
                        b.Write(OLGO_device9[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device9[i, j].Name != null)
                        {
                            CHS = OLGO_device9[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device9[i, j].Wiring);
                        if (OLGO_device9[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device9[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device9[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device9[i, j].RGB_Sequence[k]);
                            }

                        }
                        else b.Write(0);

                        b.Write(OLGO_device9[i, j].Lock);
                    }
                    else b.Write(0);
                }

            }

            // Table 10 uses the same record layout.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device10[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device10[i, j].DAT != null)
                        {
                            b.Write(OLGO_device10[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device10[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device10[i, j].DAT[k].X);
                                b.Write(OLGO_device10[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device10[i, j].Loction.X);
                        b.Write(OLGO_device10[i, j].Loction.Y);
                        char[] CHS = new char[100];
                        if (OLGO_device10[i, j].Name != null)
                        {
                            CHS = OLGO_device10[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device10[i, j].Wiring);
                        if (OLGO_device10[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device10[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device10[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device10[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device10[i, j].Lock);

                    }
                    else b.Write(0);
                }

            }

            // Table 11 is the last device table. Its final slot [7, 1055] is followed directly by
            // the block table.
            for (int j = 0; j < 1056; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (OLGO_device11[i, j].DAT != null)
                    {
                        b.Write(1);
                        if (OLGO_device11[i, j].DAT != null)
                        {
                            b.Write(OLGO_device11[i, j].DAT.Length);
                            for (int k = 0; k < OLGO_device11[i, j].DAT.Length; k++)
                            {
                                b.Write(OLGO_device11[i, j].DAT[k].X);
                                b.Write(OLGO_device11[i, j].DAT[k].Y);
                            }
                        }
                        else b.Write(0);
                        b.Write(OLGO_device11[i, j].Loction.X);
                        b.Write(OLGO_device11[i, j].Loction.Y);
                        char[] CHS = new char[100];

                        if (OLGO_device11[i, j].Name != null)
                        {
                            CHS = OLGO_device11[i, j].Name.ToCharArray();
                            b.Write(CHS.Length);
                            b.Write(CHS);
                        }
                        else b.Write(0);

                        b.Write(OLGO_device11[i, j].Wiring);
                        if (OLGO_device11[i, j].RGB_Sequence != null)
                        {
                            b.Write(OLGO_device11[i, j].RGB_Sequence.Length);
                            for (int k = 0; k < OLGO_device11[i, j].RGB_Sequence.Length; k++)
                            {
                                b.Write(OLGO_device11[i, j].RGB_Sequence[k]);
                            }
                        }
                        else b.Write(0);

                        b.Write(OLGO_device11[i, j].Lock);
                    }
                    else b.Write(0);
                }
            }



            // Twelve block entries, one per device table. Each writes the form's Block_Loction_all
            // rectangle as X, Y, Width, Height, followed by that table's Offset_OLGO_device X and
            // Y.
            for (int i = 0; i < 12; i++)
            {
                b.Write(Block_Loction_all[i].X);
                b.Write(Block_Loction_all[i].Y);
                b.Write(Block_Loction_all[i].Width);
                b.Write(Block_Loction_all[i].Height);
                b.Write(Offset_OLGO_device[i].X);
                b.Write(Offset_OLGO_device[i].Y);
            }

            // max_device is written as 12 rows of 8, with the row index i outer. That gives 96
            // values in row-major order.
            for (int i = 0; i < 12; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    b.Write(max_device[i, j]);
                }
            }

            // For each of the first Fixa programs, Prog_Active and Prog_FramMax are interleaved,
            // one pair per index, rather than written as two separate runs.
            for (int i = 0; i < Fixa; i++)
            {
                b.Write(Prj.Prog_Active[i]);
                b.Write(Prj.Prog_FramMax[i]);
            }
            char[] Ch = new char[100];
            byte[] Bo = new byte[100];
            // MOV is scanned as Fixa × Fixa, but only slots with a non-null Name produce a record.
            // No count precedes the records and nothing follows them, so the record list runs to
            // the end of the file.
            for (int i = 0; i < Fixa; i++)
                for (int j = 0; j < Fixa; j++)
                {
                    {
                        if (MOV[i, j].Name != null)
                        {
                            // Each record opens with its own i and j so a loader can put it back
                            // in the right cell of the sparse grid.
                            b.Write(i);
                            b.Write(j);
                            // Both rectangles are written as X, Y, Width, Height: CadrDisp first,
                            // then CadrSource.
                            b.Write(MOV[i, j].CadrDisp.X);
                            b.Write(MOV[i, j].CadrDisp.Y);
                            b.Write(MOV[i, j].CadrDisp.Width);
                            b.Write(MOV[i, j].CadrDisp.Height);
                            b.Write(MOV[i, j].CadrSource.X);
                            b.Write(MOV[i, j].CadrSource.Y);
                            b.Write(MOV[i, j].CadrSource.Width);
                            b.Write(MOV[i, j].CadrSource.Height);
                            // The fields from lenth through SlowSpeed go out in this fixed order,
                            // each at the width of its own type.
                            b.Write(MOV[i, j].lenth);
                            b.Write(MOV[i, j].lenth_real);
                            b.Write(MOV[i, j].Offset_text.X);
                            b.Write(MOV[i, j].Offset_text.Y);
                            b.Write(MOV[i, j].stop);
                            b.Write(MOV[i, j].strat);
                            b.Write(MOV[i, j].B_Gam_A);
                            b.Write(MOV[i, j].B_Gam_B);
                            b.Write(MOV[i, j].B_Gam_C);
                            b.Write(MOV[i, j].B_Gam_D);
                            b.Write(MOV[i, j].B_Repeat_B);
                            b.Write(MOV[i, j].B_CadrSelect);
                            b.Write(MOV[i, j].B_SelectedIndex);
                            b.Write(MOV[i, j].SlowSpeed);
                            // T_Text is optional: a char count plus the chars, or just 0 when it
                            // is null.
                            if (MOV[i, j].T_Text != null)
                            {
                                Ch = MOV[i, j].T_Text.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                            }
                            else
                            {
                                b.Write(0);
                            }
                            // Mode has no null branch, so it must be non-null for every named
                            // slot; a null Mode throws here and no file is written.
                            Ch = MOV[i, j].Mode.ToCharArray();
                            b.Write(Ch.Length);
                            b.Write(Ch);
                            // Name is known to be non-null because it passed the check that opened
                            // this record.
                            Ch = MOV[i, j].Name.ToCharArray();
                            b.Write(Ch.Length);
                            b.Write(Ch);
                            b.Write(MOV[i, j].Remoot);
                            // After strat_offset come 126 zero ints, 504 bytes of reserved space,
                            // before the embedded files.
                            b.Write(MOV[i, j].strat_offset);
                            //reserv
                            for (int hh = 0; hh < 126; hh++)
                            {
                                b.Write(0);
                            }

                            // The main file named by MOV[i, j].dir is copied in whole as a byte
                            // count plus its bytes. Its path is not stored, unlike the optional
                            // files below. A missing or unreadable file throws and stops the save.
                            Bo = File.ReadAllBytes(MOV[i, j].dir);
                            b.Write(Bo.Length);
                            b.Write(Bo);


                            // DIR_Mix file
                            if (MOV[i, j].DIR_Mix != null)
                            {
                                // Each optional attachment writes its path as a char count plus
                                // chars, then the file's byte count and bytes. A null path writes
                                // only a 0, with neither bytes nor a second count.
                                Ch = MOV[i, j].DIR_Mix.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                // A non-null path whose file cannot be read throws here and
                                // abandons the whole save.
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_Mix);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);

                            // DIR_Text  file
                            if (MOV[i, j].DIR_text != null)
                            {
                                // Same pattern for the text attachment: path, then the file's
                                // bytes.
                                Ch = MOV[i, j].DIR_text.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_text);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);

                            // DIR_MakeFilm  file
                            if (MOV[i, j].DIR_MakeFilm != null)
                            {
                                // Same pattern for the MakeFilm attachment.
                                Ch = MOV[i, j].DIR_MakeFilm.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_MakeFilm);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);

                            // S QPN Reserv 1  file
                            if (MOV[i, j].DIR_reserv1 != null)
                            {
                                // The three reserve attachments close each record in the order 1,
                                // 2, 3, each with the same path-then-bytes pattern or a single 0.
                                Ch = MOV[i, j].DIR_reserv1.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_reserv1);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);
                            // S QPN Reserv 2  file
                            if (MOV[i, j].DIR_reserv2 != null)
                            {
                                // Second reserve attachment, same format.
                                Ch = MOV[i, j].DIR_reserv2.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_reserv2);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);
                            // S QPN Reserv 3  file
                            if (MOV[i, j].DIR_reserv3 != null)
                            {
                                // Third reserve attachment; the next record's i, j or the end of
                                // the file follows it.
                                Ch = MOV[i, j].DIR_reserv3.ToCharArray();
                                b.Write(Ch.Length);
                                b.Write(Ch);
                                Bo = File.ReadAllBytes(MOV[i, j].DIR_reserv3);
                                b.Write(Bo.Length);
                                b.Write(Bo);
                            }
                            else b.Write(0);

                        }
                    }
                }

            // The whole buffer is copied out in one call. The writer is closed afterwards, which
            // also releases the MemoryStream behind it.
            File.WriteAllBytes(dir, ((MemoryStream)b.BaseStream).ToArray());
            b.Close();
        }
        //============================================================================

        #region Tools

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any exception inside is caught and ignored, so a failure part way can leave Mouse
            // partly updated with no message shown.
            try
            {
                {
                    // Zoom is stored one below the real scale factor, so screen pixels are divided
                    // by Zoom + 1 using integer division. With Zoom 2, a click at (31, 47) maps to
                    // frame point (10, 15).
                    int zoom = Prj.Zoom + 1;
                    int x = (e.X) / zoom;
                    int y = (e.Y) / zoom;
                    // Pressing the mouse stops playback and puts the play icon back on
                    // toolStripButton17, so the frame is not redrawn by the timer during the drag.
                    timer1.Stop();
                    toolStripButton17.Image = EvreTor.Properties.Resources.Play_icon;
                    // Mouse.start marks a drag in progress. CadrDisp is saved as the rectangle the
                    // drag starts from, and loc as the logical press point.
                    Mouse.start = true;
                    Mouse.CadrDisp = Prj.CadrDisp;
                    Mouse.loc = new Point(x, y);
                    // The edge tests use a strict ±5 band and run in the order X, Y, W, H, so a
                    // later match overwrites an earlier one. With CadrDisp (10, 10, 100, 50), a
                    // press at (12, 58) first sets "X" and then "H", ending as "H". A press that
                    // matches nothing leaves Mouse.Code at its previous value.
                    if (x < Prj.CadrDisp.X + 5 & x > Prj.CadrDisp.X - 5) Mouse.Code = "X";
                    if (y < Prj.CadrDisp.Y + 5 & y > Prj.CadrDisp.Y - 5) Mouse.Code = "Y";
                    // W and H test the right and bottom edges, at X + Width and Y + Height, with
                    // the same ±5 band.
                    if (x < Prj.CadrDisp.X + Prj.CadrDisp.Width + 5 & x > Prj.CadrDisp.X + Prj.CadrDisp.Width - 5) Mouse.Code = "W";
                    if (y < Prj.CadrDisp.Y + Prj.CadrDisp.Height + 5 & y > Prj.CadrDisp.Y + Prj.CadrDisp.Height - 5) Mouse.Code = "H";
                    // "C" needs the point to lie more than 5 units inside every edge, so it never
                    // overlaps an edge match. It can only occur when both Width and Height exceed
                    // 10.
                    if (x > Prj.CadrDisp.X + 5 & x < Prj.CadrDisp.X + Prj.CadrDisp.Width - 5 & y > Prj.CadrDisp.Y + 5 & y < Prj.CadrDisp.Y + Prj.CadrDisp.Height - 5) Mouse.Code = "C";
                }
            }
            catch
            {
            }
        }

    }

        #endregion
    }
