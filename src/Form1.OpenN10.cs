/*
 * Loads a binary project file into the form's project state and rebuilds the working folder from
 * the files embedded in it. Project_Open_N10 reads the fixed header fields, the optional block
 * bitmap, the device table and the per-program records strictly in file order. It writes each
 * embedded blob to disk under the Work folder, passing each target path through InWorkFolder
 * first. It then refreshes the UI from the loaded state. The return value compares the final read
 * position with the expected file end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EvreTor
{

    public partial class Form1 : Form
    {

        /// <summary>
        /// Every field is read in a fixed order with no tags, so adding, removing or resizing one
        /// read shifts every later value. ErrorOffset moves the expected end point. For example, a
        /// 5000-byte file with ErrorOffset 0 gives expectedEnd 5000. The record loop stops as soon
        /// as the position reaches that value, and the method returns lastPosition - expectedEnd,
        /// so a clean stop returns 0. Any exception from a short or malformed file propagates to
        /// the caller with the state only partly loaded.
        /// </summary>
        public long Project_Open_N10(string dir, long ErrorOffset)
        {
            // Stream position after the last program record that was read; used for the return
            // value.
            long lastPosition = 0;
            long expectedEnd = 0;
            // The file is read whole and closed at once, so a failure below leaves it unlocked.
            BinaryReader binaryReader = new BinaryReader(new MemoryStream(File.ReadAllBytes(dir)));
            // Only an exact match with this position ends the record loop early. If no record ends
            // here, all Fixa*Fixa records are read.
            expectedEnd = binaryReader.BaseStream.Length + ErrorOffset;
            // The version number is read only so that later fields line up; nothing below branches
            // on it.
            int fileVersion = binaryReader.ReadInt32();
            this.Prj.FramMax = binaryReader.ReadInt32();
            this.Prj.Width = binaryReader.ReadInt32();
            this.Prj.Height = binaryReader.ReadInt32();
            this.Prj.MoveIndex = binaryReader.ReadInt32();
            this.Prj.Speed = binaryReader.ReadInt32();
            this.Prj.IC = binaryReader.ReadInt32();
            this.Prj.All_RGB_Arrange = binaryReader.ReadInt32();
            this.Prj.MainBord = binaryReader.ReadInt32();
            this.Prj.Protocol = binaryReader.ReadInt32();
            this.Prj.Zoom = binaryReader.ReadInt32();
            this.Prj.zreserv = binaryReader.ReadInt32();
            this.Prj.Zoom_OLGO = binaryReader.ReadInt32();
            this.Prj.Time = binaryReader.ReadInt32();
            this.Prj.reserv.X = binaryReader.ReadInt32();
            this.Prj.reserv.Y = binaryReader.ReadInt32();
            this.Prj.R_max = binaryReader.ReadInt32();
            this.Prj.G_max = binaryReader.ReadInt32();
            this.Prj.B_max = binaryReader.ReadInt32();
            this.Prj.RG_max = binaryReader.ReadInt32();
            this.Prj.RB_max = binaryReader.ReadInt32();
            this.Prj.GB_max = binaryReader.ReadInt32();
            this.Prj.RGB_max = binaryReader.ReadInt32();
            this.Prj.RGB2_max = binaryReader.ReadInt32();
            this.Prj.Block_Select = binaryReader.ReadInt32();
            this.Prj.Block_Index_Rute = binaryReader.ReadInt32();
            this.Prj.Block_Color = binaryReader.ReadInt32();
            this.Prj.Block_HV = binaryReader.ReadInt32();
            this.Prj.Block_Line_NUM = binaryReader.ReadInt32();
            int present = 0;
            // Only slot 0 comes from the file. Slots 1 to 9 are reset after loading.
            this.Block_Loction_all[0] = new Rectangle(binaryReader.ReadInt32(), binaryReader.ReadInt32(), binaryReader.ReadInt32(), binaryReader.ReadInt32());
            for (int i = 0; i < 128; i++)
            {
                this.Prj.Frame_Select[i] = binaryReader.ReadInt32();
            }
            // A flag of 1 means a bitmap follows. Any other value means no bitmap data and leaves
            // Block_bm_all unchanged.
            present = binaryReader.ReadInt32();
            if (present == 1)
            {
                // The pixels are stored column by column, x outer and y inner, as three ints (R,
                // G, B) each, so a 4x3 bitmap takes 36 ints. Alpha is always set to 220 rather
                // than read.
                this.Prj.Block_bm_all = new Bitmap(binaryReader.ReadInt32(), binaryReader.ReadInt32());
                for (int i = 0; i < this.Prj.Block_bm_all.Width; i++)
                {
                    for (int j = 0; j < this.Prj.Block_bm_all.Height; j++)
                    {
                        this.Prj.Block_bm_all.SetPixel(i, j, Color.FromArgb(220, binaryReader.ReadInt32(), binaryReader.ReadInt32(), binaryReader.ReadInt32()));
                    }
                }
            }
            this.Prj.Read_Color_MAX = binaryReader.ReadInt32();
            this.Prj.Green_Color_MAX = binaryReader.ReadInt32();
            this.Prj.Blue_Color_MAX = binaryReader.ReadInt32();
            // All three maxima being zero means unset, so each falls back to 255. If any one is
            // nonzero, all three are kept as read.
            if (this.Prj.Read_Color_MAX == 0 && this.Prj.Green_Color_MAX == 0 && this.Prj.Blue_Color_MAX == 0)
            {
                this.Prj.Read_Color_MAX = 255;
                this.Prj.Green_Color_MAX = 255;
                this.Prj.Blue_Color_MAX = 255;
            }
            for (int i = 0; i < 10; i++)
            {
                this.Prj.WIFI_Name[i] = binaryReader.ReadInt32();
            }
            for (int i = 0; i < 10; i++)
            {
                this.Prj.WIFI_Password[i] = binaryReader.ReadInt32();
            }
            this.Prj.Wireless = binaryReader.ReadInt32();
            this.Prj.Noise = binaryReader.ReadInt32();
            // A length prefix of zero or less means no payload. Otherwise the bytes are copied
            // verbatim to pg.txt beside the executable, replacing any existing file.
            long pgLength = binaryReader.ReadInt32();
            if (pgLength > 0L)
            {
                byte[] pgData = new byte[pgLength];
                for (int i = 0; i < pgLength; i++)
                {
                    pgData[i] = binaryReader.ReadByte();
                }
                string pgPath = Application.StartupPath + "\\pg.txt";
                File.WriteAllBytes(pgPath, pgData);
            }
            this.Prj.RGBW_Code = binaryReader.ReadInt32();
            this.Prj.RGBW_Mode = binaryReader.ReadInt32();
            this.Prj.Language = binaryReader.ReadInt32();
            this.Prj.res31 = binaryReader.ReadInt32();
            // The device table is stored with i (1056 slots) outer and j (8) inner, but indexed
            // [j, i]. Each entry starts with a presence flag, and absent entries consume only that
            // flag.
            for (int i = 0; i < 1056; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    present = binaryReader.ReadInt32();
                    if (present == 1)
                    {
                        int count = binaryReader.ReadInt32();
                        if (count > 0)
                        {
                            // Array.Resize keeps any existing points up to count and reallocates
                            // the array if it is null. Every kept point is then overwritten by the
                            // loop below.
                            Array.Resize<Point>(ref this.OLGO_device0[j, i].DAT, count);
                            for (int k = 0; k < count; k++)
                            {
                                this.OLGO_device0[j, i].DAT[k].X = binaryReader.ReadInt32();
                                this.OLGO_device0[j, i].DAT[k].Y = binaryReader.ReadInt32();
                            }
                        }
                        this.OLGO_device0[j, i].Loction = new Point(binaryReader.ReadInt32(), binaryReader.ReadInt32());
                        // This 100-char buffer is replaced by ReadChars whenever a name is
                        // present. A zero length leaves the previous Name unchanged.
                        char[] nameChars = new char[100];
                        int nameLength = binaryReader.ReadInt32();
                        if (nameLength != 0)
                        {
                            nameChars = binaryReader.ReadChars(nameLength);
                            this.OLGO_device0[j, i].Name = new string(nameChars, 0, nameLength);
                        }
                        this.OLGO_device0[j, i].Wiring = binaryReader.ReadInt32();
                        count = binaryReader.ReadInt32();
                        if (count > 0)
                        {
                            // A nonpositive count leaves the old RGB_Sequence in place; any other
                            // count replaces it with a fresh array.
                            this.OLGO_device0[j, i].RGB_Sequence = new int[count];
                            for (int k = 0; k < count; k++)
                            {
                                this.OLGO_device0[j, i].RGB_Sequence[k] = binaryReader.ReadInt32();
                            }
                        }
                        this.OLGO_device0[j, i].Lock = binaryReader.ReadInt32();
                    }
                }
            }
            // Each program gets an active flag and a frame count. A program with frames but
            // flagged inactive is forced active. Either condition creates Work\ProgN for it;
            // Directory.CreateDirectory does nothing if it already exists.
            for (int i = 0; i < this.Fixa; i++)
            {
                this.Prj.Prog_Active[i] = binaryReader.ReadInt32();
                this.Prj.Prog_FramMax[i] = binaryReader.ReadInt32();
                this.Prj.Dir_Work = Application.StartupPath + "\\Work";
                if (this.Prj.Prog_Active[i] == 1 || this.Prj.Prog_FramMax[i] > 0)
                {
                    if (this.Prj.Prog_Active[i] == 0 && this.Prj.Prog_FramMax[i] > 0)
                    {
                        this.Prj.Prog_Active[i] = 1;
                    }
                    string progDir = this.Prj.Dir_Work + "\\Prog" + i.ToString();
                    Directory.CreateDirectory(progDir);
                }
            }
            char[] chars = new char[100];
            int length = 0;
            byte[] bytes = new byte[100];
            // Each record names its own program and movie slot, so records may arrive in any
            // order. The outer i and k counters only bound the count to Fixa*Fixa and never index
            // MOV.
            for (int i = 0; i < this.Fixa; i++)
            {
                for (int k = 0; k < this.Fixa; k++)
                {
                    int progIndex = binaryReader.ReadInt32();
                    int movIndex = binaryReader.ReadInt32();
                    if (progIndex > -1)
                    {
                        // Each record with a nonnegative program index overwrites the scrollbar
                        // maximum, so the last such record wins. For example, a final progIndex of
                        // 3 gives a maximum of 12.
                        this.vScrollBar3.Maximum = progIndex + 9;
                    }
                    this.MOV[progIndex, movIndex].CadrDisp.X = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrDisp.Y = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrDisp.Width = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrDisp.Height = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrSource.X = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrSource.Y = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrSource.Width = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].CadrSource.Height = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].lenth = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].lenth_real = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].Offset_text.X = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].Offset_text.Y = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].stop = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].strat = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_Gam_A = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_Gam_B = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_Gam_C = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_Gam_D = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_Repeat_B = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_CadrSelect = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].B_SelectedIndex = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].SlowSpeed = binaryReader.ReadInt32();
                    length = binaryReader.ReadInt32();
                    // T_Text is only replaced when text is present. Mode and Name below are always
                    // replaced, and a zero length gives an empty string.
                    if (length != 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        this.MOV[progIndex, movIndex].T_Text = new string(chars, 0, length);
                    }
                    length = binaryReader.ReadInt32();
                    chars = binaryReader.ReadChars(length);
                    this.MOV[progIndex, movIndex].Mode = new string(chars, 0, length);
                    length = binaryReader.ReadInt32();
                    chars = binaryReader.ReadChars(length);
                    this.MOV[progIndex, movIndex].Name = new string(chars, 0, length);
                    this.MOV[progIndex, movIndex].strat_offset = binaryReader.ReadInt32();
                    this.MOV[progIndex, movIndex].Device_Code = binaryReader.ReadInt32();
                    // These 125 ints are read only to skip over them. Each one overwrites Res2,
                    // and the read after the loop sets its final value.
                    for (int m = 0; m < 125; m++)
                    {
                        this.MOV[progIndex, movIndex].Res2 = binaryReader.ReadInt32();
                    }
                    this.MOV[progIndex, movIndex].Res2 = binaryReader.ReadInt32();
                    // A trailing Res2 of 50 resets the start offset that was just read.
                    if (this.MOV[progIndex, movIndex].Res2 == 50)
                    {
                        this.MOV[progIndex, movIndex].strat_offset = 0;
                    }
                    this.Prj.Dir_Work = Application.StartupPath + "\\Work";
                    string baseDir = this.Prj.Dir_Work + "\\Prog" + progIndex.ToString();
                    this.MOV[progIndex, movIndex].BaseDir = baseDir;
                    if (!Directory.Exists(this.MOV[progIndex, movIndex].BaseDir))
                    {
                        Directory.CreateDirectory(this.MOV[progIndex, movIndex].BaseDir);
                    }
                    // The movie data file is named after the movie, so an empty Name gives ".qpf".
                    // InWorkFolder throws if the name leads outside the Work folder, which happens
                    // before any bytes are written.
                    this.MOV[progIndex, movIndex].dir = this.InWorkFolder(baseDir + "\\" + this.MOV[progIndex, movIndex].Name + ".qpf");
                    length = binaryReader.ReadInt32();
                    // ReadBytes returns fewer bytes than requested at the end of the stream, and
                    // only those are written.
                    bytes = binaryReader.ReadBytes(length);
                    File.WriteAllBytes(this.MOV[progIndex, movIndex].dir, bytes);
                    // The six sections below share one layout: a saved absolute path, then a
                    // length-prefixed blob. The path is re-rooted at the current executable folder
                    // from its "\Work" segment on. For example, "C:\Old\Work\Prog2\mix.bin"
                    // becomes StartupPath + "\Work\Prog2\mix.bin". A saved path without "\Work"
                    // makes IndexOf return -1, and Substring then throws.
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_Mix = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_Mix, bytes);
                    }
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_text = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_text, bytes);
                    }
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_MakeFilm = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_MakeFilm, bytes);
                    }
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_reserv1 = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_reserv1, bytes);
                    }
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_reserv2 = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_reserv2, bytes);
                    }
                    length = binaryReader.ReadInt32();
                    if (length > 0)
                    {
                        chars = binaryReader.ReadChars(length);
                        string savedPath = new string(chars, 0, length);
                        int workIndex = savedPath.IndexOf("\\Work");
                        string relativePath = savedPath.Substring(workIndex);
                        this.MOV[progIndex, movIndex].DIR_reserv3 = this.InWorkFolder(Application.StartupPath + relativePath);
                        length = binaryReader.ReadInt32();
                        bytes = binaryReader.ReadBytes(length);
                        File.WriteAllBytes(this.MOV[progIndex, movIndex].DIR_reserv3, bytes);
                    }
                    // The position is checked after each complete record, so the end point has to
                    // fall exactly on a record boundary to stop early.
                    lastPosition = binaryReader.BaseStream.Position;
                    if (binaryReader.BaseStream.Position == expectedEnd)
                    {
                        i = this.Fixa;
                        break;
                    }
                }
            }
            binaryReader.Close();
            // Row 0 of max_device takes the eight per-channel-combination maxima from the header,
            // in header order.
            this.max_device[0, 0] = this.Prj.R_max;
            this.max_device[0, 1] = this.Prj.G_max;
            this.max_device[0, 2] = this.Prj.B_max;
            this.max_device[0, 3] = this.Prj.RG_max;
            this.max_device[0, 4] = this.Prj.RB_max;
            this.max_device[0, 5] = this.Prj.GB_max;
            this.max_device[0, 6] = this.Prj.RGB_max;
            this.max_device[0, 7] = this.Prj.RGB2_max;
            // Only block 0 keeps its loaded rectangle. The others get a 1x1 rectangle at
            // 10000,10000.
            for (int i = 1; i < 10; i++)
            {
                this.Block_Loction_all[i] = new Rectangle(10000, 10000, 1, 1);
            }
            // The project-wide block area is sized from the current screen bitmap, not from the
            // file.
            this.Prj.Block_Loction_all = new Rectangle(0, 0, this.bmScreen.Width, this.bmScreen.Height);
            // These refresh calls run only after the reader is closed and all project fields and
            // files are in place. The list selection is set to 0 before the screen display reads
            // it back.
            this.UP_ListBox2_device();
            this.listBox2.SelectedIndex = 0;
            this.Update_Block_bm_Mode1("drow_ok");
            this.Update_Screen();
            this.Update_Rect(0, 0);
            this.P_Indx = 0;
            this.M_Indx = 0;
            this.Config_SET();
            this.Update_Prog_FramMax();
            this.Update_PictureBox2("BackImage");
            this.UP_dateScreen_Show(this.listBox2.SelectedIndex);
            this.Play(0);
            // If the first element of either array is zero, both are replaced with ASCII codes
            // from fixed strings. Each string is 10 characters long, which matches the 10 ints the
            // file stores for each.
            if (this.Prj.WIFI_Name[0] == 0 || this.Prj.WIFI_Password[0] == 0)
            {
                this.Prj.WIFI_Name = System.Text.Encoding.ASCII.GetBytes("Electronic").Select(x => (int)x).ToArray();
                this.Prj.WIFI_Password = System.Text.Encoding.ASCII.GetBytes("0123456789").Select(x => (int)x).ToArray();
            }
            return lastPosition - expectedEnd;
        }

        /// <summary>
        /// Returns the given path unchanged if its full resolved form lies inside the Work folder
        /// under the executable's directory; otherwise it throws InvalidDataException. For example,
        /// with StartupPath "C:\App", "C:\App\Work\Prog0\a.qpf" passes, while
        /// "C:\App\Work\..\x.qpf" resolves to "C:\App\x.qpf" and throws.
        /// </summary>
        private string InWorkFolder(string path)
        {
            // The trailing separator is added so that a sibling folder such as "C:\App\Work2" does
            // not match as a prefix. The comparison ignores case, as Windows paths do.
            string root = Path.GetFullPath(Application.StartupPath + "\\Work").TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Project file path is outside the work folder: " + path);
            }
            // The caller gets the path exactly as passed, not the resolved form that was checked.
            return path;
        }
    }
}
