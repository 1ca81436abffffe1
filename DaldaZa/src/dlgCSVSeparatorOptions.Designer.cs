namespace DaldaZa
{
    partial class dlgCSVSeparatorOptions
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
            this.radioGroupDelimiter = new DevExpress.XtraEditors.RadioGroup();
            this.txtcustomDelimiter = new DevExpress.XtraEditors.TextEdit();
            this.labelQuote = new System.Windows.Forms.Label();
            this.txtQuote = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit1NoColumnName = new DevExpress.XtraEditors.CheckEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // radioGroupDelimiter
            // 
            this.radioGroupDelimiter.Location = new System.Drawing.Point(12, 12);
            this.radioGroupDelimiter.Name = "radioGroupDelimiter";
            this.radioGroupDelimiter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Semicolon ( ; )"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Comma ( , )"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Tab"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Custom:")});
            this.radioGroupDelimiter.Size = new System.Drawing.Size(150, 110);
            this.radioGroupDelimiter.SelectedIndexChanged += new System.EventHandler(this.radioGroupDelimiter_SelectedIndexChanged);
            // 
            // txtcustomDelimiter
            // 
            this.txtcustomDelimiter.Location = new System.Drawing.Point(170, 96);
            this.txtcustomDelimiter.Name = "txtcustomDelimiter";
            this.txtcustomDelimiter.Size = new System.Drawing.Size(60, 20);
            // 
            // labelQuote
            // 
            this.labelQuote.AutoSize = true;
            this.labelQuote.Location = new System.Drawing.Point(12, 134);
            this.labelQuote.Name = "labelQuote";
            this.labelQuote.Text = "Quote around values:";
            // 
            // txtQuote
            // 
            this.txtQuote.Location = new System.Drawing.Point(170, 131);
            this.txtQuote.Name = "txtQuote";
            this.txtQuote.Size = new System.Drawing.Size(60, 20);
            // 
            // checkEdit1NoColumnName
            // 
            this.checkEdit1NoColumnName.Location = new System.Drawing.Point(12, 162);
            this.checkEdit1NoColumnName.Name = "checkEdit1NoColumnName";
            this.checkEdit1NoColumnName.Properties.Caption = "Do not write the column names line";
            this.checkEdit1NoColumnName.Size = new System.Drawing.Size(250, 20);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(76, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(157, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgCSVSeparatorOptions
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 233);
            this.Controls.Add(this.radioGroupDelimiter);
            this.Controls.Add(this.txtcustomDelimiter);
            this.Controls.Add(this.labelQuote);
            this.Controls.Add(this.txtQuote);
            this.Controls.Add(this.checkEdit1NoColumnName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgCSVSeparatorOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CSV export options";
            this.Load += new System.EventHandler(this.dlgCSVSeparatorOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroupDelimiter;
        public DevExpress.XtraEditors.TextEdit txtcustomDelimiter;
        private System.Windows.Forms.Label labelQuote;
        private DevExpress.XtraEditors.TextEdit txtQuote;
        public DevExpress.XtraEditors.CheckEdit checkEdit1NoColumnName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
