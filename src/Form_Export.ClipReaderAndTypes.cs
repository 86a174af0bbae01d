/*
 * Reads frame images out of a binary film file, shows the selected controller board and its
 * settings on the form, declares the value types that carry clip, layout and project settings, and
 * builds colour-tinted grayscale copies of bitmaps. The film file has a 32-byte header of eight
 * Int32 values and then an Int64 offset table. QPFilm_Info returns the header, and QPFilm_Read
 * uses the same header to find one frame's bytes and decode them as an image. Both readers swallow
 * every exception and return a default result instead: zeros or a 10x10 blank bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
namespace EvreTor
{
    // ===********...===********...===********...===********...===********...===******
    // ===********...===********...===********...===********...===********...===******
    public partial class Form_Export : System.Windows.Forms.Form
    {

        // ==================================================================================

        public Int32[] QPFilm_Info(String dir)
        {
            // All eight slots start at zero, so a missing file, or a read that fails partway,
            // returns zeros for every value not yet read. For example, a 10-byte file fills
            // info[3] and info[4], then the third ReadInt32 throws.
            Int32[] info = new Int32[8];
            // When the file does not exist, the method skips reading and returns the all-zero
            // array.
            if (File.Exists(dir))
            {
                BinaryReader br = null;
                try
                {
                    br = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read, FileShare.Read));

                    // The header is eight consecutive Int32 values. Bytes 0 to 19 go to
                    // info[3..7]. Bytes 20, 24 and 28 then go to info[0], info[1] and info[2], so
                    // the array order is not the file order.
                    info[3] = br.ReadInt32();//+4 every time
                    info[4] = br.ReadInt32();
                    info[5] = br.ReadInt32();
                    info[6] = br.ReadInt32();
                    info[7] = br.ReadInt32();

                    //Fram
                    info[0] = br.ReadInt32();
                    //point
                    info[1] = br.ReadInt32();
                    //point max
                    info[2] = br.ReadInt32();
                    br.Close();
                }
                catch (Exception)
                { }
                finally
                {
                    if (br != null) br.Close();
                }
               
            }
            return info;
        }
        public System.Drawing.Image QPFilm_Read(String dir, Int32 f)
        {

            // This 10x10 blank bitmap is the result whenever the file is missing, or when any
            // seek, read or decode below throws.
            Image image = new Bitmap(10,10);
            if (File.Exists(dir))
            {
                BinaryReader br = null;
                try
                {
                    br = new BinaryReader(File.Open(dir, FileMode.Open, FileAccess.Read, FileShare.Read));
                    // Read frame and point size of frame
                    br.ReadInt32();//+4 every time

                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();
                    br.ReadInt32();

                    // The five Int32 values read above are discarded. They only move the
                    // reader to byte 20, where the frame count and the point values begin.
                    Int32 Fram_count = br.ReadInt32();
                    Int32 Fram_point = br.ReadInt32();
                    Int32 Fram_point_max = br.ReadInt32();

                    // Entry f of the table at byte 32 is the Int64 end offset of frame f, and its
                    // start is the end of the previous frame. Frame 0 has no previous entry, so it
                    // starts at offset 0.
                    Int64 Start_Fram = 0;
                    if (f != 0)
                    {
                        br.BaseStream.Seek(((f - 1) * 8) + 32, SeekOrigin.Begin);
                        Start_Fram = br.ReadInt64();
                    }

                    // For f = 2 the start is read from byte 40 and the stop from byte 48. A
                    // negative f, or an f beyond the table, makes the seek or the read throw, and
                    // the catch returns the placeholder.
                    br.BaseStream.Seek((f * 8) + 32, SeekOrigin.Begin);
                    Int64 Stop_Fram = br.ReadInt64();
                    // The frame offsets are relative to the end of a table of Fram_point_max Int64
                    // entries. For example, with Fram_point_max = 100 and Start_Fram = 500, the
                    // data begins at 32 + 800 + 500 = 1332.
                    br.BaseStream.Seek((Fram_point_max * 8) + 32 + Start_Fram, SeekOrigin.Begin);

                    // If Stop_Fram is less than Start_Fram, the length is negative and ReadBytes
                    // throws, which also ends in the placeholder. If the file is shorter than the
                    // range, ReadBytes returns fewer bytes.
                    Byte[] img = br.ReadBytes((Int32)(Stop_Fram - Start_Fram));

                    ms = new MemoryStream(img);
                    // Image.FromStream throws on bytes that are not a supported image format. The
                    // decoded image is copied into a new Bitmap, so the result stays usable after
                    // the temporary image and the memory stream are disposed.
                    using (System.Drawing.Image read = System.Drawing.Image.FromStream(ms))
                    {
                        image = new Bitmap(read);
                    }
                    ms.Close();
                    br.Close();
                }
                catch (Exception)
                { }
                finally
                {
                    if (br != null) br.Close();
                }
                
            }
            return image;
        }

        // ==================================================================---------------------
        // Protocol
        //   0 = 3 wires - Fast
        //   1 = 3 wires - Normal
        //   2 = 4 wires - (DAT,CLK)
        //   3 = 3 wires - Slow
        //   4 = DMX512 - 250Kbps
        //   5 = DMX512 - 500Kbps
        //   6 = DMX512 - 650Kbps

        private void Update_information_Controler()
        {

            // ============Picture mode===============
            pictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            // QP2000
            if (Prj.MainBord == 0)
            {
                // Each MainBord value picks one board picture. Values with no branch here, such as
                // 13 to 15, leave whatever image pictureBox2 already shows.
                pictureBox2.Image = EvreTor.Properties.Resources.qp2000;
            }//QP4000
            if (Prj.MainBord == 1)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp4000;
            }//QP8000
            if (Prj.MainBord == 2)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp8000;
            }
            // QP2000
            if (Prj.MainBord == 3)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp2000W;
            }//QP4000
            if (Prj.MainBord == 4)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp4000w;
            }//QP8000
            if (Prj.MainBord == 5)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp8000W;
            }
            // QP1000X
            if (Prj.MainBord == 6)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp1000X;
            }
            // QP2000X
            if (Prj.MainBord == 7)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp2000X;
            }//QP4000X
            if (Prj.MainBord == 8)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp4000X;
            }//QP8000X
            if (Prj.MainBord == 9)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp8000X;
            }
            if (Prj.MainBord == 10)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp32p2000X;
            }//qp32p4000
            if (Prj.MainBord == 11)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp32p4000X;
            }//qp32p8000
            if (Prj.MainBord == 12)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp32p8000X;
            }
            if (Prj.MainBord == 16)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.qp64p8000X_220;
            }
            if (Prj.MainBord == 17)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.QPro8000_220;
            }
            if (Prj.MainBord == 18)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.QPro16000_220;
            }
            if (Prj.MainBord == 19)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.QPro24000_220;
            }
            if (Prj.MainBord == 20)
            {
                pictureBox2.Image = EvreTor.Properties.Resources.QPro32000_220;
            }
            //Protocol
            if (Prj.Protocol == 0)
            {
                // Only Protocol values 0 to 6 set this label. Any other value keeps the label's
                // earlier text.
                label2.Text = "Protocol = 3 wires - Fast";
            }
            if (Prj.Protocol == 1)
            {
                label2.Text = "Protocol = 3 wires - Normal";
            }
            if (Prj.Protocol == 2)
            {
                label2.Text = "Protocol = 4 wires - (DAT,CLK)";
            }
            if (Prj.Protocol == 3)
            {
                label2.Text = "Protocol = 3 wires - Slow ";
            }
            if (Prj.Protocol == 4)
            {
                label2.Text = "Protocol = DMX512 - 250Kbps";
            }
            if (Prj.Protocol == 5)
            {
                label2.Text = "Protocol = DMX512 - 500Kbps";
            }
            if (Prj.Protocol == 6)
            {
                label2.Text = "Protocol = DMX512 - 650Kbps";
            }


            // FramMax is shown exactly as stored, with no range check.
            label3.Text = "Maximum Frame = " + Prj.FramMax;

            // Boards 0 to 2 show the speed counted down from 6, and every other board, negative
            // values included, counts down from 9. For example, Speed = 2 shows "Speed = 4" on
            // board 1 and "Speed = 7" on board 5.
            if (Prj.MainBord >= 0 && Prj.MainBord < 3)
            {
                label4.Text = "Speed = " + (6 - Prj.Speed);
            }
            else
            {
                label4.Text = "Speed = " + (9 - Prj.Speed);
            }
        }
        /// <summary>
        /// Mo is a value type, so assigning it or reading it from an array element makes a copy. A
        /// change made through a local copy is not seen in the array unless the copy is written
        /// back. Its strings are null until set, and its numeric fields start at zero.
        /// </summary>
        public struct Mo
        {
            public String Mode;
            public String BaseDir;
            public Rectangle CadrDisp;
            public Rectangle CadrSource;
            public Point OffsetMove;
            public String Name;
            public String dir;
            public Int32 strat;
            public Int32 stop;
            public Int32 lenth;
            public Int32 lenth_real;
            public Int32 strat_offset;
            public Int32 Res0;
            public Int32 Res1;
            public Int32 Res2;
            public Int32 Res3;
            public Int32 Res4;
            public Int32 Res5;
            public Int32 Res6;
            public Int32 Res7;
            public Int32 Res8;
            public Int32 Res9;
            public Int32 Res10;
            public Int32 Res11;
            public Int32 Res12;
            public Int32 Res13;
            public Int32 Res14;
            public Int32 Res15;
            public Int32 Res16;
            public Int32 Res17;
            public Int32 Res18;
            public Int32 SlowSpeed;
        }
        /// <summary>
        /// olgo and the three structs after it have identical fields but are separate types, so one
        /// cannot be assigned to another without copying field by field. Copying any of them copies
        /// the Bitmap and array references, so copies share the same bitmap and point data.
        /// </summary>
        public struct olgo
        {
            public String Name;
            public Rectangle Loction;
            public Bitmap bmA;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
        }
        public struct olgo_
        {
            public String Name;
            public Rectangle Loction;
            public Bitmap bmA;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
        }
        public struct olgo_1
        {
            public String Name;
            public Rectangle Loction;
            public Bitmap bmA;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
        }
        public struct olgo_2
        {
            public String Name;
            public Rectangle Loction;
            public Bitmap bmA;
            public Point[] DAT;
            public int Wiring;
            public int[] RGB_Sequence;
        }

        /// <summary>
        /// project is a value type holding hardware, device, colour and display settings.
        /// Update_information_Controler reads MainBord, Protocol, FramMax and Speed from Prj to
        /// fill the form.
        /// </summary>
        public struct project
        {
            //=============================Hardware information
            public int Noise;
            public int RGBW_Code;
            public int RGBW_Mode;
            public Point Offset_OLGO;
            public Point Offset_OLGO_;
            public Point Offset_OLGO_1;
            public Point Offset_OLGO_2;


           
            
            public String Dir_Olgo;
            public String Dir_Work;
            public String Dir_Save;
            public String Dir_Export_Save;
            public int Speed;
            public int Zoom_View;
            //--------------------------Device information
            public int MainBord;
            public int Wire;
            public int All_RGB_Arrange;
            public int Wires_Dat_DatClk;
            public int Protocol;
            /// <summary>
            /// Arrays in this struct, such as Frame_Select, D_Area_Wiring, Dot and Dot_, are null
            /// in a default instance until something allocates them.
            /// </summary>
            public int[] Frame_Select;
            public int FramMax;
            public int Frame;
            public int MovCount;

            // ===========Channel================
            public Rectangle CadrDisp; // kh het
            public int MoveIndex; // kh het
            //==================================
         
            public int Read_Color_MAX;
            public int Green_Color_MAX;
            public int Blue_Color_MAX;
            public int White_Color_MAX;

            public int Wireless;
            public int Calendar;

            // ================= Display ==================

            public int D_X_axi;
            public int D_Y_axi;

            public int D_Width;
            public int D_Height;

            public int D_X_Offset;
            public int D_Y_Offset;

            public int D_Size_Rate;
            public int D_Method;
            public Rectangle[] D_Area_Wiring;
            public Point[] Dot;
            public Point[] Dot_;

            public int D_Zoom;
            public int D_Line;

            public int PointMax;

            // ============
            public int GapSector;
            public int Width;
            public int Height;
        }
        public static Bitmap MakeGrayscale3(Bitmap original,Int32 Colorinx)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            //create the grayscale ColorMatrix
            System.Drawing.Imaging.ColorMatrix colorMatrix=null;
            // GDI+ multiplies each pixel's (R, G, B, A, 1) row vector by this matrix. Row i is the
            // input channel, and column j is the output channel. In mode 0, every output colour
            // channel gets 0.3R + 0.59G + 0.11B, which is plain gray, and the fourth row keeps
            // alpha unchanged.
            if(Colorinx == 0)
            colorMatrix = new System.Drawing.Imaging.ColorMatrix(
               new float[][]
                    {
                        new float[] {.3f, .3f, .3f, 0, 0},
                        new float[] {.59f, .59f, .59f, 0, 0},
                        new float[] {.11f, .11f, .11f, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
            // Mode 1 writes the luminance only into red, and green and blue become 0. For example,
            // the pixel (200, 100, 50) gives a luminance of 60 + 59 + 5.5 = 124.5, so the result
            // is about (124, 0, 0).
            if (Colorinx == 1)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                  new float[][]
                    {
                        new float[] {.3f, 0, 0, 0, 0},
                        new float[] {.59f, 0, 0, 0, 0},
                        new float[] {.11f, 0, 0, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
            // Mode 2 puts the luminance only into the green output, and mode 3 below puts it only
            // into blue.
            if (Colorinx == 2)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                  new float[][]
                    {
                        new float[] {0, .3f, 0, 0, 0},
                        new float[] {0, .59f, 0, 0, 0},
                        new float[] {0, .11f, 0, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
            if (Colorinx == 3)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                   new float[][]
                    {
                        new float[] {0, 0, .3f, 0, 0},
                         new float[] {0, 0, .59f, 0, 0},
                        new float[] {0, 0,.11f, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });

            // Mode 4 copies the luminance into red and green, which gives a yellow tint. The same
            // pixel (200, 100, 50) becomes about (124, 124, 0).
            if (Colorinx == 4)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                  new float[][]
                    {
                        new float[] {.3f, .3f, 0, 0, 0},
                        new float[] {.59f, .59f, 0, 0, 0},
                        new float[] {.11f, .11f, 0, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });

            // Mode 5 fills green and blue, which gives a cyan tint, and mode 6 below fills red and
            // blue, which gives magenta. In every mode the fifth row is an identity row with no
            // offset, so no brightness is added.
            if (Colorinx == 5)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                   new float[][]
                    {
                        new float[] {0f, .3f, .3f, 0, 0},
                        new float[] {0f, .59f, .59f, 0, 0},
                        new float[] {0f, .11f, .11f, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });
              if (Colorinx == 6)
                colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                    new float[][]
                    {
                        new float[] {.3f, 0, .3f, 0, 0},
                        new float[] {.59f, 0, .59f, 0, 0},
                        new float[] {.11f, 0, .11f, 0, 0},

                        new float[] {0, 0, 0, 1, 0},
                        new float[] {0, 0, 0, 0, 1}
                    });

            //create some image attributes
            System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);

            //draw the original image on the new image
            //using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
               0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            // The original bitmap is left unchanged, and the caller owns the new bitmap. The
            // Graphics object is disposed before returning, so the new bitmap is free to be drawn
            // or saved.
            return newBitmap;
           
        }
      
    }
}
