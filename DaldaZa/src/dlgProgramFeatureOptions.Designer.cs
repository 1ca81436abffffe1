namespace DaldaZa
{
    partial class dlgProgramFeatureOptions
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnRegisterNow = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(12, 12);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(340, 60);
            this.lblDescription.Text = "This feature is not available in the demo edition. Register to use it.";
            // 
            // btnRegisterNow
            // 
            this.btnRegisterNow.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRegisterNow.Location = new System.Drawing.Point(172, 80);
            this.btnRegisterNow.Name = "btnRegisterNow";
            this.btnRegisterNow.Size = new System.Drawing.Size(99, 23);
            this.btnRegisterNow.Text = "Register now";
            this.btnRegisterNow.Click += new System.EventHandler(this.btnRegisterNow_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(277, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // dlgProgramFeatureOptions
            // 
            this.AcceptButton = this.btnRegisterNow;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(364, 115);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnRegisterNow);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgProgramFeatureOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feature not available";
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblDescription;
        private DevExpress.XtraEditors.SimpleButton btnRegisterNow;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
