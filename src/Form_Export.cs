/*
 * Builds the binary export for one animation frame at a time and shows the same frame in the
 * form's preview. Play writes a board-specific header when called with frame 0 while Prog_Count is
 * zero. It then composites the active clips from the MOV grid into bmScreen and picks a packer
 * from Prj.MainBord and Prj.RGBW_Mode. The packed bytes are appended to Binary_Save, and the
 * result is shown in pictureBox1. The two QP2000 packers turn mapped pixels into bit-sliced bytes
 * in the shared dat buffer, and f_rgbw_code maps a color into four output channels.
 */
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.Eventing.Reader;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        /// <summary>
        /// Writes one frame to Binary_Save and shows it in the preview. prog is handed to the packers.
        /// Exceptions are caught at both try levels; the first is kept in Export_Error.
        /// </summary>
        private void Play(int Frm, int prog)
        {
            try
            {
                // The header is written only for frame 0 while Prog_Count is zero, so it comes
                // before the first frame's data in the stream.
                if (Frm == 0)
                {
                    if (Prog_Count == 0)
                    {
                        byte[] b_frm = new byte[512];
                        // The tests MainBord < 17 and MainBord > 16 cover every value, so exactly
                        // one header layout is built: 512 bytes for boards up to 16, 2048 bytes
                        // above.
                        if (Prj.MainBord < 17)
                        {
                            // Byte 0 is 100 plus the board number, so board 12 gives 112. The
                            // 16-bit fields that follow are stored low byte first: PointMax 1000
                            // gives byte 2 = 232 and byte 3 = 3. Bits above 16 are dropped by the
                            // casts.
                            b_frm[0] = (byte)(100 + Prj.MainBord);
                            b_frm[2] = (byte)(Prj.PointMax);
                            b_frm[3] = (byte)(Prj.PointMax >> 8);
                            b_frm[4] = (byte)(Prj.MainBord);
                            b_frm[5] = (byte)(Prj.MainBord >> 8);
                            b_frm[6] = (byte)(Prj.GapSector);
                            b_frm[7] = (byte)(Prj.GapSector >> 8);
                            b_frm[8] = (byte)(Prj.Speed);
                            b_frm[9] = (byte)(Prj.Speed >> 8);
                            b_frm[10] = (byte)(Prj.Protocol);
                            b_frm[11] = (byte)(Prj.Protocol >> 8);
                            b_frm[12] = (byte)(Prj.All_RGB_Arrange);
                            b_frm[13] = (byte)(Prj.All_RGB_Arrange >> 8);
                            b_frm[14] = (byte)(Prj.Wires_Dat_DatClk);
                            b_frm[15] = (byte)(Prj.Wires_Dat_DatClk >> 8);
                            b_frm[20] = (byte)(Prj.FramMax);
                            b_frm[21] = (byte)(Prj.FramMax >> 8);
                            // Wireless and Calendar keep only their low byte. Calendar goes into
                            // byte 26 only in this short layout.
                            b_frm[24] = (byte)(Prj.Wireless);
                            b_frm[26] = (byte)(Prj.Calendar);

                            // Copies the first ten bytes of the Wi-Fi name and password. If either
                            // array is shorter, the outer catch records the error and no header is
                            // written.
                            for(int i=0;i< 10; i++)
                            {
                                b_frm[30 + i] = Prj_WIFI_Name[i];
                                b_frm[40 + i] = Prj_WIFI_Password[i];
                            }

                            int indx = 0;
                            // Byte 289 holds Frame_Select[127] plus one, truncated to a byte: 4
                            // gives 5, and 255 wraps to 0.
                            b_frm[289] = (byte)(Prj.Frame_Select[127] + 1);
                            // Frame_Select entries 0 to 99 fill bytes 290 to 489 as low/high
                            // pairs. Entry 5, for example, lands at 300 and 301.
                            for (int i=0;i< 100; i++)
                            {
                                b_frm[290 + indx] = (byte)(Prj.Frame_Select[i]);
                                b_frm[291 + indx] = (byte)(Prj.Frame_Select[i] >> 8);
                                indx += 2;
                            }
                            
                            indx = 0;
                            // Entries 100 to 121 keep only their low byte, in bytes 490 to 511,
                            // which fills the 512-byte buffer to its last index.
                            for (int i=100;i< 122; i++)
                            {
                                b_frm[490 + indx] = (byte)(Prj.Frame_Select[i]);
                                indx++;
                                
                            }

                            //****************************************************
                            // if File Export Calendar 
                            //****************************************************
                            if(File_Export_32_Calendar == 0)
                            {
                                // With calendar export active, the short header is built but not
                                // written, so the stream begins directly with frame data.
                                Binary_Save.Write(b_frm);
                            }
                        }

                        //QPro Compatible
                        if (Prj.MainBord > 16)
                        {
                            // Fields 0 to 24 match the short layout, but byte 26 (Calendar) is
                            // left zero. This header is written whether calendar export is on or
                            // not.
                            b_frm = new byte[2048];
                            b_frm[0] = (byte)(100 + Prj.MainBord);
                            b_frm[2] = (byte)(Prj.PointMax);
                            b_frm[3] = (byte)(Prj.PointMax >> 8);
                            b_frm[4] = (byte)(Prj.MainBord);
                            b_frm[5] = (byte)(Prj.MainBord >> 8);
                            b_frm[6] = (byte)(Prj.GapSector);
                            b_frm[7] = (byte)(Prj.GapSector >> 8);
                            b_frm[8] = (byte)(Prj.Speed);
                            b_frm[9] = (byte)(Prj.Speed >> 8);
                            b_frm[10] = (byte)(Prj.Protocol);
                            b_frm[11] = (byte)(Prj.Protocol >> 8);
                            b_frm[12] = (byte)(Prj.All_RGB_Arrange);
                            b_frm[13] = (byte)(Prj.All_RGB_Arrange >> 8);
                            b_frm[14] = (byte)(Prj.Wires_Dat_DatClk);
                            b_frm[15] = (byte)(Prj.Wires_Dat_DatClk >> 8);

                            b_frm[20] = (byte)(Prj.FramMax);
                            b_frm[21] = (byte)(Prj.FramMax >> 8);
                            b_frm[24] = (byte)(Prj.Wireless);

                            for (int i = 0; i < 10; i++)
                            {
                                b_frm[30 + i] = Prj_WIFI_Name[i];
                                b_frm[40 + i] = Prj_WIFI_Password[i];
                            }

                            int indx = 0;
                            // The Frame_Select block sits ten bytes higher here: the count byte is
                            // at 299 and the pairs fill 300 to 499.
                            b_frm[299] = (byte)(Prj.Frame_Select[127] + 1);
                            for (int i = 0; i < 100; i++)
                            {
                                b_frm[300 + indx] = (byte)(Prj.Frame_Select[i]);
                                b_frm[301 + indx] = (byte)(Prj.Frame_Select[i] >> 8);
                                indx += 2;

                                // The flag at 500+i is 1 when the next entry, Frame_Select[i+1],
                                // is positive, so this loop reads indices 1 to 100 as well.
                                if (Prj.Frame_Select[i+1] > 0)
                                {
                                    b_frm[500 + i] = 1;
                                }
                                else
                                {
                                    b_frm[500 + i] = 0;
                                }
                            }
                            // Whatever Frame_Select[1] held, byte 500 is forced to 1 after the
                            // loop.
                            b_frm[500] = 1;

                            // Byte 600 is 0 when QPro_Mater_Slave is true and 1 otherwise.
                            if(QPro_Mater_Slave)
                            {
                                b_frm[600] = 0;
                            }
                            else
                            {
                                b_frm[600] = 1;
                            }
                            
                            b_frm[610] = 0x013;
                            b_frm[611] = 0x01;

                            // Each of the three Pass_QPro values is split into eight 4-bit values,
                            // most significant first, one per byte. For example, 0x1234ABCD gives
                            // 1,2,3,4,10,11,12,13. The cast keeps the low eight bits of each
                            // shift, and the 0x0f mask leaves the nibble.
                            b_frm[620] = (byte)(((byte)(Pass_QPro1 >> 28)) & 0x0f);
                            b_frm[621] = (byte)(((byte)(Pass_QPro1 >> 24)) & 0x0f);
                            b_frm[622] = (byte)(((byte)(Pass_QPro1 >> 20)) & 0x0f);
                            b_frm[623] = (byte)(((byte)(Pass_QPro1 >> 16)) & 0x0f);
                            b_frm[624] = (byte)(((byte)(Pass_QPro1 >> 12)) & 0x0f);
                            b_frm[625] = (byte)(((byte)(Pass_QPro1 >> 8)) & 0x0f);
                            b_frm[626] = (byte)(((byte)(Pass_QPro1 >> 4)) & 0x0f);
                            b_frm[627] = (byte)(((byte)(Pass_QPro1 >> 0)) & 0x0f);

                            b_frm[628] = (byte)(((byte)(Pass_QPro2 >> 28)) & 0x0f);
                            b_frm[629] = (byte)(((byte)(Pass_QPro2 >> 24)) & 0x0f);
                            b_frm[630] = (byte)(((byte)(Pass_QPro2 >> 20)) & 0x0f);
                            b_frm[631] = (byte)(((byte)(Pass_QPro2 >> 16)) & 0x0f);
                            b_frm[632] = (byte)(((byte)(Pass_QPro2 >> 12)) & 0x0f);
                            b_frm[633] = (byte)(((byte)(Pass_QPro2 >> 8)) & 0x0f);
                            b_frm[634] = (byte)(((byte)(Pass_QPro2 >> 4)) & 0x0f);
                            b_frm[635] = (byte)(((byte)(Pass_QPro2 >> 0)) & 0x0f);

                            b_frm[636] = (byte)(((byte)(Pass_QPro3 >> 28)) & 0x0f);
                            b_frm[637] = (byte)(((byte)(Pass_QPro3 >> 24)) & 0x0f);
                            b_frm[638] = (byte)(((byte)(Pass_QPro3 >> 20)) & 0x0f);
                            b_frm[639] = (byte)(((byte)(Pass_QPro3 >> 16)) & 0x0f);
                            b_frm[640] = (byte)(((byte)(Pass_QPro3 >> 12)) & 0x0f);
                            b_frm[641] = (byte)(((byte)(Pass_QPro3 >> 8)) & 0x0f);
                            b_frm[642] = (byte)(((byte)(Pass_QPro3 >> 4)) & 0x0f);
                            b_frm[643] = (byte)(((byte)(Pass_QPro3 >> 0)) & 0x0f);


                            // The long header goes out before this frame's data, which is appended
                            // below.
                            Binary_Save.Write(b_frm);
                        }
                    }
                }

                // A failure while compositing is recorded but does not stop the packing below. A
                // frame record is still written from whatever bmScreen holds.
                try
                {
                    // bmScreen is cleared to black, so slots with no active clip stay black in
                    // both the data and the preview.
                    gScreen = Graphics.FromImage(bmScreen);
                    gScreen.Clear(Color.Black);

                    // P_Indx and M_Indx are class fields, not locals. They walk all Fixa by Fixa
                    // slots of MOV in row order.
                    for (P_Indx = 0; P_Indx < Fixa; P_Indx++)
                    {
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            // A slot is drawn only when Prj.Frame lies in the half-open range from
                            // strat up to, but not including, stop.
                            if (Prj.Frame >= MOV[P_Indx, M_Indx].strat && Prj.Frame < MOV[P_Indx, M_Indx].stop)
                            {
                                // The clip frame index wraps around the clip length. With strat
                                // 10, strat_offset 5, lenth_real 20 and Frm 30, it reads frame
                                // (30-10+5)%20 = 5. A lenth_real of zero throws, and the inner
                                // catch records it.
                                Image read = QPFilm_Read(MOV[P_Indx, M_Indx].dir, (Frm - MOV[P_Indx, M_Indx].strat + MOV[P_Indx, M_Indx].strat_offset) % MOV[P_Indx, M_Indx].lenth_real);
                                // The read image is copied into a Bitmap and disposed at once, so
                                // only the copy is kept.
                                Bitmap clipFrame = new Bitmap(read);
                                read.Dispose();
                                // The CadrSource region of the clip is drawn into the CadrDisp
                                // region of the screen in pixels. Later slots overwrite earlier
                                // ones where they overlap.
                                gScreen.DrawImage(clipFrame, MOV[P_Indx, M_Indx].CadrDisp, MOV[P_Indx, M_Indx].CadrSource, GraphicsUnit.Pixel);
                                // bmbCalendar ends up holding an unscaled copy of the last clip
                                // drawn in scan order, with the previous copy disposed first. If
                                // no slot is active, it keeps an earlier frame's copy.
                                if (bmbCalendar != null) bmbCalendar.Dispose();
                                bmbCalendar = new Bitmap(clipFrame);
                                clipFrame.Dispose();
                            }
                        }
                    }
                    gScreen.Dispose();

                    
                    // A new preview bitmap of screen size is made on each call. The previous one
                    // was handed to pictureBox1 or disposed at the end of the last call.
                    bmScreen_OUT = new Bitmap(bmScreen.Width, bmScreen.Height);
                    gScreen_OUT = Graphics.FromImage(bmScreen_OUT);
                    gScreen_OUT.Clear(Color.Black);
                    // In RGBW mode 1, bmScreen is swapped for a grayscale copy and the color
                    // bitmap is disposed. Both the packers and the preview then see gray values.
                    if (Prj.RGBW_Mode == 1)
                    {
                        Bitmap bmColor = bmScreen;
                        bmScreen = MakeGrayscale3(bmColor, 0);
                        bmColor.Dispose();
                    }
                    gScreen_OUT.DrawImage(bmScreen, new Point(0, 0));
                    gScreen_OUT.Dispose();
                }
                catch (System.Exception ex)
                {
                    // Only the first error of the export is kept, tagged with its frame number.
                    if (Export_Error == null) Export_Error = "Frame " + Frm + ": " + ex.Message;
                }
                // The default of 100 zero bytes is what gets written when no branch assigns
                // frameData. That happens for board 17, or when RGBW_Mode is outside 0 to 2.
                byte[] frameData = new byte[100];
                // The board numbers in these tests are disjoint, so at most one branch assigns frameData.
                if (Prj.MainBord == 0 || Prj.MainBord == 3 || Prj.MainBord == 7 || Prj.MainBord == 6 || Prj.MainBord == 13)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QP2000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QP2000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QP2000_RGBW(bmScreen, prog);
                    }

                }
                if (Prj.MainBord == 1 || Prj.MainBord == 4 || Prj.MainBord == 8 || Prj.MainBord == 14)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QP4000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QP4000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QP4000_RGBW(bmScreen, prog);
                    }

                }
                if (Prj.MainBord == 2 || Prj.MainBord == 5 || Prj.MainBord == 9 || Prj.MainBord == 15)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QP8000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QP8000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QP8000_RGBW(bmScreen, prog);
                    }

                }
                if (Prj.MainBord == 10 || Prj.MainBord == 11 || Prj.MainBord == 12 || Prj.MainBord == 16)
                {
                    // Calendar export packs bmbCalendar, the last clip frame as read, instead of
                    // the composited screen.
                    if (File_Export_32_Calendar > 0)
                    {
                        frameData = Export_QP8000_4000_2000_P32_P64_File_Export_32_calendar(bmbCalendar, prog);
                    }
                    else
                    {

                        if (Prj.RGBW_Mode == 0)
                        {
                            frameData = Export_QP8000_4000_2000_P32_P64(bmScreen, prog);
                        }

                        if (Prj.RGBW_Mode == 1)
                        {
                            frameData = Export_QP8000_4000_2000_P32_P64_W(bmScreen, prog);
                        }

                        if (Prj.RGBW_Mode == 2)
                        {
                            frameData = Export_QP8000_4000_2000_P32_P64_RGBW(bmScreen, prog);
                        }
                    }
                }
                if (Prj.MainBord == 17)
                {

                }
                if (Prj.MainBord == 18)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QPro16000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QPro16000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QPro16000_RGBW(bmScreen, prog);
                    }
                }
                if (Prj.MainBord == 19)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QPro32000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QPro32000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QPro32000_RGBW(bmScreen, prog);
                    }
                }
                // Board 20 uses the same QPro32000 packers as board 19.
                if (Prj.MainBord == 20)
                {
                    if (Prj.RGBW_Mode == 0)
                    {
                        frameData = Export_QPro32000(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 1)
                    {
                        frameData = Export_QPro32000_W(bmScreen, prog);
                    }

                    if (Prj.RGBW_Mode == 2)
                    {
                        frameData = Export_QPro32000_RGBW(bmScreen, prog);
                    }
                }
                if (Prj.MainBord == 17 || Prj.MainBord == 18 || Prj.MainBord == 19 || Prj.MainBord == 20)
                {
                    // Sets a three-byte pattern that repeats every 30 frames. Frames 0 to 15 of
                    // each cycle get 0xff,0,0, and frames 16 to 29 get 0,0xff,0, so the first
                    // pattern lasts 16 frames and the second 14.
                    if ((Frm % 30) > 15)
                    {
                        BufDMX[0] = 0;
                        BufDMX[1] = 0xff;
                        BufDMX[2] = 0;
                    }
                    else
                    {
                        BufDMX[0] = 0xff;
                        BufDMX[1] = 0x00;
                        BufDMX[2] = 0x00;
                    }
                    // For boards 17 to 20, the whole BufDMX array, whatever its length, goes out
                    // before the packed frame data.
                    Binary_Save.Write(BufDMX);
                }

                Binary_Save.Write(frameData);

                //***************************
                //OLGO ON
                //***************************
                if (checkBox1.Checked)
                {
                    // The overlay runs after the data is written and draws only on bmScreen_OUT,
                    // so it changes the preview and never the file. Each of the eight entries of
                    // OLGO and OLGO_ has its mapped points painted black at its own offset.
                    for (int i = 0; i < 8; i++)
                    {
                        int X, Y;
                        int indx;
                        if (OLGO[i].DAT != null)
                        {
                            for (indx = 0; indx < OLGO[i].DAT.Length; indx++)
                            {
                                X = OLGO[i].DAT[indx].X + Prj.Offset_OLGO.X;
                                Y = OLGO[i].DAT[indx].Y + Prj.Offset_OLGO.Y;

                                // SetPixel throws for a point outside the bitmap. The outer catch
                                // then records it, and the preview update below is skipped for
                                // this frame.
                                bmScreen_OUT.SetPixel(X, Y, Color.Black);
                            }
                        }

                        if (OLGO_[i].DAT != null)
                        {
                            for (indx = 0; indx < OLGO_[i].DAT.Length; indx++)
                            {
                                X = OLGO_[i].DAT[indx].X + Prj.Offset_OLGO_.X;
                                Y = OLGO_[i].DAT[indx].Y + Prj.Offset_OLGO_.Y;

                                bmScreen_OUT.SetPixel(X, Y, Color.Black);
                            }
                        }
                        // Boards 19 and 20 have two more point sets, OLGO_1 and OLGO_2, each with
                        // its own offset.
                        if (Prj.MainBord == 19 || Prj.MainBord == 20)
                        {

                            if (OLGO_1[i].DAT != null)
                            {
                                for (indx = 0; indx < OLGO_1[i].DAT.Length; indx++)
                                {
                                    X = OLGO_1[i].DAT[indx].X + Prj.Offset_OLGO_1.X;
                                    Y = OLGO_1[i].DAT[indx].Y + Prj.Offset_OLGO_1.Y;

                                    bmScreen_OUT.SetPixel(X, Y, Color.Black);
                                }
                            }

                            if (OLGO_2[i].DAT != null)
                            {
                                for (indx = 0; indx < OLGO_2[i].DAT.Length; indx++)
                                {
                                    X = OLGO_2[i].DAT[indx].X + Prj.Offset_OLGO_2.X;
                                    Y = OLGO_2[i].DAT[indx].Y + Prj.Offset_OLGO_2.Y;

                                    bmScreen_OUT.SetPixel(X, Y, Color.Black);
                                }
                            }
                        }
                    }
                }



                
                // During calendar export, nothing is shown and the new preview bitmap is released
                // at once.
                if (File_Export_32_Calendar > 0)
                {
                    bmScreen_OUT.Dispose();
                }
                else
                {
                    // The old image is disposed only after the control holds the new one, so
                    // pictureBox1 never points at a disposed image.
                    Image shown = pictureBox1.Image;
                    pictureBox1.Image = bmScreen_OUT;
                    if (shown != null) shown.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                if (Export_Error == null) Export_Error = "Frame " + Frm + ": " + ex.Message;
            }
        }

        /// <summary>
        /// Spreads a color over four output bytes according to Prj.RGBW_Code. Codes 1 to 4 write R,
        /// G and B into three of the four slots and leave the remaining one zero, while code 0
        /// routes pure grays to byte 3 alone.
        /// </summary>
        private byte[] f_rgbw_code(Color c_l)
        {
            // A fresh zeroed array is returned, so any RGBW_Code outside 0 to 4 yields four zero
            // bytes.
            byte[] ret = new byte[4];
            if (Prj.RGBW_Code == 0)
            {
                // In code 0, equal channels count as white only: (200,200,200) gives 0,0,0,200,
                // while (200,100,0) gives 200,100,0,0.
                if (c_l.R == c_l.G && c_l.R == c_l.B)
                {
                    ret[0] = (ret[1] = (ret[2] = 0));
                    ret[3] = c_l.R;
                }
                else
                {
                    ret[0] = c_l.R;
                    ret[1] = c_l.G;
                    ret[2] = c_l.B;
                    ret[3] = 0;
                }
            }
            if (Prj.RGBW_Code == 1)
            {
                ret[0] = c_l.R;
                ret[1] = c_l.G;
                ret[2] = c_l.B;
                ret[3] = 0;
            }
            // Code 2 moves blue to byte 3 and leaves byte 2 zero: (10,20,30) gives 10,20,0,30.
            if (Prj.RGBW_Code == 2)
            {
                ret[0] = c_l.R;
                ret[1] = c_l.G;
                ret[2] = 0;
                ret[3] = c_l.B;
            }
            // Code 3 moves green to byte 3 and leaves byte 1 zero.
            if (Prj.RGBW_Code == 3)
            {
                ret[0] = c_l.R;
                ret[1] = 0;
                ret[2] = c_l.B;
                ret[3] = c_l.G;
            }
            // Code 4 moves red to byte 3 and leaves byte 0 zero.
            if (Prj.RGBW_Code == 4)
            {
                ret[0] = 0;
                ret[1] = c_l.G;
                ret[2] = c_l.B;
                ret[3] = c_l.R;
            }
            return ret;
        }

        /// <summary>
        /// Packs two outputs, OLGO[0] and OLGO[1], point by point into bit-sliced bytes. For each
        /// channel, byte k holds bit 7-k of that channel. The first output goes into the high
        /// nibble and the second into the low nibble, with the nibble bit chosen by group. The
        /// returned array is the dat field itself, which is replaced on every call.
        /// </summary>
        private byte[] Export_QP2000(Bitmap bm, int prog)
        {
            // The masks run from the most significant bit down, so k = 0 tests bit 7.
            byte[] bitMask = new byte[8]
            {
                128,
                64,
                32,
                16,
                8,
                4,
                2,
                1
            };
            // Each group owns one bit in each nibble, so four groups times two outputs fill all
            // eight bits of a byte.
            byte[] lowNibble = new byte[4] { 1, 2, 4, 8 };
            byte[] highNibble = new byte[4] { 16, 32, 64, 128 };
            int group = 0;
            int point = 0;
            int sector = 0;
            int offset = 0;
            int x1 = 0;
            int y1 = 0;
            int x2 = 0;
            int y2 = 0;
            Color out1 = Color.Black;
            Color pixel1 = Color.Black;
            Color out2 = Color.Black;
            Color pixel2 = Color.Black;
            // The buffer starts zeroed, and bits are only ever ORed in, so unmapped or dark points
            // leave zeros. Each sector of 2112 bytes holds 4 groups of 88 points, 352 in all. With
            // GapSector 2 that is 4224 bytes and 704 points. A higher PointMax indexes past the
            // end and throws, and Play's outer catch skips the frame write.
            dat = new byte[2112 * Prj.GapSector];
            for (point = 0; point < Prj.PointMax; point++)
            {
                out1 = Color.FromArgb(0, 0, 0);
                // When chekbit marks the point as unused, no pixel is read and the point stays
                // black.
                if (chekbit[0, point])
                {
                    x1 = OLGO[0].DAT[point].X + Prj.Offset_OLGO.X;
                    y1 = OLGO[0].DAT[point].Y + Prj.Offset_OLGO.Y;
                    pixel1 = bm.GetPixel(x1, y1);
                    // The pixel is taken at the mapped coordinate plus the shared offset and
                    // passed through the per-channel lookup tables r_lim, g_lim and b_lim.
                    pixel1 = Color.FromArgb(r_lim[pixel1.R], g_lim[pixel1.G], b_lim[pixel1.B]);
                    // The noise gate blanks a pixel only when all three channels are below
                    // Prj.Noise. With Noise 10, (5,5,9) becomes black, but (5,5,10) keeps all its
                    // values.
                    if (pixel1.R < Prj.Noise && pixel1.G < Prj.Noise && pixel1.B < Prj.Noise)
                    {
                        out1 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // RGB_Sequence reorders the channels per point. Sequence 3 turns (R,G,B) =
                        // (1,2,3) into (2,3,1). Any value outside 0 to 5 leaves the point black.
                        if (OLGO[0].RGB_Sequence[point] == 0)
                        {
                            out1 = Color.FromArgb(pixel1.R, pixel1.G, pixel1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 1)
                        {
                            out1 = Color.FromArgb(pixel1.R, pixel1.B, pixel1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 2)
                        {
                            out1 = Color.FromArgb(pixel1.G, pixel1.R, pixel1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 3)
                        {
                            out1 = Color.FromArgb(pixel1.G, pixel1.B, pixel1.R);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 4)
                        {
                            out1 = Color.FromArgb(pixel1.B, pixel1.R, pixel1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 5)
                        {
                            out1 = Color.FromArgb(pixel1.B, pixel1.G, pixel1.R);
                        }
                    }
                }
                // The second output repeats the same steps using OLGO[1], with the same
                // Offset_OLGO as the first.
                out2 = Color.FromArgb(0, 0, 0);
                if (chekbit[1, point])
                {
                    x2 = OLGO[1].DAT[point].X + Prj.Offset_OLGO.X;
                    y2 = OLGO[1].DAT[point].Y + Prj.Offset_OLGO.Y;
                    pixel2 = bm.GetPixel(x2, y2);
                    pixel2 = Color.FromArgb(r_lim[pixel2.R], g_lim[pixel2.G], b_lim[pixel2.B]);
                    if (pixel2.R < Prj.Noise && pixel2.G < Prj.Noise && pixel2.B < Prj.Noise)
                    {
                        out2 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        if (OLGO[1].RGB_Sequence[point] == 0)
                        {
                            out2 = Color.FromArgb(pixel2.R, pixel2.G, pixel2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 1)
                        {
                            out2 = Color.FromArgb(pixel2.R, pixel2.B, pixel2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 2)
                        {
                            out2 = Color.FromArgb(pixel2.G, pixel2.R, pixel2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 3)
                        {
                            out2 = Color.FromArgb(pixel2.G, pixel2.B, pixel2.R);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 4)
                        {
                            out2 = Color.FromArgb(pixel2.B, pixel2.R, pixel2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 5)
                        {
                            out2 = Color.FromArgb(pixel2.B, pixel2.G, pixel2.R);
                        }
                    }
                }
                // If out1.R is 0x80 with group 0, the loop ORs 16 into dat[offset+sector]. Red
                // fills the first eight bytes of the point, green the next eight and blue the last
                // eight.
                for (int k = 0; k < 8; k++)
                {
                    if ((out1.R & bitMask[k]) == bitMask[k])
                    {
                        dat[k + offset + sector] = (byte)(dat[k + offset + sector] | highNibble[group]);
                    }
                    if ((out2.R & bitMask[k]) == bitMask[k])
                    {
                        dat[k + offset + sector] = (byte)(dat[k + offset + sector] | lowNibble[group]);
                    }
                }
                for (int k = 0; k < 8; k++)
                {
                    if ((out1.G & bitMask[k]) == bitMask[k])
                    {
                        dat[k + 8 + offset + sector] = (byte)(dat[k + 8 + offset + sector] | highNibble[group]);
                    }
                    if ((out2.G & bitMask[k]) == bitMask[k])
                    {
                        dat[k + 8 + offset + sector] = (byte)(dat[k + 8 + offset + sector] | lowNibble[group]);
                    }
                }
                for (int k = 0; k < 8; k++)
                {
                    if ((out1.B & bitMask[k]) == bitMask[k])
                    {
                        dat[k + 16 + offset + sector] = (byte)(dat[k + 16 + offset + sector] | highNibble[group]);
                    }
                    if ((out2.B & bitMask[k]) == bitMask[k])
                    {
                        dat[k + 16 + offset + sector] = (byte)(dat[k + 16 + offset + sector] | lowNibble[group]);
                    }
                }
                // Each point takes 24 bytes, and 2112/24 = 88 points fit before offset wraps, so
                // equality is always hit exactly. Point 100, for example, falls in group 1 at
                // offset 12*24 = 288 of sector 0.
                offset += 24;
                if (offset == 2112)
                {
                    offset = 0;
                    group++;
                    if (group == 4)
                    {
                        sector += 2112;
                        group = 0;
                    }
                }
            }
            return dat;
        }

        /// <summary>
        /// Works like Export_QP2000 but packs only the red channel, which Play supplies as gray in
        /// RGBW mode 1. Each point therefore takes 8 bytes instead of 24.
        /// </summary>
        private byte[] Export_QP2000_W(Bitmap bm, int prog)
        {
            byte[] bitMask = new byte[8]
            {
                128,
                64,
                32,
                16,
                8,
                4,
                2,
                1
            };
            byte[] lowNibble = new byte[4] { 1, 2, 4, 8 };
            byte[] highNibble = new byte[4] { 16, 32, 64, 128 };
            int group = 0;
            int point = 0;
            int sector = 0;
            int offset = 0;
            int x1 = 0;
            int y1 = 0;
            int x2 = 0;
            int y2 = 0;
            Color out1 = Color.Black;
            Color pixel1 = Color.Black;
            Color out2 = Color.Black;
            Color pixel2 = Color.Black;
            // At 8 bytes per point, one group holds 2112/8 = 264 points and one sector 1056, which
            // sets the PointMax limit for a given GapSector.
            dat = new byte[2112 * Prj.GapSector];
            for (point = 0; point < Prj.PointMax; point++)
            {
                out1 = Color.FromArgb(0, 0, 0);
                if (chekbit[0, point])
                {
                    x1 = OLGO[0].DAT[point].X + Prj.Offset_OLGO.X;
                    y1 = OLGO[0].DAT[point].Y + Prj.Offset_OLGO.Y;
                    pixel1 = bm.GetPixel(x1, y1);
                    pixel1 = Color.FromArgb(r_lim[pixel1.R], g_lim[pixel1.G], b_lim[pixel1.B]);
                    if (pixel1.R < Prj.Noise && pixel1.G < Prj.Noise && pixel1.B < Prj.Noise)
                    {
                        out1 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        if (OLGO[0].RGB_Sequence[point] == 0)
                        {
                            out1 = Color.FromArgb(pixel1.R, pixel1.G, pixel1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 1)
                        {
                            out1 = Color.FromArgb(pixel1.R, pixel1.B, pixel1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 2)
                        {
                            out1 = Color.FromArgb(pixel1.G, pixel1.R, pixel1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 3)
                        {
                            out1 = Color.FromArgb(pixel1.G, pixel1.B, pixel1.R);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 4)
                        {
                            out1 = Color.FromArgb(pixel1.B, pixel1.R, pixel1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 5)
                        {
                            out1 = Color.FromArgb(pixel1.B, pixel1.G, pixel1.R);
                        }
                    }
                }
                out2 = Color.FromArgb(0, 0, 0);
                if (chekbit[1, point])
                {
                    x2 = OLGO[1].DAT[point].X + Prj.Offset_OLGO.X;
                    y2 = OLGO[1].DAT[point].Y + Prj.Offset_OLGO.Y;
                    pixel2 = bm.GetPixel(x2, y2);
                    pixel2 = Color.FromArgb(r_lim[pixel2.R], g_lim[pixel2.G], b_lim[pixel2.B]);
                    if (pixel2.R < Prj.Noise && pixel2.G < Prj.Noise && pixel2.B < Prj.Noise)
                    {
                        out2 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        if (OLGO[1].RGB_Sequence[point] == 0)
                        {
                            out2 = Color.FromArgb(pixel2.R, pixel2.G, pixel2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 1)
                        {
                            out2 = Color.FromArgb(pixel2.R, pixel2.B, pixel2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 2)
                        {
                            out2 = Color.FromArgb(pixel2.G, pixel2.R, pixel2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 3)
                        {
                            out2 = Color.FromArgb(pixel2.G, pixel2.B, pixel2.R);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 4)
                        {
                            out2 = Color.FromArgb(pixel2.B, pixel2.R, pixel2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 5)
                        {
                            out2 = Color.FromArgb(pixel2.B, pixel2.G, pixel2.R);
                        }
                    }
                }
                // Only red is sliced, with out1 in the high nibble and out2 in the low nibble, as
                // in the color packer.
                for (int k = 0; k < 8; k++)
                {
                    if ((out1.R & bitMask[k]) == bitMask[k])
                    {
                        dat[k + offset + sector] = (byte)(dat[k + offset + sector] | highNibble[group]);
                    }
                    if ((out2.R & bitMask[k]) == bitMask[k])
                    {
                        dat[k + offset + sector] = (byte)(dat[k + offset + sector] | lowNibble[group]);
                    }
                }

                // The offset advances by 8 and wraps exactly at 2112. Point 300, for example,
                // falls in group 1 at offset (300-264)*8 = 288.
                offset += 8;
                if (offset == 2112)
                {
                    offset = 0;
                    group++;
                    if (group == 4)
                    {
                        sector += 2112;
                        group = 0;
                    }
                }
            }
            return dat;
        }
    }
}
