using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form_Export : Form
    {
        // The 8000 layout: a page of 2112 bytes carries one bit-time per byte for the 8 lines of a
        // layer, line L in bit 0x80 >> L (the lane the equaliser table of Form1 gives board 15).
        // A point takes BIT_LIM bytes (24 RGB, 8 W, 32 RGBW) at the same place on every line, so a
        // page holds 88, 264 or 66 points, and point p of a line sits in page p / (2112 / BIT_LIM).
        // A layer is 12 pages (1056 RGB points); QPro boards put layer j (OLGO, OLGO_, OLGO_1,
        // OLGO_2) at j * 12 pages.

        byte[] Export_QP8000(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 1, 24);
        }

        byte[] Export_QP8000_W(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 1, 8);
        }

        byte[] Export_QP8000_RGBW(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 1, 32);
        }

        byte[] Export_QPro16000(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 2, 24);
        }

        byte[] Export_QPro16000_W(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 2, 8);
        }

        byte[] Export_QPro16000_RGBW(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 2, 32);
        }

        // Board 19 has no fourth layer: its chekbit rows 24-31 stay clear and pack black.
        byte[] Export_QPro32000(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 4, 24);
        }

        byte[] Export_QPro32000_W(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 4, 8);
        }

        byte[] Export_QPro32000_RGBW(Bitmap bm, int prog)
        {
            return Export_QP8000_Layers(bm, 4, 32);
        }

        // Boards 10, 11 and 12 carry the QP2000, QP4000 and QP8000 layouts with their largest
        // page counts (3, 6, 12); board 16 is the 8000 layout with two devices (see Export_Point).
        byte[] Export_QP8000_4000_2000_P32_P64(Bitmap bm, int prog)
        {
            if (Prj.MainBord == 10) return Export_QP2000(bm, prog);
            if (Prj.MainBord == 11) return Export_QP4000(bm, prog);
            return Export_QP8000_Layers(bm, 1, 24);
        }

        byte[] Export_QP8000_4000_2000_P32_P64_W(Bitmap bm, int prog)
        {
            if (Prj.MainBord == 10) return Export_QP2000_W(bm, prog);
            if (Prj.MainBord == 11) return Export_QP4000_W(bm, prog);
            return Export_QP8000_Layers(bm, 1, 8);
        }

        byte[] Export_QP8000_4000_2000_P32_P64_RGBW(Bitmap bm, int prog)
        {
            if (Prj.MainBord == 10) return Export_QP2000_RGBW(bm, prog);
            if (Prj.MainBord == 11) return Export_QP4000_RGBW(bm, prog);
            return Export_QP8000_Layers(bm, 1, 32);
        }

        /// <summary>
        /// Calendar export: bm is the clip's own frame, not the composed screen, so the map is read
        /// at its own coordinates (no device offset), in RGB.
        /// </summary>
        byte[] Export_QP8000_4000_2000_P32_P64_File_Export_32_calendar(Bitmap bm, int prog)
        {
            Point off = Prj.Offset_OLGO, off_ = Prj.Offset_OLGO_;
            Prj.Offset_OLGO = Prj.Offset_OLGO_ = new Point(0, 0);
            byte[] ret = Export_QP8000_4000_2000_P32_P64(bm, prog);
            Prj.Offset_OLGO = off;
            Prj.Offset_OLGO_ = off_;
            return ret;
        }

        private byte[] Export_QP8000_Layers(Bitmap bm, int layers, int BIT_LIM)
        {
            const int LIM = 2112;
            byte[] bit_mark = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
            // As in the other RGBW packers; 792 = 12 pages of 66 points.
            if (BIT_LIM == 32 && Prj.PointMax > 792) Prj.PointMax = 792;
            // Board 16 keeps its second device in points 528 and up; PointMax is one device's.
            int pointMax = Prj.MainBord == 16 ? 528 + Prj.PointMax : Prj.PointMax;
            pointMax = Math.Min(pointMax, Math.Min(1056, 12 * (LIM / BIT_LIM)));
            dat = new byte[LIM * Prj.GapSector];
            for (int layer = 0; layer < layers; layer++)
            {
                int set = 0;
                int data_set = layer * 12 * LIM;
                for (int point = 0; point < pointMax; point++)
                {
                    for (int line = 0; line < 8; line++)
                    {
                        Color col = Export_Point(bm, layer, line, point);
                        byte[] v = BIT_LIM == 32 ? f_rgbw_code(col) : new byte[] { col.R, col.G, col.B, 0 };
                        // R, then G, B and W, 8 bytes each, most significant bit first.
                        for (int ch = 0; ch < BIT_LIM / 8; ch++)
                        {
                            for (int bit_set = 0; bit_set < 8; bit_set++)
                            {
                                if ((v[ch] & bit_mark[bit_set]) == bit_mark[bit_set])
                                    dat[bit_set + ch * 8 + set + data_set] |= bit_mark[line];
                            }
                        }
                    }
                    set += BIT_LIM;
                    if (set == LIM)
                    {
                        set = 0;
                        data_set += LIM;
                    }
                }
            }
            return dat;
        }

        /// <summary>
        /// The colour line `line` of layer `layer` sends at `point`, by the rule of Export_QP2000:
        /// black unless chekbit is set; trimmed; black when all channels are under Noise; then put
        /// in the line's RGB_Sequence order (0 RGB, 1 RBG, 2 GRB, 3 GBR, 4 BRG, 5 BGR, else black).
        /// </summary>
        private Color Export_Point(Bitmap bm, int layer, int line, int point)
        {
            if (!chekbit[layer * 8 + line, point]) return Color.FromArgb(0, 0, 0);
            Point p, off;
            int seq;
            if (layer == 1) { p = OLGO_[line].DAT[point]; seq = OLGO_[line].RGB_Sequence[point]; off = Prj.Offset_OLGO_; }
            else if (layer == 2) { p = OLGO_1[line].DAT[point]; seq = OLGO_1[line].RGB_Sequence[point]; off = Prj.Offset_OLGO_1; }
            else if (layer == 3) { p = OLGO_2[line].DAT[point]; seq = OLGO_2[line].RGB_Sequence[point]; off = Prj.Offset_OLGO_2; }
            else
            {
                p = OLGO[line].DAT[point];
                seq = OLGO[line].RGB_Sequence[point];
                // Board 16: points 528 and up are the pair's second device, at its own offset.
                off = (Prj.MainBord == 16 && point >= 528) ? Prj.Offset_OLGO_ : Prj.Offset_OLGO;
            }

            Color col = bm.GetPixel(p.X + off.X, p.Y + off.Y);
            col = Color.FromArgb(r_lim[col.R], g_lim[col.G], b_lim[col.B]);
            if (col.R < Prj.Noise && col.G < Prj.Noise && col.B < Prj.Noise) return Color.FromArgb(0, 0, 0);
            if (seq == 0) return Color.FromArgb(col.R, col.G, col.B);
            if (seq == 1) return Color.FromArgb(col.R, col.B, col.G);
            if (seq == 2) return Color.FromArgb(col.G, col.R, col.B);
            if (seq == 3) return Color.FromArgb(col.G, col.B, col.R);
            if (seq == 4) return Color.FromArgb(col.B, col.R, col.G);
            if (seq == 5) return Color.FromArgb(col.B, col.G, col.R);
            return Color.FromArgb(0, 0, 0);
        }
    }
}
