namespace DaldaZa
{
    partial class dlgDiscountCoupon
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
            this.labelDiscount = new System.Windows.Forms.Label();
            this.txtCoupon = new System.Windows.Forms.TextBox();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelDiscount
            // 
            this.labelDiscount.Location = new System.Drawing.Point(12, 12);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(300, 45);
            this.labelDiscount.Text = "Save {0} on this product: enter this coupon code when you buy.";
            // 
            // txtCoupon
            // 
            this.txtCoupon.Location = new System.Drawing.Point(12, 60);
            this.txtCoupon.Name = "txtCoupon";
            this.txtCoupon.ReadOnly = true;
            this.txtCoupon.Size = new System.Drawing.Size(300, 20);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(237, 92);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "Close";
            // 
            // dlgDiscountCoupon
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 127);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.txtCoupon);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgDiscountCoupon";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Discount coupon";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDiscount;
        private System.Windows.Forms.TextBox txtCoupon;
        private DevExpress.XtraEditors.SimpleButton btnClose;
    }
}
