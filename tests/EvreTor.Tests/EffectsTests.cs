/*
 * Tests each effect film that is added from the tool strip. Every test builds a form with a 32 x 8
 * plan through StartWithPlan and registers a callback that answers the effect's dialog. It then
 * clicks the button and inspects slot 0 of programme 0: the Mode letter, the length, the film
 * file, and pixels from played frames. Edit sets the programme and clip indexes before the edit
 * button, so the dialog that opens loads that clip, and the tests assert the values it shows. A
 * final cancelled add checks that slot 1 stays empty. Two tests enlarge the plan by filling
 * further device cell arrays.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    /// <summary>
    /// The effect films (border, gap, text, generated effect, screen capture): each is added to
    /// programme 0 through its tool strip button with the dialog answered here, plays, and the
    /// editable ones open again with their own settings through the edit button.
    /// </summary>
    public class EffectsTests
    {
        /// <summary>A 32 x 8 plan in device 0, as the map leaves it, then selected.</summary>
        static Form1 StartWithPlan()
        {
            Form1 f = TestSupport.Start();
            var cells = TestSupport.Get<Form1.olgo_device0[,]>(f, "OLGO_device0");
            // The 256 points cover the 32 x 8 plan row by row: i = 33 gives (1, 1) and i = 255
            // gives (31, 7).
            var dat = new Point[256];
            for (int i = 0; i < dat.Length; i++)
            {
                dat[i] = new Point(i % 32, i / 32);
            }
            cells[0, 0].DAT = dat;
            TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[0] = new Rectangle(0, 0, 32, 8);
            TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 32, 8));
            TestSupport.Set(f, "Prj.Block_bm_all", new Bitmap(32, 8));
            // The screen is rebuilt last, after the cells, the block rectangle and the project
            // size are all set.
            TestSupport.Call(f, "UP_dateScreen_Show", 0);
            return f;
        }

        static Form1.Mo Clip(Form1 f, int m)
        {
            // The first index is the programme, always 0 here, and m is the clip slot within it.
            return TestSupport.Get<Form1.Mo[,]>(f, "MOV")[0, m];
        }

        /// <summary>Plays frame n of the show and returns the screen's pixel at x, y.</summary>
        static Color Shown(Form1 f, int n, int x, int y)
        {
            TestSupport.Call(f, "Play", 0);
            TestSupport.Call(f, "Play", n);
            return TestSupport.Get<Bitmap>(f, "bmScreen").GetPixel(x, y);
        }

        static bool Lit(Color c)
        {
            // Any non-zero colour channel counts as lit. Alpha is ignored, so transparent black
            // reads as unlit.
            return c.R + c.G + c.B > 0;
        }

        static void Edit(Form1 f, int m)
        {
            // Both indexes are set before the edit button handler runs, because the asserts expect
            // the dialog it opens to show that clip's settings.
            TestSupport.Set(f, "P_Indx", 0);
            TestSupport.Set(f, "M_Indx", m);
            TestSupport.Call(f, "toolStripButton18_Click");
        }

        static DialogResult Ok(Form dialog)
        {
            // The dialog's own result is returned rather than a fixed OK, so whatever
            // button1_Click leaves is what the caller sees.
            TestSupport.Call(dialog, "button1_Click");
            return dialog.DialogResult;
        }

        static void Close(Form1 f)
        {
            f.Close();
            f.Dispose();
        }

        [Fact]
        public void BorderAddsAPlayingFilmEditsItAndCancelAddsNothing()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                TestSupport.Answer<Form_Border>(d =>
                {
                    // This sets a length of 20 frames, pattern 1, and checkBox2, which the edit
                    // step later reads back.
                    d.numericUpDown1.Value = 20;
                    d.toolStripComboBox1.SelectedIndex = 1;
                    d.checkBox2.Checked = true;
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton8_Click");
                Form1.Mo clip = Clip(f, 0);
                Assert.Equal("B", clip.Mode);
                Assert.Equal(20, clip.lenth_real);
                // QPFilm_Info is expected to give the plan's width and height (32, 8) and then the
                // 20 frames set in the dialog.
                Assert.Equal(new[] { 32, 8, 20 }, new[] { f.QPFilm_Info(clip.dir)[0], f.QPFilm_Info(clip.dir)[1], f.QPFilm_Info(clip.dir)[2] });
                // With checkBox2 on, frame 5 lights both the corner pixel and the one diagonally
                // inside it, while the plan's centre at (16, 4) stays dark.
                Assert.True(Lit(Shown(f, 5, 0, 0)) && Lit(Shown(f, 5, 1, 1)));
                Assert.False(Lit(Shown(f, 5, 16, 4)));

                decimal length = 0;
                int pattern = -1;
                bool twoLines = false;
                TestSupport.Answer<Form_Border>(d =>
                {
                    length = d.numericUpDown1.Value;
                    pattern = d.toolStripComboBox1.SelectedIndex;
                    twoLines = d.checkBox2.Checked;
                    // The captured values are asserted after Edit returns. The new length of 30
                    // and the cleared checkBox2 are then checked on the clip.
                    d.numericUpDown1.Value = 30;
                    d.checkBox2.Checked = false;
                    return Ok(d);
                });
                Edit(f, 0);
                Assert.Equal(20m, length);
                Assert.Equal(1, pattern);
                Assert.True(twoLines);
                Assert.Equal(30, Clip(f, 0).lenth_real);
                // With checkBox2 cleared, B_Gam_C reads 0 and the inner pixel (1, 1) is no longer
                // lit.
                Assert.Equal(0, Clip(f, 0).B_Gam_C);
                Assert.False(Lit(Shown(f, 5, 1, 1)));

                // A cancelled add must leave slot 1's Mode null, meaning no clip was added.
                TestSupport.Answer<Form_Border>(d => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton8_Click");
                Assert.Null(Clip(f, 1).Mode);
                Close(f);
            });
        }

        [Fact]
        public void GapAddsABlackFilmOfTheLengthSetAndEditsIt()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                TestSupport.Answer<Form_Gap>(d =>
                {
                    TestSupport.Get<NumericUpDown>(d, "numericUpDown1").Value = 15;
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton26_Click");
                Assert.Equal("GF", Clip(f, 0).Mode);
                Assert.Equal(15, Clip(f, 0).lenth_real);
                // A length of 15 makes 14 the last frame index, and that frame is read at the
                // plan's 32 x 8 size.
                Assert.Equal(new Size(32, 8), f.QPFilm_Read(Clip(f, 0).dir, 14).Size);

                decimal length = 0;
                TestSupport.Answer<Form_Gap>(d =>
                {
                    NumericUpDown n = TestSupport.Get<NumericUpDown>(d, "numericUpDown1");
                    length = n.Value;
                    n.Value = 25;
                    return Ok(d);
                });
                Edit(f, 0);
                Assert.Equal(15m, length);
                Assert.Equal(25, Clip(f, 0).lenth_real);

                TestSupport.Answer<Form_Gap>(d => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton26_Click");
                Assert.Null(Clip(f, 1).Mode);
                Close(f);
            });
        }

        [Fact]
        public void TextAddsAScrollingFilmAndEditReadsItsSettingsBack()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                TestSupport.Answer<Form_TEXT>(d =>
                {
                    TestSupport.Get<TextBox>(d, "textBox1").Text = "AB";
                    // The text is "AB" with numericUpDown1 at 2; the edit step expects both back.
                    TestSupport.Get<NumericUpDown>(d, "numericUpDown1").Value = 2;
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton23_Click");
                Form1.Mo clip = Clip(f, 0);
                Assert.Equal("T", clip.Mode);
                Assert.True(File.Exists(clip.DIR_text));
                int length = clip.lenth_real;
                // Only a lower bound is asserted, since the exact frame count of the text film is
                // not fixed here.
                Assert.True(length > 16);
                Bitmap middle = new Bitmap(f.QPFilm_Read(clip.dir, length / 2));
                bool lit = false;
                // The middle frame must have at least one lit pixel anywhere on the 32 x 8 plan,
                // while frame 0 is dark at its left edge's middle row.
                for (int x = 0; x < 32; x++)
                {
                    for (int y = 0; y < 8; y++)
                    {
                        lit |= Lit(middle.GetPixel(x, y));
                    }
                }
                Assert.True(lit);
                Assert.False(Lit(new Bitmap(f.QPFilm_Read(clip.dir, 0)).GetPixel(0, 4)));

                string text = null;
                decimal speed = 0;
                TestSupport.Answer<Form_TEXT>(d =>
                {
                    TextBox t = TestSupport.Get<TextBox>(d, "textBox1");
                    text = t.Text;
                    speed = TestSupport.Get<NumericUpDown>(d, "numericUpDown1").Value;
                    // Longer text is expected to produce a film with more frames than the "AB"
                    // film measured above.
                    t.Text = "ABABAB";
                    return Ok(d);
                });
                Edit(f, 0);
                Assert.Equal("AB", text);
                Assert.Equal(2m, speed);
                Assert.True(Clip(f, 0).lenth_real > length);

                TestSupport.Answer<Form_TEXT>(d => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton23_Click");
                Assert.Null(Clip(f, 1).Mode);
                Close(f);
            });
        }

        [Fact]
        public void MakeFilmAddsAnEffectFilmOnThePlanAndEditReadsItsSettingsBack()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                TestSupport.Answer<Form_MakeFilm>(d =>
                {
                    TestSupport.Get<NumericUpDown>(d, "numericUpDown1").Value = 10;
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton22_Click");
                Form1.Mo clip = Clip(f, 0);
                Assert.Equal("MF", clip.Mode);
                Assert.Equal(10, clip.lenth_real);
                Assert.True(File.Exists(clip.DIR_MakeFilm));
                // The film's display rectangle takes the plan's size.
                Assert.Equal(new Size(32, 8), clip.CadrDisp.Size);
                // In frame 3, the pixel at (20, 5) must be lit.
                Assert.True(Lit(Shown(f, 3, 20, 5)));

                decimal length = 0;
                TestSupport.Answer<Form_MakeFilm>(d =>
                {
                    NumericUpDown n = TestSupport.Get<NumericUpDown>(d, "numericUpDown1");
                    length = n.Value;
                    n.Value = 12;
                    return Ok(d);
                });
                Edit(f, 0);
                Assert.Equal(10m, length);
                Assert.Equal(12, Clip(f, 0).lenth_real);

                TestSupport.Answer<Form_MakeFilm>(d => DialogResult.Cancel);
                TestSupport.Call(f, "toolStripButton22_Click");
                Assert.Null(Clip(f, 1).Mode);
                Close(f);
            });
        }

        /// <summary>
        /// A second 32 x 8 plan in device 10, under the first one, makes the plan 32 x 16: a new
        /// text film covers both plans, and an effect film edited there is made at 32 x 16.
        /// </summary>
        [Fact]
        public void TextAndEditedEffectFilmsCoverAPlanInDevice10()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                var cells = TestSupport.Get<Form1.olgo_device10[,]>(f, "OLGO_device10");
                var dat = new Point[256];
                for (int i = 0; i < dat.Length; i++)
                {
                    // These points lie on rows 8 to 15, below the first plan: i = 0 gives (0, 8)
                    // and i = 255 gives (31, 15).
                    dat[i] = new Point(i % 32, 8 + i / 32);
                }
                cells[0, 0].DAT = dat;
                // The block rectangle for device 10 and the project rectangle are both set before
                // the screen is rebuilt, which makes the plan 32 x 16.
                TestSupport.Get<Rectangle[]>(f, "Block_Loction_all")[10] = new Rectangle(0, 8, 32, 16);
                TestSupport.Set(f, "Prj.Block_Loction_all", new Rectangle(0, 0, 32, 16));
                TestSupport.Set(f, "Prj.Block_bm_all", new Bitmap(32, 16));
                TestSupport.Call(f, "UP_dateScreen_Show", 0);

                TestSupport.Answer<Form_TEXT>(d =>
                {
                    TestSupport.Get<TextBox>(d, "textBox1").Text = "AB";
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton23_Click");
                // A new text film is expected to span both plans, 32 x 16.
                Assert.Equal(new Rectangle(0, 0, 32, 16), Clip(f, 0).CadrDisp);

                TestSupport.Answer<Form_MakeFilm>(d =>
                {
                    TestSupport.Get<NumericUpDown>(d, "numericUpDown1").Value = 10;
                    return Ok(d);
                });
                TestSupport.Call(f, "toolStripButton22_Click");
                Assert.Equal(new Rectangle(0, 0, 32, 16), Clip(f, 1).CadrDisp);
                // The method group Ok confirms the edit dialog unchanged; the film remade on
                // confirm is then expected at 32 x 16.
                TestSupport.Answer<Form_MakeFilm>(Ok);
                Edit(f, 1);
                int[] info = f.QPFilm_Info(Clip(f, 1).dir);
                Assert.Equal(new[] { 32, 16 }, new[] { info[0], info[1] });
                Close(f);
            });
        }

        /// <summary>
        /// The hand-drawn film dialog gets every light of a plan of 120002 lights, both for a
        /// new film and for the edit of a hand film.
        /// </summary>
        [Fact]
        public void HandFilmTakesEveryLightOfALargePlan()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                // A gap film supplies a clip in slot 0. Its Mode is then switched to "H" so that
                // the edit button opens the hand-film dialog for it.
                TestSupport.Answer<Form_Gap>(d => Ok(d));
                TestSupport.Call(f, "toolStripButton26_Click");
                var mov = TestSupport.Get<Form1.Mo[,]>(f, "MOV");
                mov[0, 0].Mode = "H";
                // Device 0 full (80000 lights), 40001 lights in device 1 and one in device 10.
                var one = new[] { new Point(1, 1) };
                var device0 = TestSupport.Get<Form1.olgo_device0[,]>(f, "OLGO_device0");
                var device1 = TestSupport.Get<Form1.olgo_device1[,]>(f, "OLGO_device1");
                // Cell [i % 8, i / 8] walks 8 lines by 10000 points: the last i, 79999, lands on
                // [7, 9999]. The 40001 cells of device 1 end at [0, 5000]. With one light in
                // device 10, the total is 80000 + 40001 + 1 = 120002.
                for (int i = 0; i < 80000; i++)
                {
                    device0[i % 8, i / 8].DAT = one;
                }
                for (int i = 0; i < 40001; i++)
                {
                    device1[i % 8, i / 8].DAT = one;
                }
                TestSupport.Get<Form1.olgo_device10[,]>(f, "OLGO_device10")[0, 0].DAT = one;

                int lights = 0;
                TestSupport.Answer<Form_MakeFilm_Hand>(h =>
                {
                    // The length of the dialog's DAT array is the count of lights it received.
                    // Cancel is returned so that nothing is added.
                    lights = TestSupport.Get<Rectangle[]>(h, "DAT").Length;
                    return DialogResult.Cancel;
                });
                TestSupport.Call(f, "toolStripButton40_Click");
                Assert.Equal(120002, lights);

                lights = 0;
                TestSupport.Answer<Form_MakeFilm_Hand>(h =>
                {
                    lights = TestSupport.Get<Rectangle[]>(h, "DAT").Length;
                    return DialogResult.Cancel;
                });
                Edit(f, 0);
                Assert.Equal(120002, lights);
                Close(f);
            });
        }

        [Fact]
        public void CaptureRecordsTheScreenInsideTheRectangleUntilF3()
        {
            TestSupport.Run(() =>
            {
                Form1 f = StartWithPlan();
                Form lime = new Form { BackColor = Color.Lime, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual };
                TestSupport.Answer<Form_capture>(d =>
                {
                    Rectangle cadr = TestSupport.Get<Rectangle>(d, "Cadr");
                    // The borderless lime window surrounds the capture rectangle with a 10-pixel
                    // margin on each side, so the whole rectangle shows lime. For example, Cadr
                    // (100, 100, 32, 8) gives bounds (90, 90, 52, 28).
                    lime.Bounds = new Rectangle(cadr.X - 10, cadr.Y - 10, cadr.Width + 20, cadr.Height + 20);
                    lime.Show();
                    d.Activate();
                    // Pumping messages for about 300 ms before and between the two F3 calls lets
                    // the lime window paint and gives the recording time to take frames; at least
                    // two are expected.
                    for (int i = 0; i < 10; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(30);
                    }
                    TestSupport.Call(d, "Form_capture_KeyDown", d, new KeyEventArgs(Keys.F3));
                    for (int i = 0; i < 10; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(30);
                    }
                    TestSupport.Call(d, "Form_capture_KeyDown", d, new KeyEventArgs(Keys.F3));
                    return d.DialogResult;
                });
                TestSupport.Call(f, "toolStripButton14_Click");
                lime.Dispose();
                Form1.Mo clip = Clip(f, 0);
                Assert.Equal("C", clip.Mode);
                Assert.True(clip.lenth_real >= 2);
                Assert.Equal(new Size(32, 8), clip.CadrSource.Size);
                // The centre pixel of frame 1 must be exactly lime, which shows the capture read
                // the screen inside the rectangle.
                Assert.Equal(Color.Lime.ToArgb(), Shown(f, 1, 16, 4).ToArgb());

                TestSupport.Answer<Form_capture>(d => DialogResult.Cancel);
                // Cancelling the capture dialog must add no clip to slot 1.
                TestSupport.Call(f, "toolStripButton14_Click");
                Assert.Null(Clip(f, 1).Mode);
                Close(f);
            });
        }
    }
}
