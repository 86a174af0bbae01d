/*
 * Tests the calendar dialog of the main form from start to finish. The first test schedules film 2
 * for four hours of one day. It checks that a cancelled dialog keeps nothing, and that an applied
 * one fills Calendar_data, Data_year and Calendar_text_. It checks that the export writes
 * Calendar.qpc, and that a restart and open brings all of it back. The second test empties
 * programme 0 and checks that the dialog then offers no film. Each dialog is answered by a
 * callback passed to T.Answer before calling the menu handler that opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using T = EvreTor.Tests.TestSupport;

namespace EvreTor.Tests
{
    public class CalendarTests
    {
        // 15 March is day 74 of the (leap) calendar year; one cell of the year grid.
        const int Day = 74;
        /// <summary>
        /// x = 353 and y = 59 is five pixels into the cell reached by 14 steps of 22 from 40 across
        /// and 2 steps of 18 from 18 down. Mouse-down and mouse-up on the same point pick that
        /// single day.
        /// </summary>
        static readonly MouseEventArgs March15 = new MouseEventArgs(MouseButtons.Left, 1, 40 + 14 * 22 + 5, 18 + 2 * 18 + 5, 0);

        /// <summary>Film 2 from 18:00 to 22:00 on 15 March, as entry 1 "Nowruz".</summary>
        static void Schedule(Form_Calendar d)
        {
            T.Call(d, "pictureBox1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 70, 10, 0));
            T.Call(d, "pictureBox2_MouseDown", null, March15);
            T.Call(d, "pictureBox2_MouseUp", null, March15);
            // End hour 22 is excluded, because the expected data sets hours 18 to 21 only.
            T.Get<NumericUpDown>(d, "numericUpDown1").Value = 18;
            T.Get<NumericUpDown>(d, "numericUpDown2").Value = 22;
            T.Get<TextBox>(d, "textBox1").Text = "Nowruz";
            // This value comes back as text_RGB_seq_sun_light after save and reopen.
            T.Get<NumericUpDown>(d, "numericUpDown3").Value = 3;
            T.Call(d, "button1_Click");
        }

        /// <summary>
        /// Calendar_data holds 24 bytes per day, one per hour, after 60 leading bytes, so day 74 is
        /// bytes 1836 to 1859.
        /// </summary>
        static byte[] Hours(byte[] calendar)
        {
            return calendar.Skip(60 + Day * 24).Take(24).ToArray();
        }

        [Fact]
        public void ScheduleOfFilm2ComesBackSurvivesSaveAndOpenAndReachesCalendarQpc()
        {
            string pix = ProjectSetup.NewPath("calendar.pix");
            string folder = ProjectSetup.NewPath("QP_folder");
            // Film number 2 in hours 18, 19, 20 and 21, and zero in the other hours.
            byte[] want = new byte[24];
            for (int h = 18; h < 22; h++)
            {
                want[h] = 2;
            }
            T.Run(() =>
            {
                Form1 f = ClipsTests.StartWithClips(false);
                T.Answer<Form_Config>(d =>
                {
                    T.Get<CheckBox>(d, "checkBox1").Checked = true;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "configToolStripMenuItem_Click");
                // Save As gives the project its file first. After the calendar's OK, the restart
                // finds the calendar in this file with no further save call.
                ProjectSetup.AnswerFile(pix);
                T.Call(f, "saveAsToolStripMenuItem_Click");

                T.Answer<Form_Calendar>(d =>
                {
                    Schedule(d);
                    return DialogResult.Cancel;
                });
                T.Call(f, "calendarToolStripMenuItem_Click");
                // The cancelled dialog left every byte zero and the first entry text null.
                Assert.All(T.Get<byte[]>(f, "Calendar_data"), b => Assert.Equal(0, b));
                Assert.Null(T.Get<string[]>(f, "Calendar_text_")[0]);

                T.Answer<Form_Calendar>(d =>
                {
                    // StartWithClips(false) imports clips a and b into programme 0, so two films
                    // are offered.
                    Assert.Equal(2, d.Prj.Max_film);
                    Schedule(d);
                    T.Call(d, "button3_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "calendarToolStripMenuItem_Click");
                byte[] calendar = T.Get<byte[]>(f, "Calendar_data");
                Assert.Equal(want, Hours(calendar));
                // Index 74 * 200 + 18 = 14818 holds entry number 1 at hour 18 of day 74.
                Assert.Equal(1, T.Get<byte[]>(f, "Data_year")[Day * 200 + 18]);
                Assert.Equal("Nowruz", T.Get<string[]>(f, "Calendar_text_")[0]);

                ProjectSetup.AnswerFile(folder);
                T.Call(f, "toolStripButton25_Click");
                // The export folder gets Calendar.qpc with the same bytes as Calendar_data.
                Assert.Equal(calendar, File.ReadAllBytes(Path.Combine(folder, "Calendar.qpc")));
                f.Close();
                f.Dispose();

                // The menu saved the project itself: open it after a restart.
                Form1 g = T.Start();
                ProjectSetup.AnswerFile(pix);
                T.Call(g, "openToolStripMenuItem_Click");
                Assert.Equal(calendar, T.Get<byte[]>(g, "Calendar_data"));
                Assert.Equal("Nowruz", T.Get<string[]>(g, "Calendar_text_")[0]);
                Assert.Equal(3, T.Get<int>(g, "text_RGB_seq_sun_light"));
                T.Answer<Form_Calendar>(d =>
                {
                    // The dialog's Data has no 60-byte lead, so day 74 starts at byte 1776.
                    Assert.Equal(want, d.Data.Skip(Day * 24).Take(24).ToArray());
                    Assert.StartsWith("1 : Nowruz   (film 2, 1 days)", (string)T.Get<ListBox>(d, "listBox1").Items[0]);
                    return DialogResult.Cancel;
                });
                T.Call(g, "calendarToolStripMenuItem_Click");
                g.Close();
                g.Dispose();
            });
            File.Delete(pix);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// With programme 0 emptied and a film left in programme 1, the calendar opens with no
        /// film to schedule instead of failing on a strip of no width.
        /// </summary>
        [Fact]
        public void CalendarOfAnEmptyProgramZeroOpensWithNoFilm()
        {
            string pix = ProjectSetup.NewPath("calendar_empty.pix");
            T.Run(() =>
            {
                Form1 f = ClipsTests.StartWithClips();
                // The first pass deletes clip a. Clip b then sits in slot 0, so the second pass
                // deletes it too. Yes answers each confirmation.
                for (int i = 0; i < 2; i++)
                {
                    T.Set(f, "P_Indx", 0);
                    T.Set(f, "M_Indx", 0);
                    T.AnswerMessage(DialogResult.Yes);
                    T.Call(f, "toolStripButton3_Click_1");
                }
                ProjectSetup.AnswerFile(pix);
                T.Call(f, "saveAsToolStripMenuItem_Click");
                // Stays -1 if the dialog callback never runs, so the check below also fails when
                // the dialog does not open.
                int films = -1;
                T.Answer<Form_Calendar>(d =>
                {
                    films = d.Prj.Max_film;
                    return DialogResult.Cancel;
                });
                T.Call(f, "calendarToolStripMenuItem_Click");
                Assert.Equal(0, films);
                f.Close();
                f.Dispose();
            });
            File.Delete(pix);
        }
    }
}
