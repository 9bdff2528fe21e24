using System;
using System.Windows.Forms;

namespace SMS_Announcer
{
    public partial class FormSMSTemplateEdit : Form
    {
        // New reads this after OK without setting it; Modify sets it to the selected item.
        public TagSMSTemplateItem m_SMSTemplateData = new TagSMSTemplateItem();

        public FormSMSTemplateEdit()
        {
            InitializeComponent();
        }

        private void FormSMSTemplateEdit_Load(object sender, EventArgs e)
        {
            txtTemplateName.Text = m_SMSTemplateData.TemplateName;
            txtTemplateSubject.Text = m_SMSTemplateData.TemplateSubject;

            Program.m_ContactTagsHelper.LoadCombo(ref cmbTags);
            cmbTags.SelectedIndex = 0;
        }

        private void menuItemInsertTag_Click(object sender, EventArgs e)
        {
            // The list shows the label; the bracketed tag goes in at the caret.
            ContactTag ct = (ContactTag)cmbTags.SelectedItem;
            txtTemplateSubject.SelectedText = ct.Tag;
            txtTemplateSubject.Focus();
        }

        private void menuItemOK_Click(object sender, EventArgs e)
        {
            m_SMSTemplateData.TemplateName = txtTemplateName.Text;
            m_SMSTemplateData.TemplateSubject = txtTemplateSubject.Text;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void menuItemCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
