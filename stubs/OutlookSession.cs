// Stand-in for the device's Pocket Outlook contacts (Microsoft.WindowsMobile.PocketOutlook):
// the contacts database is the file Contacts.xml in the Personal folder. Without the file there
// are no contacts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ContactFolder Contacts = new ContactFolder();

        public OutlookSession()
        {
            string strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Contacts.xml");
            if (File.Exists(strPath) == false)
            {
                return;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(List<Contact>), new XmlRootAttribute("Contacts"));
            using (FileStream stream = File.OpenRead(strPath))
            {
                Contacts.Items = (List<Contact>)serializer.Deserialize(stream);
            }

            // The database numbers its items itself.
            for (int i = 0; i < Contacts.Items.Count; i++)
            {
                // These are ints from 1 in file order; on the device ItemId is its own class, not
                // an int.
                Contacts.Items[i].ItemId = i + 1;
            }
        }

        // The file is closed once read, so the session holds nothing more to release.
        public void Dispose()
        {
        }
    }

    public class ContactFolder
    {
        public List<Contact> Items = new List<Contact>();
    }

    /// <summary>
    /// One contact. Unset strings are "" and unset dates have the year 1601, as on the device;
    /// WebPage may be null.
    /// </summary>
    public class Contact
    {
        public int ItemId { get; set; }
        public string FileAs { get; set; } = "";
        public string JobTitle { get; set; } = "";
        public string Department { get; set; } = "";
        public string CompanyName { get; set; } = "";
        public string OfficeLocation { get; set; } = "";
        public string Categories { get; set; } = "";
        public string MobileTelephoneNumber { get; set; } = "";
        public string BusinessTelephoneNumber { get; set; } = "";
        public string Business2TelephoneNumber { get; set; } = "";
        public string BusinessFaxNumber { get; set; } = "";
        public string CompanyTelephoneNumber { get; set; } = "";
        public string HomeTelephoneNumber { get; set; } = "";
        public string Home2TelephoneNumber { get; set; } = "";
        public string HomeFaxNumber { get; set; } = "";
        public string CarTelephoneNumber { get; set; } = "";
        public string RadioTelephoneNumber { get; set; } = "";
        public string PagerNumber { get; set; } = "";
        public string Email1Address { get; set; } = "";
        public string Email2Address { get; set; } = "";
        public string Email3Address { get; set; } = "";
        public string IM1Address { get; set; } = "";
        public string IM2Address { get; set; } = "";
        public string IM3Address { get; set; } = "";
        /// <summary>
        /// A string here; the device's Contact.WebPage is a Uri.
        /// </summary>
        public string WebPage { get; set; }
        public string BusinessAddressStreet { get; set; } = "";
        public string BusinessAddressCity { get; set; } = "";
        public string BusinessAddressState { get; set; } = "";
        public string BusinessAddressPostalCode { get; set; } = "";
        public string HomeAddressStreet { get; set; } = "";
        public string HomeAddressCity { get; set; } = "";
        public string HomeAddressState { get; set; } = "";
        public string HomeAddressPostalCode { get; set; } = "";
        public string OtherAddressStreet { get; set; } = "";
        public string OtherAddressCity { get; set; } = "";
        public string OtherAddressState { get; set; } = "";
        public string OtherAddressPostalCode { get; set; } = "";
        public string AssistantName { get; set; } = "";
        public string AssistantTelephoneNumber { get; set; } = "";
        public string Manager { get; set; } = "";
        public string GovernmentId { get; set; } = "";
        public string AccountName { get; set; } = "";
        public string CustomerId { get; set; } = "";
        public string Spouse { get; set; } = "";
        public string Children { get; set; } = "";
        public DateTime Birthday { get; set; } = new DateTime(1601, 1, 1);
        public DateTime Anniversary { get; set; } = new DateTime(1601, 1, 1);
    }
}
