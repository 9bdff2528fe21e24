/*
 * Drives FormSMSTemplateEdit through the main form's New and Modify commands and checks both the
 * list on screen and what DBHelper has stored, by reading the templates back with a fresh helper.
 * AnswerEditForm sets up, before each click, what to type into the edit form and which of its
 * commands to press.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SMS_Announcer.Tests
{
    public class TemplateEditTests : UiTest
    {
        private void AnswerEditForm(string strName, string strText, string strCommand, Action<Form> onShown = null)
        {
            When("FormSMSTemplateEdit", f =>
            {
                // onShown runs before the fields are overwritten, so it sees the values that Load
                // put in.
                onShown?.Invoke(f);
                Find<TextBox>(f, "txtTemplateName").Text = strName;
                Find<TextBox>(f, "txtTemplateSubject").Text = strText;
                Click(f, strCommand);
            });
        }

        private static TagSMSTemplateItem Stored(string strName)
        {
            // A new helper reads the file again.
            DBHelper dbHelper = new DBHelper();
            dbHelper.InitializeHelper(Home);
            ListView listView = new ListView();
            dbHelper.ListOutSMSTemplateRecords(ref listView);
            // Gives null when no stored row has that name, which the Cancel checks rely on.
            return listView.Items.Cast<ListViewItem>().Where(li => li.Text == strName).Select(li => (TagSMSTemplateItem)li.Tag).SingleOrDefault();
        }

        [Fact]
        public void New_OK_AddsTemplateToListAndFile_Cancel_AddsNothing()
        {
            FormSMSTemplates form = ShowMainForm();
            AnswerEditForm("Greeting", "Hello [contact_name]", "OK");
            Click(form, "New");
            AnswerEditForm("Dropped", "-", "Cancel");
            Click(form, "New");

            Assert.Contains("Greeting", Names(TemplateList(form)));
            // Five is the starting templates plus Greeting; the cancelled New adds nothing.
            Assert.Equal(5, TemplateList(form).Items.Count);
            Assert.Equal("Hello [contact_name]", Stored("Greeting").TemplateSubject);
            Assert.Null(Stored("Dropped"));
        }

        [Fact]
        public void Modify_OK_ChangesSelectedTemplate_Cancel_LeavesIt()
        {
            FormSMSTemplates form = ShowMainForm();
            string strShown = null;
            Select(form, "Birthday Wish (sample)");
            AnswerEditForm("Birthday", "Happy birthday, [contact_name]!", "OK",
                f => strShown = f.Controls["txtTemplateName"].Text + "|" + f.Controls["txtTemplateSubject"].Text);
            Click(form, "Modify");
            // Load filled both fields from the selected template before the handler replaced them.
            Assert.Equal("Birthday Wish (sample)|Dear [contact_name], wish you a Happy Birthday.", strShown);

            Select(form, "Birthday");
            AnswerEditForm("Ignored", "-", "Cancel");
            Click(form, "Modify");

            Assert.Equal("Happy birthday, [contact_name]!", Stored("Birthday").TemplateSubject);
            // Modify changes the item itself, so the old name is no longer stored and the edited
            // template stays first in the list.
            Assert.Null(Stored("Birthday Wish (sample)"));
            Assert.Null(Stored("Ignored"));
            Assert.Equal("Happy birthday, [contact_name]!", ((TagSMSTemplateItem)TemplateList(form).Items[0].Tag).TemplateSubject);
        }

        [Fact]
        public void InsertTag_PutsTheChosenTagsBracketedTextAtTheCaret()
        {
            FormSMSTemplates form = ShowMainForm();
            string strText = null;
            When("FormSMSTemplateEdit", f =>
            {
                TextBox txtSubject = Find<TextBox>(f, "txtTemplateSubject");
                ComboBox cmbTags = Find<ComboBox>(f, "cmbTags");
                txtSubject.Text = "Dear , hi";
                // Caret after "Dear ", at index 5, with nothing selected, so the tag is inserted
                // without replacing any text.
                txtSubject.Select(5, 0);
                // The combo shows each tag by its label, here Name, while the bracketed text that
                // gets inserted is its Tag.
                cmbTags.SelectedItem = cmbTags.Items.Cast<ContactTag>().Single(t => t.ToString() == "Name");
                Click(f, "Insert tag");
                strText = txtSubject.Text;
                Click(f, "Cancel");
            });
            Click(form, "New");
            Assert.Equal("Dear [contact_name], hi", strText);
        }
    }
}
