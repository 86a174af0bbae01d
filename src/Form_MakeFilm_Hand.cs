/*
 * Runs an editor that builds a film frame by frame from a working bitmap, bm_base, whose size
 * comes from Prj. The user paints single pixels or filled rectangles, or applies one of eleven
 * shift effects that slide the image by a pixel and feed in a strip from a colour map,
 * bm_base_map. Every edit goes through f_Savebitmap, which may run the effect, writes bm_base as
 * PNG bytes to Work\FMFH\<frame>.bmp under the startup folder, and with select.rec on advances
 * Curent_Frame and sets the frame count. Play_ reads a frame file back into bm_base and draws each
 * pixel as an ellipse on the DAT grid, Zoom pixels per cell, moved by the scroll bars and
 * Offset_bm_screen. Settings live at fixed offsets of an 8192-byte file that Form_Effect_Load
 * reads and the OK button writes; OK also packs all frames into one film file at dir.
 * Form_Effect_Load reads the public fields DAT, Prj and MAX_Frame, so they need their values
 * before the form loads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
namespace EvreTor
{
    public partial class Form_MakeFilm_Hand : Form
    {
        /// <summary>
        /// Only builds the designer layout; every runtime bitmap, setting and palette is set up
        /// later in Form_Effect_Load.
        /// </summary>
        public Form_MakeFilm_Hand()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Settings buffer, mirrored byte for byte to file_path. Offsets in use: 0 is set to 120 on
        /// save, 10 colour mode, 12 colour length, 14 frames per save, 16 auto-save flag, 18 zoom,
        /// 20 drawing tool, 22 palette choice. Values go in through (byte) casts, so anything above
        /// 255 keeps only its low byte: a colour length of 300 is stored as 44.
        /// </summary>
        private byte[] Config = new byte[8192];
        /// <summary>
        /// Settings file beside the executable; f_make_film_Create makes its folder on the first
        /// run.
        /// </summary>
        private string file_path = Application.StartupPath + @"\Config_make_film.qpc";
        /// <summary>
        /// When true, f_Savebitmap writes bm_base without running the effect step. The pencil, the
        /// rectangle, the S key and the manual save button set it just around their own save call
        /// and clear it right after.
        /// </summary>
        private bool select_function_enable = false;
        /// <summary>
        /// Working frame. Form_Effect_Load replaces it with a black Prj-sized bitmap, Play_ draws
        /// each loaded frame onto it, edits and effects change it, and QPImage_Save writes it out.
        /// </summary>
        public Bitmap bm_base = new Bitmap(100, 100);
        /// <summary>
        /// Colour strip built by the UP_date_map methods. Each effect step copies one of its
        /// columns or rows into bm_base, picked by select.bm_count.
        /// </summary>
        public Bitmap bm_base_map = new Bitmap(100, 100);
        /// <summary>
        /// Per palette entry, how much the ramp lowers red at each position. UP_date_map_toolStrip3
        /// sets it to channel / color_lenth; cg and cb do the same for green and blue.
        /// </summary>
        private int[] cr = new int[8];
        private int[] cg = new int[8];
        private int[] cb = new int[8];
        public string dir_Work = "";
        /// <summary>
        /// Path of the packed film file; button1_Click passes it to QPFilm_Save and Film_Conver_QPF
        /// writes to it.
        /// </summary>
        public string dir = "";
        /// <summary>
        /// Target path for MIX_SAVE_mix, which deletes any file already there before writing.
        /// </summary>
        public string DIR_Mix = "";
        /// <summary>
        /// Frame count. Form_Effect_Load copies it into trackBar1.Maximum, and f_Savebitmap and
        /// QPFilm_Save set the two equal again.
        /// </summary>
        public int MAX_Frame = 0;
        /// <summary>
        /// Index of the frame on screen and, with auto-save on, of the next frame file to be
        /// written.
        /// </summary>
        public int Curent_Frame = 0;
        public int State_Frame = 0;
        /// <summary>
        /// Grid points drawn on the canvas. X and Y are cell positions, and Width serves as a flag:
        /// 1 for a selected point, 0 otherwise.
        /// </summary>
        public Rectangle[] DAT = new Rectangle[100];
        /// <summary>
        /// Stored selections. Save_Select searches all 10000 slots, while the mix save and open,
        /// Play and Update_MaxFrame walk only the first 1000.
        /// </summary>
        public prjselect[] PS = new prjselect[10000];
        /// <summary>
        /// Slot of the selection last stored or picked; -1 means none.
        /// </summary>
        public int PS_index = -1;
        /// <summary>
        /// Screen pixels per grid cell. Above 3, each cell is an ellipse Zoom − 2 pixels wide; at 3
        /// or below, frames are shown one screen pixel per bitmap pixel.
        /// </summary>
        public int Zoom = 10;
        /// <summary>
        /// Mouse drag state, shared by the picture box handlers and DrowSelect.
        /// </summary>
        struct Mouse_change
        {
            /// <summary>
            /// Compared as exact strings. NORMAL, PENCEL and RECTANGEL come from the tool buttons,
            /// DeSelect is tested by Update_BackgroundImage, and Select is the value
            /// Form_Effect_Load starts with.
            /// </summary>
            public string Mode;
            public Size size;
            /// <summary>
            /// Button held since the last MouseDown: Left, Right or Middle. MouseUp sets it to NO,
            /// so later moves without a press do nothing.
            /// </summary>
            public string Buttons;
            /// <summary>
            /// Scroll values when a right-button drag or a rectangle drag starts; the pan offset is
            /// measured from these rather than from the live bar values.
            /// </summary>
            public int hScrollBar1_start;
            public int vScrollBar1_start;
            /// <summary>
            /// Top-left corner of the rubber band in canvas pixels, chosen by DrowSelect for
            /// whichever way the drag goes.
            /// </summary>
            public Point temp_loc1;
            /// <summary>
            /// Rubber-band rectangle in picture-box pixels. Update_BackgroundImage draws it, and
            /// MouseUp turns it into bitmap cells.
            /// </summary>
            public Rectangle Cadr;
            /// <summary>
            /// True while a left or right drag is in progress.
            /// </summary>
            public bool Avtive;
            /// <summary>
            /// Its meaning depends on the tool: for RECTANGEL and for panning it is a point in
            /// zoomed canvas pixels, for PENCEL it is the last painted pixel of bm_base.
            /// </summary>
            public Point Start;
            /// <summary>
            /// Cursor point in canvas pixels, snapped to a cell centre while a rectangle is
            /// dragged. MouseUp fills only when it differs from Start.
            /// </summary>
            public Point Stop;
        }
        /// <summary>
        /// Frame size in pixels. It sets bm_base's size in Form_Effect_Load and the size of the
        /// blank image QPImage_Read returns.
        /// </summary>
        public struct project
        {
            public int Width;
            public int Height;
        }
        private Mouse_change Mouse;
        /// <summary>
        /// Editing settings shared by the toolbar handlers, the map builders and the effect steps.
        /// </summary>
        public struct Select_
        {
            /// <summary>
            /// How many frames one f_Savebitmap call writes; loading turns a stored 0 into 1.
            /// </summary>
            public int number_frame_save;
            /// <summary>
            /// Play button state: true while timer1 runs.
            /// </summary>
            public bool timer_state;
            /// <summary>
            /// Auto-save flag. When true, each save appends: Curent_Frame moves past the written
            /// frames and becomes the frame count. When false, frames are rewritten in place.
            /// </summary>
            public bool rec;
            /// <summary>
            /// Line colour for effect 1 in f_function_base_1.
            /// </summary>
            public Color color;
            /// <summary>
            /// The eight palette colours. The swatch buttons fill all eight with one colour, and
            /// the automatic button copies the custom set back in. Pencil and rectangle paint with
            /// entry Curent_Frame % 8.
            /// </summary>
            public Color[] colorS;
            /// <summary>
            /// The eight custom colours edited in the automatic-colour dialog. They are not kept in
            /// Config, so Form_Effect_Load resets them to fixed defaults.
            /// </summary>
            public Color[] colorS_backup;
            /// <summary>
            /// Map pixels given to each palette entry, so the map is 8 × color_lenth long along the
            /// shift axis. UP_date_map_toolStrip3 divides by it, which is why a stored 0 becomes 10
            /// on load.
            /// </summary>
            public int color_lenth;
            /// <summary>
            /// 1 gives flat palette blocks in the map; any other value gives darkening ramps.
            /// </summary>
            public int color_mode;
            /// <summary>
            /// Effect 0 to 10, chosen on toolStrip1. It also decides whether the map is laid out in
            /// columns or in rows.
            /// </summary>
            public int Effect;
            /// <summary>
            /// Map builder 0 to 4 used by UP_date_map_toolStrip3.
            /// </summary>
            public int map;
            /// <summary>
            /// Step counter for the effects. Taken modulo bm_lenth it picks the map column or row
            /// to feed in; each map rebuild resets it to 0.
            /// </summary>
            public int bm_count;
            /// <summary>
            /// Map length along the shift axis, set by the map builders.
            /// </summary>
            public int bm_lenth;
            public string bm_dir;
            public int start_frame;
            public int stop_frame;
            public int state_frame;
        }

        public Select_ select;
        /// <summary>
        /// Stream shared by QPFilm_Read and QPImage_Read for decoding. The save methods declare
        /// their own local stream with the same name.
        /// </summary>
        private MemoryStream ms;
        /// <summary>
        /// One stored selection: a copy of the grid points with their flags, the film shown in
        /// them, that film's frame count, and the destination and source rectangles used to scale
        /// its frames.
        /// </summary>
        public struct prjselect
        {
            public Rectangle[] DAT;
            public string FilmDIR;
            public int Lenth;
            public Rectangle CadrDisp;
            public Rectangle CadrSource;
        }
        /// <summary>
        /// Handles keys before the focused control does. S saves bm_base as a frame without an
        /// effect; it forces auto-save on for that one call so the frame is appended, then restores
        /// both flags. Delete stops playback. Only a bare S matches, because keyData carries
        /// modifier bits. The key is always passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.S)
            {
                bool rec = select.rec;
                select_function_enable = true;
                select.rec = true;
                f_Savebitmap();
                select.rec = rec;
                select_function_enable = false;
            }
            if (keyData == Keys.Delete)
            {
                timer1.Stop();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Wheel up zooms in with no limit; wheel down zooms out but not below 4. Playback stops
        /// first, and after the change the grid and the current frame are redrawn at the new scale.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            timer1.Stop();
            if (e.Delta > 0)
            {
                Zoom++;
            }
            if (e.Delta < 0)
            {
                if (Zoom > 4)
                {
                    Zoom--;
                }
            }
            // The zoom is kept as a byte, so a zoom of 260 would be stored as 4.
            Config[18] = (byte)Zoom;

            Update_BackgroundImage();
            Play_(Curent_Frame);
        }
        /// <summary>
        /// Builds the editing state in a fixed order: settings file, palette, grid bounds, blank
        /// bm_base, zoom, back buffer, stored options, colour map, toolbar highlights, tool, and
        /// finally the last frame.
        /// </summary>
        private void Form_Effect_Load(object sender, System.EventArgs e)
        {

            this.WindowState = FormWindowState.Maximized;
            // On the first run this writes an all-zero settings file and keeps the in-memory
            // zeros; later runs load the file. Either way, each zero-means-default check below
            // covers both cases.
            if (!File.Exists(file_path))
            {
                f_make_film_Create();
            }
            else
            {
                f_make_film_Read();
            }
            // Default palette: red, green, blue, yellow, magenta, cyan, white and brown. colorS
            // gets its own array, so changing it leaves the backup untouched.
            select.colorS_backup = new Color[8] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0), Color.FromArgb(255, 0, 255), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 255, 255), Color.Brown };
            select.colorS = new Color[8] { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0), Color.FromArgb(255, 0, 255), Color.FromArgb(0, 255, 255), Color.FromArgb(255, 255, 255), Color.Brown };
            // Provisional mode, replaced further down when Config[20] holds 0, 1 or 2.
            Mouse.Mode = "Select";
            // The map preview stays hidden, even though UP_date_map_toolStrip3 still assigns its
            // image.
            pictureBox2.Visible = false;
            toolStripButton29.Visible = false;
            // Provisional values: the map is set to 0 and frames per save are read from Config
            // further down.
            select.map = 1;
            select.number_frame_save = 1;
            // Frame count from MAX_Frame; the slider starts at its last position, and label4 shows
            // the count.
            trackBar1.Maximum = MAX_Frame;
            trackBar1.Value = MAX_Frame;
            label4.Text = trackBar1.Maximum.ToString();
            select.rec = true;
            // Finds the grid's bounding box: a and b end as the smallest and largest X, c and d as
            // the smallest and largest Y, starting from 10000 and 0. Every entry of DAT counts,
            // including ones still at (0,0). An empty DAT leaves the width below 1, and Bitmap
            // throws.
            int a, b, c, d, f, g, h;
            a = 10000; b = 0; c = 10000; d = 0;
            for (f = 0; f < DAT.Length; f++)
            {
                if (DAT[f].X < a) a = DAT[f].X;
                if (DAT[f].X > b) b = DAT[f].X;
                if (DAT[f].Y < c) c = DAT[f].Y;
                if (DAT[f].Y > d) d = DAT[f].Y;
            }
            // Top-left grid cell. Play_ and the pencil add or subtract it so that bitmap pixel
            // (0,0) lands on this cell.
            Offset_bm_screen.X = a;
            Offset_bm_screen.Y = c;
            // Inclusive size of the box: X running from 5 to 14 gives a width of 10.
            bm_screen = new Bitmap(b - a + 1, d - c + 1);
            // Blank frame of the project size, set black pixel by pixel. Prj must be positive, or
            // Bitmap throws.
            bm_base = new Bitmap(Prj.Width, Prj.Height);
            for (g = 0; g < Prj.Width; g++)
            {
                for (h = 0; h < Prj.Height; h++)
                {
                    bm_base.SetPixel(g, h, Color.Black);
                }
            }
            // Zoom from Config[18], where 0 means not stored yet. A stored 1 to 3 is the only way
            // to reach the one-pixel-per-pixel view, because the wheel and the zoom buttons stop
            // at 4.
            Zoom = Config[18];
            if (Zoom == 0)
            {
                Zoom = 10;
            }
            string m = dir;
            // Creates bm_Back, which Update_BackgroundImage draws into, so this call has to come
            // first.
            Update_SizeChanged();
            Update_BackgroundImage();
            // Stored options with zero meaning the default: colour length 10 and frames per save
            // 1. A nonzero Config[16] turns auto-save on.
            select.color_mode = Config[10];
            select.color_lenth = Config[12];
            if (select.color_lenth == 0)
            {
                select.color_lenth = 10;
            }
            select.number_frame_save = Config[14];
            if (select.number_frame_save == 0)
            {
                select.number_frame_save = 1;
            }
            if (Config[16] == 0)
            {
                select.rec = false;
            }
            else
            {
                select.rec = true;
            }
            // Starts with effects enabled for saves, map 0 and effect 0, whatever was used before
            // closing.
            select_function_enable = false;
            select.map = 0;
            select.Effect = 0;
            // Config[22] picks the palette. 0 keeps the eight defaults and highlights the
            // automatic button; 1 to 11 fill all eight entries with the matching swatch's colour.
            // Any other value keeps the defaults and highlights nothing.
            if (Config[22] == 0)
            {
                UPdate__color_ToolSprit2("color0");
            }
            if (Config[22] == 1)
            {
                Color p = Color.FromArgb(255, 255, 255);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color1");
            }
            if (Config[22] == 2)
            {
                Color p = Color.FromArgb(255, 0, 0);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color2");
            }
            if (Config[22] == 3)
            {
                Color p = Color.FromArgb(0, 255, 0);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color3");
            }
            if (Config[22] == 4)
            {
                Color p = Color.FromArgb(0, 0, 255);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color4");
            }
            if (Config[22] == 5)
            {
                Color p = Color.FromArgb(255, 255, 0);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color5");
            }
            if (Config[22] == 6)
            {
                Color p = Color.FromArgb(255, 0, 255);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color6");
            }
            if (Config[22] == 7)
            {
                Color p = Color.FromArgb(0, 255, 255);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color7");
            }
            if (Config[22] == 8)
            {
                Color p = Color.FromArgb(127, 200, 127);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color8");
            }
            if (Config[22] == 9)
            {
                Color p = Color.FromArgb(200, 127, 127);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color9");
            }
            if (Config[22] == 10)
            {
                Color p = Color.FromArgb(127, 127, 200);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color10");
            }
            if (Config[22] == 11)
            {
                Color p = Color.FromArgb(0, 0, 0);
                select.colorS = new Color[8] { p, p, p, p, p, p, p, p };
                UPdate__color_ToolSprit2("color11");
            }
            // Toolbar highlights and the colour map come after the palette and colour length,
            // because the map is built from both.
            Update_toolsprit3();
            Update_toolsprit1();
            // Builds map 0 for effect 0 with the loaded palette; color_lenth is already nonzero
            // here, as the map code divides by it.
            UP_date_map_toolStrip3(select.map);
            UP_date_Panel_2();
            Update_toolsprit4();
            Update_select_rec();
            // Restores the drawing tool from Config[20]: 0 normal, 1 pencil, 2 rectangle, each
            // with its cursor and highlighted button.
            if (Config[20] == 0)
            {
                Mouse.Mode = "NORMAL";
                pictureBox1.Cursor = Cursors.Default;
                UPdate__tool_ToolSprit2("NORMAL");
            }
            if (Config[20] == 1)
            {
                Mouse.Mode = "PENCEL";
                pictureBox1.Cursor = Cursors.Cross;
                UPdate__tool_ToolSprit2("PENCEL");
            }
            if (Config[20] == 2)
            {
                Mouse.Mode = "RECTANGEL";
                pictureBox1.Cursor = Cursors.Cross;
                UPdate__tool_ToolSprit2("RECTANGEL");
            }
            // When frames exist, Curent_Frame is set one past the last file so the next auto-save
            // appends, while the last written frame is shown. With MAX_Frame 12, files 0 to 11
            // exist, frame 11 is shown and loaded into bm_base, and the next save writes 12.
            if (trackBar1.Maximum != 0)
            {
                Curent_Frame = MAX_Frame;
                Play_(MAX_Frame - 1);
            }
        }
        /// <summary>
        /// With auto-save off, the effect and map toolbars and the colour mode and length buttons
        /// are disabled and turned grey; turning it on enables them again in gold.
        /// </summary>
        private void Update_select_rec()
        {
            if (!select.rec)
            {
                toolStrip1.Enabled = false;
                toolStripButton28.Enabled = false;
                toolStripButton25.Enabled = false;
                toolStrip3.Enabled = false;
                toolStripButton28.BackColor = Color.Gray;
                toolStripButton25.BackColor = Color.Gray;
            }
            else
            {
                toolStrip1.Enabled = true;
                toolStripButton28.Enabled = true;
                toolStripButton25.Enabled = true;
                toolStrip3.Enabled = true;
                toolStripButton28.BackColor = Color.Gold;
                toolStripButton25.BackColor = Color.Gold;
            }
        }
        /// <summary>
        /// Centres button1 horizontally in panel2, against its top edge.
        /// </summary>
        private void UP_date_Panel_2()
        {
            this.button1.Location = new System.Drawing.Point(panel2.Width / 2 - button1.Width / 2, 0);
        }
        /// <summary>
        /// Playback step: shows Curent_Frame, then advances it and wraps to 0 on reaching
        /// trackBar1.Maximum. With a maximum of 5 it cycles frames 0 to 4, and the slider follows.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Play_(Curent_Frame);
            label1.Text = Curent_Frame.ToString();
            Curent_Frame++;
            if (Curent_Frame >= trackBar1.Maximum)
            {
                Curent_Frame = 0;
            }
            trackBar1.Value = Curent_Frame;
        }
        /// <summary>
        /// Stops playback, saves the settings, then packs all frames into dir. QPFilm_Save closes
        /// the form with DialogResult.OK when it writes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            f_make_film_Save();
            QPFilm_Save(dir);
        }
        /// <summary>
        /// Creates the settings folder if it is missing and writes Config.Length zero bytes. The
        /// in-memory Config is still all zeros, so it matches the file.
        /// </summary>
        private void f_make_film_Create()
        {
            string path = Path.GetDirectoryName(file_path);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            byte[] a = new byte[Config.Length];
            for (int f = 0; f < a.Length; f++)
            {
                a[f] = 0;
            }
            BinaryWriter M = new BinaryWriter(File.Open(file_path, FileMode.Create));
            M.Write(a);
            M.Close();
        }
        /// <summary>
        /// ReadBytes returns fewer bytes when the file is shorter than Config.Length, so Config
        /// becomes a shorter array, and reads at offsets past its end then throw.
        /// </summary>
        private void f_make_film_Read()
        {
            BinaryReader M = new BinaryReader(File.Open(file_path, FileMode.Open));
            Config = M.ReadBytes(Config.Length);
            M.Close();
        }
        /// <summary>
        /// Marks byte 0 with 120 and rewrites the whole buffer, replacing the file.
        /// </summary>
        private void f_make_film_Save()
        {
            BinaryWriter M = new BinaryWriter(File.Open(file_path, FileMode.Create));
            Config[0] = 120;
            M.Write(Config);
            M.Close();
        }
        /// <summary>
        /// Writes the stored selections to DIR_Mix in the layout MIX_OPEN_mix reads.
        /// </summary>
        private void MIX_SAVE_mix()
        {
            if (File.Exists(DIR_Mix))
            {
                File.Delete(DIR_Mix);
            }
            BinaryWriter BWmix = new BinaryWriter(File.Open(DIR_Mix, FileMode.CreateNew));
            char[] da = new char[100];
            int H = 0;
            // Layout: a leading int of 1, then for each of the first 1000 slots eight ints for
            // CadrDisp and CadrSource, then Lenth, the point count with four ints per point, and
            // the path's char count followed by its chars. A null point list or null path is
            // written as a count of 0.
            BWmix.Write(1);
            for (int f = 0; f < 1000; f++)
            {
                BWmix.Write(PS[f].CadrDisp.X);
                BWmix.Write(PS[f].CadrDisp.Y);
                BWmix.Write(PS[f].CadrDisp.Width);
                BWmix.Write(PS[f].CadrDisp.Height);

                BWmix.Write(PS[f].CadrSource.X);
                BWmix.Write(PS[f].CadrSource.Y);
                BWmix.Write(PS[f].CadrSource.Width);
                BWmix.Write(PS[f].CadrSource.Height);

                BWmix.Write(PS[f].Lenth);

                if (PS[f].DAT != null)
                {
                    H = PS[f].DAT.Length;
                    BWmix.Write(H);
                    for (int c = 0; c < H; c++)
                    {
                        BWmix.Write(PS[f].DAT[c].X);
                        BWmix.Write(PS[f].DAT[c].Y);
                        BWmix.Write(PS[f].DAT[c].Width);
                        BWmix.Write(PS[f].DAT[c].Height);
                    }
                }
                else
                {
                    BWmix.Write(0);
                }
                if (PS[f].FilmDIR != null)
                {
                    da = PS[f].FilmDIR.ToCharArray();
                    // The count is in chars, and BinaryWriter writes them UTF-8 encoded; ReadChars
                    // with the same count decodes the same number of chars, so the path reads back
                    // intact.
                    BWmix.Write(da.Length);
                    BWmix.Write(da);
                }
                else
                {
                    BWmix.Write(0);
                }
            }
            BWmix.Close();
        }
        /// <summary>
        /// Reads the layout written by MIX_SAVE_mix into the first 1000 slots, then raises the
        /// frame count to the longest film those slots name.
        /// </summary>
        private void MIX_OPEN_mix(string direct)
        {
            BinaryReader BRmix = new BinaryReader(File.Open(direct, FileMode.Open));
            // The leading int holds the 1 written first; each slot follows in turn.
            int sizefilm = BRmix.ReadInt32();
            char[] da = new char[100];
            int H, D;
            for (int f = 0, d = 0; f < 1000; f++)
            {
                PS[f].CadrDisp.X = BRmix.ReadInt32();
                PS[f].CadrDisp.Y = BRmix.ReadInt32();
                PS[f].CadrDisp.Width = BRmix.ReadInt32();
                PS[f].CadrDisp.Height = BRmix.ReadInt32();

                PS[f].CadrSource.X = BRmix.ReadInt32();
                PS[f].CadrSource.Y = BRmix.ReadInt32();
                PS[f].CadrSource.Width = BRmix.ReadInt32();
                PS[f].CadrSource.Height = BRmix.ReadInt32();

                PS[f].Lenth = BRmix.ReadInt32();

                H = BRmix.ReadInt32();
                // A count of 0 leaves the slot's existing points untouched instead of clearing
                // them; a path count of 0 below does the same for FilmDIR.
                if (H > 0)
                {
                    PS[f].DAT = new Rectangle[H];

                    for (int c = 0; c < H; c++)
                    {
                        PS[f].DAT[c].X = BRmix.ReadInt32();
                        PS[f].DAT[c].Y = BRmix.ReadInt32();
                        PS[f].DAT[c].Width = BRmix.ReadInt32();
                        PS[f].DAT[c].Height = BRmix.ReadInt32();
                    }
                }
                D = BRmix.ReadInt32();
                if (D != 0)
                {
                    da = BRmix.ReadChars(D);
                    PS[f].FilmDIR = new string(da, 0, D);
                }
            }
            BRmix.Close();
            Update_MaxFrame();

        }
        /// <summary>
        /// Graphics over bm_Back, created anew on each background redraw.
        /// </summary>
        Graphics g_back;
        /// <summary>
        /// Back buffer the size of pictureBox1, shown as its background beneath the frame image.
        /// </summary>
        Bitmap bm_Back;
        Graphics g_screen;
        /// <summary>
        /// Bitmap the size of the grid's bounding box; Play_ and Play size their output images from
        /// it.
        /// </summary>
        public Bitmap bm_screen;
        /// <summary>
        /// Top-left grid cell: the offset between a bitmap pixel and its grid position.
        /// </summary>
        public Point Offset_bm_screen;
        /// <summary>
        /// One selection's film frame scaled into CadrDisp, rebuilt for each selection in Play.
        /// </summary>
        public Bitmap bm_Move;
        Graphics g_bm_Move;
        public Rectangle CadrDisp;
        public project Prj;
        /// <summary>
        /// Redraws the grid layer. It clears bm_Back, draws every DAT point, adds the rubber band
        /// during a drag, and sets the result as pictureBox1's background, so Play_'s frame image
        /// sits on top of it.
        /// </summary>
        private void Update_BackgroundImage()
        {
            g_back = Graphics.FromImage(bm_Back);
            g_back.Clear(Color.Black);
            int vs, hs;
            // Negated scroll values move grid cells left and up as the bars move right and down.
            vs = -this.vScrollBar1.Value;
            hs = -this.hScrollBar1.Value;
            // Each point is an outlined ellipse at (X − hScroll)·Zoom + Zoom/2; with Zoom 10, X 5
            // and hScroll 2 that is 35. Points with Width 0 are drawn lighter (180) than selected
            // ones (150). Play_ fills ellipses at the same spots for the frame's pixels.
            if (Zoom > 3)
            {

                for (int f = 0; f < DAT.Length; f++)
                {
                    if (DAT[f].Width == 0)
                    {
                        g_back.DrawEllipse(new Pen(new SolidBrush(Color.FromArgb(180, 180, 180))), (DAT[f].X + hs) * Zoom + Zoom / 2, (DAT[f].Y + vs) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                    }
                    else
                    {
                        g_back.DrawEllipse(new Pen(new SolidBrush(Color.FromArgb(150, 150, 150))), (DAT[f].X + hs) * Zoom + Zoom / 2, (DAT[f].Y + vs) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                    }
                }
            }
            else
            {
                // At zoom 3 or below, only the frame's outline is drawn, one pixel per pixel, at
                // its grid offset.
                int Xh, Yh;
                Xh = hs + Offset_bm_screen.X;
                Yh = vs + Offset_bm_screen.Y;
                g_back.DrawRectangle(new Pen(new SolidBrush(Color.FromArgb(255, 255, 255)), 1), new Rectangle(Xh, Yh, Prj.Width, Prj.Height));
            }


            // Rubber band with a size label at its lower-right corner. The label divides by the
            // cell size, so it counts cells: a band of 40 by 30 pixels at Zoom 10 reads 4 * 3.
            if (Mouse.Avtive)
            {
                if (Mouse.Mode == "RECTANGEL")
                {
                    int ZZ = 0;
                    if (Zoom > 3)
                    {
                        ZZ = Zoom;
                    }
                    else
                    {
                        ZZ = 1;
                    }
                    g_back.DrawRectangle(new Pen(Brushes.White, 2), Mouse.Cadr);
                    g_back.FillRectangle(Brushes.White, new Rectangle(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20, 70, 20));
                    string Cx = ((Mouse.Cadr.Width / ZZ)).ToString() + " * " + ((Mouse.Cadr.Height / ZZ)).ToString();
                    g_back.DrawString(Cx, new Font("tahoma", 10), Brushes.Black, new Point(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20));
                }
                // DeSelect draws the same band in red; its label always divides by Zoom.
                if (Mouse.Mode == "DeSelect")
                {
                    g_back.DrawRectangle(new Pen(Brushes.Red, 2), Mouse.Cadr);
                    g_back.FillRectangle(Brushes.Red, new Rectangle(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20, 70, 20));
                    string Cx = ((Mouse.Cadr.Width / Zoom)).ToString() + " * " + ((Mouse.Cadr.Height / Zoom)).ToString();
                    g_back.DrawString(Cx, new Font("tahoma", 10), Brushes.Black, new Point(Mouse.Cadr.X + Mouse.Cadr.Width, Mouse.Cadr.Y + Mouse.Cadr.Height - 20));
                }
            }
            // Refresh repaints at once, so the band follows the mouse during a drag.
            pictureBox1.BackgroundImage = bm_Back;
            pictureBox1.Refresh();

        }
        /// <summary>
        /// Sizes bm_Back to the picture box as it is at the call, which comes only from
        /// Form_Effect_Load, and positions button1 from panel5's size.
        /// </summary>
        private void Update_SizeChanged()
        {
            bm_Back = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            this.button1.Location = new System.Drawing.Point(panel5.Width / 2 - button1.Width / 2, panel5.Height / 2 - button1.Height / 2);
        }
        /// <summary>
        /// Starts a drag. The right button begins panning; the left button begins a rubber band
        /// when the rectangle tool is active. The middle button is only recorded.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Mouse.Buttons = "Right";
                pictureBox1.Cursor = Cursors.Hand;
                Mouse.Avtive = true;
                // Pan anchor in canvas pixels, snapped to a cell: Zoom 10, e.X 57 and hScroll 3
                // give (5 + 3)·10 = 80.
                Mouse.Start.X = (e.X / Zoom  + hScrollBar1.Value) * Zoom;
                Mouse.Start.Y = (e.Y / Zoom  + vScrollBar1.Value) * Zoom;

                Mouse.hScrollBar1_start = hScrollBar1.Value;
                Mouse.vScrollBar1_start = vScrollBar1.Value;
            }
            if (e.Button == MouseButtons.Middle)
            {
                Mouse.Buttons = "Middle";
            }
            if (e.Button == MouseButtons.Left)
            {
                // Any left press marks a drag as active, which MouseUp needs before the pencil
                // paints on release.
                Mouse.Buttons = "Left";
                Mouse.Avtive = true;
                if (Mouse.Mode == "RECTANGEL")
                {
                    Mouse.Avtive = true;
                    BS_loction_x = 0; BS_loction_y = 0;
                    // Anchor snapped to the centre of the cell under the mouse, in canvas pixels,
                    // which is where the grid draws that cell. At zoom 3 or below, cells are
                    // single pixels.
                    if (Zoom > 3)
                    {
                        Mouse.Start.X = (e.X / Zoom + hScrollBar1.Value) * Zoom + Zoom / 2;
                        Mouse.Start.Y = (e.Y / Zoom + vScrollBar1.Value) * Zoom + Zoom / 2;
                    }
                    else
                    {
                        Mouse.Start.X = e.X / 1 + hScrollBar1.Value;
                        Mouse.Start.Y = e.Y / 1 + vScrollBar1.Value;
                    }
                    // The band starts empty, at the mouse point in picture-box pixels.
                    Mouse.Cadr.X = e.X;
                    Mouse.Cadr.Y = e.Y;
                    Mouse.Cadr.Width = 0;
                    Mouse.Cadr.Height = 0;
                    Mouse.vScrollBar1_start = vScrollBar1.Value;
                    Mouse.hScrollBar1_start = hScrollBar1.Value;
                }
            }
        }
        /// <summary>
        /// Continues a drag: the pencil paints cells, the rectangle tool updates the rubber band,
        /// and the right button pans.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (Mouse.Buttons == "Left")
            {
                if (Mouse.Mode == "PENCEL")
                {
                    int Xr, Yr, ZZ;
                    // Bitmap pixel under the mouse. Subtracting Zoom/2 undoes the half-cell shift
                    // used when drawing: with Zoom 10, no scroll and Offset 0, e.X 37 gives (37 −
                    // 5)/10 = 3, the cell whose ellipse spans 35 to 43.
                    Xr = (e.X - Zoom / 2) / Zoom + hScrollBar1.Value - Offset_bm_screen.X;
                    Yr = (e.Y - Zoom / 2) / Zoom + vScrollBar1.Value - Offset_bm_screen.Y;
                    // Acts only when the mouse has reached a different cell than the last painted
                    // one, so small moves within a cell write nothing.
                    if (Xr != Mouse.Start.X || Yr != Mouse.Start.Y)
                    {
                        if (Zoom > 3)
                        {
                            Mouse.Start.X = (e.X - Zoom / 2) / Zoom + hScrollBar1.Value - Offset_bm_screen.X;
                            Mouse.Start.Y = (e.Y - Zoom / 2) / Zoom + vScrollBar1.Value - Offset_bm_screen.Y;
                        }
                        else
                        {
                            Mouse.Start.X = e.X / 1 + hScrollBar1.Value - Offset_bm_screen.X;
                            Mouse.Start.Y = e.Y / 1 + vScrollBar1.Value - Offset_bm_screen.Y;
                        }
                        label3.Text = Mouse.Start.ToString();
                        // Pixels outside bm_base are ignored.
                        if (Mouse.Start.X >= 0 && Mouse.Start.X < bm_base.Width && 
                            Mouse.Start.Y >= 0 && Mouse.Start.Y < bm_base.Height)
                        {
                            // The colour cycles through the palette by frame index: frame 10
                            // paints with entry 2.
                            ZZ = Curent_Frame % 8;
                            bm_base.SetPixel(Mouse.Start.X, Mouse.Start.Y, select.colorS[ZZ]);
                            // Each painted cell is saved without the effect. With auto-save on,
                            // every new cell becomes a new frame, so a stroke records the order it
                            // was drawn in.
                            select_function_enable = true;
                            f_Savebitmap();
                            select_function_enable = false;
                        }
                    }
                }
                if (Mouse.Mode == "RECTANGEL")
                {
                    int Zz = 0;
                    if (Zoom > 3)
                    {
                        Zz = Zoom;
                    }
                    else
                    {
                        Zz = 1;
                    }
                    // End point snapped to a cell centre; MouseUp compares it with Start to skip
                    // clicks that drew no band.
                    Mouse.Stop.X = (e.X / Zz + hScrollBar1.Value) * Zz + Zz / 2;
                    Mouse.Stop.Y = (e.Y / Zz + vScrollBar1.Value) * Zz + Zz / 2;
                    if (Mouse.Avtive)
                    {
                        // Mouse position in canvas pixels, screen pixels plus scroll times cell
                        // size: the same space as Start.
                        int a = e.X + hScrollBar1.Value * Zz;
                        int b = e.Y + vScrollBar1.Value * Zz;
                        DrowSelect(a, b);
                        Update_BackgroundImage();
                    }
                }
            }
            if (Mouse.Buttons == "Right")
            {
                if (Mouse.Avtive)
                {
                    // Pixel distance dragged, snapped to cells and measured from the scroll values
                    // at drag start; dividing by Zoom gives the new scroll. With Start.X 80 at
                    // hScroll 3, moving to e.X 27 gives 80 − 50 = 30, so hScroll becomes 6 and the
                    // content follows the hand.
                    int X = (Mouse.Start.X - (e.X / Zoom + Mouse.hScrollBar1_start) * Zoom);
                    int Y = (Mouse.Start.Y - (e.Y / Zoom + Mouse.vScrollBar1_start) * Zoom);
                    label3.Text = X.ToString() + "  " + Y.ToString();
                    int HH = X / Zoom + Mouse.hScrollBar1_start;
                    int VV = Y / Zoom + Mouse.vScrollBar1_start;
                    // New scroll values are applied only from 0 to 299, inside the bars' range of
                    // 0 to 1000; anything else keeps the old value on that axis.
                    if(HH>=0 && HH < 300)
                    {
                   hScrollBar1.Value = HH;
                    }
                    if (VV >= 0 && VV < 300)
                    {
                        vScrollBar1.Value = VV;
                    }
                    Update_BackgroundImage();
                    // The frame is redrawn too, since its image is drawn with the scroll offsets.
                    Play_(Curent_Frame);
                }
            }
        }
        /// <summary>
        /// Finishes a drag: the pencil paints the release cell, the rectangle tool fills the band
        /// into bm_base, and a right release restores the tool's cursor.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {

            if (Mouse.Buttons == "Left")
            {
                if (Mouse.Avtive)
                {
                    int ZZ;
                    if (Mouse.Mode == "PENCEL")
                    {

                        // Same cell mapping as in MouseMove, but without the changed-cell check,
                        // so every click or release paints and saves once.
                        if (Zoom > 3)
                        {
                            Mouse.Start.X = (e.X - Zoom / 2) / Zoom + hScrollBar1.Value - Offset_bm_screen.X;
                            Mouse.Start.Y = (e.Y - Zoom / 2) / Zoom + vScrollBar1.Value - Offset_bm_screen.Y;
                        }
                        else
                        {
                            Mouse.Start.X = e.X / 1 + hScrollBar1.Value - Offset_bm_screen.X;
                            Mouse.Start.Y = e.Y / 1 + vScrollBar1.Value - Offset_bm_screen.Y;
                        }
                        label3.Text = Mouse.Start.ToString();
                        if (Mouse.Start.X >= 0 && Mouse.Start.X < bm_base.Width && 
                            Mouse.Start.Y >= 0 && Mouse.Start.Y < bm_base.Height)
                        {
                            ZZ = Curent_Frame % 8;
                            bm_base.SetPixel(Mouse.Start.X, Mouse.Start.Y, select.colorS[ZZ]);
                            select_function_enable = true;
                            f_Savebitmap();
                            select_function_enable = false;
                        }
                    }
                    if (Mouse.Mode == "RECTANGEL")
                    {
                        int Zz = 0;
                        // Ends the band before filling, so the final background redraw no longer
                        // shows it.
                        Mouse.Avtive = false;
                        if (Mouse.Start != Mouse.Stop)
                        {
                            if (Zoom > 3)
                            {
                                Zz = Zoom;
                            }
                            else
                            {
                                Zz = 1;
                            }
                            // Recomputes the final band from the release point, then converts it
                            // to cells: band pixels divided by cell size, minus the grid offset,
                            // plus scroll. With Zoom 10, no scroll and Offset 0, pressing at 37
                            // and releasing at 78 gives Start.X 35, a width of 43 rounded down to
                            // 40, so Hx 3 and Hd 4, filling cells 3 to 6.
                            int a = e.X + hScrollBar1.Value * Zz;
                            int b = e.Y + vScrollBar1.Value * Zz;
                            DrowSelect(a, b);
                            int Hx = Mouse.Cadr.X /Zz- Offset_bm_screen.X  + hScrollBar1.Value ;
                            int Vy = Mouse.Cadr.Y /Zz- Offset_bm_screen.Y  + vScrollBar1.Value ;
                            int Hd = Mouse.Cadr.Width / Zz;
                            int Vd = Mouse.Cadr.Height / Zz;
                            label3.Text = Hx.ToString() + "  " + Vy.ToString() + "  " + Hd.ToString() + Vd.ToString();
                            // The fill colour is palette entry Curent_Frame % 8. Cells outside
                            // bm_base are skipped, and the whole fill is saved as one frame
                            // without the effect.
                            ZZ = Curent_Frame % 8;
                            for (int f = Hx; f < Hx + Hd; f++)
                            {
                                for (int g = Vy; g < Vy + Vd; g++)
                                {
                                    if (f >= 0 && f < bm_base.Width && g >= 0 && g < bm_base.Height)
                                    {
                                        bm_base.SetPixel(f, g, select.colorS[ZZ]);
                                    }
                                }
                            }
                            select_function_enable = true;
                            f_Savebitmap();
                            select_function_enable = false;
                        }
                        Update_BackgroundImage();
                    }
                }
            }
            // A right release ends panning and restores the current tool's cursor.
            if (Mouse.Buttons == "Right")
            {
                Mouse.Avtive = false;
                if (Mouse.Mode == "PENCEL" || Mouse.Mode == "RECTANGEL")
                {
                    pictureBox1.Cursor = Cursors.Cross;
                }
                if (Mouse.Mode == "NORMAL")
                {
                    pictureBox1.Cursor = Cursors.Default;
                }
                Update_BackgroundImage();
            }
            Mouse.Buttons = "NO";
        }
        /// <summary>
        /// Derives the rubber band from Start and a mouse point ex, ey in canvas pixels. Both are
        /// snapped, so the band spans whole cells.
        /// </summary>
        private void DrowSelect(int ex, int ey)
        {
            int Zz = 0;
            if (Zoom > 3)
            {
                Zz = Zoom;
            }
            else
            {
                Zz = 1;
            }
            Mouse.size = new Size(Math.Abs(ex - Mouse.Start.X), Math.Abs(ey - Mouse.Start.Y));
            // Rounds the size down to whole cells: 43 at Zoom 10 becomes 40.
            Mouse.size = new Size(Mouse.size.Width / Zz * Zz, Mouse.size.Height / Zz * Zz);
            // Picks the corner that is top-left whatever the drag direction. When ex equals
            // Start.X or ey equals Start.Y, no case matches and the previous corner is kept.
            if (ex > Mouse.Start.X && ey > Mouse.Start.Y)
            {
                Mouse.temp_loc1 = Mouse.Start;
            }
            if (ex < Mouse.Start.X && ey < Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new Point(ex, ey);
            }
            if (ex > Mouse.Start.X && ey < Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new Point(Mouse.Start.X, ey);
            }
            if (ex < Mouse.Start.X && ey > Mouse.Start.Y)
            {
                Mouse.temp_loc1 = new Point(ex, Mouse.Start.Y);
            }

            // Back to picture-box pixels by removing the scroll, so the band is drawn under the
            // mouse.
            Mouse.Cadr = new Rectangle(Mouse.temp_loc1.X - hScrollBar1.Value * Zz, Mouse.temp_loc1.Y - vScrollBar1.Value * Zz, Mouse.size.Width, Mouse.size.Height);

        }
        /// <summary>
        /// After a Yes, clears the selected point list, unflags every grid point and forgets the
        /// selection index; nothing is redrawn here.
        /// </summary>
        private void Point_DeSelectALL()
        {
            DialogResult a = MessageBox.Show("غیر فعال کردن پوینتها انتخاب شده", "توجه", MessageBoxButtons.YesNo);
            if (a == DialogResult.Yes)
            {
                BS = new Point[0];
                for (int f = 0; f < DAT.Length; f++)
                {
                    DAT[f].Width = 0;
                }
                PS_index = -1;
            }
        }
        /// <summary>
        /// Loads frame F from Work\FMFH\F.bmp onto bm_base and draws it over the grid into a fresh
        /// image, which becomes pictureBox1.Image. Because it writes into bm_base, every frame
        /// shown becomes the starting image for the next edit or effect.
        /// </summary>
        private Bitmap Play_(int F)
        {
            Bitmap bm = new Bitmap(bm_screen.Width, bm_screen.Height);
            Bitmap Back = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            try
            {
                int Hs, Vs;
                Vs = -this.vScrollBar1.Value;
                Hs = -this.hScrollBar1.Value;
                string dir_work_1 = Application.StartupPath + "\\Work\\FMFH\\";
                string dir_quick = dir_work_1 + F.ToString() + ".bmp";
                Graphics ggb = Graphics.FromImage(Back);
                Graphics ggs = Graphics.FromImage(bm_base);
                
                // A missing file yields QPImage_Read's blank bitmap, which is fully transparent,
                // so drawing it leaves bm_base as it was.
                ggs.DrawImage(QPImage_Read(dir_quick), new Point(0, 0));
                Color clr = Color.Black;
                // Each pixel becomes a filled ellipse at its grid cell, (d + Offset.X −
                // hScroll)·Zoom + Zoom/2, the same spot Update_BackgroundImage outlines. At zoom 3
                // or below, pixels are copied one to one.
                for (int d = 0; d < bm_base.Width; d++)
                {
                    for (int v = 0; v < bm_base.Height; v++)
                    {
                        clr = bm_base.GetPixel(d, v);
                        if (Zoom > 3)
                        {
                            ggb.FillEllipse(new SolidBrush(clr), (d + Hs+Offset_bm_screen.X) * Zoom + Zoom / 2, (v + Vs+Offset_bm_screen.Y) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                        }
                        else
                        {
                   // A coordinate outside Back makes SetPixel throw, which ends the drawing and
                   // lands in the catch below.
                   Back.SetPixel((d +Offset_bm_screen.X + Hs) , (v + Offset_bm_screen.Y +Vs) * 1, clr);
                        }
                    }
                }
                pictureBox1.Image = Back;
                pictureBox1.Refresh();
                label1.Text = F.ToString();
            }
            catch
            {
                MessageBox.Show("خطا در نوشتن کانفیگ");
            }
            return bm;
        }
        /// <summary>
        /// Builds an output frame from the stored selections. For each one with a film, it reads
        /// frame F modulo the film's length, scales CadrSource into CadrDisp, and copies the colour
        /// at each selected point into bm at the point's position less the grid offset, also
        /// painting it on the back buffer. Film_Conver_QPF calls it once per frame.
        /// </summary>
        private Bitmap Play(int F)
        {
            Bitmap bm = new Bitmap(bm_screen.Width, bm_screen.Height);
            try
            {
                int Hs, Vs;
                Vs = -this.vScrollBar1.Value;
                Hs = -this.hScrollBar1.Value;
                Bitmap bm1 = new Bitmap(bm_screen.Width, bm_screen.Height);
                Graphics g2 = Graphics.FromImage(bm1);
                Color clr = Color.Black;

                int Xd = 0, Yd = 0;
                for (int m = 0; m < 1000; m++)
                {

                    if (PS[m].FilmDIR != null)
                    {
                        bm_Move = new Bitmap(PS[m].CadrDisp.Width, PS[m].CadrDisp.Height);
                        g_bm_Move = Graphics.FromImage(bm_Move);
                        g_bm_Move.Clear(Color.Black);
                        // F % Lenth loops shorter films: frame 25 of a 10-frame film is its frame
                        // 5. A Lenth of 0 throws and ends in the catch.
                        g_bm_Move.DrawImage(QPFilm_Read(PS[m].FilmDIR, F % PS[m].Lenth), PS[m].CadrDisp, PS[m].CadrSource, GraphicsUnit.Pixel);

                        for (int f = 0; f < PS[m].DAT.Length; f++)
                        {
                            if (PS[m].DAT[f].Width == 1)
                            {
                                Xd = PS[m].DAT[f].X;
                                Yd = PS[m].DAT[f].Y;
                                clr = Color.Black;
                                // Points beyond the right or bottom edge of the scaled frame stay
                                // black.
                                if (Xd - Offset_bm_screen.X < bm_Move.Width && Yd - Offset_bm_screen.Y < bm_Move.Height)
                                {
                                    clr = bm_Move.GetPixel(Xd - Offset_bm_screen.X, Yd - Offset_bm_screen.Y);
                                }
                                if (Xd - Offset_bm_screen.X < bm.Width && Yd - Offset_bm_screen.Y < bm.Height)
                                {
                                    bm.SetPixel(Xd - Offset_bm_screen.X, Yd - Offset_bm_screen.Y, clr);
                                }
                                g_back.FillEllipse(new SolidBrush(clr), (PS[m].DAT[f].X + Hs) * Zoom + Zoom / 2, (PS[m].DAT[f].Y + Vs) * Zoom + Zoom / 2, Zoom - 2, Zoom - 2);
                            }
                        }
                    }
                }
                pictureBox1.Image = bm1;
            }
            catch
            {
                MessageBox.Show("خطا در نوشتن کانفیگ");
            }
            return bm;
        }

        /// <summary>
        /// Reads frame f of a packed film. Layout: five ints, then width, height and frame count,
        /// making a 32-byte header; then one long per frame holding the cumulative end offset of
        /// its PNG data; then the data itself.
        /// </summary>
        public Image QPFilm_Read(string dir, int f)
        {
            Image img = new Bitmap(10, 10);
            if (File.Exists(dir))
            {
                try
                {
                    BinaryReader BR;
                    BR = new BinaryReader(File.Open(dir, FileMode.Open));
                    int ID = 0;
                    ID = BR.ReadInt32();
                    ID = BR.ReadInt32();
                    ID = BR.ReadInt32();
                    ID = BR.ReadInt32();
                    ID = BR.ReadInt32();
                    int img_W = BR.ReadInt32();
                    int img_H = BR.ReadInt32();
                    int Frame = BR.ReadInt32();
                    long index = 0;
                    // A frame starts where the previous one ends, or at 0 for frame 0, and ends at
                    // its own table entry. With sizes 100, 120 and 90 the table is 100, 220, 310,
                    // so frame 1 starts at 32 + 3·8 + 100 = 156 and is 120 bytes long.
                    if (f != 0)
                    {
                        BR.BaseStream.Seek((f - 1) * 8 + 32, SeekOrigin.Begin);
                        index = BR.ReadInt64();
                    }
                    BR.BaseStream.Seek((f) * 8 + 32, SeekOrigin.Begin);
                    long index_1 = BR.ReadInt64();
                    BR.BaseStream.Seek((Frame * 8) + 32 + index, SeekOrigin.Begin);
                    byte[] x = BR.ReadBytes((int)(index_1 - index));

                    ms = new MemoryStream(x);
                    // Copied into a new Bitmap, so the result no longer depends on the stream
                    // closed next.
                    using (Image read = Image.FromStream(ms))
                    {
                        img = new Bitmap(read);
                    }
                    ms.Close();
                    BR.Close();
                }
                catch (Exception R)
                {
                    label3.Text = R.Message;
                }
            }
            return img;
        }
        /// <summary>
        /// Packs frames 0 to trackBar1.Maximum − 1 into dir, in the layout QPFilm_Read reads, but
        /// only when there are more than 10 frames. Otherwise it shows a message, writes nothing
        /// and leaves the form open.
        /// </summary>
        private void QPFilm_Save(string dir_save)
        {
            MAX_Frame = trackBar1.Maximum;
            if (trackBar1.Maximum > 10)
            {
                Prj.Width = bm_base.Width;
                Prj.Height = bm_base.Height;
                // Deletes any existing film first, so FileMode.CreateNew can open a new one.
                if (File.Exists(dir_save))
                {
                    File.Delete(dir_save);
                }
                BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.CreateNew));
                MemoryStream ms = new MemoryStream();
                Image img = new Bitmap(100, 100);
                Bitmap b_im = new Bitmap(Prj.Width, Prj.Height);
                long[] DIR = new long[MAX_Frame];
                progressBar1.Maximum = MAX_Frame;
                string dir_work_1 = Application.StartupPath + "\\Work\\FMFH\\";
                string dir_local;
                // Each work file is re-encoded as PNG into one growing stream; the stream length
                // after each frame is that frame's cumulative end offset.
                for (int f = 0; f < MAX_Frame; f++)
                {
                    dir_local = dir_work_1 + f.ToString() + ".bmp";
                    // A missing frame file comes back as a blank Prj-sized image, so the film
                    // keeps one entry per frame number.
                    img = new Bitmap(QPImage_Read(dir_local));

                    img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    DIR[f] = ms.Length;
                    progressBar1.Value = f;
                }
                // Header: five zero ints, the width and height of the last frame read, and the
                // frame count; the offset table and the data follow.
                int jh = 0;
                BW.Write(jh);
                BW.Write(jh);
                BW.Write(jh);
                BW.Write(jh);
                BW.Write(jh);
                BW.Write(img.Width);
                BW.Write(img.Height);
                BW.Write(DIR.Length);
                for (int f = 0; f < DIR.Length; f++)
                {
                    BW.Write(DIR[f]);
                }
                byte[] DAT = ms.ToArray();
                BW.Write(DAT);
                BW.Close();
                // Closing with OK tells the caller the film was written.
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("هیج ذخیره سازی انجام نشده");
            }
        }
        /// <summary>
        /// Returns a film's header as eight ints: [0] width, [1] height, [2] frame count, [3] to
        /// [7] the five leading ints. All eight are zero when the file is missing or unreadable.
        /// </summary>
        public int[] QPFilm_Info(string dir)
        {
            int[] A = new int[8];
            if (File.Exists(dir))
            {
                BinaryReader BR = null;
                try
                {
                    BR = new BinaryReader(File.Open(dir, FileMode.Open));

                    A[3] = BR.ReadInt32();
                    A[4] = BR.ReadInt32();
                    A[5] = BR.ReadInt32();
                    A[6] = BR.ReadInt32();
                    A[7] = BR.ReadInt32();
                    A[0] = BR.ReadInt32();
                    A[1] = BR.ReadInt32();
                    A[2] = BR.ReadInt32();
                    BR.Close();
                }
                catch (Exception R)
                {
                    label3.Text = R.Message;
                }
            }
            return A;
        }
        /// <summary>
        /// Loads a whole frame file into memory and decodes it by its content, so PNG bytes in a
        /// .bmp file load fine. On a missing file or an error it returns a blank Prj-sized bitmap
        /// and puts any message in label3.
        /// </summary>
        public Image QPImage_Read(string dir)
        {
            Image img = new Bitmap(Prj.Width,Prj.Height);
            if (File.Exists(dir))
            {
                try
                {
                    BinaryReader BR = new BinaryReader(File.Open(dir, FileMode.Open));
                    byte[] x = BR.ReadBytes((int)BR.BaseStream.Length);
                    ms = new MemoryStream(x);
                    using (Image read = Image.FromStream(ms))
                    {
                        img = new Bitmap(read);
                    }
                    ms.Close();
                    BR.Close();
                }
                catch (Exception R)
                {
                    label3.Text = R.Message;
                }
            }
            return img;
        }
        /// <summary>
        /// Writes bm_base as PNG bytes to dir_save, replacing any file; the .bmp name does not
        /// change the format. Prj is set to bm_base's size first.
        /// </summary>
        private void QPImage_Save(string dir_save)
        {
            Prj.Width = bm_base.Width;
            Prj.Height = bm_base.Height;
            if (File.Exists(dir_save))
            {
                File.Delete(dir_save);
            }
            BinaryWriter BW = new BinaryWriter(File.Open(dir_save, FileMode.CreateNew));
            MemoryStream ms = new MemoryStream();
            Image img = new Bitmap(100, 100);
            Bitmap b_im = new Bitmap(Prj.Width , Prj.Height );

            img = new Bitmap(bm_base);

            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

            byte[] DAT = ms.ToArray();
            BW.Write(DAT);
            BW.Close();
        }
        /// <summary>
        /// Gives the picture box focus whenever the mouse enters it.
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Focus();
        }

        /// <summary>
        /// Makes the selection in PS[index] current. It unflags all grid points, then for each
        /// flagged stored point copies its position into the same DAT slot and appends it to BS.
        /// The stored list must be no longer than DAT; a negative index does nothing.
        /// </summary>
        private void UpDate_Listbox1(int index)
        {
            if (index > -1)
            {
                int d;
                for (d = 0; d < DAT.Length; d++)
                {
                    DAT[d].Width = 0;
                }
                // BS then grows by one element per flagged point, so three flagged points give a
                // three-element list.
                System.Array.Resize(ref BS, 0);

                int H1 = 0;
                d = 0;
                for (; d < PS[index].DAT.Length; d++)
                {
                    if (PS[index].DAT[d].Width == 1)
                    {
                        DAT[d].X = PS[index].DAT[d].X;
                        DAT[d].Y = PS[index].DAT[d].Y;
                        DAT[d].Width = 1;
                        System.Array.Resize(ref BS, H1 + 1);
                        BS[H1].X = PS[index].DAT[d].X;
                        BS[H1].Y = PS[index].DAT[d].Y;
                        H1++;
                    }
                    else
                    {
                        DAT[d].Width = 0;
                    }
                }

                Update_BackgroundImage();
            }
        }
        /// <summary>
        /// Offsets reset to zero whenever a rectangle drag starts.
        /// </summary>
        public int BS_loction_x = 0;
        public int BS_loction_y = 0;
        /// <summary>
        /// Positions of the currently selected points. It is rebuilt from a stored selection or
        /// cleared by Point_DeSelectALL, and Save_Select checks it is non-empty.
        /// </summary>
        public Point[] BS;
        /// <summary>
        /// Raises MAX_Frame to the longest frame count among films named in the first 1000
        /// selections; it never lowers it. The progress bar gets two spare steps beyond that.
        /// </summary>
        private void Update_MaxFrame()
        {
            int M = 0;
            for (int f = 0; f < 1000; f++)
            {
                if (PS[f].FilmDIR != null)
                {
                    int[] D = QPFilm_Info(PS[f].FilmDIR);
                    // The frame count sits at index 2 of QPFilm_Info's result.
                    if (D[2] >= M)
                    {
                        M = D[2];
                    }
                }
            }
            if (M > MAX_Frame)
            {
                MAX_Frame = M;
            }
            progressBar1.Maximum = MAX_Frame + 2;
            int H = MAX_Frame;
        }
        /// <summary>
        /// Starts playback; timer1_Tick then advances the frames.
        /// </summary>
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            timer1.Start();
        }

        /// <summary>
        /// Stops playback.
        /// </summary>
        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// Stores the current grid flags as a new selection in the first slot with no point list,
        /// and remembers that slot. Nothing happens when BS is null or empty. If all 10000 slots
        /// are in use, A ends at 10000 and the next line throws.
        /// </summary>
        private void Save_Select()
        {
            if (BS != null)
            {
                if (BS.Length > 0)
                {
                    int A = 0;
                    for (A = 0; A < 10000; A++)
                    {
                        if (PS[A].DAT == null)
                        {
                            break;
                        }
                    }
                    // Copies X, Y and the selection flag of every grid point, so the stored list
                    // has DAT's length.
                    PS[A].DAT = new Rectangle[this.DAT.Length];
                    for (int f = 0; f < this.DAT.Length; f++)
                    {
                        PS[A].DAT[f].X = this.DAT[f].X;
                        PS[A].DAT[f].Y = this.DAT[f].Y;
                        PS[A].DAT[f].Width = DAT[f].Width;
                    }

                    PS_index = A;
                }
            }
        }


        /// <summary>
        /// Renders every frame through Play and packs them into dir in the same layout as
        /// QPFilm_Save. FileMode.CreateNew makes the open throw if a file already exists at dir.
        /// </summary>
        private void Film_Conver_QPF()
        {
            BinaryWriter BW = new BinaryWriter(File.Open(dir, FileMode.CreateNew));
            MemoryStream ms = new MemoryStream();
            Image img = new Bitmap(100, 100);
            long[] DIR = new long[10];
            Bitmap bmin = new Bitmap(bm_screen.Width, bm_screen.Height);
            DIR = new long[MAX_Frame];
            for (int f = 0; f < MAX_Frame; f++)
            {
                bmin = Play(f);
                img = new Bitmap(bmin);
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // Cumulative end offset of this frame's PNG data, as in QPFilm_Save.
                DIR[f] = ms.Length;
                progressBar1.Value = f;
            }
            int jh = 0;
            BW.Write(jh);
            BW.Write(jh);
            BW.Write(jh);
            BW.Write(jh);
            BW.Write(jh);
            BW.Write(img.Width);
            BW.Write(img.Height);
            BW.Write(DIR.Length);
            for (int f = 0; f < DIR.Length; f++)
            {
                BW.Write(DIR[f]);
            }
            byte[] DAT = ms.ToArray();
            BW.Write(DAT);
            BW.Close();
        }

        /// <summary>
        /// Selections are listed 32 pixels apart: a click at y 70 picks slot 2. That slot is then
        /// loaded the same way UpDate_Listbox1 does it.
        /// </summary>
        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            PS_index = e.Y / 32;
            if (PS[PS_index].DAT != null)
            {
                if (PS_index > -1)
                {
                    int d;
                    for (d = 0; d < DAT.Length; d++)
                    {
                        DAT[d].Width = 0;
                    }
                    System.Array.Resize(ref BS, 0);

                    int H1 = 0;
                    d = 0;
                    for (; d < PS[PS_index].DAT.Length; d++)
                    {
                        if (PS[PS_index].DAT[d].Width == 1)
                        {
                            DAT[d].X = PS[PS_index].DAT[d].X;
                            DAT[d].Y = PS[PS_index].DAT[d].Y;
                            DAT[d].Width = 1;
                            System.Array.Resize(ref BS, H1 + 1);
                            BS[H1].X = PS[PS_index].DAT[d].X;
                            BS[H1].Y = PS[PS_index].DAT[d].Y;
                            H1++;
                        }
                        else
                        {
                            DAT[d].Width = 0;
                        }
                    }

                    Update_BackgroundImage();
                }
            }
        }

        /// <summary>
        /// Redraws only the grid; the frame image is left as it was.
        /// </summary>
        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
        }
        /// <summary>
        /// Shows the frame chosen on the slider. Since Play_ loads it into bm_base, the next edit
        /// continues from that frame.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            Curent_Frame = trackBar1.Value;
            Play_(Curent_Frame);
        }
        /// <summary>
        /// Saves bm_base as number_frame_save consecutive frames starting at Curent_Frame, running
        /// one effect step before each unless select_function_enable is set. With Curent_Frame 5
        /// and three frames per save, frames 5, 6 and 7 are written, each one step further on.
        /// </summary>
        private void f_Savebitmap()
        {
            string dir_work_1 = Application.StartupPath + "\\Work\\FMFH\\";
            string dir = "";
            progressBar2.Maximum = select.number_frame_save;
            for (int f = 0; f < select.number_frame_save; f++)
            {
                if (!select_function_enable)
                {
                    f_function();
                }
                // The file name is the frame index: frame 7 goes to Work\FMFH\7.bmp, the path
                // Play_ and QPFilm_Save read from.
                dir = dir_work_1 + (Curent_Frame + f).ToString() + ".bmp";

                QPImage_Save(dir);
                progressBar2.Value = f;
            }
            // Auto-save moves past the written frames and makes that the frame count: in the
            // example, Curent_Frame and the count become 8 and frame 7 is shown. Saving mid-film
            // sets the count below any later files, e.g. 20 frames become 8, and QPFilm_Save then
            // packs only those.
            if (select.rec)
            {
                Curent_Frame += select.number_frame_save;
                Play_(Curent_Frame - 1);
                trackBar1.Maximum = Curent_Frame;
                MAX_Frame = trackBar1.Maximum;
                label4.Text = trackBar1.Maximum.ToString();
            }
            else
            {
                Play_(Curent_Frame);
            }
            trackBar1.Value = Curent_Frame;
        }
        /// <summary>
        /// Runs one step of select.Effect on bm_base: the image moves by one pixel, and the vacated
        /// edge or centre is filled from bm_base_map at bm_count modulo bm_lenth, after which
        /// bm_count advances. Most effects compose into Sbm, a new transparent bitmap, and then
        /// draw it over bm_base, so any area Sbm leaves undrawn keeps bm_base's old pixels.
        /// </summary>
        private void f_function_base_0()
        {
            int W = bm_base.Width;
            int H = bm_base.Height;
            // Effect 0 does not move anything: it lays the map's top-left W by H region over the
            // frame.
            if (select.Effect == 0)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(0, 0));
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, bm_base.Width, bm_base.Height), new Rectangle(0, 0, bm_base.Width, bm_base.Height), GraphicsUnit.Pixel);
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 1 shifts right and feeds column 0 from map column Width − 1 − count: with an
            // 80-wide map, counts 0, 1, 2 read columns 79, 78, 77. The map was flipped for this
            // effect, so this walks the palette from entry 0.
            if (select.Effect == 1)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(1, 0));
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, 1, bm_base.Height), new Rectangle(bm_base_map.Width-1 - select.bm_count % select.bm_lenth, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 2 shifts left and feeds the last column from map column count, on a map that
            // is not flipped.
            if (select.Effect == 2)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(-1, 0));
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width-1, 0, 1, bm_base.Height), new Rectangle(select.bm_count % select.bm_lenth, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 3 shifts up and feeds the bottom row from map row count.
            if (select.Effect == 3)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(0, -1));
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height-1, bm_base.Width, 1), new Rectangle(0, select.bm_count % select.bm_lenth, bm_base.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 4 shifts down and feeds the top row from the flipped map, reading its rows
            // from the bottom up.
            if (select.Effect == 4)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(0, 1));
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, bm_base.Width, 1), new Rectangle(0, bm_base_map.Height - 1 - select.bm_count % select.bm_lenth, bm_base.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 5 moves the left half right and the right half left, both toward the centre,
            // and feeds new columns at both outer edges with the same map column. With width 10,
            // columns 1 to 4 take 0 to 3 and columns 5 to 9 take 6 onward.
            if (select.Effect == 5)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(1, 0, bm_base.Width / 2-1, bm_base.Height), new Rectangle(0, 0, bm_base.Width / 2-1, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, 1, bm_base.Height), new Rectangle( bm_base_map.Width - 1 - select.bm_count % select.bm_lenth, 0, 1, bm_base_map.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(bm_base.Width / 2, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(bm_base.Width / 2+1, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width - 1, 0, 1, bm_base.Height), new Rectangle( bm_base_map.Width - 1 - select.bm_count % select.bm_lenth, 0, 1, bm_base_map.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 6 moves the left half left and the right half right, away from the centre,
            // and feeds the column at W/2 from the map.
            if (select.Effect == 6)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(1, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width / 2, 0, 1, bm_base.Height), new Rectangle(bm_base_map.Width - 1 - select.bm_count % select.bm_lenth, 0, 1, bm_base_map.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(bm_base.Width / 2 + 1, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(bm_base.Width / 2, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width / 2, 0, 1, bm_base.Height), new Rectangle(bm_base_map.Width - 1 - select.bm_count % select.bm_lenth, 0, 1, bm_base_map.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 7 is effect 5 turned vertical: the top half moves down and the bottom half
            // up, with new rows fed at the top and bottom edges.
            if (select.Effect == 7)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 1, bm_base.Width, bm_base.Height / 2-1), new Rectangle(0, 0, bm_base.Width, bm_base.Height / 2-1), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, bm_base.Width, 1), new Rectangle(0, bm_base_map.Height - 1 - select.bm_count % select.bm_lenth, bm_base_map.Width, 1), GraphicsUnit.Pixel);      
                ssb.DrawImage(bm_base, new Rectangle(0, bm_base.Height / 2, bm_base.Width, bm_base.Height / 2), new Rectangle(0, bm_base.Height / 2+1, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height-1, bm_base.Width, 1), new Rectangle(0, bm_base_map.Height - 1 - select.bm_count % select.bm_lenth, bm_base_map.Width, 1), GraphicsUnit.Pixel);      
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 8 is effect 6 turned vertical: the halves move away from the middle row,
            // which is fed from the map.
            if (select.Effect == 8)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 0, bm_base.Width, bm_base.Height / 2), new Rectangle(0, 1, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height / 2, bm_base.Width, 1), new Rectangle(0, bm_base_map.Height - 1 - select.bm_count % select.bm_lenth, bm_base_map.Width, 1), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(0, bm_base.Height / 2 + 1, bm_base.Width, bm_base.Height / 2), new Rectangle(0, bm_base.Height / 2, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height / 2, bm_base.Width, 1), new Rectangle(0, bm_base_map.Height - 1 - select.bm_count % select.bm_lenth, bm_base_map.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 9 works in place with GetPixel and SetPixel: the top half moves up, then the
            // left half left, the bottom half down and the right half right, all away from the
            // centre. Each loop runs in the order that reads a pixel before overwriting it.
            if (select.Effect == 9)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                Color clr = Color.Black;
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        clr = bm_base.GetPixel(g, f + 1);
                        bm_base.SetPixel(g, f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(g + 1, f);
                        bm_base.SetPixel(g, f, clr);
                    }
                }
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        clr = bm_base.GetPixel(g, bm_base.Height - 2 - f);
                        bm_base.SetPixel(g, bm_base.Height - 1 - f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(bm_base.Width - 1 - g - 1, f);
                        bm_base.SetPixel(bm_base.Width - 1 - g, f, clr);
                    }
                }
                // Only the centre pixel is set in Sbm, and the rest stays transparent, so drawing
                // Sbm changes just that pixel, fed from the map's middle row.
                Color fg = bm_base_map.GetPixel(select.bm_count % bm_base_map.Width, bm_base_map.Height/2);
                Sbm.SetPixel(bm_base.Width / 2, bm_base.Height / 2, fg);

                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            // Effect 10 is the reverse of effect 9: all four halves move toward the centre, and a
            // one-pixel border is fed from the map.
            if (select.Effect == 10)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                Color clr = Color.Black;
                // The top half shifts down: row H/2 takes row H/2 − 1 first, then the loop works
                // upward, so each source row is read before it is overwritten.
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {

                        clr = bm_base.GetPixel(g, bm_base.Height / 2 - f - 1);
                        bm_base.SetPixel(g, bm_base.Height / 2 - f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(bm_base.Width / 2 - g - 1, f);
                        bm_base.SetPixel(bm_base.Width / 2 - g, f, clr);
                    }
                }
                // The bottom half shifts up, depending on parity. With H 11, rows 5 to 9 take rows
                // 6 to 10. With H 10, rows 4 to 8 take rows 5 to 9, so row 4 gets back the old row
                // 4 that the first loop had moved into row 5. Columns follow the same rule below.
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        if (bm_base.Height % 2 != 0)
                        {
                            clr = bm_base.GetPixel(g, bm_base.Height / 2 + f + 1);
                            bm_base.SetPixel(g, bm_base.Height / 2 + f, clr);
                        }
                        if (bm_base.Height % 2 == 0)
                        {
                            clr = bm_base.GetPixel(g, bm_base.Height / 2 + f);
                            bm_base.SetPixel(g, bm_base.Height / 2 + f - 1, clr);
                        }
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        if (bm_base.Width % 2 != 0)
                        {
                            clr = bm_base.GetPixel(bm_base.Width / 2 + g + 1, f);
                            bm_base.SetPixel(bm_base.Width / 2 + g, f, clr);
                        }
                        if (bm_base.Width % 2 == 0)
                        {
                            clr = bm_base.GetPixel(bm_base.Width / 2 + g, f);
                            bm_base.SetPixel(bm_base.Width / 2 + g - 1, f, clr);
                        }
                    }

                }
                // Border colour from map row 0, at count modulo the map width. It is drawn into
                // the transparent Sbm, so only the border changes.
                Color fg = bm_base_map.GetPixel(select.bm_count % bm_base_map.Width, 0);
                ssb.DrawRectangle(new Pen(new SolidBrush(fg), 1), new Rectangle(0, 0, bm_base.Width - 1, bm_base.Height - 1));
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
        }
        /// <summary>
        /// Variant effect steps for effects 1 to 10; f_function calls f_function_base_0 instead.
        /// This set indexes the map with bm_base's sizes and takes modulo the map's width or height
        /// rather than bm_lenth.
        /// </summary>
        private void f_function_base_1()
        {
            int W = bm_base.Width;
            int H = bm_base.Height;
            if (select.Effect == 1)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(1, 0));
                // Effect 1 here draws a vertical line in select.color at column 0, centred on the
                // middle and growing with bm_count modulo half the map height: with map height 100
                // and count 3 it spans H/2 − 4 to H/2 + 3.
                ssb.DrawLine(new Pen(new SolidBrush(select.color), 1), new Point(0, bm_base.Height / 2 - 1 - select.bm_count % (bm_base_map.Height / 2)), new Point(0, bm_base.Height / 2 + select.bm_count % (bm_base_map.Height / 2)));
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 2)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(-1, 0));
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width - 1, 0, 1, bm_base.Height), new Rectangle(select.bm_count % bm_base_map.Width, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 3)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(0, -1));
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height - 1, bm_base.Width, 1), new Rectangle(0, select.bm_count % bm_base_map.Height, bm_base.Height, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 4)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Point(0, 1));
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, bm_base.Width, 1), new Rectangle(0, bm_base.Height - 1 - select.bm_count % bm_base_map.Height, bm_base.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 5)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(1, 0, bm_base.Width / 2 - 1, bm_base.Height), new Rectangle(0, 0, bm_base.Width / 2 - 1, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, 1, bm_base.Height), new Rectangle(bm_base.Width - 1 - select.bm_count % bm_base_map.Width, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(bm_base.Width / 2, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(bm_base.Width / 2 + 1, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width - 1, 0, 1, bm_base.Height), new Rectangle(bm_base.Width - 1 - select.bm_count % bm_base_map.Width, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 6)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(1, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width / 2, 0, 1, bm_base.Height), new Rectangle(bm_base.Width - 1 - select.bm_count % bm_base_map.Width, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(bm_base.Width / 2 + 1, 0, bm_base.Width / 2, bm_base.Height), new Rectangle(bm_base.Width / 2, 0, bm_base.Width / 2, bm_base.Height), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(bm_base.Width / 2, 0, 1, bm_base.Height), new Rectangle(bm_base.Width - 1 - select.bm_count % bm_base_map.Width, 0, 1, bm_base.Height), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 7)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 1, bm_base.Width, bm_base.Height / 2 - 1), new Rectangle(0, 0, bm_base.Width, bm_base.Height / 2 - 1), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, 0, bm_base.Width, 1), new Rectangle(0, bm_base.Height - 1 - select.bm_count % bm_base_map.Height, bm_base.Width, 1), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(0, bm_base.Height / 2, bm_base.Width, bm_base.Height / 2), new Rectangle(0, bm_base.Height / 2 + 1, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height - 1, bm_base.Width, 1), new Rectangle(0, bm_base.Height - 1 - select.bm_count % bm_base_map.Height, bm_base.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 8)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                ssb.DrawImage(bm_base, new Rectangle(0, 0, bm_base.Width, bm_base.Height / 2), new Rectangle(0, 1, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height / 2, bm_base.Width, 1), new Rectangle(0, bm_base.Height - 1 - select.bm_count % bm_base_map.Height, bm_base.Width, 1), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base, new Rectangle(0, bm_base.Height / 2 + 1, bm_base.Width, bm_base.Height / 2), new Rectangle(0, bm_base.Height / 2, bm_base.Width, bm_base.Height / 2), GraphicsUnit.Pixel);
                ssb.DrawImage(bm_base_map, new Rectangle(0, bm_base.Height / 2, bm_base.Width, 1), new Rectangle(0, bm_base.Height - 1 - select.bm_count % bm_base_map.Height, bm_base.Width, 1), GraphicsUnit.Pixel);
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 9)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                Color clr = Color.Black;
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        clr = bm_base.GetPixel(g, f + 1);
                        bm_base.SetPixel(g, f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(g + 1, f);
                        bm_base.SetPixel(g, f, clr);
                    }
                }
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        clr = bm_base.GetPixel(g, bm_base.Height - 2 - f);
                        bm_base.SetPixel(g, bm_base.Height - 1 - f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(bm_base.Width - 1 - g - 1, f);
                        bm_base.SetPixel(bm_base.Width - 1 - g, f, clr);
                    }
                }
                // Unlike base_0, effect 9 takes its centre colour from map row 0.
                Color fg = bm_base_map.GetPixel(select.bm_count % bm_base_map.Width, 0);
                Sbm.SetPixel(bm_base.Width / 2, bm_base.Height / 2, fg);

                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
            if (select.Effect == 10)
            {
                Bitmap Sbm = new Bitmap(bm_base.Width, bm_base.Height);
                Graphics ssb = Graphics.FromImage(Sbm);
                Color clr = Color.Black;
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {

                        clr = bm_base.GetPixel(g, bm_base.Height / 2 - f - 1);
                        bm_base.SetPixel(g, bm_base.Height / 2 - f, clr);
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        clr = bm_base.GetPixel(bm_base.Width / 2 - g - 1, f);
                        bm_base.SetPixel(bm_base.Width / 2 - g, f, clr);
                    }
                }
                for (int f = 0; f < bm_base.Height / 2; f++)
                {
                    for (int g = 0; g < bm_base.Width; g++)
                    {
                        if (bm_base.Height % 2 != 0)
                        {
                            clr = bm_base.GetPixel(g, bm_base.Height / 2 + f + 1);
                            bm_base.SetPixel(g, bm_base.Height / 2 + f, clr);
                        }
                        if (bm_base.Height % 2 == 0)
                        {
                            clr = bm_base.GetPixel(g, bm_base.Height / 2 + f);
                            bm_base.SetPixel(g, bm_base.Height / 2 + f - 1, clr);
                        }
                    }
                }
                for (int g = 0; g < bm_base.Width / 2; g++)
                {
                    for (int f = 0; f < bm_base.Height; f++)
                    {
                        if (bm_base.Width % 2 != 0)
                        {
                            clr = bm_base.GetPixel(bm_base.Width / 2 + g + 1, f);
                            bm_base.SetPixel(bm_base.Width / 2 + g, f, clr);
                        }
                        if (bm_base.Width % 2 == 0)
                        {
                            clr = bm_base.GetPixel(bm_base.Width / 2 + g, f);
                            bm_base.SetPixel(bm_base.Width / 2 + g - 1, f, clr);
                        }
                    }

                }
                Color fg = bm_base_map.GetPixel(select.bm_count % bm_base_map.Width, 0);
                ssb.DrawRectangle(new Pen(new SolidBrush(fg), 1), new Rectangle(0, 0, bm_base.Width - 1, bm_base.Height - 1));
                select.bm_count++;
                Graphics R1 = Graphics.FromImage(bm_base);
                R1.DrawImage(Sbm, new Point(0, 0));
            }
        }
        /// <summary>
        /// Effect step called by f_Savebitmap before each frame is written.
        /// </summary>
        private void f_function()
        {
            f_function_base_0();          
        }
        /// <summary>
        /// Marks the active tool button red and resets the other two to toolStrip1's colour; an
        /// unknown code leaves none marked.
        /// </summary>
        private void UPdate__tool_ToolSprit2(string code)
        {
            toolStripButton12.BackColor = toolStrip1.BackColor;
            toolStripButton52.BackColor = toolStrip1.BackColor;
            toolStripButton53.BackColor = toolStrip1.BackColor;
            if (code == "NORMAL")
            {
                toolStripButton12.BackColor = Color.Red;
            }
            if (code == "PENCEL")
            {
                toolStripButton52.BackColor = Color.Red;
            }
            if (code == "RECTANGEL")
            {
                toolStripButton53.BackColor = Color.Red;
            }

        }
        /// <summary>
        /// Marks the palette button for a Config[22] code red: color0 is the automatic button, and
        /// color1 to color11 are the swatches from white to black.
        /// </summary>
        private void UPdate__color_ToolSprit2(string code)
        {
            toolStripButton55.BackColor = toolStrip1.BackColor;
            toolStripButton14.BackColor = toolStrip1.BackColor;
            toolStripButton15.BackColor = toolStrip1.BackColor;
            toolStripButton16.BackColor = toolStrip1.BackColor;
            toolStripButton18.BackColor = toolStrip1.BackColor;
            toolStripButton17.BackColor = toolStrip1.BackColor;
            toolStripButton19.BackColor = toolStrip1.BackColor;
            toolStripButton20.BackColor = toolStrip1.BackColor;

            toolStripButton23.BackColor = toolStrip1.BackColor;
            toolStripButton21.BackColor = toolStrip1.BackColor;
            toolStripButton24.BackColor = toolStrip1.BackColor;
            toolStripButton22.BackColor = toolStrip1.BackColor;
            if (code == "color0")
            {
                toolStripButton55.BackColor = Color.Red;
            }
            if (code == "color1")
            {
                toolStripButton14.BackColor = Color.Red;
            }
            if (code == "color2")
            {
                toolStripButton15.BackColor = Color.Red;
            }
            if (code == "color3")
            {
                toolStripButton16.BackColor = Color.Red;
            }
            if (code == "color4")
            {
                toolStripButton18.BackColor = Color.Red;
            }
            if (code == "color5")
            {
                toolStripButton17.BackColor = Color.Red;
            }
            if (code == "color6")
            {
                toolStripButton19.BackColor = Color.Red;
            }
            if (code == "color7")
            {
                toolStripButton20.BackColor = Color.Red;
            }
            if (code == "color8")
            {
                toolStripButton23.BackColor = Color.Red;
            }
            if (code == "color9")
            {
                toolStripButton21.BackColor = Color.Red;
            }
            if (code == "color10")
            {
                toolStripButton24.BackColor = Color.Red;
            }
            if (code == "color11")
            {
                toolStripButton22.BackColor = Color.Red;
            }
        }

        /// <summary>
        /// Swatch code 1, white. Fills all eight palette entries, rebuilds the map from them, marks
        /// the button and stores the code for the next load. The palette has to change before the
        /// map is rebuilt, because the map reads it.
        /// </summary>
        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(255, 255, 255);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color1");
            Config[22] = 1;
        }

        /// <summary>
        /// Swatch code 2, pure red; same steps as the white swatch.
        /// </summary>
        private void toolStripButton15_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(255, 0, 0);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color2");
            Config[22] = 2;
        }

        /// <summary>
        /// Swatch code 3, pure green.
        /// </summary>
        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(0, 255, 0);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color3");
            Config[22] = 3;
        }

        /// <summary>
        /// Swatch code 4, pure blue.
        /// </summary>
        private void toolStripButton18_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(0, 0, 255);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color4");
            Config[22] = 4;
        }

        /// <summary>
        /// Swatch code 5, yellow.
        /// </summary>
        private void toolStripButton17_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(255, 255, 0);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color5");
            Config[22] = 5;
        }

        /// <summary>
        /// Swatch code 6, magenta.
        /// </summary>
        private void toolStripButton19_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(255, 0, 255);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color6");
            Config[22] = 6;
        }

        /// <summary>
        /// Swatch code 7, cyan.
        /// </summary>
        private void toolStripButton20_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(0, 255, 255);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color7");
            Config[22] = 7;
        }

        /// <summary>
        /// Button 21 carries code 9 and button 23 code 8, matching how Form_Effect_Load maps codes
        /// to buttons.
        /// </summary>
        private void toolStripButton21_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(200, 127, 127);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color9");
            Config[22] = 9;
        }

        private void toolStripButton23_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(127, 200, 127);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color8");
            Config[22] = 8;
        }

        private void toolStripButton24_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(127, 127, 200);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color10");
            Config[22] = 10;
        }

        /// <summary>
        /// Swatch code 11, black; painting with it matches the black background of new frames.
        /// </summary>
        private void toolStripButton22_Click(object sender, EventArgs e)
        {
            Color q = Color.FromArgb(0, 0, 0);
            select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
            UP_date_map_toolStrip3(select.map);
            UPdate__color_ToolSprit2("color11");
            Config[22] = 11;
        }
        /// <summary>
        /// Custom colour from a dialog, with alpha dropped. It fills the palette and rebuilds the
        /// map but leaves Config[22] and the highlights as they were, so the next load restores the
        /// previous choice.
        /// </summary>
        private void toolStripButton40_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog1 = new ColorDialog();
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                Color q = Color.FromArgb(colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
                select.colorS = new Color[8] { q, q, q, q, q, q, q, q };
                UP_date_map_toolStrip3(select.map);
            }
        }
        /// <summary>
        /// Marks map button 0 to 3 red; map 4 marks none.
        /// </summary>
        private void Update_toolsprit3()
        {
            toolStripButton13.BackColor = toolStrip1.BackColor;
            toolStripButton42.BackColor = toolStrip1.BackColor;
            toolStripButton44.BackColor = toolStrip1.BackColor;
            toolStripButton46.BackColor = toolStrip1.BackColor;

            if (select.map == 0)
            {
                toolStripButton13.BackColor = Color.Red;
            }
            if (select.map == 1)
            {
                toolStripButton42.BackColor = Color.Red;
            }
            if (select.map == 2)
            {
                toolStripButton44.BackColor = Color.Red;
            }
            if (select.map == 3)
            {
                toolStripButton46.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Marks the button for effect 0 to 10 red: toolStripButton1 to toolStripButton11 in order.
        /// </summary>
        private void Update_toolsprit1()
        {
            toolStripButton1.BackColor = toolStrip1.BackColor;
            toolStripButton2.BackColor = toolStrip1.BackColor;
            toolStripButton3.BackColor = toolStrip1.BackColor;
            toolStripButton4.BackColor = toolStrip1.BackColor;
            toolStripButton5.BackColor = toolStrip1.BackColor;
            toolStripButton6.BackColor = toolStrip1.BackColor;
            toolStripButton7.BackColor = toolStrip1.BackColor;
            toolStripButton8.BackColor = toolStrip1.BackColor;
            toolStripButton9.BackColor = toolStrip1.BackColor;
            toolStripButton10.BackColor = toolStrip1.BackColor;
            toolStripButton11.BackColor = toolStrip1.BackColor;
            if (select.Effect == 0)
            {
                toolStripButton1.BackColor = Color.Red;
            }
            if (select.Effect == 1)
            {
                toolStripButton2.BackColor = Color.Red;
            }
            if (select.Effect == 2)
            {
                toolStripButton3.BackColor = Color.Red;
            }
            if (select.Effect == 3)
            {
                toolStripButton4.BackColor = Color.Red;
            }
            if (select.Effect == 4)
            {
                toolStripButton5.BackColor = Color.Red;
            }
            if (select.Effect == 5)
            {
                toolStripButton6.BackColor = Color.Red;
            }
            if (select.Effect == 6)
            {
                toolStripButton7.BackColor = Color.Red;
            }
            if (select.Effect == 7)
            {
                toolStripButton8.BackColor = Color.Red;
            }
            if (select.Effect == 8)
            {
                toolStripButton9.BackColor = Color.Red;
            }
            if (select.Effect == 9)
            {
                toolStripButton10.BackColor = Color.Red;
            }
            if (select.Effect == 10)
            {
                toolStripButton11.BackColor = Color.Red;
            }
        }
        /// <summary>
        /// Effect 0 button. It rebuilds the map when the effect changes, then saves once whatever
        /// the auto-save setting.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            if (select.Effect != 0 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 0;
                UP_date_map_toolStrip3(select.map);

            }
            Update_toolsprit1();
            f_Savebitmap();
        }

        /// <summary>
        /// Effect 1 button, shifting right. The map is rebuilt on an effect change, because its
        /// layout and flip depend on the effect. With auto-save on, one call writes
        /// number_frame_save appended frames. With it off, the loop repeats f_Savebitmap, and each
        /// call rewrites the same frames from Curent_Frame and reloads the first; with two frames
        /// per save, frame Curent_Frame ends two steps on and the next frame three.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (select.Effect != 1 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 1;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 2 button, shifting left; same save pattern as effect 1.
        /// </summary>
        private void toolStripButton3_Click_1(object sender, EventArgs e)
        {
            if (select.Effect != 2 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 2;
                UP_date_map_toolStrip3(select.map);
               
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 3 button, shifting up.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            if (select.Effect != 3 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 3;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 4 button, shifting down.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (select.Effect != 4 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 4;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 5 button: horizontal halves move toward the centre.
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (select.Effect != 5 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 5;
                UP_date_map_toolStrip3(select.map);                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 6 button: horizontal halves move out from the centre.
        /// </summary>
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (select.Effect != 6 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 6;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 7 button: vertical halves move toward the middle row.
        /// </summary>
        private void toolStripButton8_Click_1(object sender, EventArgs e)
        {
            if (select.Effect != 7 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 7;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 8 button: vertical halves move out from the middle row.
        /// </summary>
        private void toolStripButton9_Click_1(object sender, EventArgs e)
        {
            if (select.Effect != 8 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 8;
                UP_date_map_toolStrip3(select.map);
                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 9 button: all four halves move out from a centre pixel; the button is visible
        /// only with map 0.
        /// </summary>
        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            if (select.Effect != 9 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 9;
                UP_date_map_toolStrip3(select.map);                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }

        /// <summary>
        /// Effect 10 button: all four halves move inward from a coloured border; the button is
        /// visible only with map 0.
        /// </summary>
        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            if (select.Effect != 10 || select_function_enable)
            {
                select_function_enable = false;
                select.Effect = 10;
                UP_date_map_toolStrip3(select.map);                
            }
            Update_toolsprit1();
            if (select.rec)
            {
                f_Savebitmap();
            }
            else
            {
                for (int f = 0; f < select.number_frame_save; f++)
                {
                    f_Savebitmap();
                }
            }
        }
        /// <summary>
        /// Map 0: flat or ramp bands. For horizontal effects it is 8·color_lenth columns by the
        /// frame height, column f taking palette entry f / color_lenth; for vertical effects the
        /// same is laid out in rows across the frame width.
        /// </summary>
        private void UP_date_map1()
        //return color map ramp fase
        {
            Color color = Color.Black;

            if (select.Effect == 0 || select.Effect == 1 || select.Effect == 2 || select.Effect == 5 || select.Effect == 6 || select.Effect == 9 || select.Effect == 10)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(Max, bm_base.Height);
                int SR = 255 / select.color_lenth;
                for (int f = 0; f < Max; f++)
                {
                    int X = f / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        // The ramp lowers each channel by the entry's step per position: red 255
                        // with length 10 gives a step of 25 and columns 255, 230, … 30. It never
                        // goes below 0, since the step times (length − 1) cannot exceed the
                        // channel.
                        color = Color.FromArgb(select.colorS[X].R - (f % select.color_lenth) * (cr[X]), select.colorS[X].G - (f % select.color_lenth) * (cg[X]), select.colorS[X].B - (f % select.color_lenth) * (cb[X]));
                    }
                    for (int g = 0; g < bm_base.Height; g++)
                    {
                        bm_base_map.SetPixel(f, g, color);
                    }
                }
                // Restarts the effect counter so the new map is read from its first column.
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Width;
                // Flipped for the effects that read from the far end, so every effect walks the
                // palette from entry 0.
                if (select.Effect == 0 || select.Effect == 1 || select.Effect == 5 || select.Effect == 6)
                {
                    bm_base_map.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
            }

            if (select.Effect == 3 || select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(bm_base.Width, Max);
                for (int g = 0; g < Max; g++)
                {
                    int X = g / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (g % select.color_lenth) * (cr[X]), select.colorS[X].G - (g % select.color_lenth) * (cg[X]), select.colorS[X].B - (g % select.color_lenth) * (cb[X]));
                    }
                    for (int f = 0; f < bm_base.Width; f++)
                    {
                        bm_base_map.SetPixel(f, g, color);
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Height;
                // Rotate180FlipX is a vertical flip, serving effects 4, 7 and 8, which read rows
                // from the bottom.
                if (select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
                {
                    bm_base_map.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }


        }
        /// <summary>
        /// Map 1. Each position paints a slanted triangle in its colour, from a point at mid-height
        /// out past the top and down to the bottom, half a height to the right. Later triangles
        /// overlap earlier ones, giving diagonal bands. The counter reset and flipping match
        /// UP_date_map1.
        /// </summary>
        private void UP_date_map2()
        //return color map distance
        {
            Color color = Color.Black;

            if (select.Effect == 0 || select.Effect == 1 || select.Effect == 2 || select.Effect == 5 || select.Effect == 6 || select.Effect == 9 || select.Effect == 10)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(Max, bm_base.Height);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int f = 0; f < Max; f++)
                {
                    int X = f / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (f % select.color_lenth) * (cr[X]), select.colorS[X].G - (f % select.color_lenth) * (cg[X]), select.colorS[X].B - (f % select.color_lenth) * (cb[X]));
                    }


                    {
                        Point[] pt = new Point[3];
                        pt[0] = new Point(f, bm_base.Height / 2);
                        pt[1] = new Point(f + bm_base.Height / 2 + 2, -2);
                        pt[2] = new Point(f + bm_base.Height / 2, bm_base.Height);
                        ggg.FillPolygon(new SolidBrush(color), pt);
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Width;
                if (select.Effect == 0 || select.Effect == 1 || select.Effect == 5 || select.Effect == 6)
                {
                    bm_base_map.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
            }
            if (select.Effect == 3 || select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(bm_base.Width, Max);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int g = 0; g < Max; g++)
                {
                    int X = g / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (g % select.color_lenth) * (cr[X]), select.colorS[X].G - (g % select.color_lenth) * (cg[X]), select.colorS[X].B - (g % select.color_lenth) * (cb[X]));
                    }
                    {
                        // Vertical version: the triangle is mirrored across the diagonal, so the
                        // bands slant across rows instead.
                        Point[] pt = new Point[3];
                        pt[0] = new Point(bm_base.Width / 2, g);
                        pt[1] = new Point(-2, g + bm_base.Width / 2 + 2);
                        pt[2] = new Point(bm_base.Width, g + bm_base.Width / 2);
                        ggg.FillPolygon(new SolidBrush(color), pt);

                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Height;
                if (select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
                {
                    bm_base_map.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }


        }
        /// <summary>
        /// Map 2. Each position paints a one-pixel-wide zigzag that steps a quarter height sideways
        /// and back twice, giving chevron bands.
        /// </summary>
        private void UP_date_map3()
        {
            Color color = Color.Black;

            if (select.Effect == 0 || select.Effect == 1 || select.Effect == 2 || select.Effect == 5 || select.Effect == 6 || select.Effect == 9 || select.Effect == 10)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(Max, bm_base.Height);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int f = 0; f < Max; f++)
                {
                    int X = f / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (f % select.color_lenth) * (cr[X]), select.colorS[X].G - (f % select.color_lenth) * (cg[X]), select.colorS[X].B - (f % select.color_lenth) * (cb[X]));
                    }


                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(f, 0);
                        pt[1] = new Point(f + bm_base.Height / 4, bm_base.Height / 4);
                        pt[2] = new Point(f, bm_base.Height / 2);
                        pt[3] = new Point(f + bm_base.Height / 4, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[4] = new Point(f, bm_base.Height);
                        pt[5] = new Point(f + 1, bm_base.Height);
                        pt[6] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[7] = new Point(f + 1, bm_base.Height / 2);
                        pt[8] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 4);
                        pt[9] = new Point(f + 1, 0);
                        ggg.FillPolygon(new SolidBrush(color), pt);
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Width;
                if (select.Effect == 0 || select.Effect == 1 || select.Effect == 5 || select.Effect == 6)
                {
                    bm_base_map.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
            }
            if (select.Effect == 3 || select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(bm_base.Width, Max);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int g = 0; g < Max; g++)
                {
                    int X = g / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (g % select.color_lenth) * (cr[X]), select.colorS[X].G - (g % select.color_lenth) * (cg[X]), select.colorS[X].B - (g % select.color_lenth) * (cb[X]));
                    }
                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(0, g);
                        pt[1] = new Point(bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[2] = new Point(bm_base.Width / 2, g);
                        pt[3] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[4] = new Point(bm_base.Width, g);
                        pt[5] = new Point(bm_base.Width, g + 1);
                        pt[6] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[7] = new Point(bm_base.Width / 2, g + 1);
                        pt[8] = new Point(bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[9] = new Point(0, g + 1);
                        ggg.FillPolygon(new SolidBrush(color), pt);
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Height;
                if (select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
                {
                    bm_base_map.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }


        }
        /// <summary>
        /// Map 3. Each position fills a frame-sized ellipse starting 2 pixels before it; each
        /// overlaps the last, giving curved bands.
        /// </summary>
        private void UP_date_map4()
        //Return Color Map Distance ball
        {
            Color color = Color.Black;

            if (select.Effect == 0 || select.Effect == 1 || select.Effect == 2 || select.Effect == 5 || select.Effect == 6 || select.Effect == 9 || select.Effect == 10)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(Max, bm_base.Height);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int f = 0; f < Max; f++)
                {
                    int X = f / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (f % select.color_lenth) * (cr[X]), select.colorS[X].G - (f % select.color_lenth) * (cg[X]), select.colorS[X].B - (f % select.color_lenth) * (cb[X]));
                    }


                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(f, 0);
                        pt[1] = new Point(f + bm_base.Height / 4, bm_base.Height / 4);
                        pt[2] = new Point(f, bm_base.Height / 2);
                        pt[3] = new Point(f + bm_base.Height / 4, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[4] = new Point(f, bm_base.Height);
                        pt[5] = new Point(f + 1, bm_base.Height);
                        pt[6] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[7] = new Point(f + 1, bm_base.Height / 2);
                        pt[8] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 4);
                        pt[9] = new Point(f + 1, 0);
                        ggg.FillEllipse(new SolidBrush(color), new Rectangle(f - 2, -2, bm_base.Width + 2, bm_base.Height + 2));
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Width;
                if (select.Effect == 0 || select.Effect == 1 || select.Effect == 5 || select.Effect == 6)
                {
                    bm_base_map.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
            }
            if (select.Effect == 3 || select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(bm_base.Width, Max);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int g = 0; g < Max; g++)
                {
                    int X = g / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (g % select.color_lenth) * (cr[X]), select.colorS[X].G - (g % select.color_lenth) * (cg[X]), select.colorS[X].B - (g % select.color_lenth) * (cb[X]));
                    }
                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(0, g);
                        pt[1] = new Point(bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[2] = new Point(bm_base.Width / 2, g);
                        pt[3] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[4] = new Point(bm_base.Width, g);
                        pt[5] = new Point(bm_base.Width, g + 1);
                        pt[6] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[7] = new Point(bm_base.Width / 2, g + 1);
                        pt[8] = new Point(bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[9] = new Point(0, g + 1);
                        ggg.FillEllipse(new SolidBrush(color), new Rectangle(-2, g - 2, bm_base.Width + 2, bm_base.Height + 2));
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Height;
                if (select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
                {
                    bm_base_map.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }


        }
        /// <summary>
        /// Map 4: draws the same overlapping ellipse bands as UP_date_map4.
        /// </summary>
        private void UP_date_map5()
        //Return Color Map Distance ball
        {
            Color color = Color.Black;

            if (select.Effect == 0 || select.Effect == 1 || select.Effect == 2 || select.Effect == 5 || select.Effect == 6 || select.Effect == 9 || select.Effect == 10)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(Max, bm_base.Height);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int f = 0; f < Max; f++)
                {
                    int X = f / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (f % select.color_lenth) * (cr[X]), select.colorS[X].G - (f % select.color_lenth) * (cg[X]), select.colorS[X].B - (f % select.color_lenth) * (cb[X]));
                    }


                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(f, 0);
                        pt[1] = new Point(f + bm_base.Height / 4, bm_base.Height / 4);
                        pt[2] = new Point(f, bm_base.Height / 2);
                        pt[3] = new Point(f + bm_base.Height / 4, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[4] = new Point(f, bm_base.Height);
                        pt[5] = new Point(f + 1, bm_base.Height);
                        pt[6] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 2 + bm_base.Height / 4);
                        pt[7] = new Point(f + 1, bm_base.Height / 2);
                        pt[8] = new Point(f + bm_base.Height / 4 + 1, bm_base.Height / 4);
                        pt[9] = new Point(f + 1, 0);
                        ggg.FillEllipse(new SolidBrush(color), new Rectangle(f - 2, -2, bm_base.Width + 2, bm_base.Height + 2));
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Width;
                if (select.Effect == 0 || select.Effect == 1 || select.Effect == 5 || select.Effect == 6)
                {
                    bm_base_map.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
            }
            if (select.Effect == 3 || select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
            {
                int Max = 8 * select.color_lenth;
                bm_base_map = new Bitmap(bm_base.Width, Max);
                Graphics ggg = Graphics.FromImage(bm_base_map);
                for (int g = 0; g < Max; g++)
                {
                    int X = g / select.color_lenth;
                    if (select.color_mode == 1)
                    {
                        color = select.colorS[X];
                    }
                    else
                    {
                        color = Color.FromArgb(select.colorS[X].R - (g % select.color_lenth) * (cr[X]), select.colorS[X].G - (g % select.color_lenth) * (cg[X]), select.colorS[X].B - (g % select.color_lenth) * (cb[X]));
                    }
                    {
                        Point[] pt = new Point[10];
                        pt[0] = new Point(0, g);
                        pt[1] = new Point(bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[2] = new Point(bm_base.Width / 2, g);
                        pt[3] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4);
                        pt[4] = new Point(bm_base.Width, g);
                        pt[5] = new Point(bm_base.Width, g + 1);
                        pt[6] = new Point(bm_base.Width / 2 + bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[7] = new Point(bm_base.Width / 2, g + 1);
                        pt[8] = new Point(bm_base.Width / 4, g + bm_base.Width / 4 + 1);
                        pt[9] = new Point(0, g + 1);
                        ggg.FillEllipse(new SolidBrush(color), new Rectangle(-2, g - 2, bm_base.Width + 2, bm_base.Height + 2));
                    }
                }
                select.bm_count = 0;
                select.bm_lenth = bm_base_map.Height;
                if (select.Effect == 4 || select.Effect == 7 || select.Effect == 8)
                {
                    bm_base_map.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
            }


        }
        /// <summary>
        /// Refreshes the text of the colour-mode, colour-length, frames-per-save and auto-save
        /// buttons from select.
        /// </summary>
        private void Update_toolsprit4()
        {
            if (select.color_mode == 0)
            {
                toolStripButton28.Text = "طیف رنگ = روشن ";
            }
            else
            {
                toolStripButton28.Text = "طیف رنگ = خاموش ";
            }
            toolStripButton25.Text = "طول رنگ = " + select.color_lenth.ToString();

            toolStripButton27.Text = "تعداد فریم ذخیره سازی = " + select.number_frame_save.ToString();
            if (select.rec)
            {
                toolStripButton31.Text = "ذخیره سازی اتوماتیک= روشن";
            }
            else
            {
                toolStripButton31.Text = "ذخیره سازی اتوماتیک= خاموش";
            }
        }

        /// <summary>
        /// Computes each palette entry's ramp step, then builds the map chosen by code; codes
        /// outside 0 to 4 keep the current map. color_lenth must not be 0 here.
        /// </summary>
        private void UP_date_map_toolStrip3(int code)
        {
            for (int f = 0; f < 8; f++)
            {
                // Integer step: green 200 with length 10 gives 20, so that entry's ramp runs 200,
                // 180, … 20.
                cr[f] = select.colorS[f].R / select.color_lenth;
                cg[f] = select.colorS[f].G / select.color_lenth;
                cb[f] = select.colorS[f].B / select.color_lenth;
            }
            if (code == 0)
            {
                UP_date_map1();
            }
            if (code == 1)
            {
                UP_date_map2();
            }
            if (code == 2)
            {
                UP_date_map3();
            }
            if (code == 3)
            {
                UP_date_map4();
            }
            if (code == 4)
            {
                UP_date_map5();
            }
            // The preview is assigned even though Form_Effect_Load hides its picture box.
            pictureBox2.Image = bm_base_map;
        }

        /// <summary>
        /// Map 0 shows the effect 9 and 10 buttons; maps 1 to 3 hide them.
        /// </summary>
        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            select.map = 0;
            Update_toolsprit3();
            UP_date_map_toolStrip3(select.map);
            this.toolStripButton10.Visible = true;
            this.toolStripButton11.Visible = true;
        }

        private void toolStripButton42_Click(object sender, EventArgs e)
        {
            // Map 1, the triangle bands.
            select.map = 1;
            Update_toolsprit3();
            UP_date_map_toolStrip3(select.map);
            this.toolStripButton10.Visible = false;
            this.toolStripButton11.Visible = false;
        }

        private void toolStripButton44_Click(object sender, EventArgs e)
        {
            // Map 2, the zigzag bands.
            select.map = 2;
            Update_toolsprit3();
            UP_date_map_toolStrip3(select.map);
            this.toolStripButton10.Visible = false;
            this.toolStripButton11.Visible = false;
        }

        private void toolStripButton46_Click(object sender, EventArgs e)
        {
            // Map 3, the ellipse bands.
            select.map = 3;
            Update_toolsprit3();
            UP_date_map_toolStrip3(select.map);
            this.toolStripButton10.Visible = false;
            this.toolStripButton11.Visible = false;
        }



        /// <summary>
        /// Normal tool, stored as 0 in Config[20]; drags then only pan.
        /// </summary>
        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            Mouse.Mode = "NORMAL";
            Config[20] = 0;
            pictureBox1.Cursor =Cursors.Default ;
            UPdate__tool_ToolSprit2("NORMAL");
        }

        /// <summary>
        /// Pencil tool, stored as 1 in Config[20].
        /// </summary>
        private void toolStripButton52_Click(object sender, EventArgs e)
        {
            Mouse.Mode = "PENCEL";
            Config[20] = 1;
            pictureBox1.Cursor = Cursors.Cross;
            UPdate__tool_ToolSprit2("PENCEL");
        }

        /// <summary>
        /// Rectangle tool, stored as 2 in Config[20].
        /// </summary>
        private void toolStripButton53_Click(object sender, EventArgs e)
        {
            Mouse.Mode = "RECTANGEL";
            Config[20] = 2;
            pictureBox1.Cursor =Cursors.Cross ;
            UPdate__tool_ToolSprit2("RECTANGEL");
        }

        /// <summary>
        /// Colour-mode dialog on tab 3: radio button 1 for ramps, 2 for flat. On OK the map and
        /// labels are refreshed; Config[10] stays as it was.
        /// </summary>
        private void toolStripButton50_Click(object sender, EventArgs e)
        {
            Form_Effect_MaxFrame Frm = new Form_Effect_MaxFrame();
            Frm.tabControl1.SelectedIndex = 3;
            Frm.label1.Text = "Colorطیف رنگ";
            if (select.color_mode == 0)
            {
                Frm.radioButton1.Select();
            }
            if (select.color_mode == 1)
            {
                Frm.radioButton2.Select();
            }
            if (Frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)

            {
                if (Frm.radioButton1.Checked)
                {
                    select.color_mode = 0;
                }
                else
                {
                    select.color_mode = 1;
                }
                UP_date_map_toolStrip3(select.map);
                Update_toolsprit4();
            }
            Frm.Dispose();
        }

        /// <summary>
        /// Automatic colour. It edits the eight custom colours on tab 4 and, on OK, copies them
        /// into the palette, rebuilds the map and stores code 0.
        /// </summary>
        private void toolStripButton55_Click(object sender, EventArgs e)
        {
            Form_Effect_MaxFrame Frm = new Form_Effect_MaxFrame();
            Frm.tabControl1.SelectedIndex = 4;
            Frm.pictureBox1.BackColor = select.colorS_backup [0];
            Frm.pictureBox2.BackColor = select.colorS_backup [1];
            Frm.pictureBox3.BackColor = select.colorS_backup [2];
            Frm.pictureBox4.BackColor = select.colorS_backup [3];
            Frm.pictureBox5.BackColor = select.colorS_backup [4];
            Frm.pictureBox6.BackColor = select.colorS_backup [5];
            Frm.pictureBox7.BackColor = select.colorS_backup [6];
            Frm.pictureBox8.BackColor = select.colorS_backup [7];
            if (Frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)

            {
                select.colorS_backup[0] = Frm.pictureBox1.BackColor;
                select.colorS_backup[1] = Frm.pictureBox2.BackColor;
                select.colorS_backup[2] = Frm.pictureBox3.BackColor;
                select.colorS_backup[3] = Frm.pictureBox4.BackColor;
                select.colorS_backup[4] = Frm.pictureBox5.BackColor;
                select.colorS_backup[5] = Frm.pictureBox6.BackColor;
                select.colorS_backup[6] = Frm.pictureBox7.BackColor;
                select.colorS_backup[7] = Frm.pictureBox8.BackColor;
                for (int d = 0; d < 8; d++)
                {
                    select.colorS[d] = select.colorS_backup[d];
                }
                UP_date_map_toolStrip3(select.map);
                UPdate__color_ToolSprit2("color0");
                Config[22] = 0;

            }
            Frm.Dispose();
        }

        /// <summary>
        /// Toggles playback and swaps the button image between pause and play.
        /// </summary>
        private void toolStripButton59_Click(object sender, EventArgs e)
        {
            if (!select.timer_state)
            {
                timer1.Start();
                select.timer_state = true;
                toolStripButton59.Image = EvreTor.Properties.Resources.a_bPause_icon;
            }
            else
            {
                toolStripButton59.Image = EvreTor.Properties.Resources.a_bPlay_icon;
                select.timer_state = false;
                timer1.Stop();
            }
        }

        /// <summary>
        /// One frame forward, up to trackBar1.Maximum. If no file exists for that frame, Play_
        /// leaves bm_base as it was.
        /// </summary>
        private void toolStripButton60_Click(object sender, EventArgs e)
        {
            if (Curent_Frame < trackBar1.Maximum)
            {
                Curent_Frame++;
                trackBar1.Value = Curent_Frame;
                Play_(Curent_Frame);
            }
        }

        /// <summary>
        /// Jumps one past the last frame, so the next auto-save appends, while showing the last
        /// frame written.
        /// </summary>
        private void toolStripButton61_Click(object sender, EventArgs e)
        {
            Curent_Frame = trackBar1.Maximum;
            trackBar1.Value = Curent_Frame;
            Play_(Curent_Frame - 1);
        }

        /// <summary>
        /// One frame back, stopping at 0.
        /// </summary>
        private void toolStripButton58_Click(object sender, EventArgs e)
        {
            if (Curent_Frame > 0)
            {
                Curent_Frame--;
                trackBar1.Value = Curent_Frame;
                Play_(Curent_Frame);
            }
        }

        /// <summary>
        /// Back to frame 0, which also loads it into bm_base.
        /// </summary>
        private void toolStripButton57_Click(object sender, EventArgs e)
        {
            Curent_Frame = 0;
            trackBar1.Value = Curent_Frame;
            Play_(0);
        }

        /// <summary>
        /// Colour-length dialog. The value is stored in Config[12] as a byte, and the map is
        /// rebuilt at the new length.
        /// </summary>
        private void toolStripButton25_Click(object sender, EventArgs e)
        {
            Form_Effect_MaxFrame Frm = new Form_Effect_MaxFrame();
            Frm.tabControl1.SelectedIndex = 0;
            Frm.label1.Text = "Colorطول رنگ";
            Frm.numericUpDown1.Value = select.color_lenth;
            if (Frm.ShowDialog() == DialogResult.OK)
            {
                select.color_lenth = (int)Frm.numericUpDown1.Value;
                Config[12] = (byte)select.color_lenth;
                UP_date_map_toolStrip3(select.map);
                Update_toolsprit4();
            }
            Frm.Dispose();
        }

        /// <summary>
        /// Frames-per-save dialog; the value is stored in Config[14] as a byte.
        /// </summary>
        private void toolStripButton27_Click(object sender, EventArgs e)
        {
            Form_Effect_MaxFrame Frm = new Form_Effect_MaxFrame();
            Frm.tabControl1.SelectedIndex = 0;
            Frm.label1.Text = "Colorتعداد فریم ذخیره سازی ";
            Frm.numericUpDown1.Value = select.number_frame_save;
            if (Frm.ShowDialog() == DialogResult.OK)
            {
                select.number_frame_save = (int)Frm.numericUpDown1.Value;
                Config[14] = (byte)select.number_frame_save;
                Update_toolsprit4();
            }
            Frm.Dispose();
        }

        /// <summary>
        /// Toggles between ramp and flat colours, stores the mode in Config[10] and rebuilds the
        /// map.
        /// </summary>
        private void toolStripButton28_Click(object sender, EventArgs e)
        {
            if (select.color_mode == 0)
            {
                select.color_mode = 1;
            }
            else
            {
                select.color_mode = 0;
            }
            Config[10] = (byte)select.color_mode;
            UP_date_map_toolStrip3(select.map);
            Update_toolsprit4();
        }

        /// <summary>
        /// Manual save, the same as the S key.
        /// </summary>
        private void toolStripButton26_Click(object sender, EventArgs e)
        {
            bool rec = select.rec;
            select_function_enable = true;
            select.rec = true;
            f_Savebitmap();
            select.rec = rec;
            select_function_enable = false;
        }

        /// <summary>
        /// Scroll handler wired in the designer: redraws the grid and the current frame.
        /// </summary>
        private void hScrollBar1_Scroll_1(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
            Play_(Curent_Frame);
        }

        private void vScrollBar1_Scroll_1(object sender, ScrollEventArgs e)
        {
            Update_BackgroundImage();
            Play_(Curent_Frame);
        }

        /// <summary>
        /// Toggles auto-save, stores it in Config[16], and enables or disables the toolbars that
        /// depend on it.
        /// </summary>
        private void toolStripButton31_Click(object sender, EventArgs e)
        {
            if (select.rec)
            {
                select.rec = false;
                Config[16] = 0;
            }
            else
            {
                select.rec = true;
                Config[16] = 1;
            }
            Update_toolsprit4();
            Update_select_rec();
        }

        /// <summary>
        /// Zoom in. Unlike the wheel, the buttons do not write Config[18].
        /// </summary>
        private void toolStripButton32_Click(object sender, EventArgs e)
        {
            Zoom++;
            Update_BackgroundImage();
            Play_(Curent_Frame);
        }

        /// <summary>
        /// Zoom out, not below 4.
        /// </summary>
        private void toolStripButton33_Click(object sender, EventArgs e)
        {
            if (Zoom > 4)
            {
                Zoom--;
            }
            Update_BackgroundImage();
            Play_(Curent_Frame);
        }

        /// <summary>
        /// Raised for a click on any item of toolStrip3, including the map buttons that also have
        /// Click handlers, so whichever handler runs last decides select.map. toolStripButton30 has
        /// no handler of its own and selects map 4 only.
        /// </summary>
        private void toolStrip3_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            select.map = 4;
            Update_toolsprit3();
            UP_date_map_toolStrip3(select.map);
            this.toolStripButton10.Visible = false;
            this.toolStripButton11.Visible = false;
        }
    }
}
