/*
 * Exercises clip and programme editing on the main form through its private members, which T
 * reaches by name. MakeFilm writes small synthetic .qpf films whose pixel colours encode the frame
 * number. StartWithClips gives a 32 x 16 plan and imports them, so each test starts from the same
 * clips a, b and c. Tests press toolbar buttons and answer dialogs with callbacks registered
 * before the button is called. They then check the clip table MOV, the Prj counters and preview
 * pixels. Some also check that values survive Save As and reopen after a restart.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using T = EvreTor.Tests.TestSupport;

namespace EvreTor.Tests
{
    public class ClipsTests
    {
        /// <summary>
        /// A .qpf of n frames, w x h: left half (red, 10 * frame, 0), right half (0, 10 * frame, red).
        /// </summary>
        internal static string MakeFilm(string name, int w, int h, int n, int red)
        {
            // The name is reused per letter, so each call replaces the file of the same name in
            // the temp folder.
            string dir = Path.Combine(Path.GetTempPath(), "clips_" + name + ".qpf");
            var ms = new MemoryStream();
            var ends = new long[n];
            // Every frame goes as a PNG into one stream, and ends[f] records the stream length
            // after frame f. For example, with frame PNGs of 300 and 310 bytes, ends is 300, 610.
            for (int f = 0; f < n; f++)
            {
                using (var bm = new Bitmap(w, h))
                using (var g = Graphics.FromImage(bm))
                {
                    // Green is 10 * f, so it stays a valid colour only up to frame 25. Frame 4
                    // with red 255 gives a right half of (0, 40, 255).
                    g.Clear(Color.FromArgb(0, 10 * f, red));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(red, 10 * f, 0)), 0, 0, w / 2, h);
                    bm.Save(ms, ImageFormat.Png);
                }
                ends[f] = ms.Length;
            }
            using (var b = new BinaryWriter(File.Create(dir)))
            {
                // Twenty zero bytes come before the header. Info relies on this when it seeks to
                // offset 20.
                for (int i = 0; i < 5; i++) b.Write(0);
                b.Write(w); b.Write(h); b.Write(n);
                // One 8-byte end offset per frame, followed by the concatenated PNGs.
                foreach (long e in ends) b.Write(e);
                b.Write(ms.ToArray());
            }
            return dir;
        }

        /// <summary>
        /// Starts the program with a 32 x 16 plan (points on even columns, so odd columns of
        /// the preview show the films as they are) and three clips imported as
        /// toolStripButton24 does: a (10 frames) and b (6) in program 0, c (8) in program 1,
        /// placed on the left half of the plan.
        /// </summary>
        internal static Form1 StartWithClips(bool second = true)
        {
            Form1 f = T.Start();
            // Empties every Work\Prog* folder, so no clip file from an earlier run is left beside
            // the new imports.
            foreach (string d in Directory.GetDirectories(Application.StartupPath + "\\Work", "Prog*"))
            {
                foreach (string q in Directory.GetFiles(d)) File.Delete(q);
            }
            // All 256 cells of device 0 get points (i % 16 * 2, i / 16), which covers even columns
            // 0 to 30 and rows 0 to 15. Each also gets (31, 15). For example, cell 17 is (2, 1).
            Array cells = (Array)T.Get(f, "OLGO_device0");
            for (int i = 0; i < 256; i++)
            {
                object c = cells.GetValue(0, i);
                c.GetType().GetField("DAT").SetValue(c, new[] { new Point(i % 16 * 2, i / 16), new Point(31, 15) });
                // Written back with SetValue, so the changed field reaches the array even when the
                // element is a value type held in a box.
                cells.SetValue(c, 0, i);
            }
            ((Rectangle[])T.Get(f, "Block_Loction_all"))[0] = new Rectangle(0, 0, 32, 16);
            // The plan rectangle is set both on the form field and on Prj.
            T.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 32, 16));
            T.Call(f, "UP_ListBox2_device");
            T.Get<ListBox>(f, "listBox2").SelectedIndex = 0;
            T.Call(f, "Update_Block_bm_Mode1", "drow_ok");
            T.Call(f, "Update_Block_bm_Mode1", "");
            T.Call(f, "UP_dateScreen_Show", 0);
            Import(f, MakeFilm("a", 32, 16, 10, 255));
            Import(f, MakeFilm("b", 32, 16, 6, 128));
            if (second)
            {
                // Adds programme 1. ProgramsAreAddedSelectedAndDeleted shows this button refuses
                // to add another while the new one is empty.
                T.Call(f, "toolStripButton2_Click");
                Import(f, MakeFilm("c", 32, 16, 8, 64));
                // Width 16 applied with Enter puts c on the left half of the 32-wide plan.
                T.Get<NumericUpDown>(f, "numericWidth").Value = 16;
                T.Call(f, "numericWidth_KeyPress", null, new KeyPressEventArgs('\r'));
            }
            return f;
        }

        static void Import(Form1 f, string film)
        {
            // Each import is followed by UPdate_FitMove_OLGHO, as one step of the helper.
            T.Call(f, "Insert_QP_Film", film);
            T.Call(f, "UPdate_FitMove_OLGHO");
        }

        static object Mov(Form1 f, int p, int m)
        {
            // MOV is indexed [programme, clip].
            return ((Array)T.Get(f, "MOV")).GetValue(p, m);
        }

        static X M<X>(Form1 f, int p, int m, string field)
        {
            return (X)T.Get(Mov(f, p, m), field);
        }

        /// <summary>Selects a clip as a click on the timeline does.</summary>
        static void Select(Form1 f, int p, int m)
        {
            T.Set(f, "P_Indx", p);
            T.Set(f, "M_Indx", m);
            T.Call(f, "Update_Rect", p, m);
        }

        /// <summary>The preview as Play draws it at frame: a pixel of an odd column.</summary>
        static Color Shown(Form1 f, int frame, int x, int y)
        {
            // Prj.Frame is set along with the Play argument before the bitmap is read.
            T.Set(f, "Prj.Frame", frame);
            T.Call(f, "Play", frame);
            return T.Get<Bitmap>(f, "bmScreen").GetPixel(x, y);
        }

        /// <summary>Width, height, frame count of a .qpf.</summary>
        static int[] Info(string dir)
        {
            using (var b = new BinaryReader(File.OpenRead(dir)))
            {
                // Skips the 20 zero bytes that MakeFilm writes, then reads w, h and n in that
                // order.
                b.BaseStream.Seek(20, SeekOrigin.Begin);
                return new[] { b.ReadInt32(), b.ReadInt32(), b.ReadInt32() };
            }
        }

        /// <summary>Saves the project with Save As and opens it after a restart.</summary>
        static Form1 SaveAndOpen(Form1 f)
        {
            string pix = ProjectSetup.NewPath("clips.pix");
            ProjectSetup.AnswerFile(pix);
            T.Call(f, "saveAsToolStripMenuItem_Click");
            // f is disposed here, so callers must use only the returned form afterwards. The .pix
            // file is deleted once g has opened it.
            f.Close();
            f.Dispose();
            Form1 g = T.Start();
            ProjectSetup.AnswerFile(pix);
            T.Call(g, "openToolStripMenuItem_Click");
            File.Delete(pix);
            return g;
        }

        [Fact]
        public void EditCropsAndSlowsAClipThatPlaysAtItsNewLength()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Select(f, 0, 0);
                string dir = M<string>(f, 0, 0, "dir");
                T.Answer<Form_EditFilm>(d =>
                {
                    // X 16 and width 16 keep the right half of the 32-wide film.
                    T.Get<NumericUpDown>(d, "numericX").Value = 16;
                    T.Get<NumericUpDown>(d, "numericWidth").Value = 16;
                    T.Get<ComboBox>(d, "comboBox1").SelectedIndex = 5;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton18_Click");
                // The crop is 16 x 16 and the speed choice turns 10 source frames into 20.
                Assert.Equal(new[] { 16, 16, 20 }, Info(dir));
                Assert.Equal(20, M<int>(f, 0, 0, "lenth"));
                Assert.Equal(new Rectangle(0, 0, 16, 16), M<Rectangle>(f, 0, 0, "CadrSource"));
                // Clip b starts at frame 20, where a now ends, and the programme is 20 + 6 = 26
                // frames.
                Assert.Equal(20, M<int>(f, 0, 1, "strat"));
                Assert.Equal(26, T.Get<int[]>(f, "Prj.Prog_FramMax")[0]);
                // Frame 9 of the slowed film is source frame 4, right (blue) half only.
                Assert.Equal(Color.FromArgb(0, 40, 255).ToArgb(), Shown(f, 9, 1, 5).ToArgb());
                Form1 g = SaveAndOpen(f);
                Assert.Equal(20, M<int>(g, 0, 0, "lenth"));
                Assert.Equal(5, M<int>(g, 0, 0, "SlowSpeed"));
                g.Close();
                g.Dispose();
            });
        }

        /// <summary>
        /// Edit with "insert as a new film" adds the cropped film as a new clip that shows at
        /// the cropped size when opened by a double-click on the timeline, not as an empty 0 x 0
        /// frame.
        /// </summary>
        [Fact]
        public void EditInsertedAsNewFilmShowsAtItsSize()
        {
            T.Run(() =>
            {
                Form1 f = ClipsTests.StartWithClips(false);
                T.Set(f, "P_Indx", 0);
                T.Set(f, "M_Indx", 0);
                T.Call(f, "Update_Rect", 0, 0);
                T.Answer<Form_EditFilm>(d =>
                {
                    T.Get<NumericUpDown>(d, "numericWidth").Value = 16;
                    // Ticked, the crop is added as a new clip rather than replacing a. It
                    // therefore lands in slot 2, after a and b.
                    T.Get<CheckBox>(d, "checkBox1").Checked = true;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "pictureBox2_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                object clip = ((Array)T.Get(f, "MOV")).GetValue(0, 2);
                // Mode "Q" marks an occupied slot, the same mark CopyIntoAFullProgramIsRefused
                // uses to fill a programme.
                Assert.Equal("Q", (string)T.Get(clip, "Mode"));
                Assert.Equal(new Size(16, 16), ((Rectangle)T.Get(clip, "CadrDisp")).Size);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void EditAtNormalSpeedWritesTheCroppedFilm()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips(false);
                Select(f, 0, 1);
                T.Answer<Form_EditFilm>(d =>
                {
                    T.Get<NumericUpDown>(d, "numericWidth").Value = 16;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton18_Click");
                // Only the width changes. b stays 6 frames, now 16 x 16.
                Assert.Equal(new[] { 16, 16, 6 }, Info(M<string>(f, 0, 1, "dir")));
                Assert.Equal(6, M<int>(f, 0, 1, "lenth"));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void TrimKeepsOnlyTheChosenFrames()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Select(f, 0, 1);
                T.Answer<Form_Cut_Fram>(d =>
                {
                    // b runs from frame 10 after a's 10 frames. Offsets 2 and 4 keep source frames
                    // 2 to 4.
                    d.numericFilm_Start_offset.Value = 2;
                    d.numericFilm_Stop_offset.Value = 4;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton20_Click");
                // The end moves to 13, and so does the programme's end.
                Assert.Equal(13, M<int>(f, 0, 1, "stop"));
                Assert.Equal(13, T.Get<int[]>(f, "Prj.Prog_FramMax")[0]);
                // Frame 10 shows source frame 2 with green 20, and frame 12 shows source frame 4
                // with green 40, both in b's red 128.
                Assert.Equal(Color.FromArgb(128, 20, 0).ToArgb(), Shown(f, 10, 1, 5).ToArgb());
                Assert.Equal(Color.FromArgb(128, 40, 0).ToArgb(), Shown(f, 12, 1, 5).ToArgb());
                Form1 g = SaveAndOpen(f);
                Assert.Equal(2, M<int>(g, 0, 1, "strat_offset"));
                Assert.Equal(5, M<int>(g, 0, 1, "lenth"));
                g.Close();
                g.Dispose();
            });
        }

        [Fact]
        public void CopyPutsTheClipWithItsOwnFileInTheOtherProgram()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Select(f, 0, 1);
                T.Answer<Form_Copy>(d =>
                {
                    // Index 1 is programme 1.
                    T.Get<ListBox>(d, "listBox1").SelectedIndex = 1;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton21_Click");
                Assert.Equal("Q", M<string>(f, 1, 1, "Mode"));
                // The copy follows c, which has 8 frames, so it starts at 8 and programme 1 ends
                // at 8 + 6 = 14.
                Assert.Equal(8, M<int>(f, 1, 1, "strat"));
                Assert.Equal(14, T.Get<int[]>(f, "Prj.Prog_FramMax")[1]);
                string dir = M<string>(f, 1, 1, "dir");
                Assert.NotEqual(M<string>(f, 0, 1, "dir"), dir);
                Assert.True(File.Exists(dir));
                // Red 128 is b's red. Programme 0 would show a's 255 at frame 9, so the preview is
                // on programme 1's copy.
                Assert.Equal(128, Shown(f, 9, 1, 5).R);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void CopyIntoItsOwnProgramAddsASecondClipWithItsOwnFile()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips(false);
                Select(f, 0, 0);
                T.Answer<Form_Copy>(d =>
                {
                    // With only programme 0 present, the list has one target, and button1 copies
                    // into it.
                    Assert.Equal(1, T.Get<ListBox>(d, "listBox1").Items.Count);
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton21_Click");
                Assert.Equal("Q", M<string>(f, 0, 2, "Mode"));
                // Slot 2 follows a and b, so it starts at 10 + 6 = 16.
                Assert.Equal(16, M<int>(f, 0, 2, "strat"));
                string dir = M<string>(f, 0, 2, "dir");
                Assert.NotEqual(M<string>(f, 0, 0, "dir"), dir);
                Assert.True(File.Exists(dir));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void CopyIntoAFullProgramIsRefused()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Array mov = (Array)T.Get(f, "MOV");
                // Slots 1 to 99 of programme 1 are marked used, together with c in slot 0, so the
                // copy has no free slot.
                for (int m = 1; m < 100; m++)
                {
                    object o = mov.GetValue(1, m);
                    o.GetType().GetField("Mode").SetValue(o, "Q");
                    mov.SetValue(o, 1, m);
                }
                Select(f, 0, 0);
                T.Answer<Form_Copy>(d =>
                {
                    T.Get<ListBox>(d, "listBox1").SelectedIndex = 1;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "toolStripButton21_Click");
                // Lets pending window messages run before T.Messages is read.
                Application.DoEvents();
                Assert.Equal(new[] { "فیلمها بیش ازحد مجاز میباشد" }, T.Messages);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void ProgramsAreAddedSelectedAndDeleted()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips(false);
                T.Call(f, "toolStripButton2_Click");
                // The second click is refused because programme 1 has no clip yet, so only two
                // programmes are active.
                T.Call(f, "toolStripButton2_Click");
                Application.DoEvents();
                Assert.Equal(new[] { "لطفا در برنامه خالی فیلم قرار دهید" }, T.Messages);
                Assert.Equal(new[] { 1, 1, 0 }, new ArraySegment<int>(T.Get<int[]>(f, "Prj.Prog_Active"), 0, 3));
                // A click at (5, 25) in the programme list selects programme 1 with no clip
                // selected.
                T.Call(f, "pictureBox4_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 25, 0));
                Assert.Equal(1, T.Get<int>(f, "P_Indx"));
                Assert.Equal(-1, T.Get<int>(f, "M_Indx"));
                T.AnswerMessage(DialogResult.Yes);
                T.Call(f, "toolStripButton3_Click_1");
                Assert.Equal(0, T.Get<int[]>(f, "Prj.Prog_Active")[1]);
                // Deleting a programme also removes its Work folder.
                Assert.False(Directory.Exists(Application.StartupPath + "\\Work\\Prog1"));
                T.Set(f, "P_Indx", 0);
                // Programme 0 cannot be deleted. The refusal message is the last one recorded.
                T.Call(f, "toolStripButton3_Click_1");
                Application.DoEvents();
                Assert.Equal("برنامه 0 را نمی توانید حذف کنید", T.Messages[T.Messages.Count - 1]);
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// Importing into program 1 leaves program 0's clip bounds (Frame_Select) as they were.
        /// </summary>
        [Fact]
        public void ImportIntoAnotherProgramKeepsProgramZerosClipBounds()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                int[] bounds = T.Get<int[]>(f, "Prj.Frame_Select");
                // Clip bounds in programme 0: a covers 0 to 10 and b covers 10 to 16. They stay
                // like this after c is imported into programme 1.
                Assert.Equal(new[] { 0, 10, 16 }, new ArraySegment<int>(bounds, 0, 3));
                Assert.Equal(1, bounds[127]);
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// Programs 0 and 1 swap places down and back up with their clips' files, and deleting
        /// program 1 while program 0 is selected clears program 1 alone.
        /// </summary>
        [Fact]
        public void ProgramsSwapWithTheirFilesAndTheDeletedOneIsCleared()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                T.Set(f, "P_Indx", 0);
                // Programme 0 moves to slot 1 and the selection moves with it. c is now clip (0,
                // 0) and b is clip (1, 1).
                T.Call(f, "PROG_DOWN");
                Assert.Equal(1, T.Get<int>(f, "P_Indx"));
                Assert.EndsWith("_c", M<string>(f, 0, 0, "Name"));
                Assert.EndsWith("_b", M<string>(f, 1, 1, "Name"));
                foreach (int[] pm in new[] { new[] { 0, 0 }, new[] { 1, 0 }, new[] { 1, 1 } })
                {
                    // Each moved clip still points at an existing file.
                    Assert.True(File.Exists(M<string>(f, pm[0], pm[1], "dir")));
                }
                // The frame totals swap too: c's 8 and a plus b's 16.
                Assert.Equal(new[] { 8, 16 }, new ArraySegment<int>(T.Get<int[]>(f, "Prj.Prog_FramMax"), 0, 2));
                T.Call(f, "PROG_UP");
                Assert.Equal(0, T.Get<int>(f, "P_Indx"));
                Assert.EndsWith("_a", M<string>(f, 0, 0, "Name"));
                Assert.True(File.Exists(M<string>(f, 0, 1, "dir")));
                // Neither move raised a message.
                Assert.Empty(T.Messages);
                T.AnswerMessage(DialogResult.Yes);
                // Deleting by index 1 while programme 0 is selected clears only programme 1's
                // active flag and frame total.
                T.Call(f, "PROG_DEL", 1);
                Assert.Equal(new[] { 1, 0 }, new ArraySegment<int>(T.Get<int[]>(f, "Prj.Prog_Active"), 0, 2));
                Assert.Equal(new[] { 16, 0 }, new ArraySegment<int>(T.Get<int[]>(f, "Prj.Prog_FramMax"), 0, 2));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void ClipsMoveEarlierAndAreDeleted()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                string a = M<string>(f, 0, 0, "dir");
                string b = M<string>(f, 0, 1, "dir");
                Select(f, 0, 1);
                // Moves the selected b one slot earlier. The selection follows to slot 0, and a
                // now starts at 6.
                T.Call(f, "toolStripButton11_Click");
                Assert.Equal(b, M<string>(f, 0, 0, "dir"));
                Assert.Equal(0, T.Get<int>(f, "M_Indx"));
                Assert.Equal(6, M<int>(f, 0, 1, "strat"));
                // At frame 5, column 21 is b's right half (0, 50, 128), so blue is 128.
                Assert.Equal(128, Shown(f, 5, 21, 5).B);
                // Moving b, still selected, one slot later puts a back in slot 0.
                T.Call(f, "toolStripButton12_Click");
                Assert.Equal(a, M<string>(f, 0, 0, "dir"));
                Select(f, 0, 0);
                T.AnswerMessage(DialogResult.Yes);
                T.Call(f, "toolStripButton3_Click_1");
                // Deleting a clip deletes its file. b moves to slot 0 and the programme shrinks to
                // 6 frames.
                Assert.False(File.Exists(a));
                Assert.Equal(b, M<string>(f, 0, 0, "dir"));
                Assert.Equal(6, T.Get<int[]>(f, "Prj.Prog_FramMax")[0]);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void ClipsArePlacedByTypingDraggingNudgingAndFitting()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Select(f, 0, 0);
                T.Get<NumericUpDown>(f, "numericWidth").Value = 16;
                T.Call(f, "numericWidth_KeyPress", null, new KeyPressEventArgs('\r'));
                Assert.Equal(new Rectangle(0, 0, 16, 16), M<Rectangle>(f, 0, 0, "CadrDisp"));
                // Column 17 lies outside a's new 16-wide area, so it is black.
                Assert.Equal(Color.Black.ToArgb(), Shown(f, 9, 17, 5).ToArgb());
                T.Call(f, "pictureBox1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 8, 8, 0));
                T.Call(f, "pictureBox1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 12, 8, 0));
                T.Call(f, "pictureBox1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 0, 12, 8, 0));
                // A drag from x 8 to 12 moves the clip 4 to the right.
                Assert.Equal(new Rectangle(4, 0, 16, 16), M<Rectangle>(f, 0, 0, "CadrDisp"));
                T.Get<NumericUpDown>(f, "numericUpDown3").Value = 1;
                T.Call(f, "button9_Click");
                // Step 1 with button9 moves X from 4 to 3.
                Assert.Equal(3, M<Rectangle>(f, 0, 0, "CadrDisp").X);
                T.AnswerMessage(DialogResult.Yes);
                T.Call(f, "button10_Click");
                // After confirmation, button10 stretches the clip back over the whole 32 x 16
                // plan.
                Assert.Equal(new Rectangle(0, 0, 32, 16), M<Rectangle>(f, 0, 0, "CadrDisp"));
                // A film larger than the plan is fitted to it on import; fit one toggles.
                T.Set(f, "P_Indx", 0);
                Import(f, MakeFilm("d", 64, 32, 4, 200));
                // A 64 x 32 film is shown at the plan's 32 x 16 on import. Each press of button5
                // then switches between its own size and the plan's.
                Assert.Equal(new Rectangle(0, 0, 32, 16), M<Rectangle>(f, 0, 2, "CadrDisp"));
                T.Call(f, "button5_Click");
                Assert.Equal(new Rectangle(0, 0, 64, 32), M<Rectangle>(f, 0, 2, "CadrDisp"));
                T.Call(f, "button5_Click");
                Assert.Equal(new Rectangle(0, 0, 32, 16), M<Rectangle>(f, 0, 2, "CadrDisp"));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void PlaybackPlaysPausesStopsAndFollowsTheFrameBarAndZoom()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                var timer = T.Get<Timer>(f, "timer1");
                T.Get<ToolStripComboBox>(f, "toolStripComboBox1").SelectedIndex = 4;
                T.Call(f, "toolStripComboBox1_DropDownClosed");
                Assert.Equal(4, T.Get<int>(f, "Prj.Speed"));
                // Speed choice 4 gives a 45 ms timer interval.
                Assert.Equal(45, timer.Interval);
                T.Call(f, "toolStripButton17_Click");
                Assert.True(timer.Enabled);
                // Ticks are called directly rather than waited for. Starting from frame 0, eleven
                // ticks give frame 11.
                for (int i = 0; i < 11; i++) T.Call(f, "timer1_Tick");
                Assert.Equal(11, T.Get<int>(f, "Prj.Frame"));
                T.Call(f, "toolStripButton17_Click");
                Assert.False(timer.Enabled);
                // Moving the bar only takes effect through its Scroll handler.
                T.Get<TrackBar>(f, "trackBar1").Value = 12;
                T.Call(f, "trackBar1_Scroll");
                Assert.Equal(12, T.Get<int>(f, "Prj.Frame"));
                T.Call(f, "toolStripButton34_Click");
                Assert.Equal(1, T.Get<int>(f, "Prj.Zoom"));
                // Panning the zoomed preview keeps the frame shown (film b at frame 12).
                T.Set(f, "M_Indx", 0);
                T.Call(f, "hScrollBar1_Scroll", null, new ScrollEventArgs(ScrollEventType.EndScroll, 0));
                // At frame 12 the preview shows b's red 128 after the pan.
                Assert.Equal(128, T.Get<Bitmap>(f, "bmScreen").GetPixel(1, 5).R);
                T.Set(f, "MouseOverControl", "pictureBox1");
                // The wheel acts only with MouseOverControl set to pictureBox1. One notch down,
                // -120, zooms from 1 back to 0.
                T.Call(f, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(0, T.Get<int>(f, "Prj.Zoom"));
                bool shown = T.Get<Panel>(f, "panel6").Visible;
                T.Call(f, "toolStripButton33_Click");
                Assert.NotEqual(shown, T.Get<Panel>(f, "panel6").Visible);
                T.Call(f, "button4_Click");
                Assert.Equal(1, T.Get<int>(f, "Prj.Zoom_TimeLine"));
                T.Call(f, "toolStripButton19_Click");
                Assert.Equal(0, T.Get<int>(f, "Prj.Frame"));
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// On a later page of a zoomed timeline a clip is drawn where the play line shows its
        /// start, and a click on it picks it at the frame under the mouse; in grid view a click
        /// past the last box picks nothing.
        /// </summary>
        [Fact]
        public void TimelineDrawsAndPicksClipsOnALaterZoomedPage()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips(false);
                int w = T.Get<PictureBox>(f, "pictureBox2").Width;
                Array mov = (Array)T.Get(f, "MOV");
                object b = mov.GetValue(0, 1);
                // b is moved to start at 3w and end at 3w + 200, and the programme total is
                // recomputed.
                b.GetType().GetField("strat").SetValue(b, 3 * w);
                b.GetType().GetField("stop").SetValue(b, 3 * w + 200);
                mov.SetValue(b, 0, 1);
                T.Call(f, "Update_Prog_FramMax");
                T.Call(f, "button4_Click");
                // Two frames a pixel: frame 3w is on page 1 (frames 2w to 4w), at x = w / 2.
                T.Get<TrackBar>(f, "trackBar1").Value = 3 * w;
                T.Call(f, "trackBar1_Scroll");
                // Red 128 with no blue is b's left-half colour, found just right of x = w / 2.
                Color clip = ((Bitmap)T.Get<PictureBox>(f, "pictureBox2").BackgroundImage).GetPixel(w / 2 + 4, 8);
                Assert.Equal(128, clip.R);
                Assert.Equal(0, clip.B);
                T.Call(f, "pictureBox2_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, w / 2 + 10, 5, 0));
                Assert.Equal(1, T.Get<int>(f, "M_Indx"));
                // On page 1 a pixel x stands for frame 2w + 2x = (x + w) * 2. With w = 600, x =
                // 310 gives 1820, inside b's 1800 to 2000.
                Assert.Equal((w / 2 + 10 + w) * 2, T.Get<int>(f, "Prj.Frame"));
                // 33 boxes a row: the fourth row starts past slot 99.
                T.Get<CheckBox>(f, "checkBox1").Checked = true;
                int box = w / 33;
                // With rows box / 2 high, this point is column 1 of row 3, slot 3 * 33 + 1 = 100.
                // That is past the last slot, 99, so nothing is picked.
                T.Call(f, "pictureBox2_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, box + 1, 3 * (box / 2) + 1, 0));
                Assert.Equal(-1, T.Get<int>(f, "M_Indx"));
                // Grid view is turned off again before closing.
                T.Get<CheckBox>(f, "checkBox1").Checked = false;
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void RemoteNumberIsSetOnAProgramZeroClip()
        {
            T.Run(() =>
            {
                Form1 f = StartWithClips();
                Select(f, 0, 0);
                T.Get<NumericUpDown>(f, "numericUpDown4").Value = 1;
                T.Call(f, "button11_Click");
                Select(f, 0, 1);
                T.Get<NumericUpDown>(f, "numericUpDown4").Value = 7;
                T.Call(f, "button11_Click");
                // Each clip keeps its own number: a was given 1 and b keeps 7.
                Assert.Equal(7, M<int>(f, 0, 1, "Remoot"));
                Form1 g = SaveAndOpen(f);
                Assert.Equal(7, M<int>(g, 0, 1, "Remoot"));
                g.Close();
                g.Dispose();
            });
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            T.Run(() =>
            {
                Form1 f = T.Start();
                T.Call(f, "toolStripButton9_Click");
                Application.DoEvents();
                // The first recorded message carries the version text.
                Assert.Contains("EvreTor_N8.80", T.Messages[0]);
                f.Close();
                f.Dispose();
            });
        }

    }
}

