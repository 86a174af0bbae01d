/*
 * Rebuilds the form's working cell grids from the saved per-device grids. Update_Olgo_Device_Save
 * uses code_Maine to pick a layout, which fixes how many of OLGO, OLGO_, OLGO_1 and OLGO_2 get
 * filled. It uses code_select to pick which of the twelve arrays OLGO_device0 to OLGO_device11
 * feed them. Each layout first puts every target cell into one empty state, then copies a source
 * cell's six fields only where that source's DAT is not null. Nothing is returned: the result
 * lives in those grid fields, and a grid the chosen layout does not use keeps what it held before.
 */
namespace EvreTor
{
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the working grids from the saved per-device arrays. code_Maine chooses the
        /// layout: 0 to 15 fills OLGO from one device; 16 puts two devices end to end in
        /// OLGO; 18, 19 and 20 give each of 2, 3 or 4 devices its own grid at
        /// the same indices. Any other code_Maine, including 17 and negatives, changes nothing, and
        /// the grids keep their previous contents. code_select picks which device, pair, triple or
        /// quad to load.
        /// </summary>
        private void Update_Olgo_Device_Save(int code_Maine, int code_select)
        {
            // row and line are reused by every branch and reset by each for loop, so no value
            // carries from one branch to the next. row always indexes the second dimension and
            // line the first, which runs from 0 to 7 in every loop.
            int row;
            int line;
            // All sixteen codes from 0 to 15 take this one path and give the same result for the
            // same code_select. Inside this range only code_select matters. The later tests
            // compare code_Maine with 16, 18, 19 and 20, so any call runs at most one branch.
            if ((code_Maine >= 0) && (code_Maine <= 15))
            {
                // The second index runs over 10000 rows and the first over 8. Every array
                // touched in this branch must be at least 8 by 10000, or the indexer throws
                // IndexOutOfRangeException.
                for (row = 0; row < 10000; row++)
                {
                    // Each OLGO cell is reset just before its copy test. A cell whose source is
                    // empty therefore ends up empty instead of keeping a value from an earlier
                    // call or another layout. The pass visits all 80000 OLGO cells on every call
                    // in this range. If an index is out of bounds, the exception stops the pass
                    // partway, and OLGO is left partly reset and partly copied.
                    for (line = 0; line < 8; line++)
                    {
                        // These seven assignments are the empty state that every layout writes.
                        // After any call that resets OLGO, a cell of it with null DAT also has an
                        // empty Name and zero Lock, Wiring and coordinates. That holds because a
                        // copy only happens when the source's DAT is non-null, and the copy brings
                        // that non-null DAT with it.
                        this.OLGO[line, row].DAT = null;
                        this.OLGO[line, row].Lock = 0;
                        this.OLGO[line, row].Loction.X = 0;
                        this.OLGO[line, row].Loction.Y = 0;
                        this.OLGO[line, row].Name = "";
                        this.OLGO[line, row].RGB_Sequence = null;
                        this.OLGO[line, row].Wiring = 0;
                        // Only code_select 0 to 9 have a source here; OLGO_device10 and
                        // OLGO_device11 are never read in this branch. A code_select of 10 or
                        // more, or a negative one, matches none of the ten tests and leaves all of
                        // OLGO in the reset state. The && tests code_select first, so only the
                        // selected device array is indexed in this pass; the other nine are not
                        // read at all.
                        if ((code_select == 0) && (this.OLGO_device0[line, row].DAT != null))
                        {
                            // A saved cell counts as present only when its DAT is set. A source
                            // cell with null DAT is skipped even if its Name, Lock or Wiring hold
                            // values, so those fields are never carried over on their own.
                            this.OLGO[line, row].DAT = this.OLGO_device0[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device0[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device0[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device0[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device0[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device0[line, row].Wiring;
                        }
                        // The ten tests are separate if statements, not an else-if chain. Each
                        // compares code_select with a different constant, though, so for any call
                        // at most one of them can copy into a given cell. Testing code_select in
                        // every cell repeats the same comparison 80000 times, but it does not
                        // change the result.
                        if ((code_select == 1) && (this.OLGO_device1[line, row].DAT != null))
                        {
                            // Example: with code_select 1, OLGO[5, 300] takes all six fields of
                            // OLGO_device1[5, 300] when that source's DAT is set; otherwise it
                            // keeps the reset values. The mapping in this branch never shifts
                            // indices.
                            this.OLGO[line, row].DAT = this.OLGO_device1[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device1[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device1[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device1[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device1[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device1[line, row].Wiring;
                        }
                        // Example: code_select 2 maps OLGO_device2[0, 9999] to OLGO[0, 9999], the
                        // last cell of the last row. Reading that cell is why the existing size
                        // rule needs 10000 rows in the selected device array.
                        if ((code_select == 2) && (this.OLGO_device2[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device2[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device2[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device2[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device2[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device2[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device2[line, row].Wiring;
                        }
                        // code_select 3 reads only OLGO_device3. Whatever OLGO held for any other
                        // device before the call is gone, because the reset ran first in every
                        // cell.
                        if ((code_select == 3) && (this.OLGO_device3[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device3[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device3[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device3[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device3[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device3[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device3[line, row].Wiring;
                        }
                        // code_select 4 loads OLGO_device4 alone. Unlike layouts 18 to 20, this
                        // branch never writes OLGO_, OLGO_1 or OLGO_2, so those grids keep their
                        // earlier contents.
                        if ((code_select == 4) && (this.OLGO_device4[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device4[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device4[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device4[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device4[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device4[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device4[line, row].Wiring;
                        }
                        // code_select 5 reads OLGO_device5. In layouts 16, 18 and 19 the same
                        // device is read as part of a pair or triple, but here it is loaded on its
                        // own.
                        if ((code_select == 5) && (this.OLGO_device5[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device5[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device5[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device5[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device5[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device5[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device5[line, row].Wiring;
                        }
                        // code_select 6 loads OLGO_device6 into OLGO at the same line and row,
                        // with the same DAT gate as every other device.
                        if ((code_select == 6) && (this.OLGO_device6[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device6[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device6[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device6[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device6[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device6[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device6[line, row].Wiring;
                        }
                        // code_select 7 reads OLGO_device7. Its cells with null DAT stay in the
                        // reset state in OLGO.
                        if ((code_select == 7) && (this.OLGO_device7[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device7[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device7[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device7[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device7[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device7[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device7[line, row].Wiring;
                        }
                        // code_select 8 reads OLGO_device8, which layout 19 places in OLGO_1 and
                        // layout 20 places in OLGO. In this range it always goes to OLGO.
                        if ((code_select == 8) && (this.OLGO_device8[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device8[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device8[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device8[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device8[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device8[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device8[line, row].Wiring;
                        }
                        // code_select 9 is the highest value this branch handles. OLGO_device9 is
                        // copied cell for cell, and nothing above 9 has a matching test.
                        if ((code_select == 9) && (this.OLGO_device9[line, row].DAT != null))
                        {
                            this.OLGO[line, row].DAT = this.OLGO_device9[line, row].DAT;
                            this.OLGO[line, row].Lock = this.OLGO_device9[line, row].Lock;
                            this.OLGO[line, row].Loction = this.OLGO_device9[line, row].Loction;
                            this.OLGO[line, row].Name = this.OLGO_device9[line, row].Name;
                            this.OLGO[line, row].RGB_Sequence = this.OLGO_device9[line, row].RGB_Sequence;
                            this.OLGO[line, row].Wiring = this.OLGO_device9[line, row].Wiring;
                        }
                    }
                }
            }
            // 16 is the one layout that packs two devices into OLGO alone, one after the other.
            if (code_Maine == 16)
            {
                // In this layout the whole grid is reset in its own pass before any copy. The
                // second device lands at rows shifted by 528, so a reset placed inside the copy
                // loops would have to avoid rows already written at that offset. This pass covers
                // all 10000 rows although the copies fill at most 1056, so rows 1056 to 9999 are
                // always empty after layout 16.
                for (row = 0; row < 10000; row++)
                {
                    for (line = 0; line < 8; line++)
                    {
                        // Only OLGO is reset here. OLGO_, OLGO_1 and OLGO_2 are neither reset nor
                        // written in layout 16, so they keep their earlier contents.
                        this.OLGO[line, row].DAT = null;
                        this.OLGO[line, row].Lock = 0;
                        this.OLGO[line, row].Loction.X = 0;
                        this.OLGO[line, row].Loction.Y = 0;
                        this.OLGO[line, row].Name = "";
                        this.OLGO[line, row].RGB_Sequence = null;
                        this.OLGO[line, row].Wiring = 0;
                    }
                }
                // code_select k loads devices 2k and 2k+1, so 0 gives devices 0 and 1 and 5 gives
                // devices 10 and 11. A value outside 0 to 5 matches no block, and OLGO keeps only
                // the reset pass. These tests run once per call, not once per cell as in the other
                // layouts.
                if (code_select == 0)
                {
                    // Only the first 528 rows of each device are read in this layout.
                    // Anything a device holds at row 528 or above is not carried over. Each device
                    // array needs at least 8 by 528 elements.
                    for (row = 0; row < 528; row++)
                    {
                        // The first device of the pair is copied at the same indices, into rows 0
                        // to 527. That leaves row 528 and above free for its partner.
                        for (line = 0; line < 8; line++)
                        {
                            // As in the other layouts, DAT decides whether a source cell is
                            // copied. A null DAT leaves the target at the reset values.
                            if (this.OLGO_device0[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device0[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device0[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device0[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device0[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device0[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device0[line, row].Wiring;
                            }
                        }
                    }
                    // The second device of the pair goes to rows 528 to 1055 of OLGO. Example:
                    // OLGO_device1[2, 10] lands in OLGO[2, 538], and OLGO_device1[7, 527] lands in
                    // OLGO[7, 1055], the last row this layout writes.
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device1[line, row].DAT != null)
                            {
                                // The two target ranges, 0 to 527 and 528 to 1055, do not overlap.
                                // Swapping the order of the two copy loops would therefore give
                                // the same grid.
                                this.OLGO[line, row + 528].DAT = this.OLGO_device1[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device1[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device1[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device1[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device1[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device1[line, row].Wiring;
                            }
                        }
                    }
                }
                // code_select 1 packs OLGO_device2 into rows 0 to 527 and OLGO_device3 into rows
                // 528 to 1055.
                if (code_select == 1)
                {
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device2[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device2[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device2[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device2[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device2[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device2[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device2[line, row].Wiring;
                            }
                        }
                    }
                    // Example: OLGO_device3[0, 0] goes to OLGO[0, 528]; the offset is always
                    // exactly 528, one device's row count.
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device3[line, row].DAT != null)
                            {
                                this.OLGO[line, row + 528].DAT = this.OLGO_device3[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device3[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device3[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device3[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device3[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device3[line, row].Wiring;
                            }
                        }
                    }
                }
                // code_select 2 packs OLGO_device4 into rows 0 to 527 and OLGO_device5 right after
                // it.
                if (code_select == 2)
                {
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device4[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device4[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device4[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device4[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device4[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device4[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device4[line, row].Wiring;
                            }
                        }
                    }
                    // Example: OLGO_device5[3, 100] lands in OLGO[3, 628], that is 100 plus 528.
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device5[line, row].DAT != null)
                            {
                                this.OLGO[line, row + 528].DAT = this.OLGO_device5[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device5[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device5[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device5[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device5[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device5[line, row].Wiring;
                            }
                        }
                    }
                }
                // code_select 3 packs OLGO_device6 first and OLGO_device7 second, each limited to
                // its first 528 rows.
                if (code_select == 3)
                {
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device6[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device6[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device6[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device6[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device6[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device6[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device6[line, row].Wiring;
                            }
                        }
                    }
                    // Example: OLGO_device7[6, 527] lands in OLGO[6, 1055]. A cell of OLGO_device7
                    // at row 528 or above is never read.
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device7[line, row].DAT != null)
                            {
                                this.OLGO[line, row + 528].DAT = this.OLGO_device7[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device7[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device7[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device7[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device7[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device7[line, row].Wiring;
                            }
                        }
                    }
                }
                // code_select 4 packs OLGO_device8 into rows 0 to 527 and OLGO_device9 into rows
                // 528 to 1055.
                if (code_select == 4)
                {
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device8[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device8[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device8[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device8[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device8[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device8[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device8[line, row].Wiring;
                            }
                        }
                    }
                    // Example: OLGO_device9[1, 20] lands in OLGO[1, 548].
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device9[line, row].DAT != null)
                            {
                                this.OLGO[line, row + 528].DAT = this.OLGO_device9[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device9[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device9[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device9[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device9[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device9[line, row].Wiring;
                            }
                        }
                    }
                }
                // code_select 5 is the last pair, devices 10 and 11. Layout 16 reaches these two
                // arrays only through this block.
                if (code_select == 5)
                {
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device10[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device10[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device10[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device10[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device10[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device10[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device10[line, row].Wiring;
                            }
                        }
                    }
                    // Example: OLGO_device11[4, 0] lands in OLGO[4, 528]. After this block, OLGO
                    // rows 1056 to 9999 are still in their reset state.
                    for (row = 0; row < 528; row++)
                    {
                        for (line = 0; line < 8; line++)
                        {
                            if (this.OLGO_device11[line, row].DAT != null)
                            {
                                this.OLGO[line, row + 528].DAT = this.OLGO_device11[line, row].DAT;
                                this.OLGO[line, row + 528].Lock = this.OLGO_device11[line, row].Lock;
                                this.OLGO[line, row + 528].Loction = this.OLGO_device11[line, row].Loction;
                                this.OLGO[line, row + 528].Name = this.OLGO_device11[line, row].Name;
                                this.OLGO[line, row + 528].RGB_Sequence = this.OLGO_device11[line, row].RGB_Sequence;
                                this.OLGO[line, row + 528].Wiring = this.OLGO_device11[line, row].Wiring;
                            }
                        }
                    }
                }
            }
            // 18 is the two-grid layout. Unlike 16, the pair is split across OLGO and OLGO_
            // over the full 10000 rows, not packed into the first 1056 rows of OLGO.
            if (code_Maine == 18)
            {
                // In layouts 18, 19 and 20 the reset and the copy share one pass over the cells.
                // That works because each copy writes the very cell just reset, at the same
                // indices, so no later reset in the pass can overwrite it. This layout visits
                // 80000 cells and resets two grids in each, 160000 cell resets per call.
                for (row = 0; row < 10000; row++)
                {
                    for (line = 0; line < 8; line++)
                    {
                        this.OLGO[line, row].DAT = null;
                        this.OLGO[line, row].Lock = 0;
                        this.OLGO[line, row].Loction.X = 0;
                        this.OLGO[line, row].Loction.Y = 0;
                        this.OLGO[line, row].Name = "";
                        this.OLGO[line, row].RGB_Sequence = null;
                        this.OLGO[line, row].Wiring = 0;
                        // OLGO_ is reset alongside OLGO, and it must also span 8 by 10000, as must
                        // both device arrays of the selected pair, because every row is read.
                        // OLGO_1 and OLGO_2 are left alone by layout 18 and keep what they held.
                        this.OLGO_[line, row].DAT = null;
                        this.OLGO_[line, row].Lock = 0;
                        this.OLGO_[line, row].Loction.X = 0;
                        this.OLGO_[line, row].Loction.Y = 0;
                        this.OLGO_[line, row].Name = "";
                        this.OLGO_[line, row].RGB_Sequence = null;
                        this.OLGO_[line, row].Wiring = 0;
                        // code_select k pairs devices 2k and 2k+1, as layout 16 does, but the even
                        // device always goes to OLGO and the odd one to OLGO_. A value outside 0
                        // to 5 leaves both grids in the reset state.
                        if (code_select == 0)
                        {
                            // The two DAT tests under each code_select are independent. A cell can
                            // be filled in OLGO and empty in OLGO_, or the other way round,
                            // depending only on which device of the pair has data there.
                            if (this.OLGO_device0[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device0[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device0[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device0[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device0[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device0[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device0[line, row].Wiring;
                            }
                            // Example: with code_select 0, OLGO_device1[4, 9000] goes to OLGO_[4,
                            // 9000]. Layout 16 would have dropped that cell, since it reads only
                            // the first 528 rows.
                            if (this.OLGO_device1[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device1[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device1[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device1[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device1[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device1[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device1[line, row].Wiring;
                            }
                        }
                        // code_select 1 sends OLGO_device2 to OLGO and OLGO_device3 to OLGO_ at
                        // the same indices.
                        if (code_select == 1)
                        {
                            if (this.OLGO_device2[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device2[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device2[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device2[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device2[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device2[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device2[line, row].Wiring;
                            }
                            if (this.OLGO_device3[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device3[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device3[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device3[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device3[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device3[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device3[line, row].Wiring;
                            }
                        }
                        // code_select 2 sends OLGO_device4 to OLGO and OLGO_device5 to OLGO_.
                        if (code_select == 2)
                        {
                            if (this.OLGO_device4[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device4[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device4[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device4[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device4[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device4[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device4[line, row].Wiring;
                            }
                            if (this.OLGO_device5[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device5[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device5[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device5[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device5[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device5[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device5[line, row].Wiring;
                            }
                        }
                        // code_select 3 sends OLGO_device6 to OLGO and OLGO_device7 to OLGO_.
                        if (code_select == 3)
                        {
                            if (this.OLGO_device6[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device6[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device6[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device6[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device6[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device6[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device6[line, row].Wiring;
                            }
                            if (this.OLGO_device7[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device7[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device7[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device7[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device7[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device7[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device7[line, row].Wiring;
                            }
                        }
                        // code_select 4 sends OLGO_device8 to OLGO and OLGO_device9 to OLGO_.
                        // Example: OLGO_device9[0, 5000] appears at OLGO_[0, 5000].
                        if (code_select == 4)
                        {
                            if (this.OLGO_device8[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device8[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device8[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device8[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device8[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device8[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device8[line, row].Wiring;
                            }
                            if (this.OLGO_device9[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device9[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device9[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device9[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device9[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device9[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device9[line, row].Wiring;
                            }
                        }
                        // code_select 5 is the last pair, devices 10 and 11. Any higher or
                        // negative code_select copies nothing in this layout.
                        if (code_select == 5)
                        {
                            if (this.OLGO_device10[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device10[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device10[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device10[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device10[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device10[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device10[line, row].Wiring;
                            }
                            if (this.OLGO_device11[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device11[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device11[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device11[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device11[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device11[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device11[line, row].Wiring;
                            }
                        }
                    }
                }
            }
            // 19 is the three-grid layout. OLGO, OLGO_ and OLGO_1 each take one device of the
            // selected triple.
            if (code_Maine == 19)
            {
                // Layout 19 resets three grids for each cell before any source for that cell is
                // read. With 8 by 10000 cells per grid, that is 240000 cell resets per call.
                for (row = 0; row < 10000; row++)
                {
                    for (line = 0; line < 8; line++)
                    {
                        this.OLGO[line, row].DAT = null;
                        this.OLGO[line, row].Lock = 0;
                        this.OLGO[line, row].Loction.X = 0;
                        this.OLGO[line, row].Loction.Y = 0;
                        this.OLGO[line, row].Name = "";
                        this.OLGO[line, row].RGB_Sequence = null;
                        this.OLGO[line, row].Wiring = 0;
                        this.OLGO_[line, row].DAT = null;
                        this.OLGO_[line, row].Lock = 0;
                        this.OLGO_[line, row].Loction.X = 0;
                        this.OLGO_[line, row].Loction.Y = 0;
                        this.OLGO_[line, row].Name = "";
                        this.OLGO_[line, row].RGB_Sequence = null;
                        this.OLGO_[line, row].Wiring = 0;
                        // OLGO_1 joins the reset here and must span 8 by 10000 like the other two
                        // targets. OLGO_2 is not reset in layout 19, so this method does not clear
                        // what layout 20 put there.
                        this.OLGO_1[line, row].DAT = null;
                        this.OLGO_1[line, row].Lock = 0;
                        this.OLGO_1[line, row].Loction.X = 0;
                        this.OLGO_1[line, row].Loction.Y = 0;
                        this.OLGO_1[line, row].Name = "";
                        this.OLGO_1[line, row].RGB_Sequence = null;
                        this.OLGO_1[line, row].Wiring = 0;
                        // code_select k loads devices 3k, 3k+1 and 3k+2 into OLGO, OLGO_ and
                        // OLGO_1, in that order. code_select 0 therefore reads devices 0, 1 and 2.
                        // Each of the three DAT tests below is separate, so the three grids can
                        // differ in which cells are filled.
                        if (code_select == 0)
                        {
                            if (this.OLGO_device0[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device0[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device0[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device0[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device0[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device0[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device0[line, row].Wiring;
                            }
                            if (this.OLGO_device1[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device1[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device1[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device1[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device1[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device1[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device1[line, row].Wiring;
                            }
                            // The third device of each triple goes to OLGO_1, which only layouts
                            // 19 and 20 write.
                            if (this.OLGO_device2[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device2[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device2[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device2[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device2[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device2[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device2[line, row].Wiring;
                            }
                        }
                        // Example: code_select 1 gives devices 3, 4 and 5, so OLGO_device4[1, 50]
                        // lands in OLGO_[1, 50] and OLGO_device5[1, 50] in OLGO_1[1, 50].
                        if (code_select == 1)
                        {
                            if (this.OLGO_device3[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device3[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device3[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device3[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device3[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device3[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device3[line, row].Wiring;
                            }
                            if (this.OLGO_device4[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device4[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device4[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device4[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device4[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device4[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device4[line, row].Wiring;
                            }
                            if (this.OLGO_device5[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device5[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device5[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device5[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device5[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device5[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device5[line, row].Wiring;
                            }
                        }
                        // code_select 2 gives devices 6, 7 and 8, placed in OLGO, OLGO_ and OLGO_1
                        // at unchanged indices.
                        if (code_select == 2)
                        {
                            if (this.OLGO_device6[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device6[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device6[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device6[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device6[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device6[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device6[line, row].Wiring;
                            }
                            if (this.OLGO_device7[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device7[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device7[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device7[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device7[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device7[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device7[line, row].Wiring;
                            }
                            if (this.OLGO_device8[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device8[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device8[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device8[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device8[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device8[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device8[line, row].Wiring;
                            }
                        }
                        // code_select 3 gives devices 9, 10 and 11, the last triple. A code_select
                        // of 4 or more, or a negative one, leaves all three grids in the reset
                        // state.
                        if (code_select == 3)
                        {
                            if (this.OLGO_device9[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device9[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device9[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device9[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device9[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device9[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device9[line, row].Wiring;
                            }
                            // OLGO_device10 goes to the middle grid, OLGO_, in this layout; in
                            // layout 20 the same array goes to OLGO_1.
                            if (this.OLGO_device10[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device10[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device10[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device10[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device10[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device10[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device10[line, row].Wiring;
                            }
                            if (this.OLGO_device11[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device11[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device11[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device11[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device11[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device11[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device11[line, row].Wiring;
                            }
                        }
                    }
                }
            }
            // 20, the next code after 19, is the four-grid layout.
            if (code_Maine == 20)
            {
                // Layout 20 resets all four grids for each cell, 320000 cell resets per call. All
                // four targets and the four selected device arrays must span 8 by 10000.
                for (row = 0; row < 10000; row++)
                {
                    for (line = 0; line < 8; line++)
                    {
                        this.OLGO[line, row].DAT = null;
                        this.OLGO[line, row].Lock = 0;
                        this.OLGO[line, row].Loction.X = 0;
                        this.OLGO[line, row].Loction.Y = 0;
                        this.OLGO[line, row].Name = "";
                        this.OLGO[line, row].RGB_Sequence = null;
                        this.OLGO[line, row].Wiring = 0;
                        this.OLGO_[line, row].DAT = null;
                        this.OLGO_[line, row].Lock = 0;
                        this.OLGO_[line, row].Loction.X = 0;
                        this.OLGO_[line, row].Loction.Y = 0;
                        this.OLGO_[line, row].Name = "";
                        this.OLGO_[line, row].RGB_Sequence = null;
                        this.OLGO_[line, row].Wiring = 0;
                        this.OLGO_1[line, row].DAT = null;
                        this.OLGO_1[line, row].Lock = 0;
                        this.OLGO_1[line, row].Loction.X = 0;
                        this.OLGO_1[line, row].Loction.Y = 0;
                        this.OLGO_1[line, row].Name = "";
                        this.OLGO_1[line, row].RGB_Sequence = null;
                        this.OLGO_1[line, row].Wiring = 0;
                        // OLGO_2 is reset and written only in this layout; every other code_Maine
                        // leaves it unchanged.
                        this.OLGO_2[line, row].DAT = null;
                        this.OLGO_2[line, row].Lock = 0;
                        this.OLGO_2[line, row].Loction.X = 0;
                        this.OLGO_2[line, row].Loction.Y = 0;
                        this.OLGO_2[line, row].Name = "";
                        this.OLGO_2[line, row].RGB_Sequence = null;
                        this.OLGO_2[line, row].Wiring = 0;
                        // code_select k loads devices 4k to 4k+3 into OLGO, OLGO_, OLGO_1 and
                        // OLGO_2 in that order, so code_select 0 reads devices 0, 1, 2 and 3.
                        if (code_select == 0)
                        {
                            if (this.OLGO_device0[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device0[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device0[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device0[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device0[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device0[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device0[line, row].Wiring;
                            }
                            if (this.OLGO_device1[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device1[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device1[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device1[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device1[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device1[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device1[line, row].Wiring;
                            }
                            if (this.OLGO_device2[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device2[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device2[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device2[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device2[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device2[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device2[line, row].Wiring;
                            }
                            // The fourth device of the quad goes to OLGO_2. Example:
                            // OLGO_device3[2, 42] lands in OLGO_2[2, 42] when its DAT is set.
                            if (this.OLGO_device3[line, row].DAT != null)
                            {
                                this.OLGO_2[line, row].DAT = this.OLGO_device3[line, row].DAT;
                                this.OLGO_2[line, row].Lock = this.OLGO_device3[line, row].Lock;
                                this.OLGO_2[line, row].Loction = this.OLGO_device3[line, row].Loction;
                                this.OLGO_2[line, row].Name = this.OLGO_device3[line, row].Name;
                                this.OLGO_2[line, row].RGB_Sequence = this.OLGO_device3[line, row].RGB_Sequence;
                                this.OLGO_2[line, row].Wiring = this.OLGO_device3[line, row].Wiring;
                            }
                        }
                        // code_select 1 gives devices 4 to 7. Example: OLGO_device6[0, 0] lands in
                        // OLGO_1[0, 0].
                        if (code_select == 1)
                        {
                            if (this.OLGO_device4[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device4[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device4[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device4[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device4[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device4[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device4[line, row].Wiring;
                            }
                            if (this.OLGO_device5[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device5[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device5[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device5[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device5[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device5[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device5[line, row].Wiring;
                            }
                            if (this.OLGO_device6[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device6[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device6[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device6[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device6[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device6[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device6[line, row].Wiring;
                            }
                            if (this.OLGO_device7[line, row].DAT != null)
                            {
                                this.OLGO_2[line, row].DAT = this.OLGO_device7[line, row].DAT;
                                this.OLGO_2[line, row].Lock = this.OLGO_device7[line, row].Lock;
                                this.OLGO_2[line, row].Loction = this.OLGO_device7[line, row].Loction;
                                this.OLGO_2[line, row].Name = this.OLGO_device7[line, row].Name;
                                this.OLGO_2[line, row].RGB_Sequence = this.OLGO_device7[line, row].RGB_Sequence;
                                this.OLGO_2[line, row].Wiring = this.OLGO_device7[line, row].Wiring;
                            }
                        }
                        // code_select 2 gives devices 8 to 11, the last quad. Any other
                        // code_select outside 0 to 2 copies nothing and leaves all four grids in
                        // the reset state.
                        if (code_select == 2)
                        {
                            if (this.OLGO_device8[line, row].DAT != null)
                            {
                                this.OLGO[line, row].DAT = this.OLGO_device8[line, row].DAT;
                                this.OLGO[line, row].Lock = this.OLGO_device8[line, row].Lock;
                                this.OLGO[line, row].Loction = this.OLGO_device8[line, row].Loction;
                                this.OLGO[line, row].Name = this.OLGO_device8[line, row].Name;
                                this.OLGO[line, row].RGB_Sequence = this.OLGO_device8[line, row].RGB_Sequence;
                                this.OLGO[line, row].Wiring = this.OLGO_device8[line, row].Wiring;
                            }
                            if (this.OLGO_device9[line, row].DAT != null)
                            {
                                this.OLGO_[line, row].DAT = this.OLGO_device9[line, row].DAT;
                                this.OLGO_[line, row].Lock = this.OLGO_device9[line, row].Lock;
                                this.OLGO_[line, row].Loction = this.OLGO_device9[line, row].Loction;
                                this.OLGO_[line, row].Name = this.OLGO_device9[line, row].Name;
                                this.OLGO_[line, row].RGB_Sequence = this.OLGO_device9[line, row].RGB_Sequence;
                                this.OLGO_[line, row].Wiring = this.OLGO_device9[line, row].Wiring;
                            }
                            if (this.OLGO_device10[line, row].DAT != null)
                            {
                                this.OLGO_1[line, row].DAT = this.OLGO_device10[line, row].DAT;
                                this.OLGO_1[line, row].Lock = this.OLGO_device10[line, row].Lock;
                                this.OLGO_1[line, row].Loction = this.OLGO_device10[line, row].Loction;
                                this.OLGO_1[line, row].Name = this.OLGO_device10[line, row].Name;
                                this.OLGO_1[line, row].RGB_Sequence = this.OLGO_device10[line, row].RGB_Sequence;
                                this.OLGO_1[line, row].Wiring = this.OLGO_device10[line, row].Wiring;
                            }
                            // OLGO_device11 is the highest device array read anywhere in this
                            // method. It is reached in layouts 16, 18, 19 and 20 but never in 0 to
                            // 15.
                            if (this.OLGO_device11[line, row].DAT != null)
                            {
                                this.OLGO_2[line, row].DAT = this.OLGO_device11[line, row].DAT;
                                this.OLGO_2[line, row].Lock = this.OLGO_device11[line, row].Lock;
                                this.OLGO_2[line, row].Loction = this.OLGO_device11[line, row].Loction;
                                this.OLGO_2[line, row].Name = this.OLGO_device11[line, row].Name;
                                this.OLGO_2[line, row].RGB_Sequence = this.OLGO_device11[line, row].RGB_Sequence;
                                this.OLGO_2[line, row].Wiring = this.OLGO_device11[line, row].Wiring;
                            }
                        }
                    }
                }
            }
        }
    }
}
