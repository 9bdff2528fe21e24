/*
 * Main window that lists SMS templates kept by the shared Program.m_DBHelper and lets the user
 * create, copy, modify, delete or open one for sending. On load it runs the trial check through
 * Program.m_TrialHelper first, and only then points the database helper at the Personal folder and
 * fills the list. Each change goes through the helper and is followed by RefreshList, so the list
 * is rebuilt from stored data. Each ListViewItem carries its TagSMSTemplateItem in Tag, which the
 * handlers read back from the first selected index.
 */
using System;
using System.Windows.Forms;

namespace SMS_Announcer
{
    public partial class FormSMSTemplates : Form
    {
        public FormSMSTemplates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The trial check must run first, because an aborted registration closes the form and the
        /// early return keeps the database from being set up for a closing window.
        /// </summary>
        private void FormSMSTemplates_Load(object sender, EventArgs e)
        {
            if (CheckTrialStatus() == true)
            {
                //exit application
                return;
            }

            if(InitializeDBHelper() == true)
            {
                RefreshList();         
            }
        }

        /// <summary>
        /// Returns true when the user aborted registration, in which case Close has already been
        /// called on this window.
        /// </summary>
        private bool CheckTrialStatus()
        {
            bool bAppexit = false;

            Program.m_TrialHelper.ShowRegistrationForm(true);

            if (Program.m_TrialHelper.regStatus == ERegistrationStatus.RegStatus_Abort)
            {
                bAppexit = true;
                Close();
            }

            return bAppexit;
        }

        /// <summary>
        /// Hands the Personal folder path to the database helper and returns true unconditionally,
        /// so Load always goes on to fill the list.
        /// </summary>
        private bool InitializeDBHelper()
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            Program.m_DBHelper.InitializeHelper(path);

            return true;
        }

        /// <summary>
        /// The list view is passed by ref so the helper fills the control itself, under a wait
        /// cursor.
        /// </summary>
        private void RefreshList()
        {
            Cursor.Current = Cursors.WaitCursor;

            Program.m_DBHelper.ListOutSMSTemplateRecords(ref listViewSMSTemplates);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Inserts the dialog's m_SMSTemplateData only when the user confirms with OK; a cancelled
        /// dialog leaves the database and the list unchanged.
        /// </summary>
        private void NewSMSTemplateRecord()
        {
            FormSMSTemplateEdit formSMSTemplateEdit = new FormSMSTemplateEdit();

            if (DialogResult.OK == formSMSTemplateEdit.ShowDialog())
            {
                Cursor.Current = Cursors.WaitCursor;
                Program.m_DBHelper.InsertSMSTemplateRecord(formSMSTemplateEdit.m_SMSTemplateData);
                RefreshList();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as NewSMSTemplateRecord, but the dialog is preloaded with the selected
        /// template and its result is written back as an update.
        /// </summary>
        private void ModifySMSTemplateRecord(TagSMSTemplateItem SMSTemplateData)
        {
            FormSMSTemplateEdit formSMSTemplateEdit = new FormSMSTemplateEdit();

            formSMSTemplateEdit.m_SMSTemplateData = SMSTemplateData;

            if (DialogResult.OK == formSMSTemplateEdit.ShowDialog())
            {
                Cursor.Current = Cursors.WaitCursor;
                Program.m_DBHelper.UpdateSMSTemplateRecord(formSMSTemplateEdit.m_SMSTemplateData);
                RefreshList();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes by ID after a Yes/No prompt whose default button is No, so accepting the default
        /// keeps the template.
        /// </summary>
        private void DeleteSMSTemplateRecord(TagSMSTemplateItem SMSTemplateData)
        {
            if (DialogResult.Yes == MessageBox.Show("Are you sure want to delete the selected SMS Template?",
                Properties.Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Cursor.Current = Cursors.WaitCursor;
                Program.m_DBHelper.DeleteSMSTemplateRecord(SMSTemplateData.ID);
                RefreshList();
                Cursor.Current = Cursors.Default;
            }
        }

        #region Event Handlers
        private void menuItemNew_Click(object sender, EventArgs e)
        {
            NewSMSTemplateRecord();
        }

        /// <summary>
        /// Duplicates the selected template as a new record with only its name and subject carried
        /// over, e.g. "Welcome" becomes "Copy of Welcome".
        /// </summary>
        private void menuItemCreatecopy_Click(object sender, EventArgs e)
        {
            // Without a selection the command does nothing; each selection-based handler below
            // repeats this guard and the first-selected-index lookup.
            if (listViewSMSTemplates.SelectedIndices.Count <= 0)
            {
                return;
            }

            int n = listViewSMSTemplates.SelectedIndices[0];
            ListViewItem li = listViewSMSTemplates.Items[n];

            if (li != null && li.Tag != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                TagSMSTemplateItem tmpSMSTemplateData = (TagSMSTemplateItem)li.Tag;
                TagSMSTemplateItem SMSTemplateData = new TagSMSTemplateItem();

                SMSTemplateData.TemplateName = "Copy of " + tmpSMSTemplateData.TemplateName;
                SMSTemplateData.TemplateSubject = tmpSMSTemplateData.TemplateSubject;
                
                Program.m_DBHelper.InsertSMSTemplateRecord(SMSTemplateData);
                                        
                RefreshList();

                Cursor.Current = Cursors.Default;
            }
        }

        private void menuItemModify_Click(object sender, EventArgs e)
        {
            if (listViewSMSTemplates.SelectedIndices.Count <= 0)
            {
                return;
            }

            int n = listViewSMSTemplates.SelectedIndices[0];
            ListViewItem li = listViewSMSTemplates.Items[n];

            if (li != null && li.Tag != null)
            {
                TagSMSTemplateItem SMSTemplateData = (TagSMSTemplateItem)li.Tag;                
                ModifySMSTemplateRecord(SMSTemplateData);
            }
        }

        private void menuItemDelete_Click(object sender, EventArgs e)
        {
            if (listViewSMSTemplates.SelectedIndices.Count <= 0)
            {
                return;
            }

            int n = listViewSMSTemplates.SelectedIndices[0];
            ListViewItem li = listViewSMSTemplates.Items[n];

            if (li != null && li.Tag != null)
            {
                TagSMSTemplateItem SMSTemplateData = (TagSMSTemplateItem)li.Tag;
                DeleteSMSTemplateRecord(SMSTemplateData);
            }
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Besides this menu item, the list's ItemActivate and a click on the compose picture box
        /// are wired to this handler.
        /// </summary>
        private void menuItemSendSMS_Click(object sender, EventArgs e)
        {
            if (listViewSMSTemplates.SelectedIndices.Count <= 0)
            {
                return;
            }

            int n = listViewSMSTemplates.SelectedIndices[0];
            ListViewItem li = listViewSMSTemplates.Items[n];

            if (li != null && li.Tag != null)
            {
                TagSMSTemplateItem SMSTemplateData = (TagSMSTemplateItem)li.Tag;
                FormSendSMS formSendSMS = new FormSendSMS();

                formSendSMS.m_SMSTemplate = SMSTemplateData;

                formSendSMS.ShowDialog();
                formSendSMS.Dispose();
            }
        }

        private void listViewSMSTemplates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared up front so that an empty selection, or an item without a Tag, leaves the
            // box blank instead of showing the previous subject.
            txtTemplateSubject.Text = "";

            if (listViewSMSTemplates.SelectedIndices.Count <= 0)
            {
                return;
            }

            int n = listViewSMSTemplates.SelectedIndices[0];
            ListViewItem li = listViewSMSTemplates.Items[n];

            if (li != null && li.Tag != null)
            {
                TagSMSTemplateItem SMSTemplateData = (TagSMSTemplateItem)li.Tag;
                txtTemplateSubject.Text = SMSTemplateData.TemplateSubject;
            }
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            FormAbout formAbout = new FormAbout();

            formAbout.ShowDialog();
        }

        /// <summary>
        /// Stacks the controls top to bottom on each resize: a 30-pixel heading, the list, a
        /// centred 100-by-20 compose picture, then the 60-pixel subject box.
        /// </summary>
        private void FormSMSTemplates_Resize(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            int nHeightofSMSSubject = 60;
            // The list gets the height left after the heading (30), compose picture (20), subject
            // box (60) and a 4-pixel margin; at a form height of 268 that is 154.
            int nListviewHeight = (this.Height - 30 - 20 - nHeightofSMSSubject - 4);

            pBHeading.Left = 0;
            pBHeading.Top = 0;
            pBHeading.Width = this.Width;
            pBHeading.Height = 30;            

            listViewSMSTemplates.Left = 0;
            listViewSMSTemplates.Top = 30;
            listViewSMSTemplates.Width = this.Width;
            listViewSMSTemplates.Height = nListviewHeight;

            // At a form width of 240 the compose picture's left edge is (240 - 100) / 2 = 70.
            int left = (this.Width - 100) /2;

            pBCompose.Left = left;
            // Each control is placed one pixel below the one above, so a list bottom of 184 puts
            // the picture at 185 to 205 and the subject box at 206.
            pBCompose.Top = listViewSMSTemplates.Bottom + 1;
            pBCompose.Width = 100;
            pBCompose.Height = 20;

            txtTemplateSubject.Left = 0;
            txtTemplateSubject.Top = pBCompose.Bottom + 1;
            txtTemplateSubject.Width = this.Width;
            txtTemplateSubject.Height = nHeightofSMSSubject;

            Cursor.Current = Cursors.Default;

        }
        #endregion


        /// <summary>
        /// Opens registration on demand, passing false where the load-time check passes true.
        /// </summary>
        private void menuItemRegister_Click(object sender, EventArgs e)
        {
            Program.m_TrialHelper.ShowRegistrationForm(false);
        }

        


    }

    
}
