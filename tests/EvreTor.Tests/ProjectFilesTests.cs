/*
 * Builds projects inside a started main window through its private fields, saves them in several
 * project formats, and reopens them in a fresh window to check what comes back. ProjectSetup
 * writes .qpf clip files under the startup folder's Work directory, fills MOV slots and the plan,
 * and answers the next file dialog with a path; AnswerFile has to be called before the menu
 * handler that opens that dialog. Each test takes a unique temporary file from NewPath and deletes
 * it at the end. Further tests cover a save that fails midway, a read-only mount, a refused open,
 * a smaller plan opened over a larger one, an unknown header, and language and grid settings kept
 * in Config.txt.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    /// <summary>A project built in a started Form1, and the file dialogs answered with a path.</summary>
    internal static class ProjectSetup
    {
        // The ready .qpf layout: five int32 0, width, height, count, count end offsets, images.
        public static void Clip(Form1 f, int p, int m, string name, int frames, int offset, int remoot)
        {
            // The clip file goes to Work\Prog{p}\{name}.qpf under the startup path, so a second
            // clip with the same name in the same programme overwrites it.
            string dir = Application.StartupPath + "\\Work\\Prog" + p;
            Directory.CreateDirectory(dir);
            var images = new MemoryStream();
            var writer = new BinaryWriter(File.Create(dir + "\\" + name + ".qpf"));
            long[] ends = new long[frames];
            for (int i = 0; i < frames; i++)
            {
                var bm = new Bitmap(8, 8);
                // The red channel is i*30, and Color.FromArgb throws above 255, so frames can be
                // at most 9 (i = 8 gives 240, i = 9 gives 270); the tests use 5, 6 and 7.
                Graphics.FromImage(bm).Clear(Color.FromArgb(i * 30, 90, 200));
                bm.Save(images, ImageFormat.Png);
                // ends[i] is the byte count after frame i is encoded, which is that frame's end
                // offset within the image block.
                ends[i] = images.Length;
            }
            for (int i = 0; i < 5; i++)
            {
                writer.Write(0);
            }
            writer.Write(8);
            writer.Write(8);
            writer.Write(frames);
            foreach (long end in ends)
            {
                writer.Write(end);
            }
            writer.Write(images.ToArray());
            writer.Close();
            // The programme is marked active before its slot is filled.
            TestSupport.Get<int[]>(f, "Prj.Prog_Active")[p] = 1;
            Array mov = TestSupport.Get<Array>(f, "MOV");
            // The slot is read through Array, its fields are set by name, and it is stored back
            // with SetValue. That keeps the changes even when the element type is a value type and
            // GetValue returned a boxed copy.
            object c = mov.GetValue(p, m);
            TestSupport.Set(c, "dir", dir + "\\" + name + ".qpf");
            TestSupport.Set(c, "BaseDir", dir);
            TestSupport.Set(c, "Name", name);
            TestSupport.Set(c, "Mode", "Q");
            TestSupport.Set(c, "lenth", frames);
            TestSupport.Set(c, "lenth_real", frames);
            TestSupport.Set(c, "CadrSource", new Rectangle(0, 0, 8, 8));
            TestSupport.Set(c, "CadrDisp", new Rectangle(1, 2, 8, 8));
            TestSupport.Set(c, "strat_offset", offset);
            TestSupport.Set(c, "Remoot", remoot);
            mov.SetValue(c, p, m);
            // Both update calls come after SetValue, so they see the new clip.
            TestSupport.Call(f, "Update_Start_Stop", p);
            TestSupport.Call(f, "Update_Prog_FramMax");
        }

        // A plan of one device with one lit point, as the map dialog leaves it.
        public static void Map(Form1 f)
        {
            // The same 48x8 bounds go into the project copy and the form's array. Cell (0,0) of
            // device 0 gets a single point at (3,4) and a one-entry RGB sequence, and is written
            // back as in Clip.
            TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 48, 8));
            TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, 48, 8);
            Array device = TestSupport.Get<Array>(f, "OLGO_device0");
            object cell = device.GetValue(0, 0);
            TestSupport.Set(cell, "DAT", new Point[] { new Point(3, 4) });
            TestSupport.Set(cell, "RGB_Sequence", new int[] { 2 });
            device.SetValue(cell, 0, 0);
        }

        // A started project of one plan and one clip in programme 0.
        public static Form1 OneClip(string name)
        {
            Form1 f = TestSupport.Start();
            Map(f);
            Clip(f, 0, 0, name, 5, 0, 1);
            return f;
        }

        public static object Mov(Form1 f, int p, int m, string field)
        {
            // Reads one field of MOV[p, m] by name; a slot that was never set gives the field's
            // default value.
            return TestSupport.Get(TestSupport.Get<Array>(f, "MOV").GetValue(p, m), field);
        }

        // Mono's file dialog is a form holding its FileDialog: type the name and press Open/Save.
        public static void AnswerFile(string path)
        {
            TestSupport.Answer<Form>(form =>
            {
                // The form's private owner field holds the FileDialog. Its private name box and
                // Open/Save button are read from FileDialog's own fields, so this depends on those
                // field names; OK is returned after the click.
                object dialog = TestSupport.Get(form, "owner");
                const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog)).PerformClick();
                return DialogResult.OK;
            });
        }

        public static string NewPath(string name)
        {
            // Eight hex digits of a new Guid keep the temporary names of repeated or parallel runs
            // apart, and name ends the path so its .pix extension stays.
            string path = Path.Combine(Path.GetTempPath(), "evretor-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "-" + name);
            return path;
        }
    }

    public class ProjectFilesTests
    {
        [Fact]
        public void SaveAsThenOpenAfterRestartBringsBackProgrammesClipsMapAndSettings()
        {
            string file = ProjectSetup.NewPath("n70.pix");
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                ProjectSetup.Map(f);
                // Three clips across two programmes, each with its own frame count, offset and
                // remote number, so each value's round trip is checked separately; programme 2 is
                // left unused and must come back inactive.
                ProjectSetup.Clip(f, 0, 0, "first", 5, 0, 1);
                ProjectSetup.Clip(f, 0, 1, "second", 6, 2, 2);
                ProjectSetup.Clip(f, 1, 0, "other", 7, 3, 0);
                TestSupport.Set(f, "Prj.MainBord", 9);
                TestSupport.Set(f, "Prj.Protocol", 4);
                ProjectSetup.AnswerFile(file);
                TestSupport.Call(f, "saveAsToolStripMenuItem_Click");
                // The first window is closed before the second starts, so the reopened values can
                // come only from the file.
                f.Close();

                Form1 g = TestSupport.Start();
                ProjectSetup.AnswerFile(file);
                TestSupport.Call(g, "openToolStripMenuItem_Click");
                int[] active = TestSupport.Get<int[]>(g, "Prj.Prog_Active");
                Assert.Equal(new[] { 1, 1, 0 }, new[] { active[0], active[1], active[2] });
                Assert.Equal("second", ProjectSetup.Mov(g, 0, 1, "Name"));
                Assert.Equal(2, ProjectSetup.Mov(g, 0, 1, "strat_offset"));
                Assert.Equal(7, ProjectSetup.Mov(g, 1, 0, "lenth_real"));
                Assert.Equal(3, ProjectSetup.Mov(g, 1, 0, "strat_offset"));
                Assert.Equal(new Rectangle(1, 2, 8, 8), ProjectSetup.Mov(g, 1, 0, "CadrDisp"));
                // The reloaded clip path must name a file that exists.
                Assert.True(File.Exists((string)ProjectSetup.Mov(g, 1, 0, "dir")));
                Assert.Equal(new Rectangle(0, 0, 48, 8), TestSupport.Get<Rectangle[]>(g, "Block_Loction_all")[0]);
                object cell = TestSupport.Get<Array>(g, "OLGO_device0").GetValue(0, 0);
                Assert.Equal(new Point(3, 4), TestSupport.Get<Point[]>(cell, "DAT")[0]);
                Assert.Equal(9, TestSupport.Get(g, "Prj.MainBord"));
                Assert.Equal(4, TestSupport.Get(g, "Prj.Protocol"));
                g.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void ProjectSavedAsN50OpensWithEachClipsOwnOffsetAndRemoteNumber()
        {
            string file = ProjectSetup.NewPath("n50.pix");
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                ProjectSetup.Map(f);
                ProjectSetup.Clip(f, 0, 0, "first", 5, 0, 1);
                // Clip (1,0) gets remote 5 and slot (0,1) is never set, so after the open that
                // slot must read 0.
                ProjectSetup.Clip(f, 1, 0, "other", 7, 3, 5);
                TestSupport.Set(f, "Prj.Calendar", 1);
                TestSupport.Call(f, "Project_Save_N50", file);
                f.Close();
                // The first four bytes of the N50 file, read by BitConverter as an int32, must
                // hold 150.
                Assert.Equal(150, BitConverter.ToInt32(File.ReadAllBytes(file), 0));

                Form1 g = TestSupport.Start();
                ProjectSetup.AnswerFile(file);
                TestSupport.Call(g, "openToolStripMenuItem_Click");
                Assert.Equal("other", ProjectSetup.Mov(g, 1, 0, "Name"));
                Assert.Equal(3, ProjectSetup.Mov(g, 1, 0, "strat_offset"));
                Assert.Equal(5, ProjectSetup.Mov(g, 1, 0, "Remoot"));
                Assert.Equal(0, ProjectSetup.Mov(g, 0, 1, "Remoot"));
                Assert.Equal(1, TestSupport.Get(g, "Prj.Calendar"));
                g.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void PasswordsOfTheLastDevicesComeBackAfterSaveAndOpen()
        {
            string file = ProjectSetup.NewPath("passwords.pix");
            TestSupport.Run(() =>
            {
                Form1 f = ProjectSetup.OneClip("first");
                // Only index 31 is set. Both writers reuse the same file, and each write is
                // followed by an open in a fresh window.
                TestSupport.Get<uint[]>(f, "Prj.Pass_QPro")[31] = 7;
                foreach (string writer in new[] { "Project_Save_N70", "Project_Save_N50" })
                {
                    TestSupport.Call(f, writer, file);
                    Form1 g = TestSupport.Start();
                    ProjectSetup.AnswerFile(file);
                    TestSupport.Call(g, "openToolStripMenuItem_Click");
                    Assert.Equal(7u, TestSupport.Get<uint[]>(g, "Prj.Pass_QPro")[31]);
                    g.Close();
                }
                f.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void SaveThatFailsPartWayKeepsTheOldFileAndReleasesIt()
        {
            string file = ProjectSetup.NewPath("kept.pix");
            TestSupport.Run(() =>
            {
                Form1 f = ProjectSetup.OneClip("first");
                ProjectSetup.Clip(f, 1, 0, "other", 7, 3, 0);
                ProjectSetup.AnswerFile(file);
                TestSupport.Call(f, "saveAsToolStripMenuItem_Click");
                // The bytes of the good save, compared after each failed attempt.
                byte[] saved = File.ReadAllBytes(file);
                string media = (string)ProjectSetup.Mov(f, 1, 0, "dir");
                byte[] film = File.ReadAllBytes(media);
                // Removing programme 1's clip file makes the following saves fail when they reach
                // that clip.
                File.Delete(media);
                // The plain save must throw FileNotFoundException and still leave the earlier file
                // byte for byte unchanged.
                Assert.Throws<FileNotFoundException>(() => TestSupport.Call(f, "saveToolStripMenuItem_Click"));
                Assert.Equal(saved, File.ReadAllBytes(file));
                foreach (string writer in new[] { "Project_Save_N40", "Project_Save_N10" })
                {
                    // ThrowsAny also accepts IOException subclasses such as FileNotFoundException;
                    // the N40 and N10 writers must leave the file untouched too.
                    Assert.ThrowsAny<IOException>(() => TestSupport.Call(f, writer, file));
                    Assert.Equal(saved, File.ReadAllBytes(file));
                }
                // With the clip file back, a save to the same path must succeed, which it can only
                // do if the failed attempts did not keep the file open; it must record a single
                // message starting with N7.
                File.WriteAllBytes(media, film);
                TestSupport.Messages.Clear();
                TestSupport.Call(f, "saveToolStripMenuItem_Click");
                Assert.StartsWith("N7", Assert.Single(TestSupport.Messages));
                f.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void ProjectsOnReadOnlyMediaOpen()
        {
            string dir = ProjectSetup.NewPath("files");
            // The read-only view is a second directory named after the first with -ro added.
            string readOnly = dir + "-ro";
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(readOnly);
            string[] writers = { "Project_Save_N40", "Project_Save_N50", "Project_Save_N70" };
            TestSupport.Run(() =>
            {
                Form1 f = ProjectSetup.OneClip("first");
                foreach (string writer in writers)
                {
                    TestSupport.Call(f, writer, Path.Combine(dir, writer + ".pix"));
                }
                f.Close();
            });
            // A read-only bind mount of dir onto readOnly, which needs permission to run mount.
            // The exit code is checked inside try, so the unmount in finally still runs when the
            // mount fails.
            Process mount = Process.Start(new ProcessStartInfo("mount", "-o bind,ro " + dir + " " + readOnly) { UseShellExecute = false });
            mount.WaitForExit();
            try
            {
                Assert.Equal(0, mount.ExitCode);
                // Each format written before the mount is opened from the read-only view in its
                // own window.
                TestSupport.Run(() =>
                {
                    foreach (string writer in writers)
                    {
                        Form1 g = TestSupport.Start();
                        ProjectSetup.AnswerFile(Path.Combine(readOnly, writer + ".pix"));
                        TestSupport.Call(g, "openToolStripMenuItem_Click");
                        Assert.Equal("first", ProjectSetup.Mov(g, 0, 0, "Name"));
                        g.Close();
                    }
                });
            }
            finally
            {
                Process.Start(new ProcessStartInfo("umount", readOnly) { UseShellExecute = false }).WaitForExit();
                // After unmounting, readOnly is an empty directory again while dir still holds the
                // three files, hence the recursive delete of dir only.
                Directory.Delete(readOnly);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OpenAnsweredNoKeepsTheProjectAndLoadsNothing()
        {
            string file = ProjectSetup.NewPath("other.pix");
            TestSupport.Run(() =>
            {
                Form1 f = ProjectSetup.OneClip("other");
                TestSupport.Call(f, "Project_Save_N70", file);
                f.Close();

                // The current window holds clips in programmes 0 and 1 before the other project's
                // file is offered.
                Form1 g = ProjectSetup.OneClip("first");
                ProjectSetup.Clip(g, 1, 0, "second", 6, 0, 2);
                ProjectSetup.AnswerFile(file);
                // Answering No to the confirmation must keep both clips and programme 1's active
                // flag, and must set no save path.
                TestSupport.AnswerMessage(DialogResult.No);
                TestSupport.Call(g, "openToolStripMenuItem_Click");
                Assert.Equal("first", ProjectSetup.Mov(g, 0, 0, "Name"));
                Assert.Equal("second", ProjectSetup.Mov(g, 1, 0, "Name"));
                Assert.Equal(1, TestSupport.Get<int[]>(g, "Prj.Prog_Active")[1]);
                Assert.Null(TestSupport.Get(g, "Prj.Dir_Save"));
                g.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void OpenAfterAProjectWithALargerPlanKeepsOnlyTheFilesPlan()
        {
            string larger = ProjectSetup.NewPath("larger.pix");
            string smaller = ProjectSetup.NewPath("smaller.pix");
            TestSupport.Run(() =>
            {
                Form1 f = ProjectSetup.OneClip("first");
                // The smaller file is saved before cell (1,0) of device 0 gets a point at (40,7),
                // and the larger one after.
                TestSupport.Call(f, "Project_Save_N70", smaller);
                Array device = TestSupport.Get<Array>(f, "OLGO_device0");
                object cell = device.GetValue(1, 0);
                TestSupport.Set(cell, "DAT", new Point[] { new Point(40, 7) });
                device.SetValue(cell, 1, 0);
                TestSupport.Call(f, "Project_Save_N70", larger);
                f.Close();

                Form1 g = TestSupport.Start();
                ProjectSetup.AnswerFile(larger);
                TestSupport.Call(g, "openToolStripMenuItem_Click");
                ProjectSetup.AnswerFile(smaller);
                // Yes confirms dropping the loaded project, so cell (1,0) must come back without
                // points, as in the smaller file.
                TestSupport.AnswerMessage(DialogResult.Yes);
                TestSupport.Call(g, "openToolStripMenuItem_Click");
                Assert.Null(TestSupport.Get(TestSupport.Get<Array>(g, "OLGO_device0").GetValue(1, 0), "DAT"));
                // The only recorded message must be the confirmation text shown before the second
                // open.
                Assert.Equal(new[] { "همه اطلاعات شما پاک می شود" }, TestSupport.Messages);
                g.Close();
            });
            File.Delete(larger);
            File.Delete(smaller);
        }

        [Fact]
        public void FileWithAnUnknownHeaderLoadsNothing()
        {
            string file = ProjectSetup.NewPath("unknown.pix");
            // A file whose first int32 is 99, followed by four more bytes; opening it must load no
            // clip and activate no programme.
            File.WriteAllBytes(file, new byte[] { 99, 0, 0, 0, 1, 2, 3, 4 });
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                ProjectSetup.AnswerFile(file);
                TestSupport.Call(f, "openToolStripMenuItem_Click");
                Assert.Null(ProjectSetup.Mov(f, 0, 0, "Name"));
                Assert.Equal(0, TestSupport.Get<int[]>(f, "Prj.Prog_Active")[0]);
                f.Close();
            });
            File.Delete(file);
        }

        [Fact]
        public void LanguageAndGridViewAreKeptAfterARestart()
        {
            // The settings file sits next to the program and is deleted in finally, so later tests
            // start without it.
            string config = Path.Combine(Application.StartupPath, "Config.txt");
            try
            {
                TestSupport.Run(() =>
                {
                    Form1 f = TestSupport.Start();
                    // Menu item 4 and the grid checkbox are set in the first window. The second
                    // window must start with Language 1, item 4 checked and the box ticked, and
                    // with no message shown.
                    TestSupport.Call(f, "toolStripMenuItem4_Click");
                    TestSupport.Get<CheckBox>(f, "checkBox1").Checked = true;
                    TestSupport.Call(f, "checkBox1_Click");
                    f.Close();

                    Form1 g = TestSupport.Start();
                    Assert.Equal(1, TestSupport.Get(g, "Prj.Language"));
                    Assert.True(TestSupport.Get<ToolStripMenuItem>(g, "toolStripMenuItem4").Checked);
                    Assert.True(TestSupport.Get<CheckBox>(g, "checkBox1").Checked);
                    Assert.Empty(TestSupport.Messages);
                    // Menu item 3 sets the language back to 0, which the third window must start
                    // with.
                    TestSupport.Call(g, "toolStripMenuItem3_Click");
                    g.Close();

                    Form1 h = TestSupport.Start();
                    Assert.Equal(0, TestSupport.Get(h, "Prj.Language"));
                    Assert.True(TestSupport.Get<ToolStripMenuItem>(h, "toolStripMenuItem3").Checked);
                    h.Close();
                });
            }
            finally
            {
                File.Delete(config);
            }
        }
    }
}
