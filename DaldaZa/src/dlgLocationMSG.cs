namespace DaldaZa
{
    /// <summary>
    /// Tells the user that no location was entered before a search. OK searches without a
    /// location; Cancel stops so that one can be entered. The caller reads the "do not show
    /// again" check box after the dialog has closed.
    /// </summary>
    public partial class dlgLocationMSG : DevExpress.XtraEditors.XtraForm
    {
        public dlgLocationMSG()
        {
            InitializeComponent();
        }
    }
}
