/*
 * Exercises the pixel map dialog through the main window. Each test queues an answer for Form_Map
 * that clicks grid squares or sets plan cells, opens the dialog with toolStripButton1_Click, then
 * reads the plans (OLGO_device0, OLGO_device1 and so on, indexed [line, pixel]). It also reads the
 * values built from them, such as Block_Loction_all, max_device, listBox2 and ScreenSampel.
 * Further tests cover plan offsets, saving and reopening a project, export after remapping, and
 * Cancel.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    public class MapTests
    {
        // A click on grid square (x, y) of the pixel map dialog.
        static void Click(Form_Map d, int x, int y, MouseButtons b = MouseButtons.Left)
        {
            // x * Zoom + 1 lands one pixel inside the square's corner. With a Zoom of 10, square
            // (2, 3) is clicked at (21, 31).
            TestSupport.Call(d, "pictureBox1_MouseDown", null, new MouseEventArgs(b, 1, x * d.Zoom + 1, y * d.Zoom + 1, 0));
        }

        static object Cell(Form1 f, string plan, int line, int i)
        {
            // plan names the plan field, whose array is indexed [line, pixel].
            return ((System.Array)TestSupport.Get(f, plan)).GetValue(line, i);
        }

        static Point[] DAT(Form1 f, string plan, int line, int i)
        {
            return TestSupport.Get<Point[]>(Cell(f, plan, line, i), "DAT");
        }

        // A one-frame .qpf film: a project is saved only with a film in it.
        static string Film()
        {
            // The path is always the same, so each call overwrites the previous film.
            string path = Path.Combine(Path.GetTempPath(), "map_film.qpf");
            var png = new MemoryStream();
            new Bitmap(8, 8).Save(png, ImageFormat.Png);
            using (var b = new BinaryWriter(File.Create(path)))
            {
                // The file holds 20 zero bytes, width, height and a frame count of 1 as ints, then
                // the PNG's length as an 8-byte long, then the PNG. For a single frame, that
                // length is also the frame's end offset.
                for (int i = 0; i < 5; i++)
                {
                    b.Write(0);
                }
                b.Write(8);
                b.Write(8);
                b.Write(1);
                b.Write(png.Length);
                b.Write(png.ToArray());
            }
            return path;
        }

        [Fact]
        public void MapOfTwoPlansMadeInTheDialogComesBackAndSurvivesSaveAndOpen()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Answer<Form_Map>(d =>
                {
                    // Plan 1, line 1: three pixels wired left to right; a misplaced one is removed.
                    Click(d, 2, 3);
                    Click(d, 3, 3);
                    // (9, 9) becomes the third pixel and is removed by the right click. That moves
                    // (4, 3) from index 3 to index 2 and leaves index 3 empty.
                    Click(d, 9, 9);
                    Click(d, 4, 3);
                    Click(d, 9, 9, MouseButtons.Right);
                    // Line 2: two pixels in GRB order.
                    TestSupport.Get<ComboBox>(d, "comboBox2").SelectedIndex = 1;
                    TestSupport.Get<ComboBox>(d, "comboBox3").SelectedIndex = 2;
                    Click(d, 2, 5);
                    Click(d, 3, 5);
                    // Plan 2: one pixel.
                    TestSupport.Get<ComboBox>(d, "comboBox1").SelectedIndex = 1;
                    Click(d, 1, 1);
                    return DialogResult.OK;
                });
                TestSupport.Call(f, "toolStripButton1_Click");

                Assert.Equal(new[] { new Point(2, 3) }, DAT(f, "OLGO_device0", 0, 0));
                Assert.Equal(new[] { new Point(4, 3) }, DAT(f, "OLGO_device0", 0, 2));
                Assert.Null(DAT(f, "OLGO_device0", 0, 3));
                Assert.Equal(new[] { new Point(3, 5) }, DAT(f, "OLGO_device0", 1, 1));
                // comboBox3 index 2 is stored as 2 in the cell's RGB_Sequence.
                Assert.Equal(new[] { 2 }, TestSupport.Get<int[]>(Cell(f, "OLGO_device0", 1, 1), "RGB_Sequence"));
                Assert.Equal(new[] { new Point(1, 1) }, DAT(f, "OLGO_device1", 1, 0));
                var blocks = TestSupport.Get<Rectangle[]>(f, "Block_Loction_all");
                Assert.Equal(new Rectangle(2, 3, 5, 6), blocks[0]);
                Assert.Equal(new Rectangle(1, 1, 2, 2), blocks[1]);
                var max = TestSupport.Get<int[,]>(f, "max_device");
                // max_device holds pixel counts by [plan, line]: 3 and 2 for plan 1's lines, and 1
                // for plan 2's second line.
                Assert.Equal(3, max[0, 0]);
                Assert.Equal(2, max[0, 1]);
                Assert.Equal(1, max[1, 1]);
                var list = TestSupport.Get<ListBox>(f, "listBox2");
                Assert.Equal("plan 1", list.Items[0]);
                Assert.Equal("plan 2", list.Items[1]);
                // Five points equals plan 1's pixel count, 3 + 2.
                Assert.Equal(5, TestSupport.Get<Point[]>(f, "ScreenSampel").Length);
                Assert.NotNull(TestSupport.Get(f, "Prj.Block_bm_all"));

                // Plan 1 moves 4 right and 1 down on the Plan tab; the preview follows.
                TestSupport.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                TestSupport.Get<NumericUpDown>(f, "numericUpDown3").Value = 4;
                TestSupport.Call(f, "button8_Click");
                TestSupport.Get<NumericUpDown>(f, "numericUpDown3").Value = 1;
                TestSupport.Call(f, "button7_Click");
                // button8 and button7 move by numericUpDown3's value, first right and then down,
                // giving the offset (4, 1).
                Assert.Equal(new Point(4, 1), TestSupport.Get<Point[]>(f, "Offset_OLGO_device")[0]);
                Bitmap preview = TestSupport.Get<Bitmap>(f, "Prj.Block_bm_all");
                // In the redrawn preview, the pixel at (2, 3) now shows at (6, 4), and its old
                // spot is transparent.
                Assert.NotEqual(0, preview.GetPixel(2 + 4, 3 + 1).A);
                Assert.Equal(0, preview.GetPixel(2, 3).A);

                TestSupport.Call(f, "Insert_QP_Film", Film());
                string pix = Path.Combine(Path.GetTempPath(), "map_test.pix");
                f.Project_Save_N70(pix);
                f.Close();
                f.Dispose();
                Form1 g = TestSupport.Start();
                // The two open calls together restore the project, and the asserts compare it with
                // what was set before the save.
                long offset = g.Project_Open_N70(pix, 0L);
                if (offset != 0)
                {
                    g.Project_Open_N70(pix, offset);
                }
                Assert.Equal(new[] { new Point(3, 5) }, DAT(g, "OLGO_device0", 1, 1));
                Assert.Equal(new Rectangle(2, 3, 5, 6), TestSupport.Get<Rectangle[]>(g, "Block_Loction_all")[0]);
                Assert.Equal(new Point(4, 1), TestSupport.Get<Point[]>(g, "Offset_OLGO_device")[0]);
                Assert.Equal("plan 2", TestSupport.Get<ListBox>(g, "listBox2").Items[1]);
                g.Close();
                g.Dispose();
            });
        }

        [Fact]
        public void AnEmptyPlanIsListedAsFreeAndPlan12GivesItsPoints()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Answer<Form_Map>(d =>
                {
                    d.OLGO_device11[0, 0].DAT = new[] { new Point(5000, 3) };
                    return DialogResult.OK;
                });
                TestSupport.Call(f, "toolStripButton1_Click");
                // Empty plan 1 is given the rectangle (10000, 10000, 1, 1).
                Assert.Equal(new Rectangle(10000, 10000, 1, 1), TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0]);
                ListBox list = TestSupport.Get<ListBox>(f, "listBox2");
                Assert.Equal("- - - -", list.Items[0]);
                Assert.Equal("plan 12", list.Items[11]);
                // Empty plans do not stretch the canvas, and the selected empty plan gives no points.
                Assert.Equal(5001, TestSupport.Get<Rectangle>(f, "Prj.Block_Loction_all").Width);
                Assert.Empty(TestSupport.Get<Point[]>(f, "ScreenSampel"));
                list.SelectedIndex = 11;
                // The click handler is called after SetIndex is set, and only then does
                // ScreenSampel hold plan 12's point.
                TestSupport.Call(f, "listBox2_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(new[] { new Point(5000, 3) }, TestSupport.Get<Point[]>(f, "ScreenSampel"));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void PlanOffsetControlsWithNoPlanSelectedChangeNothing()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                // A fresh window has no plan selected.
                Assert.Equal(-1, TestSupport.Get<ListBox>(f, "listBox2").SelectedIndex);
                TestSupport.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                TestSupport.Get<NumericUpDown>(f, "numericUpDown1").Value = 3;
                TestSupport.Get<NumericUpDown>(f, "numericUpDown2").Value = 3;
                foreach (string button in new[] { "button6_Click", "button7_Click", "button8_Click", "button9_Click" })
                {
                    TestSupport.Call(f, button);
                }
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                // The up-down controls' mouse handlers are called as well.
                TestSupport.Call(f, "numericUpDown1_MouseDown", null, click);
                TestSupport.Call(f, "numericUpDown2_MouseDown", null, click);
                Assert.All(TestSupport.Get<Point[]>(f, "Offset_OLGO_device"), p => Assert.Equal(Point.Empty, p));
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// Plan 1, free at a first export, is mapped afterwards: the next export takes it as used.
        /// </summary>
        [Fact]
        public void APlanMappedAfterAnExportIsExportedAsUsed()
        {
            // The message text is matched whole.
            const string NoFilm = "No Film هیچ فیلمی برای ذخیره سازی وجود نداره";
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Answer<Form_Map>(d =>
                {
                    // Only plan 2 is mapped here, so plan 1 is free at the first export.
                    TestSupport.Get<ComboBox>(d, "comboBox1").SelectedIndex = 1;
                    Click(d, 1, 1);
                    return DialogResult.OK;
                });
                TestSupport.Call(f, "toolStripButton1_Click");
                TestSupport.Call(f, "Insert_QP_Film", Film());
                TestSupport.Call(f, "fileOUTToolStripMenuItem_Click");
                // DoEvents runs the work queued by the export before the next step.
                Application.DoEvents();
                TestSupport.Answer<Form_Map>(d =>
                {
                    // This pixel maps plan 1, which was free at the first export.
                    Click(d, 2, 2);
                    return DialogResult.OK;
                });
                TestSupport.Call(f, "toolStripButton1_Click");
                // Only messages shown after this point belong to the second export.
                int shown = TestSupport.Messages.Count;
                // Form_All is expected at the second export and is answered with OK.
                TestSupport.Answer<Form_All>(d => DialogResult.OK);
                TestSupport.Call(f, "fileOUTToolStripMenuItem_Click");
                Application.DoEvents();
                Assert.DoesNotContain(NoFilm, TestSupport.Messages.GetRange(shown, TestSupport.Messages.Count - shown));
                // The film's copies in programme 0's work folder end in _map_film.qpf and are
                // removed.
                foreach (string q in Directory.GetFiles(Path.Combine(Application.StartupPath, "Work", "Prog0"), "*_map_film.qpf")) File.Delete(q);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void CancelLeavesThePlansAsTheyWere()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Answer<Form_Map>(d =>
                {
                    Click(d, 2, 3);
                    Click(d, 3, 3);
                    return DialogResult.OK;
                });
                TestSupport.Call(f, "toolStripButton1_Click");
                TestSupport.Answer<Form_Map>(d =>
                {
                    // In the cancelled dialog, (2, 3) is removed and (4, 4) is added.
                    Click(d, 2, 3, MouseButtons.Right);
                    Click(d, 4, 4);
                    return DialogResult.Cancel;
                });
                TestSupport.Call(f, "toolStripButton1_Click");
                // The plans still hold the two pixels from the first OK, and index 2 stays empty.
                Assert.Equal(new[] { new Point(2, 3) }, DAT(f, "OLGO_device0", 0, 0));
                Assert.Equal(new[] { new Point(3, 3) }, DAT(f, "OLGO_device0", 0, 1));
                Assert.Null(DAT(f, "OLGO_device0", 0, 2));
                f.Close();
                f.Dispose();
            });
        }
    }
}
