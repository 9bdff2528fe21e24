/*
 * These tests drive the template list window and the DBHelper behind it, checking the listed
 * names, the preview text and the message boxes. Each test starts from the state UiTest's
 * constructor clears, so the four samples are the expected starting list. Modal dialogs are
 * answered by handlers registered with When or AnswerMessageBox before the click that opens them,
 * because that click returns only once the dialog closes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMS_Announcer.Tests
{
    public class TemplatesTests : UiTest
    {
        /// <summary>
        /// The expected names in list order; Assert.Equal compares sequences element by element, so
        /// order matters.
        /// </summary>
        private static readonly string[] m_Samples = { "Birthday Wish (sample)", "Change of Number (sample)", "Customer Message (sample)", "Party Invitation (sample)" };

        [Fact]
        public void InitializeHelper_WritesSamplesOnce_SoADeletedSampleStaysDeleted()
        {
            // A new random folder under the temp path, so this DBHelper starts with no database
            // file whatever HOME holds.
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            DBHelper dbHelper = new DBHelper();
            dbHelper.InitializeHelper(strDir);
            ListView listView = new ListView();
            dbHelper.ListOutSMSTemplateRecords(ref listView);
            Assert.True(File.Exists(dbHelper.m_strDBPath));
            Assert.Equal(m_Samples, Names(listView));

            // Deletes the first entry, "Birthday Wish (sample)", by its tag ID. A second helper
            // opened on the same folder must then list only the other three, so the samples are
            // not written back.
            dbHelper.DeleteSMSTemplateRecord(((TagSMSTemplateItem)listView.Items[0].Tag).ID);
            DBHelper reopened = new DBHelper();
            reopened.InitializeHelper(strDir);
            reopened.ListOutSMSTemplateRecords(ref listView);
            Assert.Equal(m_Samples.Skip(1), Names(listView));
        }

        [Fact]
        public void Start_WithinTrial_ListsTemplates_AndPreviewFollowsSelection()
        {
            string strTrialForm = null;
            // Runs while the trial form is open, before ShowMainForm's handler clicks Continue. It
            // joins the label text with the comma-joined names of every menu item, nested ones
            // included.
            FormSMSTemplates form = ShowMainForm(f => strTrialForm = f.Controls["lblStatus"].Text + " " + string.Join(",", Items(f.Menu.MenuItems).Select(i => i.Text)));
            // The registry key was deleted in the constructor, so the full trial period remains.
            Assert.Equal("Trial version: 30 days left. Register,Continue", strTrialForm);
            Assert.Equal(m_Samples, Names(TemplateList(form)));

            TextBox preview = Find<TextBox>(form, "txtTemplateSubject");
            Select(form, "Birthday Wish (sample)");
            Assert.Equal("Dear [contact_name], wish you a Happy Birthday.", preview.Text);
            TemplateList(form).SelectedItems.Clear();
            Assert.Equal("", preview.Text);
        }

        [Fact]
        public void CreateCopy_AddsCopyWithSameText_DeleteAnsweredNoKeeps_YesRemoves()
        {
            FormSMSTemplates form = ShowMainForm();
            Select(form, "Birthday Wish (sample)");
            Click(form, "Create copy");
            // Single fails if the copy is missing or appears twice.
            ListViewItem copy = TemplateList(form).Items.Cast<ListViewItem>().Single(li => li.Text == "Copy of Birthday Wish (sample)");
            Assert.Equal("Dear [contact_name], wish you a Happy Birthday.", ((TagSMSTemplateItem)copy.Tag).TemplateSubject);

            string strAsked = null;
            Select(form, copy.Text);
            // Answering No must leave the copy in the list.
            AnswerMessageBox(DialogResult.No, s => strAsked = s);
            Click(form, "Delete");
            // AnswerMessageBox joins the caption and the text with ": ".
            Assert.Equal("SMS Announcer: Are you sure want to delete the selected SMS Template?", strAsked);
            Assert.Contains(copy.Text, Names(TemplateList(form)));

            // The copy is still selected from the earlier Select, so Yes removes it and leaves
            // exactly the four samples.
            AnswerMessageBox(DialogResult.Yes, s => { });
            Click(form, "Delete");
            Assert.Equal(m_Samples, Names(TemplateList(form)));
        }

        [Fact]
        public void Commands_WithNothingSelected_DoNothing()
        {
            FormSMSTemplates form = ShowMainForm();
            string strOpened = null;
            foreach (string strFormType in new[] { "FormSendSMS", "FormSMSTemplateEdit", "MessageBoxForm" })
            {
                // If any of these forms appears, its type is recorded and the form is closed so no
                // dialog is left blocking the test.
                When(strFormType, f => { strOpened = strFormType; f.Close(); });
            }

            foreach (string strCommand in new[] { "Compose SMS", "Modify", "Create copy", "Delete" })
            {
                Click(form, strCommand);
            }
            Assert.Null(strOpened);
            Assert.Equal(m_Samples, Names(TemplateList(form)));
        }

        [Fact]
        public void About_OpensAndItsCloseClosesIt_ExitClosesTheProgram()
        {
            FormSMSTemplates form = ShowMainForm();
            string strAbout = null;
            When("FormAbout", f =>
            {
                strAbout = f.Text;
                // Close is clicked inside the timer handler, so the About form is already shut
                // when Click(form, "About") returns.
                Click(f, "Close");
            });
            Click(form, "About");
            Assert.Equal("About", strAbout);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormAbout);

            Click(form, "Exit");
            Assert.True(form.IsDisposed);
        }
    }
}
