namespace DaldaZa
{
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioGroupSearchengineChoice = new DevExpress.XtraEditors.RadioGroup();
            this.gridControlEmailList = new DevExpress.XtraGrid.GridControl();
            this.dataSetEmailList = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumnEmail = new System.Data.DataColumn();
            this.dataColumnContactName = new System.Data.DataColumn();
            this.dataColumnURL = new System.Data.DataColumn();
            this.dataColumnDaterAdd = new System.Data.DataColumn();
            this.dataColumnSource = new System.Data.DataColumn();
            this.dataColumnGroup = new System.Data.DataColumn();
            this.dataColumnFirstName = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumnCompany = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumnTelephone1 = new System.Data.DataColumn();
            this.dataColumnTelephone2 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumnBusinessHours = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.dataColumn27 = new System.Data.DataColumn();
            this.dataColumn28 = new System.Data.DataColumn();
            this.dataColumn29 = new System.Data.DataColumn();
            this.dataColumn30 = new System.Data.DataColumn();
            this.dataColumnMap = new System.Data.DataColumn();
            this.dataColumn31 = new System.Data.DataColumn();
            this.dataColumn32 = new System.Data.DataColumn();
            this.dataColumn33 = new System.Data.DataColumn();
            this.dataColumn34 = new System.Data.DataColumn();
            this.dataColumnRecordId = new System.Data.DataColumn();
            this.dataColumnRating = new System.Data.DataColumn();
            this.dataColumnTotalRating = new System.Data.DataColumn();
            this.dataColumnMapId = new System.Data.DataColumn();
            this.dataColumnPlaceId = new System.Data.DataColumn();
            this.dataColumnPriceLevel = new System.Data.DataColumn();
            this.gridViewEmailList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colColumnEmailAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditEMail = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colColumnURL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditURLEmail = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colColumnDateAdd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColumnSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColumnGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddress2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelephone1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhoneExt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelephone2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreePhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colServiceOrProductDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBusinessHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFoundationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPresidentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVicePresidentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMarketingResponsableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOwnerEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPresidentEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVPEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNoteAboutContact = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.colFoundationYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBuildingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCounty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContactName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchKeywordUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSearchLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLatitude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLongitude = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colRecordId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRating = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMapId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlaceId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.imageListBoxControlLog = new DevExpress.XtraEditors.ImageListBoxControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGroup = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupOverWriteFoundGroups = new DevExpress.XtraEditors.RadioGroup();
            this.lblScanning = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.linkLabelGetStarted = new System.Windows.Forms.LinkLabel();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.spinEditRadius = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditGetFullAddress = new DevExpress.XtraEditors.CheckEdit();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.linkChangeExtractionSpeed = new System.Windows.Forms.LinkLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabelProxy = new System.Windows.Forms.LinkLabel();
            this.checkEditUSeQUARITIXProxyServers = new DevExpress.XtraEditors.CheckEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSearchTotalContactToGet = new DevExpress.XtraEditors.SpinEdit();
            this.checkEditGetDetailInfo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditGetEmailAddressFromWebSite = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartPage = new DevExpress.XtraEditors.SpinEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbSearchCategoryList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditUseEndPage = new DevExpress.XtraEditors.CheckEdit();
            this.radioGroupSearchByOption = new DevExpress.XtraEditors.RadioGroup();
            this.Label1 = new System.Windows.Forms.Label();
            this.checkEditTestProxytServer = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditLanguageList = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtEndPage = new DevExpress.XtraEditors.SpinEdit();
            this.SearchBingMaps = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.SearchEngineList = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.label10 = new System.Windows.Forms.Label();
            this.btnAddLocation = new DevExpress.XtraEditors.SimpleButton();
            this.linkLabelDefaultLocation = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.memoKeywordList = new DevExpress.XtraEditors.MemoEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLocation = new DevExpress.XtraEditors.MemoEdit();
            this.linkLabelKeywordIdeas = new System.Windows.Forms.LinkLabel();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.iToolbarSaveResults = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveAllAddressCSV = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveSelectedAddressCSV = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveCheckedAddressCSV = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveXLS = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnExportToXlsx = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveXML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem7 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveAllAddressXML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveSelectedAddressXML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveHTML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem8 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveAllAddressHTML = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveSelectedAddressHTML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem8 = new DevExpress.XtraBars.BarButtonItem();
            this.uSavePDF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem9 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveAllAddressPDF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveSelectedAddressPDF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem9 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem10 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveAllAddressRTF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveSelectedAddressRTF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem10 = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveRTF = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem11 = new DevExpress.XtraBars.BarSubItem();
            this.iSaveEmailAddreOnlyAll = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveEmailAddreOnlySelected = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveEmailAddreOnlyChecked = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveProfileAs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveProfile = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem4 = new DevExpress.XtraBars.BarSubItem();
            this.iToolsClearEmailList = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iClearLog = new DevExpress.XtraBars.BarLargeButtonItem();
            this.ibtnImportCancel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnstart = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnPause = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnstop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.iFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.iFileNew = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iOpenFile = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.liMostRecentFiles = new DevExpress.XtraBars.BarListItem();
            this.iToolsMergeContactsList = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iFileImportURL = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem13 = new DevExpress.XtraBars.BarSubItem();
            this.iFilePrintSetup = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iFilePrint = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iFilePrintSelectedRows = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iFilePrintPreview = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iFileExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSearchMenu = new DevExpress.XtraBars.BarSubItem();
            this.iSearchExtractFromSelectedURLs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSearchSettings = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsMenu = new DevExpress.XtraBars.BarSubItem();
            this.iToolsSelectAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsSelectDuplicates = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsDuplicatedForSelected = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsInverseSelection = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsDeleteSelected = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsEnableTAbleEditing = new DevExpress.XtraBars.BarCheckItem();
            this.iToolFilterEditor = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolColumnChooser = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsExportFilterOptions = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.iToolsSearchAndReplaceAll = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsSearchAndReplaceSelectedOnly = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.iToolSColumnSearch = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolSColumnSearchSelectedOnly = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem12 = new DevExpress.XtraBars.BarSubItem();
            this.iToolsAllEmpty = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolsSelectedEmptyOnly = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem14 = new DevExpress.XtraBars.BarSubItem();
            this.iToolsLoadLayout = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolSaveLayout = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.iHelpTopics = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpSupportedWebSite = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpSupportRequest = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpUpdateScript = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iToolLanguagesMenu = new DevExpress.XtraBars.BarSubItem();
            this.iToolLanguageChinese = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguageDeutsch = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguageEnglish = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguageSpanish = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguageFrench = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguageMagyar = new DevExpress.XtraBars.BarCheckItem();
            this.iToolLanguagePolski = new DevExpress.XtraBars.BarCheckItem();
            this.iHelpProductHomePage = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpRegister = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpAddInManager = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpBuyNow = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iDiscountCheck = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpTransferLicense = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iHelpAboutUs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.iStatusTotalContacts = new DevExpress.XtraBars.BarStaticItem();
            this.iStatusProgressBar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.pbar = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemMarqueeProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem20 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem3 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.printingSystem1 = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.quariTixProxyServerService1 = new DaldaZa.QUARITIXProxyServerService.QuariTixProxyServerService();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchengineChoice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEmailList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEmailList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEmailList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditURLEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOverWriteFoundGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetFullAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUSeQUARITIXProxyServers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchTotalContactToGet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetDetailInfo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetEmailAddressFromWebSite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSearchCategoryList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseEndPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchByOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTestProxytServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLanguageList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndPage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchBingMaps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchEngineList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoKeywordList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink1.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.panel1);
            this.splitContainerControl1.Panel1.Controls.Add(this.radioGroupSearchengineChoice);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlEmailList);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.imageListBoxControlLog);
            this.splitContainerControl1.Panel2.Controls.Add(this.groupControl1);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.SplitterPosition = 172;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioGroupSearchengineChoice
            // 
            resources.ApplyResources(this.radioGroupSearchengineChoice, "radioGroupSearchengineChoice");
            this.radioGroupSearchengineChoice.Name = "radioGroupSearchengineChoice";
            this.radioGroupSearchengineChoice.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupSearchengineChoice.Properties.Appearance.BackColor")));
            this.radioGroupSearchengineChoice.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupSearchengineChoice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupSearchengineChoice.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[]
			{
				new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSearchengineChoice.Properties.Items"), resources.GetString("radioGroupSearchengineChoice.Properties.Items1")),
				new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSearchengineChoice.Properties.Items2"), resources.GetString("radioGroupSearchengineChoice.Properties.Items3"))
			});
            this.radioGroupSearchengineChoice.SelectedIndexChanged += new System.EventHandler(this.radioGroupSearchengineChoie_SelectedIndexChanged);
            // 
            // gridControlEmailList
            // 
            resources.ApplyResources(this.gridControlEmailList, "gridControlEmailList");
            this.gridControlEmailList.DataSource = this.dataSetEmailList;
            this.gridControlEmailList.MainView = this.gridViewEmailList;
            this.gridControlEmailList.Name = "gridControlEmailList";
            this.gridControlEmailList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditEMail,
            this.repositoryItemButtonEditURLEmail,
            this.repositoryItemMemoExEdit1,
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemHyperLinkEdit2});
            this.gridControlEmailList.UseEmbeddedNavigator = true;
            this.gridControlEmailList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEmailList});
            this.gridControlEmailList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControlEmailList_MouseDown);
            // 
            // dataSetEmailList
            // 
            this.dataSetEmailList.DataSetName = "NewDataSet";
            this.dataSetEmailList.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnEmail,
            this.dataColumnContactName,
            this.dataColumnURL,
            this.dataColumnDaterAdd,
            this.dataColumnSource,
            this.dataColumnGroup,
            this.dataColumnFirstName,
            this.dataColumn2,
            this.dataColumnCompany,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn1,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumnTelephone1,
            this.dataColumnTelephone2,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumnBusinessHours,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumnMap,
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumnRecordId,
            this.dataColumnRating,
            this.dataColumnTotalRating,
            this.dataColumnMapId,
            this.dataColumnPlaceId,
            this.dataColumnPriceLevel});
            this.dataTable1.TableName = "EmailAddressTable";
            // 
            // dataColumnEmail
            // 
            this.dataColumnEmail.Caption = "Email Address";
            this.dataColumnEmail.ColumnName = "EmailAddress";
            // 
            // dataColumnContactName
            // 
            this.dataColumnContactName.Caption = "ContactName";
            this.dataColumnContactName.ColumnName = "ContactName";
            // 
            // dataColumnURL
            // 
            this.dataColumnURL.Caption = "URL";
            this.dataColumnURL.ColumnName = "URL";
            // 
            // dataColumnDaterAdd
            // 
            this.dataColumnDaterAdd.Caption = "Date Add";
            this.dataColumnDaterAdd.ColumnName = "DateAdd";
            // 
            // dataColumnSource
            // 
            this.dataColumnSource.Caption = "Source";
            this.dataColumnSource.ColumnName = "Source";
            // 
            // dataColumnGroup
            // 
            this.dataColumnGroup.Caption = "Group";
            this.dataColumnGroup.ColumnName = "Group";
            // 
            // dataColumnFirstName
            // 
            this.dataColumnFirstName.Caption = "First Name";
            this.dataColumnFirstName.ColumnName = "FirstName";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "LastName";
            // 
            // dataColumnCompany
            // 
            this.dataColumnCompany.ColumnName = "Company";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "Title";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Department";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Address";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Address2";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "City";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "State";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "Zip";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "Country";
            // 
            // dataColumnTelephone1
            // 
            this.dataColumnTelephone1.ColumnName = "Telephone1";
            // 
            // dataColumnTelephone2
            // 
            this.dataColumnTelephone2.ColumnName = "Telephone2";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Fax";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Mobile";
            // 
            // dataColumn15
            // 
            this.dataColumn15.ColumnName = "FreePhone";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "ServiceOrProductDescription";
            // 
            // dataColumnBusinessHours
            // 
            this.dataColumnBusinessHours.ColumnName = "BusinessHours";
            // 
            // dataColumn18
            // 
            this.dataColumn18.ColumnName = "FoundationDate";
            this.dataColumn18.DataType = typeof(System.DateTime);
            // 
            // dataColumn19
            // 
            this.dataColumn19.ColumnName = "OwnerName";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "PresidentName";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "VicePresidentName";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "MarketingResponsableName";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "OwnerEmail";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "PresidentEmail";
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "VPEmail";
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "NoteAboutContact";
            // 
            // dataColumn27
            // 
            this.dataColumn27.ColumnName = "FoundationYear";
            // 
            // dataColumn28
            // 
            this.dataColumn28.ColumnName = "PhoneExt";
            // 
            // dataColumn29
            // 
            this.dataColumn29.ColumnName = "BuildingName";
            // 
            // dataColumn30
            // 
            this.dataColumn30.ColumnName = "County";
            // 
            // dataColumnMap
            // 
            this.dataColumnMap.Caption = "Map";
            this.dataColumnMap.ColumnName = "Map";
            // 
            // dataColumn31
            // 
            this.dataColumn31.ColumnName = "Longitude";
            // 
            // dataColumn32
            // 
            this.dataColumn32.ColumnName = "Latitude";
            // 
            // dataColumn33
            // 
            this.dataColumn33.ColumnName = "SearchKeywordUsed";
            // 
            // dataColumn34
            // 
            this.dataColumn34.ColumnName = "SearchLocation";
            // 
            // dataColumnRecordId
            // 
            this.dataColumnRecordId.Caption = "Record Id";
            this.dataColumnRecordId.ColumnName = "RecordId";
            // 
            // dataColumnRating
            // 
            this.dataColumnRating.ColumnName = "Rating";
            // 
            // dataColumnTotalRating
            // 
            this.dataColumnTotalRating.ColumnName = "TotalRating";
            this.dataColumnTotalRating.DataType = typeof(int);
            // 
            // dataColumnMapId
            // 
            this.dataColumnMapId.ColumnName = "MapId";
            // 
            // dataColumnPlaceId
            // 
            this.dataColumnPlaceId.ColumnName = "PlaceId";
            // 
            // dataColumnPriceLevel
            // 
            this.dataColumnPriceLevel.ColumnName = "PriceLevel";
            this.dataColumnPriceLevel.DataType = typeof(int);
            // 
            // gridViewEmailList
            // 
            this.gridViewEmailList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colColumnEmailAddress,
            this.colColumnURL,
            this.colColumnDateAdd,
            this.colColumnSource,
            this.colColumnGroup,
            this.colFirstName,
            this.colCompany,
            this.colLastName,
            this.colTitle,
            this.colDepartment,
            this.colAddress,
            this.colAddress2,
            this.colCity,
            this.colState,
            this.colZip,
            this.colCountry,
            this.colTelephone1,
            this.colPhoneExt,
            this.colTelephone2,
            this.colFax,
            this.colMobile,
            this.colFreePhone,
            this.colServiceOrProductDescription,
            this.colBusinessHours,
            this.colFoundationDate,
            this.colOwnerName,
            this.colPresidentName,
            this.colVicePresidentName,
            this.colMarketingResponsableName,
            this.colOwnerEmail,
            this.colPresidentEmail,
            this.colVPEmail,
            this.colNoteAboutContact,
            this.colFoundationYear,
            this.colBuildingName,
            this.colCounty,
            this.colContactName,
            this.colSearchKeywordUsed,
            this.colSearchLocation,
            this.colLatitude,
            this.colLongitude,
            this.colMap,
            this.colRecordId,
            this.colRating,
            this.colMapId,
            this.colPlaceId});
            this.gridViewEmailList.CustomizationFormBounds = new System.Drawing.Rectangle(741, 412, 208, 191);
            this.gridViewEmailList.GridControl = this.gridControlEmailList;
            this.gridViewEmailList.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridViewEmailList.Name = "gridViewEmailList";
            this.gridViewEmailList.OptionsFilter.UseNewCustomFilterDialog = true;
            this.gridViewEmailList.OptionsSelection.MultiSelect = true;
            this.gridViewEmailList.OptionsView.ColumnAutoWidth = false;
            this.gridViewEmailList.OptionsView.RowAutoHeight = true;
            this.gridViewEmailList.PaintStyleName = "Skin";
            this.gridViewEmailList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridViewEmailList_KeyDown);
            this.gridViewEmailList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewEmailList_MouseDown);
            // 
            // colColumnEmailAddress
            // 
            resources.ApplyResources(this.colColumnEmailAddress, "colColumnEmailAddress");
            this.colColumnEmailAddress.ColumnEdit = this.repositoryItemButtonEditEMail;
            this.colColumnEmailAddress.FieldName = "EmailAddress";
            this.colColumnEmailAddress.Name = "colColumnEmailAddress";
            // 
            // repositoryItemButtonEditEMail
            // 
            resources.ApplyResources(this.repositoryItemButtonEditEMail, "repositoryItemButtonEditEMail");
            this.repositoryItemButtonEditEMail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEditEMail.Name = "repositoryItemButtonEditEMail";
            // 
            // colColumnURL
            // 
            resources.ApplyResources(this.colColumnURL, "colColumnURL");
            this.colColumnURL.ColumnEdit = this.repositoryItemButtonEditURLEmail;
            this.colColumnURL.FieldName = "URL";
            this.colColumnURL.Name = "colColumnURL";
            // 
            // repositoryItemButtonEditURLEmail
            // 
            resources.ApplyResources(this.repositoryItemButtonEditURLEmail, "repositoryItemButtonEditURLEmail");
            this.repositoryItemButtonEditURLEmail.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEditURLEmail.Name = "repositoryItemButtonEditURLEmail";
            // 
            // colColumnDateAdd
            // 
            resources.ApplyResources(this.colColumnDateAdd, "colColumnDateAdd");
            this.colColumnDateAdd.FieldName = "DateAdd";
            this.colColumnDateAdd.Name = "colColumnDateAdd";
            // 
            // colColumnSource
            // 
            resources.ApplyResources(this.colColumnSource, "colColumnSource");
            this.colColumnSource.FieldName = "Source";
            this.colColumnSource.Name = "colColumnSource";
            this.colColumnSource.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colColumnGroup
            // 
            resources.ApplyResources(this.colColumnGroup, "colColumnGroup");
            this.colColumnGroup.FieldName = "Group";
            this.colColumnGroup.Name = "colColumnGroup";
            // 
            // colFirstName
            // 
            resources.ApplyResources(this.colFirstName, "colFirstName");
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            // 
            // colCompany
            // 
            resources.ApplyResources(this.colCompany, "colCompany");
            this.colCompany.FieldName = "Company";
            this.colCompany.Name = "colCompany";
            // 
            // colLastName
            // 
            resources.ApplyResources(this.colLastName, "colLastName");
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            // 
            // colTitle
            // 
            resources.ApplyResources(this.colTitle, "colTitle");
            this.colTitle.FieldName = "Title";
            this.colTitle.Name = "colTitle";
            // 
            // colDepartment
            // 
            resources.ApplyResources(this.colDepartment, "colDepartment");
            this.colDepartment.FieldName = "Department";
            this.colDepartment.Name = "colDepartment";
            // 
            // colAddress
            // 
            resources.ApplyResources(this.colAddress, "colAddress");
            this.colAddress.FieldName = "Address";
            this.colAddress.Name = "colAddress";
            // 
            // colAddress2
            // 
            resources.ApplyResources(this.colAddress2, "colAddress2");
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            // 
            // colCity
            // 
            resources.ApplyResources(this.colCity, "colCity");
            this.colCity.FieldName = "City";
            this.colCity.Name = "colCity";
            // 
            // colState
            // 
            resources.ApplyResources(this.colState, "colState");
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            // 
            // colZip
            // 
            resources.ApplyResources(this.colZip, "colZip");
            this.colZip.FieldName = "Zip";
            this.colZip.Name = "colZip";
            // 
            // colCountry
            // 
            resources.ApplyResources(this.colCountry, "colCountry");
            this.colCountry.FieldName = "Country";
            this.colCountry.Name = "colCountry";
            // 
            // colTelephone1
            // 
            resources.ApplyResources(this.colTelephone1, "colTelephone1");
            this.colTelephone1.FieldName = "Telephone1";
            this.colTelephone1.Name = "colTelephone1";
            // 
            // colPhoneExt
            // 
            resources.ApplyResources(this.colPhoneExt, "colPhoneExt");
            this.colPhoneExt.FieldName = "PhoneExt";
            this.colPhoneExt.Name = "colPhoneExt";
            // 
            // colTelephone2
            // 
            resources.ApplyResources(this.colTelephone2, "colTelephone2");
            this.colTelephone2.FieldName = "Telephone2";
            this.colTelephone2.Name = "colTelephone2";
            // 
            // colFax
            // 
            resources.ApplyResources(this.colFax, "colFax");
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            // 
            // colMobile
            // 
            resources.ApplyResources(this.colMobile, "colMobile");
            this.colMobile.FieldName = "Mobile";
            this.colMobile.Name = "colMobile";
            // 
            // colFreePhone
            // 
            resources.ApplyResources(this.colFreePhone, "colFreePhone");
            this.colFreePhone.FieldName = "FreePhone";
            this.colFreePhone.Name = "colFreePhone";
            // 
            // colServiceOrProductDescription
            // 
            resources.ApplyResources(this.colServiceOrProductDescription, "colServiceOrProductDescription");
            this.colServiceOrProductDescription.FieldName = "ServiceOrProductDescription";
            this.colServiceOrProductDescription.Name = "colServiceOrProductDescription";
            // 
            // colBusinessHours
            // 
            resources.ApplyResources(this.colBusinessHours, "colBusinessHours");
            this.colBusinessHours.FieldName = "BusinessHours";
            this.colBusinessHours.Name = "colBusinessHours";
            // 
            // colFoundationDate
            // 
            resources.ApplyResources(this.colFoundationDate, "colFoundationDate");
            this.colFoundationDate.FieldName = "FoundationDate";
            this.colFoundationDate.Name = "colFoundationDate";
            // 
            // colOwnerName
            // 
            resources.ApplyResources(this.colOwnerName, "colOwnerName");
            this.colOwnerName.FieldName = "OwnerName";
            this.colOwnerName.Name = "colOwnerName";
            // 
            // colPresidentName
            // 
            resources.ApplyResources(this.colPresidentName, "colPresidentName");
            this.colPresidentName.FieldName = "PresidentName";
            this.colPresidentName.Name = "colPresidentName";
            // 
            // colVicePresidentName
            // 
            resources.ApplyResources(this.colVicePresidentName, "colVicePresidentName");
            this.colVicePresidentName.FieldName = "VicePresidentName";
            this.colVicePresidentName.Name = "colVicePresidentName";
            // 
            // colMarketingResponsableName
            // 
            resources.ApplyResources(this.colMarketingResponsableName, "colMarketingResponsableName");
            this.colMarketingResponsableName.FieldName = "MarketingResponsableName";
            this.colMarketingResponsableName.Name = "colMarketingResponsableName";
            // 
            // colOwnerEmail
            // 
            resources.ApplyResources(this.colOwnerEmail, "colOwnerEmail");
            this.colOwnerEmail.FieldName = "OwnerEmail";
            this.colOwnerEmail.Name = "colOwnerEmail";
            // 
            // colPresidentEmail
            // 
            resources.ApplyResources(this.colPresidentEmail, "colPresidentEmail");
            this.colPresidentEmail.FieldName = "PresidentEmail";
            this.colPresidentEmail.Name = "colPresidentEmail";
            // 
            // colVPEmail
            // 
            resources.ApplyResources(this.colVPEmail, "colVPEmail");
            this.colVPEmail.FieldName = "VPEmail";
            this.colVPEmail.Name = "colVPEmail";
            // 
            // colNoteAboutContact
            // 
            resources.ApplyResources(this.colNoteAboutContact, "colNoteAboutContact");
            this.colNoteAboutContact.ColumnEdit = this.repositoryItemMemoExEdit1;
            this.colNoteAboutContact.FieldName = "NoteAboutContact";
            this.colNoteAboutContact.Name = "colNoteAboutContact";
            // 
            // repositoryItemMemoExEdit1
            // 
            resources.ApplyResources(this.repositoryItemMemoExEdit1, "repositoryItemMemoExEdit1");
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemMemoExEdit1.Buttons"))))});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.PopupFormSize = new System.Drawing.Size(300, 300);
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // colFoundationYear
            // 
            resources.ApplyResources(this.colFoundationYear, "colFoundationYear");
            this.colFoundationYear.FieldName = "FoundationYear";
            this.colFoundationYear.Name = "colFoundationYear";
            // 
            // colBuildingName
            // 
            resources.ApplyResources(this.colBuildingName, "colBuildingName");
            this.colBuildingName.FieldName = "BuildingName";
            this.colBuildingName.Name = "colBuildingName";
            // 
            // colCounty
            // 
            resources.ApplyResources(this.colCounty, "colCounty");
            this.colCounty.FieldName = "County";
            this.colCounty.Name = "colCounty";
            // 
            // colContactName
            // 
            resources.ApplyResources(this.colContactName, "colContactName");
            this.colContactName.FieldName = "ContactName";
            this.colContactName.Name = "colContactName";
            // 
            // colSearchKeywordUsed
            // 
            resources.ApplyResources(this.colSearchKeywordUsed, "colSearchKeywordUsed");
            this.colSearchKeywordUsed.FieldName = "SearchKeywordUsed";
            this.colSearchKeywordUsed.Name = "colSearchKeywordUsed";
            // 
            // colSearchLocation
            // 
            resources.ApplyResources(this.colSearchLocation, "colSearchLocation");
            this.colSearchLocation.FieldName = "SearchLocation";
            this.colSearchLocation.Name = "colSearchLocation";
            // 
            // colLatitude
            // 
            resources.ApplyResources(this.colLatitude, "colLatitude");
            this.colLatitude.FieldName = "Latitude";
            this.colLatitude.Name = "colLatitude";
            // 
            // colLongitude
            // 
            resources.ApplyResources(this.colLongitude, "colLongitude");
            this.colLongitude.FieldName = "Longitude";
            this.colLongitude.Name = "colLongitude";
            // 
            // colMap
            // 
            resources.ApplyResources(this.colMap, "colMap");
            this.colMap.ColumnEdit = this.repositoryItemHyperLinkEdit2;
            this.colMap.FieldName = "Map";
            this.colMap.Name = "colMap";
            // 
            // repositoryItemHyperLinkEdit2
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit2, "repositoryItemHyperLinkEdit2");
            this.repositoryItemHyperLinkEdit2.Name = "repositoryItemHyperLinkEdit2";
            // 
            // colRecordId
            // 
            resources.ApplyResources(this.colRecordId, "colRecordId");
            this.colRecordId.FieldName = "RecordId";
            this.colRecordId.Name = "colRecordId";
            // 
            // colRating
            // 
            resources.ApplyResources(this.colRating, "colRating");
            this.colRating.FieldName = "Rating";
            this.colRating.Name = "colRating";
            // 
            // colMapId
            // 
            resources.ApplyResources(this.colMapId, "colMapId");
            this.colMapId.FieldName = "MapId";
            this.colMapId.Name = "colMapId";
            this.colMapId.OptionsColumn.ShowInCustomizationForm = false;
            this.colMapId.OptionsColumn.ShowInExpressionEditor = false;
            this.colMapId.OptionsFilter.AllowAutoFilter = false;
            this.colMapId.OptionsFilter.AllowFilter = false;
            // 
            // colPlaceId
            // 
            resources.ApplyResources(this.colPlaceId, "colPlaceId");
            this.colPlaceId.FieldName = "PlaceId";
            this.colPlaceId.Name = "colPlaceId";
            this.colPlaceId.OptionsColumn.ShowInCustomizationForm = false;
            this.colPlaceId.OptionsColumn.ShowInExpressionEditor = false;
            this.colPlaceId.OptionsFilter.AllowAutoFilter = false;
            this.colPlaceId.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // imageListBoxControlLog
            // 
            resources.ApplyResources(this.imageListBoxControlLog, "imageListBoxControlLog");
            this.imageListBoxControlLog.Name = "imageListBoxControlLog";
            this.imageListBoxControlLog.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.imageListBoxControlLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.imageListBoxControlLog_KeyDown);
            this.imageListBoxControlLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.imageListBoxControlLog_MouseDown);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.txtGroup);
            this.groupControl1.Controls.Add(this.radioGroupOverWriteFoundGroups);
            this.groupControl1.Controls.Add(this.lblScanning);
            this.groupControl1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtGroup
            // 
            resources.ApplyResources(this.txtGroup, "txtGroup");
            this.txtGroup.Name = "txtGroup";
            this.txtGroup.EditValueChanged += new System.EventHandler(this.memoKeywordList_EditValueChanged);
            // 
            // radioGroupOverWriteFoundGroups
            // 
            resources.ApplyResources(this.radioGroupOverWriteFoundGroups, "radioGroupOverWriteFoundGroups");
            this.radioGroupOverWriteFoundGroups.Name = "radioGroupOverWriteFoundGroups";
            this.radioGroupOverWriteFoundGroups.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupOverWriteFoundGroups.Properties.Appearance.BackColor")));
            this.radioGroupOverWriteFoundGroups.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupOverWriteFoundGroups.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupOverWriteFoundGroups.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupOverWriteFoundGroups.Properties.Items"), resources.GetString("radioGroupOverWriteFoundGroups.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupOverWriteFoundGroups.Properties.Items2"), resources.GetString("radioGroupOverWriteFoundGroups.Properties.Items3"))});
            this.radioGroupOverWriteFoundGroups.SelectedIndexChanged += new System.EventHandler(this.radioGroupStartNewURLList_SelectedIndexChanged);
            // 
            // lblScanning
            // 
            resources.ApplyResources(this.lblScanning, "lblScanning");
            this.lblScanning.Name = "lblScanning";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::DaldaZa.Properties.Resources.bigrotation2;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(this.splitContainerControl2, "splitContainerControl2");
            this.splitContainerControl2.Horizontal = false;
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.groupControl2);
            resources.ApplyResources(this.splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.groupControl3);
            resources.ApplyResources(this.splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            this.splitContainerControl2.SplitterPosition = 301;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.linkLabelGetStarted);
            this.groupControl2.Controls.Add(this.label13);
            this.groupControl2.Controls.Add(this.textBox1);
            this.groupControl2.Controls.Add(this.spinEditRadius);
            this.groupControl2.Controls.Add(this.checkEditGetFullAddress);
            this.groupControl2.Controls.Add(this.button2);
            this.groupControl2.Controls.Add(this.button1);
            this.groupControl2.Controls.Add(this.linkChangeExtractionSpeed);
            this.groupControl2.Controls.Add(this.label9);
            this.groupControl2.Controls.Add(this.linkLabelProxy);
            this.groupControl2.Controls.Add(this.checkEditUSeQUARITIXProxyServers);
            this.groupControl2.Controls.Add(this.label8);
            this.groupControl2.Controls.Add(this.txtSearchTotalContactToGet);
            this.groupControl2.Controls.Add(this.checkEditGetDetailInfo);
            this.groupControl2.Controls.Add(this.checkEditGetEmailAddressFromWebSite);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.txtStartPage);
            this.groupControl2.Controls.Add(this.label11);
            this.groupControl2.Controls.Add(this.label7);
            this.groupControl2.Controls.Add(this.cbSearchCategoryList);
            this.groupControl2.Controls.Add(this.checkEditUseEndPage);
            this.groupControl2.Controls.Add(this.radioGroupSearchByOption);
            this.groupControl2.Controls.Add(this.Label1);
            this.groupControl2.Controls.Add(this.checkEditTestProxytServer);
            this.groupControl2.Controls.Add(this.comboBoxEditLanguageList);
            this.groupControl2.Controls.Add(this.txtEndPage);
            this.groupControl2.Controls.Add(this.SearchBingMaps);
            this.groupControl2.Controls.Add(this.SearchEngineList);
            this.groupControl2.Controls.Add(this.label12);
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Name = "groupControl2";
            // 
            // linkLabelGetStarted
            // 
            resources.ApplyResources(this.linkLabelGetStarted, "linkLabelGetStarted");
            this.linkLabelGetStarted.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelGetStarted.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkLabelGetStarted.Name = "linkLabelGetStarted";
            this.linkLabelGetStarted.TabStop = true;
            this.linkLabelGetStarted.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGetStarted_LinkClicked);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // spinEditRadius
            // 
            resources.ApplyResources(this.spinEditRadius, "spinEditRadius");
            this.spinEditRadius.Name = "spinEditRadius";
            this.spinEditRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditRadius.Properties.Mask.EditMask = resources.GetString("spinEditRadius.Properties.Mask.EditMask");
            this.spinEditRadius.Properties.MaxValue = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.spinEditRadius.Properties.MinValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // checkEditGetFullAddress
            // 
            resources.ApplyResources(this.checkEditGetFullAddress, "checkEditGetFullAddress");
            this.checkEditGetFullAddress.Name = "checkEditGetFullAddress";
            this.checkEditGetFullAddress.Properties.Caption = resources.GetString("checkEditGetFullAddress.Properties.Caption");
            this.checkEditGetFullAddress.CheckedChanged += new System.EventHandler(this.checkEditGetFullAddress_CheckedChanged);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // linkChangeExtractionSpeed
            // 
            resources.ApplyResources(this.linkChangeExtractionSpeed, "linkChangeExtractionSpeed");
            this.linkChangeExtractionSpeed.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkChangeExtractionSpeed.Name = "linkChangeExtractionSpeed";
            this.linkChangeExtractionSpeed.TabStop = true;
            this.linkChangeExtractionSpeed.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChangeExtractionSpeed_LinkClicked);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // linkLabelProxy
            // 
            resources.ApplyResources(this.linkLabelProxy, "linkLabelProxy");
            this.linkLabelProxy.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelProxy.Name = "linkLabelProxy";
            this.linkLabelProxy.TabStop = true;
            this.linkLabelProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProxy_LinkClicked);
            // 
            // checkEditUSeQUARITIXProxyServers
            // 
            resources.ApplyResources(this.checkEditUSeQUARITIXProxyServers, "checkEditUSeQUARITIXProxyServers");
            this.checkEditUSeQUARITIXProxyServers.Name = "checkEditUSeQUARITIXProxyServers";
            this.checkEditUSeQUARITIXProxyServers.Properties.Caption = resources.GetString("checkEditUSeQUARITIXProxyServers.Properties.Caption");
            this.checkEditUSeQUARITIXProxyServers.CheckedChanged += new System.EventHandler(this.checkEditUSeQUARITIXProxyServers_CheckedChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtSearchTotalContactToGet
            // 
            resources.ApplyResources(this.txtSearchTotalContactToGet, "txtSearchTotalContactToGet");
            this.txtSearchTotalContactToGet.Name = "txtSearchTotalContactToGet";
            this.txtSearchTotalContactToGet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSearchTotalContactToGet.Properties.Mask.EditMask = resources.GetString("txtSearchTotalContactToGet.Properties.Mask.EditMask");
            this.txtSearchTotalContactToGet.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtSearchTotalContactToGet.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtSearchTotalContactToGet.EditValueChanged += new System.EventHandler(this.txtSearchTotalContactToGet_EditValueChanged);
            this.txtSearchTotalContactToGet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtkeyword_KeyDown);
            // 
            // checkEditGetDetailInfo
            // 
            resources.ApplyResources(this.checkEditGetDetailInfo, "checkEditGetDetailInfo");
            this.checkEditGetDetailInfo.Name = "checkEditGetDetailInfo";
            this.checkEditGetDetailInfo.Properties.Caption = resources.GetString("checkEditGetDetailInfo.Properties.Caption");
            // 
            // checkEditGetEmailAddressFromWebSite
            // 
            resources.ApplyResources(this.checkEditGetEmailAddressFromWebSite, "checkEditGetEmailAddressFromWebSite");
            this.checkEditGetEmailAddressFromWebSite.Name = "checkEditGetEmailAddressFromWebSite";
            this.checkEditGetEmailAddressFromWebSite.Properties.Caption = resources.GetString("checkEditGetEmailAddressFromWebSite.Properties.Caption");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtStartPage
            // 
            resources.ApplyResources(this.txtStartPage, "txtStartPage");
            this.txtStartPage.Name = "txtStartPage";
            this.txtStartPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtStartPage.Properties.Mask.EditMask = resources.GetString("txtStartPage.Properties.Mask.EditMask");
            this.txtStartPage.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtStartPage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtStartPage.EditValueChanged += new System.EventHandler(this.txtStartPage_EditValueChanged);
            this.txtStartPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtkeyword_KeyDown);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbSearchCategoryList
            // 
            resources.ApplyResources(this.cbSearchCategoryList, "cbSearchCategoryList");
            this.cbSearchCategoryList.Name = "cbSearchCategoryList";
            this.cbSearchCategoryList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSearchCategoryList.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSearchCategoryList.Properties.Buttons1")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSearchCategoryList.Properties.Buttons2")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbSearchCategoryList.Properties.Buttons3"))))});
            this.cbSearchCategoryList.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cbSearchCategoryList_ButtonClick);
            this.cbSearchCategoryList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtkeyword_KeyDown);
            // 
            // checkEditUseEndPage
            // 
            resources.ApplyResources(this.checkEditUseEndPage, "checkEditUseEndPage");
            this.checkEditUseEndPage.Name = "checkEditUseEndPage";
            this.checkEditUseEndPage.Properties.Caption = resources.GetString("checkEditUseEndPage.Properties.Caption");
            this.checkEditUseEndPage.CheckedChanged += new System.EventHandler(this.checkEditUseEndPage_CheckedChanged);
            // 
            // radioGroupSearchByOption
            // 
            resources.ApplyResources(this.radioGroupSearchByOption, "radioGroupSearchByOption");
            this.radioGroupSearchByOption.Name = "radioGroupSearchByOption";
            this.radioGroupSearchByOption.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("radioGroupSearchByOption.Properties.Appearance.BackColor")));
            this.radioGroupSearchByOption.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroupSearchByOption.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroupSearchByOption.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSearchByOption.Properties.Items"), resources.GetString("radioGroupSearchByOption.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSearchByOption.Properties.Items2"), resources.GetString("radioGroupSearchByOption.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroupSearchByOption.Properties.Items4"), resources.GetString("radioGroupSearchByOption.Properties.Items5"))});
            this.radioGroupSearchByOption.SelectedIndexChanged += new System.EventHandler(this.radioGroupSearchByOption_SelectedIndexChanged);
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, "Label1");
            this.Label1.Name = "Label1";
            // 
            // checkEditTestProxytServer
            // 
            resources.ApplyResources(this.checkEditTestProxytServer, "checkEditTestProxytServer");
            this.checkEditTestProxytServer.Name = "checkEditTestProxytServer";
            this.checkEditTestProxytServer.Properties.Caption = resources.GetString("checkEditTestProxytServer.Properties.Caption");
            // 
            // comboBoxEditLanguageList
            // 
            resources.ApplyResources(this.comboBoxEditLanguageList, "comboBoxEditLanguageList");
            this.comboBoxEditLanguageList.Name = "comboBoxEditLanguageList";
            this.comboBoxEditLanguageList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEditLanguageList.Properties.Buttons"))))});
            this.comboBoxEditLanguageList.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEditLanguageList.Properties.Items"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items1"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items2"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items3"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items4"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items5"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items6"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items7"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items8"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items9"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items10"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items11"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items12"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items13"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items14"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items15"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items16"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items17"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items18"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items19"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items20"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items21"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items22"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items23"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items24"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items25"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items26"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items27"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items28"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items29"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items30"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items31"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items32"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items33"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items34"),
            resources.GetString("comboBoxEditLanguageList.Properties.Items35")});
            this.comboBoxEditLanguageList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtkeyword_KeyDown);
            // 
            // txtEndPage
            // 
            resources.ApplyResources(this.txtEndPage, "txtEndPage");
            this.txtEndPage.Name = "txtEndPage";
            this.txtEndPage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtEndPage.Properties.Mask.EditMask = resources.GetString("txtEndPage.Properties.Mask.EditMask");
            this.txtEndPage.Properties.MaxValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.txtEndPage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtEndPage.EditValueChanged += new System.EventHandler(this.txtEndPage_EditValueChanged);
            // 
            // SearchBingMaps
            // 
            resources.ApplyResources(this.SearchBingMaps, "SearchBingMaps");
            this.SearchBingMaps.Name = "SearchBingMaps";
            this.SearchBingMaps.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SearchBingMaps.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SearchBingMaps.Properties.Buttons1"))), global::DaldaZa.Properties.Resources.BeforeCloseStopSending, ((int)(resources.GetObject("SearchBingMaps.Properties.Buttons2"))), ((bool)(resources.GetObject("SearchBingMaps.Properties.Buttons3"))), ((bool)(resources.GetObject("SearchBingMaps.Properties.Buttons4"))), ((bool)(resources.GetObject("SearchBingMaps.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("SearchBingMaps.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("SearchBingMaps.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("SearchBingMaps.Properties.Buttons8"), resources.GetObject("SearchBingMaps.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("SearchBingMaps.Properties.Buttons10"))), ((bool)(resources.GetObject("SearchBingMaps.Properties.Buttons11"))))});
            this.SearchBingMaps.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items"), resources.GetObject("SearchBingMaps.Properties.Items1"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items3"), resources.GetString("SearchBingMaps.Properties.Items4"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items6"), resources.GetString("SearchBingMaps.Properties.Items7"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items9"), resources.GetString("SearchBingMaps.Properties.Items10"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items12"), resources.GetString("SearchBingMaps.Properties.Items13"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchBingMaps.Properties.Items15"), resources.GetString("SearchBingMaps.Properties.Items16"), ((int)(resources.GetObject("SearchBingMaps.Properties.Items17"))))});
            this.SearchBingMaps.SelectedIndexChanged += new System.EventHandler(this.SearchBingMaps_SelectedIndexChanged);
            // 
            // SearchEngineList
            // 
            resources.ApplyResources(this.SearchEngineList, "SearchEngineList");
            this.SearchEngineList.Name = "SearchEngineList";
            this.SearchEngineList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SearchEngineList.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SearchEngineList.Properties.Buttons1"))), global::DaldaZa.Properties.Resources.BeforeCloseStopSending, ((int)(resources.GetObject("SearchEngineList.Properties.Buttons2"))), ((bool)(resources.GetObject("SearchEngineList.Properties.Buttons3"))), ((bool)(resources.GetObject("SearchEngineList.Properties.Buttons4"))), ((bool)(resources.GetObject("SearchEngineList.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("SearchEngineList.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("SearchEngineList.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("SearchEngineList.Properties.Buttons8"), resources.GetObject("SearchEngineList.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("SearchEngineList.Properties.Buttons10"))), ((bool)(resources.GetObject("SearchEngineList.Properties.Buttons11"))))});
            this.SearchEngineList.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items"), resources.GetObject("SearchEngineList.Properties.Items1"), ((int)(resources.GetObject("SearchEngineList.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items3"), resources.GetObject("SearchEngineList.Properties.Items4"), ((int)(resources.GetObject("SearchEngineList.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items6"), resources.GetObject("SearchEngineList.Properties.Items7"), ((int)(resources.GetObject("SearchEngineList.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items9"), resources.GetObject("SearchEngineList.Properties.Items10"), ((int)(resources.GetObject("SearchEngineList.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items12"), resources.GetObject("SearchEngineList.Properties.Items13"), ((int)(resources.GetObject("SearchEngineList.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items15"), resources.GetObject("SearchEngineList.Properties.Items16"), ((int)(resources.GetObject("SearchEngineList.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items18"), resources.GetObject("SearchEngineList.Properties.Items19"), ((int)(resources.GetObject("SearchEngineList.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items21"), resources.GetObject("SearchEngineList.Properties.Items22"), ((int)(resources.GetObject("SearchEngineList.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items24"), resources.GetObject("SearchEngineList.Properties.Items25"), ((int)(resources.GetObject("SearchEngineList.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items27"), resources.GetObject("SearchEngineList.Properties.Items28"), ((int)(resources.GetObject("SearchEngineList.Properties.Items29")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items30"), resources.GetObject("SearchEngineList.Properties.Items31"), ((int)(resources.GetObject("SearchEngineList.Properties.Items32")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items33"), resources.GetObject("SearchEngineList.Properties.Items34"), ((int)(resources.GetObject("SearchEngineList.Properties.Items35")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items36"), resources.GetObject("SearchEngineList.Properties.Items37"), ((int)(resources.GetObject("SearchEngineList.Properties.Items38")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items39"), resources.GetObject("SearchEngineList.Properties.Items40"), ((int)(resources.GetObject("SearchEngineList.Properties.Items41")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items42"), resources.GetObject("SearchEngineList.Properties.Items43"), ((int)(resources.GetObject("SearchEngineList.Properties.Items44")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items45"), resources.GetObject("SearchEngineList.Properties.Items46"), ((int)(resources.GetObject("SearchEngineList.Properties.Items47")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items48"), resources.GetObject("SearchEngineList.Properties.Items49"), ((int)(resources.GetObject("SearchEngineList.Properties.Items50")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items51"), resources.GetObject("SearchEngineList.Properties.Items52"), ((int)(resources.GetObject("SearchEngineList.Properties.Items53")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items54"), resources.GetObject("SearchEngineList.Properties.Items55"), ((int)(resources.GetObject("SearchEngineList.Properties.Items56")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items57"), resources.GetObject("SearchEngineList.Properties.Items58"), ((int)(resources.GetObject("SearchEngineList.Properties.Items59")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items60"), resources.GetObject("SearchEngineList.Properties.Items61"), ((int)(resources.GetObject("SearchEngineList.Properties.Items62")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items63"), resources.GetObject("SearchEngineList.Properties.Items64"), ((int)(resources.GetObject("SearchEngineList.Properties.Items65")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items66"), resources.GetObject("SearchEngineList.Properties.Items67"), ((int)(resources.GetObject("SearchEngineList.Properties.Items68")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items69"), resources.GetObject("SearchEngineList.Properties.Items70"), ((int)(resources.GetObject("SearchEngineList.Properties.Items71")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items72"), resources.GetObject("SearchEngineList.Properties.Items73"), ((int)(resources.GetObject("SearchEngineList.Properties.Items74")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items75"), resources.GetObject("SearchEngineList.Properties.Items76"), ((int)(resources.GetObject("SearchEngineList.Properties.Items77")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items78"), resources.GetObject("SearchEngineList.Properties.Items79"), ((int)(resources.GetObject("SearchEngineList.Properties.Items80")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items81"), resources.GetObject("SearchEngineList.Properties.Items82"), ((int)(resources.GetObject("SearchEngineList.Properties.Items83")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items84"), resources.GetObject("SearchEngineList.Properties.Items85"), ((int)(resources.GetObject("SearchEngineList.Properties.Items86")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items87"), resources.GetObject("SearchEngineList.Properties.Items88"), ((int)(resources.GetObject("SearchEngineList.Properties.Items89")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items90"), resources.GetObject("SearchEngineList.Properties.Items91"), ((int)(resources.GetObject("SearchEngineList.Properties.Items92")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items93"), resources.GetObject("SearchEngineList.Properties.Items94"), ((int)(resources.GetObject("SearchEngineList.Properties.Items95")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items96"), resources.GetObject("SearchEngineList.Properties.Items97"), ((int)(resources.GetObject("SearchEngineList.Properties.Items98")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items99"), resources.GetObject("SearchEngineList.Properties.Items100"), ((int)(resources.GetObject("SearchEngineList.Properties.Items101")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items102"), resources.GetString("SearchEngineList.Properties.Items103"), ((int)(resources.GetObject("SearchEngineList.Properties.Items104")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items105"), resources.GetObject("SearchEngineList.Properties.Items106"), ((int)(resources.GetObject("SearchEngineList.Properties.Items107")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items108"), resources.GetObject("SearchEngineList.Properties.Items109"), ((int)(resources.GetObject("SearchEngineList.Properties.Items110")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items111"), resources.GetObject("SearchEngineList.Properties.Items112"), ((int)(resources.GetObject("SearchEngineList.Properties.Items113")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items114"), resources.GetObject("SearchEngineList.Properties.Items115"), ((int)(resources.GetObject("SearchEngineList.Properties.Items116")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items117"), resources.GetObject("SearchEngineList.Properties.Items118"), ((int)(resources.GetObject("SearchEngineList.Properties.Items119")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items120"), resources.GetObject("SearchEngineList.Properties.Items121"), ((int)(resources.GetObject("SearchEngineList.Properties.Items122")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items123"), resources.GetObject("SearchEngineList.Properties.Items124"), ((int)(resources.GetObject("SearchEngineList.Properties.Items125")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items126"), resources.GetObject("SearchEngineList.Properties.Items127"), ((int)(resources.GetObject("SearchEngineList.Properties.Items128")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items129"), resources.GetObject("SearchEngineList.Properties.Items130"), ((int)(resources.GetObject("SearchEngineList.Properties.Items131")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items132"), resources.GetObject("SearchEngineList.Properties.Items133"), ((int)(resources.GetObject("SearchEngineList.Properties.Items134")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items135"), resources.GetObject("SearchEngineList.Properties.Items136"), ((int)(resources.GetObject("SearchEngineList.Properties.Items137")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items138"), resources.GetObject("SearchEngineList.Properties.Items139"), ((int)(resources.GetObject("SearchEngineList.Properties.Items140")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items141"), resources.GetObject("SearchEngineList.Properties.Items142"), ((int)(resources.GetObject("SearchEngineList.Properties.Items143")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items144"), resources.GetObject("SearchEngineList.Properties.Items145"), ((int)(resources.GetObject("SearchEngineList.Properties.Items146")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items147"), resources.GetObject("SearchEngineList.Properties.Items148"), ((int)(resources.GetObject("SearchEngineList.Properties.Items149")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items150"), resources.GetObject("SearchEngineList.Properties.Items151"), ((int)(resources.GetObject("SearchEngineList.Properties.Items152")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items153"), resources.GetObject("SearchEngineList.Properties.Items154"), ((int)(resources.GetObject("SearchEngineList.Properties.Items155")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items156"), resources.GetObject("SearchEngineList.Properties.Items157"), ((int)(resources.GetObject("SearchEngineList.Properties.Items158")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items159"), resources.GetString("SearchEngineList.Properties.Items160"), ((int)(resources.GetObject("SearchEngineList.Properties.Items161")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items162"), resources.GetObject("SearchEngineList.Properties.Items163"), ((int)(resources.GetObject("SearchEngineList.Properties.Items164")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items165"), resources.GetObject("SearchEngineList.Properties.Items166"), ((int)(resources.GetObject("SearchEngineList.Properties.Items167")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items168"), resources.GetObject("SearchEngineList.Properties.Items169"), ((int)(resources.GetObject("SearchEngineList.Properties.Items170")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items171"), resources.GetObject("SearchEngineList.Properties.Items172"), ((int)(resources.GetObject("SearchEngineList.Properties.Items173")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items174"), resources.GetObject("SearchEngineList.Properties.Items175"), ((int)(resources.GetObject("SearchEngineList.Properties.Items176")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items177"), resources.GetObject("SearchEngineList.Properties.Items178"), ((int)(resources.GetObject("SearchEngineList.Properties.Items179")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("SearchEngineList.Properties.Items180"), resources.GetObject("SearchEngineList.Properties.Items181"), ((int)(resources.GetObject("SearchEngineList.Properties.Items182"))))});
            this.SearchEngineList.SelectedIndexChanged += new System.EventHandler(this.SearchEngineList_SelectedIndexChanged);
            this.SearchEngineList.EditValueChanged += new System.EventHandler(this.memoKeywordList_EditValueChanged);
            this.SearchEngineList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtkeyword_KeyDown);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.label10);
            this.groupControl3.Controls.Add(this.btnAddLocation);
            this.groupControl3.Controls.Add(this.linkLabelDefaultLocation);
            this.groupControl3.Controls.Add(this.label2);
            this.groupControl3.Controls.Add(this.label6);
            this.groupControl3.Controls.Add(this.memoKeywordList);
            this.groupControl3.Controls.Add(this.label5);
            this.groupControl3.Controls.Add(this.txtLocation);
            this.groupControl3.Controls.Add(this.linkLabelKeywordIdeas);
            resources.ApplyResources(this.groupControl3, "groupControl3");
            this.groupControl3.Name = "groupControl3";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnAddLocation
            // 
            resources.ApplyResources(this.btnAddLocation, "btnAddLocation");
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // linkLabelDefaultLocation
            // 
            resources.ApplyResources(this.linkLabelDefaultLocation, "linkLabelDefaultLocation");
            this.linkLabelDefaultLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelDefaultLocation.Name = "linkLabelDefaultLocation";
            this.linkLabelDefaultLocation.TabStop = true;
            this.linkLabelDefaultLocation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDefaultLocation_LinkClicked);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // memoKeywordList
            // 
            resources.ApplyResources(this.memoKeywordList, "memoKeywordList");
            this.memoKeywordList.Name = "memoKeywordList";
            this.memoKeywordList.EditValueChanged += new System.EventHandler(this.memoKeywordList_EditValueChanged);
            this.memoKeywordList.MouseHover += new System.EventHandler(this.memoKeywordList_MouseHover);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtLocation
            // 
            resources.ApplyResources(this.txtLocation, "txtLocation");
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.MouseHover += new System.EventHandler(this.txtLocation_MouseHover);
            // 
            // linkLabelKeywordIdeas
            // 
            resources.ApplyResources(this.linkLabelKeywordIdeas, "linkLabelKeywordIdeas");
            this.linkLabelKeywordIdeas.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelKeywordIdeas.Name = "linkLabelKeywordIdeas";
            this.linkLabelKeywordIdeas.TabStop = true;
            this.linkLabelKeywordIdeas.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKeywordIdeas_LinkClicked);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.pbar,
            this.iFileMenu,
            this.barLargeButtonItem1,
            this.iFileImportURL,
            this.iSaveProfileAs,
            this.iSaveProfile,
            this.iSearchMenu,
            this.btnstart,
            this.btnPause,
            this.btnstop,
            this.iSaveAs,
            this.iStatusTotalContacts,
            this.barSubItem3,
            this.iToolsClearEmailList,
            this.barSubItem4,
            this.iSearchExtractFromSelectedURLs,
            this.iSearchSettings,
            this.iHelpTopics,
            this.iHelpSupportRequest,
            this.iHelpAboutUs,
            this.iHelpBuyNow,
            this.iHelpRegister,
            this.iHelpProductHomePage,
            this.iSaveAllAddressXML,
            this.iSaveAllAddressHTML,
            this.iSaveAllAddressPDF,
            this.iSaveAllAddressRTF,
            this.barLargeButtonItem20,
            this.iSaveAllAddressCSV,
            this.iToolbarSaveResults,
            this.barSubItem6,
            this.iSaveSelectedAddressCSV,
            this.iSaveCheckedAddressCSV,
            this.barSubItem7,
            this.iSaveSelectedAddressXML,
            this.barSubItem8,
            this.iSaveSelectedAddressHTML,
            this.barSubItem9,
            this.iSaveSelectedAddressPDF,
            this.barSubItem10,
            this.iSaveSelectedAddressRTF,
            this.barButtonItem7,
            this.barButtonItem8,
            this.barButtonItem9,
            this.barButtonItem10,
            this.iSaveXML,
            this.uSavePDF,
            this.iSaveRTF,
            this.iSaveHTML,
            this.iSaveXLS,
            this.iSaveEmailAddreOnlySelected,
            this.barSubItem11,
            this.iSaveEmailAddreOnlyAll,
            this.iSaveEmailAddreOnlyChecked,
            this.iToolsMenu,
            this.iToolsDeleteSelected,
            this.iToolsSelectDuplicates,
            this.iToolsInverseSelection,
            this.iToolFilterEditor,
            this.iToolColumnChooser,
            this.iStatusProgressBar,
            this.ibtnImportCancel,
            this.barLargeButtonItem6,
            this.iToolLanguagesMenu,
            this.iToolLanguageChinese,
            this.iToolLanguageDeutsch,
            this.iToolLanguageEnglish,
            this.iToolLanguageSpanish,
            this.iToolLanguageFrench,
            this.iToolLanguageMagyar,
            this.iToolLanguagePolski,
            this.barSubItem13,
            this.iFileExit,
            this.barLinkContainerItem1,
            this.barSubItem1,
            this.iOpenFile,
            this.liMostRecentFiles,
            this.iFileNew,
            this.iToolsEnableTAbleEditing,
            this.iHelpTransferLicense,
            this.barLargeButtonItem2,
            this.iClearLog,
            this.iHelpAddInManager,
            this.iToolsExportFilterOptions,
            this.iToolsMergeContactsList,
            this.iToolSColumnSearch,
            this.barSubItem2,
            this.iToolSColumnSearchSelectedOnly,
            this.iToolsSearchAndReplaceAll,
            this.barSubItem5,
            this.iToolsSearchAndReplaceSelectedOnly,
            this.barSubItem12,
            this.iToolsAllEmpty,
            this.iToolsSelectedEmptyOnly,
            this.iToolsSelectAll,
            this.iToolsDuplicatedForSelected,
            this.iFilePrint,
            this.iFilePrintPreview,
            this.iFilePrintSetup,
            this.iFilePrintSelectedRows,
            this.barSubItem14,
            this.iToolsLoadLayout,
            this.iToolSaveLayout,
            this.iHelpUpdateScript,
            this.iHelpSupportedWebSite,
            this.iDiscountCheck,
            this.btnExportToXlsx,
            this.barLargeButtonItem3});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 123;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMarqueeProgressBar1,
            this.repositoryItemProgressBar1});
            this.barManager1.StatusBar = this.bar3;
            this.barManager1.QueryShowPopupMenu += new DevExpress.XtraBars.QueryShowPopupMenuEventHandler(this.barManager1_QueryShowPopupMenu);
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolbarSaveResults, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem4, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ibtnImportCancel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnstart, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnstop)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // iToolbarSaveResults
            // 
            resources.ApplyResources(this.iToolbarSaveResults, "iToolbarSaveResults");
            this.iToolbarSaveResults.Glyph = global::DaldaZa.Properties.Resources.SaveFolder1;
            this.iToolbarSaveResults.Id = 34;
            this.iToolbarSaveResults.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveXLS),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExportToXlsx),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveXML, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem7),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem8),
            new DevExpress.XtraBars.LinkPersistInfo(this.uSavePDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem9),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem10),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveRTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveProfileAs, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveProfile)});
            this.iToolbarSaveResults.Name = "iToolbarSaveResults";
            this.iToolbarSaveResults.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barSubItem6
            // 
            resources.ApplyResources(this.barSubItem6, "barSubItem6");
            this.barSubItem6.Id = 35;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAllAddressCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveSelectedAddressCSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveCheckedAddressCSV)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // iSaveAllAddressCSV
            // 
            resources.ApplyResources(this.iSaveAllAddressCSV, "iSaveAllAddressCSV");
            this.iSaveAllAddressCSV.Id = 33;
            this.iSaveAllAddressCSV.Name = "iSaveAllAddressCSV";
            this.iSaveAllAddressCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveAllAddressCSV_ItemClick);
            // 
            // iSaveSelectedAddressCSV
            // 
            resources.ApplyResources(this.iSaveSelectedAddressCSV, "iSaveSelectedAddressCSV");
            this.iSaveSelectedAddressCSV.Id = 36;
            this.iSaveSelectedAddressCSV.Name = "iSaveSelectedAddressCSV";
            this.iSaveSelectedAddressCSV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveSelectedAddressCSV_ItemClick);
            // 
            // iSaveCheckedAddressCSV
            // 
            resources.ApplyResources(this.iSaveCheckedAddressCSV, "iSaveCheckedAddressCSV");
            this.iSaveCheckedAddressCSV.Id = 37;
            this.iSaveCheckedAddressCSV.Name = "iSaveCheckedAddressCSV";
            this.iSaveCheckedAddressCSV.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSaveXLS
            // 
            resources.ApplyResources(this.iSaveXLS, "iSaveXLS");
            this.iSaveXLS.Id = 54;
            this.iSaveXLS.Name = "iSaveXLS";
            this.iSaveXLS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveXLS_ItemClick);
            // 
            // btnExportToXlsx
            // 
            resources.ApplyResources(this.btnExportToXlsx, "btnExportToXlsx");
            this.btnExportToXlsx.Id = 121;
            this.btnExportToXlsx.Name = "btnExportToXlsx";
            this.btnExportToXlsx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportToXlsx_ItemClick);
            // 
            // iSaveXML
            // 
            resources.ApplyResources(this.iSaveXML, "iSaveXML");
            this.iSaveXML.Id = 50;
            this.iSaveXML.Name = "iSaveXML";
            this.iSaveXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveXML_ItemClick);
            // 
            // barSubItem7
            // 
            resources.ApplyResources(this.barSubItem7, "barSubItem7");
            this.barSubItem7.Id = 38;
            this.barSubItem7.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAllAddressXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveSelectedAddressXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem7)});
            this.barSubItem7.Name = "barSubItem7";
            this.barSubItem7.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSaveAllAddressXML
            // 
            resources.ApplyResources(this.iSaveAllAddressXML, "iSaveAllAddressXML");
            this.iSaveAllAddressXML.Id = 28;
            this.iSaveAllAddressXML.Name = "iSaveAllAddressXML";
            // 
            // iSaveSelectedAddressXML
            // 
            resources.ApplyResources(this.iSaveSelectedAddressXML, "iSaveSelectedAddressXML");
            this.iSaveSelectedAddressXML.Id = 39;
            this.iSaveSelectedAddressXML.Name = "iSaveSelectedAddressXML";
            // 
            // barButtonItem7
            // 
            resources.ApplyResources(this.barButtonItem7, "barButtonItem7");
            this.barButtonItem7.Id = 46;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // iSaveHTML
            // 
            resources.ApplyResources(this.iSaveHTML, "iSaveHTML");
            this.iSaveHTML.Id = 53;
            this.iSaveHTML.Name = "iSaveHTML";
            this.iSaveHTML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveHTML_ItemClick);
            // 
            // barSubItem8
            // 
            resources.ApplyResources(this.barSubItem8, "barSubItem8");
            this.barSubItem8.Id = 40;
            this.barSubItem8.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAllAddressHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveSelectedAddressHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem8)});
            this.barSubItem8.Name = "barSubItem8";
            this.barSubItem8.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSaveAllAddressHTML
            // 
            resources.ApplyResources(this.iSaveAllAddressHTML, "iSaveAllAddressHTML");
            this.iSaveAllAddressHTML.Id = 29;
            this.iSaveAllAddressHTML.Name = "iSaveAllAddressHTML";
            // 
            // iSaveSelectedAddressHTML
            // 
            resources.ApplyResources(this.iSaveSelectedAddressHTML, "iSaveSelectedAddressHTML");
            this.iSaveSelectedAddressHTML.Id = 41;
            this.iSaveSelectedAddressHTML.Name = "iSaveSelectedAddressHTML";
            // 
            // barButtonItem8
            // 
            resources.ApplyResources(this.barButtonItem8, "barButtonItem8");
            this.barButtonItem8.Id = 47;
            this.barButtonItem8.Name = "barButtonItem8";
            // 
            // uSavePDF
            // 
            resources.ApplyResources(this.uSavePDF, "uSavePDF");
            this.uSavePDF.Id = 51;
            this.uSavePDF.Name = "uSavePDF";
            this.uSavePDF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.uSavePDF_ItemClick);
            // 
            // barSubItem9
            // 
            resources.ApplyResources(this.barSubItem9, "barSubItem9");
            this.barSubItem9.Id = 42;
            this.barSubItem9.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAllAddressPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveSelectedAddressPDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem9)});
            this.barSubItem9.Name = "barSubItem9";
            this.barSubItem9.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSaveAllAddressPDF
            // 
            resources.ApplyResources(this.iSaveAllAddressPDF, "iSaveAllAddressPDF");
            this.iSaveAllAddressPDF.Id = 30;
            this.iSaveAllAddressPDF.Name = "iSaveAllAddressPDF";
            // 
            // iSaveSelectedAddressPDF
            // 
            resources.ApplyResources(this.iSaveSelectedAddressPDF, "iSaveSelectedAddressPDF");
            this.iSaveSelectedAddressPDF.Id = 43;
            this.iSaveSelectedAddressPDF.Name = "iSaveSelectedAddressPDF";
            // 
            // barButtonItem9
            // 
            resources.ApplyResources(this.barButtonItem9, "barButtonItem9");
            this.barButtonItem9.Id = 48;
            this.barButtonItem9.Name = "barButtonItem9";
            // 
            // barSubItem10
            // 
            resources.ApplyResources(this.barSubItem10, "barSubItem10");
            this.barSubItem10.Id = 44;
            this.barSubItem10.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveAllAddressRTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveSelectedAddressRTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem10)});
            this.barSubItem10.Name = "barSubItem10";
            this.barSubItem10.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSaveAllAddressRTF
            // 
            resources.ApplyResources(this.iSaveAllAddressRTF, "iSaveAllAddressRTF");
            this.iSaveAllAddressRTF.Id = 31;
            this.iSaveAllAddressRTF.Name = "iSaveAllAddressRTF";
            // 
            // iSaveSelectedAddressRTF
            // 
            resources.ApplyResources(this.iSaveSelectedAddressRTF, "iSaveSelectedAddressRTF");
            this.iSaveSelectedAddressRTF.Id = 45;
            this.iSaveSelectedAddressRTF.Name = "iSaveSelectedAddressRTF";
            // 
            // barButtonItem10
            // 
            resources.ApplyResources(this.barButtonItem10, "barButtonItem10");
            this.barButtonItem10.Id = 49;
            this.barButtonItem10.Name = "barButtonItem10";
            // 
            // iSaveRTF
            // 
            resources.ApplyResources(this.iSaveRTF, "iSaveRTF");
            this.iSaveRTF.Id = 52;
            this.iSaveRTF.Name = "iSaveRTF";
            this.iSaveRTF.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveRTF_ItemClick);
            // 
            // barSubItem11
            // 
            resources.ApplyResources(this.barSubItem11, "barSubItem11");
            this.barSubItem11.Id = 56;
            this.barSubItem11.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveEmailAddreOnlyAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveEmailAddreOnlySelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveEmailAddreOnlyChecked)});
            this.barSubItem11.Name = "barSubItem11";
            // 
            // iSaveEmailAddreOnlyAll
            // 
            resources.ApplyResources(this.iSaveEmailAddreOnlyAll, "iSaveEmailAddreOnlyAll");
            this.iSaveEmailAddreOnlyAll.Id = 57;
            this.iSaveEmailAddreOnlyAll.Name = "iSaveEmailAddreOnlyAll";
            this.iSaveEmailAddreOnlyAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveEmailAddreOnlyAll_ItemClick);
            // 
            // iSaveEmailAddreOnlySelected
            // 
            resources.ApplyResources(this.iSaveEmailAddreOnlySelected, "iSaveEmailAddreOnlySelected");
            this.iSaveEmailAddreOnlySelected.Id = 55;
            this.iSaveEmailAddreOnlySelected.Name = "iSaveEmailAddreOnlySelected";
            this.iSaveEmailAddreOnlySelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveEmailAddreOnlySelected_ItemClick);
            // 
            // iSaveEmailAddreOnlyChecked
            // 
            resources.ApplyResources(this.iSaveEmailAddreOnlyChecked, "iSaveEmailAddreOnlyChecked");
            this.iSaveEmailAddreOnlyChecked.Id = 58;
            this.iSaveEmailAddreOnlyChecked.Name = "iSaveEmailAddreOnlyChecked";
            this.iSaveEmailAddreOnlyChecked.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iSaveEmailAddreOnlyChecked.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveEmailAddreOnlyChecked_ItemClick);
            // 
            // iSaveProfileAs
            // 
            resources.ApplyResources(this.iSaveProfileAs, "iSaveProfileAs");
            this.iSaveProfileAs.Id = 5;
            this.iSaveProfileAs.Name = "iSaveProfileAs";
            this.iSaveProfileAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveProfileAs_ItemClick);
            // 
            // iSaveProfile
            // 
            resources.ApplyResources(this.iSaveProfile, "iSaveProfile");
            this.iSaveProfile.Id = 6;
            this.iSaveProfile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.iSaveProfile.Name = "iSaveProfile";
            this.iSaveProfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSaveProfileAs_ItemClick);
            // 
            // barSubItem4
            // 
            resources.ApplyResources(this.barSubItem4, "barSubItem4");
            this.barSubItem4.Id = 18;
            this.barSubItem4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsClearEmailList),
            new DevExpress.XtraBars.LinkPersistInfo(this.iClearLog)});
            this.barSubItem4.Name = "barSubItem4";
            // 
            // iToolsClearEmailList
            // 
            resources.ApplyResources(this.iToolsClearEmailList, "iToolsClearEmailList");
            this.iToolsClearEmailList.Id = 17;
            this.iToolsClearEmailList.Name = "iToolsClearEmailList";
            this.iToolsClearEmailList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsClearEmailList_ItemClick);
            // 
            // iClearLog
            // 
            resources.ApplyResources(this.iClearLog, "iClearLog");
            this.iClearLog.Id = 96;
            this.iClearLog.Name = "iClearLog";
            this.iClearLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClearLog_ItemClick);
            // 
            // ibtnImportCancel
            // 
            resources.ApplyResources(this.ibtnImportCancel, "ibtnImportCancel");
            this.ibtnImportCancel.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.ibtnImportCancel.Id = 69;
            this.ibtnImportCancel.LargeGlyph = global::DaldaZa.Properties.Resources.StopImport48x48_S;
            this.ibtnImportCancel.LargeGlyphHot = global::DaldaZa.Properties.Resources.StopImport48x48_hot;
            this.ibtnImportCancel.Name = "ibtnImportCancel";
            this.ibtnImportCancel.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.ibtnImportCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iImportCancel_ItemClick);
            // 
            // btnstart
            // 
            resources.ApplyResources(this.btnstart, "btnstart");
            this.btnstart.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.btnstart.Id = 8;
            this.btnstart.LargeGlyph = global::DaldaZa.Properties.Resources.Search1;
            this.btnstart.LargeGlyphHot = global::DaldaZa.Properties.Resources.Search2;
            this.btnstart.Name = "btnstart";
            this.btnstart.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnstart_ItemClick);
            // 
            // btnPause
            // 
            resources.ApplyResources(this.btnPause, "btnPause");
            this.btnPause.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.btnPause.Enabled = false;
            this.btnPause.Id = 9;
            this.btnPause.LargeGlyph = global::DaldaZa.Properties.Resources.Pause48x48_S;
            this.btnPause.LargeGlyphHot = global::DaldaZa.Properties.Resources.Pause48x48;
            this.btnPause.Name = "btnPause";
            this.btnPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPause_ItemClick);
            // 
            // btnstop
            // 
            resources.ApplyResources(this.btnstop, "btnstop");
            this.btnstop.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.btnstop.Enabled = false;
            this.btnstop.Id = 10;
            this.btnstop.LargeGlyph = global::DaldaZa.Properties.Resources.Stop48x48_S;
            this.btnstop.LargeGlyphHot = global::DaldaZa.Properties.Resources.Sto48x48;
            this.btnstop.Name = "btnstop";
            this.btnstop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnstop_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSearchMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar2, "bar2");
            // 
            // iFileMenu
            // 
            resources.ApplyResources(this.iFileMenu, "iFileMenu");
            this.iFileMenu.Id = 1;
            this.iFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iFileNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsMergeContactsList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFileImportURL, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveProfile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveProfileAs),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem13, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFilePrintSetup, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFilePrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFilePrintSelectedRows),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFilePrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.iFileExit, true)});
            this.iFileMenu.Name = "iFileMenu";
            // 
            // iFileNew
            // 
            resources.ApplyResources(this.iFileNew, "iFileNew");
            this.iFileNew.Id = 85;
            this.iFileNew.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control));
            this.iFileNew.Name = "iFileNew";
            this.iFileNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFileNew_ItemClick);
            // 
            // iOpenFile
            // 
            resources.ApplyResources(this.iOpenFile, "iOpenFile");
            this.iOpenFile.Id = 83;
            this.iOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control));
            this.iOpenFile.Name = "iOpenFile";
            this.iOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenFile_ItemClick);
            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 82;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.liMostRecentFiles)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // liMostRecentFiles
            // 
            resources.ApplyResources(this.liMostRecentFiles, "liMostRecentFiles");
            this.liMostRecentFiles.Id = 84;
            this.liMostRecentFiles.Name = "liMostRecentFiles";
            this.liMostRecentFiles.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.liMostRecentFiles_ListItemClick);
            // 
            // iToolsMergeContactsList
            // 
            resources.ApplyResources(this.iToolsMergeContactsList, "iToolsMergeContactsList");
            this.iToolsMergeContactsList.Id = 99;
            this.iToolsMergeContactsList.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control));
            this.iToolsMergeContactsList.Name = "iToolsMergeContactsList";
            this.iToolsMergeContactsList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsMergeContactsList_ItemClick);
            // 
            // iFileImportURL
            // 
            resources.ApplyResources(this.iFileImportURL, "iFileImportURL");
            this.iFileImportURL.Id = 3;
            this.iFileImportURL.Name = "iFileImportURL";
            this.iFileImportURL.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // barSubItem13
            // 
            resources.ApplyResources(this.barSubItem13, "barSubItem13");
            this.barSubItem13.Id = 79;
            this.barSubItem13.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveXLS),
            new DevExpress.XtraBars.LinkPersistInfo(this.uSavePDF),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSaveRTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem11, true)});
            this.barSubItem13.Name = "barSubItem13";
            // 
            // iFilePrintSetup
            // 
            resources.ApplyResources(this.iFilePrintSetup, "iFilePrintSetup");
            this.iFilePrintSetup.Id = 113;
            this.iFilePrintSetup.Name = "iFilePrintSetup";
            this.iFilePrintSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFilePrintSetup_ItemClick);
            // 
            // iFilePrint
            // 
            resources.ApplyResources(this.iFilePrint, "iFilePrint");
            this.iFilePrint.Id = 111;
            this.iFilePrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control));
            this.iFilePrint.Name = "iFilePrint";
            this.iFilePrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFilePrint_ItemClick);
            // 
            // iFilePrintSelectedRows
            // 
            resources.ApplyResources(this.iFilePrintSelectedRows, "iFilePrintSelectedRows");
            this.iFilePrintSelectedRows.Id = 114;
            this.iFilePrintSelectedRows.ItemShortcut = new DevExpress.XtraBars.BarShortcut((((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.iFilePrintSelectedRows.Name = "iFilePrintSelectedRows";
            this.iFilePrintSelectedRows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFilePrintSelectedRows_ItemClick);
            // 
            // iFilePrintPreview
            // 
            resources.ApplyResources(this.iFilePrintPreview, "iFilePrintPreview");
            this.iFilePrintPreview.Id = 112;
            this.iFilePrintPreview.Name = "iFilePrintPreview";
            this.iFilePrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFilePrintPreview_ItemClick);
            // 
            // iFileExit
            // 
            resources.ApplyResources(this.iFileExit, "iFileExit");
            this.iFileExit.Id = 80;
            this.iFileExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control));
            this.iFileExit.Name = "iFileExit";
            this.iFileExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iFileExit_ItemClick);
            // 
            // iSearchMenu
            // 
            resources.ApplyResources(this.iSearchMenu, "iSearchMenu");
            this.iSearchMenu.Id = 7;
            this.iSearchMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnstart),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnstop),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSearchExtractFromSelectedURLs, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iSearchSettings, true)});
            this.iSearchMenu.Name = "iSearchMenu";
            // 
            // iSearchExtractFromSelectedURLs
            // 
            resources.ApplyResources(this.iSearchExtractFromSelectedURLs, "iSearchExtractFromSelectedURLs");
            this.iSearchExtractFromSelectedURLs.Id = 19;
            this.iSearchExtractFromSelectedURLs.Name = "iSearchExtractFromSelectedURLs";
            this.iSearchExtractFromSelectedURLs.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iSearchSettings
            // 
            resources.ApplyResources(this.iSearchSettings, "iSearchSettings");
            this.iSearchSettings.Id = 21;
            this.iSearchSettings.Name = "iSearchSettings";
            this.iSearchSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iSearchSettings_ItemClick);
            // 
            // iToolsMenu
            // 
            resources.ApplyResources(this.iToolsMenu, "iToolsMenu");
            this.iToolsMenu.Id = 59;
            this.iToolsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsClearEmailList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSelectDuplicates, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsDuplicatedForSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsInverseSelection, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsDeleteSelected, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsEnableTAbleEditing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolFilterEditor, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolColumnChooser),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsExportFilterOptions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsMergeContactsList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem12),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem14, true)});
            this.iToolsMenu.Name = "iToolsMenu";
            // 
            // iToolsSelectAll
            // 
            resources.ApplyResources(this.iToolsSelectAll, "iToolsSelectAll");
            this.iToolsSelectAll.Id = 109;
            this.iToolsSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.iToolsSelectAll.Name = "iToolsSelectAll";
            this.iToolsSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsSelectAll_ItemClick);
            // 
            // iToolsSelectDuplicates
            // 
            resources.ApplyResources(this.iToolsSelectDuplicates, "iToolsSelectDuplicates");
            this.iToolsSelectDuplicates.Id = 61;
            this.iToolsSelectDuplicates.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control));
            this.iToolsSelectDuplicates.Name = "iToolsSelectDuplicates";
            this.iToolsSelectDuplicates.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsSelectDuplicates_ItemClick);
            // 
            // iToolsDuplicatedForSelected
            // 
            resources.ApplyResources(this.iToolsDuplicatedForSelected, "iToolsDuplicatedForSelected");
            this.iToolsDuplicatedForSelected.Id = 110;
            this.iToolsDuplicatedForSelected.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.D))));
            this.iToolsDuplicatedForSelected.Name = "iToolsDuplicatedForSelected";
            this.iToolsDuplicatedForSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsSelectDuplicates_ItemClick);
            // 
            // iToolsInverseSelection
            // 
            resources.ApplyResources(this.iToolsInverseSelection, "iToolsInverseSelection");
            this.iToolsInverseSelection.Id = 62;
            this.iToolsInverseSelection.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.iToolsInverseSelection.Name = "iToolsInverseSelection";
            this.iToolsInverseSelection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsInverseSelection_ItemClick);
            // 
            // iToolsDeleteSelected
            // 
            resources.ApplyResources(this.iToolsDeleteSelected, "iToolsDeleteSelected");
            this.iToolsDeleteSelected.Id = 60;
            this.iToolsDeleteSelected.Name = "iToolsDeleteSelected";
            this.iToolsDeleteSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsDeleteSelected_ItemClick);
            // 
            // iToolsEnableTAbleEditing
            // 
            resources.ApplyResources(this.iToolsEnableTAbleEditing, "iToolsEnableTAbleEditing");
            this.iToolsEnableTAbleEditing.Id = 92;
            this.iToolsEnableTAbleEditing.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.iToolsEnableTAbleEditing.Name = "iToolsEnableTAbleEditing";
            this.iToolsEnableTAbleEditing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsEnableTAbleEditing_ItemClick);
            // 
            // iToolFilterEditor
            // 
            resources.ApplyResources(this.iToolFilterEditor, "iToolFilterEditor");
            this.iToolFilterEditor.Id = 65;
            this.iToolFilterEditor.Name = "iToolFilterEditor";
            this.iToolFilterEditor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolFilterEditor_ItemClick);
            // 
            // iToolColumnChooser
            // 
            resources.ApplyResources(this.iToolColumnChooser, "iToolColumnChooser");
            this.iToolColumnChooser.Id = 66;
            this.iToolColumnChooser.Name = "iToolColumnChooser";
            this.iToolColumnChooser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolColumnChooser_ItemClick);
            // 
            // barLargeButtonItem6
            // 
            resources.ApplyResources(this.barLargeButtonItem6, "barLargeButtonItem6");
            this.barLargeButtonItem6.Id = 70;
            this.barLargeButtonItem6.Name = "barLargeButtonItem6";
            this.barLargeButtonItem6.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.barLargeButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barLargeButtonItem6_ItemClick);
            // 
            // iToolsExportFilterOptions
            // 
            resources.ApplyResources(this.iToolsExportFilterOptions, "iToolsExportFilterOptions");
            this.iToolsExportFilterOptions.Id = 98;
            this.iToolsExportFilterOptions.Name = "iToolsExportFilterOptions";
            this.iToolsExportFilterOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsExportFilterOptions_ItemClick);
            // 
            // barSubItem5
            // 
            resources.ApplyResources(this.barSubItem5, "barSubItem5");
            this.barSubItem5.Id = 104;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSearchAndReplaceAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSearchAndReplaceSelectedOnly)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // iToolsSearchAndReplaceAll
            // 
            resources.ApplyResources(this.iToolsSearchAndReplaceAll, "iToolsSearchAndReplaceAll");
            this.iToolsSearchAndReplaceAll.Id = 103;
            this.iToolsSearchAndReplaceAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.iToolsSearchAndReplaceAll.Name = "iToolsSearchAndReplaceAll";
            this.iToolsSearchAndReplaceAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsSearchAndReplaceAll_ItemClick);
            // 
            // iToolsSearchAndReplaceSelectedOnly
            // 
            resources.ApplyResources(this.iToolsSearchAndReplaceSelectedOnly, "iToolsSearchAndReplaceSelectedOnly");
            this.iToolsSearchAndReplaceSelectedOnly.Id = 105;
            this.iToolsSearchAndReplaceSelectedOnly.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.F))));
            this.iToolsSearchAndReplaceSelectedOnly.Name = "iToolsSearchAndReplaceSelectedOnly";
            this.iToolsSearchAndReplaceSelectedOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsSearchAndReplaceAll_ItemClick);
            // 
            // barSubItem2
            // 
            resources.ApplyResources(this.barSubItem2, "barSubItem2");
            this.barSubItem2.Id = 101;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolSColumnSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolSColumnSearchSelectedOnly)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // iToolSColumnSearch
            // 
            resources.ApplyResources(this.iToolSColumnSearch, "iToolSColumnSearch");
            this.iToolSColumnSearch.Id = 100;
            this.iToolSColumnSearch.Name = "iToolSColumnSearch";
            this.iToolSColumnSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolSColumnSearch_ItemClick);
            // 
            // iToolSColumnSearchSelectedOnly
            // 
            resources.ApplyResources(this.iToolSColumnSearchSelectedOnly, "iToolSColumnSearchSelectedOnly");
            this.iToolSColumnSearchSelectedOnly.Id = 102;
            this.iToolSColumnSearchSelectedOnly.Name = "iToolSColumnSearchSelectedOnly";
            this.iToolSColumnSearchSelectedOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolSColumnSearch_ItemClick);
            // 
            // barSubItem12
            // 
            resources.ApplyResources(this.barSubItem12, "barSubItem12");
            this.barSubItem12.Id = 106;
            this.barSubItem12.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsAllEmpty),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSelectedEmptyOnly)});
            this.barSubItem12.Name = "barSubItem12";
            // 
            // iToolsAllEmpty
            // 
            resources.ApplyResources(this.iToolsAllEmpty, "iToolsAllEmpty");
            this.iToolsAllEmpty.Id = 107;
            this.iToolsAllEmpty.Name = "iToolsAllEmpty";
            this.iToolsAllEmpty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsAllEmpty_ItemClick);
            // 
            // iToolsSelectedEmptyOnly
            // 
            resources.ApplyResources(this.iToolsSelectedEmptyOnly, "iToolsSelectedEmptyOnly");
            this.iToolsSelectedEmptyOnly.Id = 108;
            this.iToolsSelectedEmptyOnly.Name = "iToolsSelectedEmptyOnly";
            this.iToolsSelectedEmptyOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsAllEmpty_ItemClick);
            // 
            // barSubItem14
            // 
            resources.ApplyResources(this.barSubItem14, "barSubItem14");
            this.barSubItem14.Id = 115;
            this.barSubItem14.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsLoadLayout),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolSaveLayout)});
            this.barSubItem14.Name = "barSubItem14";
            // 
            // iToolsLoadLayout
            // 
            resources.ApplyResources(this.iToolsLoadLayout, "iToolsLoadLayout");
            this.iToolsLoadLayout.Id = 116;
            this.iToolsLoadLayout.Name = "iToolsLoadLayout";
            this.iToolsLoadLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolsLoadLayout_ItemClick);
            // 
            // iToolSaveLayout
            // 
            resources.ApplyResources(this.iToolSaveLayout, "iToolSaveLayout");
            this.iToolSaveLayout.Id = 117;
            this.iToolSaveLayout.Name = "iToolSaveLayout";
            this.iToolSaveLayout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolSaveLayout_ItemClick);
            // 
            // barSubItem3
            // 
            resources.ApplyResources(this.barSubItem3, "barSubItem3");
            this.barSubItem3.Id = 16;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpTopics),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpSupportedWebSite),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpSupportRequest, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpUpdateScript, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguagesMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpProductHomePage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpRegister, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpAddInManager),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpBuyNow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iDiscountCheck),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpTransferLicense, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iHelpAboutUs, true)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // iHelpTopics
            // 
            resources.ApplyResources(this.iHelpTopics, "iHelpTopics");
            this.iHelpTopics.Id = 22;
            this.iHelpTopics.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.iHelpTopics.Name = "iHelpTopics";
            this.iHelpTopics.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iHelpTopics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpTopics_ItemClick);
            // 
            // iHelpSupportedWebSite
            // 
            resources.ApplyResources(this.iHelpSupportedWebSite, "iHelpSupportedWebSite");
            this.iHelpSupportedWebSite.Id = 119;
            this.iHelpSupportedWebSite.Name = "iHelpSupportedWebSite";
            this.iHelpSupportedWebSite.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iHelpSupportedWebSite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpSupportedWebSite_ItemClick);
            // 
            // iHelpSupportRequest
            // 
            resources.ApplyResources(this.iHelpSupportRequest, "iHelpSupportRequest");
            this.iHelpSupportRequest.Id = 23;
            this.iHelpSupportRequest.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
            this.iHelpSupportRequest.Name = "iHelpSupportRequest";
            this.iHelpSupportRequest.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpSupportRequest_ItemClick);
            // 
            // iHelpUpdateScript
            // 
            resources.ApplyResources(this.iHelpUpdateScript, "iHelpUpdateScript");
            this.iHelpUpdateScript.Glyph = global::DaldaZa.Properties.Resources.ContactList2;
            this.iHelpUpdateScript.Id = 118;
            this.iHelpUpdateScript.Name = "iHelpUpdateScript";
            this.iHelpUpdateScript.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iHelpUpdateScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpUpdateScript_ItemClick);
            // 
            // iToolLanguagesMenu
            // 
            resources.ApplyResources(this.iToolLanguagesMenu, "iToolLanguagesMenu");
            this.iToolLanguagesMenu.Id = 71;
            this.iToolLanguagesMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageChinese),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageDeutsch),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageEnglish),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageSpanish),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageFrench),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguageMagyar),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolLanguagePolski)});
            this.iToolLanguagesMenu.Name = "iToolLanguagesMenu";
            this.iToolLanguagesMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iToolLanguageChinese
            // 
            resources.ApplyResources(this.iToolLanguageChinese, "iToolLanguageChinese");
            this.iToolLanguageChinese.Id = 72;
            this.iToolLanguageChinese.Name = "iToolLanguageChinese";
            this.iToolLanguageChinese.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iToolLanguageChinese.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageChinese_ItemClick);
            // 
            // iToolLanguageDeutsch
            // 
            resources.ApplyResources(this.iToolLanguageDeutsch, "iToolLanguageDeutsch");
            this.iToolLanguageDeutsch.Id = 73;
            this.iToolLanguageDeutsch.Name = "iToolLanguageDeutsch";
            this.iToolLanguageDeutsch.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iToolLanguageDeutsch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageDeutsch_ItemClick);
            // 
            // iToolLanguageEnglish
            // 
            resources.ApplyResources(this.iToolLanguageEnglish, "iToolLanguageEnglish");
            this.iToolLanguageEnglish.Id = 74;
            this.iToolLanguageEnglish.Name = "iToolLanguageEnglish";
            this.iToolLanguageEnglish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageEnglish_ItemClick);
            // 
            // iToolLanguageSpanish
            // 
            resources.ApplyResources(this.iToolLanguageSpanish, "iToolLanguageSpanish");
            this.iToolLanguageSpanish.Id = 75;
            this.iToolLanguageSpanish.Name = "iToolLanguageSpanish";
            this.iToolLanguageSpanish.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iToolLanguageSpanish.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageSpanish_ItemClick);
            // 
            // iToolLanguageFrench
            // 
            resources.ApplyResources(this.iToolLanguageFrench, "iToolLanguageFrench");
            this.iToolLanguageFrench.Id = 76;
            this.iToolLanguageFrench.Name = "iToolLanguageFrench";
            this.iToolLanguageFrench.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageFrench_ItemClick);
            // 
            // iToolLanguageMagyar
            // 
            resources.ApplyResources(this.iToolLanguageMagyar, "iToolLanguageMagyar");
            this.iToolLanguageMagyar.Id = 77;
            this.iToolLanguageMagyar.Name = "iToolLanguageMagyar";
            this.iToolLanguageMagyar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iToolLanguageMagyar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguageMagyar_ItemClick);
            // 
            // iToolLanguagePolski
            // 
            resources.ApplyResources(this.iToolLanguagePolski, "iToolLanguagePolski");
            this.iToolLanguagePolski.Id = 78;
            this.iToolLanguagePolski.Name = "iToolLanguagePolski";
            this.iToolLanguagePolski.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iToolLanguagePolski.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iToolLanguagePolski_ItemClick);
            // 
            // iHelpProductHomePage
            // 
            resources.ApplyResources(this.iHelpProductHomePage, "iHelpProductHomePage");
            this.iHelpProductHomePage.Id = 27;
            this.iHelpProductHomePage.Name = "iHelpProductHomePage";
            this.iHelpProductHomePage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpProductHomePage_ItemClick);
            // 
            // iHelpRegister
            // 
            resources.ApplyResources(this.iHelpRegister, "iHelpRegister");
            this.iHelpRegister.Id = 26;
            this.iHelpRegister.Name = "iHelpRegister";
            this.iHelpRegister.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpRegister_ItemClick);
            // 
            // iHelpAddInManager
            // 
            resources.ApplyResources(this.iHelpAddInManager, "iHelpAddInManager");
            this.iHelpAddInManager.Id = 97;
            this.iHelpAddInManager.Name = "iHelpAddInManager";
            this.iHelpAddInManager.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.iHelpAddInManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpAddInManager_ItemClick);
            // 
            // iHelpBuyNow
            // 
            resources.ApplyResources(this.iHelpBuyNow, "iHelpBuyNow");
            this.iHelpBuyNow.Id = 25;
            this.iHelpBuyNow.Name = "iHelpBuyNow";
            this.iHelpBuyNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpBuyNow_ItemClick);
            // 
            // iDiscountCheck
            // 
            resources.ApplyResources(this.iDiscountCheck, "iDiscountCheck");
            this.iDiscountCheck.Id = 120;
            this.iDiscountCheck.Name = "iDiscountCheck";
            this.iDiscountCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iDscountCheck_ItemClick);
            // 
            // iHelpTransferLicense
            // 
            resources.ApplyResources(this.iHelpTransferLicense, "iHelpTransferLicense");
            this.iHelpTransferLicense.Id = 94;
            this.iHelpTransferLicense.Name = "iHelpTransferLicense";
            this.iHelpTransferLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpTransferLicense_ItemClick);
            // 
            // iHelpAboutUs
            // 
            resources.ApplyResources(this.iHelpAboutUs, "iHelpAboutUs");
            this.iHelpAboutUs.Id = 24;
            this.iHelpAboutUs.Name = "iHelpAboutUs";
            this.iHelpAboutUs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iHelpAboutUs_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iStatusTotalContacts),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.iStatusProgressBar, global::DaldaZa.Properties.Resources.BeforeCloseStopSending, false, true, true, 243),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.pbar, global::DaldaZa.Properties.Resources.BeforeCloseStopSending, false, true, true, 248)});
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar3, "bar3");
            // 
            // iStatusTotalContacts
            // 
            resources.ApplyResources(this.iStatusTotalContacts, "iStatusTotalContacts");
            this.iStatusTotalContacts.Id = 13;
            this.iStatusTotalContacts.Name = "iStatusTotalContacts";
            this.iStatusTotalContacts.TextAlignment = System.Drawing.StringAlignment.Near;
            this.iStatusTotalContacts.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // iStatusProgressBar
            // 
            resources.ApplyResources(this.iStatusProgressBar, "iStatusProgressBar");
            this.iStatusProgressBar.Edit = this.repositoryItemProgressBar1;
            this.iStatusProgressBar.Id = 68;
            this.iStatusProgressBar.Name = "iStatusProgressBar";
            this.iStatusProgressBar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // pbar
            // 
            resources.ApplyResources(this.pbar, "pbar");
            this.pbar.Edit = this.repositoryItemMarqueeProgressBar1;
            this.pbar.Id = 0;
            this.pbar.Name = "pbar";
            this.pbar.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // repositoryItemMarqueeProgressBar1
            // 
            this.repositoryItemMarqueeProgressBar1.Name = "repositoryItemMarqueeProgressBar1";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barLargeButtonItem1
            // 
            resources.ApplyResources(this.barLargeButtonItem1, "barLargeButtonItem1");
            this.barLargeButtonItem1.Id = 2;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // iSaveAs
            // 
            this.iSaveAs.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.iSaveAs, "iSaveAs");
            this.iSaveAs.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.iSaveAs.Id = 12;
            this.iSaveAs.Name = "iSaveAs";
            // 
            // barLargeButtonItem20
            // 
            resources.ApplyResources(this.barLargeButtonItem20, "barLargeButtonItem20");
            this.barLargeButtonItem20.Id = 32;
            this.barLargeButtonItem20.Name = "barLargeButtonItem20";
            // 
            // barLinkContainerItem1
            // 
            resources.ApplyResources(this.barLinkContainerItem1, "barLinkContainerItem1");
            this.barLinkContainerItem1.Id = 81;
            this.barLinkContainerItem1.Name = "barLinkContainerItem1";
            // 
            // barLargeButtonItem2
            // 
            resources.ApplyResources(this.barLargeButtonItem2, "barLargeButtonItem2");
            this.barLargeButtonItem2.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barLargeButtonItem2.Id = 95;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            // 
            // barLargeButtonItem3
            // 
            resources.ApplyResources(this.barLargeButtonItem3, "barLargeButtonItem3");
            this.barLargeButtonItem3.CaptionAlignment = DevExpress.XtraBars.BarItemCaptionAlignment.Right;
            this.barLargeButtonItem3.Id = 122;
            this.barLargeButtonItem3.LargeGlyph = global::DaldaZa.Properties.Resources._1450013577_Pause;
            this.barLargeButtonItem3.LargeGlyphHot = global::DaldaZa.Properties.Resources._1450013459_button_black_play;
            this.barLargeButtonItem3.Name = "barLargeButtonItem3";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsClearEmailList),
            new DevExpress.XtraBars.LinkPersistInfo(this.iClearLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsSelectDuplicates, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsDuplicatedForSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsInverseSelection, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsDeleteSelected),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsEnableTAbleEditing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsMergeContactsList, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolsExportFilterOptions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolColumnChooser),
            new DevExpress.XtraBars.LinkPersistInfo(this.iToolFilterEditor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem5, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem12)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenu1_BeforePopup);
            // 
            // printingSystem1
            // 
            this.printingSystem1.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageCollection.ImageStream")));
            this.printableComponentLink1.PaperName = "VeltaRa Contact List Builder";
            this.printableComponentLink1.PrintingSystem = this.printingSystem1;
            this.printableComponentLink1.PrintingSystemBase = this.printingSystem1;
            // 
            // alertControl1
            // 
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);
            this.alertControl1.ButtonClick += new DevExpress.XtraBars.Alerter.AlertButtonClickEventHandler(this.alertControl1_ButtonClick);
            //
            // quariTixProxyServerService1
            //
            this.quariTixProxyServerService1.Credentials = null;
            this.quariTixProxyServerService1.Url = "http://proxyserverservice.veltara.example/proxyserverservice/QuariTixProxyServerService.asmx";
            this.quariTixProxyServerService1.UseDefaultCredentials = false;
            //
            // frmMain
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.splitContainerControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchengineChoice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlEmailList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetEmailList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEmailList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditURLEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControlLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupOverWriteFoundGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetFullAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUSeQUARITIXProxyServers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchTotalContactToGet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetDetailInfo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditGetEmailAddressFromWebSite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSearchCategoryList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseEndPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupSearchByOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTestProxytServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLanguageList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEndPage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchBingMaps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchEngineList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoKeywordList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink1.ImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
