/*
 * Presents a borderless modal login dialog that collects a user name, password and remember-me
 * choice and hands them to a controller through the ILoginForm interface. Its OK, Cancel and close
 * handlers call Controller.DoneWithUI and close the form only when that returns true, so the
 * controller decides whether a failed login keeps the dialog open. On Load, localized link targets
 * and a table of named error messages are read from the shared resource manager. ShowBuiltinError
 * looks names up in that table, and ShowError shows or hides a red error label. Editing either
 * text box hides any error shown.
 */
namespace SubscriptionService
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using SubscriptionService.Properties;

    // NOTE - This is a copy of the old FormSubscriptionsServicesLogin (v1 of this LoginForm).
    // There are differences in visual layout and behavior.
    public class FormVasariSSOLogin : Form, ILoginForm
    {
        private static readonly int defaultLocaleId = 1033;
        /// <summary>
        /// Localizes the shared resource manager to localeId before the controls are built;
        /// SetLocalizedStringAndIcons later reads its strings from that manager. LocalizedErrors
        /// starts empty, so ShowBuiltinError does nothing until Load has filled it.
        /// </summary>
        public FormVasariSSOLogin(int localeId)
        {
            Globalization.ResourceMgr.LocalizeResourceManager(localeId);
            InitializeComponent();
            // Because we are a child FORM, we should position ourselves relative to our parent
            // as specified here:  http://msdn.microsoft.com/en-us/library/ms157287.aspx
            this.StartPosition = FormStartPosition.CenterParent;
            LocalizedErrors = new Dictionary<string,string>();
        }

        /// <summary>
        /// The controller reads this for credentials and writes it to prefill the last user;
        /// setting it raises TextChanged, which hides any error shown.
        /// </summary>
        public string UserName
        {
            get { return this.textBox_UserName.Text; }
            set { this.textBox_UserName.Text = value; }
        }
        public string Password
        {
            get { return this.textBox_Password.Text; }
        }
        /// <summary>
        /// The remember-me checkbox state, passed on as the credentials' persistence flag.
        /// </summary>
        public bool IsPersistent
        {
            get { return this.checkBox_RemeberMe.Checked; }
        }
        /// <summary>
        /// Must be set before any button or the close label is clicked, since those handlers call
        /// it without a null check; LoginController assigns itself right after constructing the
        /// form.
        /// </summary>
        public IFormControllerCallbacks Controller
        {
            get;
            set;
        }
        /// <summary>
        /// Maps error names such as "NoServer" to localized messages. The keys must match the names
        /// LoginController maps error codes to. The whole table is replaced on Load.
        /// </summary>
        public Dictionary<string,string> LocalizedErrors
        {
            get;
            private set;
        }
        /// <summary>
        /// A null message hides the label rather than showing empty text; the controller passes
        /// null after a successful login.
        /// </summary>
        public void ShowError(string localizedErrorString)
        {
            if (null == localizedErrorString)
            {
                _clearErrors();
                return;
            }
            label_ErrorInfo.Text = localizedErrorString;
            label_ErrorInfo.Visible = true;
        }
        /// <summary>
        /// Unknown names leave the label as it is, and so does every name before Load fills the
        /// table. Example: "ExpiredSubscription" shows the subscription-expired string.
        /// </summary>
        public void ShowBuiltinError(string errName)
        {
            if (!this.LocalizedErrors.ContainsKey(errName))
            {
                return;
            }
            ShowError(LocalizedErrors[errName]);
        }
        /// <summary>
        /// Builds a fresh dictionary on each call and swaps it in, so a repeated call cannot fail
        /// on duplicate keys. The error label text is preset here, but it stays hidden because Load
        /// clears errors right after.
        /// </summary>
        public void SetLocalizedStringAndIcons()
        {
            Globalization.ResourceMgr resources = Globalization.ResourceMgr.GetInstance();
            label_ErrorInfo.Text = resources.GetStringById("FormSubscriptionsServicesLogin_UnknownUserNameOrPassword");

            sForgotPasswordUrl = resources.GetStringById("FormVasariLogin_ForgotPassword_Target");
            sForgotUserIDUrl = resources.GetStringById("FormVasariLogin_ForgotUserId_Target");
            sLearnMoreUrl = resources.GetStringById("FormVasariLogin_Full_LearnMore_TargetBase");
            sRegisterUrl = resources.GetStringById("FormVasariLogin_Register_Target");
            sNeedHelpUrl = resources.GetStringById("FormVasariLogin_NeedHelp_Target");

            Dictionary<string, string> localizedErrors = new Dictionary<string,string>();
            localizedErrors.Add("UnknownPassword",   resources.GetStringById("FormSubscriptionsServicesLogin_UnknownUserNameOrPassword"));
            localizedErrors.Add("NoServer",          resources.GetStringById("FormSubscriptionsServicesLoginl_ServiceUavalible"));
            localizedErrors.Add("NoInternet",        resources.GetStringById("FormSubscriptionsServicesLogin_NoInternetService"));
            localizedErrors.Add("NoSubscription",    resources.GetStringById("FormSubscriptionsServicesLogin_NoSubscription"));
            localizedErrors.Add("ExpiredSubscription", resources.GetStringById("FormSubscriptionsServicesLogin_SubscriptionExpired"));
            LocalizedErrors = localizedErrors;
        }
        private void _clearErrors()
        {
            label_ErrorInfo.Visible = false;
        }
        /// <summary>
        /// Order matters: the strings and URLs are loaded first, and then the preset error label is
        /// hidden.
        /// </summary>
        private void FormSubscriptionsServicesLogin_Load(object sender, EventArgs e)
        {
            SetLocalizedStringAndIcons();
            _clearErrors();
        }
        /// <summary>
        /// Cancel is also the form's CancelButton, so Escape reaches this handler; the controller's
        /// decline path always returns true.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (Controller.DoneWithUI(false))
                Close();
        }

        private void button_Help_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK is the AcceptButton, so Enter lands here too. A failed login returns false and leaves
        /// the dialog open with the error shown.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (Controller.DoneWithUI(true))
                Close();
        }

        /// <summary>
        /// Hides a stale error as soon as the user edits the name.
        /// </summary>
        private void textBox_UserName_TextChanged(object sender, EventArgs e)
        {
            _clearErrors();
        }

        /// <summary>
        /// Hides a stale error as soon as the user edits the password.
        /// </summary>
        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            _clearErrors();
        }

        /// <summary>
        /// The URL fields stay null until Load runs SetLocalizedStringAndIcons.
        /// </summary>
        private void linkLabel_LearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sLearnMoreUrl);
        }

 
        private void linkLabel_AutodeskdotCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("www.vendor.example");
        }

        private void linkLabel_ForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sForgotPasswordUrl);
        }

        private void linkLabel_ForgotUserID_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sForgotUserIDUrl);
        }

        private void linkLabel_Register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sRegisterUrl);
        }

        private void linkLabel_NeedHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(sNeedHelpUrl);
        }

        /// <summary>
        /// Follows the same decline path as Cancel.
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            if (this.Controller.DoneWithUI(false))
                this.Close();
        }

        /// <summary>
        /// The clickable close label stands in for a title-bar close box, because the form has no
        /// border; it declines just as Cancel does.
        /// </summary>
        private void label_Close_Click(object sender, EventArgs e)
        {
            if (this.Controller.DoneWithUI(false))
                this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVasariSSOLogin));
            this.panel_Frame = new System.Windows.Forms.Panel();
            this.linkLabel_Register = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel_ForgotUserID = new System.Windows.Forms.LinkLabel();
            this.label_ErrorInfo = new System.Windows.Forms.Label();
            this.label_AboutSubscriptionServicesAt = new System.Windows.Forms.Label();
            this.linkLabel_AutodeskdotCom = new System.Windows.Forms.LinkLabel();
            this.linkLabel_LearnMore = new System.Windows.Forms.LinkLabel();
            this.linkLabel_ForgotPassword = new System.Windows.Forms.LinkLabel();
            this.checkBox_RemeberMe = new System.Windows.Forms.CheckBox();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.textBox_UserName = new System.Windows.Forms.TextBox();
            this.label_Password = new System.Windows.Forms.Label();
            this.label_UserName = new System.Windows.Forms.Label();
            this.label_Description = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.linkLabel_NeedHelp = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_Close = new System.Windows.Forms.Label();
            this.panel_Frame.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Frame
            // 
            this.panel_Frame.BackColor = System.Drawing.Color.LightGray;
            this.panel_Frame.Controls.Add(this.linkLabel_Register);
            this.panel_Frame.Controls.Add(this.label4);
            this.panel_Frame.Controls.Add(this.linkLabel_ForgotUserID);
            this.panel_Frame.Controls.Add(this.label_ErrorInfo);
            this.panel_Frame.Controls.Add(this.label_AboutSubscriptionServicesAt);
            this.panel_Frame.Controls.Add(this.linkLabel_AutodeskdotCom);
            this.panel_Frame.Controls.Add(this.linkLabel_LearnMore);
            this.panel_Frame.Controls.Add(this.linkLabel_ForgotPassword);
            this.panel_Frame.Controls.Add(this.checkBox_RemeberMe);
            this.panel_Frame.Controls.Add(this.textBox_Password);
            this.panel_Frame.Controls.Add(this.textBox_UserName);
            this.panel_Frame.Controls.Add(this.label_Password);
            this.panel_Frame.Controls.Add(this.label_UserName);
            this.panel_Frame.Controls.Add(this.label_Description);
            resources.ApplyResources(this.panel_Frame, "panel_Frame");
            this.panel_Frame.Name = "panel_Frame";
            // 
            // linkLabel_Register
            // 
            resources.ApplyResources(this.linkLabel_Register, "linkLabel_Register");
            this.linkLabel_Register.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_Register.LinkColor = System.Drawing.Color.DarkCyan;
            this.linkLabel_Register.Name = "linkLabel_Register";
            this.linkLabel_Register.TabStop = true;
            this.linkLabel_Register.UseCompatibleTextRendering = true;
            this.linkLabel_Register.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Register_LinkClicked);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // linkLabel_ForgotUserID
            // 
            resources.ApplyResources(this.linkLabel_ForgotUserID, "linkLabel_ForgotUserID");
            this.linkLabel_ForgotUserID.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_ForgotUserID.LinkColor = System.Drawing.Color.DarkCyan;
            this.linkLabel_ForgotUserID.Name = "linkLabel_ForgotUserID";
            this.linkLabel_ForgotUserID.TabStop = true;
            this.linkLabel_ForgotUserID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_ForgotUserID_LinkClicked);
            // 
            // label_ErrorInfo
            // 
            resources.ApplyResources(this.label_ErrorInfo, "label_ErrorInfo");
            this.label_ErrorInfo.ForeColor = System.Drawing.Color.Red;
            this.label_ErrorInfo.Name = "label_ErrorInfo";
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
            this.linkLabel_LearnMore.LinkColor = System.Drawing.Color.DarkCyan;
            this.linkLabel_LearnMore.Name = "linkLabel_LearnMore";
            this.linkLabel_LearnMore.TabStop = true;
            this.linkLabel_LearnMore.UseCompatibleTextRendering = true;
            this.linkLabel_LearnMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LearnMore_LinkClicked);
            // 
            // linkLabel_ForgotPassword
            // 
            resources.ApplyResources(this.linkLabel_ForgotPassword, "linkLabel_ForgotPassword");
            this.linkLabel_ForgotPassword.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_ForgotPassword.LinkColor = System.Drawing.Color.DarkCyan;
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
            // label_Description
            // 
            resources.ApplyResources(this.label_Description, "label_Description");
            this.label_Description.Name = "label_Description";
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.Gray;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.ForeColor = System.Drawing.Color.White;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.ForeColor = System.Drawing.Color.White;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // linkLabel_NeedHelp
            // 
            resources.ApplyResources(this.linkLabel_NeedHelp, "linkLabel_NeedHelp");
            this.linkLabel_NeedHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_NeedHelp.LinkColor = System.Drawing.Color.DarkCyan;
            this.linkLabel_NeedHelp.Name = "linkLabel_NeedHelp";
            this.linkLabel_NeedHelp.TabStop = true;
            this.linkLabel_NeedHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_NeedHelp_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.linkLabel_NeedHelp);
            this.panel1.Controls.Add(this.button_Cancel);
            this.panel1.Controls.Add(this.button_OK);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_Close
            // 
            this.label_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.label_Close, "label_Close");
            this.label_Close.ForeColor = System.Drawing.Color.Red;
            this.label_Close.Name = "label_Close";
            this.label_Close.Click += new System.EventHandler(this.label_Close_Click);
            // 
            // FormVasariSSOLogin
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_Close);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_Frame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVasariSSOLogin";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormSubscriptionsServicesLogin_Load);
            this.panel_Frame.ResumeLayout(false);
            this.panel_Frame.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Link targets read from resources on Load; each link handler opens its own one.
        /// </summary>
        private string sLearnMoreUrl;
        private string sForgotUserIDUrl;
        private string sForgotPasswordUrl;
        private string sRegisterUrl;
        private string sNeedHelpUrl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_Frame;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Label label_ErrorInfo;
        private System.Windows.Forms.Label label_AboutSubscriptionServicesAt;
        private System.Windows.Forms.LinkLabel linkLabel_AutodeskdotCom;
        private System.Windows.Forms.LinkLabel linkLabel_LearnMore;
        private System.Windows.Forms.LinkLabel linkLabel_ForgotPassword;
        private System.Windows.Forms.CheckBox checkBox_RemeberMe;
        private System.Windows.Forms.TextBox textBox_Password;
        private System.Windows.Forms.TextBox textBox_UserName;
        private System.Windows.Forms.Label label_Password;
        private System.Windows.Forms.Label label_UserName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel_NeedHelp;
        private System.Windows.Forms.LinkLabel linkLabel_ForgotUserID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel_Register;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label_Close;

        /// <summary>
        /// These explicit interface members let the controller show the form modally and test its
        /// visibility through ILoginForm alone.
        /// </summary>
        DialogResult ILoginForm.ShowDialog()
        {
            return ShowDialog();
        }

        bool ILoginForm.Visible 
        { 
            get { return Visible; }
            set { Visible = value; }
        }

        int m_localeId = defaultLocaleId;
    } // end class FormVasariSSOLogin
}
