using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Converts a video file into a film. The ffmpeg program decodes the video into PNG frames
    /// of the chosen size in a temp folder; the frames are then packed into the .qpf at dir_Out.
    /// Cancel stops ffmpeg and leaves neither the temp folder nor the film.
    /// </summary>
    public partial class Form_Converter_Video : Form
    {
        public string dir_Base = "";
        public string dir_Out = "";
        public ImageFormat FormatSave = ImageFormat.Jpeg;
        public int P_Width = 0;
        public int P_Height = 0;
        public bool Grayscale = false;
        public bool SizeChanged_Enable = true;
        public int MaxFrame = 0;
        public Rectangle CadrDisp;

        Process ffmpeg;
        StringBuilder ffmpeg_Error = new StringBuilder();
        string dir_Temp = "";
        string[] Frames;
        int FrameEstimate = 1;
        MemoryStream ms;
        long[] hed;
        int CountFrame = 0;

        public Form_Converter_Video()
        {
            InitializeComponent();
        }

        private void Form_Converter_Video_Load(object sender, EventArgs e)
        {
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, P_Width));
            numericUpDown2.Value = Math.Max(numericUpDown2.Minimum, Math.Min(numericUpDown2.Maximum, P_Height));
            numericUpDown1.Enabled = SizeChanged_Enable;
            numericUpDown2.Enabled = SizeChanged_Enable;
            checkBox1.Checked = Grayscale;

            // ffmpeg with an input and no output prints the streams and exits with an error code.
            string info;
            try
            {
                Process probe = Start_ffmpeg("-hide_banner -nostdin -i \"" + dir_Base + "\"");
                info = probe.StandardError.ReadToEnd();
                probe.WaitForExit();
                probe.Dispose();
            }
            catch (Win32Exception)
            {
                Refuse("برنامه ffmpeg نصب نیست" + Environment.NewLine + "The ffmpeg program is not installed.");
                return;
            }
            Match video = Regex.Match(info, @"Video: .*?, (\d+)x(\d+)");
            if (!video.Success)
            {
                Refuse("این فایل ویدیو نیست" + Environment.NewLine + "This file is not a video:" + Environment.NewLine + dir_Base);
                return;
            }
            double seconds = 0, fps = 25;
            Match duration = Regex.Match(info, @"Duration: (\d+):(\d+):(\d+(\.\d+)?)");
            if (duration.Success)
            {
                seconds = int.Parse(duration.Groups[1].Value) * 3600 + int.Parse(duration.Groups[2].Value) * 60 +
                    double.Parse(duration.Groups[3].Value, CultureInfo.InvariantCulture);
            }
            Match rate = Regex.Match(info, @"(\d+(\.\d+)?) fps");
            if (rate.Success)
            {
                fps = double.Parse(rate.Groups[1].Value, CultureInfo.InvariantCulture);
            }
            FrameEstimate = Math.Max(1, (int)Math.Round(seconds * fps));
            // The first frame, as a PNG on ffmpeg's output, is the preview.
            Process first = Start_ffmpeg("-hide_banner -nostdin -v error -i \"" + dir_Base + "\" -frames:v 1 -f image2pipe -c:v png -");
            MemoryStream png = new MemoryStream();
            first.StandardOutput.BaseStream.CopyTo(png);
            first.WaitForExit();
            first.Dispose();
            if (png.Length > 0)
            {
                pictureBox1.Image = new Bitmap(png);
            }
            label4.Text = video.Groups[1].Value + " x " + video.Groups[2].Value + ",  " +
                seconds.ToString("0.0", CultureInfo.InvariantCulture) + " s,  " + fps.ToString(CultureInfo.InvariantCulture) + " fps";
        }

        private Process Start_ffmpeg(string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = true;
            psi.RedirectStandardOutput = true;
            return Process.Start(psi);
        }

        private void Refuse(string message)
        {
            MessageBox.Show(message);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CadrDisp = new Rectangle(0, 0, (int)numericUpDown1.Value, (int)numericUpDown2.Value);
            Grayscale = checkBox1.Checked;
            button1.Enabled = false;
            numericUpDown1.Enabled = false;
            numericUpDown2.Enabled = false;
            checkBox1.Enabled = false;
            progressBar1.Maximum = FrameEstimate;
            progressBar1.Value = 0;
            label5.Text = "Decoding...";

            dir_Temp = Path.Combine(Path.GetTempPath(), "EvreTor_video_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir_Temp);
            ffmpeg = Start_ffmpeg("-hide_banner -nostdin -v error -i \"" + dir_Base + "\" -vf scale=" +
                CadrDisp.Width + ":" + CadrDisp.Height + " -f image2 \"" + Path.Combine(dir_Temp, "%06d.png") + "\"");
            ffmpeg.ErrorDataReceived += (s, a) => { if (a.Data != null) { lock (ffmpeg_Error) { ffmpeg_Error.AppendLine(a.Data); } } };
            ffmpeg.BeginErrorReadLine();
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (Frames == null)
            {
                // Decoding: the progress is the number of frames ffmpeg has written so far.
                if (!ffmpeg.HasExited)
                {
                    progressBar1.Value = Math.Min(progressBar1.Maximum, Directory.GetFiles(dir_Temp, "*.png").Length);
                    return;
                }
                ffmpeg.WaitForExit();
                Frames = Directory.GetFiles(dir_Temp, "*.png");
                Array.Sort(Frames, StringComparer.Ordinal);
                if (ffmpeg.ExitCode != 0 || Frames.Length == 0)
                {
                    timer1.Stop();
                    string error;
                    lock (ffmpeg_Error) { error = ffmpeg_Error.ToString(); }
                    Refuse("خطا در تبدیل ویدیو" + Environment.NewLine + "The video could not be decoded." + Environment.NewLine + error);
                    return;
                }
                MaxFrame = Frames.Length;
                ms = new MemoryStream();
                hed = new long[MaxFrame];
                CountFrame = 0;
                progressBar1.Maximum = MaxFrame;
                progressBar1.Value = 0;
                label5.Text = "Packing...";
                return;
            }
            if (CountFrame < MaxFrame)
            {
                Bitmap bm;
                using (FileStream fs = File.OpenRead(Frames[CountFrame]))
                using (Image png = Image.FromStream(fs))
                {
                    bm = new Bitmap(png);
                }
                if (Grayscale)
                {
                    Bitmap gray = Form_QPFilmToQPFilm.MakeGrayscale3(bm);
                    bm.Dispose();
                    bm = gray;
                }
                bm.Save(ms, FormatSave);
                hed[CountFrame] = ms.Length;
                Image old = pictureBox1.Image;
                pictureBox1.Image = bm;
                if (old != null)
                {
                    old.Dispose();
                }
                CountFrame++;
                progressBar1.Value = CountFrame;
            }
            else
            {
                timer1.Stop();
                QPFilm_Write(dir_Out, CadrDisp.Width, CadrDisp.Height, hed, ms);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Writes the film in the layout QPFilm_Read expects: five zero ints, width, height,
        /// frame count, one cumulative end offset per frame, then the images. The other converters and
        /// the border, text and effect dialogs write through it too.
        /// </summary>
        internal static void QPFilm_Write(string dir_save, int Width, int Height, long[] DIR, MemoryStream DAT)
        {
            BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.Create));
            int iZero = 0;
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(iZero);
            BW.Write(Width);
            BW.Write(Height);
            BW.Write(DIR.Length);
            for (int f = 0; f < DIR.Length; f++)
            {
                BW.Write(DIR[f]);
            }
            BW.Write(DAT.ToArray());
            BW.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Form_Converter_Video_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (ffmpeg != null)
            {
                if (!ffmpeg.HasExited)
                {
                    ffmpeg.Kill();
                    ffmpeg.WaitForExit();
                }
                ffmpeg.Dispose();
            }
            if (dir_Temp != "" && Directory.Exists(dir_Temp))
            {
                Directory.Delete(dir_Temp, true);
            }
        }
    }
}
