using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using T = EvreTor.Tests.TestSupport;

namespace EvreTor.Tests
{
    public class Qa2Tests
    {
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
                    T.Get<CheckBox>(d, "checkBox1").Checked = true;
                    T.Call(d, "button1_Click");
                    return DialogResult.OK;
                });
                T.Call(f, "pictureBox2_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                object clip = ((Array)T.Get(f, "MOV")).GetValue(0, 2);
                Assert.Equal("Q", (string)T.Get(clip, "Mode"));
                Assert.Equal(new Size(16, 16), ((Rectangle)T.Get(clip, "CadrDisp")).Size);
                f.Close();
                f.Dispose();
            });
        }
    }
}
