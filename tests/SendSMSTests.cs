/*
 * Checks how ContactTagsHelper fills contact tags into template text, and how FormSendSMS composes
 * a message and sends it through the stubbed SmsMessage, which appends to Outbox.txt. The UI tests
 * set up what to do with a form or message box, with When and AnswerMessageBox, before the click
 * that brings it up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Xunit;

namespace SMS_Announcer.Tests
{
    public class SendSMSTests : UiTest
    {
        private static readonly string m_strOutbox = Path.Combine(Home, "Outbox.txt");

        [Fact]
        public void CreateSMSFromTemplate_FillsTags_KeepsUnknownBracketedText_EmptiesUnsetBirthday()
        {
            Contact contact = new Contact { FileAs = "Baker, Anna", Spouse = "Tom", Email2Address = "anna@example.com" };
            ContactTagsHelper helper = new ContactTagsHelper();

            // Unset strings and the unset 1601 Birthday both give empty fields, while
            // [contact_nickname], not a listed tag, stays as written; [contact_email2] is filled
            // from Email2Address although [contact_email] is also a tag.
            Assert.Equal("Baker, Anna/Tom/anna@example.com///[contact_nickname]",
                helper.CreateSMSFromTemplate("[contact_name]/[contact_spouse]/[contact_email2]/[contact_email]/[contact_birthday]/[contact_nickname]", contact));
            contact.Birthday = new DateTime(1980, 5, 17);
            // A set date comes out in the current culture's short date format, so the expected
            // text is built the same way rather than written as a fixed string.
            Assert.Equal(contact.Birthday.ToShortDateString(), helper.CreateSMSFromTemplate("[contact_birthday]", contact));
        }

        [Fact]
        public void EveryTagThatLoadComboLists_IsReplacedByCreateSMSFromTemplate()
        {
            ComboBox cmbTags = new ComboBox();
            ContactTagsHelper helper = new ContactTagsHelper();
            helper.LoadCombo(ref cmbTags);

            // With 37 tags listed, the loop checks each against a contact whose fields are all
            // unset, so no tag may come through unreplaced.
            Assert.Equal(37, cmbTags.Items.Count);
            foreach (ContactTag tag in cmbTags.Items)
            {
                Assert.DoesNotContain("[contact_", helper.CreateSMSFromTemplate(tag.Tag, new Contact()));
            }
        }

        [Fact]
        public void Compose_FillsTheMessageForTheSelectedContact_AndSendAppendsItToTheOutbox()
        {
            // The sample contacts go into Home, the same folder this class reads Outbox.txt from.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contacts.xml"), Path.Combine(Home, "Contacts.xml"));
            FormSMSTemplates form = ShowMainForm();
            Select(form, "Birthday Wish (sample)");
            string strShown = null;
            string strMessage = null;
            When("FormSendSMS", f =>
            {
                ListBox listBoxcontacts = Find<ListBox>(f, "listBoxcontacts");
                // Index 2 is the third contact of the sample file, Diaz, Carla, whose mobile
                // number is 555-0142.
                listBoxcontacts.SelectedIndex = 2;
                strShown = string.Join("|", f.Controls["lblTemplate"].Text, listBoxcontacts.Text, f.Controls["txtSMS"].Text,
                    f.Controls["lblMobileNumber"].Text, f.Controls["lblCount"].Text);
                AnswerMessageBox(DialogResult.OK, s => strMessage = s);
                Click(f, "Send");
                Click(f, "Close");
            });
            Click(form, "Compose SMS");

            // Count: 44 is the length of the filled text, from Dear to the full stop after
            // Birthday.
            Assert.Equal("Birthday Wish (sample)|Diaz, Carla|Dear Diaz, Carla, wish you a Happy Birthday.|555-0142|Count: 44", strShown);
            Assert.Equal("SMS Announcer: Message sent successfully.", strMessage);
            Assert.Equal("To: 555-0142\r\nDear Diaz, Carla, wish you a Happy Birthday.\r\n\r\n", File.ReadAllText(m_strOutbox));
        }

        [Fact]
        public void Send_ToAContactWithoutMobileNumberOrWithAnInvalidOne_SendsNothing()
        {
            // The first contact has no MobileTelephoneNumber element and keeps the empty default;
            // the second has text that the stub's Send rejects.
            File.WriteAllText(Path.Combine(Home, "Contacts.xml"), "<Contacts><Contact><FileAs>No Mobile</FileAs></Contact>"
                + "<Contact><FileAs>Bad Number</FileAs><MobileTelephoneNumber>call me</MobileTelephoneNumber></Contact></Contacts>");
            FormSendSMS formSendSMS = new FormSendSMS();
            formSendSMS.m_SMSTemplate = new TagSMSTemplateItem();
            formSendSMS.Show();
            List<string> messages = new List<string>();

            foreach (int nContact in new[] { 0, 1 })
            {
                Find<ListBox>(formSendSMS, "listBoxcontacts").SelectedIndex = nContact;
                AnswerMessageBox(DialogResult.OK, messages.Add);
                Click(formSendSMS, "Send");
            }

            // The second message ends with the stub exception's own text; neither send reaches the
            // outbox file.
            Assert.Equal(new[] { "SMS Announcer: No Mobile Number found for this contact.", "SMS Announcer: Invalid SMS Recipient:\r\nNot a phone number: call me" }, messages);
            Assert.False(File.Exists(m_strOutbox));
        }
    }
}
