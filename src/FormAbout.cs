/*
 * Modal About window showing a fixed text label; its single menu command closes it.
 */
using System;
using System.Windows.Forms;

namespace SMS_Announcer
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
