namespace DaldaZa
{
    /// <summary>Explains how to run a first search.</summary>
    public partial class dlgGetStarted : DevExpress.XtraEditors.XtraForm
    {
        public dlgGetStarted()
        {
            InitializeComponent();
        }
    }
}
