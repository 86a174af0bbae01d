using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EvreTor.Tests
{
    public class ScratchTests
    {
        [Fact]
        public void Dbg()
        {
            var films = typeof(FilmsTests).GetMethod("Films", BindingFlags.Static | BindingFlags.NonPublic);
            films.Invoke(null, new object[] { (Action<Form1>)(f =>
            {
                object c = null;
                var mi = typeof(FilmsTests).GetMethod("WriteFilm", BindingFlags.Static | BindingFlags.NonPublic);
                mi.Invoke(null, new object[] { "/tmp/films/d.qpf", new Color[] { Color.Lime, Color.Red } });
                try { typeof(Form1).GetMethod("Insert_QP_Film", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { "/tmp/films/d.qpf" }); }
                catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.ToString()); }
                c = TestSupport.Get<Array>(f, "MOV").GetValue(0, 0);
                foreach (var n in new[] { "Mode", "dir", "strat", "stop", "lenth", "lenth_real", "CadrDisp", "CadrSource", "strat_offset" })
                    Console.WriteLine(n + " = " + TestSupport.Get(c, n));
                var img = (Image)TestSupport.Call(f, "QPFilm_Read", TestSupport.Get(c, "dir"), 0);
                Console.WriteLine("img " + img.Size + " " + ((Bitmap)img).GetPixel(1, 1));
                Console.WriteLine("status " + TestSupport.Get<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
                Console.WriteLine("pb " + TestSupport.Get<PictureBox>(f, "pictureBox1").Size + " zoom " + TestSupport.Get(f, "Prj.Zoom") + " show " + TestSupport.Get(f, "Prj.Screen_Show") + " blk " + TestSupport.Get(f, "Prj.Block_bm_all"));
                TestSupport.Call(f, "Play", 0);
                var pi = TestSupport.Get<PictureBox>(f, "pictureBox1").Image;
                Console.WriteLine("pi " + (pi == null ? "null" : pi.Size + " " + ((Bitmap)pi).GetPixel(1, 1)));
            }) });
        }
    }
}
