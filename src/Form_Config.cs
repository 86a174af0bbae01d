using System;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Controller settings of the project. The caller fills the Prj_ values and textBox1/textBox2
    /// (network name and password) before ShowDialog and reads them back after OK. Cancel leaves
    /// the values as they were. No file is written here.
    /// </summary>
    public partial class Form_Config : Form
    {
        public int Prj_MainBord;
        public int Prj_IC;
        public int Prj_All_RGB_Arrange;
        public int Prj_Protocol;
        public int Prj_Width;
        public int Prj_Height;
        public int Prj_Read_Color_MAX;
        public int Prj_Green_Color_MAX;
        public int Prj_Blue_Color_MAX;
        public int Prj_White_Color_MAX;
        public int Prj_Noise;
        public int Prj_RGBW_Code;
        public int Prj_RGBW_Mode;
        public int Prj_Calendar;
        public int Prj_Wireless;

        public Form_Config()
        {
            InitializeComponent();
        }

        private void Form_Config_Load(object sender, EventArgs e)
        {
            comboBox1.SelectedIndex = Fit(Prj_MainBord, comboBox1.Items.Count - 1);
            numericUpDown1.Value = Fit(Prj_IC, (int)numericUpDown1.Maximum);
            numericUpDown2.Value = Fit(Prj_All_RGB_Arrange, (int)numericUpDown2.Maximum);
            comboBox2.SelectedIndex = Fit(Prj_Protocol, comboBox2.Items.Count - 1);
            label17.Text = Prj_Width.ToString() + " x " + Prj_Height.ToString();
            numericUpDown3.Value = Fit(Prj_Read_Color_MAX, 255);
            numericUpDown4.Value = Fit(Prj_Green_Color_MAX, 255);
            numericUpDown5.Value = Fit(Prj_Blue_Color_MAX, 255);
            numericUpDown6.Value = Fit(Prj_White_Color_MAX, 255);
            numericUpDown7.Value = Fit(Prj_Noise, 255);
            comboBox3.SelectedIndex = Fit(Prj_RGBW_Code, comboBox3.Items.Count - 1);
            comboBox4.SelectedIndex = Fit(Prj_RGBW_Mode, comboBox4.Items.Count - 1);
            numericUpDown8.Value = Fit(Prj_Wireless, (int)numericUpDown8.Maximum);
            checkBox1.Checked = Prj_Calendar == 1;
            // The name and password come as 10 byte values padded with zeros.
            textBox1.Text = textBox1.Text.TrimEnd('\0');
            textBox2.Text = textBox2.Text.TrimEnd('\0');
        }

        // Keeps a stored value inside the range its control can show.
        private static int Fit(int value, int max)
        {
            return Math.Max(0, Math.Min(value, max));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Prj_MainBord = comboBox1.SelectedIndex;
            Prj_IC = (int)numericUpDown1.Value;
            Prj_All_RGB_Arrange = (int)numericUpDown2.Value;
            Prj_Protocol = comboBox2.SelectedIndex;
            Prj_Read_Color_MAX = (int)numericUpDown3.Value;
            Prj_Green_Color_MAX = (int)numericUpDown4.Value;
            Prj_Blue_Color_MAX = (int)numericUpDown5.Value;
            Prj_White_Color_MAX = (int)numericUpDown6.Value;
            Prj_Noise = (int)numericUpDown7.Value;
            Prj_RGBW_Code = comboBox3.SelectedIndex;
            Prj_RGBW_Mode = comboBox4.SelectedIndex;
            Prj_Wireless = (int)numericUpDown8.Value;
            Prj_Calendar = checkBox1.Checked ? 1 : 0;
            DialogResult = DialogResult.OK;
        }
    }
}
