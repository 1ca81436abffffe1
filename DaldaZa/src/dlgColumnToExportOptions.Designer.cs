namespace DaldaZa
{
    partial class dlgColumnToExportOptions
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
            this.checkEditUseExportOptions = new DevExpress.XtraEditors.CheckEdit();
            this.dataGridViewColumns = new System.Windows.Forms.DataGridView();
            this.gridColumnCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridColumnExport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridColumnFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditUseExportOptions
            // 
            this.checkEditUseExportOptions.Location = new System.Drawing.Point(12, 12);
            this.checkEditUseExportOptions.Name = "checkEditUseExportOptions";
            this.checkEditUseExportOptions.Properties.Caption = "Export only the checked columns (otherwise all of them)";
            this.checkEditUseExportOptions.Size = new System.Drawing.Size(400, 20);
            // 
            // dataGridViewColumns
            // 
            this.dataGridViewColumns.AllowUserToAddRows = false;
            this.dataGridViewColumns.AllowUserToDeleteRows = false;
            this.dataGridViewColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumnCaption,
            this.gridColumnExport,
            this.gridColumnFieldName});
            this.dataGridViewColumns.Location = new System.Drawing.Point(12, 40);
            this.dataGridViewColumns.Name = "dataGridViewColumns";
            this.dataGridViewColumns.RowHeadersVisible = false;
            this.dataGridViewColumns.Size = new System.Drawing.Size(420, 360);
            // 
            // gridColumnCaption
            // 
            this.gridColumnCaption.HeaderText = "Column";
            this.gridColumnCaption.Name = "gridColumnCaption";
            this.gridColumnCaption.ReadOnly = true;
            this.gridColumnCaption.Width = 150;
            // 
            // gridColumnExport
            // 
            this.gridColumnExport.HeaderText = "Export";
            this.gridColumnExport.Name = "gridColumnExport";
            this.gridColumnExport.Width = 60;
            // 
            // gridColumnFieldName
            // 
            this.gridColumnFieldName.HeaderText = "Name in the file";
            this.gridColumnFieldName.Name = "gridColumnFieldName";
            this.gridColumnFieldName.Width = 180;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(276, 408);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(357, 408);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgColumnToExportOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 443);
            this.Controls.Add(this.checkEditUseExportOptions);
            this.Controls.Add(this.dataGridViewColumns);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "dlgColumnToExportOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export columns";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewColumns)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkEditUseExportOptions;
        private System.Windows.Forms.DataGridView dataGridViewColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnCaption;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridColumnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnFieldName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
