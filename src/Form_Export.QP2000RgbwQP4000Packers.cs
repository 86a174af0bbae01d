/*
 * Turns one bitmap frame into a bit-interleaved byte buffer for several LED output layouts. For
 * each point, every packer reads a pixel at that channel's stored coordinate plus Prj.Offset_OLGO,
 * remaps each component through r_lim, g_lim and b_lim, blacks out pixels whose components are all
 * below Prj.Noise, and reorders the components by the point's RGB_Sequence code. Each colour bit
 * is then spread over eight bytes, most significant bit first. Each byte gathers the same bit
 * position from several channels and board passes. Every packer writes into a freshly allocated
 * class field dat, which it also returns. Export_QP2000_RGBW also splits colours into RGB plus
 * white through f_rgbw_code.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        // QP-2000 RGBW 出力制御関数
        byte[] Export_QP2000_RGBW(Bitmap bm, int prog)
        {
            // Packs channels OLGO[0] and OLGO[1] as RGB plus white. LIM is the size of one block
            // in bytes, and BIT_LIM is the 32 bytes one point takes (4 colour planes × 8 bits). So
            // 2112 / 32 = 66 points fill one board pass, and four passes share each block, which
            // gives 264 points per block.
            const int LIM = 2112, BIT_LIM = 32;

            // Walks a component from bit 7 down to bit 0, so the first byte of each colour plane
            // holds the most significant bit.
            byte[] bit_mark = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
            // Low-nibble masks indexed by board, used for OLGO[1]. bit_mark3 holds the matching
            // high-nibble masks for OLGO[0]. For example, on board 2 a set bit from col1 gives
            // 0x40 and one from col2 gives 0x04.
            byte[] bit_mark2 = new byte[] { 0x01, 0x02, 0x04, 0x08 };
            byte[] bit_mark3 = new byte[] { 0x10, 0x20, 0x40, 0x80 };


            // set is the byte offset inside the current board pass, board (0–3) picks the nibble
            // bit, and data_set is the start of the current LIM-byte block.
            int set, bit_set, data_set, board, point, x, y, x2, y2;
            Color col1, col2;
            int w, w2;
            byte[] w_mem = new byte[4];

            // A new zeroed buffer is needed on every call because the packing loops only OR bits
            // in. Reusing the old array would merge the previous frame's bits. With the 792-point
            // cap, a full run spans three blocks (3 × 2112 = 6336 bytes) of the LIM ×
            // Prj.GapSector allocated.
            dat = new byte[LIM * Prj.GapSector];

            set = 0;
            bit_set = 0;
            data_set = 0;
            board = 0;
            point = 0;
            col1 = Color.FromArgb(0, 0, 0);
            col2 = Color.FromArgb(0, 0, 0);
            w = 0;
            w2 = 0;

            // Writes the cap back into Prj, so the project setting itself is changed. 792 is
            // exactly three blocks of 264 points.
            if (Prj.PointMax > 792) Prj.PointMax = 792;

            for (point = 0; point < Prj.PointMax; point++)
            {

                // Reset on every point so that a skipped channel packs zeros instead of the
                // previous point's colour.
                col1 = Color.FromArgb(0, 0, 0);
                w = 0;

                // Channel 0 contributes only when it has coordinate data, its chekbit flag for
                // this point is set, and the point is within DAT. Otherwise it stays black with
                // zero white.
                if (OLGO[0].DAT != null && chekbit[0, point])
                {
                    if (point < OLGO[0].DAT.Length)
                    {

                    // The stored point coordinate is shifted by the shared project offset.
                    // Bitmap.GetPixel throws ArgumentOutOfRangeException if the shifted position
                    // falls outside bm.
                    x = OLGO[0].DAT[point].X + Prj.Offset_OLGO.X;
                    y = OLGO[0].DAT[point].Y + Prj.Offset_OLGO.Y;
                    //Trim 
                    col1 = bm.GetPixel(x, y);
                    // Each component is used as an index (0–255) into its own lookup table. The
                    // noise test below therefore compares the remapped values, not the raw pixel.
                    col1 = Color.FromArgb(r_lim[col1.R], g_lim[col1.G], b_lim[col1.B]);

                    //Noise
                    if (col1.R < Prj.Noise && col1.G < Prj.Noise && col1.B < Prj.Noise)
                    {
                        // A pixel is treated as noise only when all three remapped components are
                        // strictly below Prj.Noise. With Noise = 10, (9,9,9) becomes black but
                        // (9,9,10) is kept whole.
                        col1 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // RGB_Sequence codes 0–5 pick one of the six orders, and the listed source
                        // components fill the R, G and B slots in turn. For example, code 3 turns
                        // (10,20,30) into (20,30,10). Code 0 and any value outside 0–5 leave the
                        // colour as it is.
                        if (OLGO[0].RGB_Sequence[point] == 0)
                        {
                            col1 = Color.FromArgb(col1.R, col1.G, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 1)
                        {
                            col1 = Color.FromArgb(col1.R, col1.B, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 2)
                        {
                            col1 = Color.FromArgb(col1.G, col1.R, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 3)
                        {
                            col1 = Color.FromArgb(col1.G, col1.B, col1.R);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 4)
                        {
                            col1 = Color.FromArgb(col1.B, col1.R, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 5)
                        {
                            col1 = Color.FromArgb(col1.B, col1.G, col1.R);
                        }
                    }

                    // f_rgbw_code returns four bytes: indices 0–2 replace the RGB colour and index
                    // 3 becomes the white level. It also runs on pixels that the noise test turned
                    // black, because the call sits outside that branch.
                    w_mem = f_rgbw_code(col1);
                    col1 = Color.FromArgb(w_mem[0], w_mem[1], w_mem[2]);
                    w = w_mem[3];

                    }
                }


                // Channel 1 goes through the same steps as channel 0, but its bits later land in
                // the low nibble (bit_mark2) rather than the high nibble.
                col2 = Color.FromArgb(0, 0, 0);
                w2 = 0;

                // The same three conditions as channel 0 apply, checked against OLGO[1]'s own data
                // and its chekbit row.
                if (OLGO[1].DAT != null && chekbit[1, point])
                {
                    if (point < OLGO[1].DAT.Length)
                    {

                    // Uses the same global offset as channel 0, so both channels shift together.
                    x2 = OLGO[1].DAT[point].X + Prj.Offset_OLGO.X;
                    y2 = OLGO[1].DAT[point].Y + Prj.Offset_OLGO.Y;
                    //Trim 
                    col2 = bm.GetPixel(x2, y2);
                    // The same per-component lookup as channel 0, done before the noise test.
                    col2 = Color.FromArgb(r_lim[col2.R], g_lim[col2.G], b_lim[col2.B]);


                    //Noise
                    if (col2.R < Prj.Noise && col2.G < Prj.Noise && col2.B < Prj.Noise)
                    {
                        col2 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[1]'s own sequence table, so the two channels can
                        // be wired in different orders.
                        if (OLGO[1].RGB_Sequence[point] == 0)
                        {
                            col2 = Color.FromArgb(col2.R, col2.G, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 1)
                        {
                            col2 = Color.FromArgb(col2.R, col2.B, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 2)
                        {
                            col2 = Color.FromArgb(col2.G, col2.R, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 3)
                        {
                            col2 = Color.FromArgb(col2.G, col2.B, col2.R);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 4)
                        {
                            col2 = Color.FromArgb(col2.B, col2.R, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 5)
                        {
                            col2 = Color.FromArgb(col2.B, col2.G, col2.R);
                        }
                    }

                    // As for channel 0, w2 takes the white byte and col2 the remaining RGB bytes.
                    w_mem = f_rgbw_code(col2);
                    col2 = Color.FromArgb(w_mem[0], w_mem[1], w_mem[2]);
                    w2 = w_mem[3];
                    }
                }


                // Red plane: byte k of the point's 32-byte slot receives bit (7−k) of both
                // channels. For example, on board 0 with col1.R = 0x81, bytes 0 and 7 each gain
                // 0x10.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Red
                    if ((col1.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + set + data_set] |= bit_mark3[board];
                    if ((col2.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + set + data_set] |= bit_mark2[board];
                }


                // The green plane occupies bytes 8–15 of the point's slot, in the same MSB-first
                // order.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Green
                    if ((col1.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + set + data_set] |= bit_mark3[board];
                    if ((col2.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + set + data_set] |= bit_mark2[board];
                }

                // The blue plane occupies bytes 16–23.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Blue
                    if ((col1.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + set + data_set] |= bit_mark3[board];
                    if ((col2.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + set + data_set] |= bit_mark2[board];
                }

                // The white plane occupies bytes 24–31, filled from the f_rgbw_code white values.
                // This completes the 32 bytes counted by BIT_LIM.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //White
                    if ((w & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 24 + set + data_set] |= bit_mark3[board];
                    if ((w2 & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 24 + set + data_set] |= bit_mark2[board];
                }

                // Moves to the next point's 32-byte slot inside the current board pass.
                set += BIT_LIM;

                // After 66 points the pass is full, so set rewinds to the start of the same block
                // and the next nibble bit is used. For example, point 65 raises set from 2080 to
                // 2112, and point 66 then writes at offset 0 with masks 0x20 and 0x02.
                if (set == LIM)
                {
                    set = 0;
                    board++;

                    // After four passes (264 points) every nibble bit of the block is used, so
                    // packing moves on to the next block. Point 264 starts at data_set 2112 with
                    // board 0.
                    if (board == 4)
                    {
                        data_set += LIM;
                        board = 0;
                    }
                }
            }
            // The returned array is the same object now held in the dat field.
            return (dat);
        }



        byte[] Export_QP4000(Bitmap bm, int prog)
        {

            // Packs four channels, OLGO[0] to OLGO[3], as plain RGB with no white split, at 24
            // bytes per point. Neither DAT nor its length is checked, and Prj.PointMax is not
            // capped. Every channel flagged in chekbit must therefore have coordinates for each
            // point up to Prj.PointMax.
            byte[] bit_mark = new byte[]{0x80,0x40,0x20,0x10,0x08,0x04,0x02,0x01};

            // Board 0 uses the low nibble and board 1 the high nibble. Within a nibble, col1 takes
            // the top bit (mask "o"), then col2 ("y"), col3 ("r") and col4 ("n"). For example, on
            // board 1 a set bit from col3 gives 0x20.
            byte[] bit_mark2n = new byte[]{0x01,0x10};
            byte[] bit_mark2r = new byte[]{0x02,0x20};
            byte[] bit_mark2y = new byte[]{0x04,0x40};
            byte[] bit_mark2o = new byte[]{0x08,0x80};


            // set, board and data_set play the same roles as in the RGBW packer, but here board
            // only takes the values 0 and 1.
            int board, set, bit_set, data_set, point;
            int x1, x2, x3, x4;
            int y1, y2, y3, y4;
            Color col1, col2, col3, col4;
            col1 = Color.Black;
            col2 = Color.Black;
            col3 = Color.Black;
            col4 = Color.Black;

            board = 0;
            set = 0;
            bit_set = 0;
            data_set = 0;
            point = 0;

            x1 = 0;
            x2 = 0;
            x3 = 0;
            x4 = 0;

            // A new zeroed buffer is allocated on every call for the same reason as before: the
            // packing only ORs bits in.
            dat = new byte[2112 * Prj.GapSector];

            for (point = 0; point < Prj.PointMax; point++)
            {

                // Reset each point so that a disabled channel contributes zero bits instead of the
                // last colour.
                col1 = Color.FromArgb(0, 0, 0);
                if (chekbit[0, point] == true)
                {
                    // Unlike the RGBW packer, there is no bounds test here, so the point index
                    // must exist in OLGO[0].DAT.
                    x1 = OLGO[0].DAT[point].X + Prj.Offset_OLGO.X;
                    y1 = OLGO[0].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col1 = bm.GetPixel(x1, y1);
                    // The lookup tables are applied before the noise threshold, as in the other
                    // packers.
                    col1 = Color.FromArgb(r_lim[col1.R], g_lim[col1.G], b_lim[col1.B]);

                    //Noise
                    if (col1.R < Prj.Noise && col1.G < Prj.Noise && col1.B < Prj.Noise)
                    {
                        col1 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The same six-way reorder by code, using channel 0's sequence table.
                        // Codes outside 0–5 keep the colour.
                        if (OLGO[0].RGB_Sequence[point] == 0)
                        {
                            col1 = Color.FromArgb(col1.R, col1.G, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 1)
                        {
                            col1 = Color.FromArgb(col1.R, col1.B, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 2)
                        {
                            col1 = Color.FromArgb(col1.G, col1.R, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 3)
                        {
                            col1 = Color.FromArgb(col1.G, col1.B, col1.R);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 4)
                        {
                            col1 = Color.FromArgb(col1.B, col1.R, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 5)
                        {
                            col1 = Color.FromArgb(col1.B, col1.G, col1.R);
                        }
                    }
                }

                // Channel 1 follows the same path as channel 0. Its bits use the second-highest
                // bit of the active nibble.
                col2 = Color.FromArgb(0, 0, 0);
                if (chekbit[1, point] == true)
                {
                    // Read only when chekbit[1, point] is set, so OLGO[1].DAT must cover this
                    // point in that case.
                    x2 = OLGO[1].DAT[point].X + Prj.Offset_OLGO.X;
                    y2 = OLGO[1].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col2 = bm.GetPixel(x2, y2);
                    col2 = Color.FromArgb(r_lim[col2.R], g_lim[col2.G], b_lim[col2.B]);

                    //Noise
                    if (col2.R < Prj.Noise && col2.G < Prj.Noise && col2.B < Prj.Noise)
                    {
                        col2 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[1]'s own sequence table.
                        if (OLGO[1].RGB_Sequence[point] == 0)
                        {
                            col2 = Color.FromArgb(col2.R, col2.G, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 1)
                        {
                            col2 = Color.FromArgb(col2.R, col2.B, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 2)
                        {
                            col2 = Color.FromArgb(col2.G, col2.R, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 3)
                        {
                            col2 = Color.FromArgb(col2.G, col2.B, col2.R);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 4)
                        {
                            col2 = Color.FromArgb(col2.B, col2.R, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 5)
                        {
                            col2 = Color.FromArgb(col2.B, col2.G, col2.R);
                        }
                    }
                }

                // Channel 2 follows the same path. Its bits use the second-lowest bit of the
                // nibble.
                col3 = Color.FromArgb(0, 0, 0);
                if (chekbit[2, point] == true)
                {

                    // Read only when chekbit[2, point] is set, so OLGO[2].DAT must cover this
                    // point in that case.
                    x3 = OLGO[2].DAT[point].X + Prj.Offset_OLGO.X;
                    y3 = OLGO[2].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col3 = bm.GetPixel(x3, y3);
                    col3 = Color.FromArgb(r_lim[col3.R], g_lim[col3.G], b_lim[col3.B]);

                    //Noise
                    if (col3.R < Prj.Noise && col3.G < Prj.Noise && col3.B < Prj.Noise)
                    {
                        col3 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[2]'s own sequence table.
                        if (OLGO[2].RGB_Sequence[point] == 0)
                        {
                            col3 = Color.FromArgb(col3.R, col3.G, col3.B);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 1)
                        {
                            col3 = Color.FromArgb(col3.R, col3.B, col3.G);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 2)
                        {
                            col3 = Color.FromArgb(col3.G, col3.R, col3.B);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 3)
                        {
                            col3 = Color.FromArgb(col3.G, col3.B, col3.R);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 4)
                        {
                            col3 = Color.FromArgb(col3.B, col3.R, col3.G);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 5)
                        {
                            col3 = Color.FromArgb(col3.B, col3.G, col3.R);
                        }
                    }
                }

                // Channel 3 follows the same path. Its bits use the lowest bit of the nibble.
                col4 = Color.FromArgb(0, 0, 0);
                if (chekbit[3, point] == true)
                {

                    // Read only when chekbit[3, point] is set, so OLGO[3].DAT must cover this
                    // point in that case.
                    x4 = OLGO[3].DAT[point].X + Prj.Offset_OLGO.X;
                    y4 = OLGO[3].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col4 = bm.GetPixel(x4, y4);
                    col4 = Color.FromArgb(r_lim[col4.R], g_lim[col4.G], b_lim[col4.B]);

                    //Noise
                    if (col4.R < Prj.Noise && col4.G < Prj.Noise && col4.B < Prj.Noise)
                    {
                        col4 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[3]'s own sequence table.
                        if (OLGO[3].RGB_Sequence[point] == 0)
                        {
                            col4 = Color.FromArgb(col4.R, col4.G, col4.B);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 1)
                        {
                            col4 = Color.FromArgb(col4.R, col4.B, col4.G);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 2)
                        {
                            col4 = Color.FromArgb(col4.G, col4.R, col4.B);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 3)
                        {
                            col4 = Color.FromArgb(col4.G, col4.B, col4.R);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 4)
                        {
                            col4 = Color.FromArgb(col4.B, col4.R, col4.G);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 5)
                        {
                            col4 = Color.FromArgb(col4.B, col4.G, col4.R);
                        }

                    }

                }

                // Red plane: byte k of the 24-byte slot collects bit (7−k) of all four channels in
                // the current board's nibble. For example, on board 0 with every col.R = 0xFF, all
                // eight bytes become 0x0F.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Red
                    if ((col1.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2o[board];
                    if ((col2.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2y[board];
                    if ((col3.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2r[board];
                    if ((col4.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2n[board];

                }

                // The green plane occupies bytes 8–15 of the slot.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Green
                    if ((col1.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + data_set + set] |= bit_mark2o[board];
                    if ((col2.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + data_set + set] |= bit_mark2y[board];
                    if ((col3.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + data_set + set] |= bit_mark2r[board];
                    if ((col4.G & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 8 + data_set + set] |= bit_mark2n[board];
                }

                // The blue plane occupies bytes 16–23 of the slot, with no white plane.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Blue
                    if ((col1.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + data_set + set] |= bit_mark2o[board];
                    if ((col2.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + data_set + set] |= bit_mark2y[board];
                    if ((col3.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + data_set + set] |= bit_mark2r[board];
                    if ((col4.B & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + 16 + data_set + set] |= bit_mark2n[board];
                }

                // At 24 bytes per point, one board pass holds 2112 / 24 = 88 points.
                set += 24;

                // The pass rewinds to offset 0 and switches to the high nibble. For example, point
                // 90 is the third point of board 1, at set 48, so its red MSB from col1 ORs 0x80
                // into byte 48.
                if (set == 2112)
                {

                    set = 0;
                    board++;

                    // Two passes (176 points) fill a block, so point 176 begins the next block at
                    // data_set 2112 with board 0 again.
                    if (board == 2)
                    {
                        data_set += 2112;
                        board = 0;
                    }
                }
            }
            // Returns the shared dat field's new array.
            return(dat);

        }

        byte[] Export_QP4000_W(Bitmap bm, int prog)
        {

            // Samples the same four channels the same way as Export_QP4000, but packs only the red
            // slot of each colour, at 8 bytes per point. Green and blue still matter, because
            // RGB_Sequence decides which source component lands in the red slot. For example, code
            // 2 packs the source green.
            byte[] bit_mark = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };

            // These are the same nibble layout as Export_QP4000: board 0 low, board 1 high, with
            // col1 on the top bit down to col4 on the bottom.
            byte[] bit_mark2n = new byte[] { 0x01, 0x10 };
            byte[] bit_mark2r = new byte[] { 0x02, 0x20 };
            byte[] bit_mark2y = new byte[] { 0x04, 0x40 };
            byte[] bit_mark2o = new byte[] { 0x08, 0x80 };


            int board, set, bit_set, data_set, point;
            int x1, x2, x3, x4;
            int y1, y2, y3, y4;
            Color col1, col2, col3, col4;
            col1 = Color.Black;
            col2 = Color.Black;
            col3 = Color.Black;
            col4 = Color.Black;

            board = 0;
            set = 0;
            bit_set = 0;
            data_set = 0;
            point = 0;

            x1 = 0;
            x2 = 0;
            x3 = 0;
            x4 = 0;

            // The buffer is sized and zeroed as in the other packers, because the packing loop ORs
            // into it.
            dat = new byte[2112 * Prj.GapSector];

            for (point = 0; point < Prj.PointMax; point++)
            {

                // Reset each point so that a disabled channel packs zero bits.
                col1 = Color.FromArgb(0, 0, 0);
                if (chekbit[0, point] == true)
                {
                    // There is no DAT length test, so an enabled channel must cover every point up
                    // to Prj.PointMax.
                    x1 = OLGO[0].DAT[point].X + Prj.Offset_OLGO.X;
                    y1 = OLGO[0].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col1 = bm.GetPixel(x1, y1);
                    // The lookup is done before the noise threshold, as in the other packers.
                    col1 = Color.FromArgb(r_lim[col1.R], g_lim[col1.G], b_lim[col1.B]);

                    //Noise
                    if (col1.R < Prj.Noise && col1.G < Prj.Noise && col1.B < Prj.Noise)
                    {
                        col1 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder fixes which remapped source component becomes the only
                        // packed value.
                        if (OLGO[0].RGB_Sequence[point] == 0)
                        {
                            col1 = Color.FromArgb(col1.R, col1.G, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 1)
                        {
                            col1 = Color.FromArgb(col1.R, col1.B, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 2)
                        {
                            col1 = Color.FromArgb(col1.G, col1.R, col1.B);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 3)
                        {
                            col1 = Color.FromArgb(col1.G, col1.B, col1.R);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 4)
                        {
                            col1 = Color.FromArgb(col1.B, col1.R, col1.G);
                        }
                        if (OLGO[0].RGB_Sequence[point] == 5)
                        {
                            col1 = Color.FromArgb(col1.B, col1.G, col1.R);
                        }
                    }
                }

                // Channel 1 follows the same path. Only its red slot is used later.
                col2 = Color.FromArgb(0, 0, 0);
                if (chekbit[1, point] == true)
                {
                    x2 = OLGO[1].DAT[point].X + Prj.Offset_OLGO.X;
                    y2 = OLGO[1].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col2 = bm.GetPixel(x2, y2);
                    col2 = Color.FromArgb(r_lim[col2.R], g_lim[col2.G], b_lim[col2.B]);

                    //Noise
                    if (col2.R < Prj.Noise && col2.G < Prj.Noise && col2.B < Prj.Noise)
                    {
                        col2 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[1]'s own sequence table.
                        if (OLGO[1].RGB_Sequence[point] == 0)
                        {
                            col2 = Color.FromArgb(col2.R, col2.G, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 1)
                        {
                            col2 = Color.FromArgb(col2.R, col2.B, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 2)
                        {
                            col2 = Color.FromArgb(col2.G, col2.R, col2.B);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 3)
                        {
                            col2 = Color.FromArgb(col2.G, col2.B, col2.R);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 4)
                        {
                            col2 = Color.FromArgb(col2.B, col2.R, col2.G);
                        }
                        if (OLGO[1].RGB_Sequence[point] == 5)
                        {
                            col2 = Color.FromArgb(col2.B, col2.G, col2.R);
                        }
                    }
                }

                // Channel 2 follows the same path. Only its red slot is used later.
                col3 = Color.FromArgb(0, 0, 0);
                if (chekbit[2, point] == true)
                {

                    x3 = OLGO[2].DAT[point].X + Prj.Offset_OLGO.X;
                    y3 = OLGO[2].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col3 = bm.GetPixel(x3, y3);
                    col3 = Color.FromArgb(r_lim[col3.R], g_lim[col3.G], b_lim[col3.B]);

                    //Noise
                    if (col3.R < Prj.Noise && col3.G < Prj.Noise && col3.B < Prj.Noise)
                    {
                        col3 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[2]'s own sequence table.
                        if (OLGO[2].RGB_Sequence[point] == 0)
                        {
                            col3 = Color.FromArgb(col3.R, col3.G, col3.B);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 1)
                        {
                            col3 = Color.FromArgb(col3.R, col3.B, col3.G);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 2)
                        {
                            col3 = Color.FromArgb(col3.G, col3.R, col3.B);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 3)
                        {
                            col3 = Color.FromArgb(col3.G, col3.B, col3.R);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 4)
                        {
                            col3 = Color.FromArgb(col3.B, col3.R, col3.G);
                        }
                        if (OLGO[2].RGB_Sequence[point] == 5)
                        {
                            col3 = Color.FromArgb(col3.B, col3.G, col3.R);
                        }
                    }
                }

                // Channel 3 follows the same path. Only its red slot is used later.
                col4 = Color.FromArgb(0, 0, 0);
                if (chekbit[3, point] == true)
                {

                    x4 = OLGO[3].DAT[point].X + Prj.Offset_OLGO.X;
                    y4 = OLGO[3].DAT[point].Y + Prj.Offset_OLGO.Y;

                    //Trim
                    col4 = bm.GetPixel(x4, y4);
                    col4 = Color.FromArgb(r_lim[col4.R], g_lim[col4.G], b_lim[col4.B]);

                    //Noise
                    if (col4.R < Prj.Noise && col4.G < Prj.Noise && col4.B < Prj.Noise)
                    {
                        col4 = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        // The reorder uses OLGO[3]'s own sequence table.
                        if (OLGO[3].RGB_Sequence[point] == 0)
                        {
                            col4 = Color.FromArgb(col4.R, col4.G, col4.B);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 1)
                        {
                            col4 = Color.FromArgb(col4.R, col4.B, col4.G);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 2)
                        {
                            col4 = Color.FromArgb(col4.G, col4.R, col4.B);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 3)
                        {
                            col4 = Color.FromArgb(col4.G, col4.B, col4.R);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 4)
                        {
                            col4 = Color.FromArgb(col4.B, col4.R, col4.G);
                        }
                        if (OLGO[3].RGB_Sequence[point] == 5)
                        {
                            col4 = Color.FromArgb(col4.B, col4.G, col4.R);
                        }

                    }

                }

                // This is the only packing loop: byte k of the 8-byte slot collects bit (7−k) of
                // each channel's red slot in the current board's nibble.
                for (bit_set = 0; bit_set < 8; bit_set++)
                {
                    //Red
                    if ((col1.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2o[board];
                    if ((col2.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2y[board];
                    if ((col3.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2r[board];
                    if ((col4.R & bit_mark[bit_set]) == bit_mark[bit_set])
                        dat[bit_set + data_set + set] |= bit_mark2n[board];

                }

                // At 8 bytes per point, one board pass holds 2112 / 8 = 264 points.
                set += 8;

                // After 264 points the same block is reused, with the high nibble for board 1.
                if (set == 2112)
                {

                    set = 0;
                    board++;

                    // Two passes make 528 points per block. For example, point 530 falls at
                    // data_set 2112, board 0, set 16.
                    if (board == 2)
                    {
                        data_set += 2112;
                        board = 0;
                    }
                }
            }
            // Returns the array now held in the dat field.
            return (dat);

        }

    }

}
