using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    public class ExportTests
    {
        static readonly Color Clip = Color.FromArgb(200, 100, 50);

        /// <summary>
        /// The project the config, map and film jobs leave: the board, one LED at (2, 1) on line
        /// `line` of device `device`, and a two-frame film of one colour in programme 0.
        /// </summary>
        static Form1 Project(int board, int device, int line, string dir)
        {
            Form1 f = TestSupport.Start();
            TestSupport.Set(f, "Prj.MainBord", board);
            TestSupport.Set(f, "Prj.RGBW_Code", 4);
            TestSupport.Set(f, "Prj.Read_Color_MAX", 255);
            TestSupport.Set(f, "Prj.Green_Color_MAX", 255);
            TestSupport.Set(f, "Prj.Blue_Color_MAX", 255);
            TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 8, 4));
            TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[device] = new Rectangle(0, 0, 8, 4);
            TestSupport.Get<int[,]>(f, "max_device")[device, line] = 1;
            Put((Array)TestSupport.Get(f, "OLGO_device" + device), line, 0, "DAT", new[] { new Point(2, 1) }, "RGB_Sequence", new[] { 0 });

            string qpf = Path.Combine(dir, "clip.qpf");
            var bm = new Bitmap(8, 4);
            Graphics.FromImage(bm).Clear(Clip);
            var png = new MemoryStream();
            bm.Save(png, ImageFormat.Png);
            using (var w = new BinaryWriter(File.Create(qpf)))
            {
                foreach (int v in new[] { 0, 0, 0, 0, 0, 8, 4, 2 })
                {
                    w.Write(v);
                }
                w.Write(png.Length);
                w.Write(png.Length * 2);
                w.Write(png.ToArray());
                w.Write(png.ToArray());
            }
            Put((Array)TestSupport.Get(f, "MOV"), 0, 0, "Mode", "Q", "dir", qpf, "lenth", 2, "lenth_real", 2, "stop", 2,
                "CadrDisp", new Rectangle(0, 0, 8, 4), "CadrSource", new Rectangle(0, 0, 8, 4));
            TestSupport.Set(f, "Prj.FramMax", 2);
            return f;
        }

        static void Put(Array a, int i, int j, params object[] fields)
        {
            object o = a.GetValue(i, j);
            for (int k = 0; k < fields.Length; k += 2)
            {
                o.GetType().GetField((string)fields[k]).SetValue(o, fields[k + 1]);
            }
            a.SetValue(o, i, j);
        }

        /// <summary>Runs the menu's export, answering the file dialog with path.</summary>
        static void Export(Form1 f, string path)
        {
            TestSupport.Answer<Form>(d =>
            {
                if (d.GetType().Name == "DialogForm")
                {
                    // Typed into the name box and confirmed with the dialog's own Save button.
                    object owner = TestSupport.Get(d, "owner");
                    ((ComboBox)TestSupport.Get(owner, "fileNameComboBox")).Text = path;
                    ((Button)TestSupport.Get(owner, "openSaveButton")).PerformClick();
                }
                return DialogResult.OK;
            });
            // The export dialog closes itself when the file is written.
            TestSupport.Answer<Form_Export>(d => DialogResult.None);
            TestSupport.Call(f, "fileOUTToolStripMenuItem_Click");
        }

        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "evretor-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ExportWithNoFilmShowsTheMessageAndWritesNothing()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                Form1 f = Project(0, 0, 0, dir);
                TestSupport.Set(f, "Prj.FramMax", 0);
                Export(f, Path.Combine(dir, "flash0.qpe"));
                Assert.Contains(TestSupport.Messages, m => m.StartsWith("No Film"));
                Assert.False(File.Exists(Path.Combine(dir, "flash0.qpe")));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void ExportWritesTheHeaderAndEveryFrameOfTheProject()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                string path = Path.Combine(dir, "flash0.qpe");
                // Two devices: one LED on line 1 of device 1, and one on line 0 of device 0.
                Form1 f = Project(0, 1, 1, dir);
                TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, 8, 4);
                TestSupport.Get<int[,]>(f, "max_device")[0, 0] = 1;
                Put((Array)TestSupport.Get(f, "OLGO_device0"), 0, 0, "DAT", new[] { new Point(2, 1) }, "RGB_Sequence", new[] { 0 });
                TestSupport.Answer<Form_All>(d =>
                {
                    d.listBox1.SelectedIndex = 1;
                    return DialogResult.OK;
                });
                Export(f, path);
                byte[] file = File.ReadAllBytes(path);
                // Only device 1 is in the file: its line 1 (bit 0x01), never line 0 (0x10).
                Assert.Equal(0x01, file[512]);
                Assert.DoesNotContain(file.Skip(512), b => (b & 0x10) != 0);
                // 512-byte header, then FramMax = 2 frames of one 2112-byte page (PointMax 1).
                Assert.Equal(512 + 2 * 2112, file.Length);
                Assert.Equal(new byte[] { 100, 0, 1, 0, 0, 0, 1, 0 }, file.Take(8).ToArray());
                Assert.Equal(2, file[20]);
                Assert.Equal(file.Skip(512).Take(2112), file.Skip(512 + 2112));
                Assert.Contains("Maximum Frame =2", TestSupport.Messages.Last());
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void AFrameThatCannotBeComposedOrPackedIsReportedAfterTheExport()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                Form1 f = Project(0, 0, 0, dir);
                // A clip with no real length: its frame number cannot be worked out.
                Put((Array)TestSupport.Get(f, "MOV"), 0, 0, "lenth_real", 0);
                Export(f, Path.Combine(dir, "compose.qpe"));
                Assert.Contains(TestSupport.Messages, m => m.StartsWith("Export error"));
                Assert.DoesNotContain(TestSupport.Messages, m => m.Contains("Maximum Frame"));
                TestSupport.Messages.Clear();
                Put((Array)TestSupport.Get(f, "MOV"), 0, 0, "lenth_real", 2);
                // An LED mapped outside the exported screen: the packer cannot read its pixel.
                Put((Array)TestSupport.Get(f, "OLGO_device0"), 0, 0, "DAT", new[] { new Point(30, 1) }, "RGB_Sequence", new[] { 0 });
                Export(f, Path.Combine(dir, "packer.qpe"));
                Assert.Contains(TestSupport.Messages, m => m.StartsWith("Export error"));
                Assert.DoesNotContain(TestSupport.Messages, m => m.Contains("Maximum Frame"));
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// QP4000 in RGBW: line 0 has one LED and line 1 two, so at point 1 line 0 packs black
        /// and only line 1's bit (0x04 in the low nibble) is set.
        /// </summary>
        [Fact]
        public void AShortLineInRgbwPacksBlackPastItsLastLed()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                string path = Path.Combine(dir, "rgbw.qpe");
                Form1 f = Project(1, 0, 0, dir);
                TestSupport.Set(f, "Prj.RGBW_Mode", 2);
                TestSupport.Get<int[,]>(f, "max_device")[0, 1] = 2;
                Put((Array)TestSupport.Get(f, "OLGO_device0"), 1, 0, "DAT", new[] { new Point(2, 1) }, "RGB_Sequence", new[] { 0 });
                Put((Array)TestSupport.Get(f, "OLGO_device0"), 1, 1, "DAT", new[] { new Point(2, 1) }, "RGB_Sequence", new[] { 0 });
                Export(f, path);
                byte[] point1 = File.ReadAllBytes(path).Skip(512 + 32).Take(32).ToArray();
                Assert.Contains(point1, b => b != 0);
                Assert.All(point1, b => Assert.Equal(0, b & ~0x04));
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void AnExportAfterAPairedBoardWritesItsFile()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                Form1 f = Project(16, 0, 0, dir);
                Export(f, Path.Combine(dir, "64p.qpe"));
                TestSupport.Set(f, "Prj.MainBord", 0);
                Export(f, Path.Combine(dir, "qp2000.qpe"));
                Assert.True(File.Exists(Path.Combine(dir, "qp2000.qpe")));
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// On the paired board 16, device 1 is slots 2 and 3: the project size the export sets
        /// takes slot 2's offset, not slot 1's (the second layer of device 0).
        /// </summary>
        [Fact]
        public void ExportOfDevice1OnAPairedBoardSizesByItsOwnOffset()
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                Form1 f = Project(16, 2, 0, dir);
                TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, 8, 4);
                TestSupport.Get<int[,]>(f, "max_device")[0, 0] = 1;
                Put((Array)TestSupport.Get(f, "OLGO_device0"), 0, 0, "DAT", new[] { new Point(2, 1) }, "RGB_Sequence", new[] { 0 });
                Point[] offsets = TestSupport.Get<Point[]>(f, "Offset_OLGO_device");
                offsets[2] = offsets[3] = new Point(16, 4);
                // The plan's far edges with the offsets, as moving device 1 leaves them.
                TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 24, 8));
                TestSupport.Answer<Form_All>(d =>
                {
                    d.listBox1.SelectedIndex = 1;
                    return DialogResult.OK;
                });
                Export(f, Path.Combine(dir, "device1.qpe"));
                Assert.True(File.Exists(Path.Combine(dir, "device1.qpe")));
                Assert.Equal(24 + 16 + 10, TestSupport.Get<int>(f, "Prj.Width"));
                Assert.Equal(8 + 4 + 10, TestSupport.Get<int>(f, "Prj.Height"));
                f.Close();
                f.Dispose();
            });
        }

        /// <summary>
        /// One board of each family, one LED: in frame 0 only the LED's line bit (mask) is set, in
        /// the bytes its point's channels take from o (RGB, W, RGBW), most significant bit first.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 1, 1, 0x01, 0, 0, 0)]                  // QP2000: line 1 low nibble, group 0
        [InlineData(1, 0, 2, 1, 0x02, 0, 0, 0)]                  // QP4000: line 2, board half 0
        [InlineData(2, 0, 5, 12, 0x04, 0, 0, 0)]                 // QP8000: line L is bit 0x80 >> L
        [InlineData(16, 1, 0, 12, 0x80, 12672, 4224, 16896)]     // 64P: second device from point 528
        [InlineData(18, 1, 1, 24, 0x40, 25344, 25344, 25344)]    // QPro16000: second layer
        [InlineData(20, 3, 7, 48, 0x01, 76032, 76032, 76032)]    // QPro32000: fourth layer
        public void EachPackerFamilyPacksTheOnePixelByItsRule(int board, int device, int line, int pages, int mask, int oRGB, int oW, int oRGBW)
        {
            TestSupport.Run(() =>
            {
                string dir = NewDir();
                Form1 f = Project(board, device, line, dir);
                // The W packers read the grey image the export makes of the screen.
                Bitmap one = new Bitmap(1, 1);
                one.SetPixel(0, 0, Clip);
                int grey = Form_Export.MakeGrayscale3(one, 0).GetPixel(0, 0).R;
                int header = board > 16 ? 2048 : 512;
                int dmx = board > 16 ? 512 : 0;
                var modes = new[]
                {
                    new { o = oRGB, v = new int[] { Clip.R, Clip.G, Clip.B } },
                    new { o = oW, v = new int[] { grey } },
                    // RGBW_Code 4 sends R as W: R, G, B, W = 0, G, B, R.
                    new { o = oRGBW, v = new int[] { 0, Clip.G, Clip.B, Clip.R } },
                };
                for (int mode = 0; mode < 3; mode++)
                {
                    string path = Path.Combine(dir, mode + ".qpe");
                    TestSupport.Set(f, "Prj.RGBW_Mode", mode);
                    Export(f, path);
                    byte[] file = File.ReadAllBytes(path);
                    Assert.Equal(header + 2 * (dmx + 2112 * pages), file.Length);
                    var expected = new byte[2112 * pages];
                    for (int ch = 0; ch < modes[mode].v.Length; ch++)
                    {
                        for (int k = 0; k < 8; k++)
                        {
                            if ((modes[mode].v[ch] & (0x80 >> k)) != 0)
                            {
                                expected[modes[mode].o + ch * 8 + k] = (byte)mask;
                            }
                        }
                    }
                    Assert.Equal(expected, file.Skip(header + dmx).Take(expected.Length).ToArray());
                }
                f.Close();
                f.Dispose();
            });
        }
    }
}
