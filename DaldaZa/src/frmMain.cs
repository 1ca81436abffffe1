/*
 * Builds the main window of a contact-extraction tool that searches map services by keyword and
 * location and collects the results in a grid backed by a DataSet table. The constructor takes the
 * requested edition and sets up everything that depends on it: the edition number, the product
 * code, and the paths for the license, backup license and settings files. It then builds the
 * connection string for the bundled region and city database and sets the initial grid and layout
 * state. It reads a machine identifier and calls GetLicense before it clears the start-up flag. A
 * file path passed on the command line is not opened here; the constructor only records it for
 * later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.IO;
using CefSharp;
using System.IO.Compression;
using System.Threading;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlServerCe;
using QUARITIX.HttpLibrary;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars.Alerter;
using DaldaZa.QUARITIXProxyServerService;
using DrasaFen;


namespace DaldaZa {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class frmMain : DevExpress.XtraEditors.XtraForm {
        internal System.Windows.Forms.SaveFileDialog SaveFileDialog1;

        private BarManager barManager1;
        private Bar bar1;
        private Bar bar2;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        /// <summary>
        /// Starts false; nothing in the constructor changes it.
        /// </summary>
        private bool CancelFormClosing = false;

        private System.ComponentModel.IContainer components;

        private BarEditItem pbar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar1;
        private BarSubItem iFileMenu;
        private BarLargeButtonItem barLargeButtonItem1;
        private BarLargeButtonItem iFileImportURL;
        private BarLargeButtonItem iSaveProfileAs;
        private BarLargeButtonItem iSaveProfile;
        private BarSubItem iSearchMenu;
        private BarLargeButtonItem btnstart;
        private BarLargeButtonItem btnPause;
        private BarLargeButtonItem btnstop;
        private BarLargeButtonItem iSaveAs;
        private BarStaticItem iStatusTotalContacts;
        private BarSubItem barSubItem3;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControlEmailList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEmailList;
        private DevExpress.XtraEditors.ImageComboBoxEdit SearchEngineList;
        private System.Data.DataSet dataSetEmailList;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumnEmail;
        private System.Data.DataColumn dataColumnContactName;
        private System.Data.DataColumn dataColumnURL;
        private System.Data.DataColumn dataColumnDaterAdd;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnEmailAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnURL;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnDateAdd;
        private System.Data.DataColumn dataColumnSource;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnSource;
        private System.Data.DataColumn dataColumnGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colColumnGroup;
        internal System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit txtGroup;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BarSubItem barSubItem4;
        private BarLargeButtonItem iToolsClearEmailList;
        private BarLargeButtonItem iSearchExtractFromSelectedURLs;
        private BarLargeButtonItem iSearchSettings;
        private BarLargeButtonItem iHelpTopics;
        private BarLargeButtonItem iHelpSupportRequest;
        private BarLargeButtonItem iHelpRegister;
        private BarLargeButtonItem iHelpBuyNow;
        private BarLargeButtonItem iHelpAboutUs;
        private BarLargeButtonItem iHelpProductHomePage;
        private DevExpress.XtraEditors.RadioGroup radioGroupOverWriteFoundGroups;
        private System.Windows.Forms.Label lblScanning;
        private System.Windows.Forms.PictureBox pictureBox1;
        private BarLargeButtonItem iSaveAllAddressXML;
        private BarLargeButtonItem iSaveAllAddressHTML;
        private BarLargeButtonItem iSaveAllAddressPDF;
        private BarLargeButtonItem iSaveAllAddressRTF;
        private BarLargeButtonItem barLargeButtonItem20;
        private BarLargeButtonItem iSaveAllAddressCSV;
        private BarSubItem iToolbarSaveResults;
        private BarSubItem barSubItem6;
        private BarButtonItem iSaveSelectedAddressCSV;
        private BarButtonItem iSaveCheckedAddressCSV;
        private BarSubItem barSubItem7;
        private BarButtonItem iSaveSelectedAddressXML;
        private BarSubItem barSubItem8;
        private BarButtonItem iSaveSelectedAddressHTML;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private BarSubItem barSubItem9;
        private BarButtonItem iSaveSelectedAddressPDF;
        private BarButtonItem barButtonItem9;
        private BarSubItem barSubItem10;
        private BarButtonItem iSaveSelectedAddressRTF;
        private BarButtonItem barButtonItem10;
        private BarLargeButtonItem iSaveXML;
        private BarLargeButtonItem iSaveHTML;
        private BarLargeButtonItem uSavePDF;
        private BarLargeButtonItem iSaveRTF;
        private BarLargeButtonItem iSaveXLS;
        private BarSubItem barSubItem11;
        private BarButtonItem iSaveEmailAddreOnlyAll;
        private BarLargeButtonItem iSaveEmailAddreOnlySelected;
        private BarButtonItem iSaveEmailAddreOnlyChecked;
        private DevExpress.XtraEditors.MemoEdit memoKeywordList;
        private BarSubItem iToolsMenu;
        private BarLargeButtonItem iToolsSelectDuplicates;
        private BarLargeButtonItem iToolsInverseSelection;
        private BarLargeButtonItem iToolsDeleteSelected;
        private BarLargeButtonItem iToolFilterEditor;
        private BarLargeButtonItem iToolColumnChooser;
        private BarEditItem iStatusProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private BarLargeButtonItem ibtnImportCancel;
        private BarLargeButtonItem barLargeButtonItem6;
        private BarSubItem iToolLanguagesMenu;
        private BarCheckItem iToolLanguageChinese;
        private BarCheckItem iToolLanguageDeutsch;
        private BarCheckItem iToolLanguageEnglish;
        private BarCheckItem iToolLanguageSpanish;
        private BarCheckItem iToolLanguageFrench;
        private BarCheckItem iToolLanguageMagyar;
        private BarCheckItem iToolLanguagePolski;
        private BarSubItem barSubItem13;
        private BarLargeButtonItem iFileExit;
        private BarSubItem barSubItem1;
        private BarLargeButtonItem iOpenFile;
        private BarLinkContainerItem barLinkContainerItem1;
        private BarListItem liMostRecentFiles;
        private BarLargeButtonItem iFileNew;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLanguageList;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditEMail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditURLEmail;

        /// <summary>
        /// Flags and a counter that track why an extraction run should end: a start page past the
        /// available pages, the requested contact limit reached, or the end page reached. The
        /// constructor does not touch them, so each starts at its declared value.
        /// </summary>
        private bool CurrentSetPageIsBigerThanTotalPagesFound = false;
        private bool maximunContactToExtractReach = false;
        private int totalExtractedContact = 0;
        private bool EndPageReach = false;
        private BarCheckItem iToolsEnableTAbleEditing;
        private BarLargeButtonItem iHelpTransferLicense;
        private BarLargeButtonItem barLargeButtonItem2;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControlLog;
        private DataColumn dataColumnFirstName;
        private DataColumn dataColumn2;
        private DataColumn dataColumnCompany;
        private DataColumn dataColumn4;
        private DataColumn dataColumn5;
        private DataColumn dataColumn1;
        private DataColumn dataColumn6;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataColumn dataColumnTelephone1;
        private DataColumn dataColumnTelephone2;
        private DataColumn dataColumn13;
        private DataColumn dataColumn14;
        private DataColumn dataColumn15;
        private DataColumn dataColumn16;
        private DataColumn dataColumnBusinessHours;
        private DataColumn dataColumn18;
        private DataColumn dataColumn19;
        private DataColumn dataColumn20;
        private DataColumn dataColumn21;
        private DataColumn dataColumn22;
        private DataColumn dataColumn23;
        private DataColumn dataColumn24;
        private DataColumn dataColumn25;
        private DataColumn dataColumn26;
        private DataColumn dataColumn27;
        private DataColumn dataColumn28;
        private GridColumn colFirstName;
        private GridColumn colCompany;
        private GridColumn colLastName;
        private GridColumn colTitle;
        private GridColumn colDepartment;
        private GridColumn colAddress;
        private GridColumn colAddress2;
        private GridColumn colCity;
        private GridColumn colState;
        private GridColumn colZip;
        private GridColumn colCountry;
        private GridColumn colTelephone1;
        private GridColumn colTelephone2;
        private GridColumn colFax;
        private GridColumn colMobile;
        private GridColumn colFreePhone;
        private GridColumn colServiceOrProductDescription;
        private GridColumn colBusinessHours;
        private GridColumn colFoundationDate;
        private GridColumn colOwnerName;
        private GridColumn colPresidentName;
        private GridColumn colVicePresidentName;
        private GridColumn colMarketingResponsableName;
        private GridColumn colOwnerEmail;
        private GridColumn colPresidentEmail;
        private GridColumn colVPEmail;
        private GridColumn colNoteAboutContact;
        private GridColumn colFoundationYear;
        private GridColumn colPhoneExt;
        private DataColumn dataColumn29;
        private DataColumn dataColumn30;
        private GridColumn colBuildingName;
        private GridColumn colCounty;
        private GridColumn colContactName;
        private BarLargeButtonItem iClearLog;
        private DevExpress.XtraEditors.RadioGroup radioGroupSearchByOption;
        private System.Windows.Forms.Label label11;
        private DevExpress.XtraEditors.SpinEdit txtSearchTotalContactToGet;
        private DevExpress.XtraEditors.SpinEdit txtStartPage;
        private BarLargeButtonItem iHelpAddInManager;
        private DevExpress.XtraEditors.ComboBoxEdit cbSearchCategoryList;
        private DevExpress.XtraEditors.SpinEdit txtEndPage;
        private DevExpress.XtraEditors.CheckEdit checkEditUseEndPage;
        private BarLargeButtonItem iToolsExportFilterOptions;
        private BarLargeButtonItem iToolsMergeContactsList;
        private BarLargeButtonItem iToolSColumnSearch;
        private BarSubItem barSubItem2;
        private BarLargeButtonItem iToolSColumnSearchSelectedOnly;
        private BarSubItem barSubItem5;
        private BarLargeButtonItem iToolsSearchAndReplaceAll;
        private BarLargeButtonItem iToolsSearchAndReplaceSelectedOnly;
        private BarSubItem barSubItem12;
        private BarLargeButtonItem iToolsAllEmpty;
        private BarLargeButtonItem iToolsSelectedEmptyOnly;
        private BarLargeButtonItem iToolsSelectAll;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private BarLargeButtonItem iToolsDuplicatedForSelected;
        private BarLargeButtonItem iFilePrintSetup;
        private BarLargeButtonItem iFilePrintPreview;
        private BarLargeButtonItem iFilePrint;
        private BarLargeButtonItem iFilePrintSelectedRows;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private BarSubItem barSubItem14;
        private BarLargeButtonItem iToolsLoadLayout;
        private BarLargeButtonItem iToolSaveLayout;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private BarLargeButtonItem iHelpUpdateScript;
        private BarLargeButtonItem iHelpSupportedWebSite;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.CheckEdit checkEditGetEmailAddressFromWebSite;
        private System.Windows.Forms.LinkLabel linkLabelDefaultLocation;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.MemoEdit txtLocation;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.CheckEdit checkEditGetDetailInfo;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.SimpleButton btnAddLocation;
        private DevExpress.XtraEditors.CheckEdit checkEditUSeQUARITIXProxyServers;
        private System.Windows.Forms.LinkLabel linkLabelProxy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabelKeywordIdeas;
        private System.Windows.Forms.Label label10;
        private DataColumn dataColumnMap;
        private DataColumn dataColumn31;
        private DataColumn dataColumn32;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DataColumn dataColumn33;
        private GridColumn colSearchKeywordUsed;
        private DataColumn dataColumn34;
        private GridColumn colSearchLocation;
        private AlertControl alertControl1;
        private BarLargeButtonItem iDiscountCheck;
        private CheckEdit checkEditTestProxytServer;
        private GridColumn colLatitude;
        private GridColumn colLongitude;
        private GridColumn colMap;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit2;
        private DataColumn dataColumnRecordId;
        private GridColumn colRecordId;
        private Panel panel1;
        private LinkLabel linkChangeExtractionSpeed;
        private Button button1;
        private Button button2;
        private RadioGroup radioGroupSearchengineChoice;
        private ImageComboBoxEdit SearchBingMaps;
        private CheckEdit checkEditGetFullAddress;
        private string AppGoogleMapAPIKey = "YOUR_GOOGLE_MAPS_API_KEY";
        private QUARITIX.HttpLibrary.Proxy proxy;
        private List<QUARITIX.HttpLibrary.Proxy> proxyServers;
        private List<QUARITIX.HttpLibrary.Proxy> proxyServersNotWorking;
        private bool waittingForProxyServer;
        private bool getFullAddress;
        private List<string> useragents;
        /// <summary>
        /// Set to the moment the form object is created, not to the time of any proxy download.
        /// </summary>
        private DateTime lastProxyUpdate = DateTime.Now;
        private string countrySelected = "usa";
        /// <summary>
        /// One shared Random instance per form. Creating new instances in quick succession can
        /// repeat the same seed-based sequence.
        /// </summary>
        private System.Random rand = new System.Random();
        private DaldaZa.QUARITIXProxyServerService.QuariTixProxyServerService quariTixProxyServerService1;
        /// <summary>
        /// A threshold of 15 and a counter that starts at 0. Going by their names, pending changes
        /// are committed once the counter reaches the threshold; that logic is not in the
        /// constructor.
        /// </summary>
        private int commitChangesAfter = 15;
        private int commitChangesManager = 0;
        private bool appIsStarting = false;
        /// <summary>
        /// Declared here but not started or assigned by the constructor.
        /// </summary>
        private System.Threading.Thread t2;

        private string ComputerID = "";
        private string OurProductName = "";
        
        private string FullFilePathBackUpLicense = "";
        private string CommonApplicationData = "";
        private string ApplicationDataFolder = "";
        private string MyEncryptedFileName = "";
       
        /// <summary>
        /// Created unsignaled, so the first WaitOne blocks until some code calls Set. After each
        /// release it resets itself and lets exactly one waiter through.
        /// </summary>
        private System.Threading.AutoResetEvent are = new System.Threading.AutoResetEvent(false);
        /// <summary>
        /// Relative segment under the per-user application data path. The "..\" climbs one level,
        /// so the folder sits beside the version-specific user data folder instead of inside it.
        /// </summary>
        private string tempDBFolder = Application.UserAppDataPath + "\\..\\tempsDB\\";
        /// <summary>
        /// Contact list database file expected next to the executable in the start-up folder.
        /// </summary>
        private string dbSource = Application.StartupPath + "\\ContactListDB.sdf";

        private bool jobInProgress = false;
        private bool jobTimeOut = false;
        private bool CancelJob = false;

        /// <summary>
        /// Cookie folder under the same parent directory as the temporary database folder above.
        /// </summary>
        private string tempFolderCookies = Application.UserAppDataPath + "\\..\\Temps\\cookies";

        private string fileTitle = "";
        private string mOldFormTitle = "";

        /// <summary>
        /// Product codes for the Google, Bing and combined editions in version 2.0 and version 1.0
        /// form. ProductVersionCodeCentral starts as the Google 2.0 code, and the constructor
        /// overwrites it with the code for the edition it was given.
        /// </summary>
        private string ProductVersionCode = "MWSGMCEv2.0";
        private string ProductVersionCodeBing = "MWSBMCEv2.0";
        private string ProductVersionCodeBingAndGoogle = "MWSGBMCEv2.0";

        private string ProductVersionCodev1 = "MWSGMCEv1.0";
        private string ProductVersionCodeBingv1 = "MWSBMCEv1.0";
        private string ProductVersionCodeBingAndGooglev1 = "MWSGBMCEv1.0";

        private string ProductVersionCodeCentral = "MWSGMCEv2.0";
        private string ProductVersionCodeCentralv1 = "MWSGMCEv1.0";

        private string SharelicenseListFileName = "";


        private string settingFileName = "";

        /// <summary>
        /// Numeric edition values stored in APP_CURRENT_EDITION. The constructor assigns only 0, 2
        /// and 4, because each demo and standard pair of enum cases is mapped to the same demo
        /// value.
        /// </summary>
        private const int APP_CURRENT_EDITION_TRIALDEMO = 0;
        private const int APP_CURRENT_EDITION_STANDARD = 1;
        private const int APP_CURRENT_EDITION_Bing_Demo = 2;
        private const int APP_CURRENT_EDITION_STANDARDBing = 3;
        private const int APP_CURRENT_EDITION_STANDARGoogleAndBing_Demo = 4;
        private const int APP_CURRENT_EDITION_STANARDGoogleAndBing = 5;

        /// <summary>
        /// Format template. {0} becomes the folder that holds CountriesRegionsAndCities.sdf and {1}
        /// the database password. The constructor fills both and stores the result in the
        /// application settings.
        /// </summary>
        private string connectionString = "Data Source={0}\\CountriesRegionsAndCities.sdf;Password={1};Persist Security Info=True";
        /// <summary>
        /// Left at 0, the Google demo value, if the edition passed to the constructor matches none
        /// of the switch cases.
        /// </summary>
        private int APP_CURRENT_EDITION;
        private int editionTotal = 250;
        private string productEditionFullCode = "";
        private bool checkSerialNumber = true;
        private string serialNumbers = "";
        private DrasaFen.AppAddInManager AddInsList;
        public string AppDataPath = "";
        private bool ContactFound = true;
        private bool OpenFileOnOpen;
        /// <summary>
        /// Read once from the application settings when the field is initialized, before the
        /// constructor body runs.
        /// </summary>
        private string mrfFileName = DaldaZa.Properties.Settings.Default.RecentFilesName;
        private ExtractionRegexList myRegexScript = null;
        /// <summary>
        /// Static, so it is shared by every frmMain instance. Each new form overwrites it with its
        /// own edition argument.
        /// </summary>
        private static ENUMAppEdition AppEdition = new ENUMAppEdition();
        private string Coupon = "";
        private string productDiscount = "";
        private bool needLicense;
        private bool licenseNotForApp;
        /// <summary>
        /// Static reference that the constructor sets only when it is still null. The first form
        /// created keeps this slot even if more instances follow.
        /// </summary>
        private static frmMain defaultInstance;
        private bool saveIsInProgress = false;
        private bool proxyServerAreTested = false;
        private int testController = 0;
        private List<QUARITIX.HttpLibrary.Proxy> cleanProxyList;
        private int TaskInProgressCount = 0;
        private bool show;
        private bool PageIsLoading;
        private bool browserIsRunning;
        private int duplicateCount = 0;
        /// <summary>
        /// Holds the enum's default value, which is whichever member equals zero, until some other
        /// code assigns a choice.
        /// </summary>
        private EnumSavingOption savingOption = new EnumSavingOption();
        private DateTime start = new DateTime();

        private bool JobIsPaused = false;
        private int totalContactLoaded = 0;
        private int totalPagesVisited = 0;
        /// <summary>
        /// Not created by the constructor, so it remains null until other code assigns a
        /// dictionary.
        /// </summary>
        private Dictionary<int, string> searchLinks;   
        private DrasaFen.AppSettings mySetting;

        private DataColumn dataColumnRating;
        private DataColumn dataColumnTotalRating;
        private GridColumn colRating;
        private SpinEdit spinEditRadius;
        private Label label12;
        private BarLargeButtonItem btnExportToXlsx;
        private DataColumn dataColumnMapId;
        private DataColumn dataColumnPlaceId;
        private GridColumn colMapId;
        private GridColumn colPlaceId;
        private DataColumn dataColumnPriceLevel;
        private BarLargeButtonItem barLargeButtonItem3;
        private TextBox textBox1;
        private Label label13;
        private LinkLabel linkLabelGetStarted;
        /// <summary>
        /// Starts false, meaning no unsaved changes when the form is created.
        /// </summary>
        private bool _ifModified = false;

        /// <summary>
        /// fileNameToOpen may be empty or a path to a saved file. appEdition picks the product
        /// variant and, from that, which license and settings files are used.
        /// </summary>
        public frmMain(string fileNameToOpen, ENUMAppEdition appEdition)
        {
            // Assigned before anything else so the static edition matches this instance for all of
            // the set-up that follows.
            AppEdition = appEdition;
            // Stays true through InitializeComponent and GetLicense, and is cleared only after the
            // license step returns. Handlers that fire during construction can use it to tell
            // start-up apart from user actions.
            appIsStarting = true;
            // Updates the splash screen text before InitializeComponent so the user sees progress
            // while the many controls below are built.
            SplashScreen.AutoSplashScreen.SetStatus(DaldaZa.Properties.Resources.StartingInitializing);
            // Must run before any control field is touched. Every bar item, grid column and editor
            // declared above is null until this call creates it.
            InitializeComponent();


            ((Control)(radioGroupSearchengineChoice)).SendToBack();
            // The product name becomes a folder name in the backup license path built in the
            // switch below.
            OurProductName = Application.ProductName;
            // Both base folders end in a backslash, so file names can be appended to them
            // directly.
            this.CommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + "\\VeltaRa\\";

            this.ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
              + "\\VeltaRa\\";


            // Each case handles both the demo and the standard enum member and stores the demo
            // edition constant for both. An unmatched value skips every assignment, which leaves
            // the license paths and settingFileName as empty strings.
            switch (appEdition)
            {
                case ENUMAppEdition.BingMapsContactExtractor_Demo:
                case ENUMAppEdition.BingMapsContactExtractor_Standard:
                    APP_CURRENT_EDITION = APP_CURRENT_EDITION_Bing_Demo;
                    ProductVersionCodeCentral = ProductVersionCodeBing;
                    productEditionFullCode = "MWSBMCE-Stand1000";
                    // The backup license goes in the per-user roaming folder under the product
                    // name. The main license file goes in the machine-wide common application data
                    // folder, so all users share it.
                    FullFilePathBackUpLicense = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                             + "\\VeltaRa\\" + OurProductName + "\\" + DaldaZa.Properties.Settings.Default.LicenseBackUpFileNameBing;
                    MyEncryptedFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                         + "\\VeltaRa\\" + DaldaZa.Properties.Settings.Default.LicenseFileNameBing;
                    // The settings file name comes from application settings and is joined to the
                    // per-user data path as-is, without a separator being added.
                    settingFileName = Application.UserAppDataPath + DaldaZa.Properties.Settings.Default.AppLocalSettingsXMLFileNameBing;
                    break;
                case ENUMAppEdition.GoogleAndBingMapsContactExtractor_demo:
                case ENUMAppEdition.GoogleAndBingMapsContactExtractor:
                    APP_CURRENT_EDITION = APP_CURRENT_EDITION_STANDARGoogleAndBing_Demo;
                    ProductVersionCodeCentral = ProductVersionCodeBingAndGoogle;
                    productEditionFullCode = "MWSGBMCE-Stand1000";
                    FullFilePathBackUpLicense = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                           + "\\VeltaRa\\" + OurProductName + "\\" + DaldaZa.Properties.Settings.Default.LicenseBackUpFileNameBingGoogle;
                    MyEncryptedFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                        + "\\VeltaRa\\" + DaldaZa.Properties.Settings.Default.LicenseFileNameBingGoogle;
                    settingFileName = Application.UserAppDataPath + DaldaZa.Properties.Settings.Default.AppLocalSettingsXMLFileNameGB;
                    break;

                case ENUMAppEdition.GoogleMapsContactExtractor_Demo:
                case ENUMAppEdition.GoogleMapsContactExtractor_Standard:
                    APP_CURRENT_EDITION = APP_CURRENT_EDITION_TRIALDEMO;
                    ProductVersionCodeCentral = ProductVersionCode;
                    productEditionFullCode = "MWSGMCE-Stand1000";
                    settingFileName = Application.UserAppDataPath + DaldaZa.Properties.Settings.Default.AppLocalSettingsXMLFileName;
                    FullFilePathBackUpLicense = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                        + "\\VeltaRa\\" + OurProductName + "\\" + DaldaZa.Properties.Settings.Default.LicenseBackUpFileName;
                    MyEncryptedFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                         + "\\VeltaRa\\" + DaldaZa.Properties.Settings.Default.LicenseFileName;
                    break;
            }

            // Pumps pending window messages so the splash screen and the newly created controls
            // can repaint before the slower set-up below.
            Application.DoEvents();

            string filePath = Application.StartupPath;
            // The database password is decrypted from two application settings values and is held
            // only in this local variable and the formatted connection string.
            string key = QUARITIX.Crypto.QUARITIXStringAndFileCrypto.Decrypt(DaldaZa.Properties.Settings.Default.p, DaldaZa.Properties.Settings.Default.AppScriptPassword);
            // Writes into the runtime settings object. For example, a start-up path of C:\App
            // produces Data Source=C:\App\CountriesRegionsAndCities.sdf with the decrypted
            // password. Nothing here calls Save, so this value is not persisted to disk.
            DaldaZa.Properties.Settings.Default.CountryRegionAndCitiesConnectionString = string.Format(connectionString, filePath, key);
            // Only the list of failed proxies is created here. proxyServers and cleanProxyList
            // stay null until other code assigns them.
            proxyServersNotWorking = new List<QUARITIX.HttpLibrary.Proxy>();
            this.WindowState = FormWindowState.Maximized;
            // The results grid starts read-only. Elsewhere the table-editing check item is the
            // control that can switch this.
            this.SetGridViewEmailEditable(gridViewEmailList, false);
            // The shared add-in list file name is appended directly to the common application data
            // path.
            SharelicenseListFileName = Application.CommonAppDataPath + DaldaZa.Properties.Settings.Default.AddInListFileName;
            // Attached in code, not in the designer, and after InitializeComponent, because the
            // repository item does not exist before that call.
            this.repositoryItemButtonEditURLEmail.ButtonClick += this.repositoryItemButtonEditURLEmail_ButtonClick;
            // Only the first form constructed fills the static slot. Later instances leave it
            // pointing at the first form.
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }



            // Like the button handler above, this click handler is attached after
            // InitializeComponent has created the hyperlink editor.
            repositoryItemHyperLinkEdit2.Click += this.repositoryItemHyperLinkEdit2_Click;
            // A fixed width for the left-hand panel that holds the search options, applied after
            // the designer layout.
            splitContainerControl1.SplitterPosition = 260;


            // Any exception from the CPU identifier lookup is caught, and the identifier becomes
            // the literal "Error", so start-up continues on machines where the lookup fails.
            try
            {
                SplashScreen.AutoSplashScreen.SetStatus(DaldaZa.Properties.Resources.StartingLookingForLicense);
                GetComputerID getCID = new GetComputerID();
                this.ComputerID = getCID.getCPUID();
            }
            catch (Exception)
            {
                this.ComputerID = "Error";
            }

            // Called only after the license file paths and ComputerID have been assigned above,
            // with the splash status already showing the license lookup.
            GetLicense();

            // Cleared only after the license step, so everything from InitializeComponent up to
            // here counts as start-up.
            appIsStarting = false;

            // A null argument gets through the first test, because null is not equal to "", but
            // File.Exists returns false for null, so no flag is set. A path to a file that does
            // not exist is ignored in the same way.
            if (fileNameToOpen != "" &&
                File.Exists(fileNameToOpen))
            {
                // The file is not opened here. The constructor only records the flag and the path
                // in fileTitle so later code can open the file once the form is running.
                OpenFileOnOpen = true;
                fileTitle = fileNameToOpen;
            }

        }



    }

}
