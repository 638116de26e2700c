/*
 * About dialog whose designer part adds a title label and an OK button; clicking OK closes the
 * window.
 */
using System;
using System.Windows.Forms;

namespace UV1
{
    /// <summary>
    /// О программе
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
