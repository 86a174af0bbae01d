/*
 * Drives the main window's film handlers inside TestSupport.Run. Each test makes an input file (a
 * .qpf from WriteFilm, a video made with ffmpeg, a GIF from Gif4, a picture or an .swf), queues
 * answers for the dialogs the handler opens, calls the handler by name, then reads the clip back
 * through Clip. Answers must be queued before the call that opens the dialog. Films first sets up
 * a 64x32 screen and afterwards deletes the film copies that the filled slots point to. Preview
 * and Plays render frames and compare one free pixel with Near.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    /// <summary>
    /// Adding films (library, video, GIF, Flash, picture, .qpf) and writing them out (library,
    /// folder, sheets), each through the main window's handler with its dialogs answered here.
    /// </summary>
    public class FilmsTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path, because xUnit builds a new
        /// instance per test, and Dispose deletes the folder with everything in it.
        /// </summary>
        readonly string Tmp = Path.Combine(Path.GetTempPath(), "films_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The film library sits under the application's start folder and is shared by all tests,
        /// so tests that put files there remove them in finally blocks.
        /// </summary>
        static readonly string Library = Path.Combine(Application.StartupPath, "DAT_A", "FILM");

        public FilmsTests()
        {
            Directory.CreateDirectory(Tmp);
        }

        public void Dispose()
        {
            Directory.Delete(Tmp, true);
        }

        [Fact]
        public void LibraryFilmChosenInTheListIsAdded()
        {
            // The film is written into the library as 7.qpf. The test then expects item "7" in the
            // dialog list and 7 in num_save_film.
            string film = Path.Combine(Library, "7.qpf");
            WriteFilm(film, Color.Red, Color.Blue);
            try
            {
                Films(f =>
                {
                    TestSupport.Answer<Form_QPFilm>(d =>
                    {
                        ListBox list = TestSupport.Get<ListBox>(d, "listBox1");
                        list.SelectedIndex = list.Items.IndexOf("7");
                        TestSupport.Call(d, "button1_Click");
                        return d.DialogResult;
                    });
                    TestSupport.Call(f, "toolStripButton4_Click");
                    Assert.Equal("Q", Clip<string>(f, "Mode"));
                    Assert.Equal(7, TestSupport.Get<int>(f, "num_save_film"));
                    // The clip's dir must point to a byte-for-byte copy of the library film.
                    Assert.Equal(File.ReadAllBytes(film), File.ReadAllBytes(Clip<string>(f, "dir")));
                    Plays(f, Color.Red, Color.Blue);
                });
            }
            finally
            {
                File.Delete(film);
            }
        }

        [Fact]
        public void VideoIsDecodedIntoAClip()
        {
            string video = Path.Combine(Tmp, "clip.avi");
            // One second of red turning towards green, at 4 frames a second.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i color=c=red:size=32x16:rate=4:duration=1 -vf hue=h=t*120 -c:v mpeg4 -q:v 2 \"" + video + "\"") { UseShellExecute = false }).WaitForExit();
            Films(f =>
            {
                AnswerFile(video);
                TestSupport.Answer<Form_Converter_Video>(Convert);
                TestSupport.Call(f, "toolStripButton5_Click");
                Assert.Equal("A", Clip<string>(f, "Mode"));
                // One second at rate 4 gives 4 frames, so lenth is 4. CadrSource is expected to
                // match the 64x32 screen that Films sets up, not the 32x16 video.
                Assert.Equal(4, Clip<int>(f, "lenth"));
                Assert.Equal(new Rectangle(0, 0, 64, 32), Clip<Rectangle>(f, "CadrSource"));
                Near(Color.Red, Preview(f, 0).GetPixel(11, 11));
                // Frame 3 is at t = 0.75 s, where hue=h=t*120 has turned red by 90 degrees, so
                // green has risen well past 100 even after lossy mpeg4 coding.
                Assert.True(Preview(f, 3).GetPixel(11, 11).G > 100);
                // The import must show no message box.
                Assert.Empty(TestSupport.Messages);
            });
        }

        [Fact]
        public void VideoCancelledWhileDecodingLeavesNothing()
        {
            string video = Path.Combine(Tmp, "long.avi");
            // Five seconds at 25 frames a second gives 125 frames, so the dialog below is
            // cancelled after a single tick of decoding.
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i testsrc=duration=5:size=160x120:rate=25 -c:v mpeg4 \"" + video + "\"") { UseShellExecute = false }).WaitForExit();
            Films(f =>
            {
                string prog = TestSupport.Get<string>(f, "Prj.Dir_Work") + "\\Prog0";
                // These counts are taken before the import: files in programme 0's work folder and
                // temp folders named EvreTor_video_*. Both counts must be unchanged after the
                // cancel.
                int files = Directory.GetFiles(prog).Length;
                int temps = Directory.GetDirectories(Path.GetTempPath(), "EvreTor_video_*").Length;
                AnswerFile(video);
                TestSupport.Answer<Form_Converter_Video>(d =>
                {
                    // Starts conversion, runs one timer tick, then reports Cancel as if the user
                    // had closed the dialog.
                    TestSupport.Call(d, "button1_Click");
                    TestSupport.Call(d, "timer1_Tick");
                    return DialogResult.Cancel;
                });
                TestSupport.Call(f, "toolStripButton5_Click");
                // After the cancel, slot 0 must have no Mode set.
                Assert.Null(Clip<string>(f, "Mode"));
                Assert.Equal(files, Directory.GetFiles(prog).Length);
                Assert.Equal(temps, Directory.GetDirectories(Path.GetTempPath(), "EvreTor_video_*").Length);
            });
        }

        [Fact]
        public void GifFramesBecomeTheClipsFrames()
        {
            string gif = Path.Combine(Tmp, "four.gif");
            File.WriteAllBytes(gif, Gif4());
            Films(f =>
            {
                AnswerFile(gif);
                TestSupport.Answer<Form_Converter_GIF>(Convert);
                TestSupport.Call(f, "toolStripButton6_Click");
                Assert.Equal("G", Clip<string>(f, "Mode"));
                Assert.Equal(4, Clip<int>(f, "lenth"));
                Plays(f, Color.Red, Color.Lime);
            });
        }

        [Fact]
        public void TextFileNamedGifIsRefusedAndAddsNothing()
        {
            string gif = Path.Combine(Tmp, "text.gif");
            // The file has a .gif name but text content.
            File.WriteAllText(gif, "not a picture");
            Films(f =>
            {
                int files = Directory.GetFiles(TestSupport.Get<string>(f, "Prj.Dir_Work") + "\\Prog0").Length;
                AnswerFile(gif);
                TestSupport.Call(f, "toolStripButton6_Click");
                // Exactly one message is shown, and neither a clip nor a work-folder file is
                // added.
                Assert.Single(TestSupport.Messages);
                Assert.Null(Clip<string>(f, "Mode"));
                Assert.Equal(files, Directory.GetFiles(TestSupport.Get<string>(f, "Prj.Dir_Work") + "\\Prog0").Length);
            });
        }

        [Fact]
        public void FlashMovieBecomesABlankClipOfItsFrames()
        {
            string swf = Path.Combine(Tmp, "movie.swf");
            // FWS header: version, file length, a RECT with no bits, frame rate 12, 3 frames; then ShowFrame x3, End.
            File.WriteAllBytes(swf, new byte[] { (byte)'F', (byte)'W', (byte)'S', 10, 21, 0, 0, 0, 0, 0, 12, 3, 0, 0x40, 0, 0x40, 0, 0x40, 0, 0, 0 });
            Films(f =>
            {
                AnswerFile(swf);
                TestSupport.Answer<Form_Converter_SWF>(Convert);
                TestSupport.Call(f, "toolStripButton13_Click");
                Assert.Equal("S", Clip<string>(f, "Mode"));
                Assert.Equal(3, Clip<int>(f, "lenth"));
                // The clip takes the screen's 64x32 frame, and both preview frames are expected to
                // be black.
                Assert.Equal(new Rectangle(0, 0, 64, 32), Clip<Rectangle>(f, "CadrSource"));
                Plays(f, Color.Black, Color.Black);
            });
        }

        [Fact]
        public void PictureBecomesAStillClip()
        {
            string bmp = Path.Combine(Tmp, "still.bmp");
            Bitmap b = new Bitmap(8, 4);
            Graphics.FromImage(b).Clear(Color.Magenta);
            b.Save(bmp, ImageFormat.Bmp);
            Films(f =>
            {
                AnswerFile(bmp);
                TestSupport.Answer<Form_Converter_PIC>(Convert);
                TestSupport.Call(f, "toolStripButton7_Click");
                Assert.Equal("P", Clip<string>(f, "Mode"));
                // A single picture is expected to yield 50 frames, and the first two both show its
                // magenta.
                Assert.Equal(50, Clip<int>(f, "lenth"));
                Plays(f, Color.Magenta, Color.Magenta);
            });
        }

        [Fact]
        public void QpfFileIsImported()
        {
            string film = Path.Combine(Tmp, "made.qpf");
            // Three frames are written, but Plays checks only the first two.
            WriteFilm(film, Color.Lime, Color.Red, Color.Blue);
            Films(f =>
            {
                AnswerFile(film);
                TestSupport.Call(f, "toolStripButton24_Click");
                Assert.Equal("Q", Clip<string>(f, "Mode"));
                Assert.Equal(3, Clip<int>(f, "lenth"));
                Plays(f, Color.Lime, Color.Red);
            });
        }

        /// <summary>
        /// A film whose copy in the programme folder already exists (the same film added twice
        /// within one second) is refused with the error shown, and its slot stays empty.
        /// </summary>
        [Fact]
        public void FilmWhoseCopyAlreadyExistsIsRefusedAndLeavesItsSlotEmpty()
        {
            string film = Path.Combine(Tmp, "twice.qpf");
            WriteFilm(film, Color.Lime);
            // This is programme 0's work folder under the start path. It is created here because
            // the main window is not running yet.
            string prog = Path.Combine(Application.StartupPath, "Work", "Prog0");
            Directory.CreateDirectory(prog);
            // Names are made in advance for each second of the coming minute. The stamp is
            // day*1000000 + hour*10000 + minute*100 + second, so day 5 at 14:03:07 gives 5140307.
            // Whatever second the handler runs in, stamp_twice.qpf and stamp_0.qpf already exist.
            DateTime now = DateTime.Now;
            for (int s = 0; s < 60; s++)
            {
                DateTime t = now.AddSeconds(s);
                string stamp = (t.Day * 1000000 + t.Hour * 10000 + t.Minute * 100 + t.Second).ToString();
                File.Copy(film, Path.Combine(prog, stamp + "_twice.qpf"), true);
                File.Copy(film, Path.Combine(prog, stamp + "_0.qpf"), true);
            }
            try
            {
                Films(f =>
                {
                    AnswerFile(film);
                    TestSupport.Call(f, "toolStripButton24_Click");
                    // The import from file is refused, so slot 0 has neither Mode nor Name.
                    Assert.Null(Clip<string>(f, "Mode"));
                    Assert.Null(Clip<string>(f, "Name"));
                    // The library film "0" is chosen next. Its copy name is taken as well, so that
                    // film is also refused.
                    TestSupport.Answer<Form_QPFilm>(d =>
                    {
                        TestSupport.Get<ListBox>(d, "listBox1").SelectedItem = "0";
                        TestSupport.Call(d, "button1_Click");
                        return d.DialogResult;
                    });
                    TestSupport.Call(f, "toolStripButton4_Click");
                    // DoEvents lets queued window messages run before the slot and the message
                    // count are checked.
                    Application.DoEvents();
                    Assert.Null(Clip<string>(f, "Mode"));
                    Assert.Null(Clip<string>(f, "Name"));
                    // One message is expected for each refused film.
                    Assert.Equal(2, TestSupport.Messages.Count);
                });
            }
            finally
            {
                // Only the copies made in advance are removed; the folder itself stays.
                foreach (string q in Directory.GetFiles(prog, "*_twice.qpf")) File.Delete(q);
                foreach (string q in Directory.GetFiles(prog, "*_0.qpf")) File.Delete(q);
            }
        }

        [Fact]
        public void SelectedClipIsSavedIntoTheLibrary()
        {
            string film = Path.Combine(Tmp, "keep.qpf");
            WriteFilm(film, Color.Blue);
            string saved = Path.Combine(Library, "1.qpf");
            try
            {
                Films(f =>
                {
                    AnswerFile(film);
                    TestSupport.Call(f, "toolStripButton24_Click");
                    // Queues Yes for the message box that the save handler shows.
                    TestSupport.AnswerMessage(DialogResult.Yes);
                    TestSupport.Call(f, "savefilmToolStripMenuItem_Click");
                    // The clip is stored in the library as 1.qpf, byte for byte the same as the
                    // imported film.
                    Assert.Equal(File.ReadAllBytes(film), File.ReadAllBytes(saved));
                });
            }
            finally
            {
                File.Delete(saved);
            }
        }

        [Fact]
        public void AllClipFilmsAreExportedToAFolder()
        {
            string film = Path.Combine(Tmp, "out.qpf");
            WriteFilm(film, Color.Blue);
            string folder = Path.Combine(Tmp, "export");
            Directory.CreateDirectory(folder);
            Films(f =>
            {
                AnswerFile(film);
                TestSupport.Call(f, "toolStripButton24_Click");
                AnswerFile(folder);
                TestSupport.Call(f, "exportQPFilmqpfToolStripMenuItem_Click");
                // The exported file for slot 0 of programme 0 is expected as QPFilm_P0M0.qpf,
                // holding the film's own bytes.
                Assert.Equal(File.ReadAllBytes(film), File.ReadAllBytes(Path.Combine(folder, "QPFilm_P0M0.qpf")));
            });
        }

        [Fact]
        public void SheetAndSheetWithCalendarAreWritten()
        {
            string film = Path.Combine(Tmp, "sheet.qpf");
            WriteFilm(film, Color.Red, Color.Red);
            string sheet = Path.Combine(Tmp, "sheet.jpg");
            string folder = Path.Combine(Tmp, "QP_folder");
            Films(f =>
            {
                AnswerFile(film);
                TestSupport.Call(f, "toolStripButton24_Click");
                AnswerFile(sheet);
                // toolStripButton36 writes the sheet image to the answered path. toolStripButton25
                // writes the answered folder, which is checked below for an image and a calendar
                // file.
                TestSupport.Call(f, "toolStripButton36_Click");
                AnswerFile(folder);
                TestSupport.Call(f, "toolStripButton25_Click");
            });
            // The outputs are read after Films has closed the window. The sheet is 256 by 32, and
            // the pixel at (30, 15) must be the clip's red.
            using (Bitmap s = new Bitmap(sheet))
            {
                Assert.Equal(new Size(256, 32), s.Size);
                Assert.Equal(Color.Red.ToArgb(), s.GetPixel(30, 15).ToArgb());
            }
            Assert.True(File.Exists(Path.Combine(folder, "LorbeLia_Android_Image1.jpg")));
            Assert.Equal(25344, new FileInfo(Path.Combine(folder, "Calendar.qpc")).Length);
        }

        /// <summary>
        /// With every clip in programme 1 and none left in programme 0, both sheets are written
        /// as one empty row instead of failing on an image of no height.
        /// </summary>
        [Fact]
        public void SheetsOfAnEmptyProgramZeroAreOneEmptyRow()
        {
            string film = Path.Combine(Tmp, "later.qpf"), sheet = Path.Combine(Tmp, "empty.jpg"), folder = Path.Combine(Tmp, "QP_empty");
            WriteFilm(film, Color.Red);
            Films(f =>
            {
                AnswerFile(film);
                TestSupport.Call(f, "toolStripButton24_Click");
                // The same film is added a second time after toolStripButton2. Then P_Indx and
                // M_Indx are pointed back at slot 0 of programme 0, and toolStripButton3_Click_1,
                // confirmed with Yes, leaves that slot empty.
                TestSupport.Call(f, "toolStripButton2_Click");
                AnswerFile(film);
                TestSupport.Call(f, "toolStripButton24_Click");
                TestSupport.Set(f, "P_Indx", 0);
                TestSupport.Set(f, "M_Indx", 0);
                TestSupport.AnswerMessage(DialogResult.Yes);
                TestSupport.Call(f, "toolStripButton3_Click_1");
                Assert.Null(Clip<string>(f, "Mode"));
                AnswerFile(sheet);
                TestSupport.Call(f, "toolStripButton36_Click");
                AnswerFile(folder);
                TestSupport.Call(f, "toolStripButton25_Click");
                // Films' cleanup walks only programme 0, so the copy held in slot 0 of programme 1
                // is deleted here.
                File.Delete(TestSupport.Get<string>(TestSupport.Get<Array>(f, "MOV").GetValue(1, 0), "dir"));
            });
            using (Bitmap s = new Bitmap(sheet))
            {
                // An empty programme still gives the full 256 by 32 size, filled with black.
                Assert.Equal(new Size(256, 32), s.Size);
                Assert.Equal(Color.Black.ToArgb(), s.GetPixel(30, 15).ToArgb());
            }
            // Here the folder's image is named with 0, and it keeps the same size.
            using (Bitmap s = new Bitmap(Path.Combine(folder, "LorbeLia_Android_Image0.jpg")))
            {
                Assert.Equal(new Size(256, 32), s.Size);
            }
            Assert.Equal(25344, new FileInfo(Path.Combine(folder, "Calendar.qpc")).Length);
        }

        /// <summary>
        /// Starts the main window with a 64x32 screen and its plan in the map (LEDs on every other
        /// pixel, as the map's OK leaves it), runs body, then closes it and removes the clip films it made.
        /// </summary>
        static void Films(Action<Form1> body)
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                Array grid = TestSupport.Get<Array>(f, "OLGO_device0");
                object cell = grid.GetValue(0, 0);
                Point[] dat = new Point[32 * 16];
                for (int i = 0; i < dat.Length; i++)
                {
                    dat[i] = new Point(i % 32 * 2, i / 32 * 2);
                }
                TestSupport.Set(cell, "DAT", dat);
                TestSupport.Set(cell, "RGB_Sequence", new int[dat.Length]);
                // SetValue writes the cell back, which matters when the element type is a value
                // type, because GetValue would then have returned a copy.
                grid.SetValue(cell, 0, 0);
                // The per-plan rectangle and the project canvas are both set to 64x32, with Width
                // and Height to match.
                TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, 64, 32);
                TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 64, 32));
                TestSupport.Set(f, "Prj.Width", 64);
                TestSupport.Set(f, "Prj.Height", 32);
                // These calls rebuild the plan list, the selection, the plan bitmap and the screen
                // view from the values just set. The clip handlers in body run on that state.
                TestSupport.Call(f, "UP_ListBox2_device");
                TestSupport.Get<ListBox>(f, "listBox2").SelectedIndex = 0;
                TestSupport.Call(f, "Update_Block_bm_Mode1", "drow_ok");
                TestSupport.Call(f, "UP_dateScreen_Show", 0);
                try
                {
                    body(f);
                }
                finally
                {
                    // Filled slots of programme 0 are taken as contiguous from 0. Cleanup stops at
                    // the first slot without a Mode, or at slot 100.
                    for (int m = 0; m < 100 && Clip<string>(f, "Mode", m) != null; m++)
                    {
                        File.Delete(Clip<string>(f, "dir", m));
                    }
                    f.Close();
                    f.Dispose();
                }
            });
        }

        static T Clip<T>(Form1 f, string field, int m = 0)
        {
            // MOV is indexed [programme, slot], and this reads field from slot m of programme 0.
            return TestSupport.Get<T>(TestSupport.Get<Array>(f, "MOV").GetValue(0, m), field);
        }

        /// <summary>The preview of the timeline frame in the normal view, as Play draws it into pictureBox1.</summary>
        static Bitmap Preview(Form1 f, int frame)
        {
            // toolStripButton16 switches to the normal view before Play draws the frame.
            TestSupport.Call(f, "toolStripButton16_Click");
            TestSupport.Call(f, "Play", frame);
            // The image is copied, so later Play calls cannot change what the caller reads.
            return new Bitmap(TestSupport.Get<PictureBox>(f, "pictureBox1").Image);
        }

        /// <summary>Frames 0 and 1 of the clip show in the preview, at a pixel the plan's LEDs and label leave free.</summary>
        static void Plays(Form1 f, Color first, Color second)
        {
            // The pixel (11, 11) has odd coordinates, while every LED from Films sits on even
            // ones.
            Near(first, Preview(f, 0).GetPixel(11, 11));
            Near(second, Preview(f, 1).GetPixel(11, 11));
        }

        static void Near(Color want, Color got)
        {
            // Each channel may differ by up to 39, which absorbs colour shifts from lossy coding
            // and scaling. The failure message shows both colours.
            Assert.True(Math.Abs(want.R - got.R) < 40 && Math.Abs(want.G - got.G) < 40 && Math.Abs(want.B - got.B) < 40, want + " != " + got);
        }

        /// <summary>Answers the next file or folder dialog with path, as its OK button does.</summary>
        static void AnswerFile(string path)
        {
            TestSupport.Answer<Form>(d =>
            {
                // TestSupport hands in the form that hosts the dialog, and that form's owner field
                // holds the dialog object.
                object dialog = TestSupport.Get(d, "owner");
                if (dialog is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                    return DialogResult.OK;
                }
                // For a file dialog, the path is typed into its name box. Then FileDialog's
                // non-public OnClickOpenSaveButton is invoked, so the dialog takes the name as its
                // OK button would.
                TestSupport.Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                return DialogResult.OK;
            });
        }

        /// <summary>Presses Convert and runs the converter until it closes itself.</summary>
        static DialogResult Convert(Form d)
        {
            TestSupport.Call(d, "button1_Click");
            Stopwatch time = Stopwatch.StartNew();
            // The converter works on timer ticks, which are driven here directly. After 60 seconds
            // the loop stops and DialogResult.None is returned, which fails the checks that
            // follow.
            while (d.DialogResult == DialogResult.None && time.Elapsed.TotalSeconds < 60)
            {
                TestSupport.Call(d, "timer1_Tick");
                Thread.Sleep(5);
            }
            return d.DialogResult;
        }

        /// <summary>A 16x16 .qpf film of one colour per frame, in the program's layout.</summary>
        static void WriteFilm(string path, params Color[] frames)
        {
            // The layout written is 20 zero bytes, then width, height and frame count as 4-byte
            // ints, then one entry per frame, then all PNGs back to back.
            MemoryStream data = new MemoryStream();
            BinaryWriter w = new BinaryWriter(File.Create(path));
            w.Write(new byte[20]);
            w.Write(16);
            w.Write(16);
            w.Write(frames.Length);
            foreach (Color c in frames)
            {
                Bitmap b = new Bitmap(16, 16);
                Graphics.FromImage(b).Clear(c);
                b.Save(data, ImageFormat.Png);
                // data.Length is a long, so each entry takes 8 bytes. Because data keeps growing,
                // the entry is the running end of this frame's PNG: frames of 100 and 120 bytes
                // give 100, then 220.
                w.Write(data.Length);
            }
            w.Write(data.ToArray());
            w.Close();
        }

        /// <summary>A 1x1 GIF of 4 frames: red, green, blue, yellow.</summary>
        static byte[] Gif4()
        {
            MemoryStream g = new MemoryStream();
            g.Write(Encoding.ASCII.GetBytes("GIF89a"), 0, 6);
            g.Write(new byte[] { 1, 0, 1, 0, 0xF1, 0, 0, 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 0 }, 0, 19);
            for (int k = 0; k < 4; k++)
            {
                // Graphic control (delay 10), image descriptor, LZW: clear, index k, end.
                g.Write(new byte[] { 0x21, 0xF9, 4, 0, 10, 0, 0, 0, 0x2C, 0, 0, 0, 0, 1, 0, 1, 0, 0, 2, 2, (byte)(4 + 8 * k + 64), 1, 0 }, 0, 23);
            }
            g.WriteByte(0x3B);
            return g.ToArray();
        }
    }
}
