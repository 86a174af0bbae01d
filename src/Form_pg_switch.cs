using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace EvreTor
{
    // Member-only skeleton: its own issue gives it its dialog.
    public partial class Form_pg_switch : Form
    {
        public CheckBox checkBox1 = new CheckBox();
        public TextBox textBox1 = new TextBox();
    }
}
