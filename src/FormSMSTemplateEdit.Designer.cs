namespace SMS_Announcer
{
    partial class FormSMSTemplateEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemOK;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItemInsertTag;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemCancel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtTemplateName;
        private System.Windows.Forms.ComboBox cmbTags;
        private System.Windows.Forms.TextBox txtTemplateSubject;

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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemOK = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItemInsertTag = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemCancel = new System.Windows.Forms.MenuItem();
            this.lblName = new System.Windows.Forms.Label();
            this.txtTemplateName = new System.Windows.Forms.TextBox();
            this.cmbTags = new System.Windows.Forms.ComboBox();
            this.txtTemplateSubject = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemOK);
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItemOK
            // 
            this.menuItemOK.Text = "OK";
            this.menuItemOK.Click += new System.EventHandler(this.menuItemOK_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItemInsertTag);
            this.menuItem1.MenuItems.Add(this.menuItem2);
            this.menuItem1.MenuItems.Add(this.menuItemCancel);
            this.menuItem1.Text = "Menu";
            // 
            // menuItemInsertTag
            // 
            this.menuItemInsertTag.Text = "Insert tag";
            this.menuItemInsertTag.Click += new System.EventHandler(this.menuItemInsertTag_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuItemCancel
            // 
            this.menuItemCancel.Text = "Cancel";
            this.menuItemCancel.Click += new System.EventHandler(this.menuItemCancel_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(4, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(232, 18);
            this.lblName.Text = "Template name:";
            // 
            // txtTemplateName
            // 
            this.txtTemplateName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTemplateName.Location = new System.Drawing.Point(4, 22);
            this.txtTemplateName.Name = "txtTemplateName";
            this.txtTemplateName.Size = new System.Drawing.Size(232, 21);
            this.txtTemplateName.TabIndex = 0;
            // 
            // cmbTags
            // 
            this.cmbTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTags.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbTags.Location = new System.Drawing.Point(4, 48);
            this.cmbTags.Name = "cmbTags";
            this.cmbTags.Size = new System.Drawing.Size(232, 22);
            this.cmbTags.TabIndex = 1;
            // 
            // txtTemplateSubject
            // 
            this.txtTemplateSubject.AcceptsReturn = true;
            this.txtTemplateSubject.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTemplateSubject.Location = new System.Drawing.Point(4, 76);
            this.txtTemplateSubject.Multiline = true;
            this.txtTemplateSubject.Name = "txtTemplateSubject";
            this.txtTemplateSubject.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTemplateSubject.Size = new System.Drawing.Size(232, 188);
            this.txtTemplateSubject.TabIndex = 2;
            // 
            // FormSMSTemplateEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtTemplateSubject);
            this.Controls.Add(this.cmbTags);
            this.Controls.Add(this.txtTemplateName);
            this.Controls.Add(this.lblName);
            this.Menu = this.mainMenu1;
            this.Name = "FormSMSTemplateEdit";
            this.Text = "SMS Template";
            this.Load += new System.EventHandler(this.FormSMSTemplateEdit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
