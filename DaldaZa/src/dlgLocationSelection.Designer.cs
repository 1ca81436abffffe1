namespace DaldaZa
{
    partial class dlgLocationSelection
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
            this.labelCountry = new System.Windows.Forms.Label();
            this.comboBoxEditCountry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelRegions = new System.Windows.Forms.Label();
            this.checkedListBoxRegions = new System.Windows.Forms.CheckedListBox();
            this.labelCities = new System.Windows.Forms.Label();
            this.checkedListBoxCities = new System.Windows.Forms.CheckedListBox();
            this.checkEditUserDistinctCity = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new System.Drawing.Point(12, 15);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Text = "Country:";
            // 
            // comboBoxEditCountry
            // 
            this.comboBoxEditCountry.Location = new System.Drawing.Point(80, 12);
            this.comboBoxEditCountry.Name = "comboBoxEditCountry";
            this.comboBoxEditCountry.Size = new System.Drawing.Size(200, 20);
            this.comboBoxEditCountry.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditCountry_SelectedIndexChanged);
            // 
            // labelRegions
            // 
            this.labelRegions.AutoSize = true;
            this.labelRegions.Location = new System.Drawing.Point(12, 44);
            this.labelRegions.Name = "labelRegions";
            this.labelRegions.Text = "Regions:";
            // 
            // checkedListBoxRegions
            // 
            this.checkedListBoxRegions.CheckOnClick = true;
            this.checkedListBoxRegions.Location = new System.Drawing.Point(12, 62);
            this.checkedListBoxRegions.Name = "checkedListBoxRegions";
            this.checkedListBoxRegions.Size = new System.Drawing.Size(200, 220);
            this.checkedListBoxRegions.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxRegions_ItemCheck);
            // 
            // labelCities
            // 
            this.labelCities.AutoSize = true;
            this.labelCities.Location = new System.Drawing.Point(224, 44);
            this.labelCities.Name = "labelCities";
            this.labelCities.Text = "Cities:";
            // 
            // checkedListBoxCities
            // 
            this.checkedListBoxCities.CheckOnClick = true;
            this.checkedListBoxCities.Location = new System.Drawing.Point(224, 62);
            this.checkedListBoxCities.Name = "checkedListBoxCities";
            this.checkedListBoxCities.Size = new System.Drawing.Size(248, 220);
            // 
            // checkEditUserDistinctCity
            // 
            this.checkEditUserDistinctCity.Location = new System.Drawing.Point(12, 290);
            this.checkEditUserDistinctCity.Name = "checkEditUserDistinctCity";
            this.checkEditUserDistinctCity.Properties.Caption = "Add the city names only, each once";
            this.checkEditUserDistinctCity.Size = new System.Drawing.Size(300, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(316, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 320);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgLocationSelection
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 355);
            this.Controls.Add(this.labelCountry);
            this.Controls.Add(this.comboBoxEditCountry);
            this.Controls.Add(this.labelRegions);
            this.Controls.Add(this.checkedListBoxRegions);
            this.Controls.Add(this.labelCities);
            this.Controls.Add(this.checkedListBoxCities);
            this.Controls.Add(this.checkEditUserDistinctCity);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgLocationSelection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add locations";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCountry;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditCountry;
        private System.Windows.Forms.Label labelRegions;
        private System.Windows.Forms.CheckedListBox checkedListBoxRegions;
        private System.Windows.Forms.Label labelCities;
        private System.Windows.Forms.CheckedListBox checkedListBoxCities;
        public DevExpress.XtraEditors.CheckEdit checkEditUserDistinctCity;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
