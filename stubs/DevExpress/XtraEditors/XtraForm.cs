// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
namespace DevExpress.XtraEditors
{
    /// <summary>A form; the program uses only members of System.Windows.Forms.Form.</summary>
    public class XtraForm : System.Windows.Forms.Form
    {
    }
}
