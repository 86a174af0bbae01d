/*
 * Lists the caller's programme numbers and returns the chosen one. The Load handler lists entries
 * of Prog up to the first negative value, and OK or a double-click copies the selected entry into
 * prog_Select and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Picks the programme a film is copied to. The caller fills Prog with programme numbers,
    /// ending with -1, and reads prog_Select after OK.
    /// </summary>
    public partial class Form_Copy : Form
    {
        public int[] Prog;
        public int prog_Select = -1;

        public Form_Copy()
        {
            InitializeComponent();
            // All 100 slots start at -1, so a caller filling fewer entries still leaves a
            // terminator.
            Prog = new int[100];
            for (int i = 0; i < Prog.Length; i++)
            {
                Prog[i] = -1;
            }
        }

        private void Form_Copy_Load(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            // Items are added in Prog order without gaps, so list index i matches Prog[i].
            for (int i = 0; i < Prog.Length && Prog[i] > -1; i++)
            {
                listBox1.Items.Add("Prog " + Prog[i].ToString());
            }
            if (listBox1.Items.Count > 0)
            {
                listBox1.SelectedIndex = 0;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With an empty list nothing is selected, so OK leaves the form open and prog_Select
            // at -1.
            if (listBox1.SelectedIndex > -1)
            {
                prog_Select = Prog[listBox1.SelectedIndex];
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void listBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            button1_Click(sender, e);
        }
    }
}
