/*
 * Edits a separate copy of the caller's AppSettings and saves it to the settings file when OK is
 * clicked. The constructor fills the controls from that copy. The property grid writes plain
 * fields into it directly through SettingsFields and FieldDescriptor, which expose public fields
 * as properties. btnOK_Click then rebuilds the proxy list and both string lists from their
 * controls before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using DrasaFen;

namespace DaldaZa
{
    /// <summary>
    /// Shows the search settings for change: the plain values in a property grid, the proxy list
    /// in a grid, and the custom categories and ignored e-mail phrases one per line. The changes
    /// are made on a copy and written to the settings file on OK; the caller then reads the file
    /// again.
    /// </summary>
    public partial class dlgSettings : DevExpress.XtraEditors.XtraForm
    {
        private AppSettings settings;
        private string settingFileName;

        public dlgSettings(ref AppSettings appSettings, int appEdition, string settingFileName)
        {
            InitializeComponent();
            this.settingFileName = settingFileName;
            // The XML round trip yields a new object, so Cancel leaves the caller's appSettings
            // untouched; it is never reassigned despite ref. Members the serializer skips come
            // back with their defaults.
            XmlSerializer serializer = new XmlSerializer(typeof(AppSettings));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, appSettings);
                stream.Position = 0;
                settings = (AppSettings)serializer.Deserialize(stream);
            }
            propertyGridSettings.SelectedObject = new SettingsFields(settings);
            foreach (ProxyServer proxy in settings.ProxyServers)
            {
                // Each row carries the proxy's id so btnOK_Click can reuse it instead of making a
                // new one.
                SettingsUtilitiesClass.AddNewProxy(ref dataSetProxies, proxy.ProxyId, proxy.ProxyServerName, proxy.Port, proxy.UserName, proxy.Password, proxy.TimeOut, proxy.RequiredAuthentication);
            }
            memoEditCategories.Text = string.Join(Environment.NewLine, settings.CustomCategoriesList);
            memoEditEmailPhrases.Text = string.Join(Environment.NewLine, settings.EmailAddressPhraseList);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is rebuilt from the table rows, so rows removed in the grid drop out. A new
            // row without a Guid gets a fresh id, and an empty sign-in cell counts as false.
            settings.ProxyServers.Clear();
            foreach (DataRow row in dataTableProxies.Rows)
            {
                Guid id = row["ColumnId"] is Guid ? (Guid)row["ColumnId"] : Guid.NewGuid();
                settings.ProxyServers.Add(new ProxyServer(id, row["ColumnProxyServer"].ToString(), row["ColumnProxyPort"].ToString(), row["ColumnUserName"].ToString(), row["ColumnPassword"].ToString(), row["ColumnTimeOut"].ToString(), row["ColumnRequiredUserName"] is bool && (bool)row["ColumnRequiredUserName"]));
            }
            // Lines turns the memo text back into a list, the reverse of the string.Join in the
            // constructor.
            settings.CustomCategoriesList = Lines(memoEditCategories.Text);
            settings.EmailAddressPhraseList = Lines(memoEditEmailPhrases.Text);
            // The result is only written to the file; the dialog hands nothing back to the caller.
            new ReadAndWriteSettings().SaveSettings(ref settings, settingFileName);
        }

        private static List<string> Lines(string text)
        {
            // Splitting on '\n' and trimming also strips the '\r' of each NewLine pair and drops
            // blank lines: "a\r\n\r\n b" gives ["a", "b"].
            return text.Split('\n').Select(line => line.Trim()).Where(line => line != "").ToList();
        }

        /// <summary>
        /// Shows the settings' plain fields (not the lists, not the export columns, which have their
        /// own dialog) as properties, since the property grid shows only properties.
        /// </summary>
        private class SettingsFields : CustomTypeDescriptor
        {
            private readonly AppSettings owner;

            public SettingsFields(AppSettings owner)
            {
                this.owner = owner;
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return GetProperties();
            }

            public override PropertyDescriptorCollection GetProperties()
            {
                // Non-generic fields only, which leaves out the List fields, and nothing whose
                // name starts with "Export" or equals "useExportOptions".
                return new PropertyDescriptorCollection(typeof(AppSettings).GetFields()
                    .Where(f => !f.FieldType.IsGenericType && !f.Name.StartsWith("Export") && f.Name != "useExportOptions")
                    .Select(f => (PropertyDescriptor)new FieldDescriptor(f, owner)).ToArray());
            }

            /// <summary>
            /// Returning owner makes the grid's editors act on the AppSettings copy rather than on
            /// this wrapper.
            /// </summary>
            public override object GetPropertyOwner(PropertyDescriptor pd)
            {
                return owner;
            }
        }

        private class FieldDescriptor : PropertyDescriptor
        {
            private readonly FieldInfo fieldInfo;
            private readonly AppSettings owner;

            /// <summary>
            /// No attributes are passed, so each entry is shown under its raw field name, with no
            /// category or description.
            /// </summary>
            public FieldDescriptor(FieldInfo field, AppSettings owner) : base(field.Name, null)
            {
                this.fieldInfo = field;
                this.owner = owner;
            }

            public override Type ComponentType { get { return typeof(AppSettings); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return fieldInfo.FieldType; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            /// <summary>
            /// The component argument is ignored; reads and writes always go to owner.
            /// </summary>
            public override object GetValue(object component) { return fieldInfo.GetValue(owner); }
            public override void SetValue(object component, object value) { fieldInfo.SetValue(owner, value); }
        }
    }
}
