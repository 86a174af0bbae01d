/*
 * Drives the Wi-Fi panel of the main form against a controller program. That program is compiled
 * from stubs/Controller/Controller.cs with mcs and run under mono in its own network namespace.
 * After each command, the controller prints a state line to standard output, and the test reads it
 * back to check that the command arrived. The other tests point Config.txt at the controller
 * address or at an unrouted one, then check that the code refuses with a message box and sends
 * nothing. Each test writes Config.txt before TestSupport.Start and deletes it in a finally block.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    /// <summary>
    /// The Wi-Fi panel against the stand-in controller (stubs/Controller). The stand-in runs in the
    /// network namespace evretor-ctl at 10.200.0.1; a veth pair joins it to the tests' namespace,
    /// where a route goes through 10.200.0.1, so that address is a gateway the code's check finds.
    /// Needs root and ip(8), like the README's command.
    /// </summary>
    public class WifiTests
    {
        /// <summary>
        /// Messages are compared exactly, so these texts must match the code's strings character
        /// for character, spaces included.
        /// </summary>
        const string GatewayMessage = "لطفا از طریق وای فای دستگاه  یا   کارت شبکه وای فای به کنترلر نور پردازی متصل شوید";
        const string ShortUserMessage = " تعداد حروف یوزر بیشتر از پنج حرف باشد";
        /// <summary>
        /// Config.txt sits next to the program, where the form reads it at start. Tests that create
        /// it also delete it, so other tests start without it.
        /// </summary>
        static readonly string Config = Path.Combine(Application.StartupPath, "Config.txt");

        static void Sh(string command)
        {
            // The command is wrapped in double quotes for sh -c, so it must not contain double
            // quotes itself. The exit code is not checked.
            Process p = Process.Start(new ProcessStartInfo("sh", "-c \"" + command + "\"") { UseShellExecute = false });
            p.WaitForExit();
        }

        static string StandIn()
        {
            string dir = Application.StartupPath;
            // Climbs parent folders from the start folder until the controller source is found. If
            // it is never found, GetDirectoryName ends at null and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "stubs/Controller/Controller.cs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string exe = Path.Combine(Path.GetTempPath(), "evretor-controller.exe");
            // A failed compile is not caught here; it shows up later as no listening line.
            Sh("mcs -out:" + exe + " " + Path.Combine(dir, "stubs/Controller/Controller.cs"));
            return exe;
        }

        static void Click(Form1 f, int x, int y)
        {
            // Sender is null and the coordinates are in pictureBox3's own pixels.
            TestSupport.Call(f, "pictureBox3_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void EachCommandReachesTheControllerAndChangesItsState()
        {
            string exe = StandIn();
            // Leftovers from an earlier run are removed first, with errors discarded and joined by
            // semicolons so setup always continues. The chain after that uses &&, so it stops at
            // the first failing step.
            Sh("ip netns del evretor-ctl 2>/dev/null; ip link del evretor0 2>/dev/null; ip netns add evretor-ctl && ip link add evretor0 type veth peer name evretor1"
                + " && ip link set evretor1 netns evretor-ctl && ip -n evretor-ctl addr add 10.200.0.1/24 dev evretor1"
                + " && ip -n evretor-ctl link set evretor1 up && ip addr add 10.200.0.2/24 dev evretor0 && ip link set evretor0 up"
                + " && ip route add 10.200.1.0/24 via 10.200.0.1");
            // Filled by OutputDataReceived on another thread and read by state() on the UI thread,
            // which is why a thread-safe queue is used.
            var lines = new BlockingCollection<string>();
            Process controller = Process.Start(new ProcessStartInfo("ip", "netns exec evretor-ctl mono " + exe + " 10.200.0.1 8888")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            controller.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
            controller.BeginOutputReadLine();
            // Skips lines that are not state lines and waits up to 10 seconds for each one. On
            // timeout it returns an empty string, so the next Assert.Contains fails instead of
            // hanging. Each call consumes one state line, so the asserts must follow the order of
            // the commands.
            Func<string> state = () =>
            {
                string line;
                while (lines.TryTake(out line, 10000))
                {
                    if (line.StartsWith("state"))
                    {
                        return line;
                    }
                }
                return "";
            };
            try
            {
                // Waits up to 20 seconds for the first line, which must start with listening. A
                // compile or namespace failure is caught here.
                Assert.True(lines.TryTake(out string first, 20000) && first.StartsWith("listening"));
                File.WriteAllText(Config, "Controller=10.200.0.1");
                // Removed so the later reads of pg.txt see only what this run wrote.
                File.Delete(Path.Combine(Application.StartupPath, "pg.txt"));
                TestSupport.Run(() =>
                {
                    Form1 f = TestSupport.Start();
                    ProjectSetup.Clip(f, 0, 0, "first", 5, 0, 1);
                    ProjectSetup.Clip(f, 0, 1, "second", 6, 0, 2);
                    TestSupport.Call(f, "toolStripButton29_Click");
                    TestSupport.Call(f, "toolStripButton27_Click");
                    Assert.Contains("power=on", state());
                    // Setting SelectedIndex does not raise DropDownClosed, so the handler is
                    // called directly afterwards.
                    TestSupport.Get<ComboBox>(f, "comboBox1").SelectedIndex = 5;
                    TestSupport.Call(f, "comboBox1_DropDownClosed");
                    Assert.Contains("speed=3", state());
                    TestSupport.Get<ComboBox>(f, "comboBox2").SelectedIndex = 2;
                    TestSupport.Call(f, "comboBox2_DropDownClosed");
                    Assert.Contains("programme=2", state());
                    TestSupport.Call(f, "button1_Click");
                    Assert.Contains("tests=1", state());
                    Click(f, 10, 70);
                    Click(f, 70, 70);
                    Click(f, 190, 10);
                    // The trailing space marks the end of the list, so a longer list such as 1,2,3
                    // would not match.
                    Assert.Contains("films=1,2 ", state());

                    TestSupport.Call(f, "toolStripButton30_Click");
                    Click(f, 10, 10);
                    // Queued before the click that opens the switch dialog, since the dialog is
                    // modal inside that click.
                    TestSupport.Answer<Form_pg_switch>(d =>
                    {
                        d.textBox1.Text = "Pump";
                        d.checkBox1.Checked = true;
                        return DialogResult.OK;
                    });
                    Click(f, 10, 70);
                    Click(f, 10, 10);
                    Click(f, 190, 10);
                    Assert.Contains("switches=on:,push:1 ", state());
                    string pg = File.ReadAllText(Path.Combine(Application.StartupPath, "pg.txt"));
                    Assert.Contains("name0=Pump", pg);
                    Assert.Contains("switch_push=1000", pg);

                    // The six-letter name passes the length check that the five-letter test
                    // expects to fail.
                    TestSupport.Get<TextBox>(f, "textBox1").Text = "abcdef";
                    TestSupport.Get<TextBox>(f, "textBox2").Text = "0123456789";
                    TestSupport.Get<TextBox>(f, "textBox4").Text = "admin";
                    TestSupport.Call(f, "button3_Click");
                    Assert.Contains("user=abcdef password=0123456789", state());
                    TestSupport.Call(f, "toolStripButton28_Click");
                    Assert.Contains("power=off", state());
                    // An empty list proves no message box appeared anywhere in the sequence.
                    Assert.Empty(TestSupport.Messages);
                    f.Close();
                });
            }
            finally
            {
                // Runs even when an assert fails, so the controller process, the namespace and
                // Config.txt do not leak into later tests.
                controller.Kill();
                controller.WaitForExit();
                Sh("ip netns del evretor-ctl");
                File.Delete(Config);
            }
        }

        /// <summary>
        /// The second film page shows film 25's own picture, and a blank slot past the last film
        /// selects nothing. No controller is needed: nothing is sent.
        /// </summary>
        [Fact]
        public void TheSecondFilmPageShowsItsOwnFilmsAndABlankSlotSelectsNothing()
        {
            File.Delete(Path.Combine(Application.StartupPath, "pg.txt"));
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                for (int m = 0; m < 25; m++)
                {
                    // Film 1 shows frame 0, red 0; film 25 shows frame 2 of 5, red 60.
                    ProjectSetup.Clip(f, 0, m, "page" + m, m == 24 ? 5 : 1, 0, 1);
                }
                TestSupport.Call(f, "toolStripButton29_Click");
                Click(f, 10, 10);
                // After the click, the page index is 1, meaning the second page counted from zero.
                Assert.Equal(1, TestSupport.Get<int>(f, "pg.group"));
                // Reads one pixel of the drawn image. Its red value tells film 25's frame apart
                // from the others set up in the loop.
                Assert.Equal(60, ((Bitmap)TestSupport.Get<PictureBox>(f, "pictureBox3").Image).GetPixel(20, 80).R);
                Click(f, 70, 70);
                // Slot 25 stays 0 because the click on the blank slot selected nothing.
                Assert.Equal(0, TestSupport.Get<int[]>(f, "pg.film")[25]);
                f.Close();
            });
        }

        [Fact]
        public void CredentialsWithAFiveCharacterNameAreRefusedAndNothingIsSent()
        {
            // Points at the controller address although no controller runs here; the length check
            // must refuse before anything is sent.
            File.WriteAllText(Config, "Controller=10.200.0.1");
            try
            {
                TestSupport.Run(() =>
                {
                    Form1 f = TestSupport.Start();
                    // Sets the film count directly instead of creating clips.
                    TestSupport.Set(f, "pg.max_film", 2);
                    TestSupport.Get<TextBox>(f, "textBox1").Text = "abcde";
                    TestSupport.Get<TextBox>(f, "textBox2").Text = "0123456789";
                    TestSupport.Get<TextBox>(f, "textBox4").Text = "admin";
                    TestSupport.Call(f, "button3_Click");
                    Application.DoEvents();
                    // The five-character name abcde must produce exactly one message, the
                    // short-user text.
                    Assert.Equal(new[] { ShortUserMessage }, TestSupport.Messages.ToArray());
                    f.Close();
                });
            }
            finally
            {
                File.Delete(Config);
            }
        }

        [Fact]
        public void WithoutTheControllerAsGatewayTheCodesMessageShows()
        {
            // No route goes through this address, so the code's gateway check fails.
            File.WriteAllText(Config, "Controller=10.200.0.77");
            try
            {
                TestSupport.Run(() =>
                {
                    Form1 f = TestSupport.Start();
                    TestSupport.Set(f, "pg.max_film", 2);
                    TestSupport.Call(f, "toolStripButton27_Click");
                    Application.DoEvents();
                    Assert.Equal(new[] { GatewayMessage }, TestSupport.Messages.ToArray());
                    // The status label must not report a successful send.
                    Assert.NotEqual("Send OK", TestSupport.Get<Label>(f, "label26").Text);
                    f.Close();
                });
            }
            finally
            {
                File.Delete(Config);
            }
        }
    }
}
