namespace EvreTor
{
    using AxShockwaveFlashObjects;
    using AxWMPLib;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using WMPLib;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Applies the fixture-mapping dialog. It copies every block's cells into a new Form_Map,
        /// shows it modally, and on OK copies the cells back, rebuilds each block's bounds and the
        /// canvas size, then refreshes the views.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // A Windows Forms timer keeps ticking inside the dialog's modal message loop. Stopping
            // it first keeps tick handlers from reading the device arrays while they are being
            // replaced below.
            this.timer1.Stop();
            // Shows the play icon so the button matches the stopped timer. This also stays if the
            // dialog is cancelled.
            this.toolStripButton17.Image = Properties.Resources.Play_icon;
            try
            {
                Form_Map to = new Form_Map();
                // A zoom of 0 is replaced by 20 and written back into Prj. The default therefore
                // sticks even when the user cancels.
                if (Prj.Zoom_OLGO == 0)
                {
                    Prj.Zoom_OLGO = 20;
                }
                to.Zoom = Prj.Zoom_OLGO;
                to.Prj.All_RGB_Arreng = Prj.All_RGB_Arrange;
                to.Prj.Main_Board = Prj.MainBord;
                to.QPro_Mater_Slave = Prj.QPro_Master_Slave;
                to.Prj.RGBW_Mode = Prj.RGBW_Mode;
                // Copies grids 0 to 11 into the dialog, indexed [j, i] with j from 0 to 7. Only
                // cells whose DAT is non-null are copied. Other dialog cells keep whatever
                // Form_Map gave them.
                for (int i = 0; i < 10000; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if (this.OLGO_device0[j, i].DAT != null)
                        {
                            to.OLGO_device0[j, i].DAT = this.OLGO_device0[j, i].DAT;
                            to.OLGO_device0[j, i].Loction = this.OLGO_device0[j, i].Loction;
                            to.OLGO_device0[j, i].Name = this.OLGO_device0[j, i].Name;
                            to.OLGO_device0[j, i].Wiring = this.OLGO_device0[j, i].Wiring;
                            // A fresh array is built, so edits made in the dialog cannot reach
                            // this form's sequence array. Changes come back only through the OK
                            // path.
                            to.OLGO_device0[j, i].RGB_Sequence = new Rectangle[this.OLGO_device0[j, i].RGB_Sequence.Length];
                            int num3 = 0;
                            // Each dialog rectangle packs one point: X and Y come from DAT, and
                            // Width carries that point's sequence value. Indexes are shared with
                            // DAT, so RGB_Sequence must hold at least DAT.Length entries. With
                            // fewer, an IndexOutOfRangeException escapes the IOException handler.
                            while (num3 < this.OLGO_device0[j, i].DAT.Length)
                            {
                                to.OLGO_device0[j, i].RGB_Sequence[num3].X = this.OLGO_device0[j, i].DAT[num3].X;
                                to.OLGO_device0[j, i].RGB_Sequence[num3].Y = this.OLGO_device0[j, i].DAT[num3].Y;
                                to.OLGO_device0[j, i].RGB_Sequence[num3].Width = this.OLGO_device0[j, i].RGB_Sequence[num3];
                                num3++;
                            }
                            // Lock is copied after the geometry. The dialog sees the cell complete
                            // with its lock state.
                            to.OLGO_device0[j, i].Lock = this.OLGO_device0[j, i].Lock;
                        }
                        // Grids 1 to 11 repeat the grid 0 packing field for field. A change to one
                        // copy must be made in all twelve, or blocks will round-trip differently.
                        if (this.OLGO_device1[j, i].DAT != null)
                        {
                            to.OLGO_device1[j, i].DAT = this.OLGO_device1[j, i].DAT;
                            to.OLGO_device1[j, i].Loction = this.OLGO_device1[j, i].Loction;
                            to.OLGO_device1[j, i].Name = this.OLGO_device1[j, i].Name;
                            to.OLGO_device1[j, i].Wiring = this.OLGO_device1[j, i].Wiring;
                            to.OLGO_device1[j, i].RGB_Sequence = new Rectangle[this.OLGO_device1[j, i].RGB_Sequence.Length];
                            int num2 = 0;
                            while (num2 < this.OLGO_device1[j, i].DAT.Length)
                            {
                                to.OLGO_device1[j, i].RGB_Sequence[num2].X = this.OLGO_device1[j, i].DAT[num2].X;
                                to.OLGO_device1[j, i].RGB_Sequence[num2].Y = this.OLGO_device1[j, i].DAT[num2].Y;
                                to.OLGO_device1[j, i].RGB_Sequence[num2].Width = this.OLGO_device1[j, i].RGB_Sequence[num2];
                                num2++;
                            }
                            to.OLGO_device1[j, i].Lock = this.OLGO_device1[j, i].Lock;
                        }
                        if (this.OLGO_device2[j, i].DAT != null)
                        {
                            to.OLGO_device2[j, i].DAT = this.OLGO_device2[j, i].DAT;
                            to.OLGO_device2[j, i].Loction = this.OLGO_device2[j, i].Loction;
                            to.OLGO_device2[j, i].Name = this.OLGO_device2[j, i].Name;
                            to.OLGO_device2[j, i].Wiring = this.OLGO_device2[j, i].Wiring;
                            to.OLGO_device2[j, i].RGB_Sequence = new Rectangle[this.OLGO_device2[j, i].RGB_Sequence.Length];
                            int num4 = 0;
                            while (num4 < this.OLGO_device2[j, i].DAT.Length)
                            {
                                to.OLGO_device2[j, i].RGB_Sequence[num4].X = this.OLGO_device2[j, i].DAT[num4].X;
                                to.OLGO_device2[j, i].RGB_Sequence[num4].Y = this.OLGO_device2[j, i].DAT[num4].Y;
                                to.OLGO_device2[j, i].RGB_Sequence[num4].Width = this.OLGO_device2[j, i].RGB_Sequence[num4];
                                num4++;
                            }
                            to.OLGO_device2[j, i].Lock = this.OLGO_device2[j, i].Lock;
                        }
                        if (this.OLGO_device3[j, i].DAT != null)
                        {
                            to.OLGO_device3[j, i].DAT = this.OLGO_device3[j, i].DAT;
                            to.OLGO_device3[j, i].Loction = this.OLGO_device3[j, i].Loction;
                            to.OLGO_device3[j, i].Name = this.OLGO_device3[j, i].Name;
                            to.OLGO_device3[j, i].Wiring = this.OLGO_device3[j, i].Wiring;
                            to.OLGO_device3[j, i].RGB_Sequence = new Rectangle[this.OLGO_device3[j, i].RGB_Sequence.Length];
                            int num5 = 0;
                            while (num5 < this.OLGO_device3[j, i].DAT.Length)
                            {
                                to.OLGO_device3[j, i].RGB_Sequence[num5].X = this.OLGO_device3[j, i].DAT[num5].X;
                                to.OLGO_device3[j, i].RGB_Sequence[num5].Y = this.OLGO_device3[j, i].DAT[num5].Y;
                                to.OLGO_device3[j, i].RGB_Sequence[num5].Width = this.OLGO_device3[j, i].RGB_Sequence[num5];
                                num5++;
                            }
                            to.OLGO_device3[j, i].Lock = this.OLGO_device3[j, i].Lock;
                        }
                        if (this.OLGO_device4[j, i].DAT != null)
                        {
                            to.OLGO_device4[j, i].DAT = this.OLGO_device4[j, i].DAT;
                            to.OLGO_device4[j, i].Loction = this.OLGO_device4[j, i].Loction;
                            to.OLGO_device4[j, i].Name = this.OLGO_device4[j, i].Name;
                            to.OLGO_device4[j, i].Wiring = this.OLGO_device4[j, i].Wiring;
                            to.OLGO_device4[j, i].RGB_Sequence = new Rectangle[this.OLGO_device4[j, i].RGB_Sequence.Length];
                            int num6 = 0;
                            while (num6 < this.OLGO_device4[j, i].DAT.Length)
                            {
                                to.OLGO_device4[j, i].RGB_Sequence[num6].X = this.OLGO_device4[j, i].DAT[num6].X;
                                to.OLGO_device4[j, i].RGB_Sequence[num6].Y = this.OLGO_device4[j, i].DAT[num6].Y;
                                to.OLGO_device4[j, i].RGB_Sequence[num6].Width = this.OLGO_device4[j, i].RGB_Sequence[num6];
                                num6++;
                            }
                            to.OLGO_device4[j, i].Lock = this.OLGO_device4[j, i].Lock;
                        }
                        if (this.OLGO_device5[j, i].DAT != null)
                        {
                            to.OLGO_device5[j, i].DAT = this.OLGO_device5[j, i].DAT;
                            to.OLGO_device5[j, i].Loction = this.OLGO_device5[j, i].Loction;
                            to.OLGO_device5[j, i].Name = this.OLGO_device5[j, i].Name;
                            to.OLGO_device5[j, i].Wiring = this.OLGO_device5[j, i].Wiring;
                            to.OLGO_device5[j, i].RGB_Sequence = new Rectangle[this.OLGO_device5[j, i].RGB_Sequence.Length];
                            int num7 = 0;
                            while (num7 < this.OLGO_device5[j, i].DAT.Length)
                            {
                                to.OLGO_device5[j, i].RGB_Sequence[num7].X = this.OLGO_device5[j, i].DAT[num7].X;
                                to.OLGO_device5[j, i].RGB_Sequence[num7].Y = this.OLGO_device5[j, i].DAT[num7].Y;
                                to.OLGO_device5[j, i].RGB_Sequence[num7].Width = this.OLGO_device5[j, i].RGB_Sequence[num7];
                                num7++;
                            }
                            to.OLGO_device5[j, i].Lock = this.OLGO_device5[j, i].Lock;
                        }
                        if (this.OLGO_device6[j, i].DAT != null)
                        {
                            to.OLGO_device6[j, i].DAT = this.OLGO_device6[j, i].DAT;
                            to.OLGO_device6[j, i].Loction = this.OLGO_device6[j, i].Loction;
                            to.OLGO_device6[j, i].Name = this.OLGO_device6[j, i].Name;
                            to.OLGO_device6[j, i].Wiring = this.OLGO_device6[j, i].Wiring;
                            to.OLGO_device6[j, i].RGB_Sequence = new Rectangle[this.OLGO_device6[j, i].RGB_Sequence.Length];
                            int num9 = 0;
                            while (num9 < this.OLGO_device6[j, i].DAT.Length)
                            {
                                to.OLGO_device6[j, i].RGB_Sequence[num9].X = this.OLGO_device6[j, i].DAT[num9].X;
                                to.OLGO_device6[j, i].RGB_Sequence[num9].Y = this.OLGO_device6[j, i].DAT[num9].Y;
                                to.OLGO_device6[j, i].RGB_Sequence[num9].Width = this.OLGO_device6[j, i].RGB_Sequence[num9];
                                num9++;
                            }
                            to.OLGO_device6[j, i].Lock = this.OLGO_device6[j, i].Lock;
                        }
                        if (this.OLGO_device7[j, i].DAT != null)
                        {
                            to.OLGO_device7[j, i].DAT = this.OLGO_device7[j, i].DAT;
                            to.OLGO_device7[j, i].Loction = this.OLGO_device7[j, i].Loction;
                            to.OLGO_device7[j, i].Name = this.OLGO_device7[j, i].Name;
                            to.OLGO_device7[j, i].Wiring = this.OLGO_device7[j, i].Wiring;
                            to.OLGO_device7[j, i].RGB_Sequence = new Rectangle[this.OLGO_device7[j, i].RGB_Sequence.Length];
                            int num = 0;
                            while (num < this.OLGO_device7[j, i].DAT.Length)
                            {
                                to.OLGO_device7[j, i].RGB_Sequence[num].X = this.OLGO_device7[j, i].DAT[num].X;
                                to.OLGO_device7[j, i].RGB_Sequence[num].Y = this.OLGO_device7[j, i].DAT[num].Y;
                                to.OLGO_device7[j, i].RGB_Sequence[num].Width = this.OLGO_device7[j, i].RGB_Sequence[num];
                                num++;
                            }
                            to.OLGO_device7[j, i].Lock = this.OLGO_device7[j, i].Lock;
                        }
                        if (this.OLGO_device8[j, i].DAT != null)
                        {
                            to.OLGO_device8[j, i].DAT = this.OLGO_device8[j, i].DAT;
                            to.OLGO_device8[j, i].Loction = this.OLGO_device8[j, i].Loction;
                            to.OLGO_device8[j, i].Name = this.OLGO_device8[j, i].Name;
                            to.OLGO_device8[j, i].Wiring = this.OLGO_device8[j, i].Wiring;
                            to.OLGO_device8[j, i].RGB_Sequence = new Rectangle[this.OLGO_device8[j, i].RGB_Sequence.Length];
                            int num8 = 0;
                            while (num8 < this.OLGO_device8[j, i].DAT.Length)
                            {
                                to.OLGO_device8[j, i].RGB_Sequence[num8].X = this.OLGO_device8[j, i].DAT[num8].X;
                                to.OLGO_device8[j, i].RGB_Sequence[num8].Y = this.OLGO_device8[j, i].DAT[num8].Y;
                                to.OLGO_device8[j, i].RGB_Sequence[num8].Width = this.OLGO_device8[j, i].RGB_Sequence[num8];
                                num8++;
                            }
                            to.OLGO_device8[j, i].Lock = this.OLGO_device8[j, i].Lock;
                        }
                        if (this.OLGO_device9[j, i].DAT != null)
                        {
                            to.OLGO_device9[j, i].DAT = this.OLGO_device9[j, i].DAT;
                            to.OLGO_device9[j, i].Loction = this.OLGO_device9[j, i].Loction;
                            to.OLGO_device9[j, i].Name = this.OLGO_device9[j, i].Name;
                            to.OLGO_device9[j, i].Wiring = this.OLGO_device9[j, i].Wiring;
                            to.OLGO_device9[j, i].RGB_Sequence = new Rectangle[this.OLGO_device9[j, i].RGB_Sequence.Length];
                            int num10 = 0;
                            while (num10 < this.OLGO_device9[j, i].DAT.Length)
                            {
                                to.OLGO_device9[j, i].RGB_Sequence[num10].X = this.OLGO_device9[j, i].DAT[num10].X;
                                to.OLGO_device9[j, i].RGB_Sequence[num10].Y = this.OLGO_device9[j, i].DAT[num10].Y;
                                to.OLGO_device9[j, i].RGB_Sequence[num10].Width = this.OLGO_device9[j, i].RGB_Sequence[num10];
                                num10++;
                            }
                            to.OLGO_device9[j, i].Lock = this.OLGO_device9[j, i].Lock;
                        }
                        if (this.OLGO_device10[j, i].DAT != null)
                        {
                            to.OLGO_device10[j, i].DAT = this.OLGO_device10[j, i].DAT;
                            to.OLGO_device10[j, i].Loction = this.OLGO_device10[j, i].Loction;
                            to.OLGO_device10[j, i].Name = this.OLGO_device10[j, i].Name;
                            to.OLGO_device10[j, i].Wiring = this.OLGO_device10[j, i].Wiring;
                            to.OLGO_device10[j, i].RGB_Sequence = new Rectangle[this.OLGO_device10[j, i].RGB_Sequence.Length];
                            int num11 = 0;
                            while (num11 < this.OLGO_device10[j, i].DAT.Length)
                            {
                                to.OLGO_device10[j, i].RGB_Sequence[num11].X = this.OLGO_device10[j, i].DAT[num11].X;
                                to.OLGO_device10[j, i].RGB_Sequence[num11].Y = this.OLGO_device10[j, i].DAT[num11].Y;
                                to.OLGO_device10[j, i].RGB_Sequence[num11].Width = this.OLGO_device10[j, i].RGB_Sequence[num11];
                                num11++;
                            }
                            to.OLGO_device10[j, i].Lock = this.OLGO_device10[j, i].Lock;
                        }
                        if (this.OLGO_device11[j, i].DAT != null)
                        {
                            to.OLGO_device11[j, i].DAT = this.OLGO_device11[j, i].DAT;
                            to.OLGO_device11[j, i].Loction = this.OLGO_device11[j, i].Loction;
                            to.OLGO_device11[j, i].Name = this.OLGO_device11[j, i].Name;
                            to.OLGO_device11[j, i].Wiring = this.OLGO_device11[j, i].Wiring;
                            to.OLGO_device11[j, i].RGB_Sequence = new Rectangle[this.OLGO_device11[j, i].RGB_Sequence.Length];
                            int num12 = 0;
                            while (num12 < this.OLGO_device11[j, i].DAT.Length)
                            {
                                to.OLGO_device11[j, i].RGB_Sequence[num12].X = this.OLGO_device11[j, i].DAT[num12].X;
                                to.OLGO_device11[j, i].RGB_Sequence[num12].Y = this.OLGO_device11[j, i].DAT[num12].Y;
                                to.OLGO_device11[j, i].RGB_Sequence[num12].Width = this.OLGO_device11[j, i].RGB_Sequence[num12];
                                num12++;
                            }
                            to.OLGO_device11[j, i].Lock = this.OLGO_device11[j, i].Lock;
                        }
                    }
                }
                // The eight colour limits go in slots 0 to 7 in the order R, G, B, RG, RB, GB,
                // RGB, RGB2. The read-back after OK uses the same slots, so both sides must change
                // together.
                to.Prj.max = new int[0x20];
                to.Prj.max[0] = Prj.R_max;
                to.Prj.max[1] = Prj.G_max;
                to.Prj.max[2] = Prj.B_max;
                to.Prj.max[3] = Prj.RG_max;
                to.Prj.max[4] = Prj.RB_max;
                to.Prj.max[5] = Prj.GB_max;
                to.Prj.max[6] = Prj.RGB_max;
                to.Prj.max[7] = Prj.RGB2_max;
                // Only columns 0 to 7 of each of the 12 block rows are filled. The remaining
                // columns stay 0, and only columns 0 to 7 are read back.
                to.max_device = new int[12, 0x20];
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        to.max_device[i, j] = this.max_device[i, j];
                    }
                }
                to.Pass_QPro = Prj.Pass_QPro;
                // Nothing is written back unless the user confirms with OK. On cancel the project
                // data is unchanged, but the timer stays stopped.
                if (to.ShowDialog() == DialogResult.OK)
                {
                    // Roles: num13 is the largest X, num14 the largest Y, num15 the smallest X,
                    // and num16 the smallest Y. They are reset before each block.
                    int num13 = 0;
                    int num14 = 0;
                    int num15 = 0;
                    int num16 = 0;
                    // Read back in the same slot order used when filling Prj.max above.
                    Prj.R_max = to.Prj.max[0];
                    Prj.G_max = to.Prj.max[1];
                    Prj.B_max = to.Prj.max[2];
                    Prj.RG_max = to.Prj.max[3];
                    Prj.RB_max = to.Prj.max[4];
                    Prj.GB_max = to.Prj.max[5];
                    Prj.RGB_max = to.Prj.max[6];
                    Prj.RGB2_max = to.Prj.max[7];
                    Prj.All_RGB_Arrange = to.Prj.All_RGB_Arreng;
                    Prj.Zoom_OLGO = to.Zoom;
                    Prj.QPro_Master_Slave = to.QPro_Mater_Slave;
                    // Both minimums start at 10000 and both maximums at 0. If a block has no
                    // points, its minimums stay at 10000. The canvas step below relies on that to
                    // spot an empty block.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    // The copy-back walks columns 0 to 1055 of each grid.
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            // These four fields are overwritten even when the dialog's DAT is
                            // null. A cell cleared in the dialog therefore becomes empty here too.
                            this.OLGO_device0[j, i].DAT = to.OLGO_device0[j, i].DAT;
                            this.OLGO_device0[j, i].Loction = to.OLGO_device0[j, i].Loction;
                            this.OLGO_device0[j, i].Name = to.OLGO_device0[j, i].Name;
                            this.OLGO_device0[j, i].Wiring = to.OLGO_device0[j, i].Wiring;
                            // The sequence is rebuilt only for cells that still hold points.
                            // Otherwise RGB_Sequence keeps whatever array it held before.
                            if (to.OLGO_device0[j, i].DAT != null)
                            {
                                // The new int array starts at all zeros. A point with no matching
                                // rectangle in the dialog's sequence keeps the value 0.
                                this.OLGO_device0[j, i].RGB_Sequence = new int[to.OLGO_device0[j, i].RGB_Sequence.Length];
                                int num18 = 0;
                                while (num18 < this.OLGO_device0[j, i].DAT.Length)
                                {
                                    int num17 = 0;
                                    // Linear search by exact X and Y, and the first match wins.
                                    // The cost is quadratic per cell: 100 points can take up to
                                    // 10000 comparisons.
                                    while (num17 < to.OLGO_device0[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device0[j, i].RGB_Sequence[num17].X == this.OLGO_device0[j, i].DAT[num18].X) && (to.OLGO_device0[j, i].RGB_Sequence[num17].Y == this.OLGO_device0[j, i].DAT[num18].Y))
                                        {
                                            // Width is unpacked back into the plain sequence value
                                            // stored at the point's DAT index.
                                            this.OLGO_device0[j, i].RGB_Sequence[num18] = to.OLGO_device0[j, i].RGB_Sequence[num17].Width;
                                            break;
                                        }
                                        num17++;
                                    }
                                    num18++;
                                }
                            }
                            this.OLGO_device0[j, i].Lock = to.OLGO_device0[j, i].Lock;
                            // Bounds gather over every non-empty cell of the whole grid, not per
                            // cell. The result is one rectangle per block.
                            if (this.OLGO_device0[j, i].DAT != null)
                            {
                                int num19 = 0;
                                while (num19 < this.OLGO_device0[j, i].DAT.Length)
                                {
                                    // Using <= rather than < gives the same maximum. An equal
                                    // value is simply stored again.
                                    if (num13 <= this.OLGO_device0[j, i].DAT[num19].X)
                                    {
                                        num13 = this.OLGO_device0[j, i].DAT[num19].X;
                                    }
                                    if (num14 <= this.OLGO_device0[j, i].DAT[num19].Y)
                                    {
                                        num14 = this.OLGO_device0[j, i].DAT[num19].Y;
                                    }
                                    if (num15 > this.OLGO_device0[j, i].DAT[num19].X)
                                    {
                                        num15 = this.OLGO_device0[j, i].DAT[num19].X;
                                    }
                                    if (num16 > this.OLGO_device0[j, i].DAT[num19].Y)
                                    {
                                        num16 = this.OLGO_device0[j, i].DAT[num19].Y;
                                    }
                                    num19++;
                                }
                            }
                        }
                    }
                    // The +1 turns the largest coordinate into a count. For example, X values 3 to
                    // 7 give X = 3 and Width = 8; the width is measured from 0, not from the
                    // minimum.
                    num13++;
                    num14++;
                    // An empty block stores Rectangle(10000, 10000, 1, 1). Slot 0 must stay paired
                    // with OLGO_device0.
                    this.Block_Loction_all[0] = new Rectangle(num15, num16, num13, num14);
                    // Only columns 0 to 7 of row 0 come back from the dialog.
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[0, j] = to.max_device[0, j];
                    }
                    // Block 1 repeats the block 0 steps with OLGO_device1. The results go to slot
                    // 1 of Block_Loction_all and row 1 of max_device.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device1[j, i].DAT = to.OLGO_device1[j, i].DAT;
                            this.OLGO_device1[j, i].Loction = to.OLGO_device1[j, i].Loction;
                            this.OLGO_device1[j, i].Name = to.OLGO_device1[j, i].Name;
                            this.OLGO_device1[j, i].Wiring = to.OLGO_device1[j, i].Wiring;
                            if (to.OLGO_device1[j, i].DAT != null)
                            {
                                this.OLGO_device1[j, i].RGB_Sequence = new int[to.OLGO_device1[j, i].RGB_Sequence.Length];
                                int num21 = 0;
                                while (num21 < this.OLGO_device1[j, i].DAT.Length)
                                {
                                    int num20 = 0;
                                    while (num20 < to.OLGO_device1[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device1[j, i].RGB_Sequence[num20].X == this.OLGO_device1[j, i].DAT[num21].X) && (to.OLGO_device1[j, i].RGB_Sequence[num20].Y == this.OLGO_device1[j, i].DAT[num21].Y))
                                        {
                                            this.OLGO_device1[j, i].RGB_Sequence[num21] = to.OLGO_device1[j, i].RGB_Sequence[num20].Width;
                                            break;
                                        }
                                        num20++;
                                    }
                                    num21++;
                                }
                            }
                            this.OLGO_device1[j, i].Lock = to.OLGO_device1[j, i].Lock;
                            if (this.OLGO_device1[j, i].DAT != null)
                            {
                                int num22 = 0;
                                while (num22 < this.OLGO_device1[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device1[j, i].DAT[num22].X)
                                    {
                                        num13 = this.OLGO_device1[j, i].DAT[num22].X;
                                    }
                                    if (num14 <= this.OLGO_device1[j, i].DAT[num22].Y)
                                    {
                                        num14 = this.OLGO_device1[j, i].DAT[num22].Y;
                                    }
                                    if (num15 > this.OLGO_device1[j, i].DAT[num22].X)
                                    {
                                        num15 = this.OLGO_device1[j, i].DAT[num22].X;
                                    }
                                    if (num16 > this.OLGO_device1[j, i].DAT[num22].Y)
                                    {
                                        num16 = this.OLGO_device1[j, i].DAT[num22].Y;
                                    }
                                    num22++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[1] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[1, j] = to.max_device[1, j];
                    }
                    // Block 2 repeats the block 0 steps with OLGO_device2. The results go to slot
                    // 2 and row 2.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device2[j, i].DAT = to.OLGO_device2[j, i].DAT;
                            this.OLGO_device2[j, i].Loction = to.OLGO_device2[j, i].Loction;
                            this.OLGO_device2[j, i].Name = to.OLGO_device2[j, i].Name;
                            this.OLGO_device2[j, i].Wiring = to.OLGO_device2[j, i].Wiring;
                            if (to.OLGO_device2[j, i].DAT != null)
                            {
                                this.OLGO_device2[j, i].RGB_Sequence = new int[to.OLGO_device2[j, i].RGB_Sequence.Length];
                                int num24 = 0;
                                while (num24 < this.OLGO_device2[j, i].DAT.Length)
                                {
                                    int num23 = 0;
                                    while (num23 < to.OLGO_device2[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device2[j, i].RGB_Sequence[num23].X == this.OLGO_device2[j, i].DAT[num24].X) && (to.OLGO_device2[j, i].RGB_Sequence[num23].Y == this.OLGO_device2[j, i].DAT[num24].Y))
                                        {
                                            this.OLGO_device2[j, i].RGB_Sequence[num24] = to.OLGO_device2[j, i].RGB_Sequence[num23].Width;
                                            break;
                                        }
                                        num23++;
                                    }
                                    num24++;
                                }
                            }
                            this.OLGO_device2[j, i].Lock = to.OLGO_device2[j, i].Lock;
                            if (this.OLGO_device2[j, i].DAT != null)
                            {
                                int num25 = 0;
                                while (num25 < this.OLGO_device2[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device2[j, i].DAT[num25].X)
                                    {
                                        num13 = this.OLGO_device2[j, i].DAT[num25].X;
                                    }
                                    if (num14 <= this.OLGO_device2[j, i].DAT[num25].Y)
                                    {
                                        num14 = this.OLGO_device2[j, i].DAT[num25].Y;
                                    }
                                    if (num15 > this.OLGO_device2[j, i].DAT[num25].X)
                                    {
                                        num15 = this.OLGO_device2[j, i].DAT[num25].X;
                                    }
                                    if (num16 > this.OLGO_device2[j, i].DAT[num25].Y)
                                    {
                                        num16 = this.OLGO_device2[j, i].DAT[num25].Y;
                                    }
                                    num25++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[2] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[2, j] = to.max_device[2, j];
                    }
                    // Block 3 repeats the block 0 steps with OLGO_device3. The results go to slot
                    // 3 and row 3.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device3[j, i].DAT = to.OLGO_device3[j, i].DAT;
                            this.OLGO_device3[j, i].Loction = to.OLGO_device3[j, i].Loction;
                            this.OLGO_device3[j, i].Name = to.OLGO_device3[j, i].Name;
                            this.OLGO_device3[j, i].Wiring = to.OLGO_device3[j, i].Wiring;
                            if (to.OLGO_device3[j, i].DAT != null)
                            {
                                this.OLGO_device3[j, i].RGB_Sequence = new int[to.OLGO_device3[j, i].RGB_Sequence.Length];
                                int num27 = 0;
                                while (num27 < this.OLGO_device3[j, i].DAT.Length)
                                {
                                    int num26 = 0;
                                    while (num26 < to.OLGO_device3[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device3[j, i].RGB_Sequence[num26].X == this.OLGO_device3[j, i].DAT[num27].X) && (to.OLGO_device3[j, i].RGB_Sequence[num26].Y == this.OLGO_device3[j, i].DAT[num27].Y))
                                        {
                                            this.OLGO_device3[j, i].RGB_Sequence[num27] = to.OLGO_device3[j, i].RGB_Sequence[num26].Width;
                                            break;
                                        }
                                        num26++;
                                    }
                                    num27++;
                                }
                            }
                            this.OLGO_device3[j, i].Lock = to.OLGO_device3[j, i].Lock;
                            if (this.OLGO_device3[j, i].DAT != null)
                            {
                                int num28 = 0;
                                while (num28 < this.OLGO_device3[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device3[j, i].DAT[num28].X)
                                    {
                                        num13 = this.OLGO_device3[j, i].DAT[num28].X;
                                    }
                                    if (num14 <= this.OLGO_device3[j, i].DAT[num28].Y)
                                    {
                                        num14 = this.OLGO_device3[j, i].DAT[num28].Y;
                                    }
                                    if (num15 > this.OLGO_device3[j, i].DAT[num28].X)
                                    {
                                        num15 = this.OLGO_device3[j, i].DAT[num28].X;
                                    }
                                    if (num16 > this.OLGO_device3[j, i].DAT[num28].Y)
                                    {
                                        num16 = this.OLGO_device3[j, i].DAT[num28].Y;
                                    }
                                    num28++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[3] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[3, j] = to.max_device[3, j];
                    }
                    // Block 4 repeats the block 0 steps with OLGO_device4. The results go to slot
                    // 4 and row 4.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device4[j, i].DAT = to.OLGO_device4[j, i].DAT;
                            this.OLGO_device4[j, i].Loction = to.OLGO_device4[j, i].Loction;
                            this.OLGO_device4[j, i].Name = to.OLGO_device4[j, i].Name;
                            this.OLGO_device4[j, i].Wiring = to.OLGO_device4[j, i].Wiring;
                            if (to.OLGO_device4[j, i].DAT != null)
                            {
                                this.OLGO_device4[j, i].RGB_Sequence = new int[to.OLGO_device4[j, i].RGB_Sequence.Length];
                                int num30 = 0;
                                while (num30 < this.OLGO_device4[j, i].DAT.Length)
                                {
                                    int num29 = 0;
                                    while (num29 < to.OLGO_device4[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device4[j, i].RGB_Sequence[num29].X == this.OLGO_device4[j, i].DAT[num30].X) && (to.OLGO_device4[j, i].RGB_Sequence[num29].Y == this.OLGO_device4[j, i].DAT[num30].Y))
                                        {
                                            this.OLGO_device4[j, i].RGB_Sequence[num30] = to.OLGO_device4[j, i].RGB_Sequence[num29].Width;
                                            break;
                                        }
                                        num29++;
                                    }
                                    num30++;
                                }
                            }
                            this.OLGO_device4[j, i].Lock = to.OLGO_device4[j, i].Lock;
                            if (this.OLGO_device4[j, i].DAT != null)
                            {
                                int num31 = 0;
                                while (num31 < this.OLGO_device4[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device4[j, i].DAT[num31].X)
                                    {
                                        num13 = this.OLGO_device4[j, i].DAT[num31].X;
                                    }
                                    if (num14 <= this.OLGO_device4[j, i].DAT[num31].Y)
                                    {
                                        num14 = this.OLGO_device4[j, i].DAT[num31].Y;
                                    }
                                    if (num15 > this.OLGO_device4[j, i].DAT[num31].X)
                                    {
                                        num15 = this.OLGO_device4[j, i].DAT[num31].X;
                                    }
                                    if (num16 > this.OLGO_device4[j, i].DAT[num31].Y)
                                    {
                                        num16 = this.OLGO_device4[j, i].DAT[num31].Y;
                                    }
                                    num31++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[4] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[4, j] = to.max_device[4, j];
                    }
                    // Block 5 repeats the block 0 steps with OLGO_device5. The results go to slot
                    // 5 and row 5.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device5[j, i].DAT = to.OLGO_device5[j, i].DAT;
                            this.OLGO_device5[j, i].Loction = to.OLGO_device5[j, i].Loction;
                            this.OLGO_device5[j, i].Name = to.OLGO_device5[j, i].Name;
                            this.OLGO_device5[j, i].Wiring = to.OLGO_device5[j, i].Wiring;
                            if (to.OLGO_device5[j, i].DAT != null)
                            {
                                this.OLGO_device5[j, i].RGB_Sequence = new int[to.OLGO_device5[j, i].RGB_Sequence.Length];
                                int num33 = 0;
                                while (num33 < this.OLGO_device5[j, i].DAT.Length)
                                {
                                    int num32 = 0;
                                    while (num32 < to.OLGO_device5[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device5[j, i].RGB_Sequence[num32].X == this.OLGO_device5[j, i].DAT[num33].X) && (to.OLGO_device5[j, i].RGB_Sequence[num32].Y == this.OLGO_device5[j, i].DAT[num33].Y))
                                        {
                                            this.OLGO_device5[j, i].RGB_Sequence[num33] = to.OLGO_device5[j, i].RGB_Sequence[num32].Width;
                                            break;
                                        }
                                        num32++;
                                    }
                                    num33++;
                                }
                            }
                            this.OLGO_device5[j, i].Lock = to.OLGO_device5[j, i].Lock;
                            if (this.OLGO_device5[j, i].DAT != null)
                            {
                                int num34 = 0;
                                while (num34 < this.OLGO_device5[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device5[j, i].DAT[num34].X)
                                    {
                                        num13 = this.OLGO_device5[j, i].DAT[num34].X;
                                    }
                                    if (num14 <= this.OLGO_device5[j, i].DAT[num34].Y)
                                    {
                                        num14 = this.OLGO_device5[j, i].DAT[num34].Y;
                                    }
                                    if (num15 > this.OLGO_device5[j, i].DAT[num34].X)
                                    {
                                        num15 = this.OLGO_device5[j, i].DAT[num34].X;
                                    }
                                    if (num16 > this.OLGO_device5[j, i].DAT[num34].Y)
                                    {
                                        num16 = this.OLGO_device5[j, i].DAT[num34].Y;
                                    }
                                    num34++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[5] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[5, j] = to.max_device[5, j];
                    }
                    // Block 6 repeats the block 0 steps with OLGO_device6. The results go to slot
                    // 6 and row 6.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device6[j, i].DAT = to.OLGO_device6[j, i].DAT;
                            this.OLGO_device6[j, i].Loction = to.OLGO_device6[j, i].Loction;
                            this.OLGO_device6[j, i].Name = to.OLGO_device6[j, i].Name;
                            this.OLGO_device6[j, i].Wiring = to.OLGO_device6[j, i].Wiring;
                            if (to.OLGO_device6[j, i].DAT != null)
                            {
                                this.OLGO_device6[j, i].RGB_Sequence = new int[to.OLGO_device6[j, i].RGB_Sequence.Length];
                                int num36 = 0;
                                while (num36 < this.OLGO_device6[j, i].DAT.Length)
                                {
                                    int num35 = 0;
                                    while (num35 < to.OLGO_device6[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device6[j, i].RGB_Sequence[num35].X == this.OLGO_device6[j, i].DAT[num36].X) && (to.OLGO_device6[j, i].RGB_Sequence[num35].Y == this.OLGO_device6[j, i].DAT[num36].Y))
                                        {
                                            this.OLGO_device6[j, i].RGB_Sequence[num36] = to.OLGO_device6[j, i].RGB_Sequence[num35].Width;
                                            break;
                                        }
                                        num35++;
                                    }
                                    num36++;
                                }
                            }
                            this.OLGO_device6[j, i].Lock = to.OLGO_device6[j, i].Lock;
                            if (this.OLGO_device6[j, i].DAT != null)
                            {
                                int num37 = 0;
                                while (num37 < this.OLGO_device6[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device6[j, i].DAT[num37].X)
                                    {
                                        num13 = this.OLGO_device6[j, i].DAT[num37].X;
                                    }
                                    if (num14 <= this.OLGO_device6[j, i].DAT[num37].Y)
                                    {
                                        num14 = this.OLGO_device6[j, i].DAT[num37].Y;
                                    }
                                    if (num15 > this.OLGO_device6[j, i].DAT[num37].X)
                                    {
                                        num15 = this.OLGO_device6[j, i].DAT[num37].X;
                                    }
                                    if (num16 > this.OLGO_device6[j, i].DAT[num37].Y)
                                    {
                                        num16 = this.OLGO_device6[j, i].DAT[num37].Y;
                                    }
                                    num37++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[6] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[6, j] = to.max_device[6, j];
                    }
                    // Block 7 repeats the block 0 steps with OLGO_device7. The results go to slot
                    // 7 and row 7.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device7[j, i].DAT = to.OLGO_device7[j, i].DAT;
                            this.OLGO_device7[j, i].Loction = to.OLGO_device7[j, i].Loction;
                            this.OLGO_device7[j, i].Name = to.OLGO_device7[j, i].Name;
                            this.OLGO_device7[j, i].Wiring = to.OLGO_device7[j, i].Wiring;
                            if (to.OLGO_device7[j, i].DAT != null)
                            {
                                this.OLGO_device7[j, i].RGB_Sequence = new int[to.OLGO_device7[j, i].RGB_Sequence.Length];
                                int num39 = 0;
                                while (num39 < this.OLGO_device7[j, i].DAT.Length)
                                {
                                    int num38 = 0;
                                    while (num38 < to.OLGO_device7[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device7[j, i].RGB_Sequence[num38].X == this.OLGO_device7[j, i].DAT[num39].X) && (to.OLGO_device7[j, i].RGB_Sequence[num38].Y == this.OLGO_device7[j, i].DAT[num39].Y))
                                        {
                                            this.OLGO_device7[j, i].RGB_Sequence[num39] = to.OLGO_device7[j, i].RGB_Sequence[num38].Width;
                                            break;
                                        }
                                        num38++;
                                    }
                                    num39++;
                                }
                            }
                            this.OLGO_device7[j, i].Lock = to.OLGO_device7[j, i].Lock;
                            if (this.OLGO_device7[j, i].DAT != null)
                            {
                                int num40 = 0;
                                while (num40 < this.OLGO_device7[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device7[j, i].DAT[num40].X)
                                    {
                                        num13 = this.OLGO_device7[j, i].DAT[num40].X;
                                    }
                                    if (num14 <= this.OLGO_device7[j, i].DAT[num40].Y)
                                    {
                                        num14 = this.OLGO_device7[j, i].DAT[num40].Y;
                                    }
                                    if (num15 > this.OLGO_device7[j, i].DAT[num40].X)
                                    {
                                        num15 = this.OLGO_device7[j, i].DAT[num40].X;
                                    }
                                    if (num16 > this.OLGO_device7[j, i].DAT[num40].Y)
                                    {
                                        num16 = this.OLGO_device7[j, i].DAT[num40].Y;
                                    }
                                    num40++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[7] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[7, j] = to.max_device[7, j];
                    }
                    // Block 8 repeats the block 0 steps with OLGO_device8. The results go to slot
                    // 8 and row 8.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device8[j, i].DAT = to.OLGO_device8[j, i].DAT;
                            this.OLGO_device8[j, i].Loction = to.OLGO_device8[j, i].Loction;
                            this.OLGO_device8[j, i].Name = to.OLGO_device8[j, i].Name;
                            this.OLGO_device8[j, i].Wiring = to.OLGO_device8[j, i].Wiring;
                            if (to.OLGO_device8[j, i].DAT != null)
                            {
                                this.OLGO_device8[j, i].RGB_Sequence = new int[to.OLGO_device8[j, i].RGB_Sequence.Length];
                                int num42 = 0;
                                while (num42 < this.OLGO_device8[j, i].DAT.Length)
                                {
                                    int num41 = 0;
                                    while (num41 < to.OLGO_device8[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device8[j, i].RGB_Sequence[num41].X == this.OLGO_device8[j, i].DAT[num42].X) && (to.OLGO_device8[j, i].RGB_Sequence[num41].Y == this.OLGO_device8[j, i].DAT[num42].Y))
                                        {
                                            this.OLGO_device8[j, i].RGB_Sequence[num42] = to.OLGO_device8[j, i].RGB_Sequence[num41].Width;
                                            break;
                                        }
                                        num41++;
                                    }
                                    num42++;
                                }
                            }
                            this.OLGO_device8[j, i].Lock = to.OLGO_device8[j, i].Lock;
                            if (this.OLGO_device8[j, i].DAT != null)
                            {
                                int num43 = 0;
                                while (num43 < this.OLGO_device8[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device8[j, i].DAT[num43].X)
                                    {
                                        num13 = this.OLGO_device8[j, i].DAT[num43].X;
                                    }
                                    if (num14 <= this.OLGO_device8[j, i].DAT[num43].Y)
                                    {
                                        num14 = this.OLGO_device8[j, i].DAT[num43].Y;
                                    }
                                    if (num15 > this.OLGO_device8[j, i].DAT[num43].X)
                                    {
                                        num15 = this.OLGO_device8[j, i].DAT[num43].X;
                                    }
                                    if (num16 > this.OLGO_device8[j, i].DAT[num43].Y)
                                    {
                                        num16 = this.OLGO_device8[j, i].DAT[num43].Y;
                                    }
                                    num43++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[8] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[8, j] = to.max_device[8, j];
                    }
                    // Block 9 repeats the block 0 steps with OLGO_device9. The results go to slot
                    // 9 and row 9.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device9[j, i].DAT = to.OLGO_device9[j, i].DAT;
                            this.OLGO_device9[j, i].Loction = to.OLGO_device9[j, i].Loction;
                            this.OLGO_device9[j, i].Name = to.OLGO_device9[j, i].Name;
                            this.OLGO_device9[j, i].Wiring = to.OLGO_device9[j, i].Wiring;
                            if (to.OLGO_device9[j, i].DAT != null)
                            {
                                this.OLGO_device9[j, i].RGB_Sequence = new int[to.OLGO_device9[j, i].RGB_Sequence.Length];
                                int num45 = 0;
                                while (num45 < this.OLGO_device9[j, i].DAT.Length)
                                {
                                    int num44 = 0;
                                    while (num44 < to.OLGO_device9[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device9[j, i].RGB_Sequence[num44].X == this.OLGO_device9[j, i].DAT[num45].X) && (to.OLGO_device9[j, i].RGB_Sequence[num44].Y == this.OLGO_device9[j, i].DAT[num45].Y))
                                        {
                                            this.OLGO_device9[j, i].RGB_Sequence[num45] = to.OLGO_device9[j, i].RGB_Sequence[num44].Width;
                                            break;
                                        }
                                        num44++;
                                    }
                                    num45++;
                                }
                            }
                            this.OLGO_device9[j, i].Lock = to.OLGO_device9[j, i].Lock;
                            if (this.OLGO_device9[j, i].DAT != null)
                            {
                                int num46 = 0;
                                while (num46 < this.OLGO_device9[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device9[j, i].DAT[num46].X)
                                    {
                                        num13 = this.OLGO_device9[j, i].DAT[num46].X;
                                    }
                                    if (num14 <= this.OLGO_device9[j, i].DAT[num46].Y)
                                    {
                                        num14 = this.OLGO_device9[j, i].DAT[num46].Y;
                                    }
                                    if (num15 > this.OLGO_device9[j, i].DAT[num46].X)
                                    {
                                        num15 = this.OLGO_device9[j, i].DAT[num46].X;
                                    }
                                    if (num16 > this.OLGO_device9[j, i].DAT[num46].Y)
                                    {
                                        num16 = this.OLGO_device9[j, i].DAT[num46].Y;
                                    }
                                    num46++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[9] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[9, j] = to.max_device[9, j];
                    }
                    // Block 10 repeats the block 0 steps with OLGO_device10. The results go to
                    // slot 10 and row 10.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device10[j, i].DAT = to.OLGO_device10[j, i].DAT;
                            this.OLGO_device10[j, i].Loction = to.OLGO_device10[j, i].Loction;
                            this.OLGO_device10[j, i].Name = to.OLGO_device10[j, i].Name;
                            this.OLGO_device10[j, i].Wiring = to.OLGO_device10[j, i].Wiring;
                            if (to.OLGO_device10[j, i].DAT != null)
                            {
                                this.OLGO_device10[j, i].RGB_Sequence = new int[to.OLGO_device10[j, i].RGB_Sequence.Length];
                                int num48 = 0;
                                while (num48 < this.OLGO_device10[j, i].DAT.Length)
                                {
                                    int num47 = 0;
                                    while (num47 < to.OLGO_device10[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device10[j, i].RGB_Sequence[num47].X == this.OLGO_device10[j, i].DAT[num48].X) && (to.OLGO_device10[j, i].RGB_Sequence[num47].Y == this.OLGO_device10[j, i].DAT[num48].Y))
                                        {
                                            this.OLGO_device10[j, i].RGB_Sequence[num48] = to.OLGO_device10[j, i].RGB_Sequence[num47].Width;
                                            break;
                                        }
                                        num47++;
                                    }
                                    num48++;
                                }
                            }
                            this.OLGO_device10[j, i].Lock = to.OLGO_device10[j, i].Lock;
                            if (this.OLGO_device10[j, i].DAT != null)
                            {
                                int num49 = 0;
                                while (num49 < this.OLGO_device10[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device10[j, i].DAT[num49].X)
                                    {
                                        num13 = this.OLGO_device10[j, i].DAT[num49].X;
                                    }
                                    if (num14 <= this.OLGO_device10[j, i].DAT[num49].Y)
                                    {
                                        num14 = this.OLGO_device10[j, i].DAT[num49].Y;
                                    }
                                    if (num15 > this.OLGO_device10[j, i].DAT[num49].X)
                                    {
                                        num15 = this.OLGO_device10[j, i].DAT[num49].X;
                                    }
                                    if (num16 > this.OLGO_device10[j, i].DAT[num49].Y)
                                    {
                                        num16 = this.OLGO_device10[j, i].DAT[num49].Y;
                                    }
                                    num49++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[10] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[10, j] = to.max_device[10, j];
                    }
                    // Block 11 repeats the block 0 steps with OLGO_device11. The results go to
                    // slot 11 and row 11.
                    num13 = 0;
                    num14 = 0;
                    num15 = 0x2710;
                    num16 = 0x2710;
                    for (int i = 0; i < 0x420; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device11[j, i].DAT = to.OLGO_device11[j, i].DAT;
                            this.OLGO_device11[j, i].Loction = to.OLGO_device11[j, i].Loction;
                            this.OLGO_device11[j, i].Name = to.OLGO_device11[j, i].Name;
                            this.OLGO_device11[j, i].Wiring = to.OLGO_device11[j, i].Wiring;
                            if (to.OLGO_device11[j, i].DAT != null)
                            {
                                this.OLGO_device11[j, i].RGB_Sequence = new int[to.OLGO_device11[j, i].RGB_Sequence.Length];
                                int num51 = 0;
                                while (num51 < this.OLGO_device11[j, i].DAT.Length)
                                {
                                    int num50 = 0;
                                    while (num50 < to.OLGO_device11[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device11[j, i].RGB_Sequence[num50].X == this.OLGO_device11[j, i].DAT[num51].X) && (to.OLGO_device11[j, i].RGB_Sequence[num50].Y == this.OLGO_device11[j, i].DAT[num51].Y))
                                        {
                                            this.OLGO_device11[j, i].RGB_Sequence[num51] = to.OLGO_device11[j, i].RGB_Sequence[num50].Width;
                                            break;
                                        }
                                        num50++;
                                    }
                                    num51++;
                                }
                            }
                            this.OLGO_device11[j, i].Lock = to.OLGO_device11[j, i].Lock;
                            if (this.OLGO_device11[j, i].DAT != null)
                            {
                                int num52 = 0;
                                while (num52 < this.OLGO_device11[j, i].DAT.Length)
                                {
                                    if (num13 <= this.OLGO_device11[j, i].DAT[num52].X)
                                    {
                                        num13 = this.OLGO_device11[j, i].DAT[num52].X;
                                    }
                                    if (num14 <= this.OLGO_device11[j, i].DAT[num52].Y)
                                    {
                                        num14 = this.OLGO_device11[j, i].DAT[num52].Y;
                                    }
                                    if (num15 > this.OLGO_device11[j, i].DAT[num52].X)
                                    {
                                        num15 = this.OLGO_device11[j, i].DAT[num52].X;
                                    }
                                    if (num16 > this.OLGO_device11[j, i].DAT[num52].Y)
                                    {
                                        num16 = this.OLGO_device11[j, i].DAT[num52].Y;
                                    }
                                    num52++;
                                }
                            }
                        }
                    }
                    num13++;
                    num14++;
                    this.Block_Loction_all[11] = new Rectangle(num15, num16, num13, num14);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[11, j] = to.max_device[11, j];
                    }
                    // The overall canvas starts at the bmScreen size with its origin fixed at 0,
                    // 0. The loop below can only enlarge it, never shrink it below the screen
                    // bitmap.
                    Prj.Block_Loction_all = new Rectangle(0, 0, this.bmScreen.Width, this.bmScreen.Height);
                    int num53 = 0;
                    while (num53 < 12)
                    {
                        // Far edges are X + Width and Y + Height. With X = 3 and Width = 8 the
                        // right edge is 11, so a 320-wide screen is not widened.
                        int num54 = this.Block_Loction_all[num53].X + this.Block_Loction_all[num53].Width;
                        int num55 = this.Block_Loction_all[num53].Y + this.Block_Loction_all[num53].Height;
                        // A block whose X is still 10000 has no points and must not stretch the
                        // canvas. Without this check an empty block would push the width past
                        // 10000. The same rule applies to Y below.
                        if (this.Block_Loction_all[num53].X != 0x2710)
                        {
                            // Width grows only when a block reaches past it, and the current
                            // height is kept. For example, X = 300 and Width = 401 on a 320-wide
                            // canvas gives a width of 701.
                            if (num54 > Prj.Block_Loction_all.Width)
                            {
                                Prj.Block_Loction_all = new Rectangle(0, 0, num54, Prj.Block_Loction_all.Height);
                            }
                        }
                        if (this.Block_Loction_all[num53].Y != 0x2710)
                        {
                            // Height grows the same way, and the current width is kept.
                            if (num55 > Prj.Block_Loction_all.Height)
                            {
                                Prj.Block_Loction_all = new Rectangle(0, 0, Prj.Block_Loction_all.Width, num55);
                            }
                        }
                        num53++;
                    }
                    // The list must be refilled before index 0 is selected. Setting SelectedIndex
                    // to 0 on an empty ListBox throws ArgumentOutOfRangeException, which the
                    // IOException handler does not catch.
                    this.UP_ListBox2_device();
                    this.listBox2.SelectedIndex = 0;
                    // The block bitmap is updated twice, first with "drow_ok" and then with an
                    // empty string. Keep this order.
                    this.Update_Block_bm_Mode1("drow_ok");
                    this.Update_Block_bm_Mode1("");
                    // Configuration is applied after the new bounds and device data are in place.
                    // The rectangle update and screen refresh that follow read the results.
                    this.Config_SET();
                    this.Update_Olgo_Rect();
                    // Uses the index just set to 0, so the first entry of the refreshed list is
                    // shown.
                    this.UP_dateScreen_Show(this.listBox2.SelectedIndex);
                    // The memory figure is recomputed because the edited layout can change how
                    // many points are stored.
                    this.UPdate_MemoryCapacity();
                    // Playback restarts from Prj.Frame + 2 once every view has been rebuilt from
                    // the new layout.
                    this.Play(Prj.Frame + 2);
                }
                to.Dispose();
            }
            catch (IOException exception)
            {
                // Only IOException is handled here; any other exception leaves the handler. If the
                // failure comes partway through the copy-back, the blocks already copied keep
                // their new data.
                MessageBox.Show(exception.Source);
            }
        }
    }
}
