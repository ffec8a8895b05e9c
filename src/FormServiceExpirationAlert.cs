/*
 * Displays a fixed-size alert dialog with title, description, two link labels, a check box, an
 * icon and a Close button. Its texts come from the shared Globalization resource manager when the
 * form loads, and Close just shuts the form.
 */
using System;
using System.Windows.Forms;

namespace SubscriptionService
{
    public partial class FormServiceExpirationAlert : Form
    {
        public FormServiceExpirationAlert()
        {
            InitializeComponent();
            // This is set after InitializeComponent so it overrides any start position from the
            // designer resources; CenterParent is only honored when the form is shown modally with
            // an owner.
            this.StartPosition = FormStartPosition.CenterParent;
        }
        /// <summary>
        /// This runs on Load, after the designer resources have been applied, so these strings
        /// replace the designer texts. Both link labels get the same string id.
        /// </summary>
        public void SetLocalizedStringAndIcons()
        {
            Globalization.ResourceMgr resourceMgr = Globalization.ResourceMgr.GetInstance();

            this.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Caption");
            this.label_Title.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Title");
            this.label_Description.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Description");
            this.label_click.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Click");
            this.label_ToUpdateUCredentials.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_ToUpdateUCredentials");
            this.label_ForMoreInfomation.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_ForMoreInfomation");
            linkLabel_Here1.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Here");
            linkLabel_Here2.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Here");
            this.checkBox_DontShowAgain.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_DontShowAgain");
            this.button_Close.Text = resourceMgr.GetStringById("FormServiceExpirationAlert_Close");
        }

        private void FormServiceExpirationAlert_Load(object sender, EventArgs e)
        {
            SetLocalizedStringAndIcons();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
