/*
 * Tests the configuration dialog opened from the main form's menu. Each test registers a callback
 * that answers the dialog before the menu handler runs; the callback reads what the dialog shows,
 * edits it through Change, and confirms or cancels. After OK, the project fields and the calendar
 * menu item are checked. The project is then saved, opened into a fresh form and checked again, so
 * the values must survive the file. After Cancel, the starting values must stay.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Each int in Prj.WIFI_Name is narrowed to a byte and decoded as ASCII. Trailing NULs are
        /// trimmed, so a name padded with zeros compares equal to its plain text.
        /// </summary>
        static string WifiName(Form1 f)
        {
            return Encoding.ASCII.GetString(TestSupport.Get<int[]>(f, "Prj.WIFI_Name").Select(x => (byte)x).ToArray()).TrimEnd('\0');
        }

        // Changes board, protocol, red and white limits, network name and password, and calendar.
        static void Change(Form_Config d)
        {
            // Indexes 9 and 4 differ from the 3 and 1 that the OK test puts in the project first,
            // so the asserts can tell an applied change from the starting value.
            TestSupport.Get<ComboBox>(d, "comboBox1").SelectedIndex = 9;
            TestSupport.Get<ComboBox>(d, "comboBox2").SelectedIndex = 4;
            TestSupport.Get<NumericUpDown>(d, "numericUpDown3").Value = 200;
            TestSupport.Get<NumericUpDown>(d, "numericUpDown6").Value = 100;
            TestSupport.Get<CheckBox>(d, "checkBox1").Checked = true;
            d.textBox1.Text = "Garden";
            d.textBox2.Text = "secret1234";
        }

        [Fact]
        public void OkPutsTheChangesInTheProjectAndItsSavedFile()
        {
            string file = ProjectSetup.NewPath("config.pix");
            try
            {
                TestSupport.Run(() =>
                {
                    Form1 f = TestSupport.Start();
                    ProjectSetup.Map(f);
                    ProjectSetup.Clip(f, 0, 0, "first", 5, 0, 1);
                    TestSupport.Set(f, "Prj.MainBord", 3);
                    TestSupport.Set(f, "Prj.Protocol", 1);
                    int shownBoard = -1, shownProtocol = -1;
                    // The answer must be registered before the menu handler is called, because
                    // that call is what shows the dialog.
                    TestSupport.Answer<Form_Config>(d =>
                    {
                        // These are read before Change, so they record what the dialog loaded from
                        // the project rather than the edited values.
                        shownBoard = TestSupport.Get<ComboBox>(d, "comboBox1").SelectedIndex;
                        shownProtocol = TestSupport.Get<ComboBox>(d, "comboBox2").SelectedIndex;
                        Change(d);
                        TestSupport.Call(d, "button1_Click");
                        return DialogResult.OK;
                    });
                    TestSupport.Call(f, "configToolStripMenuItem_Click");
                    Assert.Equal(3, shownBoard);
                    Assert.Equal(1, shownProtocol);
                    Assert.Equal(9, TestSupport.Get(f, "Prj.MainBord"));
                    Assert.Equal(4, TestSupport.Get(f, "Prj.Protocol"));
                    Assert.Equal(200, TestSupport.Get(f, "Prj.Read_Color_MAX"));
                    Assert.Equal(100, TestSupport.Get(f, "Prj.White_Color_MAX"));
                    Assert.Equal("Garden", WifiName(f));
                    // The calendar menu item is expected to become available because Change checks
                    // checkBox1.
                    Assert.True(TestSupport.Get<ToolStripMenuItem>(f, "calendarToolStripMenuItem").Available);
                    // The file answer is queued before Save As, so the save dialog receives this
                    // path.
                    ProjectSetup.AnswerFile(file);
                    TestSupport.Call(f, "saveAsToolStripMenuItem_Click");
                    f.Close();

                    // A new form starts from its defaults, so the values asserted after Open can
                    // only have come from the saved file.
                    Form1 g = TestSupport.Start();
                    ProjectSetup.AnswerFile(file);
                    TestSupport.Call(g, "openToolStripMenuItem_Click");
                    Assert.Equal(9, TestSupport.Get(g, "Prj.MainBord"));
                    Assert.Equal(4, TestSupport.Get(g, "Prj.Protocol"));
                    Assert.Equal(200, TestSupport.Get(g, "Prj.Read_Color_MAX"));
                    Assert.Equal(100, TestSupport.Get(g, "Prj.White_Color_MAX"));
                    Assert.Equal("Garden", WifiName(g));
                    Assert.True(TestSupport.Get<ToolStripMenuItem>(g, "calendarToolStripMenuItem").Available);
                    g.Close();
                });
            }
            finally
            {
                // Both deletes run even when an assert throws, and File.Delete does nothing for a
                // missing file.
                File.Delete(file);
                File.Delete(Path.Combine(Application.StartupPath, "Config.txt"));
            }
        }

        [Fact]
        public void CancelLeavesTheProjectAsItWas()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Set(f, "Prj.MainBord", 3);
                TestSupport.Answer<Form_Config>(d =>
                {
                    Change(d);
                    return DialogResult.Cancel;
                });
                TestSupport.Call(f, "configToolStripMenuItem_Click");
                Assert.Equal(3, TestSupport.Get(f, "Prj.MainBord"));
                // Protocol, the red limit, the calendar and the name are never set in this test,
                // so they stay at a fresh form's zeros. Change's values would appear here only if
                // Cancel applied them.
                Assert.Equal(0, TestSupport.Get(f, "Prj.Protocol"));
                Assert.Equal(0, TestSupport.Get(f, "Prj.Read_Color_MAX"));
                Assert.Equal(0, TestSupport.Get(f, "Prj.Calendar"));
                Assert.Equal("", WifiName(f));
                f.Close();
            });
        }
    }
}
