namespace DaldaZa
{
    partial class dlgSelectColumnToSearch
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
            this.labelSearch = new System.Windows.Forms.Label();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.labelAddColumn = new System.Windows.Forms.Label();
            this.comboBoxEditAddColumn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditReplaceFoundValue = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditSelectedOnly = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(12, 12);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Text = "Search in column:";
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
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new System.Drawing.Point(12, 60);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Text = "Find:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(12, 78);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(260, 20);
            // 
            // labelAddColumn
            // 
            this.labelAddColumn.AutoSize = true;
            this.labelAddColumn.Location = new System.Drawing.Point(12, 108);
            this.labelAddColumn.Name = "labelAddColumn";
            this.labelAddColumn.Text = "Copy what is found to column:";
            // 
            // comboBoxEditAddColumn
            // 
            this.comboBoxEditAddColumn.Location = new System.Drawing.Point(12, 126);
            this.comboBoxEditAddColumn.Name = "comboBoxEditAddColumn";
            this.comboBoxEditAddColumn.Properties.Items.AddRange(new object[] {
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
            this.comboBoxEditAddColumn.Size = new System.Drawing.Size(260, 20);
            // 
            // checkEditReplaceFoundValue
            // 
            this.checkEditReplaceFoundValue.Location = new System.Drawing.Point(12, 156);
            this.checkEditReplaceFoundValue.Name = "checkEditReplaceFoundValue";
            this.checkEditReplaceFoundValue.Properties.Caption = "Remove it from the searched column";
            this.checkEditReplaceFoundValue.Size = new System.Drawing.Size(260, 20);
            // 
            // checkEditSelectedOnly
            // 
            this.checkEditSelectedOnly.Location = new System.Drawing.Point(12, 186);
            this.checkEditSelectedOnly.Name = "checkEditSelectedOnly";
            this.checkEditSelectedOnly.Properties.Caption = "Only the selected contacts";
            this.checkEditSelectedOnly.Size = new System.Drawing.Size(260, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 222);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(197, 222);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgSelectColumnToSearch
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 257);
            this.Controls.Add(this.labelColumn);
            this.Controls.Add(this.comboBoxEditColumn);
            this.Controls.Add(this.labelSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.labelAddColumn);
            this.Controls.Add(this.comboBoxEditAddColumn);
            this.Controls.Add(this.checkEditReplaceFoundValue);
            this.Controls.Add(this.checkEditSelectedOnly);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgSelectColumnToSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Column search";
            this.Load += new System.EventHandler(this.dlgSelectColumnToSearch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelColumn;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumn;
        private System.Windows.Forms.Label labelSearch;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private System.Windows.Forms.Label labelAddColumn;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditAddColumn;
        private DevExpress.XtraEditors.CheckEdit checkEditReplaceFoundValue;
        private DevExpress.XtraEditors.CheckEdit checkEditSelectedOnly;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
