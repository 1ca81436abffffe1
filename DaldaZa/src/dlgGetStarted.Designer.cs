namespace DaldaZa
{
    partial class dlgGetStarted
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
            this.labelSteps = new System.Windows.Forms.Label();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelSteps
            // 
            this.labelSteps.Location = new System.Drawing.Point(12, 12);
            this.labelSteps.Name = "labelSteps";
            this.labelSteps.Size = new System.Drawing.Size(400, 230);
            this.labelSteps.Text = "How to run a first search:\r\n\r\n" +
    "1. Choose the search engine (Google Maps or Bing Maps) and the country.\r\n\r\n" +
    "2. Type one keyword per line in the keyword list (for example: plumber), or search by category.\r\n\r\n" +
    "3. Type one location per line (a city, region or zip code), or click the button to add locations from the list.\r\n\r\n" +
    "4. Set the maximum number of contacts, then click Start. The contacts found appear in the grid; the log shows the progress.\r\n\r\n" +
    "5. Save the list or export it from the File menu.";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(337, 250);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // dlgGetStarted
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(424, 285);
            this.Controls.Add(this.labelSteps);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgGetStarted";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get started";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelSteps;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
