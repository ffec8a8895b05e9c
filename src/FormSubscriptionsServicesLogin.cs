/*
 * Implements ILoginForm as a modal dialog that exposes the typed user name, password and
 * remember-me flag, and lets an IFormControllerCallbacks controller decide whether OK or Cancel
 * closes it. The constructor passes the locale to the shared resource manager before anything
 * reads from it. On Load the form fills the error label, the two link targets and a table mapping
 * error names to localized messages, then hides the error area. The controller must be set before
 * either button is clicked. It reports failures through ShowError or ShowBuiltinError, and editing
 * either text box hides the error again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Policy;
using System.Windows.Forms;

namespace SubscriptionService
{
    public partial class FormSubscriptionsServicesLogin : Form, ILoginForm
    {
        static readonly int defaultLocaleId = 1033;// English
        int m_localeId = defaultLocaleId;

        public FormSubscriptionsServicesLogin(int localeId)
        {
            Globalization.ResourceMgr.LocalizeResourceManager(localeId);
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;

            // The table starts empty, so ShowBuiltinError does nothing until Load replaces it with
            // the filled table.
            this.LocalizedErrors = new Dictionary<string, string>();
        }

        public string UserName
        {
            get { return this.textBox_UserName.Text; }
            set { this.textBox_UserName.Text = value; }
        }

        /// <summary>
        /// This property is read-only here, unlike UserName, which can be prefilled through its
        /// setter.
        /// </summary>
        public string Password
        {
            get { return this.textBox_Password.Text; }
        }

        public bool IsPersistent
        {
            get { return this.checkBox_RemeberMe.Checked; }
        }

        public IFormControllerCallbacks Controller { get; set; }

        /// <summary>
        /// Keys are the fixed names added in SetLocalizedStringAndIcons (UnknownPassword, NoServer,
        /// NoInternet, NoSubscription, ExpiredSubscription), and values are their localized
        /// messages.
        /// </summary>
        public Dictionary<string, string> LocalizedErrors { get; private set; }

        /// <summary>
        /// A null message hides the error area instead of showing one. Any other string, even an
        /// empty one, shows the label and the warning icon.
        /// </summary>
        public void ShowError(string localizedErrorString)
        {
            if (null == localizedErrorString)
            {
                this._clearErrors();
                return;
            }
            this.label_ErrorInfo.Text = localizedErrorString;
            this.pictureBox_WarningMsg.Visible = true;
            // Scales the system warning icon down to 16x16 to fit the small picture box beside the
            // error text. The full-size bitmap and the image shown before are released.
            Image previousImage = this.pictureBox_WarningMsg.Image;
            using (Bitmap warningBitmap = SystemIcons.Warning.ToBitmap())
            {
                this.pictureBox_WarningMsg.Image = warningBitmap.GetThumbnailImage(16, 16, null, IntPtr.Zero);
            }
            if (null != previousImage)
            {
                previousImage.Dispose();
            }
            this.label_ErrorInfo.Visible = true;
        }

        /// <summary>
        /// A name missing from the table is ignored without error. For example, "NoInternet" shows
        /// its localized text only once Load has filled the table.
        /// </summary>
        public void ShowBuiltinError(string errName)
        {
            if (!this.LocalizedErrors.ContainsKey(errName))
            {
                return;
            }
            ShowError(this.LocalizedErrors[errName]);
        }

        /// <summary>
        /// The explicit interface member forwards to Form.ShowDialog, so callers through ILoginForm
        /// get the modal result.
        /// </summary>
        DialogResult ILoginForm.ShowDialog()
        {
            return ShowDialog();
        }

        bool ILoginForm.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        private string sLearnMoreUrl;
        private string sForgotPasswordUrl;

        /// <summary>
        /// Each call builds a fresh table and swaps it in, so repeated calls never hit
        /// Dictionary.Add duplicate-key exceptions. The error label's default text is the unknown
        /// user name or password message.
        /// </summary>
        public void SetLocalizedStringAndIcons()
        {
            Globalization.ResourceMgr resourceMgr = Globalization.ResourceMgr.GetInstance();

            this.label_ErrorInfo.Text = resourceMgr.GetStringById("FormSubscriptionsServicesLogin_UnknownUserNameOrPassword");
            // The link targets stay null until this runs. The link handlers open them later.
            sForgotPasswordUrl = resourceMgr.GetStringById("FormSubscriptionsServicesLogin_ForgotPassword_Target");
            sLearnMoreUrl = resourceMgr.GetStringById("FormSubscriptionsServicesLogin_Full_LearnMore_Target");


            Dictionary<string, string> localizedErrors = new Dictionary<string, string>();

            localizedErrors.Add("UnknownPassword", resourceMgr.GetStringById("FormSubscriptionsServicesLogin_UnknownUserNameOrPassword"));
            localizedErrors.Add("NoServer", resourceMgr.GetStringById("FormSubscriptionsServicesLoginl_ServiceUavalible"));
            localizedErrors.Add("NoInternet", resourceMgr.GetStringById("FormSubscriptionsServicesLogin_NoInternetService"));
            localizedErrors.Add("NoSubscription", resourceMgr.GetStringById("FormSubscriptionsServicesLogin_NoSubscription"));
            localizedErrors.Add("ExpiredSubscription", resourceMgr.GetStringById("FormSubscriptionsServicesLogin_SubscriptionExpired"));

            this.LocalizedErrors = localizedErrors;
        }
        /// <summary>
        /// Only visibility changes here; the label text and icon image stay in place until
        /// ShowError replaces them.
        /// </summary>
        private void _clearErrors()
        {
            this.pictureBox_WarningMsg.Visible = false;
            this.label_ErrorInfo.Visible = false;
        }

        /// <summary>
        /// Order matters: the texts, including the default error text, are loaded first, and then
        /// the error area is hidden so the form doesn't open showing an error.
        /// </summary>
        private void FormSubscriptionsServicesLogin_Load(object sender, EventArgs e)
        {
            SetLocalizedStringAndIcons();
            _clearErrors();
        }

        /// <summary>
        /// DoneWithUI(false) reports a cancel to the controller, and the form closes only when that
        /// call returns true.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            if (this.Controller.DoneWithUI(false))
            {
                this.Close();
            }
        }

        private void button_Help_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// DoneWithUI(true) hands the entered input to the controller. A false result leaves the
        /// dialog open for another attempt, because OK has no preset DialogResult.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            if (this.Controller.DoneWithUI(true))
            {
                this.Close();
            }

        }

        /// <summary>
        /// Any edit hides a shown error, since the error no longer matches the current input.
        /// </summary>
        private void textBox_UserName_TextChanged(object sender, EventArgs e)
        {
            _clearErrors();
        }

        private void textBox_Password_TextChanged(object sender, EventArgs e)
        {
            _clearErrors();
        }

        /// <summary>
        /// Process.Start passes the localized target string to the shell to open.
        /// </summary>
        private void linkLabel_LearnMore_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(sLearnMoreUrl);
        }

        private void linkLabel_AutodeskdotCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("www.vendor.example");
        }

        private void linkLabel_ForgotPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(sForgotPasswordUrl);
        }






    }
}
