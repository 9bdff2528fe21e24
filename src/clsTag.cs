/*
 * Fills a combo box with placeholder entries and expands a message template by swapping those
 * placeholders for fields of a Pocket Outlook Contact. ContactTag pairs a bracketed placeholder
 * with a display label. The combo box shows the label through ToString, and callers read Tag to
 * get the placeholder text. CreateSMSFromTemplate then replaces each placeholder it knows, so the
 * list in LoadCombo and the Replace calls must stay in step. The helper holds no fields, so its
 * methods share no state and can be called in any order.
 */
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace SMS_Announcer
{
	//============================= ContactTags
	
	internal class ContactTagsHelper
	{
        /// <summary>
        /// The constructor only calls InitializeContactTags, which has an empty body, so
        /// constructing a helper has no other effect.
        /// </summary>
        public ContactTagsHelper()
		{
            InitializeContactTags();
		}
		
		private void InitializeContactTags()
		{
		}
		
		//Load tags in combo
        public void LoadCombo(ref ComboBox cmbTags)
		{
			cmbTags.Items.Clear();
            ContactTag ct = null;
            // Each placeholder string here must match the one CreateSMSFromTemplate replaces,
            // character for character; otherwise a tag picked from the combo box stays unexpanded
            // in the message.
            ct = new ContactTag("[contact_name]", "Name");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_jobtitle]", "Job title");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_department]", "Department");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_company]", "Company");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_worktel]", "Work tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_workfax]", "Work fax");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_workaddress]", "Work address");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_instantmsnger]", "Instant msnger");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_email]", "E-mail");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_mobiletel]", "Mobile tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_webpage]", "Web page");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_officeloc]", "Office location");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_hometel]", "Home tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_homesddress]", "Home address");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_category]", "Categories");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_othersddress]", "Other address");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_pager]", "Pager");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_cartel]", "Car tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_homefax]", "Home fax");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_companytel]", "Company tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_work2tel]", "Work2 tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_home2tel]", "Home2 tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_radiotel]", "Radio tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_instantmsnger2]", "Instant msnger2");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_instantmsnger3]", "Instant msnger3");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_email2]", "E-mail2");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_email3]", "E-mail3");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_assistant]", "Assistant");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_assistanttel]", "Assistant tel");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_manager]", "Manager");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_govtid]", "Govt.ID");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_account]", "Account");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_customerid]", "Customer ID");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_birthday]", "Birthday");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_anniversary]", "Anniversary");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_spouse]", "Spouse");
            cmbTags.Items.Add(ct);
            ct = new ContactTag("[contact_children]", "Children");
            cmbTags.Items.Add(ct);
		}

		
		/// <summary>
		/// Returns a copy of the template with every known placeholder replaced by the contact's
		/// value, and leaves unknown bracketed text as it is. A null contact throws at the first
		/// property read, and a null template throws at the first Replace.
		/// </summary>
		public string CreateSMSFromTemplate(string strSMSTemplate,
                                            Contact contact)
		{
			//Create record from template
			//##################################################
			// Some properties doesn't exist as Contact property so we have to create them manually
			//##################################################
        	// WebPage
            //##################################################
        	string strWebPage = "";
			// WebPage is checked for null before use because it is turned into text with ToString.
			// The other properties go straight into Replace or string concatenation.
			if (contact.WebPage != null)
			{
				strWebPage = contact.WebPage.ToString();
			}
			//##################################################
			// Work address
			//##################################################
			string strWorkAdress = contact.BusinessAddressStreet
                + "\r\n" + contact.BusinessAddressCity + ", "
                + contact.BusinessAddressState + " "
                + contact.BusinessAddressPostalCode;
			//##################################################
			// Home address
			//##################################################
			string strHomeAdress = contact.HomeAddressStreet
                + "\r\n" + contact.HomeAddressCity + ", "
                + contact.HomeAddressState + " "
                + contact.HomeAddressPostalCode;
			//##################################################
			// Other address
			//##################################################
			string strOtherAdress = contact.OtherAddressStreet
                + "\r\n" + contact.OtherAddressCity + ", "
                + contact.OtherAddressState + " "
                + contact.OtherAddressPostalCode;
			//##################################################
			// Birthday
			//##################################################
			string strBirthday = "";
			// A Birthday in year 1601 is treated as no date and gives an empty string. Any other
			// year is formatted with ToShortDateString, which uses the current culture's short
			// date pattern.
			if (contact.Birthday.Year != 1601)
			{
			    strBirthday = contact.Birthday.ToShortDateString();
			}
			//##################################################
			// Anniversary
			//##################################################
			string strAnniversary = "";
			// Same rule as Birthday: year 1601 gives an empty string, and any other year gives the
			// short date.
			if (contact.Anniversary.Year != 1601)
			{
				strAnniversary = contact.Anniversary.ToShortDateString();
			}
			//##################################################
			// Start create SMS
			//##################################################
            string strSMS = strSMSTemplate;
			// String.Replace swaps every occurrence, and with a null new value it deletes the
			// placeholder, so an empty contact field removes its tag from the message.
			strSMS = strSMS.Replace("[contact_name]", contact.FileAs);
			// Each call works on the output of the one before it. A contact value that itself
			// contains a later placeholder, such as a name containing [contact_email], is
			// therefore expanded by the later call.
			strSMS = strSMS.Replace("[contact_jobtitle]", contact.JobTitle);
			strSMS = strSMS.Replace("[contact_department]", contact.Department);
			strSMS = strSMS.Replace("[contact_company]", contact.CompanyName);
			strSMS = strSMS.Replace("[contact_worktel]", contact.BusinessTelephoneNumber);
			strSMS = strSMS.Replace("[contact_workfax]", contact.BusinessFaxNumber);
			// strWorkAdress joins street, a CRLF line break, city, a comma, state and postal code.
			// Concatenation turns null parts into empty text, so a contact with no work address
			// yields "\r\n,  " rather than an empty string, and home and other addresses behave
			// the same way.
			strSMS = strSMS.Replace("[contact_workaddress]", strWorkAdress);
			strSMS = strSMS.Replace("[contact_instantmsnger]", contact.IM1Address);
			// Every tag ends with ']', so [contact_email] never matches inside [contact_email2] or
			// [contact_email3]. The order of these calls therefore cannot split a longer tag, and
			// the same holds for the instant messenger and assistant tags.
			strSMS = strSMS.Replace("[contact_email]", contact.Email1Address);
			strSMS = strSMS.Replace("[contact_mobiletel]", contact.MobileTelephoneNumber);
			strSMS = strSMS.Replace("[contact_webpage]", strWebPage);
			strSMS = strSMS.Replace("[contact_officeloc]", contact.OfficeLocation);
			strSMS = strSMS.Replace("[contact_hometel]", contact.HomeTelephoneNumber);
			strSMS = strSMS.Replace("[contact_homesddress]", strHomeAdress);
			strSMS = strSMS.Replace("[contact_category]", contact.Categories);
			strSMS = strSMS.Replace("[contact_othersddress]", strOtherAdress);
			strSMS = strSMS.Replace("[contact_pager]", contact.PagerNumber);
			strSMS = strSMS.Replace("[contact_cartel]", contact.CarTelephoneNumber);
			strSMS = strSMS.Replace("[contact_homefax]", contact.HomeFaxNumber);
			strSMS = strSMS.Replace("[contact_companytel]", contact.CompanyTelephoneNumber);
			strSMS = strSMS.Replace("[contact_work2tel]", contact.Business2TelephoneNumber);
			strSMS = strSMS.Replace("[contact_home2tel]", contact.Home2TelephoneNumber);
			strSMS = strSMS.Replace("[contact_radiotel]", contact.RadioTelephoneNumber);
			strSMS = strSMS.Replace("[contact_instantmsnger2]", contact.IM2Address);
			strSMS = strSMS.Replace("[contact_instantmsnger3]", contact.IM3Address);
			strSMS = strSMS.Replace("[contact_email2]", contact.Email2Address);
			strSMS = strSMS.Replace("[contact_email3]", contact.Email3Address);
			strSMS = strSMS.Replace("[contact_assistant]", contact.AssistantName);
			strSMS = strSMS.Replace("[contact_assistanttel]", contact.AssistantTelephoneNumber);
			strSMS = strSMS.Replace("[contact_manager]", contact.Manager);
			strSMS = strSMS.Replace("[contact_govtid]", contact.GovernmentId);
			strSMS = strSMS.Replace("[contact_account]", contact.AccountName);
			strSMS = strSMS.Replace("[contact_customerid]", contact.CustomerId);
			// Birthday and anniversary use the strings computed above, so an unset date removes
			// the tag rather than printing a year-1601 date.
			strSMS = strSMS.Replace("[contact_birthday]", strBirthday);
			strSMS = strSMS.Replace("[contact_anniversary]", strAnniversary);
			strSMS = strSMS.Replace("[contact_spouse]", contact.Spouse);
			strSMS = strSMS.Replace("[contact_children]", contact.Children);

			return strSMS;
		}
	}
	
	//============================= Tags
	
	public class ContactTag
	{
		//Members
        private string m_strTag = "";
        /// <summary>
        /// Display label: ToString returns it, and a ComboBox shows that text for each item.
        /// </summary>
        private string m_strValue = "";
		
        /// <summary>
        /// Stores both strings as given, with no check that the tag is bracketed or that
        /// CreateSMSFromTemplate replaces it.
        /// </summary>
        public ContactTag(string strTag, string strValue)
		{
			m_strTag = strTag;
            m_strValue = strValue;
		}
		
		public override string ToString()
		{
			return m_strValue;
		}

        /// <summary>
        /// Read-only placeholder text to insert into a template; it cannot change after
        /// construction.
        /// </summary>
        public string Tag
        {
            get { return m_strTag; }
        }
	}
}
