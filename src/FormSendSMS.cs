/*
 * A Windows Mobile form that sends one text message built from a chosen template to one Outlook
 * contact. The constructor opens an Outlook session, and Load binds that session's contact list to
 * the list box. Picking a contact fills the message box from the template subject and shows the
 * contact's mobile number. Send posts the box's current text to that number and reports the result
 * in a message box. Resize and input panel events re-lay the controls to fit the visible screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using SMS_Announcer.Properties;

namespace SMS_Announcer
{
    public class FormSendSMS : System.Windows.Forms.Form 
    {
        private System.ComponentModel.IContainer components;
        private MainMenu mainMenu1;
        private ListBox listBoxcontacts;
        private TextBox txtSMS;
        private Label lblTemplate;
        private Label lblMobileNumber;
        private MenuItem menuItemSend;
        private MenuItem menuItemClose;
        private Label lblCount;
        private InputPanel inputPanel;
        private PictureBox pBTemplate;
        private PictureBox pBMobile;
        /// <summary>
        /// Must be set by the caller before the form loads, because Load and every selection change
        /// read its TemplateName and TemplateSubject.
        /// </summary>
        public TagSMSTemplateItem m_SMSTemplate;
        /// <summary>
        /// Created in the constructor and disposed in Dispose. Its contact collection is the list
        /// box's data source, so it has to outlive the binding.
        /// </summary>
        private OutlookSession outlookSession;

        /// <summary>
        /// Both the designer components and the Outlook session are released only when disposing is
        /// true, before the base form is torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (outlookSession != null))
            {
                outlookSession.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSendSMS));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemSend = new System.Windows.Forms.MenuItem();
            this.menuItemClose = new System.Windows.Forms.MenuItem();
            this.listBoxcontacts = new System.Windows.Forms.ListBox();
            this.txtSMS = new System.Windows.Forms.TextBox();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.lblMobileNumber = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.pBTemplate = new System.Windows.Forms.PictureBox();
            this.pBMobile = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemSend);
            this.mainMenu1.MenuItems.Add(this.menuItemClose);
            // 
            // menuItemSend
            // 
            this.menuItemSend.Text = "Send";
            this.menuItemSend.Click += new System.EventHandler(menuItemSend_Click);
            // 
            // menuItemClose
            // 
            this.menuItemClose.Text = "Close";
            this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
            // 
            // listBoxcontacts
            // 
            this.listBoxcontacts.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.listBoxcontacts.Location = new System.Drawing.Point(4, 26);
            this.listBoxcontacts.Name = "listBoxcontacts";
            this.listBoxcontacts.Size = new System.Drawing.Size(224, 67);
            this.listBoxcontacts.TabIndex = 0;
            this.listBoxcontacts.SelectedIndexChanged += new System.EventHandler(this.listBoxcontacts_SelectedIndexChanged);
            // 
            // txtSMS
            // 
            this.txtSMS.AcceptsReturn = true;
            this.txtSMS.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSMS.Location = new System.Drawing.Point(4, 130);
            this.txtSMS.Multiline = true;
            this.txtSMS.Name = "txtSMS";
            this.txtSMS.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSMS.Size = new System.Drawing.Size(224, 90);
            this.txtSMS.TabIndex = 1;
            this.txtSMS.TextChanged += new System.EventHandler(this.txtSMS_TextChanged);
            // 
            // lblTemplate
            // 
            this.lblTemplate.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblTemplate.Location = new System.Drawing.Point(40, 4);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(188, 20);
            this.lblTemplate.Text = "template name";
            // 
            // lblMobileNumber
            // 
            this.lblMobileNumber.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblMobileNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMobileNumber.Location = new System.Drawing.Point(63, 104);
            this.lblMobileNumber.Name = "lblMobileNumber";
            this.lblMobileNumber.Size = new System.Drawing.Size(148, 20);
            this.lblMobileNumber.Text = "mobile number";
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblCount.ForeColor = System.Drawing.Color.Blue;
            this.lblCount.Location = new System.Drawing.Point(7, 226);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(221, 20);
            this.lblCount.Text = "Count: ";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // inputPanel
            // 
            this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
            // 
            // pBTemplate
            // 
            this.pBTemplate.Image = ((System.Drawing.Image)(resources.GetObject("pBTemplate.Image")));
            this.pBTemplate.Location = new System.Drawing.Point(4, 4);
            this.pBTemplate.Name = "pBTemplate";
            this.pBTemplate.Size = new System.Drawing.Size(30, 19);
            this.pBTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // pBMobile
            // 
            this.pBMobile.Image = ((System.Drawing.Image)(resources.GetObject("pBMobile.Image")));
            this.pBMobile.Location = new System.Drawing.Point(7, 99);
            this.pBMobile.Name = "pBMobile";
            this.pBMobile.Size = new System.Drawing.Size(30, 19);
            this.pBMobile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // FormSendSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pBMobile);
            this.Controls.Add(this.pBTemplate);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblMobileNumber);
            this.Controls.Add(this.lblTemplate);
            this.Controls.Add(this.txtSMS);
            this.Controls.Add(this.listBoxcontacts);
            this.Menu = this.mainMenu1;
            this.Name = "FormSendSMS";
            this.Text = "Send SMS";
            this.Resize += new System.EventHandler(this.FormSendSMS_Resize);
            this.Load += new System.EventHandler(this.FormSendSMS_Load);
            this.ResumeLayout(false);
        }
		#endregion
        /// <summary>
        /// The session is opened before InitializeComponent, so it already exists when Load binds
        /// the list. The wait cursor covers that startup work.
        /// </summary>
        public FormSendSMS()
        {
            Cursor.Current = Cursors.WaitCursor;
            outlookSession = new OutlookSession(); 
            InitializeComponent();
            Cursor.Current = Cursors.Default;
        }

        private void FormSendSMS_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            lblTemplate.Text = m_SMSTemplate.TemplateName;

            // Clearing the source first means the new binding starts from an empty list rather
            // than from an earlier one.
            listBoxcontacts.DataSource = null;
            listBoxcontacts.DataSource = outlookSession.Contacts.Items;
            // Rows show each contact's FileAs text. SelectedItem is still the Contact itself,
            // which the handlers below cast and use directly.
            listBoxcontacts.DisplayMember = "FileAs";
            listBoxcontacts.ValueMember = "ItemId";

            Cursor.Current = Cursors.Default;
        }

        private void listBoxcontacts_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared up front so that when the selection is removed, no number from the previous
            // contact stays on screen.
            lblMobileNumber.Text = "";

            if (listBoxcontacts.SelectedItem != null)
            {
                Cursor.Current = Cursors.WaitCursor;

                Contact thisContact = (Contact)listBoxcontacts.SelectedItem;
                // The template subject is filled in for this contact and replaces whatever is in
                // the message box, so any hand edits are lost when the selection changes.
                string strSMS = Program.m_ContactTagsHelper.CreateSMSFromTemplate(m_SMSTemplate.TemplateSubject, thisContact);
                txtSMS.Text = strSMS;
                lblMobileNumber.Text = thisContact.MobileTelephoneNumber;

                Cursor.Current = Cursors.Default;
            }
        }

        private void menuItemSend_Click(object sender, EventArgs e)
        {
            if (listBoxcontacts.SelectedItem != null)
            {
                Contact thisContact = (Contact)listBoxcontacts.SelectedItem;
                string strMobileNumber = thisContact.MobileTelephoneNumber;

                // An empty mobile number skips sending and falls through to the notice in the else
                // branch.
                if (strMobileNumber.Length > 0)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    SmsMessage sms = new SmsMessage(strMobileNumber, txtSMS.Text);
                    // The first catch whose type matches handles the error. Each one restores the
                    // cursor, shows its own text and returns, so the success notice appears only
                    // when Send completes without throwing.
                    try
                    {
                        sms.Send();
                    }
                    catch (ServiceCenterException sce)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Service Center Error:\r\n" + sce.Message, Resources.StrAppName);
                        return;
                    }
                    catch (InvalidSmsRecipientException eRecp)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Invalid SMS Recipient:\r\n" + eRecp.Message, Resources.StrAppName);
                        return;
                    }
                    catch (PocketOutlookException ePocket)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Pocket Outlook Error:\r\n" + ePocket.Message, Resources.StrAppName);
                        return;
                    }
                    catch (SmsException esms)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("SMS Error:\r\n" + esms.Message, Resources.StrAppName);
                        return;
                    }
                    catch (System.ComponentModel.Win32Exception ew32)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("SMS not supported:\r\n" + ew32.Message, Resources.StrAppName);
                        return;
                    }
                    catch
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Error sending Message.", Resources.StrAppName);
                        return;
                    }

                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Message sent successfully.", Resources.StrAppName);
                }
                else
                {
                    MessageBox.Show("No Mobile Number found for this contact.", Resources.StrAppName);
                }
            }
        }

        private void menuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtSMS_TextChanged(object sender, EventArgs e)
        {
            // Counts characters in the box, including any line breaks typed, since the box accepts
            // Return.
            lblCount.Text = "Count: " + txtSMS.Text.Length;
        }

        #region resize

        private void inputPanel_EnabledChanged(object sender, EventArgs e)
        {
            ResizeControls();
        }

        private void FormSendSMS_Resize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        /// <summary>
        /// Stacks the controls from top to bottom, each one's Top taken from the Bottom of the
        /// control above it. Widths follow the form width, so the layout adapts to screen size and
        /// orientation.
        /// </summary>
        private void ResizeControls()
        {
            Cursor.Current = Cursors.WaitCursor;

            int iOffsetFromTop = 0;
            if (inputPanel.Enabled == false)
            {
                // when input panel area is hidden, 'SuggestedSize' gives size 
                // of entire desktop, thus we use 'VisibleDesktop' property as well.
                Rectangle rctVisibleDesktop = inputPanel.VisibleDesktop;
                // When the panel is hidden, the Y of VisibleDesktop is subtracted below so the
                // message box does not run off the screen.
                iOffsetFromTop = rctVisibleDesktop.Y;
            }

            // template name
            lblTemplate.Left = 20;
            lblTemplate.Top = 2;
            // For example, a 240-pixel-wide form gives 240 - 20 - 20 = 200.
            lblTemplate.Width = Width - lblTemplate.Left - 20;
            lblTemplate.Height = 18;

            pBTemplate.Left = 2;
            pBTemplate.Top = lblTemplate.Top;
            pBTemplate.Width = 16;
            pBTemplate.Height = 16;

            // contacts
            listBoxcontacts.Left = 0;
            listBoxcontacts.Top = lblTemplate.Bottom;
            listBoxcontacts.Width = Width - 20;
            listBoxcontacts.Height = 75;

            // mobile number
            lblMobileNumber.Left = lblTemplate.Left;
            lblMobileNumber.Top = listBoxcontacts.Bottom;
            lblMobileNumber.Width = lblTemplate.Width - 20;
            lblMobileNumber.Height = 20;

            pBMobile.Left = 2;
            pBMobile.Top = lblMobileNumber.Top;
            pBMobile.Width = 16;
            pBMobile.Height = 16;

            // sms
            int iSMSTextBoxHeight = inputPanel.VisibleDesktop.Height - lblMobileNumber.Bottom - iOffsetFromTop - 20;
            // When the soft keyboard leaves little space, the box is held to at least 60 pixels.
            // The form scrolls, because AutoScroll is on.
            if (iSMSTextBoxHeight < 60)
            {
                iSMSTextBoxHeight = 60;
            }

            txtSMS.Left = 0;
            txtSMS.Top = lblMobileNumber.Bottom;
            txtSMS.Width = Width - 20;
            txtSMS.Height = iSMSTextBoxHeight;
            
            // The count label sits directly under the message box, so it moves whenever the box's
            // height changes.
            lblCount.Left = lblTemplate.Left;
            lblCount.Top = txtSMS.Bottom;
            lblCount.Width = lblTemplate.Width - 20;
            lblCount.Height = 18;

            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
