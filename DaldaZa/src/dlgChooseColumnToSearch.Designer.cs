namespace DaldaZa
{
    partial class dlgChooseColumnToSearch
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
            this.labelColumn = new System.Windows.Forms.Label();
            this.comboBoxEditColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(12, 12);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Text = "Find duplicates in the column:";
            // 
            // comboBoxEditColumn
            // 
            this.comboBoxEditColumn.Location = new System.Drawing.Point(12, 30);
            this.comboBoxEditColumn.Name = "comboBoxEditColumn";
            this.comboBoxEditColumn.Properties.Items.AddRange(new object[] {
            "Company",
            "Address",
            "Address 2",
            "City",
            "Zip code",
            "State / Province",
            "County",
            "Building name",
            "Country",
            "Telephone",
            "Phone extension",
            "Telephone 2",
            "Toll-free phone",
            "Fax",
            "Mobile",
            "E-mail address",
            "Web site",
            "Service or product",
            "Business hours",
            "Department",
            "Foundation date",
            "Foundation year",
            "Owner name",
            "Owner e-mail",
            "President name",
            "President e-mail",
            "Vice-president name",
            "Vice-president e-mail",
            "Marketing manager",
            "Note about contact",
            "Contact name",
            "Title",
            "Source",
            "Date added",
            "Classification",
            "First name",
            "Last name"});
            this.comboBoxEditColumn.Size = new System.Drawing.Size(260, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 66);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgChooseColumnToSearch
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.comboBoxEditColumn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgChooseColumnToSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select duplicates";
            this.Load += new System.EventHandler(this.dlgChooseColumnToSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelColumn;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumn;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
