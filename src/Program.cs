using System;
using System.Windows.Forms;

namespace SMS_Announcer
{
    static class Program
    {
        // The helpers that every form reaches through Program.
        public static TrialHelper m_TrialHelper = new TrialHelper();
        public static DBHelper m_DBHelper = new DBHelper();
        public static ContactTagsHelper m_ContactTagsHelper = new ContactTagsHelper();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            FormSMSTemplates formSMSTemplates = new FormSMSTemplates();

            try
            {
                Application.Run(formSMSTemplates);
            }
            catch (NullReferenceException)
            {
                // Mono throws from XplatUIX11.SetMenu when a form with a MainMenu is closed
                // inside its Load, as FormSMSTemplates is once the trial has run out.
                if (formSMSTemplates.IsDisposed == false)
                {
                    throw;
                }
            }
        }
    }
}
