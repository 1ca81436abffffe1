/*
 * Fills a grid with one row per entry of exportFields, reading each row's export flag and column
 * name from the AppSettings field named in the table by reflection, and on OK writes the grid back
 * through the same field names before saving. Grid rows are matched to table entries by index
 * alone, so the grid must keep the table's row order: sorting or reordering rows would store each
 * flag under another column's field. The settings object loaded in the constructor is the one
 * changed and saved, so settings outside the table keep their loaded values.
 */
using System;
using System.Windows.Forms;
using DrasaFen;

namespace DaldaZa
{
    /// <summary>
    /// Chooses which columns the CSV export writes and the name each gets in the column names
    /// line. The choice is written to the settings file on OK; the caller then reads the file again.
    /// </summary>
    public partial class dlgColumnToExportOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Column caption, its Export* flag and its name field in AppSettings, in export order.</summary>
        private static readonly string[,] exportFields =
        {
            { "Company", "ExportCompanyName", "ExportFieldNameCompanyName" },
            { "Address", "ExportAddress", "ExportFieldNameAddress" },
            { "Address 2", "ExportAddress2", "ExportFieldNameAddress2" },
            { "Building name", "ExportBuildingName", "ExportFieldNameBuildingName" },
            { "County", "ExportCounty", "ExportFieldNameCounty" },
            { "City", "ExportCity", "ExportFieldNameCity" },
            { "Zip code", "ExportZipCode", "ExportFieldNameZipCode" },
            { "State / Province", "ExportStateProvince", "ExportFieldNameStateProvince" },
            { "Country", "ExportCountry", "ExportFieldNameCountry" },
            { "Telephone", "ExportTelephone", "ExportFieldNameTelephone" },
            { "Phone extension", "ExportPhoneExt", "ExportFieldNamePhoneExt" },
            { "Telephone 2", "ExportTelephone2", "ExportFieldNameTelephone2" },
            { "Toll-free phone", "ExportPhoneTollFree", "ExportFieldNamePhoneTollFree" },
            { "Fax", "ExportFax", "ExportFieldNameFax" },
            { "Mobile", "ExportMobile", "ExportFieldNameMobile" },
            { "E-mail address", "ExportEmail", "ExportFieldNameEmail" },
            { "Web site", "ExportWebSite", "ExportFieldNameWebSite" },
            { "Contact name", "ExportContactName", "ExportFieldNameContactName" },
            { "Title", "ExportContactTitle", "ExportFieldNameContactTitle" },
            { "First name", "ExportFirstName", "ExportFieldNameFirstName" },
            { "Last name", "ExportLastName", "ExportFieldNameLastName" },
            { "Department", "ExportDepartment", "ExportFieldNameDepartment" },
            { "Classification", "ExportClassification", "ExportFieldNameClassification" },
            { "Service or product", "ExportServiceOrProduct", "ExportFieldNameServiceOrProduct" },
            { "Date added", "ExportDateAdd", "ExportFieldNameDateAdd" },
            { "Foundation date", "ExportFoundationDate", "ExportFieldNameFoundationDate" },
            { "Foundation year", "ExportFoundationYear", "ExportFieldNameFoundationYear" },
            { "Marketing manager", "ExportMarketingResponsablename", "ExportFieldNameMarketingResponsableName" },
            { "Owner name", "ExportOwnerName", "ExportFieldNameOwnerName" },
            { "Owner e-mail", "ExportOwnerEmail", "ExportFieldNameOwnerEmail" },
            { "President name", "ExportPresidentName", "ExportFieldNamePresidentName" },
            { "President e-mail", "ExportPresidentEmail", "ExportFieldNamePresidentEmail" },
            { "Vice-president name", "ExportVPName", "ExportFieldNameVPName" },
            { "Vice-president e-mail", "ExportVPEmail", "ExportFieldNameVPEmail" },
            { "Source", "ExportSource", "ExportFieldNameSource" },
            { "Note about contact", "ExportNoteAbout", "ExportFieldNameNoteAbout" },
            { "Business hours", "ExportBusinessHours", "ExportFieldNameBusinessHours" },
            { "Search keyword", "ExportSearchKeyword", "ExportFieldsearchKeyword" },
            { "Search location", "ExportSearchLocation", "ExportFieldSearchLocation" },
            { "Latitude", "ExportLatidude", "ExportLatidudeField" },
            { "Longitude", "ExportLongitude", "ExportLongitudeField" },
            { "Map", "ExportMapURL", "ExportMapField" },
            { "Record id", "ExportRecodrId", "ExportFieldNameRecordId" },
            { "Rating", "ExportRating", "ExportFieldNameRating" }
        };

        /// <summary>
        /// Loaded once in the constructor and saved from btnOK_Click; kept between the two so the
        /// save writes back every other setting unchanged.
        /// </summary>
        private AppSettings settings;
        /// <summary>
        /// Same path is used to load and to save, so OK overwrites the file the dialog was opened
        /// from.
        /// </summary>
        private string settingFileName;

        public dlgColumnToExportOptions(int appEdition, string settingFileName)
        {
            InitializeComponent();
            this.settingFileName = settingFileName;
            // Loading must come before the loop below, which reads every flag and name from this
            // object.
            settings = new ReadAndWriteSettings().LoadSettings(settingFileName);
            checkEditUseExportOptions.Checked = settings.useExportOptions;
            // Each row's cells are caption, flag and name, in the order of the grid's three
            // columns. Every second and third table entry must exactly match a public AppSettings
            // field name, case included, or GetField returns null and the following GetValue
            // throws.
            for (int i = 0; i < exportFields.GetLength(0); i++)
            {
                dataGridViewColumns.Rows.Add(exportFields[i, 0], typeof(AppSettings).GetField(exportFields[i, 1]).GetValue(settings), typeof(AppSettings).GetField(exportFields[i, 2]).GetValue(settings));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so a check box the user just clicked is in its
            // Value before the loop reads it.
            dataGridViewColumns.EndEdit();
            settings.useExportOptions = checkEditUseExportOptions.Checked;
            for (int i = 0; i < exportFields.GetLength(0); i++)
            {
                DataGridViewRow row = dataGridViewColumns.Rows[i];
                // true.Equals gives true only when the cell holds boolean true; an unset cell
                // (null) or false stores false.
                typeof(AppSettings).GetField(exportFields[i, 1]).SetValue(settings, true.Equals(row.Cells[1].Value));
                // Convert.ToString turns a cell left without a value into an empty name instead of
                // throwing.
                typeof(AppSettings).GetField(exportFields[i, 2]).SetValue(settings, Convert.ToString(row.Cells[2].Value));
            }
            // Settings are passed by ref, so this call may replace the object held in the field.
            new ReadAndWriteSettings().SaveSettings(ref settings, settingFileName);
        }
    }
}
