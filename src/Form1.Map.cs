/*
 * Opens the Form_Map editing dialog for twelve device blocks, gives it a copy of the current
 * layout, and, if the user confirms with OK, takes the edited layout back and recomputes the
 * drawing extent. Data leaves through twelve OLGO_device arrays indexed [j, i]. Each occupied
 * slot's point list is packed into Rectangle values whose X and Y are a point and whose Width is
 * that point's sequence value. On return, points are matched by coordinates to rebuild plain int
 * sequences. Form1's Prj settings, max_device, Block_Loction_all and the device arrays are
 * rewritten only on OK; the one exception is a zero zoom, which is replaced by 20 beforehand.
 * After the read-back, each block's bounding box feeds one overall canvas rectangle, and only then
 * do the list, bitmap, configuration, memory and playback refreshes run, in a fixed order.
 */
namespace EvreTor
{
    using AxShockwaveFlashObjects;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Click handler. The dialog is modal, so no code after ShowDialog runs until the user
        /// closes it. The refresh calls at the end therefore always see Form1's arrays already
        /// replaced by the dialog's results.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Stopping timer1 keeps its Tick handler from firing while the modal dialog pumps
            // messages and while the arrays are being copied. This method has no matching Start
            // call, so after Cancel the timer stays stopped.
            this.timer1.Stop();
            // The button image switches to the play icon at the same moment the timer stops. This
            // happens before the try block, so it stays switched even if an exception follows.
            this.toolStripButton17.Image = Properties.Resources.Play_icon;
            try
            {
                // A fresh Form_Map is built on every click. It is filled from Form1's state,
                // shown, read back on OK and disposed near the end, so nothing carries over
                // between clicks through the dialog object itself.
                Form_Map to = new Form_Map();
                // A zero zoom is treated as unset and replaced with 20 in Prj itself, not only in
                // the dialog. This default therefore stays in the project even if the user
                // cancels.
                if (Prj.Zoom_OLGO == 0)
                {
                    Prj.Zoom_OLGO = 20;
                }
                to.Zoom = Prj.Zoom_OLGO;
                // Settings the dialog needs are copied one pair at a time. Some of the two Prj
                // objects' field names differ, so each pair has to be kept matched by hand
                // whenever a field is added or renamed.
                to.Prj.All_RGB_Arreng = Prj.All_RGB_Arrange;
                to.Prj.Main_Board = Prj.MainBord;
                to.QPro_Mater_Slave = Prj.QPro_Master_Slave;
                to.Prj.RGBW_Mode = Prj.RGBW_Mode;
                // The outgoing copy walks i from 0 to 9999 and j from 0 to 7 over every device
                // array, so each array must accept index [7, 9999]. The read-back loops later stop
                // at i = 1055, so slots from 1056 up are sent to the dialog but never read back.
                for (int i = 0; i < 10000; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        // Only slots with a non-null DAT are copied. Empty slots on the dialog
                        // side keep whatever Form_Map gave them, and this Form1 slot's other
                        // fields are not sent.
                        if (this.OLGO_device0[j, i].DAT != null)
                        {
                            // DAT, Loction, Name and Wiring are assigned as they are. The sequence
                            // is the one field rebuilt below into a different element type.
                            to.OLGO_device0[j, i].DAT = this.OLGO_device0[j, i].DAT;
                            to.OLGO_device0[j, i].Loction = this.OLGO_device0[j, i].Loction;
                            to.OLGO_device0[j, i].Name = this.OLGO_device0[j, i].Name;
                            to.OLGO_device0[j, i].Wiring = this.OLGO_device0[j, i].Wiring;
                            // On the dialog side the sequence is stored as Rectangle values and on
                            // Form1's side as ints. A new Rectangle array of the same length is
                            // therefore allocated to hold the packed pairs.
                            to.OLGO_device0[j, i].RGB_Sequence = new Rectangle[this.OLGO_device0[j, i].RGB_Sequence.Length];
                            int point = 0;
                            // This loop runs DAT.Length times but writes into arrays sized from
                            // RGB_Sequence.Length, so the two lengths must agree for every
                            // occupied slot. An IndexOutOfRangeException raised here is not caught
                            // by the IOException handler below.
                            while (point < this.OLGO_device0[j, i].DAT.Length)
                            {
                                // Example: with DAT = {(2,0), (3,0)} and sequence {5, 4}, the
                                // dialog receives {(X 2, Y 0, Width 5), (X 3, Y 0, Width 4)}. Each
                                // point travels with its own sequence value, independent of array
                                // position.
                                to.OLGO_device0[j, i].RGB_Sequence[point].X = this.OLGO_device0[j, i].DAT[point].X;
                                to.OLGO_device0[j, i].RGB_Sequence[point].Y = this.OLGO_device0[j, i].DAT[point].Y;
                                // Width carries the int sequence value. Height is never set and
                                // stays 0, as in the freshly allocated array.
                                to.OLGO_device0[j, i].RGB_Sequence[point].Width = this.OLGO_device0[j, i].RGB_Sequence[point];
                                point++;
                            }
                            // Lock is copied last for the slot, after its geometry and packed
                            // sequence are in place.
                            to.OLGO_device0[j, i].Lock = this.OLGO_device0[j, i].Lock;
                        }
                        // Device array 1 gets the same null check, direct field copy and
                        // point-plus-sequence packing as array 0. The twelve copies differ only in
                        // which array pair they read and write.
                        if (this.OLGO_device1[j, i].DAT != null)
                        {
                            to.OLGO_device1[j, i].DAT = this.OLGO_device1[j, i].DAT;
                            to.OLGO_device1[j, i].Loction = this.OLGO_device1[j, i].Loction;
                            to.OLGO_device1[j, i].Name = this.OLGO_device1[j, i].Name;
                            to.OLGO_device1[j, i].Wiring = this.OLGO_device1[j, i].Wiring;
                            // The Rectangle array length again comes from Form1's int sequence,
                            // not from DAT, for this array as for the others.
                            to.OLGO_device1[j, i].RGB_Sequence = new Rectangle[this.OLGO_device1[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device1[j, i].DAT.Length)
                            {
                                to.OLGO_device1[j, i].RGB_Sequence[point].X = this.OLGO_device1[j, i].DAT[point].X;
                                to.OLGO_device1[j, i].RGB_Sequence[point].Y = this.OLGO_device1[j, i].DAT[point].Y;
                                to.OLGO_device1[j, i].RGB_Sequence[point].Width = this.OLGO_device1[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device1[j, i].Lock = this.OLGO_device1[j, i].Lock;
                        }
                        // All twelve arrays are handled inside the same j, i iteration. One slot
                        // position is therefore copied for every array before the loop moves to
                        // the next j.
                        if (this.OLGO_device2[j, i].DAT != null)
                        {
                            to.OLGO_device2[j, i].DAT = this.OLGO_device2[j, i].DAT;
                            to.OLGO_device2[j, i].Loction = this.OLGO_device2[j, i].Loction;
                            to.OLGO_device2[j, i].Name = this.OLGO_device2[j, i].Name;
                            to.OLGO_device2[j, i].Wiring = this.OLGO_device2[j, i].Wiring;
                            to.OLGO_device2[j, i].RGB_Sequence = new Rectangle[this.OLGO_device2[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device2[j, i].DAT.Length)
                            {
                                to.OLGO_device2[j, i].RGB_Sequence[point].X = this.OLGO_device2[j, i].DAT[point].X;
                                to.OLGO_device2[j, i].RGB_Sequence[point].Y = this.OLGO_device2[j, i].DAT[point].Y;
                                to.OLGO_device2[j, i].RGB_Sequence[point].Width = this.OLGO_device2[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device2[j, i].Lock = this.OLGO_device2[j, i].Lock;
                        }
                        // Array 3 follows the same pattern; a slot whose DAT is null is skipped
                        // whole, including Lock.
                        if (this.OLGO_device3[j, i].DAT != null)
                        {
                            to.OLGO_device3[j, i].DAT = this.OLGO_device3[j, i].DAT;
                            to.OLGO_device3[j, i].Loction = this.OLGO_device3[j, i].Loction;
                            to.OLGO_device3[j, i].Name = this.OLGO_device3[j, i].Name;
                            to.OLGO_device3[j, i].Wiring = this.OLGO_device3[j, i].Wiring;
                            to.OLGO_device3[j, i].RGB_Sequence = new Rectangle[this.OLGO_device3[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device3[j, i].DAT.Length)
                            {
                                to.OLGO_device3[j, i].RGB_Sequence[point].X = this.OLGO_device3[j, i].DAT[point].X;
                                to.OLGO_device3[j, i].RGB_Sequence[point].Y = this.OLGO_device3[j, i].DAT[point].Y;
                                to.OLGO_device3[j, i].RGB_Sequence[point].Width = this.OLGO_device3[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device3[j, i].Lock = this.OLGO_device3[j, i].Lock;
                        }
                        // Array 4: same packing, with X and Y from DAT[point] and Width from the
                        // int sequence at the same index.
                        if (this.OLGO_device4[j, i].DAT != null)
                        {
                            to.OLGO_device4[j, i].DAT = this.OLGO_device4[j, i].DAT;
                            to.OLGO_device4[j, i].Loction = this.OLGO_device4[j, i].Loction;
                            to.OLGO_device4[j, i].Name = this.OLGO_device4[j, i].Name;
                            to.OLGO_device4[j, i].Wiring = this.OLGO_device4[j, i].Wiring;
                            to.OLGO_device4[j, i].RGB_Sequence = new Rectangle[this.OLGO_device4[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device4[j, i].DAT.Length)
                            {
                                to.OLGO_device4[j, i].RGB_Sequence[point].X = this.OLGO_device4[j, i].DAT[point].X;
                                to.OLGO_device4[j, i].RGB_Sequence[point].Y = this.OLGO_device4[j, i].DAT[point].Y;
                                to.OLGO_device4[j, i].RGB_Sequence[point].Width = this.OLGO_device4[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device4[j, i].Lock = this.OLGO_device4[j, i].Lock;
                        }
                        // Array 5: same copy. Its slots map one-to-one onto the dialog's
                        // OLGO_device5 at the same [j, i].
                        if (this.OLGO_device5[j, i].DAT != null)
                        {
                            to.OLGO_device5[j, i].DAT = this.OLGO_device5[j, i].DAT;
                            to.OLGO_device5[j, i].Loction = this.OLGO_device5[j, i].Loction;
                            to.OLGO_device5[j, i].Name = this.OLGO_device5[j, i].Name;
                            to.OLGO_device5[j, i].Wiring = this.OLGO_device5[j, i].Wiring;
                            to.OLGO_device5[j, i].RGB_Sequence = new Rectangle[this.OLGO_device5[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device5[j, i].DAT.Length)
                            {
                                to.OLGO_device5[j, i].RGB_Sequence[point].X = this.OLGO_device5[j, i].DAT[point].X;
                                to.OLGO_device5[j, i].RGB_Sequence[point].Y = this.OLGO_device5[j, i].DAT[point].Y;
                                to.OLGO_device5[j, i].RGB_Sequence[point].Width = this.OLGO_device5[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device5[j, i].Lock = this.OLGO_device5[j, i].Lock;
                        }
                        // Array 6: same copy, under the same precondition that DAT and
                        // RGB_Sequence have equal lengths.
                        if (this.OLGO_device6[j, i].DAT != null)
                        {
                            to.OLGO_device6[j, i].DAT = this.OLGO_device6[j, i].DAT;
                            to.OLGO_device6[j, i].Loction = this.OLGO_device6[j, i].Loction;
                            to.OLGO_device6[j, i].Name = this.OLGO_device6[j, i].Name;
                            to.OLGO_device6[j, i].Wiring = this.OLGO_device6[j, i].Wiring;
                            to.OLGO_device6[j, i].RGB_Sequence = new Rectangle[this.OLGO_device6[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device6[j, i].DAT.Length)
                            {
                                to.OLGO_device6[j, i].RGB_Sequence[point].X = this.OLGO_device6[j, i].DAT[point].X;
                                to.OLGO_device6[j, i].RGB_Sequence[point].Y = this.OLGO_device6[j, i].DAT[point].Y;
                                to.OLGO_device6[j, i].RGB_Sequence[point].Width = this.OLGO_device6[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device6[j, i].Lock = this.OLGO_device6[j, i].Lock;
                        }
                        // Array 7: same copy. The point counter is declared inside each if block,
                        // so every array's loop starts again at 0.
                        if (this.OLGO_device7[j, i].DAT != null)
                        {
                            to.OLGO_device7[j, i].DAT = this.OLGO_device7[j, i].DAT;
                            to.OLGO_device7[j, i].Loction = this.OLGO_device7[j, i].Loction;
                            to.OLGO_device7[j, i].Name = this.OLGO_device7[j, i].Name;
                            to.OLGO_device7[j, i].Wiring = this.OLGO_device7[j, i].Wiring;
                            to.OLGO_device7[j, i].RGB_Sequence = new Rectangle[this.OLGO_device7[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device7[j, i].DAT.Length)
                            {
                                to.OLGO_device7[j, i].RGB_Sequence[point].X = this.OLGO_device7[j, i].DAT[point].X;
                                to.OLGO_device7[j, i].RGB_Sequence[point].Y = this.OLGO_device7[j, i].DAT[point].Y;
                                to.OLGO_device7[j, i].RGB_Sequence[point].Width = this.OLGO_device7[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device7[j, i].Lock = this.OLGO_device7[j, i].Lock;
                        }
                        // Array 8: same copy and same skip for null DAT.
                        if (this.OLGO_device8[j, i].DAT != null)
                        {
                            to.OLGO_device8[j, i].DAT = this.OLGO_device8[j, i].DAT;
                            to.OLGO_device8[j, i].Loction = this.OLGO_device8[j, i].Loction;
                            to.OLGO_device8[j, i].Name = this.OLGO_device8[j, i].Name;
                            to.OLGO_device8[j, i].Wiring = this.OLGO_device8[j, i].Wiring;
                            to.OLGO_device8[j, i].RGB_Sequence = new Rectangle[this.OLGO_device8[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device8[j, i].DAT.Length)
                            {
                                to.OLGO_device8[j, i].RGB_Sequence[point].X = this.OLGO_device8[j, i].DAT[point].X;
                                to.OLGO_device8[j, i].RGB_Sequence[point].Y = this.OLGO_device8[j, i].DAT[point].Y;
                                to.OLGO_device8[j, i].RGB_Sequence[point].Width = this.OLGO_device8[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device8[j, i].Lock = this.OLGO_device8[j, i].Lock;
                        }
                        // Array 9: same copy. Name, Wiring and Loction are passed across without
                        // change.
                        if (this.OLGO_device9[j, i].DAT != null)
                        {
                            to.OLGO_device9[j, i].DAT = this.OLGO_device9[j, i].DAT;
                            to.OLGO_device9[j, i].Loction = this.OLGO_device9[j, i].Loction;
                            to.OLGO_device9[j, i].Name = this.OLGO_device9[j, i].Name;
                            to.OLGO_device9[j, i].Wiring = this.OLGO_device9[j, i].Wiring;
                            to.OLGO_device9[j, i].RGB_Sequence = new Rectangle[this.OLGO_device9[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device9[j, i].DAT.Length)
                            {
                                to.OLGO_device9[j, i].RGB_Sequence[point].X = this.OLGO_device9[j, i].DAT[point].X;
                                to.OLGO_device9[j, i].RGB_Sequence[point].Y = this.OLGO_device9[j, i].DAT[point].Y;
                                to.OLGO_device9[j, i].RGB_Sequence[point].Width = this.OLGO_device9[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device9[j, i].Lock = this.OLGO_device9[j, i].Lock;
                        }
                        // Array 10: same copy into the dialog's OLGO_device10.
                        if (this.OLGO_device10[j, i].DAT != null)
                        {
                            to.OLGO_device10[j, i].DAT = this.OLGO_device10[j, i].DAT;
                            to.OLGO_device10[j, i].Loction = this.OLGO_device10[j, i].Loction;
                            to.OLGO_device10[j, i].Name = this.OLGO_device10[j, i].Name;
                            to.OLGO_device10[j, i].Wiring = this.OLGO_device10[j, i].Wiring;
                            to.OLGO_device10[j, i].RGB_Sequence = new Rectangle[this.OLGO_device10[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device10[j, i].DAT.Length)
                            {
                                to.OLGO_device10[j, i].RGB_Sequence[point].X = this.OLGO_device10[j, i].DAT[point].X;
                                to.OLGO_device10[j, i].RGB_Sequence[point].Y = this.OLGO_device10[j, i].DAT[point].Y;
                                to.OLGO_device10[j, i].RGB_Sequence[point].Width = this.OLGO_device10[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device10[j, i].Lock = this.OLGO_device10[j, i].Lock;
                        }
                        // Array 11 is the last of the twelve. Its block index 11 matches
                        // max_device row 11 and Block_Loction_all[11] in the read-back.
                        if (this.OLGO_device11[j, i].DAT != null)
                        {
                            to.OLGO_device11[j, i].DAT = this.OLGO_device11[j, i].DAT;
                            to.OLGO_device11[j, i].Loction = this.OLGO_device11[j, i].Loction;
                            to.OLGO_device11[j, i].Name = this.OLGO_device11[j, i].Name;
                            to.OLGO_device11[j, i].Wiring = this.OLGO_device11[j, i].Wiring;
                            to.OLGO_device11[j, i].RGB_Sequence = new Rectangle[this.OLGO_device11[j, i].RGB_Sequence.Length];
                            int point = 0;
                            while (point < this.OLGO_device11[j, i].DAT.Length)
                            {
                                to.OLGO_device11[j, i].RGB_Sequence[point].X = this.OLGO_device11[j, i].DAT[point].X;
                                to.OLGO_device11[j, i].RGB_Sequence[point].Y = this.OLGO_device11[j, i].DAT[point].Y;
                                to.OLGO_device11[j, i].RGB_Sequence[point].Width = this.OLGO_device11[j, i].RGB_Sequence[point];
                                point++;
                            }
                            to.OLGO_device11[j, i].Lock = this.OLGO_device11[j, i].Lock;
                        }
                    }
                }
                // The dialog's Prj.max is a fresh 32-entry array. Only entries 0 to 7 are filled
                // from the eight named maxima, so entries 8 to 31 are 0. The read-back uses the
                // same index order, so swapping any two lines here would swap those values on
                // return.
                to.Prj.max = new int[32];
                to.Prj.max[0] = Prj.R_max;
                to.Prj.max[1] = Prj.G_max;
                to.Prj.max[2] = Prj.B_max;
                to.Prj.max[3] = Prj.RG_max;
                to.Prj.max[4] = Prj.RB_max;
                to.Prj.max[5] = Prj.GB_max;
                to.Prj.max[6] = Prj.RGB_max;
                to.Prj.max[7] = Prj.RGB2_max;
                // max_device is rebuilt as 12 by 32 in the dialog, but only columns 0 to 7 of each
                // row are copied, so columns 8 to 31 start at 0. Each block's read-back likewise
                // copies only columns 0 to 7.
                to.max_device = new int[12, 32];
                for (int i = 0; i < 12; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        to.max_device[i, j] = this.max_device[i, j];
                    }
                }
                // Pass_QPro is given to the dialog but is not read back afterwards.
                to.Pass_QPro = Prj.Pass_QPro;
                // ShowDialog blocks until the dialog closes. Any result other than OK skips the
                // whole read-back, which leaves the device arrays, max_device, Block_Loction_all
                // and the maxima as they were. The dialog is still disposed.
                if (to.ShowDialog() == DialogResult.OK)
                {
                    // The largest and smallest X and Y of a block's points. They are reset before
                    // each block.
                    int maxX = 0;
                    int maxY = 0;
                    int minX = 0;
                    int minY = 0;
                    // The eight maxima come back from the same indices 0 to 7 they were sent in.
                    Prj.R_max = to.Prj.max[0];
                    Prj.G_max = to.Prj.max[1];
                    Prj.B_max = to.Prj.max[2];
                    Prj.RG_max = to.Prj.max[3];
                    Prj.RB_max = to.Prj.max[4];
                    Prj.GB_max = to.Prj.max[5];
                    Prj.RGB_max = to.Prj.max[6];
                    Prj.RGB2_max = to.Prj.max[7];
                    Prj.All_RGB_Arrange = to.Prj.All_RGB_Arreng;
                    // The dialog's zoom is stored back into Prj.Zoom_OLGO and becomes the starting
                    // zoom on the next click. A returned 0 would be replaced by 20 again at that
                    // point.
                    Prj.Zoom_OLGO = to.Zoom;
                    Prj.QPro_Master_Slave = to.QPro_Mater_Slave;
                    // maxX and maxY start at 0 and minX and minY at 10000, so the first real point
                    // lowers the minimums and raises the maximums. A block with no points keeps
                    // its minimums at 10000, which is the marker tested during the canvas step.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    // Read-back covers i from 0 to 1055 only. Form1 slots at 1056 and above keep
                    // their earlier contents even if the dialog changed them.
                    for (int i = 0; i < 1056; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            // Unlike the outgoing copy, these four fields are assigned for every
                            // slot, including empty ones. A slot emptied in the dialog therefore
                            // becomes empty here too.
                            this.OLGO_device0[j, i].DAT = to.OLGO_device0[j, i].DAT;
                            this.OLGO_device0[j, i].Loction = to.OLGO_device0[j, i].Loction;
                            this.OLGO_device0[j, i].Name = to.OLGO_device0[j, i].Name;
                            this.OLGO_device0[j, i].Wiring = to.OLGO_device0[j, i].Wiring;
                            // The sequence is rebuilt only when the dialog's slot has points. For
                            // an empty slot, Form1's previous RGB_Sequence is left in place even
                            // though DAT is now null.
                            if (to.OLGO_device0[j, i].DAT != null)
                            {
                                // A new int array takes the dialog's sequence length. Any point
                                // that finds no matching Rectangle below keeps the default value
                                // 0.
                                this.OLGO_device0[j, i].RGB_Sequence = new int[to.OLGO_device0[j, i].RGB_Sequence.Length];
                                int point = 0;
                                // For each point in DAT, the inner loop searches the dialog's
                                // packed pairs for the same coordinates. The result follows DAT's
                                // order even if the dialog reordered the pairs, at the cost of
                                // points times pairs comparisons per slot.
                                while (point < this.OLGO_device0[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device0[j, i].RGB_Sequence.Length)
                                    {
                                        // A match needs both X and Y to agree. Example: DAT[1] =
                                        // (3, 0) and the pairs are {(2,0,W 7), (3,0,W 6)}; seq 0
                                        // fails on X, seq 1 matches, and RGB_Sequence[1] becomes
                                        // 6.
                                        if ((to.OLGO_device0[j, i].RGB_Sequence[seq].X == this.OLGO_device0[j, i].DAT[point].X) && (to.OLGO_device0[j, i].RGB_Sequence[seq].Y == this.OLGO_device0[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device0[j, i].RGB_Sequence[point] = to.OLGO_device0[j, i].RGB_Sequence[seq].Width;
                                            // break keeps the first matching pair when two share a
                                            // coordinate, and ends the search as soon as a match
                                            // is found.
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            // Lock is copied for every slot, empty or not, after the sequence has
                            // been rebuilt.
                            this.OLGO_device0[j, i].Lock = to.OLGO_device0[j, i].Lock;
                            // The bounds scan reads the newly copied DAT, so it reflects the
                            // dialog's edits. The extremes accumulate over all 1056 by 8 slots of
                            // this one device array and then describe block 0 as a whole.
                            if (this.OLGO_device0[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device0[j, i].DAT.Length)
                                {
                                    // Maximums use <= and minimums use >. The two differ only on
                                    // ties, where the stored value is the same either way.
                                    if (maxX <= this.OLGO_device0[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device0[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device0[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device0[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device0[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device0[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device0[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device0[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    // Both maximums are raised by one, which turns the largest occupied coordinate
                    // into an exclusive bound.
                    maxX++;
                    maxY++;
                    // Block 0's rectangle keeps minX and minY as its origin but stores maxX + 1
                    // and maxY + 1 as Width and Height, not as spans. Example: points spanning x 4
                    // to 9 and y 2 to 5 give (4, 2, 10, 6); an empty block gives (10000, 10000, 1,
                    // 1).
                    this.Block_Loction_all[0] = new Rectangle(minX, minY, maxX, maxY);
                    // Only columns 0 to 7 of max_device row 0 come back, matching what was sent.
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[0, j] = to.max_device[0, j];
                    }
                    // The same reset, copy-back, sequence matching and bounds scan now run for
                    // device array 1, writing Block_Loction_all[1] and max_device row 1. The reset
                    // is needed because the variables still hold block 0's extremes.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device1[j, i].DAT = to.OLGO_device1[j, i].DAT;
                            this.OLGO_device1[j, i].Loction = to.OLGO_device1[j, i].Loction;
                            this.OLGO_device1[j, i].Name = to.OLGO_device1[j, i].Name;
                            this.OLGO_device1[j, i].Wiring = to.OLGO_device1[j, i].Wiring;
                            if (to.OLGO_device1[j, i].DAT != null)
                            {
                                // As for block 0, the int array length comes from the dialog's
                                // Rectangle array, and unmatched points stay 0.
                                this.OLGO_device1[j, i].RGB_Sequence = new int[to.OLGO_device1[j, i].RGB_Sequence.Length];
                                int point = 0;
                                while (point < this.OLGO_device1[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device1[j, i].RGB_Sequence.Length)
                                    {
                                        // Coordinates are matched against the dialog's pairs for
                                        // array 1 only; pairs from other arrays never take part.
                                        if ((to.OLGO_device1[j, i].RGB_Sequence[seq].X == this.OLGO_device1[j, i].DAT[point].X) && (to.OLGO_device1[j, i].RGB_Sequence[seq].Y == this.OLGO_device1[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device1[j, i].RGB_Sequence[point] = to.OLGO_device1[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device1[j, i].Lock = to.OLGO_device1[j, i].Lock;
                            if (this.OLGO_device1[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device1[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device1[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device1[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device1[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device1[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device1[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device1[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device1[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device1[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    // Block 1's rectangle uses the same origin-plus-exclusive-maximum layout as
                    // block 0.
                    this.Block_Loction_all[1] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[1, j] = to.max_device[1, j];
                    }
                    // Block 2 repeats the pattern into Block_Loction_all[2] and max_device row 2,
                    // again starting from the 0 and 10000 values.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device2[j, i].DAT = to.OLGO_device2[j, i].DAT;
                            this.OLGO_device2[j, i].Loction = to.OLGO_device2[j, i].Loction;
                            this.OLGO_device2[j, i].Name = to.OLGO_device2[j, i].Name;
                            this.OLGO_device2[j, i].Wiring = to.OLGO_device2[j, i].Wiring;
                            if (to.OLGO_device2[j, i].DAT != null)
                            {
                                // A slot here whose dialog DAT is null keeps its old int sequence,
                                // just as in the earlier blocks.
                                this.OLGO_device2[j, i].RGB_Sequence = new int[to.OLGO_device2[j, i].RGB_Sequence.Length];
                                int point = 0;
                                while (point < this.OLGO_device2[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device2[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device2[j, i].RGB_Sequence[seq].X == this.OLGO_device2[j, i].DAT[point].X) && (to.OLGO_device2[j, i].RGB_Sequence[seq].Y == this.OLGO_device2[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device2[j, i].RGB_Sequence[point] = to.OLGO_device2[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device2[j, i].Lock = to.OLGO_device2[j, i].Lock;
                            if (this.OLGO_device2[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device2[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device2[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device2[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device2[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device2[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device2[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device2[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device2[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device2[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[2] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[2, j] = to.max_device[2, j];
                    }
                    // Block 3 repeats the pattern into Block_Loction_all[3] and max_device row 3.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device3[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device3[j, i].RGB_Sequence.Length)
                                    {
                                        // The first pair whose X and Y equal the point supplies
                                        // the value; later duplicates are ignored.
                                        if ((to.OLGO_device3[j, i].RGB_Sequence[seq].X == this.OLGO_device3[j, i].DAT[point].X) && (to.OLGO_device3[j, i].RGB_Sequence[seq].Y == this.OLGO_device3[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device3[j, i].RGB_Sequence[point] = to.OLGO_device3[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device3[j, i].Lock = to.OLGO_device3[j, i].Lock;
                            if (this.OLGO_device3[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device3[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device3[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device3[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device3[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device3[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device3[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device3[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device3[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device3[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[3] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[3, j] = to.max_device[3, j];
                    }
                    // Block 4 repeats the pattern into Block_Loction_all[4] and max_device row 4.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device4[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device4[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device4[j, i].RGB_Sequence[seq].X == this.OLGO_device4[j, i].DAT[point].X) && (to.OLGO_device4[j, i].RGB_Sequence[seq].Y == this.OLGO_device4[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device4[j, i].RGB_Sequence[point] = to.OLGO_device4[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device4[j, i].Lock = to.OLGO_device4[j, i].Lock;
                            if (this.OLGO_device4[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device4[j, i].DAT.Length)
                                {
                                    // These extremes take in every point of array 4, whatever its
                                    // j or i, so the block's box covers all its slots together.
                                    if (maxX <= this.OLGO_device4[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device4[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device4[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device4[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device4[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device4[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device4[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device4[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[4] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[4, j] = to.max_device[4, j];
                    }
                    // Block 5 repeats the pattern into Block_Loction_all[5] and max_device row 5.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device5[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device5[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device5[j, i].RGB_Sequence[seq].X == this.OLGO_device5[j, i].DAT[point].X) && (to.OLGO_device5[j, i].RGB_Sequence[seq].Y == this.OLGO_device5[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device5[j, i].RGB_Sequence[point] = to.OLGO_device5[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device5[j, i].Lock = to.OLGO_device5[j, i].Lock;
                            if (this.OLGO_device5[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device5[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device5[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device5[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device5[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device5[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device5[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device5[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device5[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device5[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    // If block 5 had no points, maxX and maxY go from 0 to 1 here while the
                    // minimums stay at 10000.
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[5] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[5, j] = to.max_device[5, j];
                    }
                    // Block 6 repeats the pattern into Block_Loction_all[6] and max_device row 6.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device6[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device6[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device6[j, i].RGB_Sequence[seq].X == this.OLGO_device6[j, i].DAT[point].X) && (to.OLGO_device6[j, i].RGB_Sequence[seq].Y == this.OLGO_device6[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device6[j, i].RGB_Sequence[point] = to.OLGO_device6[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device6[j, i].Lock = to.OLGO_device6[j, i].Lock;
                            if (this.OLGO_device6[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device6[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device6[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device6[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device6[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device6[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device6[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device6[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device6[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device6[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[6] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[6, j] = to.max_device[6, j];
                    }
                    // Block 7 repeats the pattern into Block_Loction_all[7] and max_device row 7.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.OLGO_device7[j, i].DAT = to.OLGO_device7[j, i].DAT;
                            this.OLGO_device7[j, i].Loction = to.OLGO_device7[j, i].Loction;
                            this.OLGO_device7[j, i].Name = to.OLGO_device7[j, i].Name;
                            this.OLGO_device7[j, i].Wiring = to.OLGO_device7[j, i].Wiring;
                            if (to.OLGO_device7[j, i].DAT != null)
                            {
                                // The int array comes from the dialog's sequence length, not from
                                // DAT's length, in this block as in the others.
                                this.OLGO_device7[j, i].RGB_Sequence = new int[to.OLGO_device7[j, i].RGB_Sequence.Length];
                                int point = 0;
                                while (point < this.OLGO_device7[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device7[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device7[j, i].RGB_Sequence[seq].X == this.OLGO_device7[j, i].DAT[point].X) && (to.OLGO_device7[j, i].RGB_Sequence[seq].Y == this.OLGO_device7[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device7[j, i].RGB_Sequence[point] = to.OLGO_device7[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device7[j, i].Lock = to.OLGO_device7[j, i].Lock;
                            if (this.OLGO_device7[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device7[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device7[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device7[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device7[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device7[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device7[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device7[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device7[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device7[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[7] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[7, j] = to.max_device[7, j];
                    }
                    // Block 8 repeats the pattern into Block_Loction_all[8] and max_device row 8.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device8[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device8[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device8[j, i].RGB_Sequence[seq].X == this.OLGO_device8[j, i].DAT[point].X) && (to.OLGO_device8[j, i].RGB_Sequence[seq].Y == this.OLGO_device8[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device8[j, i].RGB_Sequence[point] = to.OLGO_device8[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device8[j, i].Lock = to.OLGO_device8[j, i].Lock;
                            if (this.OLGO_device8[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device8[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device8[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device8[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device8[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device8[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device8[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device8[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device8[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device8[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[8] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[8, j] = to.max_device[8, j];
                    }
                    // Block 9 repeats the pattern into Block_Loction_all[9] and max_device row 9.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device9[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device9[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device9[j, i].RGB_Sequence[seq].X == this.OLGO_device9[j, i].DAT[point].X) && (to.OLGO_device9[j, i].RGB_Sequence[seq].Y == this.OLGO_device9[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device9[j, i].RGB_Sequence[point] = to.OLGO_device9[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device9[j, i].Lock = to.OLGO_device9[j, i].Lock;
                            if (this.OLGO_device9[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device9[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device9[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device9[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device9[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device9[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device9[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device9[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device9[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device9[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[9] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[9, j] = to.max_device[9, j];
                    }
                    // Block 10 repeats the pattern into Block_Loction_all[10] and max_device row
                    // 10.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device10[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device10[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device10[j, i].RGB_Sequence[seq].X == this.OLGO_device10[j, i].DAT[point].X) && (to.OLGO_device10[j, i].RGB_Sequence[seq].Y == this.OLGO_device10[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device10[j, i].RGB_Sequence[point] = to.OLGO_device10[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device10[j, i].Lock = to.OLGO_device10[j, i].Lock;
                            if (this.OLGO_device10[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device10[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device10[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device10[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device10[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device10[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device10[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device10[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device10[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device10[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    this.Block_Loction_all[10] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[10, j] = to.max_device[10, j];
                    }
                    // Block 11 is the last. After it, all twelve entries of Block_Loction_all and
                    // all twelve max_device rows hold the dialog's results.
                    maxX = 0;
                    maxY = 0;
                    minX = 10000;
                    minY = 10000;
                    for (int i = 0; i < 1056; i++)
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
                                int point = 0;
                                while (point < this.OLGO_device11[j, i].DAT.Length)
                                {
                                    int seq = 0;
                                    while (seq < to.OLGO_device11[j, i].RGB_Sequence.Length)
                                    {
                                        if ((to.OLGO_device11[j, i].RGB_Sequence[seq].X == this.OLGO_device11[j, i].DAT[point].X) && (to.OLGO_device11[j, i].RGB_Sequence[seq].Y == this.OLGO_device11[j, i].DAT[point].Y))
                                        {
                                            this.OLGO_device11[j, i].RGB_Sequence[point] = to.OLGO_device11[j, i].RGB_Sequence[seq].Width;
                                            break;
                                        }
                                        seq++;
                                    }
                                    point++;
                                }
                            }
                            this.OLGO_device11[j, i].Lock = to.OLGO_device11[j, i].Lock;
                            if (this.OLGO_device11[j, i].DAT != null)
                            {
                                int point = 0;
                                while (point < this.OLGO_device11[j, i].DAT.Length)
                                {
                                    if (maxX <= this.OLGO_device11[j, i].DAT[point].X)
                                    {
                                        maxX = this.OLGO_device11[j, i].DAT[point].X;
                                    }
                                    if (maxY <= this.OLGO_device11[j, i].DAT[point].Y)
                                    {
                                        maxY = this.OLGO_device11[j, i].DAT[point].Y;
                                    }
                                    if (minX > this.OLGO_device11[j, i].DAT[point].X)
                                    {
                                        minX = this.OLGO_device11[j, i].DAT[point].X;
                                    }
                                    if (minY > this.OLGO_device11[j, i].DAT[point].Y)
                                    {
                                        minY = this.OLGO_device11[j, i].DAT[point].Y;
                                    }
                                    point++;
                                }
                            }
                        }
                    }
                    maxX++;
                    maxY++;
                    // Block 11's rectangle is written before the canvas step below, which reads
                    // all twelve rectangles.
                    this.Block_Loction_all[11] = new Rectangle(minX, minY, maxX, maxY);
                    for (int j = 0; j < 8; j++)
                    {
                        this.max_device[11, j] = to.max_device[11, j];
                    }
                    // The overall canvas starts at bmScreen's size and can only grow from there.
                    // Its origin is always (0, 0), whatever the blocks' minimum coordinates are.
                    Prj.Block_Loction_all = new Rectangle(0, 0, this.bmScreen.Width, this.bmScreen.Height);
                    int block = 0;
                    // All twelve block rectangles are checked in turn. Each one may widen or
                    // heighten the canvas on its own.
                    while (block < 12)
                    {
                        // right and bottom add Width and Height to the origin, and since Width
                        // holds maxX + 1, right equals minX + maxX + 1. Example: (4, 2, 10, 6)
                        // gives right 14 and bottom 8.
                        int right = this.Block_Loction_all[block].X + this.Block_Loction_all[block].Width;
                        int bottom = this.Block_Loction_all[block].Y + this.Block_Loction_all[block].Height;
                        // An X of 10000 is the empty-block marker left by the reset, so empty
                        // blocks never widen the canvas. A block whose smallest real X is exactly
                        // 10000 is skipped in the same way.
                        if (this.Block_Loction_all[block].X != 10000)
                        {
                            // Example: with a canvas 800 wide and right = 900, the width becomes
                            // 900 and the current height is kept.
                            if (right > Prj.Block_Loction_all.Width)
                            {
                                Prj.Block_Loction_all = new Rectangle(0, 0, right, Prj.Block_Loction_all.Height);
                            }
                        }
                        // Y has its own marker check, so width and height can be grown by
                        // different blocks.
                        if (this.Block_Loction_all[block].Y != 10000)
                        {
                            if (bottom > Prj.Block_Loction_all.Height)
                            {
                                Prj.Block_Loction_all = new Rectangle(0, 0, Prj.Block_Loction_all.Width, bottom);
                            }
                        }
                        block++;
                    }
                    // The refresh steps run only after every array, max_device row and the canvas
                    // size have been updated. UP_ListBox2_device runs before index 0 is selected,
                    // and that selected index is what UP_dateScreen_Show receives further down. If
                    // listBox2 has no items, setting index 0 throws ArgumentOutOfRangeException,
                    // which the IOException handler does not catch.
                    this.UP_ListBox2_device();
                    this.listBox2.SelectedIndex = 0;
                    // Update_Block_bm_Mode1 is called twice: first with "drow_ok", then with an
                    // empty string. The two calls run in that order, after the list selection and
                    // before Config_SET.
                    this.Update_Block_bm_Mode1("drow_ok");
                    this.Update_Block_bm_Mode1("");
                    this.Config_SET();
                    this.Update_Olgo_Rect();
                    // The screen update receives the index selected above, which is always 0 at
                    // this point.
                    this.UP_dateScreen_Show(this.listBox2.SelectedIndex);
                    this.UPdate_MemoryCapacity();
                    // Playback is started last, after every refresh, with Prj.Frame + 2 as its
                    // argument.
                    this.Play(Prj.Frame + 2);
                }
                // Dispose runs on both the OK path and the non-OK path. An exception thrown
                // earlier in the try block skips it.
                to.Dispose();
            }
            catch (IOException exception)
            {
                // Only IOException is caught, and only its Source, the name of the application or
                // object that raised it, is shown. Any other exception type leaves this handler
                // unhandled.
                MessageBox.Show(exception.Source);
            }
        }
    }
}
