/*
 * Provides the project settings dialog, the speed and Wi-Fi display refresh, a check of the point
 * layout, and the export of the project to a .qpe file, all working on the shared Prj settings and
 * the OLGO point layers. The configuration handler copies Prj into Form_Config and, on OK, copies
 * the edited values back and refreshes the toolbar, speed list and film tab.
 * Update_Analiz_Sound_Effect tests whether the placed points fill their bounding rectangle. For
 * boards 13 to 15 it also writes a size header and a per-point table into Sound_Effect_Dat. The
 * export handler picks a device, runs the remote check, the device save and that analysis in that
 * order, then fills a Form_Export with copies of Prj, the layers, MOV and the Wi-Fi bytes before
 * showing it. Both menu handlers stop timer1 first and reset the play button icon.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace EvreTor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the configuration dialog with playback stopped. Cancelling leaves every Prj field
        /// as it was, apart from a White_Color_MAX of 0, which has already been replaced by 255.
        /// </summary>
        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer is stopped before the modal dialog, and the toolbar button shows the play
            // icon because nothing is running any more.
            timer1.Stop();
            toolStripButton17.Image = Properties.Resources.Play_icon;
            // A white maximum of 0 is replaced with full scale 255 in Prj itself, so the dialog
            // never opens with a zero white limit.
            if (Prj.White_Color_MAX == 0)
            {
                Prj.White_Color_MAX = 255;
            }
            Form_Config Dlg = new Form_Config();
            Dlg.Prj_MainBord = Prj.MainBord;
            Dlg.Prj_IC = Prj.IC;
            Dlg.Prj_All_RGB_Arrange = Prj.All_RGB_Arrange;
            Dlg.Prj_Protocol = Prj.Protocol;
            // Width and Height are handed to the dialog, but the OK branch does not read them
            // back, so the dialog cannot change the project size.
            Dlg.Prj_Width = Prj.Width;
            Dlg.Prj_Height = Prj.Height;
            Dlg.Prj_Read_Color_MAX = Prj.Read_Color_MAX;
            Dlg.Prj_Green_Color_MAX = Prj.Green_Color_MAX;
            Dlg.Prj_Blue_Color_MAX = Prj.Blue_Color_MAX;
            Dlg.Prj_White_Color_MAX = Prj.White_Color_MAX;
            Dlg.Prj_Noise = Prj.Noise;
            Dlg.Prj_RGBW_Code = Prj.RGBW_Code;
            Dlg.Prj_RGBW_Mode = Prj.RGBW_Mode;
            Dlg.Prj_Calendar = Prj.Calendar;
            // WIFI_Name holds one int per byte. Each value is narrowed to a byte and decoded as
            // UTF-8, so zero padding from the resize below shows up as U+0000 characters at the
            // end of the text.
            Dlg.textBox1.Text = System.Text.Encoding.UTF8.GetString(Prj.WIFI_Name.Select(x => (byte)x).ToArray());
            Dlg.textBox2.Text = System.Text.Encoding.UTF8.GetString(Prj.WIFI_Password.Select(x => (byte)x).ToArray());
            Dlg.Prj_Wireless = Prj.Wireless;
            if (Dlg.ShowDialog() == DialogResult.OK)
            {
                Prj.MainBord = Dlg.Prj_MainBord;
                Prj.IC = Dlg.Prj_IC;
                Prj.All_RGB_Arrange = Dlg.Prj_All_RGB_Arrange;
                Prj.Protocol = Dlg.Prj_Protocol;
                Prj.Read_Color_MAX = Dlg.Prj_Read_Color_MAX;
                Prj.Green_Color_MAX = Dlg.Prj_Green_Color_MAX;
                Prj.Blue_Color_MAX = Dlg.Prj_Blue_Color_MAX;
                Prj.White_Color_MAX = Dlg.Prj_White_Color_MAX;
                Prj.Noise = Dlg.Prj_Noise;
                Prj.RGBW_Code = Dlg.Prj_RGBW_Code;
                Prj.RGBW_Mode = Dlg.Prj_RGBW_Mode;

                // On OK the text is encoded as ASCII, so any character outside ASCII becomes '?',
                // and each byte is widened back to int to match the stored form.
                Prj.WIFI_Name = Encoding.ASCII.GetBytes(Dlg.textBox1.Text).Select(x => (int)x).ToArray(); ;
                Prj.WIFI_Password = Encoding.ASCII.GetBytes(Dlg.textBox2.Text).Select(x => (int)x).ToArray(); ;
                // Array.Resize forces exactly 10 values. It pads with zeros or truncates, so
                // "home" becomes four codes plus six zeros, and a 12-character name loses its last
                // two characters. The export handler reads indices 0 to 9 of both arrays and
                // depends on this length.
                if (Prj.WIFI_Name.Length != 10)
                {
                    Array.Resize(ref Prj.WIFI_Name, 10);
                }
                if (Prj.WIFI_Password.Length != 10)
                {
                    Array.Resize(ref Prj.WIFI_Password, 10);
                }

                Prj.Wireless = Dlg.Prj_Wireless;
                Prj.Calendar = Dlg.Prj_Calendar;
                // These refreshes run only after MainBord and the other fields have been copied
                // back, because Update_Speed, Update_WifiConnect and the others read the new Prj
                // values.
                update_botom_calendar();
                Update_Screen();
                Config_SET();
                Update_Speed();
                Update_WifiConnect();
                Update_WifiFilm();
                UPdate_MemoryCapacity();
                // For boards above 2, Update_Speed has just filled eight entries, so index 7, the
                // last one, exists. That entry is selected whenever the stored speed is below 5.
                if (Prj.MainBord > 2)
                {
                    if (Prj.Speed < 5)
                    {
                        toolStripComboBox1.SelectedIndex = 7;
                    }
                }


            }
            // The dialog is disposed only after its text boxes and properties have been read back
            // above.
            Dlg.Dispose();
        }
        /// <summary>
        /// Makes toolStripButton25 visible for boards above 2. Nothing hides it for lower boards,
        /// so once shown it stays visible until something else changes it.
        /// </summary>
        private void Update_WifiConnect()
        {
            if (Prj.MainBord > 2)
            {
                toolStripButton25.Visible = true;
            }
            else
            {
            }
        }
        /// <summary>
        /// When program 0 has at least one frame, this switches the film panel to film mode.
        /// max_film is set to the number of occupied movie slots in MOV row 0.
        /// </summary>
        private void Update_WifiFilm()
        {
            if (Prj.Prog_FramMax[0] > 0)
            {
                int[] a = new int[10];
                // A slot counts as occupied when its Mode is not null. The count does not require
                // the occupied slots to be contiguous, and only a[0] of the ten counters is used.
                for (int i = 0; i < Fixa; i++)
                {
                    if (MOV[0, i].Mode != null)
                    {
                        a[0]++;
                    }
                }
                // pg_GET is called before the pg fields are changed and pg_SET at the end, so
                // these edits sit between a read and a write of pg.
                pg_GET();
                pg.max_film = a[0];
                pg.mode = "film";
                tabControl2.SelectedIndex = 2;
                pg_update_film_select();
                panel13.Visible = false;
                pg_SET();
            }
        }

        /// <summary>
        /// Rebuilds the speed list: five entries for boards 0 to 2 and eight for boards above 2,
        /// with labels chosen by Language 0 or 1. It then selects Prj.Speed and applies it to the
        /// timer.
        /// </summary>
        private void Update_Speed()
        {
            toolStripComboBox1.Width = 100;
            // Clearing the items also clears the selection, so a SelectedIndex is assigned again
            // in every branch below.
            toolStripComboBox1.Items.Clear();
            if (Prj.Language == 0)
            {
                toolStripComboBox1.Items.Add("سرعت 1");
                toolStripComboBox1.Items.Add("سرعت 2");
                toolStripComboBox1.Items.Add("سرعت 3");
                toolStripComboBox1.Items.Add("سرعت 4");
                toolStripComboBox1.Items.Add("سرعت 5");
            }
            if (Prj.Language == 1)
            {
                toolStripComboBox1.Items.Add("Speed 1");
                toolStripComboBox1.Items.Add("Speed 2");
                toolStripComboBox1.Items.Add("Speed 3");
                toolStripComboBox1.Items.Add("Speed 4");
                toolStripComboBox1.Items.Add("Speed 5");

            }
            // Speeds 6 to 8 exist only on boards above 2, and this matches the 8 - speed
            // conversion used in the export handler.
            if (Prj.MainBord > 2)
            {
                if (Prj.Language == 0)
                {
                    toolStripComboBox1.Items.Add("سرعت 6");
                    toolStripComboBox1.Items.Add("سرعت 7");
                    toolStripComboBox1.Items.Add("سرعت 8");
                }
                if (Prj.Language == 1)
                {
                    toolStripComboBox1.Items.Add("Speed 6");
                    toolStripComboBox1.Items.Add("Speed 7");
                    toolStripComboBox1.Items.Add("Speed 8");

                }
            }
            // Boards below 3 have only indices 0 to 4, so a larger speed is clamped to 4 in Prj
            // itself before it is selected. For example, a speed of 7 kept from an eight-speed
            // board becomes 4.
            if (Prj.MainBord < 3)
            {
                if (Prj.Speed > 4)
                {
                    Prj.Speed = 4;
                    toolStripComboBox1.SelectedIndex = Prj.Speed;
                }
                else
                {
                    toolStripComboBox1.SelectedIndex = Prj.Speed;
                }
            }
            else
            {
                toolStripComboBox1.SelectedIndex = Prj.Speed;

            }
            // The timer receives the value after clamping, so it always matches the selected
            // entry.
            Timer_SetSpeed(Prj.Speed);
        }

        /// <summary>
        /// Returns 0 when main is not 13, 14 or 15, or when the placed points exactly fill their
        /// bounding rectangle, and 1 otherwise. In the rectangular case for those boards it also
        /// fills Sound_Effect_Dat, S_D and S_L in a column scan order.
        /// </summary>
        public int Update_Analiz_Sound_Effect(int main)
        {
            // The low bounds start at 100000 and the high bounds at 0. With no points at all these
            // starting values remain, the size product below (which wraps in int arithmetic) is
            // nonzero against a count of 0, and the method returns 1.
            int high_x = 0;
            int low_x = 1000 * 100;
            int high_y = 0;
            int low_y = 1000 * 100;
            int Mustrail = 0;
            int Min_MAX = 0;
            int high_X = 0;
            int low_X = 0;
            int high_Y = 0;
            int low_Y = 0;
            // Any other board value skips all of this, so Mustrail stays 0 and the export check
            // passes.
            if (main == 13 || main == 14 || main == 15)
            {
                // Each of the 8 layers has 1056 slots. A slot with non-null DAT is one placed
                // point, and only its first DAT entry supplies the coordinates.
                for (int m = 0; m < 8; m++)
                {
                    for (int i = 0; i < 1056; i++)
                    {
                        if (OLGO[m, i].DAT != null)
                        {
                            if (OLGO[m, i].DAT[0].X > high_x)
                            {
                                high_x = OLGO[m, i].DAT[0].X;
                            }
                        }
                    }
                }

                for (int m = 0; m < 8; m++)
                {
                    for (int i = 0; i < 1056; i++)
                    {
                        if (OLGO[m, i].DAT != null)
                        {
                            if (OLGO[m, i].DAT[0].X < low_x)
                            {
                                low_x = OLGO[m, i].DAT[0].X;
                            }
                        }
                    }
                }

                for (int m = 0; m < 8; m++)
                {
                    for (int i = 0; i < 1056; i++)
                    {
                        if (OLGO[m, i].DAT != null)
                        {
                            if (OLGO[m, i].DAT[0].Y > high_y)
                            {
                                high_y = OLGO[m, i].DAT[0].Y;
                            }
                        }
                    }
                }

                for (int m = 0; m < 8; m++)
                {
                    for (int i = 0; i < 1056; i++)
                    {
                        if (OLGO[m, i].DAT != null)
                        {
                            if (OLGO[m, i].DAT[0].Y < low_y)
                            {
                                low_y = OLGO[m, i].DAT[0].Y;
                            }
                        }
                    }
                }
                // This counts every placed point across all layers, to compare with the area of
                // the bounds.
                int Poinit_egen = 0;
                for (int m = 0; m < 8; m++)
                {
                    for (int i = 0; i < 1056; i++)
                    {
                        if (OLGO[m, i].DAT != null)
                        {
                            if (OLGO[m, i].DAT != null)
                            {
                                Poinit_egen += 1;
                            }
                        }
                    }
                }
                // Spans are inclusive. X values from 3 to 7 give a width of 5, and Y values from 2
                // to 5 give a height of 4.
                high_X = high_x - low_x + 1;
                high_Y = high_y - low_y + 1;
                Min_MAX = high_X * high_Y;
                // Continuing that example, 5 × 4 = 20 positions. The layout counts as rectangular
                // only when exactly 20 points were counted; 19 points set Mustrail to 1.
                if (Min_MAX != Poinit_egen)
                {
                    Mustrail = 1;
                }
                else
                {
                    Mustrail = 0;
                }
                if (Mustrail == 0)
                {
                    // Bytes 0 to 3 hold width and height, high byte first. A width of 300 is
                    // stored as 1 and 44.
                    Sound_Effect_Dat[0] = (byte)(high_X / 256);
                    Sound_Effect_Dat[1] = (byte)(high_X % 256);
                    Sound_Effect_Dat[2] = (byte)(high_Y / 256);
                    Sound_Effect_Dat[3] = (byte)(high_Y % 256);
                    // The point table starts at offset 0x0840, which is 2112. Each entry takes
                    // three bytes: slot high byte, slot low byte and a layer value.
                    int calc_address = 0x0840;
                    int co = 0;
                    if (main == 15)
                    {
                        co = 0;
                        // Columns are scanned left to right and, within each column, from the
                        // largest Y down to the smallest. A 2 × 2 layout at origin (0,0) is
                        // written as (0,1), (0,0), (1,1), (1,0).
                        for (int i = low_x; i < high_X + low_x; i++)
                        {
                            for (int j = high_Y + low_y - 1; j >= low_y; j--)
                            {
                                int m = 0, k = 0;

                                for (m = 0; m < 8; m++)
                                {
                                    for (k = 0; k < 1056; k++)
                                    {
                                        if (OLGO[m, k].DAT != null)
                                        {
                                            if (OLGO[m, k].DAT[0].X == i && OLGO[m, k].DAT[0].Y == j)
                                            {
                                                // S_D and S_L record the slot and layer of each
                                                // entry in the same order as the byte table, indexed
                                                // by co.
                                                S_D[co] = k;
                                                S_L[co] = m;
                                                Sound_Effect_Dat[calc_address] = (byte)(k / 256);
                                                calc_address++;
                                                Sound_Effect_Dat[calc_address] = (byte)(k % 256);
                                                calc_address++;
                                                Sound_Effect_Dat[calc_address] = (byte)m;
                                                calc_address++;
                                                co++;
                                                // Setting m to 8 and breaking leaves both search
                                                // loops, so only the first point found at a
                                                // coordinate is recorded.
                                                m = 8;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Board 14 searches only layers 0 to 3 and remaps the slot index. calc is the
                    // 88-slot group and block is the 176-slot pair of groups, and dat = k % 88 +
                    // block * 88. For k = 100, calc is 1 and dat is 12 on layer m. For k = 200,
                    // calc is 2, block is 1 and dat is 112 on layer m + 4.
                    if (main == 14)
                    {
                        co = 0;
                        for (int i = low_x; i < high_X + low_x; i++)
                        {
                            for (int j = high_Y + low_y - 1; j >= low_y; j--)
                            {
                                int m = 0, k = 0, calc = 0, block = 0, dat = 0;

                                for (m = 0; m < 4; m++)
                                {
                                    for (k = 0; k < 1056; k++)
                                    {
                                        if (OLGO[m, k].DAT != null)
                                        {
                                            if (OLGO[m, k].DAT[0].X == i && OLGO[m, k].DAT[0].Y == j)
                                            {
                                                calc = k / 88;
                                                block = k / 176;
                                                if ((calc % 2) == 1)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m;
                                                }
                                                if ((calc % 2) == 0)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m + 4;
                                                }
                                                if ((calc % 2) == 1)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)m;
                                                }
                                                if ((calc % 2) == 0)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(m + 4);
                                                }
                                                // Each branch leaves calc_address on the layer byte,
                                                // so this increment completes the three-byte entry.
                                                calc_address++;
                                                co++;
                                                // Setting m to 4 ends the layer loop after the first
                                                // match, matching the four layers searched.
                                                m = 4;
                                                break;

                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Board 13 searches layers 0 and 1 in groups of 88, with block = k / 352. The
                    // layer byte works out to m * 4 + 3 - calc % 4. For k = 300, calc is 3, dat is
                    // 36 and the byte is m * 4. For k = 400, calc is 4, block is 1, dat is 136 and
                    // the byte is m * 4 + 3.
                    if (main == 13)
                    {
                        co = 0;
                        for (int i = low_x; i < high_X + low_x; i++)
                        {
                            for (int j = high_Y + low_y - 1; j >= low_y; j--)
                            {
                                int m = 0, k = 0, calc = 0, block = 0, dat = 0;
                                for (m = 0; m < 2; m++)
                                {
                                    for (k = 0; k < 1056; k++)
                                    {
                                        if (OLGO[m, k].DAT != null)
                                        {
                                            if (OLGO[m, k].DAT[0].X == i && OLGO[m, k].DAT[0].Y == j)
                                            {
                                                calc = k / 88;
                                                block = k / 352;
                                                // S_L receives m, m + 4, m + 4 or m + 6 for calc % 4
                                                // of 3, 2, 1 or 0, while S_D holds the same remapped
                                                // slot value as dat below.
                                                if ((calc % 4) == 3)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m;
                                                }
                                                if ((calc % 4) == 2)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m + 4;
                                                }
                                                if ((calc % 4) == 1)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m + 4;
                                                }
                                                if ((calc % 4) == 0)
                                                {
                                                    S_D[co] = k % 88 + block * 88;
                                                    S_L[co] = m + 6;
                                                }

                                                if ((calc % 4) == 3)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(m * 4);
                                                }
                                                if ((calc % 4) == 2)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(m * 4 + 1);
                                                }
                                                if ((calc % 4) == 1)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(m * 4 + 2);
                                                }
                                                if ((calc % 4) == 0)
                                                {
                                                    dat = k % 88 + block * 88;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat / 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(dat % 256);
                                                    calc_address++;
                                                    Sound_Effect_Dat[calc_address] = (byte)(m * 4 + 3);
                                                }
                                                calc_address++;
                                                co++;
                                                m = 2;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The result is 0 unless the rectangle test failed for boards 13 to 15.
            return Mustrail;
        }
        /// <summary>
        /// Exports the project for one device. It selects the device, checks remote numbering,
        /// saves that device's layout, checks that the layout is rectangular, asks for a file name,
        /// and copies everything the export dialog needs into a Form_Export.
        /// </summary>
        private void fileOUTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            // Without a device prompt the export uses device 0. farin turns to "NO" only when the
            // device prompt is cancelled, and ssidDeviceNumber stays 1 unless the board 10
            // calendar prompt below returns OK.
            int deviceIndex = 0;
            int deviceCount;
            string farin = "OK";
            int ssidDeviceNumber = 1;
            if (Prj.FramMax > 0)
            {
                Form_All Dlg = new Form_All();
                Dlg.mode = 0;
                // Str_disp is replaced with 12 slots before Update_Olgo_Device_Disp fills them.
                // All 12 are added to the list, and the call's return value is the number of
                // devices.
                Str_disp = new string[12];
                deviceCount = Update_Olgo_Device_Disp(Prj.MainBord);
                for (int i = 0; i < Str_disp.Length; i++)
                {
                    Dlg.listBox1.Items.Add(Str_disp[i]);
                }
                // The device list is shown only when there is more than one device. Cancelling it
                // sets farin to "NO", which blocks the export below without any message.
                if (deviceCount > 1)
                {
                    Dlg.listBox1.SelectedIndex = 0;
                    Dlg.Size = new Size(300, 300);
                    if (Dlg.ShowDialog() == DialogResult.OK)
                    {
                        deviceIndex = Dlg.listBox1.SelectedIndex;
                    }
                    else
                    {
                        farin = "NO";
                    }

                }
                // For board 10 with the calendar enabled and a single device, a number is read
                // from numericUpDown7 on tab 5. ControlBox is turned off, so the dialog has no
                // close box in its title bar.
                if (deviceCount == 1 && Prj.MainBord == 10 && Prj.Calendar == 1)
                {
                    Form_Effect_MaxFrame Dlg1 = new Form_Effect_MaxFrame();
                    Dlg1.ControlBox = false;
                    Dlg1.tabControl1.SelectedIndex = 5;
                    if (Dlg1.ShowDialog() == DialogResult.OK)
                    {
                        ssidDeviceNumber = (int)Dlg1.numericUpDown7.Value;
                    }
                }
                toolStripButton17.Image = Properties.Resources.Play_icon;
                // The FramMax test below reads Prj.FramMax after this call.
                Update_Prog_FramMax();
            }
            // A project with frames whose chosen device has a nonzero device_OK entry, or whose
            // device prompt was cancelled, reaches neither branch and shows nothing.
            if (Prj.FramMax > 0 && device_OK[deviceIndex] == 0 && farin == "OK")
            {
                // A nonzero result from the remote check stops the export with a message about
                // movie numbering for the remote.
                if (Update_Remmoote_Check() == 0)
                {
                    // The layout of the chosen device is saved before the rectangle analysis,
                    // which reads OLGO and fills Sound_Effect_Dat.
                    Update_Olgo_Device_Save(Prj.MainBord, deviceIndex);
                    if (Update_Analiz_Sound_Effect(Prj.MainBord) == 0)
                    {
                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                        saveFileDialog1.Filter = "qpe Files (*.qpe)|*.qpe;";
                        saveFileDialog1.FileName = "flash0";
                        // The save dialog starts in a shell folder given by this path, and the
                        // default file name is flash0.
                        saveFileDialog1.InitialDirectory = "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {


                            Form_Export Dlg = new Form_Export();
                            // Arrays are reference types, so the dialog works on the same
                            // Sound_Effect_Dat array that the analysis just filled.
                            Dlg.Sound_Effect_Dat = Sound_Effect_Dat;
                            Dlg.Prj.RGBW_Code = Prj.RGBW_Code;
                            Dlg.Prj.RGBW_Mode = Prj.RGBW_Mode;
                            Dlg.Prj.MainBord = Prj.MainBord;
                            Update_Prog_FramMax();
                            // Offsets are stored per device in groups: one per device for boards 0
                            // to 15, two for boards 16 and 18, three for 19 and four for 20, at
                            // deviceIndex * n + j. For board 19, device 2 uses entries 6, 7 and 8.
                            // Board 17 gets no offset here.
                            if (Prj.MainBord >= 0 && Prj.MainBord <= 15)
                            {
                                Dlg.Prj.Offset_OLGO = Offset_OLGO_device[deviceIndex];
                            }
                            if (Prj.MainBord == 16)
                            {
                                Dlg.Prj.Offset_OLGO = Offset_OLGO_device[deviceIndex * 2];
                                Dlg.Prj.Offset_OLGO_ = Offset_OLGO_device[deviceIndex * 2 + 1];
                            }
                            // The dialog is told it is exporting the master only when the chosen
                            // device index equals QPro_Master_Slave.
                            Dlg.QPro_Mater_Slave = false;
                            if (deviceIndex == Prj.QPro_Master_Slave)
                            {
                                Dlg.QPro_Mater_Slave = true;
                            }
                            // Boards 17 to 20 keep three password values per device, so device 1
                            // uses Pass_QPro entries 3, 4 and 5.
                            if (Prj.MainBord >= 17 && Prj.MainBord < 21)
                            {
                                Dlg.Pass_QPro1 = Prj.Pass_QPro[deviceIndex * 3];
                                Dlg.Pass_QPro2 = Prj.Pass_QPro[1 + deviceIndex * 3];
                                Dlg.Pass_QPro3 = Prj.Pass_QPro[2 + deviceIndex * 3];
                            }
                            if (Prj.MainBord == 17)
                            {

                            }
                            if (Prj.MainBord == 18)
                            {
                                Dlg.Prj.Offset_OLGO = Offset_OLGO_device[deviceIndex * 2];
                                Dlg.Prj.Offset_OLGO_ = Offset_OLGO_device[deviceIndex * 2 + 1];
                            }
                            if (Prj.MainBord == 19)
                            {
                                Dlg.Prj.Offset_OLGO = Offset_OLGO_device[deviceIndex * 3];
                                Dlg.Prj.Offset_OLGO_ = Offset_OLGO_device[deviceIndex * 3 + 1];
                                Dlg.Prj.Offset_OLGO_1 = Offset_OLGO_device[deviceIndex * 3 + 2];
                            }
                            if (Prj.MainBord == 20)
                            {
                                Dlg.Prj.Offset_OLGO = Offset_OLGO_device[deviceIndex * 4];
                                Dlg.Prj.Offset_OLGO_ = Offset_OLGO_device[deviceIndex * 4 + 1];
                                Dlg.Prj.Offset_OLGO_1 = Offset_OLGO_device[deviceIndex * 4 + 2];
                                Dlg.Prj.Offset_OLGO_2 = Offset_OLGO_device[deviceIndex * 4 + 3];
                            }
                            // The project size is rebuilt from the layout bounds plus the chosen
                            // device's first offset (set above) plus a margin of 10. A block width
                            // of 200 and an X offset of 15 give 225. This changes Prj itself, not
                            // only the export copy.
                            Prj.Width = Prj.Block_Loction_all.Width + Dlg.Prj.Offset_OLGO.X + 10;
                            Prj.Height = Prj.Block_Loction_all.Height + Dlg.Prj.Offset_OLGO.Y + 10;
                            // Olgo_Size_calendar is the bounds' Width minus their X, computed from
                            // Prj and not from the export copy.
                            Dlg.Olgo_Size_calendar = Prj.Block_Loction_all.Width - Prj.Block_Loction_all.X;
                            // A nonzero 32-calendar value replaces the export size with a fixed
                            // 112 × 144. Otherwise the size rebuilt above is passed on.
                            if (numericUpDown_File_Export_32_calendar.Value > 0)
                            {
                                Dlg.File_Export_32_Calendar = (int)numericUpDown_File_Export_32_calendar.Value;
                                Dlg.Prj.Width = 112;
                                Dlg.Prj.Height = 144;
                            }
                            else
                            {
                                Dlg.File_Export_32_Calendar = 0;
                                Dlg.Prj.Width = Prj.Width;
                                Dlg.Prj.Height = Prj.Height;
                            }
                            Dlg.Prj.Dir_Export_Save = saveFileDialog1.FileName;
                            Dlg.Prj.CadrDisp = Prj.CadrDisp;
                            Dlg.Prj.FramMax = Prj.FramMax;
                            Dlg.Prj.All_RGB_Arrange = Prj.All_RGB_Arrange;
                            Dlg.Prj.Protocol = Prj.Protocol;
                            // The speed is taken from the toolbar list. Boards below 3 clamp it to
                            // 4 and invert it as 5 - speed, so index 0 exports 5 and index 4
                            // exports 1. Other boards use 8 - speed, so index 7 exports 1.
                            Prj.Speed = toolStripComboBox1.SelectedIndex;
                            if (Prj.MainBord < 3)
                            {
                                if (Prj.Speed > 4)
                                {
                                    Prj.Speed = 4;
                                }
                                Dlg.Prj.Speed = 5 - Prj.Speed;
                            }
                            else
                            {
                                Dlg.Prj.Speed = 8 - Prj.Speed;
                            }
                            // PointMax must be set here before Get_GAP_Setor reads it further
                            // down.
                            Dlg.Prj.PointMax = Update_PointMax(Prj.MainBord);
                            Dlg.Prj.Read_Color_MAX = Prj.Read_Color_MAX;
                            Dlg.Prj.Green_Color_MAX = Prj.Green_Color_MAX;
                            Dlg.Prj.Blue_Color_MAX = Prj.Blue_Color_MAX;
                            Dlg.Prj.White_Color_MAX = Prj.White_Color_MAX;
                            Dlg.Prj.Noise = Prj.Noise;
                            // For every layer the dialog's arrays are sized to 1056 (Array.Resize
                            // creates them when they are null). Only the first DAT entry and
                            // sequence of each placed slot are copied, and chekbit marks those
                            // slots. Empty slots keep default values and a false flag.
                            if (Prj.MainBord >= 0 && Prj.MainBord <= 20)
                            {
                                for (int n = 0; n < 8; n++)
                                {
                                    Array.Resize(ref Dlg.OLGO[n].DAT, 1056);
                                    Array.Resize(ref Dlg.OLGO[n].RGB_Sequence, 1056);
                                    for (int i = 0; i < 1056; i++)
                                    {
                                        if (OLGO[n, i].DAT != null)
                                        {
                                            Dlg.OLGO[n].DAT[i].X = OLGO[n, i].DAT[0].X;
                                            Dlg.OLGO[n].DAT[i].Y = OLGO[n, i].DAT[0].Y;
                                            Dlg.OLGO[n].RGB_Sequence[i] = OLGO[n, i].RGB_Sequence[0];
                                            Dlg.chekbit[n, i] = true;
                                        }
                                    }
                                }
                            }
                            // The extra layer sets map to separate chekbit rows. OLGO_ uses rows 8
                            // to 15 on boards 18 to 20, OLGO_1 uses rows 16 to 23 on boards 19 and
                            // 20, and OLGO_2 uses rows 24 to 31 on board 20 only.
                            if (Prj.MainBord == 18 || Prj.MainBord == 19 || Prj.MainBord == 20)
                            {
                                for (int n = 0; n < 8; n++)
                                {
                                    Array.Resize(ref Dlg.OLGO_[n].DAT, 1056);
                                    Array.Resize(ref Dlg.OLGO_[n].RGB_Sequence, 1056);
                                    for (int i = 0; i < 1056; i++)
                                    {
                                        if (OLGO_[n, i].DAT != null)
                                        {
                                            Dlg.OLGO_[n].DAT[i].X = OLGO_[n, i].DAT[0].X;
                                            Dlg.OLGO_[n].DAT[i].Y = OLGO_[n, i].DAT[0].Y;
                                            Dlg.OLGO_[n].RGB_Sequence[i] = OLGO_[n, i].RGB_Sequence[0];
                                            Dlg.chekbit[8 + n, i] = true;
                                        }
                                    }
                                }
                            }
                            if (Prj.MainBord == 19 || Prj.MainBord == 20)
                            {
                                for (int n = 0; n < 8; n++)
                                {
                                    Array.Resize(ref Dlg.OLGO_1[n].DAT, 1056);
                                    Array.Resize(ref Dlg.OLGO_1[n].RGB_Sequence, 1056);
                                    for (int i = 0; i < 1056; i++)
                                    {
                                        if (OLGO_1[n, i].DAT != null)
                                        {
                                            Dlg.OLGO_1[n].DAT[i].X = OLGO_1[n, i].DAT[0].X;
                                            Dlg.OLGO_1[n].DAT[i].Y = OLGO_1[n, i].DAT[0].Y;
                                            Dlg.OLGO_1[n].RGB_Sequence[i] = OLGO_1[n, i].RGB_Sequence[0];
                                            Dlg.chekbit[16 + n, i] = true;
                                        }
                                    }
                                }
                            }
                            if (Prj.MainBord == 20)
                            {
                                for (int n = 0; n < 8; n++)
                                {
                                    Array.Resize(ref Dlg.OLGO_2[n].DAT, 1056);
                                    Array.Resize(ref Dlg.OLGO_2[n].RGB_Sequence, 1056);
                                    for (int i = 0; i < 1056; i++)
                                    {
                                        if (OLGO_2[n, i].DAT != null)
                                        {
                                            Dlg.OLGO_2[n].DAT[i].X = OLGO_2[n, i].DAT[0].X;
                                            Dlg.OLGO_2[n].DAT[i].Y = OLGO_2[n, i].DAT[0].Y;
                                            Dlg.OLGO_2[n].RGB_Sequence[i] = OLGO_2[n, i].RGB_Sequence[0];
                                            Dlg.chekbit[24 + n, i] = true;
                                        }
                                    }
                                }
                            }
                            // The gap value is derived from the PointMax just computed for this
                            // board.
                            Dlg.Prj.GapSector = Get_GAP_Setor(Dlg.Prj.PointMax);
                            // Start/stop and remote start/stop are updated before the export
                            // dialog is shown.
                            Update_Start_Stop(0);
                            Update_Remmoote_Start_Stop();
                            // The copy has the same length as Prj.Frame_Select. Entries 0 to 99
                            // and 127 are copied and 100 to 126 are set to 255, so the array needs
                            // at least 128 entries.
                            Dlg.Prj.Frame_Select = new int[Prj.Frame_Select.Length];
                            int i1;
                            for (i1 = 0; i1 < 100; i1++)
                            {
                                Dlg.Prj.Frame_Select[i1] = Prj.Frame_Select[i1];
                            }
                            for (i1 = 100; i1 < 127; i1++)
                            {
                                Dlg.Prj.Frame_Select[i1] = 255;
                            }
                            Dlg.Prj.Frame_Select[127] = Prj.Frame_Select[127];
                            int i3;
                            // This reads exactly ten values from each Wi-Fi array, relying on the
                            // configuration handler having resized both to 10. Each value is
                            // narrowed to a byte.
                            for (i3 = 0; i3 < 10; i3++)
                            {
                                Dlg.Prj_WIFI_Name[i3] = (byte)Prj.WIFI_Name[i3];
                                Dlg.Prj_WIFI_Password[i3] = (byte)Prj.WIFI_Password[i3];
                            }
                            Dlg.Number_device_WIFI_SSID = ssidDeviceNumber;
                            Dlg.Prj_Dir_Save = Prj.Dir_Save;
                            // Only the low two bits of Wireless are exported, so a value of 6
                            // becomes 2.
                            Dlg.Prj.Wireless = Prj.Wireless & 3;
                            Dlg.Prj.Calendar = Prj.Calendar;
                            // Prog_FramMax and the Fixa × Fixa MOV grid are copied field by field.
                            // OffsetMove in the copy is taken from CadrDisp, not from the source
                            // OffsetMove.
                            for (i3 = 0; i3 < Fixa; i3++)
                            {
                                Dlg.Prog_FramMax[i3] = Prj.Prog_FramMax[i3];
                            }
                            for (int i4 = 0; i4 < Fixa; i4++)
                            {
                                for (int j = 0; j < Fixa; j++)
                                {
                                    Dlg.MOV[i4, j].BaseDir = MOV[i4, j].BaseDir;
                                    Dlg.MOV[i4, j].CadrDisp = MOV[i4, j].CadrDisp;
                                    Dlg.MOV[i4, j].CadrSource = MOV[i4, j].CadrSource;
                                    Dlg.MOV[i4, j].dir = MOV[i4, j].dir;
                                    Dlg.MOV[i4, j].lenth = MOV[i4, j].lenth;
                                    Dlg.MOV[i4, j].lenth_real = MOV[i4, j].lenth_real;
                                    Dlg.MOV[i4, j].Mode = MOV[i4, j].Mode;
                                    Dlg.MOV[i4, j].Name = MOV[i4, j].Name;
                                    Dlg.MOV[i4, j].stop = MOV[i4, j].stop;
                                    Dlg.MOV[i4, j].strat = MOV[i4, j].strat;
                                    Dlg.MOV[i4, j].strat_offset = MOV[i4, j].strat_offset;
                                    Dlg.MOV[i4, j].OffsetMove.X = MOV[i4, j].CadrDisp.X;
                                    Dlg.MOV[i4, j].OffsetMove.Y = MOV[i4, j].CadrDisp.Y;
                                }
                            }
                            // These are reference assignments, so the dialog shares the calendar
                            // data rather than receiving a copy.
                            Dlg.Calendar_data = Calendar_data;
                            Dlg.Data_year = Data_year;
                            // The summary below is shown only when the export dialog closes with
                            // OK, not after it has reported a frame that failed.
                            bool exported = false;
                            if (Dlg.ShowDialog() == DialogResult.OK)
                            {
                                exported = true;
                            }
                            // The dialog is disposed before the summary is built, and its result
                            // is already held in exported.
                            Dlg.Dispose();
                            // Each board value from 0 to 20 selects a model label for the summary.
                            // Any other value leaves the label empty.
                            string device = "";
                            if (Prj.MainBord == 0)
                            {
                                device = "QP2000";
                            }
                            if (Prj.MainBord == 1)
                            {
                                device = "QP4000";
                            }
                            if (Prj.MainBord == 2)
                            {
                                device = "QP8000";
                            }
                            if (Prj.MainBord == 3)
                            {
                                device = "QP2000W";
                            }
                            if (Prj.MainBord == 4)
                            {
                                device = "QP4000W";
                            }
                            if (Prj.MainBord == 5)
                            {
                                device = "QP8000W";
                            }
                            if (Prj.MainBord == 6)
                            {
                                device = "QP1000PC";
                            }
                            if (Prj.MainBord == 7)
                            {
                                device = "QP2000X";
                            }
                            if (Prj.MainBord == 8)
                            {
                                device = "QP4000X";
                            }
                            if (Prj.MainBord == 9)
                            {
                                device = "QP8000X";
                            }
                            if (Prj.MainBord == 10)
                            {
                                device = "QP32P2000X";
                            }
                            if (Prj.MainBord == 11)
                            {
                                device = "QP32P4000X";
                            }
                            if (Prj.MainBord == 12)
                            {
                                device = "QP32P8000X";
                            }
                            if (Prj.MainBord == 13)
                            {
                                device = "QP2000Equalizer";
                            }
                            if (Prj.MainBord == 14)
                            {
                                device = "QP4000Equalizer";
                            }
                            if (Prj.MainBord == 15)
                            {
                                device = "QP8000Equalizer";
                            }
                            if (Prj.MainBord == 16)
                            {
                                device = "QP 64P 8000X";
                            }
                            if (Prj.MainBord == 17)
                            {
                                device = "QPro8000";
                            }
                            if (Prj.MainBord == 18)
                            {
                                device = "QPro16000";
                            }
                            if (Prj.MainBord == 19)
                            {
                                device = "QPro24000";
                            }
                            if (Prj.MainBord == 20)
                            {
                                device = "QPro32000";
                            }
                            // Protocol values 0 to 6 select a wiring or DMX speed label. Other
                            // values leave it empty.
                            string protocol = "";
                            if (Prj.Protocol == 0)
                            {
                                protocol = "3 wires - Fast";
                            }
                            if (Prj.Protocol == 1)
                            {
                                protocol = "3 wires - Normal";
                            }
                            if (Prj.Protocol == 2)
                            {
                                protocol = "4 wires - (DAT,CLK)";
                            }
                            if (Prj.Protocol == 3)
                            {
                                protocol = "3 wires - Slow ";
                            }
                            if (Prj.Protocol == 4)
                            {
                                protocol = "DMX512 - 250Kbps";
                            }
                            if (Prj.Protocol == 5)
                            {
                                protocol = "DMX512 - 500Kbps";
                            }
                            if (Prj.Protocol == 6)
                            {
                                protocol = "DMX512 - 650Kbps";
                            }
                            // The summary lists the device, protocol and maximum frame count from
                            // Prj.
                            if (exported)
                                MessageBox.Show("فایل شما ذخیره شد" + Environment.NewLine + "Device = " + device + Environment.NewLine + "Protocol = " + protocol + Environment.NewLine + "Maximum Frame =" + Prj.FramMax.ToString() + Environment.NewLine + Environment.NewLine + "Good luck" + Environment.NewLine + "Lumina Works  2007");
                        }
                    }
                    else
                    {
                        // This runs when the analysis returned 1, meaning the placed points do not
                        // fill their bounding rectangle.
                        MessageBox.Show("  خطا در طراحی الگو  " + Environment.NewLine + "لطفا الگو به صورت مربع یا مستطیل باشد");
                    }
                }
                else
                {
                    MessageBox.Show("Please arrange the movie number for the remote control");
                }
            }
            else if (Prj.FramMax <= 0)
            {
                // Only an empty project reaches this message. A cancelled device prompt or a
                // device flagged in device_OK ends silently.
                MessageBox.Show("No Film هیچ فیلمی برای ذخیره سازی وجود نداره");
            }

        }
    }
}
