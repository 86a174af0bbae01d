/*
 * Edits a yearly schedule, deciding which film plays on which day and hour. Dragging over the year
 * grid in pictureBox2 sets Day_Start and Day_Stop. A click on the film strip sets Film_Select, and
 * the list chooses the entry. Set_Days then writes the film into Data and the entry number into
 * Data_year for the chosen hours. Update_Entries and Update_Year redraw everything from those
 * arrays, so the arrays are the only source of what is shown. The Updating flag keeps the list and
 * the name box from re-triggering each other. OK recomputes the Config summary bytes from the
 * arrays before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Yearly schedule editor: which film of program 0 plays on which days and hours. The
    /// caller copies Config, Data, Data_year and Calendar_text in and, on OK, back out; this
    /// form writes no file.
    /// Layout (days are counted in a leap year: Jan 1 = 0, Feb 29 = 59, Dec 31 = 365):
    /// Config[0] = 1 when some hour has a film, Config[1] = number of entries in use,
    /// Config[2] = number of films; the other Config bytes are kept.
    /// Data[day * 24 + hour] = film number 1..Max_film playing in that hour (0 = none); the
    /// bytes from 8784 on are kept.
    /// Data_year[day * 200 + hour] = number 1..64 of the entry that set that hour (0 = none);
    /// bytes 24..199 of each day are kept. Calendar_text[n - 1] is the name of entry n.
    /// </summary>
    public partial class Form_Calendar : Form
    {
        /// <summary>
        /// The only project setting read here is Max_film, the number of films.
        /// </summary>
        public struct project
        {
            public int Max_film;
        }
        public project Prj;
        public int text_RGB_seq_sun_light = 0;
        public Bitmap film_pic_Calendar;
        public byte[] Config;
        public byte[] Data;
        public string[] Calendar_text;
        public byte[] Data_year;
        /// <summary>
        /// The same cell geometry drives drawing in Update_Year and hit testing in Cell_To_Day;
        /// changing it in one place only would misplace clicks.
        /// </summary>
        private const int Cell_W = 22;
        private const int Cell_H = 18;
        private const int Left_W = 40;
        private const int Top_H = 18;
        private string[] Month_Name = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        /// <summary>
        /// Film numbers above 8 reuse these colours cyclically.
        /// </summary>
        private Color[] Film_Color = new Color[] { Color.Red, Color.Lime, Color.DodgerBlue, Color.Orange, Color.Magenta, Color.Cyan, Color.Yellow, Color.Violet };
        /// <summary>
        /// Zero-based film index; the stored film number is Film_Select + 1.
        /// </summary>
        private int Film_Select = 0;
        /// <summary>
        /// -1 means no days are chosen. Day_Start and Day_Stop may be in either order, and every
        /// use takes their min and max.
        /// </summary>
        private int Day_Start = -1;
        private int Day_Stop = -1;
        private bool Mouse_Down = false;
        /// <summary>
        /// Set while code changes the list or the name box, so their change handlers do not write
        /// back.
        /// </summary>
        private bool Updating = false;

        public Form_Calendar()
        {
            InitializeComponent();
            // Default buffers so the form works without caller data; Data_year holds 200 bytes for
            // each of 366 days.
            Config = new byte[60];
            Data = new byte[25284];
            Calendar_text = new string[64];
            Data_year = new byte[73200];
        }

        private void Form_Calendar_Load(object sender, EventArgs e)
        {
            // Clamps the incoming value into the 0..255 range of numericUpDown3 before assigning,
            // since out-of-range values would be refused.
            numericUpDown3.Value = Math.Min(Math.Max(text_RGB_seq_sun_light, 0), (int)numericUpDown3.Maximum);
            // The list must hold its 64 items before index 0 can be selected; that selection also
            // fills the name box.
            Update_Entries();
            listBox1.SelectedIndex = 0;
            Update_Films();
            Update_Year();
        }

        /// <summary>
        /// Day of the year (leap year) of month m (1..12), day d (1..31), or -1 if there is no
        /// such day.
        /// </summary>
        private int Day_Index(int m, int d)
        {
            if (m < 1 || m > 12 || d < 1 || d > DateTime.DaysInMonth(2024, m))
            {
                return -1;
            }
            // March 1 gives DayOfYear 61, so index 60. February 30 fails the DaysInMonth check and
            // returns -1.
            return new DateTime(2024, m, d).DayOfYear - 1;
        }

        private int Cell_To_Day(int x, int y)
        {
            if (x < Left_W || y < Top_H)
            {
                return -1;
            }
            // Rows are months and columns are days: point (133, 54) gives month (54 - 18) / 18 + 1
            // = 3 and day (133 - 40) / 22 + 1 = 5, which is day index 64. Cells past day 31 or
            // month 12 return -1 through Day_Index.
            return Day_Index((y - Top_H) / Cell_H + 1, (x - Left_W) / Cell_W + 1);
        }

        private bool Day_Selected(int day)
        {
            // The range is inclusive in either drag direction and is false while Day_Start is -1.
            return day >= Math.Min(Day_Start, Day_Stop) && day <= Math.Max(Day_Start, Day_Stop) && Day_Start > -1;
        }

        /// <summary>
        /// The film strip with the chosen film framed.
        /// </summary>
        private void Update_Films()
        {
            // At least 64 pixels wide, so the bitmap is valid when there are no films.
            int W = Math.Max(Prj.Max_film * 64, 64);
            Bitmap bm = new Bitmap(W, 32);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.Black);
                if (film_pic_Calendar != null)
                {
                    g.DrawImage(film_pic_Calendar, 0, 0, film_pic_Calendar.Width, film_pic_Calendar.Height);
                }
                for (int i = 0; i < Prj.Max_film; i++)
                {
                    g.DrawString((i + 1).ToString(), Font, Brushes.White, i * 64 + 2, 2);
                }
                if (Prj.Max_film > 0)
                {
                    // The yellow frame marks the 64-pixel slot of the chosen film.
                    g.DrawRectangle(new Pen(Color.Yellow, 2), Film_Select * 64 + 1, 1, 62, 30);
                }
            }
            Image old = pictureBox1.Image;
            pictureBox1.Image = bm;
            // Sizing the picture to the strip lets the scrolling panel reach every film.
            pictureBox1.Size = bm.Size;
            if (old != null)
            {
                old.Dispose();
            }
            label4.Text = "Film : " + (Prj.Max_film > 0 ? (Film_Select + 1).ToString() : "-");
        }

        /// <summary>
        /// The year: one row per month, one cell per day, showing the film of the first chosen
        /// hour; a dot marks a day with films in other hours.
        /// </summary>
        private void Update_Year()
        {
            int h0 = (int)numericUpDown1.Value;
            // 40 + 31 * 22 + 1 by 18 + 12 * 18 + 1 gives 723 x 235, the size of pictureBox2.
            Bitmap bm = new Bitmap(Left_W + 31 * Cell_W + 1, Top_H + 12 * Cell_H + 1);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.Gray);
                for (int d = 1; d <= 31; d++)
                {
                    g.DrawString(d.ToString(), Font, Brushes.Black, Left_W + (d - 1) * Cell_W + 2, 2);
                }
                for (int m = 1; m <= 12; m++)
                {
                    int y = Top_H + (m - 1) * Cell_H;
                    g.DrawString(Month_Name[m - 1], Font, Brushes.Black, 2, y + 2);
                    for (int d = 1; d <= 31; d++)
                    {
                        int x = Left_W + (d - 1) * Cell_W;
                        int day = Day_Index(m, d);
                        if (day < 0)
                        {
                            // Grid cells with no date, such as April 31, are greyed and cannot be
                            // chosen.
                            g.FillRectangle(Brushes.DimGray, x, y, Cell_W, Cell_H);
                            continue;
                        }
                        // Only the hour in numericUpDown1 decides the cell colour.
                        int film = Data[day * 24 + h0];
                        g.FillRectangle(film > 0 ? new SolidBrush(Film_Color[(film - 1) % Film_Color.Length]) : Brushes.White, x, y, Cell_W, Cell_H);
                        if (film > 0)
                        {
                            g.DrawString(film.ToString(), Font, Brushes.Black, x + 2, y + 2);
                        }
                        else
                        {
                            // An empty cell gets a dot when any other hour of that day has a film.
                            for (int h = 0; h < 24; h++)
                            {
                                if (Data[day * 24 + h] > 0)
                                {
                                    g.FillEllipse(Brushes.Black, x + Cell_W / 2 - 2, y + Cell_H / 2 - 2, 4, 4);
                                    break;
                                }
                            }
                        }
                        g.DrawRectangle(Day_Selected(day) ? new Pen(Color.Blue, 2) : Pens.Black, x, y, Cell_W, Cell_H);
                    }
                }
            }
            Image old = pictureBox2.Image;
            pictureBox2.Image = bm;
            if (old != null)
            {
                old.Dispose();
            }
            if (Day_Start > -1)
            {
                // Day indexes are turned back into dates by counting from January 1 of a leap
                // year, matching Day_Index.
                DateTime D0 = new DateTime(2024, 1, 1).AddDays(Math.Min(Day_Start, Day_Stop));
                DateTime D1 = new DateTime(2024, 1, 1).AddDays(Math.Max(Day_Start, Day_Stop));
                label5.Text = "Days : " + D0.Day + " " + Month_Name[D0.Month - 1] + " - " + D1.Day + " " + Month_Name[D1.Month - 1];
            }
            else
            {
                label5.Text = "Days : -";
            }
        }

        /// <summary>
        /// The 64 entries with their films and the number of days each covers.
        /// </summary>
        private void Update_Entries()
        {
            // Both arrays are indexed by entry number 1..64; index 0 is unused.
            int[] Days = new int[65];
            int[] Film = new int[65];
            for (int day = 0; day < 366; day++)
            {
                bool[] Seen = new bool[65];
                for (int h = 0; h < 24; h++)
                {
                    int n = Data_year[day * 200 + h];
                    if (n > 0 && n <= 64)
                    {
                        // When one entry covers several films, the last hour scanned decides the
                        // film shown.
                        Film[n] = Data[day * 24 + h];
                        // Seen is reset for each day, so a day counts once per entry however many
                        // hours it covers.
                        if (!Seen[n])
                        {
                            Seen[n] = true;
                            Days[n]++;
                        }
                    }
                }
            }
            // Clearing and refilling the list fires its selection event; Updating stops that event
            // from overwriting the name box.
            Updating = true;
            int Sel = listBox1.SelectedIndex;
            listBox1.BeginUpdate();
            listBox1.Items.Clear();
            for (int i = 0; i < 64; i++)
            {
                // A null name concatenates as empty text, so unnamed entries show only their
                // number.
                string s = (i + 1).ToString() + " : " + Calendar_text[i];
                if (Days[i + 1] > 0)
                {
                    s += "   (film " + Film[i + 1].ToString() + ", " + Days[i + 1].ToString() + " days)";
                }
                listBox1.Items.Add(s);
            }
            listBox1.EndUpdate();
            // Restores the previous selection; on the first call from Load it is -1.
            listBox1.SelectedIndex = Sel;
            Updating = false;
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // The click's 64-pixel slot picks the film, and clicks past the last film are ignored.
            if (e.X / 64 < Prj.Max_film)
            {
                Film_Select = e.X / 64;
                Update_Films();
            }
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            int day = Cell_To_Day(e.X, e.Y);
            if (day > -1)
            {
                // Pressing on a date starts a new single-day selection; presses outside the grid
                // keep the old one.
                Mouse_Down = true;
                Day_Start = day;
                Day_Stop = day;
                Update_Year();
            }
        }

        private void pictureBox2_MouseMove(object sender, MouseEventArgs e)
        {
            int day = Cell_To_Day(e.X, e.Y);
            // The grid is redrawn only while the button is held and the pointer has reached
            // another day.
            if (Mouse_Down && day > -1 && day != Day_Stop)
            {
                Day_Stop = day;
                Update_Year();
            }
        }

        private void pictureBox2_MouseUp(object sender, MouseEventArgs e)
        {
            // The release point is applied as a last move before the drag ends.
            pictureBox2_MouseMove(sender, e);
            Mouse_Down = false;
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            Update_Year();
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the chosen entry's name without letting the name box's handler write it back.
            if (!Updating && listBox1.SelectedIndex > -1)
            {
                Updating = true;
                textBox1.Text = Calendar_text[listBox1.SelectedIndex];
                Updating = false;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (!Updating && listBox1.SelectedIndex > -1)
            {
                // Renames the entry and rebuilds the list so the new name appears at once.
                Calendar_text[listBox1.SelectedIndex] = textBox1.Text;
                Update_Entries();
            }
        }

        /// <summary>
        /// Writes the film (or 0 to clear) and the entry number into the chosen days and hours.
        /// </summary>
        private void Set_Days(int film, int entry)
        {
            if (Day_Start < 0)
            {
                // No days chosen: the user is asked, in English and Persian, to choose days, and
                // nothing is written.
                MessageBox.Show("Please choose the days" + Environment.NewLine + "لطفا روزها را انتخاب کنید");
                return;
            }
            int h0 = (int)numericUpDown1.Value;
            int h1 = (int)numericUpDown2.Value;
            // Days are inclusive and hours are half-open. From 8 to 10 writes hours 8 and 9; "To"
            // 24 reaches hour 23, and "To" at or below "From" writes nothing.
            for (int day = Math.Min(Day_Start, Day_Stop); day <= Math.Max(Day_Start, Day_Stop); day++)
            {
                for (int h = h0; h < h1; h++)
                {
                    Data[day * 24 + h] = (byte)film;
                    Data_year[day * 200 + h] = (byte)entry;
                }
            }
            Update_Entries();
            Update_Year();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (Prj.Max_film > 0 && listBox1.SelectedIndex > -1)
            {
                // Film and entry are stored one-based, because 0 means none.
                Set_Days(Film_Select + 1, listBox1.SelectedIndex + 1);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Zero in both arrays clears the chosen hours back to no film and no entry.
            Set_Days(0, 0);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            bool[] Used = new bool[65];
            int Count = 0;
            // Config[0] is reset and then set to 1 only if some hour of some day holds a film.
            Config[0] = 0;
            for (int day = 0; day < 366; day++)
            {
                for (int h = 0; h < 24; h++)
                {
                    if (Data[day * 24 + h] > 0)
                    {
                        Config[0] = 1;
                    }
                    int n = Data_year[day * 200 + h];
                    // Count is the number of distinct entries 1..64 still present in Data_year.
                    if (n > 0 && n <= 64 && !Used[n])
                    {
                        Used[n] = true;
                        Count++;
                    }
                }
            }
            Config[1] = (byte)Count;
            Config[2] = (byte)Prj.Max_film;
            text_RGB_seq_sun_light = (int)numericUpDown3.Value;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Edits were made to the arrays in place, and cancelling does not restore them.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
