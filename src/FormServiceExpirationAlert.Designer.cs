namespace SubscriptionService
{
    partial class FormServiceExpirationAlert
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
            Globalization.ComponentResourceMgr resources = Globalization.ResourceMgr.GetInstance().GetComponentResourceMgr(typeof(FormServiceExpirationAlert));
            this.label_Title = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_Description = new System.Windows.Forms.Label();
            this.label_ForMoreInfomation = new System.Windows.Forms.Label();
            this.checkBox_DontShowAgain = new System.Windows.Forms.CheckBox();
            this.label_click = new System.Windows.Forms.Label();
            this.linkLabel_Here1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel_Here2 = new System.Windows.Forms.LinkLabel();
            this.label_ToUpdateUCredentials = new System.Windows.Forms.Label();
            this.pictureBox_WarningIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.Name = "label_Title";
            // 
            // button_Close
            // 
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_Description
            // 
            resources.ApplyResources(this.label_Description, "label_Description");
            this.label_Description.Name = "label_Description";
            // 
            // label_ForMoreInfomation
            // 
            resources.ApplyResources(this.label_ForMoreInfomation, "label_ForMoreInfomation");
            this.label_ForMoreInfomation.Name = "label_ForMoreInfomation";
            // 
            // checkBox_DontShowAgain
            // 
            resources.ApplyResources(this.checkBox_DontShowAgain, "checkBox_DontShowAgain");
            this.checkBox_DontShowAgain.Name = "checkBox_DontShowAgain";
            this.checkBox_DontShowAgain.UseVisualStyleBackColor = true;
            // 
            // label_click
            // 
            resources.ApplyResources(this.label_click, "label_click");
            this.label_click.Name = "label_click";
            // 
            // linkLabel_Here1
            // 
            resources.ApplyResources(this.linkLabel_Here1, "linkLabel_Here1");
            this.linkLabel_Here1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_Here1.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.linkLabel_Here1.Name = "linkLabel_Here1";
            this.linkLabel_Here1.TabStop = true;
            // 
            // linkLabel_Here2
            // 
            resources.ApplyResources(this.linkLabel_Here2, "linkLabel_Here2");
            this.linkLabel_Here2.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_Here2.LinkColor = System.Drawing.Color.DeepSkyBlue;
            this.linkLabel_Here2.Name = "linkLabel_Here2";
            this.linkLabel_Here2.TabStop = true;
            // 
            // label_ToUpdateUCredentials
            // 
            resources.ApplyResources(this.label_ToUpdateUCredentials, "label_ToUpdateUCredentials");
            this.label_ToUpdateUCredentials.Name = "label_ToUpdateUCredentials";
            // 
            // pictureBox_WarningIcon
            // 
            resources.ApplyResources(this.pictureBox_WarningIcon, "pictureBox_WarningIcon");
            this.pictureBox_WarningIcon.Name = "pictureBox_WarningIcon";
            this.pictureBox_WarningIcon.TabStop = false;
            // 
            // FormServiceExpirationAlert
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_WarningIcon);
            this.Controls.Add(this.label_ToUpdateUCredentials);
            this.Controls.Add(this.linkLabel_Here2);
            this.Controls.Add(this.linkLabel_Here1);
            this.Controls.Add(this.label_click);
            this.Controls.Add(this.checkBox_DontShowAgain);
            this.Controls.Add(this.label_ForMoreInfomation);
            this.Controls.Add(this.label_Description);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.label_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormServiceExpirationAlert";
            this.Load += new System.EventHandler(this.FormServiceExpirationAlert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WarningIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label_ForMoreInfomation;
        private System.Windows.Forms.CheckBox checkBox_DontShowAgain;
        private System.Windows.Forms.Label label_click;
        private System.Windows.Forms.LinkLabel linkLabel_Here1;
        private System.Windows.Forms.LinkLabel linkLabel_Here2;
        private System.Windows.Forms.Label label_ToUpdateUCredentials;
        private System.Windows.Forms.PictureBox pictureBox_WarningIcon;
    }
}
