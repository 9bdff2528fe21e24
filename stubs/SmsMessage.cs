// Stand-in for the phone's radio (Microsoft.WindowsMobile.PocketOutlook.SmsMessage): a message to
// a phone number is appended, recipient and text, to Outbox.txt in the Personal folder.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class SmsMessage
    {
        private string m_strTo;
        private string m_strBody;

        public SmsMessage(string to, string body)
        {
            m_strTo = to;
            m_strBody = body;
        }

        public void Send()
        {
            // Digits, with an optional leading +, spaces or dashes.
            if (Regex.IsMatch(m_strTo, @"^\+?[0-9][0-9 -]*$") == false)
            {
                throw new InvalidSmsRecipientException("Not a phone number: " + m_strTo);
            }

            string strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Outbox.txt");
            File.AppendAllText(strPath, "To: " + m_strTo + "\r\n" + m_strBody + "\r\n\r\n");
        }
    }

    public class PocketOutlookException : Exception
    {
    }

    public class SmsException : Exception
    {
    }

    public class ServiceCenterException : Exception
    {
    }

    public class InvalidSmsRecipientException : Exception
    {
        public InvalidSmsRecipientException(string message) : base(message)
        {
        }
    }
}
