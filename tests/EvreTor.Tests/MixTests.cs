/*
 * Drives the main window and its mix and hand-drawn film dialogs through their private handlers,
 * then checks the clips they add to programme 0 and the frames those clips play. MakePlan and
 * WriteFilm build a device plan and .qpf films on disk, and At and Drag turn cell coordinates into
 * mouse events at zoom Z. Drive queues a body to run inside a modal dialog's own message loop. An
 * exception from that body is held in the shared failure field until Rethrow raises it on the test
 * side, so Drive has to be called before the handler that opens its dialog, and Rethrow right
 * after. Clips counts filled clip slots, so each test compares against the count taken before it
 * acted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    /// <summary>
    /// Mix effect (toolStripButton10, edit "M") and hand-drawn film (toolStripButton40, edit "H").
    /// </summary>
    public class MixTests
    {
        /// <summary>
        /// Pixels per cell that At assumes; the tests set each dialog's zoom to this same value so
        /// a computed point falls in the intended cell.
        /// </summary>
        const int Z = 10;

        // One plan of W x H points at (0,0) on device 0, as the map leaves it.
        static void MakePlan(Form1 f, int W, int H)
        {
            var olgo = TestSupport.Get<Form1.olgo_device0[,]>(f, "OLGO_device0");
            // Each of the W*H points of device 0 gets one coordinate, filled row by row: with W
            // 16, point 17 is (1,1) and point 127 is (15,7).
            for (int i = 0; i < W * H; i++)
            {
                olgo[0, i].DAT = new[] { new Point(i % W, i / W) };
            }
            // The bounds go both into the form's array and into the project copy, with a blank
            // bitmap of the same size, and only then is device 0's screen refreshed, so the
            // refresh sees the whole plan.
            TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, W, H);
            TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, W, H));
            TestSupport.Set(f, "Prj.Block_bm_all", new Bitmap(W, H));
            TestSupport.Call(f, "UP_dateScreen_Show", 0);
        }

        // A .qpf film of n frames of one colour.
        static string WriteFilm(string path, int W, int H, int n, Color c)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Frames are PNG-encoded back to back in memory first, so each frame's end offset is
            // known before the header, which precedes the images, is written; ends[i] is the
            // stream length after frame i.
            var data = new MemoryStream();
            var ends = new long[n];
            for (int i = 0; i < n; i++)
            {
                var bm = new Bitmap(W, H);
                Graphics.FromImage(bm).Clear(c);
                bm.Save(data, ImageFormat.Png);
                ends[i] = data.Length;
            }
            var w = new BinaryWriter(File.Create(path));
            // Header order: five zero int32 values, width, height and frame count, then one 64-bit
            // end offset per frame, then the image bytes.
            for (int i = 0; i < 5; i++) w.Write(0);
            w.Write(W); w.Write(H); w.Write(n);
            foreach (long e in ends) w.Write(e);
            w.Write(data.ToArray());
            w.Close();
            return path;
        }

        static MouseEventArgs At(int cx, int cy, MouseButtons b = MouseButtons.Left)
        {
            // The point sits one pixel past the middle of cell (cx, cy) at zoom Z: cell (5,4)
            // gives (56,46), inside pixels 50–59 and 40–49.
            return new MouseEventArgs(b, 1, cx * Z + Z / 2 + 1, cy * Z + Z / 2 + 1, 0);
        }

        // A left drag over the cells from (x0,y0) up to, not including, (x1,y1).
        static void Drag(Form m, int x0, int y0, int x1, int y1)
        {
            TestSupport.Call(m, "pictureBox1_MouseDown", null, At(x0, y0));
            // A single move between down and up, so the handlers see only the start cell and the
            // end cell, with no points in between.
            TestSupport.Call(m, "pictureBox1_MouseMove", null, At(x1, y1));
            TestSupport.Call(m, "pictureBox1_MouseUp", null, At(x1, y1));
        }

        /// <summary>
        /// Written by the dialog-side body and read by Rethrow; Drive clears it first so a failure
        /// from an earlier dialog is not raised again.
        /// </summary>
        static Exception failure;

        // Drives dialog T from its own message loop once it opens, so that the dialogs it opens in
        // turn are answered too. A dialog the body leaves open is cancelled.
        static void Drive<T>(Action<T> body) where T : Form
        {
            failure = null;
            // The handler posts the body with BeginInvoke and returns None, so the body runs only
            // once the dialog's loop is pumping, and any dialog the body opens is shown from that
            // loop and can be answered as well.
            TestSupport.Answer<T>(d =>
            {
                d.BeginInvoke((Action)(() =>
                {
                    try { body(d); }
                    catch (Exception e) { failure = e; }
                    // If the body neither closed the dialog nor set a result, setting Cancel ends
                    // the modal call, so the test never waits on an open dialog.
                    if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                }));
                return DialogResult.None;
            });
        }

        static void Rethrow()
        {
            // The held exception is wrapped rather than thrown again, so its own stack trace stays
            // with it as the inner exception.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        // The show's screen at frame n, as the program plays it.
        static Bitmap Shown(Form1 f, int n)
        {
            TestSupport.Call(f, "Play", n);
            // The bitmap is read only after Play, so it is the screen for frame n.
            return TestSupport.Get<Bitmap>(f, "bmScreen");
        }

        static int Clips(Form1 f)
        {
            var mov = TestSupport.Get<Form1.Mo[,]>(f, "MOV");
            // Only slots 0 to 98 of programme 0 are counted; a slot counts when its Mode is set,
            // whatever the mode.
            return Enumerable.Range(0, 99).Count(m => mov[0, m].Mode != null);
        }

        [Fact]
        public void MixSelectionSelectsDeselectsAndGroupsCells()
        {
            TestSupport.Run(() =>
            {
                var m = new Form_MIX();
                m.Prj.Width = 16;
                m.Prj.Height = 8;
                m.Zoom = Z;
                m.Show();
                // The first drag covers columns 1–4 on rows 1–3, twelve cells. The second covers
                // column 2 on rows 0–7, so taking it out leaves nine cells in columns 1, 3 and 4,
                // which is what the asserts below check.
                Drag(m, 1, 1, 5, 4);
                TestSupport.Call(m, "toolStripButton7_Click");
                Drag(m, 2, 0, 3, 8);
                TestSupport.Call(m, "toolStripButton1_Click_1");

                // Grouping put all nine cells into group 0 as one-cell-wide rectangles; group 1
                // stays empty and group 0 stays current.
                Rectangle[] cells = m.PS[0].rect;
                Assert.Equal(9, cells.Length);
                Assert.All(cells, c => Assert.Equal(1, c.Width));
                Assert.Equal(new[] { 1, 3, 4 }, cells.Select(c => c.X).Distinct().OrderBy(x => x));
                Assert.Equal(new[] { 1, 2, 3 }, cells.Select(c => c.Y).Distinct().OrderBy(y => y));
                Assert.Null(m.PS[1].rect);
                Assert.Equal(0, m.PS_index);
                // A click on an empty row of the group list keeps the group.
                TestSupport.Call(m, "pictureBox2_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 3 * 32 + 3, 0));
                Assert.Equal(0, m.PS_index);
                m.Close();
                m.Dispose();
            });
        }

        [Fact]
        public void MixOfTwoGroupsPlaysBothFilmsAndReopensWithItsGroups()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                MakePlan(f, 16, 8);
                string red = WriteFilm(Application.StartupPath + "\\WorkEffect\\test_red.qpf", 8, 8, 6, Color.Red);
                string blue = WriteFilm(Application.StartupPath + "\\WorkEffect\\test_blue.qpf", 8, 8, 9, Color.Blue);
                int before = Clips(f);

                // A cancelled mix dialog must leave the clip count unchanged.
                TestSupport.Answer<Form_MIX>(m => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton10_Click");
                Assert.Equal(before, Clips(f));

                Drive<Form_MIX>(m =>
                {
                    // Each half of the 16x8 plan, 8x8 = 64 cells, becomes one group, and the film
                    // dialog answered inside the body gives the current group its film.
                    Drag(m, 0, 0, 8, 8);
                    TestSupport.Call(m, "toolStripButton1_Click_1");
                    TestSupport.Answer<Form_QPFilm>(q => { q.dirSelect = red; return DialogResult.OK; });
                    TestSupport.Call(m, "toolStripButton6_Click");
                    Drag(m, 8, 0, 16, 8);
                    TestSupport.Call(m, "toolStripButton1_Click_1");
                    TestSupport.Answer<Form_QPFilm>(q => { q.dirSelect = blue; return DialogResult.OK; });
                    TestSupport.Call(m, "toolStripButton6_Click");
                    // The blue film is 8 wide: placed at X 8 it covers the second group.
                    TestSupport.Answer<Form_MIX_Loction>(l => { l.numericX.Value = 8; return DialogResult.OK; });
                    TestSupport.Call(m, "toolStripButton4_Click");
                    // Twelve frames is more than either film, which have 6 and 9 frames.
                    TestSupport.Answer<Form_Effect_MaxFrame>(x => { x.numericUpDown1.Value = 12; return DialogResult.OK; });
                    TestSupport.Call(m, "toolStripButton5_Click");
                    TestSupport.Call(m, "button1_Click");
                });
                TestSupport.Call(f, "toolStripButton10_Click");
                Rethrow();

                Assert.Equal(before + 1, Clips(f));
                // The test expects the new clip in slot before, the first slot after the ones that
                // were already filled.
                int k = before;
                var mov = TestSupport.Get<Form1.Mo[,]>(f, "MOV");
                Assert.Equal("M", mov[0, k].Mode);
                Assert.Equal(12, mov[0, k].lenth);
                Assert.True(File.Exists(mov[0, k].DIR_Mix));
                // Frame 5 lies within both films, so columns 0–7 must be red and columns 8–15
                // blue.
                var frame = new Bitmap(f.QPFilm_Read(mov[0, k].dir, 5));
                for (int x = 0; x < 16; x++)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        Color c = frame.GetPixel(x, y);
                        Assert.True(x < 8 ? c.R > 200 && c.B < 50 : c.B > 200 && c.R < 50, x + "," + y + " " + c);
                    }
                }
                Bitmap shown = Shown(f, 5);
                Assert.True(shown.GetPixel(3, 3).R > 200 && shown.GetPixel(12, 3).B > 200);

                int[] groups = null;
                int placed = -1;
                // M_Indx picks the clip that toolStripButton18 opens for editing.
                TestSupport.Set(f, "M_Indx", k);
                Drive<Form_MIX>(m =>
                {
                    // Groups are read up to the first empty one. Two groups of 64 cells and a
                    // second group at X 8 show that the edit reloaded what the mix saved, and
                    // cancelling must add no clip.
                    groups = m.PS.TakeWhile(p => p.rect != null).Select(p => p.rect.Length).ToArray();
                    placed = m.PS[1].CadrDisp.X;
                    m.DialogResult = DialogResult.Cancel;
                });
                TestSupport.Call(f, "toolStripButton18_Click");
                Rethrow();
                Assert.Equal(new[] { 64, 64 }, groups);
                Assert.Equal(8, placed);
                Assert.Equal(before + 1, Clips(f));
                Assert.Empty(TestSupport.Messages);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void HandDrawnFilmOfPencilRectangleAndEffectIsMadeAndPlays()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                MakePlan(f, 16, 8);
                int before = Clips(f);

                // A cancelled hand-drawn dialog must also leave the clip count unchanged.
                TestSupport.Answer<Form_MakeFilm_Hand>(h => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton40_Click");
                Assert.Equal(before, Clips(f));

                Drive<Form_MakeFilm_Hand>(h =>
                {
                    TestSupport.Set(h, "Zoom", Z);
                    // The button is pressed only when select.rec is false, so the flag ends up
                    // true; the last test reads this flag as auto-save.
                    if (!TestSupport.Get<bool>(h, "select.rec")) TestSupport.Call(h, "toolStripButton31_Click");
                    TestSupport.Call(h, "toolStripButton52_Click");
                    // A stroke along row 1, one move per cell from 1 to 8, then a drag over cells
                    // (2,3) to (6,7) with the next tool, then button 2 twice before OK.
                    TestSupport.Call(h, "pictureBox1_MouseDown", null, At(1, 1));
                    for (int x = 1; x < 9; x++) TestSupport.Call(h, "pictureBox1_MouseMove", null, At(x, 1));
                    TestSupport.Call(h, "pictureBox1_MouseUp", null, At(8, 1));
                    TestSupport.Call(h, "toolStripButton53_Click");
                    Drag(h, 2, 3, 6, 7);
                    TestSupport.Call(h, "toolStripButton2_Click");
                    TestSupport.Call(h, "toolStripButton2_Click");
                    TestSupport.Call(h, "button1_Click");
                });
                TestSupport.Call(f, "toolStripButton40_Click");
                Rethrow();

                Assert.Equal(before + 1, Clips(f));
                var mov = TestSupport.Get<Form1.Mo[,]>(f, "MOV");
                Assert.Equal("H", mov[0, before].Mode);
                Assert.True(mov[0, before].lenth > 10);
                var last = new Bitmap(f.QPFilm_Read(mov[0, before].dir, mov[0, before].lenth - 1));
                Assert.Equal(new Size(16, 8), last.Size);
                // All 128 pixels of the 16x8 last frame, read row by row, are searched for one
                // that is not black; the played screen at the same frame is checked the same way.
                Assert.Contains(Enumerable.Range(0, 128).Select(i => last.GetPixel(i % 16, i / 16)), c => c.R + c.G + c.B > 0);
                Bitmap shown = Shown(f, mov[0, before].lenth - 1);
                Assert.Contains(Enumerable.Range(0, 128).Select(i => shown.GetPixel(i % 16, i / 16)), c => c.R + c.G + c.B > 0);

                // Edit "H" opens the film's frames and adds the result as a new clip.
                int n = mov[0, before].lenth, reopened = -1;
                TestSupport.Set(f, "M_Indx", before);
                Drive<Form_MakeFilm_Hand>(h =>
                {
                    reopened = TestSupport.Get<int>(h, "MAX_Frame");
                    TestSupport.Call(h, "toolStripButton2_Click");
                    TestSupport.Call(h, "button1_Click");
                });
                TestSupport.Call(f, "toolStripButton18_Click");
                Rethrow();
                Assert.Equal(n, reopened);
                Assert.Equal(before + 2, Clips(f));
                Assert.True(mov[0, before + 1].lenth > n);
                Assert.Empty(TestSupport.Messages);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void HandDrawnSaveByKeyOrButtonKeepsAutoSaveAppending()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                MakePlan(f, 16, 8);
                // Holds MAX_Frame after each stroke, in order.
                var counts = new System.Collections.Generic.List<int>();
                bool autoSave = false;
                Drive<Form_MakeFilm_Hand>(h =>
                {
                    TestSupport.Set(h, "Zoom", Z);
                    if (!TestSupport.Get<bool>(h, "select.rec")) TestSupport.Call(h, "toolStripButton31_Click");
                    TestSupport.Call(h, "toolStripButton52_Click");
                    Action stroke = () =>
                    {
                        // Each stroke is a click on row 2 at a new column: 0, then 1, then 2.
                        TestSupport.Call(h, "pictureBox1_MouseDown", null, At(counts.Count, 2));
                        TestSupport.Call(h, "pictureBox1_MouseUp", null, At(counts.Count, 2));
                        counts.Add(h.MAX_Frame);
                    };
                    stroke();
                    // S, then the save button: each saves as a stroke does and leaves auto-save on, so the
                    // next stroke appends.
                    var msg = new Message();
                    TestSupport.Call(h, "ProcessCmdKey", msg, Keys.S);
                    stroke();
                    TestSupport.Call(h, "toolStripButton26_Click");
                    stroke();
                    autoSave = TestSupport.Get<bool>(h, "select.rec");
                });
                TestSupport.Call(f, "toolStripButton40_Click");
                Rethrow();
                // Let step be the frames one stroke adds. The counts step, 3·step and 5·step show
                // that the S key and the save button each add step frames as well: stroke gives
                // step, S gives 2, stroke 3, button 4, stroke 5.
                int step = counts[0];
                Assert.Equal(new[] { step, 3 * step, 5 * step }, counts);
                Assert.True(autoSave);
                f.Close();
                f.Dispose();
            });
        }
    }
}
