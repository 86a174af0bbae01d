/*
 * Rewrites a frame container file at a new playback speed by dropping or repeating frames, while a
 * progress bar shows how far it has got. Loading the form opens the output file and starts a
 * timer. The timer's tick reads each needed source frame with QPFilm_Read and re-encodes it into
 * one memory stream, recording where each frame ends. It then writes a 32-byte header, the offset
 * table and the frame bytes, and closes the form. QPFilm_Read and QPFilm_Info_SlowSpeed parse that
 * same layout, so the writer and the readers must change together. The caller sets dir_Read,
 * dir_Save, Format, MaxFrame and SlowSpeed_New before the form loads.
 */
namespace EvreTor
{
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;

    public class Form_SlowSpeed : Form
    {
        /// <summary>
        /// Opened in Load and closed after the header, table and frame bytes are written in the
        /// tick.
        /// </summary>
        private BinaryWriter FileSave;
        /// <summary>
        /// Holds every encoded frame back to back; its length after each save becomes that frame's
        /// end offset.
        /// </summary>
        private MemoryStream ms;
        /// <summary>
        /// hed[j] is the end offset of output frame j within the frame data, so frame j spans from
        /// hed[j-1] (or 0 for the first frame) to hed[j].
        /// </summary>
        public long[] hed;
        public ImageFormat Format;
        private ProgressBar progressBar1;
        private Timer timer1;
        /// <summary>
        /// Number of source frames read from dir_Read.
        /// </summary>
        public int MaxFrame = 1000;
        /// <summary>
        /// Used as an index into the factors table in the tick, so it must be 0 to 14; it is also
        /// stored in the output header.
        /// </summary>
        public int SlowSpeed_New = 0;
        public int SlowSpeed_OLD = 0;
        public bool MonoColor = false;
        public string dir_Save = "";
        public string dir_Read = "";
        private int CountFrame = 0;
        /// <summary>
        /// Holds the last encoded frame, whose width and height go into the header.
        /// </summary>
        private System.Drawing.Image image = new System.Drawing.Bitmap(100, 100);
        private System.Drawing.Bitmap bmn = new System.Drawing.Bitmap(100, 100);
        private System.ComponentModel.IContainer components = null;

        public Form_SlowSpeed()
        {
            this.InitializeComponent();
        }

        private void Form_SlowSpeed_Load(object sender, System.EventArgs e)
        {
            // FileMode.Create truncates any existing file at dir_Save.
            this.FileSave = new BinaryWriter(File.Open(this.dir_Save, FileMode.Create));
            this.ms = new MemoryStream();
            // Load returns before the first tick, so the form can be shown before the conversion
            // runs on the UI thread.
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Stopping at once makes the conversion run only once.
            this.timer1.Stop();
            // Entries 0–3 (2 to 5) are used to drop frames and entries 5–14 (2 to 11) to repeat
            // them. Entry 4 (1) writes each frame once.
            int[] factors = new int[] { 2, 3, 4, 5, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
            int factor = factors[this.SlowSpeed_New];
            if (this.SlowSpeed_New < 4)
            {
                // With factor 2 and 1000 frames this is 500, and frames 1, 3, 5 and so on are
                // kept.
                int keptCount = this.MaxFrame - (this.MaxFrame / factor);
                this.hed = new long[keptCount];
                this.CountFrame = 0;
                this.progressBar1.Maximum = keptCount;
                this.progressBar1.Value = 0;
                this.CountFrame = 0;
                for (int i = 0; i < this.MaxFrame; i++)
                {
                    // Drops every factor-th frame, frame 0 included.
                    if ((i % factor) != 0)
                    {
                        // Each call reopens and parses the source file; a frame that fails to read
                        // comes back as a blank 10x10 bitmap and is still written.
                        this.bmn = new System.Drawing.Bitmap(this.QPFilm_Read(this.dir_Read, i));
                        this.image = this.bmn;
                        this.image.Save(this.ms, this.Format);
                        // The stream length after the save is cumulative, so it marks where this
                        // frame ends.
                        this.hed[this.CountFrame] = this.ms.Length;
                        this.CountFrame++;
                        this.progressBar1.Increment(1);
                        this.progressBar1.Value = this.CountFrame;
                    }
                }
                // The estimate can be one too high. With MaxFrame 1000 and factor 3 it is 1000 - 333
                // = 667, but 334 multiples of 3 are dropped and 666 kept, so the array is trimmed
                // to make the count in the header match.
                System.Array.Resize<long>(ref this.hed, this.CountFrame);
                // The header is four zero Int32 values, then the speed index, width, height and
                // frame count, 32 bytes in all, which is what QPFilm_Read skips and reads.
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(this.SlowSpeed_New);
                this.FileSave.Write(this.image.Width);
                this.FileSave.Write(this.image.Height);
                this.FileSave.Write(this.hed.Length);
                // Each offset is an Int64 of 8 bytes, written right after the header.
                for (int j = 0; j < this.hed.Length; j++)
                {
                    this.FileSave.Write(this.hed[j]);
                }
                // The frame bytes follow the table, so they start at 32 + count * 8.
                this.FileSave.Write(this.ms.ToArray());
                this.FileSave.Close();
            }
            if (this.SlowSpeed_New >= 4)
            {
                // With factor 3 and 1000 frames this gives 3000 output frames.
                int outputCount = this.MaxFrame * factor;
                this.hed = new long[outputCount];
                this.CountFrame = 0;
                this.progressBar1.Maximum = outputCount;
                this.progressBar1.Value = 0;
                this.CountFrame = 0;
                for (int k = 0; k < outputCount; k++)
                {
                    // Each source frame is written factor times; with factor 2, outputs 0 and 1 both
                    // come from source frame 0.
                    this.bmn = new System.Drawing.Bitmap(this.QPFilm_Read(this.dir_Read, k / factor));
                    this.image = this.bmn;
                    this.image.Save(this.ms, this.Format);
                    this.hed[this.CountFrame] = this.ms.Length;
                    this.CountFrame++;
                    this.progressBar1.Increment(1);
                    this.progressBar1.Value = this.CountFrame;
                }
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(0);
                this.FileSave.Write(this.SlowSpeed_New);
                this.FileSave.Write(this.image.Width);
                this.FileSave.Write(this.image.Height);
                this.FileSave.Write(this.hed.Length);
                for (int m = 0; m < this.hed.Length; m++)
                {
                    this.FileSave.Write(this.hed[m]);
                }
                this.FileSave.Write(this.ms.ToArray());
                this.FileSave.Close();
            }
            // Closes the form once the file is written; with ControlBox off there is no close
            // button.
            base.Close();
        }

        /// <summary>
        /// Returns zero-based frame f as a new Bitmap, or a blank 10x10 bitmap if the file is
        /// missing or any read throws.
        /// </summary>
        public System.Drawing.Image QPFilm_Read(string dir, int f)
        {
            System.Drawing.Image image = new System.Drawing.Bitmap(10, 10);
            if (File.Exists(dir))
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(File.Open(dir, FileMode.Open));
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    // The eighth Int32 is the frame count, which is needed to find where the frame
                    // data begins.
                    int frameCount = reader.ReadInt32();
                    long start = 0L;
                    // Frame 0 starts at offset 0; any other frame starts where the previous one
                    // ended, as stored in the table.
                    if (f != 0)
                    {
                        reader.BaseStream.Seek(((f - 1) * 8) + 32, SeekOrigin.Begin);
                        start = reader.ReadInt64();
                    }
                    reader.BaseStream.Seek((f * 8) + 32, SeekOrigin.Begin);
                    long end = reader.ReadInt64();
                    // With 666 frames the data begins at 32 + 666 * 8 = 5360 bytes, and frame f is
                    // read from there plus start.
                    reader.BaseStream.Seek(((frameCount * 8) + 32) + start, SeekOrigin.Begin);
                    MemoryStream stream = new MemoryStream(reader.ReadBytes((int) (end - start)));
                    // Copying into a new Bitmap lets the decoded image and its stream be released
                    // while the result stays usable.
                    using (System.Drawing.Image read = System.Drawing.Image.FromStream(stream))
                    {
                        image = new System.Drawing.Bitmap(read);
                    }
                    stream.Close();
                    reader.Close();
                }
                catch (System.Exception)
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// Returns the speed index from the fifth Int32 of the header, or 0 when the file is
        /// missing or cannot be read.
        /// </summary>
        public int QPFilm_Info_SlowSpeed(string dir)
        {
            int slowSpeed = 0;
            if (File.Exists(dir))
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(File.Open(dir, FileMode.Open));
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    slowSpeed = reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadInt32();
                    reader.Close();
                }
                catch (System.Exception)
                {
                }
            }
            return slowSpeed;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 5 ms timer interval makes the single tick fire soon after Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            base.SuspendLayout();
            this.progressBar1.Location = new System.Drawing.Point(1, 1);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(677, 17);
            this.progressBar1.TabIndex = 0;
            this.timer1.Interval = 5;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(681, 18);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("Tahoma", 7.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            base.Name = "Form_SlowSpeed";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Form_SlowSpeed";
            base.Load += new System.EventHandler(this.Form_SlowSpeed_Load);
            base.ResumeLayout(false);
        }
    }
}
