using System;
using System.Globalization;
using LicenceService;
using Microsoft.Win32;

namespace SMS_Announcer
{
    public enum ERegistrationStatus
    {
        RegStatus_Registered,
        RegStatus_Trial,
        RegStatus_Abort
    }

    /// <summary>
    /// The trial lasts 30 days from the first start. The first start's date and the registration
    /// key are kept under HKEY_CURRENT_USER\Software\SMS Announcer; a stored key counts only while
    /// the licence server accepts it.
    /// </summary>
    public class TrialHelper
    {
        public ERegistrationStatus regStatus = ERegistrationStatus.RegStatus_Trial;

        private const string m_strRegPath = @"Software\SMS Announcer";
        private const string m_strDateFormat = "yyyy-MM-dd";
        private const int m_nTrialDays = 30;

        public void ShowRegistrationForm(bool bAppStart)
        {
            int nDaysLeft = CheckStatus();

            // A registered copy starts without the form.
            if (bAppStart == true && regStatus == ERegistrationStatus.RegStatus_Registered)
            {
                return;
            }

            FormRegistration formRegistration = new FormRegistration();
            formRegistration.m_bAppStart = bAppStart;
            formRegistration.m_nDaysLeft = nDaysLeft;

            formRegistration.ShowDialog();
            formRegistration.Dispose();
        }

        public bool Register(string strKey)
        {
            if (LicenceServer.CheckKey(strKey) == false)
            {
                return false;
            }

            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_strRegPath);
            regKey.SetValue("RegKey", strKey);
            regKey.Close();

            regStatus = ERegistrationStatus.RegStatus_Registered;
            return true;
        }

        /// <summary>
        /// Sets regStatus and returns the days left of the trial.
        /// </summary>
        private int CheckStatus()
        {
            RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_strRegPath);

            int nDaysLeft = 0;
            string strFirstStart = Convert.ToString(regKey.GetValue("FirstStart", ""));
            if (strFirstStart.Length == 0)
            {
                // first start
                strFirstStart = DateTime.Today.ToString(m_strDateFormat, CultureInfo.InvariantCulture);
                regKey.SetValue("FirstStart", strFirstStart);
            }

            // A date that cannot be read, or one after today, leaves no days.
            DateTime dtFirstStart;
            if (DateTime.TryParseExact(strFirstStart, m_strDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtFirstStart)
                && dtFirstStart <= DateTime.Today)
            {
                nDaysLeft = m_nTrialDays - (DateTime.Today - dtFirstStart).Days;
            }

            if (LicenceServer.CheckKey(Convert.ToString(regKey.GetValue("RegKey", ""))) == true)
            {
                regStatus = ERegistrationStatus.RegStatus_Registered;
            }
            else if (nDaysLeft > 0)
            {
                regStatus = ERegistrationStatus.RegStatus_Trial;
            }
            else
            {
                regStatus = ERegistrationStatus.RegStatus_Abort;
            }

            regKey.Close();
            return nDaysLeft;
        }
    }
}
