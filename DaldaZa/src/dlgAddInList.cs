using System.IO;
using System.Windows.Forms;
using DrasaFen;

namespace DaldaZa
{
    /// <summary>
    /// Lists the add-ins named in the shared add-in list file and their licence state. No add-in
    /// licence can be read here, so every add-in shows as not licensed.
    /// </summary>
    public partial class dlgAddInList : DevExpress.XtraEditors.XtraForm
    {
        public dlgAddInList(string computerId, string productVersionCode, string commonApplicationData, string applicationDataFolder, string productName, ENUMLanguageList language, AppSettings appSettings)
        {
            InitializeComponent();
            string addInListFileName = Application.CommonAppDataPath + DaldaZa.Properties.Settings.Default.AddInListFileName;
            if (File.Exists(addInListFileName))
            {
                foreach (AddInManager addIn in new ReadAndWriteLicenseClass().AddInLicenseList(null, addInListFileName).AddIns)
                {
                    dataGridViewAddIns.Rows.Add(addIn.AddInProductCode, "Not licensed");
                }
            }
        }
    }
}
