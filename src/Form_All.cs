using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Picks one line of listBox1 (a device, or a group of plans); OK returns with
    /// listBox1.SelectedIndex set to it, Cancel leaves the choice unused.
    /// </summary>
    public partial class Form_All : Form
    {
        public int mode;

        public Form_All()
        {
            InitializeComponent();
        }
    }
}
