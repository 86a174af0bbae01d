/*
 * Lets the user drag and resize the selected clip's display rectangle on the preview picture box,
 * and copies, pastes, reorders and deletes clips in the MOV table, indexed by program P_Indx and
 * slot M_Indx. Mouse moves write into the four numeric controls. UPdate_CadrDisp reads those
 * controls back into the selected clip's CadrDisp and Prj.CadrDisp, then replays the current
 * frame. Paste and delete also copy or remove the clip's .qpf file and, for modes M, T and MF, its
 * extra .mix file. Reordering and deleting move clip fields between slots one field at a time and
 * refresh through Update_Rect.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;


namespace EvreTor
{
    public partial class Form1 : Form
    {
        #region" Fram"

        /// <summary>
        /// Converts the mouse position to frame coordinates by dividing by Prj.Zoom + 1, so with
        /// Zoom 1 a point at (300, 120) becomes (150, 60). It first picks a cursor from where the
        /// point lies relative to Prj.CadrDisp. While Mouse.start is set, it then applies the drag
        /// named by Mouse.Code. Every offset is measured from Mouse.loc against the rectangle saved
        /// in Mouse.CadrDisp, not the live one, so each move recomputes from the drag's starting
        /// state instead of accumulating.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            // Any exception, such as a NumericUpDown value outside the control's Minimum or
            // Maximum, is swallowed by the empty catch, and the rest of this move event is
            // skipped.
            try
            {
                #region" Mouse"

                int zoom = Prj.Zoom + 1;
                int X = e.X / zoom;
                int Y = e.Y / zoom;

                // The bounds are strict, so the horizontal resize cursor shows for X from
                // CadrDisp.X - 4 to CadrDisp.X + 4. The checks are separate ifs and later ones
                // overwrite earlier ones, so near a corner the vertical cursor wins.
                if (X < Prj.CadrDisp.X + 5 & X > Prj.CadrDisp.X - 5)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeWE;

                }

                if (Y < Prj.CadrDisp.Y + 5 & Y > Prj.CadrDisp.Y - 5)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                }

                // The same 4-unit band, around the right edge at X + Width.
                if (X < Prj.CadrDisp.X + Prj.CadrDisp.Width + 5 & X > Prj.CadrDisp.X + Prj.CadrDisp.Width - 5)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeWE;
                }

                if (Y < Prj.CadrDisp.Y + Prj.CadrDisp.Height + 5 & Y > Prj.CadrDisp.Y + Prj.CadrDisp.Height - 5)
                {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeNS;
                }


                // The interior test uses a 5-unit margin, so it never overlaps the edge bands. A
                // point exactly 5 units from an edge, or outside the rectangle away from its
                // edges, gets no cursor change here.
                if ((X > Prj.CadrDisp.X + 5 && X < Prj.CadrDisp.X + Prj.CadrDisp.Width - 5) &&
                    (Y > Prj.CadrDisp.Y + 5 && Y < Prj.CadrDisp.Y + Prj.CadrDisp.Height - 5))
                {
                    Cursor.Current = System.Windows.Forms.Cursors.SizeAll;
                }



                if (Mouse.start)
                {
                    // pima holds the mouse travel along the dragged axis.
                    int pima = 0;
                    // Code X moves the left edge: the offset is added to X and taken from Width,
                    // so the right edge stays fixed. Example: Mouse.CadrDisp (100, 50, 200, 150),
                    // Mouse.loc.X 100 and X 130 give pima 30. Since 130 is below 100 + 200 - 16 =
                    // 284, X becomes 130 and Width 170, and the right edge stays at 300. The test
                    // keeps the left edge at 0 or more and the width above 16.
                    if (Mouse.Code == "X")
                    {
                        pima = X - Mouse.loc.X;

                        if ((Mouse.CadrDisp.X + pima >= 0) && (Mouse.CadrDisp.X + pima < Mouse.CadrDisp.X + Mouse.CadrDisp.Width - 16))
                        {

                            numericX.Value = Mouse.CadrDisp.X + pima;
                            numericWidth.Value = Mouse.CadrDisp.Width - pima;
                        }

                    }

                    // Code Y does the same for the top edge: Y gains the offset and Height loses
                    // it, the bottom edge stays fixed, and more than 16 of height remains.
                    if (Mouse.Code == "Y")
                    {
                        pima = Y - Mouse.loc.Y;

                        if ((Mouse.CadrDisp.Y + pima >= 0) && (Mouse.CadrDisp.Y + pima < Mouse.CadrDisp.Y + Mouse.CadrDisp.Height - 16))
                        {

                            numericY.Value = Mouse.CadrDisp.Y + pima;
                            numericHeight.Value = Mouse.CadrDisp.Height - pima;
                        }

                    }


                    // Code W moves only the right edge. The new width must stay above 16 and must
                    // not carry the right edge past pictureBox1.Width; with X 100 in a 640-wide
                    // box, the width may reach 540.
                    if (Mouse.Code == "W")
                    {
                        pima = X - Mouse.loc.X;
                        if ((Mouse.CadrDisp.Width + pima > 16) && (Mouse.CadrDisp.Width + pima <= pictureBox1.Width - Mouse.CadrDisp.X))
                        {


                            numericWidth.Value = Mouse.CadrDisp.Width + pima;
                        }

                    }

                    // Code H moves the bottom edge under the same rules, checked against
                    // pictureBox1.Height.
                    if (Mouse.Code == "H")
                    {
                        pima = Y - Mouse.loc.Y;
                        if ((Mouse.CadrDisp.Height + pima > 16) && (Mouse.CadrDisp.Height + pima <= pictureBox1.Height - Mouse.CadrDisp.Y))
                        {


                            numericHeight.Value = Mouse.CadrDisp.Height + pima;
                        }

                    }

                    // Code C moves the whole rectangle by the mouse travel k, l, and each axis is
                    // tested on its own. A move that would push the rectangle past one side of the
                    // box freezes that axis while the other still follows the mouse. Width and
                    // Height are not touched.
                    if (Mouse.Code == "C")
                    {
                        int k = X - Mouse.loc.X;
                        int l = Y - Mouse.loc.Y;
                        if (Mouse.CadrDisp.X + Mouse.CadrDisp.Width + k <= pictureBox1.Width && Mouse.CadrDisp.X + k >= 0)
                        {
                            numericX.Value = Mouse.CadrDisp.X + k;
                        }

                        if (Mouse.CadrDisp.Y + Mouse.CadrDisp.Height + l <= pictureBox1.Height && Mouse.CadrDisp.Y + l >= 0)
                        {
                            numericY.Value = Mouse.CadrDisp.Y + l;

                        }

                    }

                    // The rectangle is always rebuilt from the four numeric controls after
                    // whichever branch ran. UPdate_CadrDisp with an empty code does no clamping of
                    // its own, so the tests above are the only bounds applied during a drag.
                    Prj.CadrDisp = new Rectangle((int)numericX.Value,
                                                (int)numericY.Value,
                                                (int)numericWidth.Value,
                                                (int)numericHeight.Value
                                                );
                    UPdate_CadrDisp("");




                }

                #endregion
            }
            catch { }


        }

        /// <summary>
        /// Ends a drag: pictureBox1_MouseMove stops resizing or moving until Mouse.start is set
        /// again, and the drag origin is reset to (0, 0).
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            Mouse.start = false;
            Mouse.loc = new Point(0, 0);
        }

        /// <summary>
        /// Pushes the four numeric values into the selected clip and the project, then refreshes.
        /// code names the control that just changed, and only that control is clamped so the
        /// rectangle ends inside pictureBox1; an empty or any other code skips clamping. Nothing
        /// happens while M_Indx is below 0, and exceptions are swallowed.
        /// </summary>
        private void UPdate_CadrDisp(string code)
        {
            try
            {
                #region "UPdate_CadrDisp"
                if (M_Indx >= 0)
                {



                    if (code == "numericX")
                    {
                        // Example: box width 640, Width 200 and X typed as 500. Since 500 > 640 -
                        // 200, X is pulled back to 440 and the right edge lands on 640.
                        if (numericX.Value > (pictureBox1.Width - numericWidth.Value))
                        { numericX.Value = pictureBox1.Width - (int)numericWidth.Value; }
                    }
                    if (code == "numericY")
                    {
                        if (numericY.Value > (pictureBox1.Height - numericHeight.Value))
                        { numericY.Value = pictureBox1.Height - numericHeight.Value; }
                    }

                    // Width is clamped against the current X instead of moving X, so X 500 with
                    // Width 300 in a 640 box gives Width 140.
                    if (code == "numericWidth")
                    {
                        if (numericWidth.Value > (pictureBox1.Width - numericX.Value))
                        { numericWidth.Value = pictureBox1.Width - (int)numericX.Value; }
                    }
                    if (code == "numericHeight")
                    {
                        if (numericHeight.Value > (pictureBox1.Height - numericY.Value))
                        { numericHeight.Value = pictureBox1.Height - (int)numericY.Value; }
                    }

                    // Prj.CadrDisp is read back from the stored clip, so both hold the same
                    // rectangle before Update_Prog_FramMax runs and Prj.Frame is replayed.
                    MOV[P_Indx, M_Indx].CadrDisp = new Rectangle((int)numericX.Value,
                                                                (int)numericY.Value,
                                                                (int)numericWidth.Value,
                                                                (int)numericHeight.Value);

                    Prj.CadrDisp = MOV[P_Indx, M_Indx].CadrDisp;
                    Update_Prog_FramMax();

                    Play(Prj.Frame);
                }
                #endregion
            }
            catch { }
        }

        #endregion

        #region " MOV_C "

        /// <summary>
        /// Only remembers the source slot in P_Indx_C and M_Indx_C. No file or field is read until
        /// MOV_PASTE, so paste copies the source slot as it is at paste time. If either current
        /// index is -1, the earlier source is kept.
        /// </summary>
        private void MOV_COPY()
        {
            if ((P_Indx > -1) & (M_Indx > -1))
            { P_Indx_C = P_Indx; M_Indx_C = M_Indx; }
        }

        /// <summary>
        /// Duplicates the remembered clip into program P_Indx. Its .qpf file and any mode-specific
        /// .mix file are copied under new time-based names in that program's Prog folder, and the
        /// slot gets the source's fields with the new paths and name. Needs a remembered source and
        /// a selected program. There is no try block here, so a failing File.Copy throws to the
        /// caller.
        /// </summary>
        private void MOV_PASTE()
        {
            if ((P_Indx_C > -1) & (M_Indx_C > -1))
            {
                if (P_Indx > -1)
                {

                    // When this program's Prog_FramMax is above -1, the loop makes the target the
                    // first slot whose Mode is null, and M_Indx, the selection, is left there. If
                    // none of the first Fixa slots is empty, the loop ends with M_Indx equal to
                    // Fixa. Otherwise the currently selected slot is overwritten.
                    if (Prj.Prog_FramMax[P_Indx] > -1)
                    {
                        M_Indx = 0;
                        for (M_Indx = 0; M_Indx < Fixa; M_Indx++)
                        {
                            if (MOV[P_Indx, M_Indx].Mode == null)
                            {
                                break;
                            }
                        }

                    }

                    #region" Copy"

                    // The file name stem packs day of month, hour, minute and second into one
                    // number: day 7 at 14:05:09 gives 7*1000000 + 14*10000 + 5*100 + 9 = 7140509,
                    // so the file is named 7140509_C. Two pastes into one program within the same
                    // second give the same name, and File.Copy without the overwrite flag throws
                    // when the target exists.
                    Prj.MoveIndex = DateTime.Now.Day * 1000000 +
                                    DateTime.Now.Hour * 10000 +
                                    DateTime.Now.Minute * 100 +
                                    DateTime.Now.Second;
                    string sp = Prj.MoveIndex.ToString() + "_C";
                    string DirName = Prj.Dir_Work + "\\" + "Prog" + P_Indx;
                    string NewFile = DirName + "\\" + sp + ".qpf";

                    File.Copy(MOV[P_Indx_C, M_Indx_C].dir, NewFile);

                    // The source's Mode chooses which extra file is copied, and the target's path
                    // field for that mode is set before the copy. For other modes the target's
                    // DIR_Mix, DIR_text and DIR_MakeFilm are not assigned and keep whatever the
                    // slot held.
                    if (MOV[P_Indx_C, M_Indx_C].Mode == "M") //Mix
                    {
                        string sp_mix = Prj.Dir_Work + "\\" + "Prog" + P_Indx;
                        MOV[P_Indx, M_Indx].DIR_Mix = sp_mix + "\\" + Prj.MoveIndex + "_Effect_mix_C.mix";
                        File.Copy(MOV[P_Indx_C, M_Indx_C].DIR_Mix, MOV[P_Indx, M_Indx].DIR_Mix);
                    }
                    if (MOV[P_Indx_C, M_Indx_C].Mode == "T") //Text
                    {
                        string sp_mix = Prj.Dir_Work + "\\" + "Prog" + P_Indx;
                        MOV[P_Indx, M_Indx].DIR_text = sp_mix + "\\" + Prj.MoveIndex + "_TEXT_mix_C.mix";
                        File.Copy(MOV[P_Indx_C, M_Indx_C].DIR_text, MOV[P_Indx, M_Indx].DIR_text);
                    }

                    if (MOV[P_Indx_C, M_Indx_C].Mode == "MF") // MF
                    {
                        string sp_mix = Prj.Dir_Work + "\\" + "Prog" + P_Indx;
                        MOV[P_Indx, M_Indx].DIR_MakeFilm = sp_mix + "\\" + Prj.MoveIndex + "_MakeFilm_mix_C.mix";
                        File.Copy(MOV[P_Indx_C, M_Indx_C].DIR_MakeFilm, MOV[P_Indx, M_Indx].DIR_MakeFilm);
                    }

                    // MoveIndex is advanced only after every copy has used the same stem.
                    Prj.MoveIndex++;


                    // Copies the source clip field by field. BaseDir, dir and Name are replaced
                    // with the new folder, file and stem, so the pasted clip points at its own
                    // copies.
                    MOV[P_Indx, M_Indx].B_CadrSelect = MOV[P_Indx_C, M_Indx_C].B_CadrSelect;
                    MOV[P_Indx, M_Indx].B_Gam_A = MOV[P_Indx_C, M_Indx_C].B_Gam_A;
                    MOV[P_Indx, M_Indx].B_Gam_B = MOV[P_Indx_C, M_Indx_C].B_Gam_B;
                    MOV[P_Indx, M_Indx].B_Gam_C = MOV[P_Indx_C, M_Indx_C].B_Gam_C;
                    MOV[P_Indx, M_Indx].B_Gam_D = MOV[P_Indx_C, M_Indx_C].B_Gam_D;
                    MOV[P_Indx, M_Indx].B_Repeat_B = MOV[P_Indx_C, M_Indx_C].B_Repeat_B;
                    MOV[P_Indx, M_Indx].B_SelectedIndex = MOV[P_Indx_C, M_Indx_C].B_SelectedIndex;
                    MOV[P_Indx, M_Indx].BaseDir = DirName;
                    MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx_C, M_Indx_C].CadrDisp;
                    MOV[P_Indx, M_Indx].CadrSource = MOV[P_Indx_C, M_Indx_C].CadrSource;
                    MOV[P_Indx, M_Indx].dir = NewFile;
                    MOV[P_Indx, M_Indx].lenth = MOV[P_Indx_C, M_Indx_C].lenth;
                    MOV[P_Indx, M_Indx].lenth_real = MOV[P_Indx_C, M_Indx_C].lenth_real;
                    MOV[P_Indx, M_Indx].Mode = MOV[P_Indx_C, M_Indx_C].Mode;
                    MOV[P_Indx, M_Indx].Name = sp;
                    MOV[P_Indx, M_Indx].Offset_text = MOV[P_Indx_C, M_Indx_C].Offset_text;
                    MOV[P_Indx, M_Indx].SlowSpeed = MOV[P_Indx_C, M_Indx_C].SlowSpeed;
                    MOV[P_Indx, M_Indx].stop = MOV[P_Indx_C, M_Indx_C].stop;
                    MOV[P_Indx, M_Indx].strat = MOV[P_Indx_C, M_Indx_C].strat;
                    MOV[P_Indx, M_Indx].T_Text = MOV[P_Indx_C, M_Indx_C].T_Text;

                    MOV[P_Indx, M_Indx].strat_offset = MOV[P_Indx_C, M_Indx_C].strat_offset;

                    MOV[P_Indx, M_Indx].Device_Code = MOV[P_Indx_C, M_Indx_C].Device_Code;
                    // Res2 through Res30 are zeroed rather than copied, while Device_Code above is
                    // carried over.
                    MOV[P_Indx, M_Indx].Res2 = 0;
                    MOV[P_Indx, M_Indx].Res3 = 0;
                    MOV[P_Indx, M_Indx].Res4 = 0;
                    MOV[P_Indx, M_Indx].Res5 = 0;
                    MOV[P_Indx, M_Indx].Res6 = 0;
                    MOV[P_Indx, M_Indx].Res7 = 0;
                    MOV[P_Indx, M_Indx].Res8 = 0;
                    MOV[P_Indx, M_Indx].Res9 = 0;
                    MOV[P_Indx, M_Indx].Res10 = 0;
                    MOV[P_Indx, M_Indx].Res11 = 0;
                    MOV[P_Indx, M_Indx].Res12 = 0;
                    MOV[P_Indx, M_Indx].Res13 = 0;
                    MOV[P_Indx, M_Indx].Res14 = 0;
                    MOV[P_Indx, M_Indx].Res15 = 0;
                    MOV[P_Indx, M_Indx].Res16 = 0;
                    MOV[P_Indx, M_Indx].Res17 = 0;

                    MOV[P_Indx, M_Indx].Res18 = 0;
                    MOV[P_Indx, M_Indx].Res19 = 0;
                    MOV[P_Indx, M_Indx].Res20 = 0;
                    MOV[P_Indx, M_Indx].Res21 = 0;
                    MOV[P_Indx, M_Indx].Res22 = 0;
                    MOV[P_Indx, M_Indx].Res23 = 0;
                    MOV[P_Indx, M_Indx].Res24 = 0;
                    MOV[P_Indx, M_Indx].Res25 = 0;
                    MOV[P_Indx, M_Indx].Res26 = 0;
                    MOV[P_Indx, M_Indx].Res27 = 0;
                    MOV[P_Indx, M_Indx].Res28 = 0;
                    MOV[P_Indx, M_Indx].Res29 = 0;
                    MOV[P_Indx, M_Indx].Res30 = 0;

                    // The project's FramMax is taken from the pasted clip's stop value.
                    Prj.FramMax = MOV[P_Indx, M_Indx].stop;
                    #endregion
                }
            }
        }


        #endregion

        #region" MOV_UP_DOWN"

        /// <summary>
        /// Swaps the selected clip with the one above it in the same program and moves the
        /// selection along, so repeated calls keep moving the same clip. The 24 listed fields are
        /// exchanged through locals; Device_Code and the Res fields are not among them and stay
        /// with their slot. Nothing happens at slot 0, and errors are swallowed.
        /// </summary>
        private void MOV_UP()
        {
            try
            {
                if (M_Indx > 0)
                {
                    // All fields are saved before slot M_Indx is overwritten by the slot above it.
                    int B_CadrSelect = MOV[P_Indx, M_Indx].B_CadrSelect;
                    int B_Gam_A = MOV[P_Indx, M_Indx].B_Gam_A;
                    int B_Gam_B = MOV[P_Indx, M_Indx].B_Gam_B;
                    int B_Gam_C = MOV[P_Indx, M_Indx].B_Gam_C;
                    int B_Gam_D = MOV[P_Indx, M_Indx].B_Gam_D;
                    int B_Repeat_B = MOV[P_Indx, M_Indx].B_Repeat_B;
                    int B_SelectedIndex = MOV[P_Indx, M_Indx].B_SelectedIndex;
                    string BaseDir = MOV[P_Indx, M_Indx].BaseDir;
                    Rectangle CadrDisp = MOV[P_Indx, M_Indx].CadrDisp;
                    Rectangle CadrSource = MOV[P_Indx, M_Indx].CadrSource;
                    string dir = MOV[P_Indx, M_Indx].dir;
                    string DIR_MakeFilm = MOV[P_Indx, M_Indx].DIR_MakeFilm;
                    string DIR_Mix = MOV[P_Indx, M_Indx].DIR_Mix;
                    string DIR_text = MOV[P_Indx, M_Indx].DIR_text;
                    int lenth = MOV[P_Indx, M_Indx].lenth;
                    int lenth_real = MOV[P_Indx, M_Indx].lenth_real;
                    string Mode = MOV[P_Indx, M_Indx].Mode;
                    string Name = MOV[P_Indx, M_Indx].Name;
                    Point Offset_text = MOV[P_Indx, M_Indx].Offset_text;
                    int SlowSpeed = MOV[P_Indx, M_Indx].SlowSpeed;
                    int stop = MOV[P_Indx, M_Indx].stop;
                    int strat = MOV[P_Indx, M_Indx].strat;
                    string T_Text = MOV[P_Indx, M_Indx].T_Text;
                    int strat_offset = MOV[P_Indx, M_Indx].strat_offset;


                    MOV[P_Indx, M_Indx].B_CadrSelect = MOV[P_Indx, M_Indx - 1].B_CadrSelect;
                    MOV[P_Indx, M_Indx].B_Gam_A = MOV[P_Indx, M_Indx - 1].B_Gam_A;
                    MOV[P_Indx, M_Indx].B_Gam_B = MOV[P_Indx, M_Indx - 1].B_Gam_B;
                    MOV[P_Indx, M_Indx].B_Gam_C = MOV[P_Indx, M_Indx - 1].B_Gam_C;
                    MOV[P_Indx, M_Indx].B_Gam_D = MOV[P_Indx, M_Indx - 1].B_Gam_D;
                    MOV[P_Indx, M_Indx].B_Repeat_B = MOV[P_Indx, M_Indx - 1].B_Repeat_B;
                    MOV[P_Indx, M_Indx].B_SelectedIndex = MOV[P_Indx, M_Indx - 1].B_SelectedIndex;
                    MOV[P_Indx, M_Indx].BaseDir = MOV[P_Indx, M_Indx - 1].BaseDir;
                    MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx - 1].CadrDisp;
                    MOV[P_Indx, M_Indx].CadrSource = MOV[P_Indx, M_Indx - 1].CadrSource;
                    MOV[P_Indx, M_Indx].dir = MOV[P_Indx, M_Indx - 1].dir;
                    MOV[P_Indx, M_Indx].DIR_MakeFilm = MOV[P_Indx, M_Indx - 1].DIR_MakeFilm;
                    MOV[P_Indx, M_Indx].DIR_Mix = MOV[P_Indx, M_Indx - 1].DIR_Mix;
                    MOV[P_Indx, M_Indx].DIR_text = MOV[P_Indx, M_Indx - 1].DIR_text;
                    MOV[P_Indx, M_Indx].lenth = MOV[P_Indx, M_Indx - 1].lenth;
                    MOV[P_Indx, M_Indx].lenth_real = MOV[P_Indx, M_Indx - 1].lenth_real;
                    MOV[P_Indx, M_Indx].Mode = MOV[P_Indx, M_Indx - 1].Mode;
                    MOV[P_Indx, M_Indx].Name = MOV[P_Indx, M_Indx - 1].Name;
                    MOV[P_Indx, M_Indx].Offset_text = MOV[P_Indx, M_Indx - 1].Offset_text;
                    MOV[P_Indx, M_Indx].SlowSpeed = MOV[P_Indx, M_Indx - 1].SlowSpeed;
                    MOV[P_Indx, M_Indx].stop = MOV[P_Indx, M_Indx - 1].stop;
                    MOV[P_Indx, M_Indx].strat = MOV[P_Indx, M_Indx - 1].strat;
                    MOV[P_Indx, M_Indx].T_Text = MOV[P_Indx, M_Indx - 1].T_Text;
                    MOV[P_Indx, M_Indx].strat_offset = MOV[P_Indx, M_Indx - 1].strat_offset;



                    MOV[P_Indx, M_Indx - 1].B_CadrSelect = B_CadrSelect;
                    MOV[P_Indx, M_Indx - 1].B_Gam_A = B_Gam_A;
                    MOV[P_Indx, M_Indx - 1].B_Gam_B = B_Gam_B;
                    MOV[P_Indx, M_Indx - 1].B_Gam_C = B_Gam_C;
                    MOV[P_Indx, M_Indx - 1].B_Gam_D = B_Gam_D;
                    MOV[P_Indx, M_Indx - 1].B_Repeat_B = B_Repeat_B;
                    MOV[P_Indx, M_Indx - 1].B_SelectedIndex = B_SelectedIndex;
                    MOV[P_Indx, M_Indx - 1].BaseDir = BaseDir;
                    MOV[P_Indx, M_Indx - 1].CadrDisp = CadrDisp;
                    MOV[P_Indx, M_Indx - 1].CadrSource = CadrSource;
                    MOV[P_Indx, M_Indx - 1].dir = dir;
                    MOV[P_Indx, M_Indx - 1].DIR_MakeFilm = DIR_MakeFilm;
                    MOV[P_Indx, M_Indx - 1].DIR_Mix = DIR_Mix;
                    MOV[P_Indx, M_Indx - 1].DIR_text = DIR_text;
                    MOV[P_Indx, M_Indx - 1].lenth = lenth;
                    MOV[P_Indx, M_Indx - 1].lenth_real = lenth_real;
                    MOV[P_Indx, M_Indx - 1].Mode = Mode;
                    MOV[P_Indx, M_Indx - 1].Name = Name;
                    MOV[P_Indx, M_Indx - 1].Offset_text = Offset_text;
                    MOV[P_Indx, M_Indx - 1].SlowSpeed = SlowSpeed;
                    MOV[P_Indx, M_Indx - 1].stop = stop;
                    MOV[P_Indx, M_Indx - 1].strat = strat;
                    MOV[P_Indx, M_Indx - 1].T_Text = T_Text;
                    MOV[P_Indx, M_Indx - 1].strat_offset = strat_offset;

                    // The selection follows the clip to its new slot before Update_Rect refreshes
                    // it.
                    M_Indx--;
                    Update_Rect(P_Indx, M_Indx);
                }
            }
            catch { }

        }

        /// <summary>
        /// The mirror of MOV_UP, toward the next slot. The swap happens only when the next slot
        /// holds a clip with lenth_real above 0, so a clip never moves into an empty slot. If
        /// M_Indx + 1 is outside MOV, the indexing throws and the catch ends the call.
        /// </summary>
        private void MOV_DOWN()
        {
            try
            {
                if (MOV[P_Indx, M_Indx + 1].lenth_real > 0)
                {
                    int B_CadrSelect = MOV[P_Indx, M_Indx].B_CadrSelect;
                    int B_Gam_A = MOV[P_Indx, M_Indx].B_Gam_A;
                    int B_Gam_B = MOV[P_Indx, M_Indx].B_Gam_B;
                    int B_Gam_C = MOV[P_Indx, M_Indx].B_Gam_C;
                    int B_Gam_D = MOV[P_Indx, M_Indx].B_Gam_D;
                    int B_Repeat_B = MOV[P_Indx, M_Indx].B_Repeat_B;
                    int B_SelectedIndex = MOV[P_Indx, M_Indx].B_SelectedIndex;
                    string BaseDir = MOV[P_Indx, M_Indx].BaseDir;
                    Rectangle CadrDisp = MOV[P_Indx, M_Indx].CadrDisp;
                    Rectangle CadrSource = MOV[P_Indx, M_Indx].CadrSource;
                    string dir = MOV[P_Indx, M_Indx].dir;
                    string DIR_MakeFilm = MOV[P_Indx, M_Indx].DIR_MakeFilm;
                    string DIR_Mix = MOV[P_Indx, M_Indx].DIR_Mix;
                    string DIR_text = MOV[P_Indx, M_Indx].DIR_text;
                    int lenth = MOV[P_Indx, M_Indx].lenth;
                    int lenth_real = MOV[P_Indx, M_Indx].lenth_real;
                    string Mode = MOV[P_Indx, M_Indx].Mode;
                    string Name = MOV[P_Indx, M_Indx].Name;
                    Point Offset_text = MOV[P_Indx, M_Indx].Offset_text;
                    int SlowSpeed = MOV[P_Indx, M_Indx].SlowSpeed;
                    int stop = MOV[P_Indx, M_Indx].stop;
                    int strat = MOV[P_Indx, M_Indx].strat;
                    string T_Text = MOV[P_Indx, M_Indx].T_Text;
                    int strat_offset = MOV[P_Indx, M_Indx].strat_offset;


                    MOV[P_Indx, M_Indx].B_CadrSelect = MOV[P_Indx, M_Indx + 1].B_CadrSelect;
                    MOV[P_Indx, M_Indx].B_Gam_A = MOV[P_Indx, M_Indx + 1].B_Gam_A;
                    MOV[P_Indx, M_Indx].B_Gam_B = MOV[P_Indx, M_Indx + 1].B_Gam_B;
                    MOV[P_Indx, M_Indx].B_Gam_C = MOV[P_Indx, M_Indx + 1].B_Gam_C;
                    MOV[P_Indx, M_Indx].B_Gam_D = MOV[P_Indx, M_Indx + 1].B_Gam_D;
                    MOV[P_Indx, M_Indx].B_Repeat_B = MOV[P_Indx, M_Indx + 1].B_Repeat_B;
                    MOV[P_Indx, M_Indx].B_SelectedIndex = MOV[P_Indx, M_Indx + 1].B_SelectedIndex;
                    MOV[P_Indx, M_Indx].BaseDir = MOV[P_Indx, M_Indx + 1].BaseDir;
                    MOV[P_Indx, M_Indx].CadrDisp = MOV[P_Indx, M_Indx + 1].CadrDisp;
                    MOV[P_Indx, M_Indx].CadrSource = MOV[P_Indx, M_Indx + 1].CadrSource;
                    MOV[P_Indx, M_Indx].dir = MOV[P_Indx, M_Indx + 1].dir;
                    MOV[P_Indx, M_Indx].DIR_MakeFilm = MOV[P_Indx, M_Indx + 1].DIR_MakeFilm;
                    MOV[P_Indx, M_Indx].DIR_Mix = MOV[P_Indx, M_Indx + 1].DIR_Mix;
                    MOV[P_Indx, M_Indx].DIR_text = MOV[P_Indx, M_Indx + 1].DIR_text;
                    MOV[P_Indx, M_Indx].lenth = MOV[P_Indx, M_Indx + 1].lenth;
                    MOV[P_Indx, M_Indx].lenth_real = MOV[P_Indx, M_Indx + 1].lenth_real;
                    MOV[P_Indx, M_Indx].Mode = MOV[P_Indx, M_Indx + 1].Mode;
                    MOV[P_Indx, M_Indx].Name = MOV[P_Indx, M_Indx + 1].Name;
                    MOV[P_Indx, M_Indx].Offset_text = MOV[P_Indx, M_Indx + 1].Offset_text;
                    MOV[P_Indx, M_Indx].SlowSpeed = MOV[P_Indx, M_Indx + 1].SlowSpeed;
                    MOV[P_Indx, M_Indx].stop = MOV[P_Indx, M_Indx + 1].stop;
                    MOV[P_Indx, M_Indx].strat = MOV[P_Indx, M_Indx + 1].strat;
                    MOV[P_Indx, M_Indx].T_Text = MOV[P_Indx, M_Indx + 1].T_Text;
                    MOV[P_Indx, M_Indx].strat_offset = MOV[P_Indx, M_Indx + 1].strat_offset;



                    MOV[P_Indx, M_Indx + 1].B_CadrSelect = B_CadrSelect;
                    MOV[P_Indx, M_Indx + 1].B_Gam_A = B_Gam_A;
                    MOV[P_Indx, M_Indx + 1].B_Gam_B = B_Gam_B;
                    MOV[P_Indx, M_Indx + 1].B_Gam_C = B_Gam_C;
                    MOV[P_Indx, M_Indx + 1].B_Gam_D = B_Gam_D;
                    MOV[P_Indx, M_Indx + 1].B_Repeat_B = B_Repeat_B;
                    MOV[P_Indx, M_Indx + 1].B_SelectedIndex = B_SelectedIndex;
                    MOV[P_Indx, M_Indx + 1].BaseDir = BaseDir;
                    MOV[P_Indx, M_Indx + 1].CadrDisp = CadrDisp;
                    MOV[P_Indx, M_Indx + 1].CadrSource = CadrSource;
                    MOV[P_Indx, M_Indx + 1].dir = dir;
                    MOV[P_Indx, M_Indx + 1].DIR_MakeFilm = DIR_MakeFilm;
                    MOV[P_Indx, M_Indx + 1].DIR_Mix = DIR_Mix;
                    MOV[P_Indx, M_Indx + 1].DIR_text = DIR_text;
                    MOV[P_Indx, M_Indx + 1].lenth = lenth;
                    MOV[P_Indx, M_Indx + 1].lenth_real = lenth_real;
                    MOV[P_Indx, M_Indx + 1].Mode = Mode;
                    MOV[P_Indx, M_Indx + 1].Name = Name;
                    MOV[P_Indx, M_Indx + 1].Offset_text = Offset_text;
                    MOV[P_Indx, M_Indx + 1].SlowSpeed = SlowSpeed;
                    MOV[P_Indx, M_Indx + 1].stop = stop;
                    MOV[P_Indx, M_Indx + 1].strat = strat;
                    MOV[P_Indx, M_Indx + 1].T_Text = T_Text;
                    MOV[P_Indx, M_Indx + 1].strat_offset = strat_offset;

                    // The selection follows the clip down before the refresh.
                    M_Indx++;
                    Update_Rect(P_Indx, M_Indx);
                }
            }
            catch { }

        }

        #endregion

        #region" MOV_Delete"
        /// <summary>
        /// Deletes the selected clip's files and closes the gap by shifting every later slot of the
        /// program up by one. com 0 asks the user with a Yes/No box first; any other value deletes
        /// without asking. Exceptions are swallowed, so a failure part-way leaves the slots as far
        /// as the steps had got.
        /// </summary>
        private void MOV_Delete(int com)
        {
            try
            {
                DialogResult result = DialogResult.None;
                if (M_Indx > -1)
                {
                    if (com == 0)
                    {
                        result = MessageBox.Show("آیا فایل حذف شود؟", "حذف", MessageBoxButtons.YesNo);
                    }
                    else
                    {
                        result = DialogResult.Yes;
                    }


                    if (result == DialogResult.Yes)
                    {
                        // File.Delete does nothing for a file that does not exist, so a clip whose
                        // file is already gone is still removed from the table.
                        File.Delete(MOV[P_Indx, M_Indx].dir);
                        if (MOV[P_Indx, M_Indx].Mode == "MF") //MF
                        {
                            File.Delete(MOV[P_Indx, M_Indx].DIR_MakeFilm);

                        }
                        if (MOV[P_Indx, M_Indx].Mode == "M") //Mix
                        {
                            File.Delete(MOV[P_Indx, M_Indx].DIR_Mix);
                        }
                        if (MOV[P_Indx, M_Indx].Mode == "T") // TEXT
                        {
                            File.Delete(MOV[P_Indx, M_Indx].DIR_text);
                        }



                        // Each slot from M_Indx to Fixa - 2 takes the same 24 fields from the slot
                        // after it; Device_Code and the Res fields are not shifted.
                        for (int i = M_Indx; i < (Fixa - 1); i++)
                        {
                            MOV[P_Indx, i].B_CadrSelect = MOV[P_Indx, i + 1].B_CadrSelect;
                            MOV[P_Indx, i].B_Gam_A = MOV[P_Indx, i + 1].B_Gam_A;
                            MOV[P_Indx, i].B_Gam_B = MOV[P_Indx, i + 1].B_Gam_B;
                            MOV[P_Indx, i].B_Gam_C = MOV[P_Indx, i + 1].B_Gam_C;
                            MOV[P_Indx, i].B_Gam_D = MOV[P_Indx, i + 1].B_Gam_D;
                            MOV[P_Indx, i].B_Repeat_B = MOV[P_Indx, i + 1].B_Repeat_B;
                            MOV[P_Indx, i].B_SelectedIndex = MOV[P_Indx, i + 1].B_SelectedIndex;
                            MOV[P_Indx, i].BaseDir = MOV[P_Indx, i + 1].BaseDir;
                            MOV[P_Indx, i].CadrDisp = MOV[P_Indx, i + 1].CadrDisp;
                            MOV[P_Indx, i].CadrSource = MOV[P_Indx, i + 1].CadrSource;
                            MOV[P_Indx, i].dir = MOV[P_Indx, i + 1].dir;
                            MOV[P_Indx, i].DIR_MakeFilm = MOV[P_Indx, i + 1].DIR_MakeFilm;
                            MOV[P_Indx, i].DIR_Mix = MOV[P_Indx, i + 1].DIR_Mix;
                            MOV[P_Indx, i].DIR_text = MOV[P_Indx, i + 1].DIR_text;
                            MOV[P_Indx, i].lenth = MOV[P_Indx, i + 1].lenth;
                            MOV[P_Indx, i].lenth_real = MOV[P_Indx, i + 1].lenth_real;
                            MOV[P_Indx, i].Mode = MOV[P_Indx, i + 1].Mode;
                            MOV[P_Indx, i].Name = MOV[P_Indx, i + 1].Name;
                            MOV[P_Indx, i].Offset_text = MOV[P_Indx, i + 1].Offset_text;
                            MOV[P_Indx, i].SlowSpeed = MOV[P_Indx, i + 1].SlowSpeed;
                            MOV[P_Indx, i].stop = MOV[P_Indx, i + 1].stop;
                            MOV[P_Indx, i].strat = MOV[P_Indx, i + 1].strat;
                            MOV[P_Indx, i].T_Text = MOV[P_Indx, i + 1].T_Text;
                            MOV[P_Indx, i].strat_offset = MOV[P_Indx, i + 1].strat_offset;
                        }
                        // The last slot has nothing after it to shift in, so it is emptied.
                        MOV[P_Indx, Fixa - 1] = new Mo();
                        // MoveIndex is reset and the selection steps back one slot, to -1 when
                        // slot 0 was deleted.
                        Prj.MoveIndex = 0;
                        M_Indx--;
                        Update_Rect(P_Indx, M_Indx);

                        int pima = 0;


                        // Searches the first Fixa entries of Prog_FramMax for any value above 0.
                        // If the loop runs to the end, pima equals Fixa and no program has frames
                        // left.
                        for (pima = 0; pima < Fixa; pima++)
                        {
                            if (Prj.Prog_FramMax[pima] > 0)
                            {
                                break;
                            }

                        }

                        if (pima == Fixa)
                        {
                            // With nothing left to show, the preview becomes a black bitmap the
                            // size of the picture box. The Graphics object is disposed once
                            // cleared, and the bitmap stays assigned to pictureBox1.Image.
                            Bitmap btm2 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                            Graphics g2 = Graphics.FromImage(btm2);
                            g2.Clear(System.Drawing.Color.Black);
                            g2.Dispose();
                            pictureBox1.Image = btm2;
                        }

                        // Playback restarts at frame 0 whether or not the preview was cleared.
                        Play(0);

                    }
                }
            }
            catch { }
        }
        #endregion
    }

}
