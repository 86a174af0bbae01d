/*
 * Builds the byte image for one program by sampling four light lines (OLGO[0..3]) from a bitmap,
 * one point at a time, up to 792 points. Each sample is colour-corrected, noise-gated,
 * channel-reordered and split into red, green, blue and white values by f_rgbw_code. Each point
 * then takes 32 bytes of dat: 8 each for R, G, B and W, most significant bit first. Every byte
 * carries one bit from each of the four lines, in one nibble chosen by board. Each group of 132
 * points fills one 2112-byte block: 66 points in the low nibbles, then 66 in the high nibbles.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        private byte[] Export_QP4000_RGBW(Bitmap bm, int prog)
        {
            // Masks run from the most significant bit down, so byte p of each 8-byte run holds bit
            // 7-p of the value.
            byte[] _1bits = new byte[8] { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };

            // Index 0 puts this line's bit in the low nibble and index 1 in the high nibble.
            // board picks which nibble is in use.
            byte[] c_1 = new byte[2] { 0x1, 0x10 };
            byte[] c_2 = new byte[2] { 0x2, 0x20 };
            byte[] c_3 = new byte[2] { 0x4, 0x40 };
            byte[] c_4 = new byte[2] { 0x8, 0x80 };

            // 0 writes low nibbles, 1 writes high nibbles of the same 2112 bytes; it flips each
            // time set fills a block.
            int board = 0;
            // Start offset in dat of the current 2112-byte block; it grows only after both nibbles
            // of a block are used.
            int data_set = 0;
            // Byte offset of the current point inside the block; it goes up by 32 per point, so 66
            // points fill 2112 bytes.
            int set = 0;
            int pos1 = 0;

            int pos2 = 0;

            int pos3 = 0;

            int pos4 = 0;

            // 子工作 4pcs LED
            Color pixel4 = Color.FromArgb(0, 0, 0);
            Color pixel1 = Color.FromArgb(0, 0, 0);
            Color pixel2 = Color.FromArgb(0, 0, 0);
            Color pixel3 = Color.FromArgb(0, 0, 0);
            Color co1 = Color.FromArgb(0, 0, 0);
            Color co2 = Color.FromArgb(0, 0, 0);
            Color co3 = Color.FromArgb(0, 0, 0);
            Color co4 = Color.FromArgb(0, 0, 0);
            // White levels of the four lines, taken from the fourth byte of f_rgbw_code's result.
            int w1 = 0;
            int w2 = 0;
            int w3 = 0;
            int w4 = 0;

            // 灌檔
            byte[] result = new byte[4];
            // A fresh array starts all zero, and the loops below only OR bits in, so nothing left
            // from an earlier export can show through.
            dat = new byte[2112 * Prj.GapSector];
            // The cap is written back into Prj.PointMax, so it stays after this call; 792 points
            // are 6 blocks of 132 points.
            if (Prj.PointMax > 792) Prj.PointMax = 792;

            for (int i = 0; i < Prj.PointMax; i++)
            {
                pixel1 = Color.FromArgb(0, 0, 0);
                // A line with no DAT, no chekbit, or fewer entries than i, packs black for this point.
                co1 = co2 = co3 = co4 = Color.FromArgb(0, 0, 0); w1 = w2 = w3 = w4 = 0;
                if (OLGO[0].DAT != null && chekbit[0, i])
                {
                    if (i < OLGO[0].DAT.Length)
                    {
                        // The bitmap position is the stored point plus the shared Prj.Offset_OLGO;
                        // Bitmap.GetPixel throws if the result falls outside the bitmap.
                        pos1 = OLGO[0].DAT[i].X + Prj.Offset_OLGO.X;
                        pos2 = OLGO[0].DAT[i].Y + Prj.Offset_OLGO.Y;
                        pixel1 = bm.GetPixel(pos1, pos2);
                        // Each channel is replaced by the entry at its own value in r_lim, g_lim
                        // or b_lim.
                        pixel1 = Color.FromArgb(r_lim[pixel1.R], g_lim[pixel1.G], b_lim[pixel1.B]);


                        // A pixel only counts if some channel reaches Prj.Noise; if all three are
                        // below it, the point is sent as black.
                        if ((pixel1.R < Prj.Noise) && (pixel1.G < Prj.Noise) && (pixel1.B < Prj.Noise))
                        {
                            co1 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            // RGB_Sequence gives the channel order for this point; for example 2
                            // turns (10,20,30) into (20,10,30). A value outside 0 to 5 matches no
                            // case, so co1 keeps the black set at the top of the loop.
                            if (OLGO[0].RGB_Sequence[i] == 0) co1 = Color.FromArgb(pixel1.R, pixel1.G, pixel1.B);
                            if (OLGO[0].RGB_Sequence[i] == 1) co1 = Color.FromArgb(pixel1.R, pixel1.B, pixel1.G);
                            if (OLGO[0].RGB_Sequence[i] == 2) co1 = Color.FromArgb(pixel1.G, pixel1.R, pixel1.B);
                            if (OLGO[0].RGB_Sequence[i] == 3) co1 = Color.FromArgb(pixel1.G, pixel1.B, pixel1.R);
                            if (OLGO[0].RGB_Sequence[i] == 4) co1 = Color.FromArgb(pixel1.B, pixel1.R, pixel1.G);
                            if (OLGO[0].RGB_Sequence[i] == 5) co1 = Color.FromArgb(pixel1.B, pixel1.G, pixel1.R);
                        }

                        // The first three result bytes become the colour to pack and the fourth is
                        // the white level; black points go through this step as well.
                        result = f_rgbw_code(co1);
                        co1 = Color.FromArgb(result[0], result[1], result[2]);
                        w1 = result[3];
                    }
                }

                // 子工作內容 sub-job 2
                pixel2 = Color.FromArgb(0, 0, 0);
                // Same steps for the second line; pos2 and pos3 are only scratch coordinates here,
                // so reusing them from line one does no harm.
                if (OLGO[1].DAT != null && chekbit[1, i])
                {
                    if (i < OLGO[1].DAT.Length)
                    {
                        pos2 = OLGO[1].DAT[i].X + Prj.Offset_OLGO.X;
                        pos3 = OLGO[1].DAT[i].Y + Prj.Offset_OLGO.Y;
                        pixel2 = bm.GetPixel(pos2, pos3);
                        pixel2 = Color.FromArgb(r_lim[pixel2.R], g_lim[pixel2.G], b_lim[pixel2.B]);

                        if ((pixel2.R < Prj.Noise) && (pixel2.G < Prj.Noise) && (pixel2.B < Prj.Noise))
                        {
                            co2 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[1].RGB_Sequence[i] == 0) co2 = Color.FromArgb(pixel2.R, pixel2.G, pixel2.B);
                            if (OLGO[1].RGB_Sequence[i] == 1) co2 = Color.FromArgb(pixel2.R, pixel2.B, pixel2.G);
                            if (OLGO[1].RGB_Sequence[i] == 2) co2 = Color.FromArgb(pixel2.G, pixel2.R, pixel2.B);
                            if (OLGO[1].RGB_Sequence[i] == 3) co2 = Color.FromArgb(pixel2.G, pixel2.B, pixel2.R);
                            if (OLGO[1].RGB_Sequence[i] == 4) co2 = Color.FromArgb(pixel2.B, pixel2.R, pixel2.G);
                            if (OLGO[1].RGB_Sequence[i] == 5) co2 = Color.FromArgb(pixel2.B, pixel2.G, pixel2.R);
                        }

                        result = f_rgbw_code(co2);
                        co2 = Color.FromArgb(result[0], result[1], result[2]);
                        w2 = result[3];
                    }
                }

                // 子工作內容 sub-job 3
                pixel3 = Color.FromArgb(0, 0, 0);
                // Same steps for the third line, again with pos3 and pos4 as scratch coordinates.
                if (OLGO[2].DAT != null && chekbit[2, i])
                {
                    if (i < OLGO[2].DAT.Length)
                    {
                        pos3 = OLGO[2].DAT[i].X + Prj.Offset_OLGO.X;
                        pos4 = OLGO[2].DAT[i].Y + Prj.Offset_OLGO.Y;
                        pixel3 = bm.GetPixel(pos3, pos4);
                        pixel3 = Color.FromArgb(r_lim[pixel3.R], g_lim[pixel3.G], b_lim[pixel3.B]);

                        if ((pixel3.R < Prj.Noise) && (pixel3.G < Prj.Noise) && (pixel3.B < Prj.Noise))
                        {
                            co3 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[2].RGB_Sequence[i] == 0) co3 = Color.FromArgb(pixel3.R, pixel3.G, pixel3.B);
                            if (OLGO[2].RGB_Sequence[i] == 1) co3 = Color.FromArgb(pixel3.R, pixel3.B, pixel3.G);
                            if (OLGO[2].RGB_Sequence[i] == 2) co3 = Color.FromArgb(pixel3.G, pixel3.R, pixel3.B);
                            if (OLGO[2].RGB_Sequence[i] == 3) co3 = Color.FromArgb(pixel3.G, pixel3.B, pixel3.R);
                            if (OLGO[2].RGB_Sequence[i] == 4) co3 = Color.FromArgb(pixel3.B, pixel3.R, pixel3.G);
                            if (OLGO[2].RGB_Sequence[i] == 5) co3 = Color.FromArgb(pixel3.B, pixel3.G, pixel3.R);
                        }

                        result = f_rgbw_code(co3);
                        co3 = Color.FromArgb(result[0], result[1], result[2]);
                        w3 = result[3];
                    }
                }

                // 子工作內容 sub-job 4
                pixel4 = Color.FromArgb(0, 0, 0);
                // Same steps for the fourth line; the coordinate variables are reused once more
                // and read only inside this block.
                if (OLGO[3].DAT != null && chekbit[3, i])
                {
                    if (i < OLGO[3].DAT.Length)
                    {
                        pos4 = OLGO[3].DAT[i].X + Prj.Offset_OLGO.X;
                        pos1 = OLGO[3].DAT[i].Y + Prj.Offset_OLGO.Y;
                        pixel4 = bm.GetPixel(pos4, pos1);
                        pixel4 = Color.FromArgb(r_lim[pixel4.R], g_lim[pixel4.G], b_lim[pixel4.B]);

                        if ((pixel4.R < Prj.Noise) && (pixel4.G < Prj.Noise) && (pixel4.B < Prj.Noise))
                        {
                            co4 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[3].RGB_Sequence[i] == 0) co4 = Color.FromArgb(pixel4.R, pixel4.G, pixel4.B);
                            if (OLGO[3].RGB_Sequence[i] == 1) co4 = Color.FromArgb(pixel4.R, pixel4.B, pixel4.G);
                            if (OLGO[3].RGB_Sequence[i] == 2) co4 = Color.FromArgb(pixel4.G, pixel4.R, pixel4.B);
                            if (OLGO[3].RGB_Sequence[i] == 3) co4 = Color.FromArgb(pixel4.G, pixel4.B, pixel4.R);
                            if (OLGO[3].RGB_Sequence[i] == 4) co4 = Color.FromArgb(pixel4.B, pixel4.R, pixel4.G);
                            if (OLGO[3].RGB_Sequence[i] == 5) co4 = Color.FromArgb(pixel4.B, pixel4.G, pixel4.R);
                        }
                        result = f_rgbw_code(co4);
                        co4 = Color.FromArgb(result[0], result[1], result[2]);
                        w4 = result[3];
                    }
                }

                // 這邊RGBW 都先生成了個別色彩
                for (int p = 0; p < 8; p++)
                {
                    // Line one sets the 0x08 or 0x80 bit, line two 0x04 or 0x40, line three 0x02
                    // or 0x20, and line four 0x01 or 0x10. For example co1.R = 0xA0 on board 0
                    // matches p = 0 and p = 2, so bytes 0 and 2 of this point get 0x08.
                    if ((co1.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + set + data_set] = (byte)(dat[p + set + data_set] | c_4[board]);
                    }
                    if ((co2.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + set + data_set] = (byte)(
                       dat[p + set + data_set] | c_3[board]);
                    }
                    if ((co3.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + set + data_set] = (byte)(
                       dat[p + set + data_set] | c_2[board]);
                    }
                    if ((co4.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + set + data_set] = (byte)(
                       dat[p + set + data_set] | c_1[board]);
                    }

                }

                // Green takes the next 8 bytes of the point, at offsets 8 to 15, packed the same
                // way as red.
                for (int p = 0; p < 8; p++)
                {
                    if ((co1.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + set + data_set] = (byte)(dat[p + 8 + set + data_set] | c_4[board]);
                    }
                    if ((co2.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + set + data_set] = (byte)(
                       dat[p + 8 + set + data_set] | c_3[board]);
                    }
                    if ((co3.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + set + data_set] = (byte)(
                       dat[p + 8 + set + data_set] | c_2[board]);
                    }
                    if ((co4.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + set + data_set] = (byte)(
                       dat[p + 8 + set + data_set] | c_1[board]);
                    }
                }

                // Blue takes offsets 16 to 23.
                for (int p = 0; p < 8; p++)
                {
                    if ((co1.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + set + data_set] = (byte)(dat[p + 16 + set + data_set] | c_4[board]);
                    }
                    if ((co2.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + set + data_set] = (byte)(
                       dat[p + 16 + set + data_set] | c_3[board]);
                    }
                    if ((co3.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + set + data_set] = (byte)(
                       dat[p + 16 + set + data_set] | c_2[board]);
                    }
                    if ((co4.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + set + data_set] = (byte)(
                       dat[p + 16 + set + data_set] | c_1[board]);
                    }
                }

                // W(白色)
                for (int p = 0; p < 8; p++)
                {
                    // White takes offsets 24 to 31, the last of the point's 32 bytes.
                    if ((w1 & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + set + data_set] = (byte)(dat[p + 24 + set + data_set] | c_4[board]);
                    }
                    if ((w2 & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + set + data_set] = (byte)(
                       dat[p + 24 + set + data_set] | c_3[board]);
                    }
                    if ((w3 & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + set + data_set] = (byte)(
                       dat[p + 24 + set + data_set] | c_2[board]);
                    }
                    if ((w4 & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + set + data_set] = (byte)(
                       dat[p + 24 + set + data_set] | c_1[board]);
                    }
                }

                // Worked example: after 66 points set reaches 2112, so point 66 is written from
                // offset 0 again but in the high nibbles. Point 70 goes to bytes 128 to 159 of
                // block 0.
                set += 32;
                if (set == 2112)
                {
                    set = 0;
                    board += 1;
                    // Both nibbles of this block are now full, so point 132 starts block 1 at
                    // offset 2112 in the low nibbles.
                    if (board == 2)
                    {
                        data_set += 2112;
                        board = 0;
                    }
                }
            }
            // The returned array is the same one held in the dat field, not a copy.
            return dat;
        }
    }
}
