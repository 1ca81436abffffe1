namespace DaldaZa
{
    partial class dlgSettings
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
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.propertyGridSettings = new System.Windows.Forms.PropertyGrid();
            this.tabPageProxies = new System.Windows.Forms.TabPage();
            this.dataGridViewProxies = new System.Windows.Forms.DataGridView();
            this.tabPageCategories = new System.Windows.Forms.TabPage();
            this.memoEditCategories = new DevExpress.XtraEditors.MemoEdit();
            this.tabPageEmailPhrases = new System.Windows.Forms.TabPage();
            this.memoEditEmailPhrases = new DevExpress.XtraEditors.MemoEdit();
            this.dataSetProxies = new System.Data.DataSet();
            this.dataTableProxies = new System.Data.DataTable();
            this.dataColumnId = new System.Data.DataColumn();
            this.dataColumnProxyServer = new System.Data.DataColumn();
            this.gridColumnProxyServer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumnProxyPort = new System.Data.DataColumn();
            this.gridColumnProxyPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumnUserName = new System.Data.DataColumn();
            this.gridColumnUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumnPassword = new System.Data.DataColumn();
            this.gridColumnPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumnTimeOut = new System.Data.DataColumn();
            this.gridColumnTimeOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataColumnRequiredUserName = new System.Data.DataColumn();
            this.gridColumnRequiredUserName = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.tabControlSettings.SuspendLayout();
            this.tabPageSettings.SuspendLayout();
            this.tabPageProxies.SuspendLayout();
            this.tabPageCategories.SuspendLayout();
            this.tabPageEmailPhrases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProxies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetProxies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableProxies)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSettings.Controls.Add(this.tabPageSettings);
            this.tabControlSettings.Controls.Add(this.tabPageProxies);
            this.tabControlSettings.Controls.Add(this.tabPageCategories);
            this.tabControlSettings.Controls.Add(this.tabPageEmailPhrases);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(560, 400);
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.propertyGridSettings);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Text = "Search settings";
            // 
            // propertyGridSettings
            // 
            this.propertyGridSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGridSettings.Name = "propertyGridSettings";
            this.propertyGridSettings.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.propertyGridSettings.ToolbarVisible = false;
            // 
            // tabPageProxies
            // 
            this.tabPageProxies.Controls.Add(this.dataGridViewProxies);
            this.tabPageProxies.Name = "tabPageProxies";
            this.tabPageProxies.Text = "Proxy servers";
            // 
            // dataGridViewProxies
            // 
            this.dataGridViewProxies.AutoGenerateColumns = false;
            this.dataGridViewProxies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridColumnProxyServer,
            this.gridColumnProxyPort,
            this.gridColumnUserName,
            this.gridColumnPassword,
            this.gridColumnTimeOut,
            this.gridColumnRequiredUserName});
            this.dataGridViewProxies.DataMember = "Proxies";
            this.dataGridViewProxies.DataSource = this.dataSetProxies;
            this.dataGridViewProxies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProxies.Name = "dataGridViewProxies";
            // 
            // tabPageCategories
            // 
            this.tabPageCategories.Controls.Add(this.memoEditCategories);
            this.tabPageCategories.Name = "tabPageCategories";
            this.tabPageCategories.Text = "Custom categories";
            // 
            // memoEditCategories
            // 
            this.memoEditCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditCategories.Name = "memoEditCategories";
            // 
            // tabPageEmailPhrases
            // 
            this.tabPageEmailPhrases.Controls.Add(this.memoEditEmailPhrases);
            this.tabPageEmailPhrases.Name = "tabPageEmailPhrases";
            this.tabPageEmailPhrases.Text = "Ignored e-mail phrases";
            // 
            // memoEditEmailPhrases
            // 
            this.memoEditEmailPhrases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditEmailPhrases.Name = "memoEditEmailPhrases";
            // 
            // dataSetProxies
            // 
            this.dataSetProxies.DataSetName = "ProxyServers";
            this.dataSetProxies.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableProxies});
            // 
            // dataTableProxies
            // 
            this.dataTableProxies.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnId,
            this.dataColumnProxyServer,
            this.dataColumnProxyPort,
            this.dataColumnUserName,
            this.dataColumnPassword,
            this.dataColumnTimeOut,
            this.dataColumnRequiredUserName});
            this.dataTableProxies.TableName = "Proxies";
            // 
            // dataColumnId
            // 
            this.dataColumnId.ColumnName = "ColumnId";
            this.dataColumnId.DataType = typeof(System.Guid);
            // 
            // dataColumnProxyServer
            // 
            this.dataColumnProxyServer.ColumnName = "ColumnProxyServer";
            this.dataColumnProxyServer.DataType = typeof(System.String);
            // 
            // gridColumnProxyServer
            // 
            this.gridColumnProxyServer.DataPropertyName = "ColumnProxyServer";
            this.gridColumnProxyServer.HeaderText = "Server";
            this.gridColumnProxyServer.Name = "gridColumnProxyServer";
            // 
            // dataColumnProxyPort
            // 
            this.dataColumnProxyPort.ColumnName = "ColumnProxyPort";
            this.dataColumnProxyPort.DataType = typeof(System.String);
            // 
            // gridColumnProxyPort
            // 
            this.gridColumnProxyPort.DataPropertyName = "ColumnProxyPort";
            this.gridColumnProxyPort.HeaderText = "Port";
            this.gridColumnProxyPort.Name = "gridColumnProxyPort";
            // 
            // dataColumnUserName
            // 
            this.dataColumnUserName.ColumnName = "ColumnUserName";
            this.dataColumnUserName.DataType = typeof(System.String);
            // 
            // gridColumnUserName
            // 
            this.gridColumnUserName.DataPropertyName = "ColumnUserName";
            this.gridColumnUserName.HeaderText = "User name";
            this.gridColumnUserName.Name = "gridColumnUserName";
            // 
            // dataColumnPassword
            // 
            this.dataColumnPassword.ColumnName = "ColumnPassword";
            this.dataColumnPassword.DataType = typeof(System.String);
            // 
            // gridColumnPassword
            // 
            this.gridColumnPassword.DataPropertyName = "ColumnPassword";
            this.gridColumnPassword.HeaderText = "Password";
            this.gridColumnPassword.Name = "gridColumnPassword";
            // 
            // dataColumnTimeOut
            // 
            this.dataColumnTimeOut.ColumnName = "ColumnTimeOut";
            this.dataColumnTimeOut.DataType = typeof(System.String);
            // 
            // gridColumnTimeOut
            // 
            this.gridColumnTimeOut.DataPropertyName = "ColumnTimeOut";
            this.gridColumnTimeOut.HeaderText = "Time-out (s)";
            this.gridColumnTimeOut.Name = "gridColumnTimeOut";
            // 
            // dataColumnRequiredUserName
            // 
            this.dataColumnRequiredUserName.ColumnName = "ColumnRequiredUserName";
            this.dataColumnRequiredUserName.DataType = typeof(System.Boolean);
            // 
            // gridColumnRequiredUserName
            // 
            this.gridColumnRequiredUserName.DataPropertyName = "ColumnRequiredUserName";
            this.gridColumnRequiredUserName.HeaderText = "Needs sign-in";
            this.gridColumnRequiredUserName.Name = "gridColumnRequiredUserName";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(416, 420);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(497, 420);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            // 
            // dlgSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 455);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MinimizeBox = false;
            this.Name = "dlgSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageProxies.ResumeLayout(false);
            this.tabPageCategories.ResumeLayout(false);
            this.tabPageEmailPhrases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProxies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetProxies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableProxies)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPageSettings;
        private System.Windows.Forms.PropertyGrid propertyGridSettings;
        private System.Windows.Forms.TabPage tabPageProxies;
        private System.Windows.Forms.DataGridView dataGridViewProxies;
        private System.Windows.Forms.TabPage tabPageCategories;
        private DevExpress.XtraEditors.MemoEdit memoEditCategories;
        private System.Windows.Forms.TabPage tabPageEmailPhrases;
        private DevExpress.XtraEditors.MemoEdit memoEditEmailPhrases;
        private System.Data.DataSet dataSetProxies;
        private System.Data.DataTable dataTableProxies;
        private System.Data.DataColumn dataColumnId;
        private System.Data.DataColumn dataColumnProxyServer;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnProxyServer;
        private System.Data.DataColumn dataColumnProxyPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnProxyPort;
        private System.Data.DataColumn dataColumnUserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnUserName;
        private System.Data.DataColumn dataColumnPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnPassword;
        private System.Data.DataColumn dataColumnTimeOut;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridColumnTimeOut;
        private System.Data.DataColumn dataColumnRequiredUserName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridColumnRequiredUserName;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
    }
}
