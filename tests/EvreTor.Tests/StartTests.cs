/*
 * Checks that the main window opens with its menus and tool strips and closes, and that the New
 * command reacts correctly on an empty project and on one with clips. Each body runs on
 * TestSupport's UI thread.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenusAndToolStripsAndCloses()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                Assert.True(f.Visible);
                // Collects the top-level controls plus their direct children, so strips sitting
                // one level inside a container are also found. Deeper strips are missed.
                var strips = f.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).OfType<ToolStrip>().ToList();
                Assert.Contains(strips, s => s is MenuStrip && s.Items.Count > 0);
                // Any strip that is neither a menu nor a status strip counts, so at least one real
                // tool strip must exist.
                Assert.True(strips.Count(s => !(s is MenuStrip) && !(s is StatusStrip)) >= 1);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void NewOnAnEmptyProjectSaysItIsEmpty()
        {
            TestSupport.Run(() =>
            {
                Form1 f = TestSupport.Start();
                TestSupport.Call(f, "newToolStripMenuItem_Click");
                Application.DoEvents();
                // No answer is queued, so TestSupport's watcher records the message box text and
                // closes it with OK. Messages must then hold exactly that one text.
                Assert.Single(TestSupport.Messages);
                f.Close();
                f.Dispose();
            });
        }

        [Fact]
        public void NewAnsweredNoKeepsTheProgramsAndClips()
        {
            TestSupport.Run(() =>
            {
                Form1 f = ClipsTests.StartWithClips();
                // The answer has to be queued before the call, because the message box opens
                // modally inside the handler.
                TestSupport.AnswerMessage(DialogResult.No);
                TestSupport.Call(f, "newToolStripMenuItem_Click");
                // Only the first three entries are compared, so later programs may hold any value.
                Assert.Equal(new[] { 1, 1, 0 }, TestSupport.Get<int[]>(f, "Prj.Prog_Active").Take(3));
                Assert.Equal(16, TestSupport.Get<int[]>(f, "Prj.Prog_FramMax")[0]);
                object clip = ((System.Array)TestSupport.Get(f, "MOV")).GetValue(1, 0);
                Assert.Equal("Q", TestSupport.Get(clip, "Mode"));
                f.Close();
                f.Dispose();
            });
        }
    }
}
