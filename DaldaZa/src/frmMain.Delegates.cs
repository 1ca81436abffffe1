/*
 * Declares the delegate types for frmMain's operations inside the partial frmMain form class. The
 * bool-returning ones cover adding a contact, the per-list limit check and two map search
 * variants. The DialogResult-returning ones cover message boxes, and the void ones cover grid cell
 * and selection changes, bar item updates, logging, file deletion and stopping or finishing a job.
 * Each type fixes only a signature; no instances are created here.
 */
namespace DaldaZa
{
    using System.Runtime.CompilerServices;
    using DevExpress.XtraEditors;
    public partial class frmMain : DevExpress.XtraEditors.XtraForm
    {
        protected delegate bool AddNewContactDelegate(ResultItemEventArgs ri);

        protected delegate bool CheckMaximunContactPerListIsReachedDelegate();

        protected delegate void DeletePartialexportFileDelagate(string fn);

        protected delegate void RefreshFieldDelegate();

        /// <summary>
        /// Takes the same parameters as the Place API variant below, plus two trailing strings,
        /// googleMapULR and broswerInstanceName.
        /// </summary>
        protected delegate bool SearchGoogleMapPagesDelegate(System.Net.CookieContainer cookies, string useragent, string url, int MaxContactToExtract, bool useSearchEngine, QUARITIX.HttpLibrary.Proxy proxy, int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite, string googleMapULR, string broswerInstanceName);

        protected delegate bool SearchGooglePlaceAPIMapPagesDelegate(System.Net.CookieContainer cookies, string useragent, string url, int MaxContactToExtract, bool useSearchEngine, QUARITIX.HttpLibrary.Proxy proxy, int timeOut, bool extractEmailFromContactWebSite, int firstPageToNavigate, bool getDetailsInfo, bool searchForEmailOnWebSite);

        /// <summary>
        /// The select flag tells whether the given row is to be selected or unselected.
        /// </summary>
        protected delegate void SelectOrUnselectGridviewRowDeledate(DevExpress.XtraGrid.GridControl theGridControl, DevExpress.XtraGrid.Views.Grid.GridView theGridview, int row, bool select);

        /// <summary>
        /// Identifies the column by its GridColumn object; the variant that follows takes the field
        /// name as a string instead.
        /// </summary>
        protected delegate void SetGridviewRowCellValueDelegate(DevExpress.XtraGrid.GridControl theGridControl, DevExpress.XtraGrid.Views.Grid.GridView theGridview, DevExpress.XtraGrid.Columns.GridColumn columnName, int row, object columnValue);
        protected delegate void SetGridviewRowCellValueDelegate1(DevExpress.XtraGrid.GridControl theGridControl, DevExpress.XtraGrid.Views.Grid.GridView theGridview, string fieldName, int row, object columnValue);
        protected delegate System.Windows.Forms.DialogResult ShowMessageDelegate(string theMessage, string theMessageTitle, System.Windows.Forms.MessageBoxButtons messageBoxButtons, System.Windows.Forms.MessageBoxIcon messageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton defaultButton);

        /// <summary>
        /// Same as ShowMessageDelegate but without the default-button argument.
        /// </summary>
        protected delegate System.Windows.Forms.DialogResult ShowMessageDelegate2(string theMessage, string theMessageTitle, System.Windows.Forms.MessageBoxButtons messageBoxButtons, System.Windows.Forms.MessageBoxIcon messageBoxIcon);

        protected delegate void SingleTaskDelegate();

        protected delegate void StopJobsDelegate(bool Paused, bool Stop, bool showMessage);

        /// <summary>
        /// Private, unlike the protected delegates, so this one and the next are usable only inside
        /// frmMain itself and not in derived forms.
        /// </summary>
        private delegate void UpdateBarEditItemDelegate(DevExpress.XtraBars.BarEditItem ctl, object propertyValue);

        private delegate void UpdateUIDelegate(DevExpress.XtraBars.BarStaticItem ctl, object propertyValue);

        protected delegate void WriteLogLineDelagate(string str);

        protected delegate void inverseSelectionDelagate(DevExpress.XtraGrid.GridControl theGridControl, DevExpress.XtraGrid.Views.Grid.GridView theGridview);

        protected delegate void jobIsDoneDelegate();
    }
}
