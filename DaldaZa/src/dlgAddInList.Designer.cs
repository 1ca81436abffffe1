namespace DaldaZa
{
    partial class dlgAddInList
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
            this.dataGridViewAddIns = new System.Windows.Forms.DataGridView();
            this.gridColumnAddIn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumnLicense = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddIns)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAddIns
            // 
            this.dataGridViewAddIns.AllowUserToAddRows = false;
            this.dataGridViewAddIns.AllowUserToDeleteRows = false;
            this.dataGridViewAddIns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumnAddIn,
            this.gridColumnLicense});
            this.dataGridViewAddIns.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewAddIns.Name = "dataGridViewAddIns";
            this.dataGridViewAddIns.ReadOnly = true;
            this.dataGridViewAddIns.RowHeadersVisible = false;
            this.dataGridViewAddIns.Size = new System.Drawing.Size(340, 150);
            // 
            // gridColumnAddIn
            // 
            this.gridColumnAddIn.HeaderText = "Add-in";
            this.gridColumnAddIn.Name = "gridColumnAddIn";
            this.gridColumnAddIn.Width = 200;
            // 
            // gridColumnLicense
            // 
            this.gridColumnLicense.HeaderText = "Licence";
            this.gridColumnLicense.Name = "gridColumnLicense";
            this.gridColumnLicense.Width = 120;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(277, 170);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // dlgAddInList
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(364, 205);
            this.Controls.Add(this.dataGridViewAddIns);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAddInList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add-ins";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAddIns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewAddIns;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnAddIn;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnLicense;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
