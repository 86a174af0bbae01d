using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        /// <summary>
        /// Builds one RGBW data image from bm, for four output lines at once. Each point takes 32
        /// bytes, and each byte carries one bit from each of the four lines. The result is stored
        /// in dat and also returned.
        /// </summary>
        private byte[] Export_QP4000_RGBW(Bitmap bm, int prog)
        {
            // Bit masks in most-significant-first order, so p = 0 tests bit 7 of a channel and
            // each channel goes out high bit first.
            byte[] _1bits = new byte[8] { 0x80, 0x40, 0x20, 0x10, 0x8, 0x4, 0x2, 0x1 };

            // Index 0 puts this line's bit in the low nibble and index 1 in the high nibble.
            // one_next picks which nibble is in use.
            byte[] c_1 = new byte[2] { 0x1, 0x10 };
            byte[] c_2 = new byte[2] { 0x2, 0x20 };
            byte[] c_3 = new byte[2] { 0x4, 0x40 };
            byte[] c_4 = new byte[2] { 0x8, 0x80 };

            int one_next = 0;
            int one_next_file = 0;
            int one_next_array = 0;
            int one_pos = 0;

            int two_next = 0;

            int thr_next = 0;

            int for_next = 0;

            // 子工作 4pcs LED
            Color out_1 = Color.FromArgb(0, 0, 0);
            Color out_2 = Color.FromArgb(0, 0, 0);
            Color out_3 = Color.FromArgb(0, 0, 0);
            Color out_4 = Color.FromArgb(0, 0, 0);
            Color co1 = Color.FromArgb(0, 0, 0);
            Color co2 = Color.FromArgb(0, 0, 0);
            Color co3 = Color.FromArgb(0, 0, 0);
            Color co4 = Color.FromArgb(0, 0, 0);
            int Yb = 0;
            int Yw = 0;
            int Yg = 0;
            int Yr = 0;

            // 灌檔
            byte[] result = new byte[4];
            // The bits below are set with OR only, so they depend on this array being freshly
            // zeroed by new.
            dat = new byte[2112 * Prj.GapSector];
            // Each 2112-byte block holds 132 points: 66 in the low nibble and 66 in the high
            // nibble. So 792 points fill six blocks, and dat holds them only when Prj.GapSector is
            // at least 6. This clamp also changes Prj.PointMax itself.
            if (Prj.PointMax > 792) Prj.PointMax = 792;

            for (int i = 0; i < Prj.PointMax; i++)
            {
                out_2 = Color.FromArgb(0, 0, 0);
                // A line with no DAT, no chekbit, or fewer entries than i, packs black for this point.
                co1 = co2 = co3 = co4 = Color.FromArgb(0, 0, 0); Yb = Yw = Yg = Yr = 0;
                if (OLGO[0].DAT != null && chekbit[0, i])
                {
                    if (i < OLGO[0].DAT.Length)
                    {
                        // All four lines use the same Prj.Offset_OLGO shift. GetPixel throws
                        // ArgumentOutOfRangeException if the shifted point falls outside bm.
                        one_pos = OLGO[0].DAT[i].X + Prj.Offset_OLGO.X;
                        two_next = OLGO[0].DAT[i].Y + Prj.Offset_OLGO.Y;
                        out_2 = bm.GetPixel(one_pos, two_next);
                        // The limit tables are indexed by a 0-255 channel value, so each one needs
                        // 256 entries.
                        out_2 = Color.FromArgb(r_lim[out_2.R], g_lim[out_2.G], b_lim[out_2.B]);


                        // The pixel goes dark only when all three channels are below Prj.Noise. If
                        // any one channel reaches it, all three are kept.
                        if ((out_2.R < Prj.Noise) && (out_2.G < Prj.Noise) && (out_2.B < Prj.Noise))
                        {
                            co1 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            // RGB_Sequence sets which source channel lands in each of the R, G and
                            // B slots. For example, 3 gives (G, B, R).
                            if (OLGO[0].RGB_Sequence[i] == 0) co1 = Color.FromArgb(out_2.R, out_2.G, out_2.B);
                            if (OLGO[0].RGB_Sequence[i] == 1) co1 = Color.FromArgb(out_2.R, out_2.B, out_2.G);
                            if (OLGO[0].RGB_Sequence[i] == 2) co1 = Color.FromArgb(out_2.G, out_2.R, out_2.B);
                            if (OLGO[0].RGB_Sequence[i] == 3) co1 = Color.FromArgb(out_2.G, out_2.B, out_2.R);
                            if (OLGO[0].RGB_Sequence[i] == 4) co1 = Color.FromArgb(out_2.B, out_2.R, out_2.G);
                            if (OLGO[0].RGB_Sequence[i] == 5) co1 = Color.FromArgb(out_2.B, out_2.G, out_2.R);
                        }

                        // The first three bytes replace the colour, and the fourth is this line's
                        // white value.
                        result = f_rgbw_code(co1);
                        co1 = Color.FromArgb(result[0], result[1], result[2]);
                        Yb = result[3];
                    }
                }

                // 子工作內容 sub-job 2
                out_3 = Color.FromArgb(0, 0, 0);
                if (OLGO[1].DAT != null && chekbit[1, i])
                {
                    if (i < OLGO[1].DAT.Length)
                    {
                        two_next = OLGO[1].DAT[i].X + Prj.Offset_OLGO.X;
                        thr_next = OLGO[1].DAT[i].Y + Prj.Offset_OLGO.Y;
                        out_3 = bm.GetPixel(two_next, thr_next);
                        out_3 = Color.FromArgb(r_lim[out_3.R], g_lim[out_3.G], b_lim[out_3.B]);

                        if ((out_3.R < Prj.Noise) && (out_3.G < Prj.Noise) && (out_3.B < Prj.Noise))
                        {
                            co2 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[1].RGB_Sequence[i] == 0) co2 = Color.FromArgb(out_3.R, out_3.G, out_3.B);
                            if (OLGO[1].RGB_Sequence[i] == 1) co2 = Color.FromArgb(out_3.R, out_3.B, out_3.G);
                            if (OLGO[1].RGB_Sequence[i] == 2) co2 = Color.FromArgb(out_3.G, out_3.R, out_3.B);
                            if (OLGO[1].RGB_Sequence[i] == 3) co2 = Color.FromArgb(out_3.G, out_3.B, out_3.R);
                            if (OLGO[1].RGB_Sequence[i] == 4) co2 = Color.FromArgb(out_3.B, out_3.R, out_3.G);
                            if (OLGO[1].RGB_Sequence[i] == 5) co2 = Color.FromArgb(out_3.B, out_3.G, out_3.R);
                        }

                        result = f_rgbw_code(co2);
                        co2 = Color.FromArgb(result[0], result[1], result[2]);
                        Yw = result[3];
                    }
                }

                // 子工作內容 sub-job 3
                out_4 = Color.FromArgb(0, 0, 0);
                if (OLGO[2].DAT != null && chekbit[2, i])
                {
                    if (i < OLGO[2].DAT.Length)
                    {
                        thr_next = OLGO[2].DAT[i].X + Prj.Offset_OLGO.X;
                        for_next = OLGO[2].DAT[i].Y + Prj.Offset_OLGO.Y;
                        out_4 = bm.GetPixel(thr_next, for_next);
                        out_4 = Color.FromArgb(r_lim[out_4.R], g_lim[out_4.G], b_lim[out_4.B]);

                        if ((out_4.R < Prj.Noise) && (out_4.G < Prj.Noise) && (out_4.B < Prj.Noise))
                        {
                            co3 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[2].RGB_Sequence[i] == 0) co3 = Color.FromArgb(out_4.R, out_4.G, out_4.B);
                            if (OLGO[2].RGB_Sequence[i] == 1) co3 = Color.FromArgb(out_4.R, out_4.B, out_4.G);
                            if (OLGO[2].RGB_Sequence[i] == 2) co3 = Color.FromArgb(out_4.G, out_4.R, out_4.B);
                            if (OLGO[2].RGB_Sequence[i] == 3) co3 = Color.FromArgb(out_4.G, out_4.B, out_4.R);
                            if (OLGO[2].RGB_Sequence[i] == 4) co3 = Color.FromArgb(out_4.B, out_4.R, out_4.G);
                            if (OLGO[2].RGB_Sequence[i] == 5) co3 = Color.FromArgb(out_4.B, out_4.G, out_4.R);
                        }

                        result = f_rgbw_code(co3);
                        co3 = Color.FromArgb(result[0], result[1], result[2]);
                        Yg = result[3];
                    }
                }

                // 子工作內容 sub-job 4
                out_1 = Color.FromArgb(0, 0, 0);
                if (OLGO[3].DAT != null && chekbit[3, i])
                {
                    if (i < OLGO[3].DAT.Length)
                    {
                        for_next = OLGO[3].DAT[i].X + Prj.Offset_OLGO.X;
                        one_pos = OLGO[3].DAT[i].Y + Prj.Offset_OLGO.Y;
                        out_1 = bm.GetPixel(for_next, one_pos);
                        out_1 = Color.FromArgb(r_lim[out_1.R], g_lim[out_1.G], b_lim[out_1.B]);

                        if ((out_1.R < Prj.Noise) && (out_1.G < Prj.Noise) && (out_1.B < Prj.Noise))
                        {
                            co4 = Color.FromArgb(0, 0, 0);
                        }
                        else
                        {
                            if (OLGO[3].RGB_Sequence[i] == 0) co4 = Color.FromArgb(out_1.R, out_1.G, out_1.B);
                            if (OLGO[3].RGB_Sequence[i] == 1) co4 = Color.FromArgb(out_1.R, out_1.B, out_1.G);
                            if (OLGO[3].RGB_Sequence[i] == 2) co4 = Color.FromArgb(out_1.G, out_1.R, out_1.B);
                            if (OLGO[3].RGB_Sequence[i] == 3) co4 = Color.FromArgb(out_1.G, out_1.B, out_1.R);
                            if (OLGO[3].RGB_Sequence[i] == 4) co4 = Color.FromArgb(out_1.B, out_1.R, out_1.G);
                            if (OLGO[3].RGB_Sequence[i] == 5) co4 = Color.FromArgb(out_1.B, out_1.G, out_1.R);
                        }
                        result = f_rgbw_code(co4);
                        co4 = Color.FromArgb(result[0], result[1], result[2]);
                        Yr = result[3];
                    }
                }

                // 這邊RGBW 都先生成了個別色彩
                for (int p = 0; p < 8; p++)
                {
                    // Per point, offsets 0-7 hold R, 8-15 G, 16-23 B and 24-31 W, one bit per
                    // byte. Lines map in reverse order: OLGO[0] goes to c_4, OLGO[1] to c_3,
                    // OLGO[2] to c_2 and OLGO[3] to c_1.
                    if ((co1.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + one_next_array + one_next_file] = (byte)(dat[p + one_next_array + one_next_file] | c_4[one_next]);
                    }
                    if ((co2.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + one_next_array + one_next_file] = (byte)(
                       dat[p + one_next_array + one_next_file] | c_3[one_next]);
                    }
                    if ((co3.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + one_next_array + one_next_file] = (byte)(
                       dat[p + one_next_array + one_next_file] | c_2[one_next]);
                    }
                    if ((co4.R & _1bits[p]) == _1bits[p])
                    {
                        dat[p + one_next_array + one_next_file] = (byte)(
                       dat[p + one_next_array + one_next_file] | c_1[one_next]);
                    }

                }

                // This is the same packing for G, shifted 8 bytes into the point's 32.
                for (int p = 0; p < 8; p++)
                {
                    if ((co1.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + one_next_array + one_next_file] = (byte)(dat[p + 8 + one_next_array + one_next_file] | c_4[one_next]);
                    }
                    if ((co2.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + one_next_array + one_next_file] = (byte)(
                       dat[p + 8 + one_next_array + one_next_file] | c_3[one_next]);
                    }
                    if ((co3.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + one_next_array + one_next_file] = (byte)(
                       dat[p + 8 + one_next_array + one_next_file] | c_2[one_next]);
                    }
                    if ((co4.G & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 8 + one_next_array + one_next_file] = (byte)(
                       dat[p + 8 + one_next_array + one_next_file] | c_1[one_next]);
                    }
                }

                for (int p = 0; p < 8; p++)
                {
                    if ((co1.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + one_next_array + one_next_file] = (byte)(dat[p + 16 + one_next_array + one_next_file] | c_4[one_next]);
                    }
                    if ((co2.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + one_next_array + one_next_file] = (byte)(
                       dat[p + 16 + one_next_array + one_next_file] | c_3[one_next]);
                    }
                    if ((co3.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + one_next_array + one_next_file] = (byte)(
                       dat[p + 16 + one_next_array + one_next_file] | c_2[one_next]);
                    }
                    if ((co4.B & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 16 + one_next_array + one_next_file] = (byte)(
                       dat[p + 16 + one_next_array + one_next_file] | c_1[one_next]);
                    }
                }

                // W(白色)
                for (int p = 0; p < 8; p++)
                {
                    // The white values from f_rgbw_code go in the last 8 bytes, using the same
                    // line-to-nibble mapping as the colours.
                    if ((Yb & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + one_next_array + one_next_file] = (byte)(dat[p + 24 + one_next_array + one_next_file] | c_4[one_next]);
                    }
                    if ((Yw & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + one_next_array + one_next_file] = (byte)(
                       dat[p + 24 + one_next_array + one_next_file] | c_3[one_next]);
                    }
                    if ((Yg & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + one_next_array + one_next_file] = (byte)(
                       dat[p + 24 + one_next_array + one_next_file] | c_2[one_next]);
                    }
                    if ((Yr & _1bits[p]) == _1bits[p])
                    {
                        dat[p + 24 + one_next_array + one_next_file] = (byte)(
                       dat[p + 24 + one_next_array + one_next_file] | c_1[one_next]);
                    }
                }

                // Worked example: point 70 lands in the high nibble at byte 128 of block 0. Points
                // 0-65 use bytes 0-2111 in the low nibble, and points 66-131 reuse the same bytes
                // in the high nibble.
                one_next_array += 32;
                if (one_next_array == 2112)
                {
                    one_next_array = 0;
                    one_next += 1;
                    // Once both nibbles of a block are full, the next block starts. For example,
                    // point 140 is written at 2112 + 8 × 32 = 2368, in the low nibble.
                    if (one_next == 2)
                    {
                        one_next_file += 2112;
                        one_next = 0;
                    }
                }
            }
            return dat;
        }
    }
}
