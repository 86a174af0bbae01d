using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Small input dialog. The caller picks the page through tabControl1.SelectedIndex: 0 a number
    /// (numericUpDown1, captioned by label1), 3 colour spectrum or solid (radioButton1/2), 4 the
    /// eight colours (pictureBox1..8), 5 the device number (numericUpDown7). Pages 1 and 2 are
    /// unused. Only the chosen page is shown.
    /// </summary>
    public partial class Form_Effect_MaxFrame : Form
    {
        public Form_Effect_MaxFrame()
        {
            InitializeComponent();
        }

        private void Form_Effect_MaxFrame_Load(object sender, EventArgs e)
        {
            // The other pages are taken out, so only the page the caller chose is seen.
            TabPage page = tabControl1.SelectedTab;
            for (int i = tabControl1.TabPages.Count - 1; i >= 0; i--)
            {
                if (tabControl1.TabPages[i] != page)
                {
                    tabControl1.TabPages.RemoveAt(i);
                }
            }
        }

        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox box = (PictureBox)sender;
            ColorDialog dlg = new ColorDialog();
            dlg.Color = box.BackColor;
            dlg.FullOpen = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                box.BackColor = dlg.Color;
            }
            dlg.Dispose();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
