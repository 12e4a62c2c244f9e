/*
 * About dialog whose only action, the OK button, closes it.
 */
using System;
using System.Windows.Forms;

namespace Caneraman
{
    public partial class frm_About : Form
    {
        public frm_About()
        {
            InitializeComponent();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
