using System;
using System.IO;
using System.Windows.Forms;

namespace EvreTor
{
    public partial class Form1
    {
        // The Wi-Fi controller's address; the Controller line of Config.txt replaces it.
        private string Controller_IP = "192.168.4.1";

        /// <summary>
        /// Keeps the program's own settings in Config.txt beside EvreTor.exe, one "name=value" a
        /// line: the language, the view bits (Theme) and the controller's address.
        /// </summary>
        private void Config_SET()
        {
            File.WriteAllLines(Application.StartupPath + "\\Config.txt", new string[]
            {
                "Language=" + Prj.Language.ToString(),
                "Theme=" + Theme.ToString(),
                "Controller=" + Controller_IP
            });
        }

        /// <summary>
        /// Reads Config.txt back at start and sets the grid view check box from Theme bit 0. A
        /// missing file or line keeps the start value. The calendar controls follow Prj.Calendar.
        /// </summary>
        private void Config_GET()
        {
            string file = Application.StartupPath + "\\Config.txt";
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] item = line.Split(new char[] { '=' }, 2);
                    if (item.Length < 2)
                    {
                        continue;
                    }
                    if (item[0].Trim() == "Language")
                    {
                        int.TryParse(item[1], out Prj.Language);
                    }
                    if (item[0].Trim() == "Theme")
                    {
                        int.TryParse(item[1], out Theme);
                    }
                    if (item[0].Trim() == "Controller")
                    {
                        Controller_IP = item[1].Trim();
                    }
                }
            }
            checkBox1.Checked = (Theme & 1) == 1;
            button2.Visible = !checkBox1.Checked;
            button4.Visible = !checkBox1.Checked;
            // The project the program starts with has its calendar off.
            update_botom_calendar();
        }

        /// <summary>
        /// The calendar menu and the calendar export size are shown only when the project's
        /// calendar is on.
        /// </summary>
        private void update_botom_calendar()
        {
            calendarToolStripMenuItem.Visible = Prj.Calendar == 1;
            numericUpDown_File_Export_32_calendar.Visible = Prj.Calendar == 1;
        }

        /// <summary>
        /// Loads the Wi-Fi panel state from pg.txt beside EvreTor.exe into new arrays of 100, and
        /// writes the file when it is missing. max_film, mode and swich_select stay as they are.
        /// </summary>
        private void pg_GET()
        {
            pg.film = new int[100];
            pg.swich = new int[100];
            pg.switch_push = new int[100];
            pg.swich_name = new string[100];
            for (int i = 0; i < 100; i++)
            {
                pg.swich_name[i] = "";
            }
            string file = Application.StartupPath + "\\pg.txt";
            if (!File.Exists(file))
            {
                pg_SET();
                return;
            }
            foreach (string line in File.ReadAllLines(file))
            {
                string[] item = line.Split(new char[] { '=' }, 2);
                if (item.Length < 2)
                {
                    continue;
                }
                if (item[0] == "group")
                {
                    int.TryParse(item[1], out pg.group);
                }
                if (item[0] == "switch_set")
                {
                    int.TryParse(item[1], out pg.switch_set);
                }
                for (int i = 0; i < 100 && i < item[1].Length; i++)
                {
                    if (item[0] == "film")
                    {
                        pg.film[i] = item[1][i] - '0';
                    }
                    if (item[0] == "swich")
                    {
                        pg.swich[i] = item[1][i] - '0';
                    }
                    if (item[0] == "switch_push")
                    {
                        pg.switch_push[i] = item[1][i] - '0';
                    }
                }
                if (item[0].StartsWith("name"))
                {
                    int k;
                    if (int.TryParse(item[0].Substring(4), out k) && k >= 0 && k < 100)
                    {
                        pg.swich_name[k] = item[1];
                    }
                }
            }
        }

        /// <summary>
        /// Writes the Wi-Fi panel state to pg.txt: the page, the setting mode, one digit per film,
        /// switch and push flag, then one line per switch name.
        /// </summary>
        private void pg_SET()
        {
            if (pg.film == null)
            {
                pg_GET();
            }
            string[] lines = new string[105];
            lines[0] = "group=" + pg.group.ToString();
            lines[1] = "switch_set=" + pg.switch_set.ToString();
            lines[2] = "film=" + string.Join("", pg.film);
            lines[3] = "swich=" + string.Join("", pg.swich);
            lines[4] = "switch_push=" + string.Join("", pg.switch_push);
            for (int i = 0; i < 100; i++)
            {
                lines[5 + i] = "name" + i.ToString() + "=" + pg.swich_name[i];
            }
            File.WriteAllLines(Application.StartupPath + "\\pg.txt", lines);
        }
    }
}
