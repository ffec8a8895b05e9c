namespace SubscriptionService
{
    partial class FormSubscriptionsServicesLogin
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSubscriptionsServicesLogin));
            this.panel_Frame = new System.Windows.Forms.Panel();
            this.label_ErrorInfo = new System.Windows.Forms.Label();
            this.pictureBox_WarningMsg = new System.Windows.Forms.PictureBox();
            this.label_AboutSubscriptionServicesAt = new System.Windows.Forms.Label();
            this.linkLabel_AutodeskdotCom = new System.Windows.Forms.LinkLabel();
            this.linkLabel_LearnMore = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ForgotPassword = new System.Windows.Forms.LinkLabel();
            this.checkBox_RemeberMe = new System.Windows.Forms.CheckBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_UserName = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label_Description = new System.Windows.Forms.Label();
            this.panel_Frame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningMsg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Frame
            // 
            this.panel_Frame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Frame.Controls.Add(this.label_ErrorInfo);
            this.panel_Frame.Controls.Add(this.pictureBox_WarningMsg);
            this.panel_Frame.Controls.Add(this.label_AboutSubscriptionServicesAt);
            this.panel_Frame.Controls.Add(this.linkLabel_AutodeskdotCom);
            this.panel_Frame.Controls.Add(this.linkLabel_LearnMore);
            this.panel_Frame.Controls.Add(this.linkLabel_ForgotPassword);
            this.panel_Frame.Controls.Add(this.checkBox_RemeberMe);
            this.panel_Frame.Controls.Add(this.textBox_Password);
            this.panel_Frame.Controls.Add(this.textBox_UserName);
            this.panel_Frame.Controls.Add(this.label_Password);
            this.panel_Frame.Controls.Add(this.label_UserName);
            this.panel_Frame.Controls.Add(this.button_Cancel);
            this.panel_Frame.Controls.Add(this.button_OK);
            this.panel_Frame.Controls.Add(this.label_Description);
            resources.ApplyResources(this.panel_Frame, "panel_Frame");
            this.panel_Frame.Name = "panel_Frame";
            // 
            // label_ErrorInfo
            // 
            resources.ApplyResources(this.label_ErrorInfo, "label_ErrorInfo");
            this.label_ErrorInfo.ForeColor = System.Drawing.Color.Red;
            this.label_ErrorInfo.Name = "label_ErrorInfo";
            // 
            // pictureBox_WarningMsg
            // 
            resources.ApplyResources(this.pictureBox_WarningMsg, "pictureBox_WarningMsg");
            this.pictureBox_WarningMsg.Name = "pictureBox_WarningMsg";
            this.pictureBox_WarningMsg.TabStop = false;
            // 
            // label_AboutSubscriptionServicesAt
            // 
            resources.ApplyResources(this.label_AboutSubscriptionServicesAt, "label_AboutSubscriptionServicesAt");
            this.label_AboutSubscriptionServicesAt.Name = "label_AboutSubscriptionServicesAt";
            // 
            // linkLabel_AutodeskdotCom
            // 
            resources.ApplyResources(this.linkLabel_AutodeskdotCom, "linkLabel_AutodeskdotCom");
            this.linkLabel_AutodeskdotCom.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_AutodeskdotCom.LinkColor = System.Drawing.Color.MidnightBlue;
            this.linkLabel_AutodeskdotCom.Name = "linkLabel_AutodeskdotCom";
            this.linkLabel_AutodeskdotCom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AutodeskdotCom_LinkClicked);
            // 
            // linkLabel_LearnMore
            // 
            resources.ApplyResources(this.linkLabel_LearnMore, "linkLabel_LearnMore");
            this.linkLabel_LearnMore.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_LearnMore.LinkColor = System.Drawing.Color.MidnightBlue;
            this.linkLabel_LearnMore.Name = "linkLabel_LearnMore";
            this.linkLabel_LearnMore.TabStop = true;
            this.linkLabel_LearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LearnMore_LinkClicked);
            // 
            // linkLabel_ForgotPassword
            // 
            resources.ApplyResources(this.linkLabel_ForgotPassword, "linkLabel_ForgotPassword");
            this.linkLabel_ForgotPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_ForgotPassword.LinkColor = System.Drawing.Color.MidnightBlue;
            this.linkLabel_ForgotPassword.Name = "linkLabel_ForgotPassword";
            this.linkLabel_ForgotPassword.TabStop = true;
            this.linkLabel_ForgotPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ForgotPassword_LinkClicked);
            // 
            // checkBox_RemeberMe
            // 
            resources.ApplyResources(this.checkBox_RemeberMe, "checkBox_RemeberMe");
            this.checkBox_RemeberMe.Name = "checkBox_RemeberMe";
            this.checkBox_RemeberMe.UseVisualStyleBackColor = true;
            // 
            // textBox_Password
            // 
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.UseSystemPasswordChar = true;
            this.textBox_Password.TextChanged += new System.EventHandler(this.textBox_Password_TextChanged);
            // 
            // textBox_UserName
            // 
            resources.ApplyResources(this.textBox_UserName, "textBox_UserName");
            this.textBox_UserName.Name = "textBox_UserName";
            this.textBox_UserName.TextChanged += new System.EventHandler(this.textBox_UserName_TextChanged);
            // 
            // label_Password
            // 
            resources.ApplyResources(this.label_Password, "label_Password");
            this.label_Password.Name = "label_Password";
            // 
            // label_UserName
            // 
            resources.ApplyResources(this.label_UserName, "label_UserName");
            this.label_UserName.Name = "label_UserName";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label_Description
            // 
            resources.ApplyResources(this.label_Description, "label_Description");
            this.label_Description.Name = "label_Description";
            // 
            // FormSubscriptionsServicesLogin
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.panel_Frame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSubscriptionsServicesLogin";
            this.Load += new System.EventHandler(this.FormSubscriptionsServicesLogin_Load);
            this.panel_Frame.ResumeLayout(false);
            this.panel_Frame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningMsg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Frame;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_ErrorInfo;
        private System.Windows.Forms.PictureBox pictureBox_WarningMsg;
        private System.Windows.Forms.Label label_AboutSubscriptionServicesAt;
        private System.Windows.Forms.LinkLabel linkLabel_AutodeskdotCom;
        private System.Windows.Forms.LinkLabel linkLabel_LearnMore;
        private System.Windows.Forms.LinkLabel linkLabel_ForgotPassword;
        private System.Windows.Forms.CheckBox checkBox_RemeberMe;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_UserName;
    }
}
