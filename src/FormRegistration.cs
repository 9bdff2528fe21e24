/*
 * Shows the registration state that TrialHelper.ShowRegistrationForm has just worked out and lets
 * the user enter a key. The caller sets m_bAppStart and m_nDaysLeft before ShowDialog, because
 * Load reads them together with Program.m_TrialHelper.regStatus. Register asks the same helper to
 * check and store the key.
 */
using System;
using System.Windows.Forms;
using SMS_Announcer.Properties;

namespace SMS_Announcer
{
    public partial class FormRegistration : Form
    {
        public bool m_bAppStart;
        public int m_nDaysLeft;

        public FormRegistration()
        {
            InitializeComponent();
        }

        private void FormRegistration_Load(object sender, EventArgs e)
        {
            ERegistrationStatus regStatus = Program.m_TrialHelper.regStatus;

            if (regStatus == ERegistrationStatus.RegStatus_Registered)
            {
                lblStatus.Text = "Registered.";
            }
            else if (regStatus == ERegistrationStatus.RegStatus_Trial)
            {
                // m_nDaysLeft is 30 less the days since the stored first start, so 12 days after
                // it this reads 18 days left.
                lblStatus.Text = "Trial version: " + m_nDaysLeft + " days left.";
            }
            else
            {
                lblStatus.Text = "The trial period has expired.";
            }

            // At start, Exit leaves the status at RegStatus_Abort and the main form closes.
            if (m_bAppStart == false)
            {
                menuItemClose.Text = "Close";
            }
            else if (regStatus == ERegistrationStatus.RegStatus_Abort)
            {
                menuItemClose.Text = "Exit";
            }
            else
            {
                menuItemClose.Text = "Continue";
            }
        }

        private void menuItemRegister_Click(object sender, EventArgs e)
        {
            // On success the helper has already set regStatus to Registered, so closing hands that
            // status back to the caller; a refused key keeps the form open for another try.
            if (Program.m_TrialHelper.Register(txtKey.Text) == false)
            {
                MessageBox.Show("Invalid registration key.", Resources.StrAppName);
                return;
            }

            Close();
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
