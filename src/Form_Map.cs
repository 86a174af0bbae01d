/*
 * A pixel-map editor for LED plans. Device(k) picks one of twelve [line, cell] arrays, and a cell
 * is in use when its DAT is not null. Clicks on pictureBox1 add, reorder or remove pixels of the
 * selected plan and line. Adds go to Line_Count and removals shift later cells down, so edits open
 * no gaps. Name and lock live in every pixel of a plan, and the showing flag keeps displaying them
 * from writing them back. Only an OK close runs FormClosing's copy-back into max_device, Prj and
 * QPro_Mater_Slave.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace EvreTor
{
    /// <summary>
    /// LED layout editor for up to 12 plans. Each plan has 8 lines (the controller's outputs);
    /// cell [line, i] is the i-th pixel wired on that line, and its DAT holds the pixel's point.
    /// The caller copies its plans in, and on OK reads them back; the dialog never writes into an
    /// array it was given, so Cancel leaves the caller's project as it was.
    /// </summary>
    public partial class Form_Map : Form
    {
        /// <summary>
        /// All_RGB_Arreng is comboBox4's index 0..5. Main_Board and RGBW_Mode pass through
        /// unchanged.
        /// </summary>
        public struct project
        {
            public int All_RGB_Arreng;
            public int Main_Board;
            public int RGBW_Mode;
            /// <summary>
            /// Pixels per line of plan 0 (R, G, B, RG, RB, GB, RGB, RGB2 = lines 1..8), slots 0..7.
            /// </summary>
            public int[] max;
        }
        /// <summary>
        /// One pixel: RGB_Sequence[p] packs DAT[p] in X, Y and its colour order (0..5) in Width.
        /// </summary>
        public struct olgo_device
        {
            public string Name;
            /// <summary>
            /// Set on add to the clicked grid square.
            /// </summary>
            public Point Loction;
            public Point[] DAT;
            public int Wiring;
            public Rectangle[] RGB_Sequence;
            public int Lock;
        }
        public project Prj;
        /// <summary>
        /// Screen pixels per grid square, kept within numericUpDown1's range of 2 to 40.
        /// </summary>
        public int Zoom = 20;
        /// <summary>
        /// comboBox5's index: 0 master, 1 slave.
        /// </summary>
        public int QPro_Mater_Slave = 0;
        public olgo_device[,] OLGO_device0;
        public olgo_device[,] OLGO_device1;
        public olgo_device[,] OLGO_device2;
        public olgo_device[,] OLGO_device3;
        public olgo_device[,] OLGO_device4;
        public olgo_device[,] OLGO_device5;
        public olgo_device[,] OLGO_device6;
        public olgo_device[,] OLGO_device7;
        public olgo_device[,] OLGO_device8;
        public olgo_device[,] OLGO_device9;
        public olgo_device[,] OLGO_device10;
        public olgo_device[,] OLGO_device11;
        /// <summary>
        /// Pixels per line of each plan [plan, line]; the export takes its point count from it.
        /// </summary>
        public int[,] max_device = new int[12, 32];
        public uint[] Pass_QPro;

        // The caller copies back lines of 1056 cells.
        private const int Line_Max = 1056;
        /// <summary>
        /// Selected plan index (0..11) and line index (0..7) that clicks and the buttons act on.
        /// </summary>
        private int plan = 0;
        private int line = 0;
        /// <summary>
        /// Grid size in squares. It starts at 128 by 64 and only grows, on load and when a pixel is
        /// added near an edge.
        /// </summary>
        private int grid_W = 128;
        private int grid_H = 64;
        /// <summary>
        /// True while comboBox1's handler fills textBox1 and checkBox1 from the plan.
        /// </summary>
        private bool showing = false;
        /// <summary>
        /// One colour per line index; the selected line draws opaque, the others faded.
        /// </summary>
        private Color[] Line_Color = new Color[] { Color.Red, Color.Lime, Color.DodgerBlue, Color.Yellow, Color.Magenta, Color.Cyan, Color.Orange, Color.White };

        public Form_Map()
        {
            InitializeComponent();
            // Each plan gets 8 lines of 10000 cells, though scanning stops at Line_Max.
            OLGO_device0 = new olgo_device[8, 10000];
            OLGO_device1 = new olgo_device[8, 10000];
            OLGO_device2 = new olgo_device[8, 10000];
            OLGO_device3 = new olgo_device[8, 10000];
            OLGO_device4 = new olgo_device[8, 10000];
            OLGO_device5 = new olgo_device[8, 10000];
            OLGO_device6 = new olgo_device[8, 10000];
            OLGO_device7 = new olgo_device[8, 10000];
            OLGO_device8 = new olgo_device[8, 10000];
            OLGO_device9 = new olgo_device[8, 10000];
            OLGO_device10 = new olgo_device[8, 10000];
            OLGO_device11 = new olgo_device[8, 10000];
            // 32 slots; only the first 8 are written on OK.
            Prj.max = new int[32];
        }

        private olgo_device[,] Device(int k)
        {
            // The array is rebuilt on every call, so it picks up whatever arrays the public fields
            // hold at that moment; k must be 0..11.
            olgo_device[][,] all = new olgo_device[][,] { OLGO_device0, OLGO_device1, OLGO_device2, OLGO_device3, OLGO_device4, OLGO_device5,
                OLGO_device6, OLGO_device7, OLGO_device8, OLGO_device9, OLGO_device10, OLGO_device11 };
            return all[k];
        }

        /// <summary>
        /// Last used cell + 1 on a line.
        /// </summary>
        private int Line_Count(olgo_device[,] dev, int j)
        {
            // Scanning from the end means a gap does not shorten the count: cells 0 and 2 used
            // gives 3.
            for (int i = Line_Max - 1; i >= 0; i--)
            {
                if (dev[j, i].DAT != null)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        private void Form_Map_Load(object sender, EventArgs e)
        {
            // The grid covers every point already placed, with room to add more.
            for (int k = 0; k < 12; k++)
            {
                olgo_device[,] dev = Device(k);
                for (int j = 0; j < 8; j++)
                {
                    for (int i = 0; i < Line_Max; i++)
                    {
                        if (dev[j, i].DAT != null)
                        {
                            for (int p = 0; p < dev[j, i].DAT.Length; p++)
                            {
                                grid_W = Math.Max(grid_W, dev[j, i].DAT[p].X + 16);
                                grid_H = Math.Max(grid_H, dev[j, i].DAT[p].Y + 16);
                            }
                        }
                    }
                }
            }
            // Clamped because setting Value outside Minimum..Maximum throws.
            numericUpDown1.Value = Math.Max(numericUpDown1.Minimum, Math.Min(numericUpDown1.Maximum, Zoom));
            comboBox3.SelectedIndex = 0;
            // An arrangement outside 0..5 shows as the first order.
            comboBox4.SelectedIndex = (Prj.All_RGB_Arreng >= 0 && Prj.All_RGB_Arreng < 6) ? Prj.All_RGB_Arreng : 0;
            // Any value other than 1 shows as Master.
            comboBox5.SelectedIndex = (QPro_Mater_Slave == 1) ? 1 : 0;
            // Setting comboBox1 raises its handler, which loads the first plan's name and lock and
            // refreshes the counts.
            comboBox2.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;
            Update_Grid();
        }

        private void Update_Grid()
        {
            // The extra pixel keeps the closing grid line at grid_W * Zoom inside the box.
            pictureBox1.Size = new Size(grid_W * Zoom + 1, grid_H * Zoom + 1);
            pictureBox1.Invalidate();
        }

        private void Update_Info()
        {
            olgo_device[,] dev = Device(plan);
            string s = "pixels per line:";
            // One count per line, e.g. "pixels per line: 3 0 5 0 0 0 0 0".
            for (int j = 0; j < 8; j++)
            {
                s += " " + Line_Count(dev, j).ToString();
            }
            label6.Text = s;
            pictureBox1.Invalidate();
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            plan = comboBox1.SelectedIndex;
            olgo_device[,] dev = Device(plan);
            string name = "";
            bool locked = false;
            // n % 8 is the line and n / 8 the cell, so the cells are checked index by index across
            // all eight lines. An empty plan shows an empty name and unlocked.
            for (int n = 0; n < 8 * Line_Max; n++)
            {
                if (dev[n % 8, n / 8].DAT != null)
                {
                    name = dev[n % 8, n / 8].Name ?? "";
                    locked = dev[n % 8, n / 8].Lock != 0;
                    break;
                }
            }
            // Showing the plan's own name and lock must not write them back into its pixels.
            showing = true;
            textBox1.Text = name;
            checkBox1.Checked = locked;
            showing = false;
            Update_Info();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            line = comboBox2.SelectedIndex;
            pictureBox1.Invalidate();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            Zoom = (int)numericUpDown1.Value;
            Update_Grid();
        }

        /// <summary>
        /// Writes the name and the lock into every pixel of the plan (a plan's pixels share them).
        /// </summary>
        private void Set_Plan_Name_Lock()
        {
            // Skips writes raised by comboBox1's own display of the plan.
            if (showing)
            {
                return;
            }
            olgo_device[,] dev = Device(plan);
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < Line_Max; i++)
                {
                    // Only used cells carry the name. An empty plan stores nothing here, and a new
                    // pixel takes textBox1.Text when it is added.
                    if (dev[j, i].DAT != null)
                    {
                        dev[j, i].Name = textBox1.Text;
                        dev[j, i].Lock = checkBox1.Checked ? 1 : 0;
                    }
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            Set_Plan_Name_Lock();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Set_Plan_Name_Lock();
        }

        private bool Locked()
        {
            // Besides the result, a locked plan gets a notice in label7, so callers just return.
            if (checkBox1.Checked)
            {
                label7.Text = "plan " + (plan + 1).ToString() + " is locked";
            }
            return checkBox1.Checked;
        }

        private Rectangle[] Sequence(Point[] dat, int order)
        {
            Rectangle[] seq = new Rectangle[dat.Length];
            for (int p = 0; p < dat.Length; p++)
            {
                // One Rectangle per point: point (3,4) with order 2 gives Rectangle(3, 4, 2, 0),
                // order 2 being GRB in comboBox3.
                seq[p] = new Rectangle(dat[p].X, dat[p].Y, order, 0);
            }
            return seq;
        }

        /// <summary>
        /// Left click on a free square adds a pixel at the end of the line; on a pixel it sets
        /// the pixel's colour order. Right click removes the pixel and closes the gap on its line.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Integer division picks the grid square: at Zoom 20, e.X 45 is column 2.
            int x = e.X / Zoom;
            int y = e.Y / Zoom;
            // Short-circuit: Locked runs, and writes its notice, only for clicks inside the grid.
            if (x >= grid_W || y >= grid_H || Locked())
            {
                return;
            }
            olgo_device[,] dev = Device(plan);
            int fj = -1;
            int fi = -1;
            // The outer loop stops once a hit is found, so the first line holding the point wins.
            for (int j = 0; j < 8 && fj < 0; j++)
            {
                for (int i = 0; i < Line_Max; i++)
                {
                    if (dev[j, i].DAT != null && Array.IndexOf(dev[j, i].DAT, new Point(x, y)) >= 0)
                    {
                        fj = j;
                        fi = i;
                        break;
                    }
                }
            }
            if (e.Button == MouseButtons.Left)
            {
                if (fj >= 0)
                {
                    // The chosen order is applied to every point of the clicked cell.
                    dev[fj, fi].RGB_Sequence = Sequence(dev[fj, fi].DAT, comboBox3.SelectedIndex);
                    label7.Text = "line " + (fj + 1).ToString() + ", pixel " + (fi + 1).ToString() + ": " + comboBox3.Text;
                }
                else
                {
                    // The new pixel goes right after the last used cell of the selected line.
                    int n = Line_Count(dev, line);
                    if (n >= Line_Max)
                    {
                        MessageBox.Show("A line holds at most " + Line_Max.ToString() + " pixels");
                        return;
                    }
                    dev[line, n].DAT = new Point[] { new Point(x, y) };
                    dev[line, n].Loction = new Point(x, y);
                    dev[line, n].Name = textBox1.Text;
                    dev[line, n].Wiring = 0;
                    dev[line, n].RGB_Sequence = Sequence(dev[line, n].DAT, comboBox3.SelectedIndex);
                    // Adding is refused while the plan is locked, so Lock 0 matches the plan's
                    // state.
                    dev[line, n].Lock = 0;
                    label7.Text = "line " + (line + 1).ToString() + ", pixel " + (n + 1).ToString() + " at " + x.ToString() + ", " + y.ToString();
                    // Within 8 squares of an edge, the grid grows to 16 past the point: x 125 with
                    // grid_W 128 gives 141.
                    if (x + 8 > grid_W || y + 8 > grid_H)
                    {
                        grid_W = Math.Max(grid_W, x + 16);
                        grid_H = Math.Max(grid_H, y + 16);
                        Update_Grid();
                    }
                }
            }
            if (e.Button == MouseButtons.Right && fj >= 0)
            {
                // Later cells shift down one place: with 5 cells and fi 1, cells 2..4 move to
                // 1..3.
                int n = Line_Count(dev, fj);
                for (int i = fi; i < n - 1; i++)
                {
                    dev[fj, i] = dev[fj, i + 1];
                }
                // A default cell has a null DAT, so the line's count drops by one.
                dev[fj, n - 1] = new olgo_device();
                label7.Text = "line " + (fj + 1).ToString() + ", pixel " + (fi + 1).ToString() + " removed";
            }
            Update_Info();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (Locked())
            {
                return;
            }
            olgo_device[,] dev = Device(plan);
            for (int i = 0; i < Line_Max; i++)
            {
                // Every cell of the selected line becomes empty.
                dev[line, i] = new olgo_device();
            }
            Update_Info();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (Locked())
            {
                return;
            }
            olgo_device[,] dev = Device(plan);
            for (int i = 0; i < Line_Max; i++)
            {
                if (dev[line, i].DAT != null)
                {
                    // The order is applied only to used cells of the selected line of the selected
                    // plan.
                    dev[line, i].RGB_Sequence = Sequence(dev[line, i].DAT, comboBox3.SelectedIndex);
                }
            }
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle clip = e.ClipRectangle;
            // Below Zoom 6 the grid lines would crowd the squares, so none are drawn.
            if (Zoom >= 6)
            {
                using (Pen pen = new Pen(Color.FromArgb(40, 40, 40)))
                {
                    // Only the lines crossing the clip area are drawn, and none beyond the grid.
                    for (int x = clip.Left / Zoom; x <= Math.Min(grid_W, clip.Right / Zoom + 1); x++)
                    {
                        g.DrawLine(pen, x * Zoom, clip.Top, x * Zoom, clip.Bottom);
                    }
                    for (int y = clip.Top / Zoom; y <= Math.Min(grid_H, clip.Bottom / Zoom + 1); y++)
                    {
                        g.DrawLine(pen, clip.Left, y * Zoom, clip.Right, y * Zoom);
                    }
                }
            }
            olgo_device[,] dev = Device(plan);
            // The font scales with the squares: Zoom 20 gives size 6, with 5 as the floor.
            using (Font font = new Font("tahoma", Math.Max(5, Zoom / 3)))
            {
                for (int j = 0; j < 8; j++)
                {
                    int n = Line_Count(dev, j);
                    Point last = Point.Empty;
                    using (SolidBrush br = new SolidBrush(j == line ? Line_Color[j] : Color.FromArgb(90, Line_Color[j])))
                    using (Pen wire = new Pen(Color.FromArgb(160, Line_Color[j])))
                    {
                        for (int i = 0; i < n; i++)
                        {
                            if (dev[j, i].DAT == null)
                            {
                                continue;
                            }
                            for (int p = 0; p < dev[j, i].DAT.Length; p++)
                            {
                                Point c = dev[j, i].DAT[p];
                                // The 1-pixel inset keeps the grid lines visible between squares.
                                g.FillRectangle(br, c.X * Zoom + 1, c.Y * Zoom + 1, Zoom - 1, Zoom - 1);
                                Point mid = new Point(c.X * Zoom + Zoom / 2, c.Y * Zoom + Zoom / 2);
                                // The wiring order of the selected line is drawn as a path.
                                if (j == line && (i > 0 || p > 0))
                                {
                                    g.DrawLine(wire, last, mid);
                                }
                                // last carries across cells, so the path runs from one cell's
                                // final point to the next cell's first.
                                last = mid;
                            }
                            // The 1-based cell number goes on the cell's first point, only for the
                            // selected line and only when squares are large enough.
                            if (j == line && Zoom >= 16)
                            {
                                g.DrawString((i + 1).ToString(), font, Brushes.Black, dev[j, i].DAT[0].X * Zoom + 1, dev[j, i].DAT[0].Y * Zoom + 1);
                            }
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // FormClosing sees OK and copies the results back.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On OK every pixel leaves with a colour order per point (the caller reads one per
        /// point), and the line lengths become the plan's limits.
        /// </summary>
        private void Form_Map_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other result skips every copy-back step below.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }
            for (int k = 0; k < 12; k++)
            {
                olgo_device[,] dev = Device(k);
                for (int j = 0; j < 8; j++)
                {
                    for (int i = 0; i < Line_Max; i++)
                    {
                        // A missing or short colour order is rebuilt whole with order 0: a cell
                        // with 3 points and 1 entry gets 3 entries of order 0.
                        if (dev[j, i].DAT != null && (dev[j, i].RGB_Sequence == null || dev[j, i].RGB_Sequence.Length < dev[j, i].DAT.Length))
                        {
                            dev[j, i].RGB_Sequence = Sequence(dev[j, i].DAT, 0);
                        }
                    }
                    // The count includes any gaps up to the last used cell.
                    max_device[k, j] = Line_Count(dev, j);
                }
            }
            for (int j = 0; j < 8; j++)
            {
                // Prj.max takes the line lengths of plan 0 only.
                Prj.max[j] = max_device[0, j];
            }
            Prj.All_RGB_Arreng = comboBox4.SelectedIndex;
            QPro_Mater_Slave = comboBox5.SelectedIndex;
            Zoom = (int)numericUpDown1.Value;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // FormClosing returns early on Cancel, so max_device, Prj, QPro_Mater_Slave and Zoom
            // keep their values.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
