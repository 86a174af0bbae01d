/*
 * Records an area of the screen as a film. Load places the capture rectangle Cadr on the primary
 * screen, creates the four edge windows and calls Update_Cadr, through which every later move or
 * resize goes. The first F3 creates the shared stream ms and offset list DIR and starts the timer;
 * each tick appends one encoded frame to ms and its end offset to DIR. The second F3 captures a
 * last frame and writes both to the file, so Capture_Frame and QPFilm_Save depend on recording
 * having started.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Screen recorder. Four thin red windows frame the capture rectangle (P_width x P_height) and
    /// this small window sits under it; dragging this window moves the rectangle. F3 starts the
    /// recording and, pressed again, saves the film to dir_Out and returns OK; F4 or Esc ends
    /// without a film. F5/F6 make the rectangle longer/shorter, F7/F8 wider/narrower.
    /// </summary>
    public partial class Form_capture : Form
    {
        public string dir_Out = "";
        public ImageFormat FormatSave = ImageFormat.Png;
        public int defult_width;
        public int defult_height;
        public int P_width;
        public int P_height;
        public int Frame = 0;
        /// <summary>
        /// Set to the whole frame at origin 0,0 just before the form closes with OK.
        /// </summary>
        public Rectangle CadrSource;
        /// <summary>
        /// Top, bottom, left and right edges, shown as windows owned by this form.
        /// </summary>
        private Form[] Edge = new Form[4];
        private Rectangle Cadr;
        private bool Rec = false;
        /// <summary>
        /// Created on the first F3; frames are appended in capture order.
        /// </summary>
        private MemoryStream ms;
        /// <summary>
        /// End offset in ms of each frame; its count is the frame count written to the file.
        /// </summary>
        private List<long> DIR;
        private Point Mouse_Start;

        public Form_capture()
        {
            InitializeComponent();
        }

        private void Form_capture_Load(object sender, EventArgs e)
        {
            if (P_width < 1) { P_width = 1; }
            if (P_height < 1) { P_height = 1; }
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            // Centred horizontally and a third of the way down, but never nearer than 4 pixels to
            // the top-left so the 2-pixel edges stay on screen: on a 1920x1080 screen a 320x240
            // area sits at (800, 280).
            Cadr = new Rectangle(Math.Max(4, (screen.Width - P_width) / 2), Math.Max(4, (screen.Height - P_height) / 3), P_width, P_height);
            for (int i = 0; i < 4; i++)
            {
                Edge[i] = new Form();
                Edge[i].FormBorderStyle = FormBorderStyle.None;
                Edge[i].BackColor = Color.Red;
                Edge[i].ShowInTaskbar = false;
                Edge[i].StartPosition = FormStartPosition.Manual;
                Edge[i].TopMost = true;
                Edge[i].Show(this);
            }
            Update_Cadr();
            Activate();
        }

        /// <summary>
        /// Places the red edges just outside Cadr and this window under it.
        /// </summary>
        private void Update_Cadr()
        {
            // Size is taken from P_width and P_height on each call, which is where the F5 to F8
            // changes take effect.
            Cadr.Size = new Size(P_width, P_height);
            // Edges lie 2 pixels outside Cadr so they are never captured; top and bottom span
            // Width + 4 to cover the corners, and the bottom edge starts at Cadr.Bottom, one past
            // the last captured row.
            Edge[0].Bounds = new Rectangle(Cadr.X - 2, Cadr.Y - 2, Cadr.Width + 4, 2);
            Edge[1].Bounds = new Rectangle(Cadr.X - 2, Cadr.Bottom, Cadr.Width + 4, 2);
            Edge[2].Bounds = new Rectangle(Cadr.X - 2, Cadr.Y, 2, Cadr.Height);
            Edge[3].Bounds = new Rectangle(Cadr.Right, Cadr.Y, 2, Cadr.Height);
            // This window sits 4 pixels under the bottom edge, so dragging it keeps that offset to
            // the rectangle.
            Location = new Point(Cadr.X - 2, Cadr.Bottom + 4);
            label1.Text = (Rec ? "REC  " + Frame.ToString() : "F3") + "   " + P_width.ToString() + " * " + P_height.ToString();
        }

        private void Form_capture_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F3:
                    if (Rec)
                    {
                        // Stopping the timer first keeps ticks from adding frames while the last
                        // frame is captured and the file written.
                        timer1.Stop();
                        Capture_Frame();
                        QPFilm_Save(dir_Out);
                        CadrSource = new Rectangle(0, 0, P_width, P_height);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        Rec = true;
                        ms = new MemoryStream();
                        DIR = new List<long>();
                        Frame = 0;
                        timer1.Start();
                    }
                    break;
                case Keys.F4:
                case Keys.Escape:
                    timer1.Stop();
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case Keys.F5:
                    // Size keys do nothing while recording, so every frame keeps the P_width x
                    // P_height written in the header; F6 and F8 never go below 1.
                    if (!Rec) { P_height++; }
                    break;
                case Keys.F6:
                    if (!Rec && P_height > 1) { P_height--; }
                    break;
                case Keys.F7:
                    if (!Rec) { P_width++; }
                    break;
                case Keys.F8:
                    if (!Rec && P_width > 1) { P_width--; }
                    break;
            }
            // Skipped once OK or Cancel has set DialogResult, so nothing is repositioned while the
            // form closes.
            if (!IsDisposed && DialogResult == DialogResult.None)
            {
                Update_Cadr();
            }
        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates, so the delta stays correct while the window under the mouse
            // moves.
            Mouse_Start = Control.MousePosition;
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && !Rec)
            {
                Point p = Control.MousePosition;
                // Moves Cadr by the distance since the last event, then makes this point the new
                // start: a drag from (100, 100) to (110, 95) offsets Cadr by (10, -5).
                Cadr.Offset(p.X - Mouse_Start.X, p.Y - Mouse_Start.Y);
                Mouse_Start = p;
                Update_Cadr();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Capture_Frame();
            // Refreshes the label with the new frame count.
            Update_Cadr();
        }

        private void Capture_Frame()
        {
            Bitmap bm = new Bitmap(P_width, P_height);
            Graphics g = Graphics.FromImage(bm);
            // Copies the screen pixels at Cadr's top-left into the bitmap from its origin;
            // Cadr.Size equals the bitmap size because Update_Cadr sets it from P_width and
            // P_height.
            g.CopyFromScreen(Cadr.Location, Point.Empty, Cadr.Size);
            g.Dispose();
            bm.Save(ms, FormatSave);
            bm.Dispose();
            // The stream length after the save is this frame's end offset; Frame becomes the
            // number captured so far.
            DIR.Add(ms.Length);
            Frame = DIR.Count;
        }

        /// <summary>
        /// Writes the .qpf: five zero Int32, width, height, frame count, the frame end offsets,
        /// then the frames encoded as FormatSave.
        /// </summary>
        private void QPFilm_Save(string dir_save)
        {
            // CreateNew throws on an existing file, so it is deleted first.
            if (File.Exists(dir_save))
            {
                File.Delete(dir_save);
            }
            BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.CreateNew));
            for (int i = 0; i < 5; i++)
            {
                BW.Write(0);
            }
            BW.Write(P_width);
            BW.Write(P_height);
            BW.Write(DIR.Count);
            // Offsets are Int64, 8 bytes each, counted from the start of the frame data: with 3
            // frames the header takes 32 bytes and the table 24, so the data begins at byte 56.
            for (int f = 0; f < DIR.Count; f++)
            {
                BW.Write(DIR[f]);
            }
            BW.Write(ms.ToArray());
            BW.Close();
        }
    }
}
