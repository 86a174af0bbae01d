using System.Windows.Forms;

namespace EvreTor
{
    /// <summary>
    /// Edits one switch of the Wi-Fi panel: textBox1 is its name and checkBox1 marks it as a push
    /// (momentary) switch. The caller stores both after OK.
    /// </summary>
    public partial class Form_pg_switch : Form
    {
        public Form_pg_switch()
        {
            InitializeComponent();
        }
    }
}
