namespace DaldaZa
{
    /// <summary>Shows the discount on offer and the coupon code that gives it.</summary>
    public partial class dlgDiscountCoupon : DevExpress.XtraEditors.XtraForm
    {
        public dlgDiscountCoupon(string coupon, string discount)
        {
            InitializeComponent();
            labelDiscount.Text = string.Format(labelDiscount.Text, discount);
            txtCoupon.Text = coupon;
        }
    }
}
