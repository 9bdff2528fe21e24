namespace SMS_Announcer
{
    partial class FormSMSTemplates
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemNew;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemModify;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.ListView listViewSMSTemplates;
        private System.Windows.Forms.ColumnHeader clmHdr1;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemSendSMS;
        private System.Windows.Forms.TextBox txtTemplateSubject;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItemCreatecopy;
        private System.Windows.Forms.PictureBox pBHeading;
        private System.Windows.Forms.PictureBox pBCompose;
        private System.Windows.Forms.ImageList imgListTemplate;
        private System.Windows.Forms.MenuItem menuItemRegister;
        private System.Windows.Forms.MenuItem menuItem5;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSMSTemplates));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemNew = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemSendSMS = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemCreatecopy = new System.Windows.Forms.MenuItem();
            this.menuItemModify = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.listViewSMSTemplates = new System.Windows.Forms.ListView();
            this.clmHdr1 = new System.Windows.Forms.ColumnHeader();
            this.imgListTemplate = new System.Windows.Forms.ImageList();
            this.txtTemplateSubject = new System.Windows.Forms.TextBox();
            this.pBHeading = new System.Windows.Forms.PictureBox();
            this.pBCompose = new System.Windows.Forms.PictureBox();
            this.menuItemRegister = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemNew);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItemNew
            // 
            this.menuItemNew.Text = "New";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItemSendSMS);
            this.menuItem2.MenuItems.Add(this.menuItem3);
            this.menuItem2.MenuItems.Add(this.menuItemCreatecopy);
            this.menuItem2.MenuItems.Add(this.menuItemModify);
            this.menuItem2.MenuItems.Add(this.menuItemDelete);
            this.menuItem2.MenuItems.Add(this.menuItem1);
            this.menuItem2.MenuItems.Add(this.menuItemRegister);
            this.menuItem2.MenuItems.Add(this.menuItem5);
            this.menuItem2.MenuItems.Add(this.menuItemAbout);
            this.menuItem2.MenuItems.Add(this.menuItemExit);
            this.menuItem2.Text = "Menu";
            // 
            // menuItemSendSMS
            // 
            this.menuItemSendSMS.Text = "Compose SMS";
            this.menuItemSendSMS.Click += new System.EventHandler(this.menuItemSendSMS_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "-";
            // 
            // menuItemCreatecopy
            // 
            this.menuItemCreatecopy.Text = "Create copy";
            this.menuItemCreatecopy.Click += new System.EventHandler(this.menuItemCreatecopy_Click);
            // 
            // menuItemModify
            // 
            this.menuItemModify.Text = "Modify";
            this.menuItemModify.Click += new System.EventHandler(this.menuItemModify_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Text = "Delete";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Text = "About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // listViewSMSTemplates
            // 
            this.listViewSMSTemplates.Columns.Add(this.clmHdr1);
            this.listViewSMSTemplates.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.listViewSMSTemplates.FullRowSelect = true;
            this.listViewSMSTemplates.Location = new System.Drawing.Point(3, 48);
            this.listViewSMSTemplates.Name = "listViewSMSTemplates";
            this.listViewSMSTemplates.Size = new System.Drawing.Size(231, 73);
            this.listViewSMSTemplates.SmallImageList = this.imgListTemplate;
            this.listViewSMSTemplates.TabIndex = 3;
            this.listViewSMSTemplates.View = System.Windows.Forms.View.Details;
            this.listViewSMSTemplates.ItemActivate += new System.EventHandler(this.menuItemSendSMS_Click);
            this.listViewSMSTemplates.SelectedIndexChanged += new System.EventHandler(this.listViewSMSTemplates_SelectedIndexChanged);
            // 
            // clmHdr1
            // 
            this.clmHdr1.Text = "SMS Template";
            this.clmHdr1.Width = 205;
            // 
            // imgListTemplate
            // 
            this.imgListTemplate.Images.Clear();
            this.imgListTemplate.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            // 
            // txtTemplateSubject
            // 
            this.txtTemplateSubject.AcceptsReturn = true;
            this.txtTemplateSubject.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(215)))));
            this.txtTemplateSubject.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTemplateSubject.Location = new System.Drawing.Point(5, 166);
            this.txtTemplateSubject.Multiline = true;
            this.txtTemplateSubject.Name = "txtTemplateSubject";
            this.txtTemplateSubject.ReadOnly = true;
            this.txtTemplateSubject.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTemplateSubject.Size = new System.Drawing.Size(229, 78);
            this.txtTemplateSubject.TabIndex = 4;
            // 
            // pBHeading
            // 
            this.pBHeading.Image = ((System.Drawing.Image)(resources.GetObject("pBHeading.Image")));
            this.pBHeading.Location = new System.Drawing.Point(5, 4);
            this.pBHeading.Name = "pBHeading";
            this.pBHeading.Size = new System.Drawing.Size(218, 38);
            // 
            // pBCompose
            // 
            this.pBCompose.Image = ((System.Drawing.Image)(resources.GetObject("pBCompose.Image")));
            this.pBCompose.Location = new System.Drawing.Point(120, 134);
            this.pBCompose.Name = "pBCompose";
            this.pBCompose.Size = new System.Drawing.Size(103, 26);
            this.pBCompose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pBCompose.Click += new System.EventHandler(this.menuItemSendSMS_Click);
            // 
            // menuItemRegister
            // 
            this.menuItemRegister.Text = "Register";
            this.menuItemRegister.Click += new System.EventHandler(this.menuItemRegister_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "-";
            // 
            // FormSMSTemplates
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.pBCompose);
            this.Controls.Add(this.pBHeading);
            this.Controls.Add(this.txtTemplateSubject);
            this.Controls.Add(this.listViewSMSTemplates);
            this.Menu = this.mainMenu1;
            this.Name = "FormSMSTemplates";
            this.Text = "SMS Announcer";
            this.Resize += new System.EventHandler(this.FormSMSTemplates_Resize);
            this.Load += new System.EventHandler(this.FormSMSTemplates_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
