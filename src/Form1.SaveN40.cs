using System.Globalization;
using System.Threading;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using Microsoft.Win32;
using System.IO.Compression;
using System.Net.Sockets;
using System.Security.Permissions;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        //параметры перемещаемых блоков
        public void Project_Save_N40(string dir)
        {

            // Writes the whole project to dir as one BinaryWriter stream, little-endian, with no
            // section markers or overall length. Every field is positional, so the loader must
            // read the same fields in the same order and with the same types. Counts that are
            // fixed here (128, 10, 8 x 1056, Fixa) are not stored in the file, so the loader has
            // to use the same values.
            int i, j, k, m, n;
            // The project is built in memory and replaces any existing file at dir only once it is
            // complete, so a failure part way leaves the old project as it was.
            BinaryWriter DAT = new BinaryWriter(new MemoryStream());
            // The constant 140 is always the first 4-byte int in the file. A reader has to consume
            // it before anything else.
            DAT.Write(140);
            // These 15 values are 4-byte ints. With the leading 140, they fill bytes 0 to 63.
            DAT.Write(Prj.FramMax);
            DAT.Write(Prj.Width);
            DAT.Write(Prj.Height);
            DAT.Write(Prj.MoveIndex);
            DAT.Write(Prj.Speed);
            DAT.Write(Prj.IC);      //Индикаторы
            DAT.Write(Prj.All_RGB_Arrange);
            DAT.Write(Prj.MainBord);
            DAT.Write(Prj.Protocol);
            DAT.Write(Prj.Zoom);
            DAT.Write(Prj.zreserv);
            DAT.Write(Prj.Zoom_OLGO);
            DAT.Write(Prj.Time);
            DAT.Write(Prj.Screen_Show);
            DAT.Write(Prj.reserv.Y);
            // Each value's size depends on the field's declared type. Changing any of these types
            // shifts every later offset in the file.
            DAT.Write(Prj.R_max);
            DAT.Write(Prj.G_max);
            DAT.Write(Prj.B_max);
            DAT.Write(Prj.RG_max);
            DAT.Write(Prj.RB_max);
            DAT.Write(Prj.GB_max);
            DAT.Write(Prj.RGB_max);
            DAT.Write(Prj.RGB2_max);
            DAT.Write(Prj.Block_Select);
            DAT.Write(Prj.Block_Index_Rute);
            DAT.Write(Prj.Block_Color);
            DAT.Write(Prj.Block_HV);
            DAT.Write(Prj.Block_Line_NUM);
            DAT.Write(Prj.Block_Loction_all.X);
            DAT.Write(Prj.Block_Loction_all.Y);
            DAT.Write(Prj.Block_Loction_all.Width);
            DAT.Write(Prj.Block_Loction_all.Height);
            // The count of 128 entries is not written. Frame_Select must hold at least 128
            // elements, and the reader assumes exactly 128.
            for (i = 0; i < 128; i++)
            {
                DAT.Write(Prj.Frame_Select[i]);
            }


            Color cl;
            // A flag of 1 means the bitmap follows and 0 means it is absent. With 0, no width,
            // height or pixels are written.
            if (Prj.Block_bm_all != null)
            {
                DAT.Write(1);   // записали что блок есть
                DAT.Write(Prj.Block_bm_all.Width);
                DAT.Write(Prj.Block_bm_all.Height);
                // Pixels are stored column by column, because x is the outer loop. Each channel is
                // a 4-byte int and alpha is dropped. For example, a 10 x 5 bitmap takes 12 bytes
                // for the flag, width and height plus 10 * 5 * 3 * 4 = 600 bytes of pixels.
                for (i = 0; i < Prj.Block_bm_all.Width; i++)
                {
                    for (j = 0; j < Prj.Block_bm_all.Height; j++)
                    {
                        cl = Prj.Block_bm_all.GetPixel(i, j);
                        DAT.Write((int)cl.R);
                        DAT.Write((int)cl.G);
                        DAT.Write((int)cl.B);
                    }
                }
            }
            else
            {
                DAT.Write(0);   // записали что блока нет
            }





            // These are also written with their declared types, so the same rule about sizes
            // applies.
            DAT.Write(Prj.Read_Color_MAX);
            DAT.Write(Prj.Green_Color_MAX);
            DAT.Write(Prj.Blue_Color_MAX);
            // Exactly 10 names and then 10 passwords are written, with no count in front. Each
            // element is written with its own type's BinaryWriter overload.
            for (i = 0; i < 10; i++)
            {   //---Wi-Fi----
                DAT.Write(Prj.WIFI_Name[i]);
            }
            for (i = 0; i < 10; i++)
            {
                DAT.Write(Prj.WIFI_Password[i]);
            }
            DAT.Write(Prj.Wireless);
            DAT.Write(Prj.Noise);
            DAT.Write(Prj.QPro_Master_Slave);
            DAT.Write(Prj.Calendar);
            DAT.Write(Prj.res29);
            DAT.Write(Prj.Language);
            DAT.Write(Prj.res31);

            char[] c;
            // This is the first of ten device arrays, OLGO_device0 through OLGO_device9, written
            // one after another in index order. Each array is walked with j (0..1055) as the outer
            // loop and i (0..7) as the inner loop, so every array must be at least [8, 1056]. That
            // gives 8448 slots per array and 84480 slots in all, and each slot writes at least a
            // 4-byte flag.
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    // A slot is saved only when its DAT array is non-null. In that case a 1 comes
                    // before the record; otherwise the slot writes a single 0 and nothing else.
                    if ((OLGO_device0[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device0[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device0[i, j].DAT.Length);
                            // DAT is written as its element count followed by X, Y for each
                            // element. For example, 3 points give the count and then 6 values.
                            for (k = 0; k < OLGO_device0[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device0[i, j].DAT[k].X);
                                DAT.Write(OLGO_device0[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device0[i, j].Loction.X);
                        DAT.Write(OLGO_device0[i, j].Loction.Y);
                        c = new char[100];
                        // The prefix is a character count, not a byte count. BinaryWriter encodes
                        // chars with its encoding (UTF-8 by default), so a non-ASCII name takes
                        // more bytes than the count shows. The reader must use ReadChars with the
                        // same encoding.
                        if (OLGO_device0[i, j].Name != null)
                        {
                            c = OLGO_device0[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            // A null Name and an empty Name both produce a count of 0, so the file
                            // cannot tell them apart.
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device0[i, j].Wiring);
                        // RGB_Sequence is written as a count followed by each element. A null
                        // sequence writes only the 0 count.
                        if (OLGO_device0[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device0[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device0[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device0[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device0[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            // This array uses the same slot record layout as OLGO_device0. The same applies to
            // each of the device arrays that follow.
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device1[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device1[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device1[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device1[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device1[i, j].DAT[k].X);
                                DAT.Write(OLGO_device1[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device1[i, j].Loction.X);
                        DAT.Write(OLGO_device1[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device1[i, j].Name != null)
                        {
                            c = OLGO_device1[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device1[i, j].Wiring);
                        if (OLGO_device1[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device1[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device1[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device1[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device1[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device2[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device2[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device2[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device2[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device2[i, j].DAT[k].X);
                                DAT.Write(OLGO_device2[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device2[i, j].Loction.X);
                        DAT.Write(OLGO_device2[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device2[i, j].Name != null)
                        {
                            c = OLGO_device2[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device2[i, j].Wiring);
                        if (OLGO_device2[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device2[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device2[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device2[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device2[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device3[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device3[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device3[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device3[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device3[i, j].DAT[k].X);
                                DAT.Write(OLGO_device3[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device3[i, j].Loction.X);
                        DAT.Write(OLGO_device3[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device3[i, j].Name != null)
                        {
                            c = OLGO_device3[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device3[i, j].Wiring);
                        if (OLGO_device3[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device3[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device3[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device3[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device3[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device4[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device4[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device4[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device4[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device4[i, j].DAT[k].X);
                                DAT.Write(OLGO_device4[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device4[i, j].Loction.X);
                        DAT.Write(OLGO_device4[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device4[i, j].Name != null)
                        {
                            c = OLGO_device4[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device4[i, j].Wiring);
                        if (OLGO_device4[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device4[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device4[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device4[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device4[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }

            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device5[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device5[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device5[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device5[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device5[i, j].DAT[k].X);
                                DAT.Write(OLGO_device5[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device5[i, j].Loction.X);
                        DAT.Write(OLGO_device5[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device5[i, j].Name != null)
                        {
                            c = OLGO_device5[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device5[i, j].Wiring);
                        if (OLGO_device5[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device5[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device5[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device5[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device5[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }

            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device6[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device6[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device6[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device6[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device6[i, j].DAT[k].X);
                                DAT.Write(OLGO_device6[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device6[i, j].Loction.X);
                        DAT.Write(OLGO_device6[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device6[i, j].Name != null)
                        {
                            c = OLGO_device6[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device6[i, j].Wiring);
                        if (OLGO_device6[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device6[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device6[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device6[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device6[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device7[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device7[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device7[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device7[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device7[i, j].DAT[k].X);
                                DAT.Write(OLGO_device7[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device7[i, j].Loction.X);
                        DAT.Write(OLGO_device7[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device7[i, j].Name != null)
                        {
                            c = OLGO_device7[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device7[i, j].Wiring);
                        if (OLGO_device7[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device7[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device7[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device7[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device7[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device8[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device8[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device8[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device8[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device8[i, j].DAT[k].X);
                                DAT.Write(OLGO_device8[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device8[i, j].Loction.X);
                        DAT.Write(OLGO_device8[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device8[i, j].Name != null)
                        {
                            c = OLGO_device8[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device8[i, j].Wiring);
                        if (OLGO_device8[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device8[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device8[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device8[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device8[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }
            for (j = 0; j < 1056; j++)
            {
                for (i = 0; i < 8; i++)
                {
                    if ((OLGO_device9[i, j].DAT != null))
                    {
                        DAT.Write(1);

                        if (OLGO_device9[i, j].DAT != null)
                        {
                            DAT.Write(OLGO_device9[i, j].DAT.Length);
                            for (k = 0; k < OLGO_device9[i, j].DAT.Length; k++)
                            {
                                DAT.Write(OLGO_device9[i, j].DAT[k].X);
                                DAT.Write(OLGO_device9[i, j].DAT[k].Y);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device9[i, j].Loction.X);
                        DAT.Write(OLGO_device9[i, j].Loction.Y);
                        c = new char[100];
                        if (OLGO_device9[i, j].Name != null)
                        {
                            c = OLGO_device9[i, j].Name.ToCharArray();
                            DAT.Write(c.Length);
                            DAT.Write(c);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device9[i, j].Wiring);
                        if (OLGO_device9[i, j].RGB_Sequence != null)
                        {
                            DAT.Write(OLGO_device9[i, j].RGB_Sequence.Length);
                            for (k = 0; k < OLGO_device9[i, j].RGB_Sequence.Length; k++)
                            {
                                DAT.Write(OLGO_device9[i, j].RGB_Sequence[k]);
                            }
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        DAT.Write(OLGO_device9[i, j].Lock);
                    }
                    else
                    {
                        DAT.Write(0);
                    }
                }
            }


            // Each of the 10 entries writes six values in turn: the block's X, Y, Width and
            // Height, then the offset's X and Y. Both arrays must hold at least 10 elements.
            for (j = 0; j < 10; j++)
            {
                DAT.Write(Block_Loction_all[j].X);
                DAT.Write(Block_Loction_all[j].Y);
                DAT.Write(Block_Loction_all[j].Width);
                DAT.Write(Block_Loction_all[j].Height);
                DAT.Write(Offset_OLGO_device[j].X);
                DAT.Write(Offset_OLGO_device[j].Y);
            }

            // The 10 x 8 values are written with j as the outer index, so max_device[j, 0..7] are
            // consecutive in the file. No count is written.
            for (j = 0; j < 10; j++)
            {
                for (i = 0; i < 8; i++)
                {

                    DAT.Write(max_device[j, i]);

                }
            }
            // Prog_Active[i] and Prog_FramMax[i] are interleaved as pairs for every i below Fixa,
            // including inactive programs. Both arrays must hold at least Fixa elements.
            for (i = 0; i < Fixa; i++)        // бежим по всем возможным файлам
            {
                DAT.Write(Prj.Prog_Active[i]);
                DAT.Write(Prj.Prog_FramMax[i]);


            }


            char[] chars = new char[100];
            byte[] bytes = new byte[100];
            // This section has no count and no terminator. Only named entries are written, each
            // tagged with its m, n indices, and the last one ends at the end of the file. A reader
            // must keep reading records until the stream runs out. For example, if only MOV[0,2]
            // and MOV[3,1] are named, the file holds two records tagged (0,2) and (3,1), in that
            // order.
            for (m = 0; m < Fixa; m++)        // бежим по всем возможным файлам
            {

                for (n = 0; n < Fixa; n++)   // бежим по всем возможным программам
                {
                    // A non-null Name marks the entry as in use. Entries with a null Name leave no
                    // trace in the file.
                    if (MOV[m, n].Name != null)
                    {
                        // The indices come first so the loader can put the record back in the same
                        // cell of MOV.
                        DAT.Write(m);
                        DAT.Write(n);
                        DAT.Write(MOV[m, n].CadrDisp.X);
                        DAT.Write(MOV[m, n].CadrDisp.Y);
                        DAT.Write(MOV[m, n].CadrDisp.Width);
                        DAT.Write(MOV[m, n].CadrDisp.Height);
                        DAT.Write(MOV[m, n].CadrSource.X);
                        DAT.Write(MOV[m, n].CadrSource.Y);
                        DAT.Write(MOV[m, n].CadrSource.Width);
                        DAT.Write(MOV[m, n].CadrSource.Height);
                        DAT.Write(MOV[m, n].lenth);
                        DAT.Write(MOV[m, n].lenth_real);
                        DAT.Write(MOV[m, n].Offset_text.X);
                        DAT.Write(MOV[m, n].Offset_text.Y);
                        DAT.Write(MOV[m, n].stop);
                        DAT.Write(MOV[m, n].strat);
                        DAT.Write(MOV[m, n].B_Gam_A);
                        DAT.Write(MOV[m, n].B_Gam_B);
                        DAT.Write(MOV[m, n].B_Gam_C);
                        DAT.Write(MOV[m, n].B_Gam_D);
                        DAT.Write(MOV[m, n].B_Repeat_B);
                        DAT.Write(MOV[m, n].B_CadrSelect);
                        DAT.Write(MOV[m, n].B_SelectedIndex);
                        DAT.Write(MOV[m, n].SlowSpeed);



                        // тексты
                        if (MOV[m, n].T_Text != null)
                        {
                            chars = MOV[m, n].T_Text.ToCharArray();
                            // The text is stored as a char count followed by the chars. A null
                            // T_Text writes only a 0.
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                        }
                        else
                        {
                            DAT.Write(0);
                        }

                        // Unlike T_Text, Mode has no null branch here, so every named entry must
                        // have a non-null Mode.
                        chars = MOV[m, n].Mode.ToCharArray();
                        DAT.Write(chars.Length);
                        DAT.Write(chars);

                        chars = MOV[m, n].Name.ToCharArray();
                        DAT.Write(chars.Length);
                        DAT.Write(chars);

                        DAT.Write(MOV[m, n].Remoot);


                        //------запишем резерв готовый для будующих параметров--------------
                        for (int nn = 0; nn < 127; nn++)
                        {
                            // 127 zero ints (508 bytes) are reserved after Remoot. A reader must
                            // skip exactly this many bytes to stay aligned with the file data that
                            // follows.
                            DAT.Write(0);
                        }
                        // ПАДКАЕМ БАЙТИ В ФАЙЛЫ 
                        // ***** исходный файл или папка
                        bytes = System.IO.File.ReadAllBytes(MOV[m, n].dir);
                        // Only the contents of dir are stored, not the path itself. The length
                        // goes first because Write(byte[]) writes the raw bytes with no prefix.
                        // Every named entry needs a readable file at dir. For example, a 1000-byte
                        // source file adds 1004 bytes here.
                        DAT.Write(bytes.Length);
                        DAT.Write(bytes);



                        // ***** файл микшируемый 
                        if (MOV[m, n].DIR_Mix != null)
                        {
                            // Each optional file is written as its path (char count, then chars)
                            // followed by its contents (byte count, then bytes). A null path
                            // writes a single 0 and no content length, so the reader must treat a
                            // 0 path length as "no file" and read no byte count after it.
                            chars = MOV[m, n].DIR_Mix.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_Mix); ;
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);
                        }
                        else
                        {
                            DAT.Write(0);
                        }


                        // ***** текстовый файл
                        if (MOV[m, n].DIR_text != null)
                        {
                            // The text file uses the same optional layout as the mix file.
                            chars = MOV[m, n].DIR_text.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_text);
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);
                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        // ***** файл Пленки
                        if (MOV[m, n].DIR_MakeFilm != null)
                        {
                            // The film file uses the same optional layout.
                            chars = MOV[m, n].DIR_MakeFilm.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_MakeFilm);
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);

                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        if (MOV[m, n].DIR_reserv1 != null)
                        {
                            // Reserve paths 1, 2 and 3 follow the same optional layout, in that
                            // order.
                            chars = MOV[m, n].DIR_reserv1.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_reserv1);
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);

                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        if (MOV[m, n].DIR_reserv2 != null)
                        {
                            chars = MOV[m, n].DIR_reserv2.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_reserv2);
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);


                        }
                        else
                        {
                            DAT.Write(0);
                        }
                        if (MOV[m, n].DIR_reserv3 != null)
                        {
                            chars = MOV[m, n].DIR_reserv3.ToCharArray();
                            DAT.Write(chars.Length);
                            DAT.Write(chars);
                            bytes = System.IO.File.ReadAllBytes(MOV[m, n].DIR_reserv3);
                            DAT.Write(bytes.Length);
                            DAT.Write(bytes);
                        }
                        else
                        {
                            DAT.Write(0);
                        }





                    }
                }
            }

            // No data is appended after the last MOV record.
            File.WriteAllBytes(dir, ((MemoryStream)DAT.BaseStream).ToArray());
            DAT.Close();
        }




    }

}
