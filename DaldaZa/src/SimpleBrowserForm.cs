using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace CefSharp.WinForms.Example.Minimal
{
    /// <summary>
    /// The search's browser, shown inside the main window's panel. It starts loading its address
    /// at once and clears PageIsLoading when a load ends. On a list of places it opens a place's
    /// details by the link around the place's title, goes back to the list, and turns the page
    /// by the list's rel="next" link; each of these returns once the new page is loaded.
    /// </summary>
    public class SimpleBrowserForm : Form
    {
        private static readonly Regex resultLinkRegex = new Regex("<a\\s[^>]*?\\bhref=\"([^\"]*)\"[^>]*>(?:(?!</a>).)*?widget-pane-section-result-title", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        private static readonly Regex nextPageLinkRegex = new Regex("<a\\s(?=[^>]*\\brel=\"next\")[^>]*?\\bhref=\"([^\"]*)\"", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        public ChromiumWebBrowser browser;

        /// <summary>
        /// The list page a details page was opened from; null while the list is shown.
        /// </summary>
        private string contactListAddress;

        public SimpleBrowserForm(string url, ref DrasaFen.AppSettings settings)
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            browser = new ChromiumWebBrowser(url) { Dock = DockStyle.Fill };
            browser.LoadingStateChanged += browser_LoadingStateChanged;
            Controls.Add(browser);
            Visible = true;
        }

        /// <summary>
        /// Set by the caller before a load; cleared when the load ends.
        /// </summary>
        public bool PageIsLoading { get; set; }

        private void browser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
            if (!e.IsLoading)
            {
                PageIsLoading = false;
            }
        }

        /// <summary>
        /// The HTML of the page loaded last.
        /// </summary>
        public string GetHtmlSource()
        {
            return browser.GetSourceAsync().Result;
        }

        public void LoadUrl(string url)
        {
            browser.Load(url);
        }

        public void CloseBrowser()
        {
            browser.Dispose();
        }

        /// <summary>
        /// Follows the list page's rel="next" link; without one the page stays.
        /// </summary>
        public void NavigateToNextPage()
        {
            GoBackToContactListPage();
            Match next = nextPageLinkRegex.Match(GetHtmlSource());
            if (next.Success)
            {
                LoadAndWait(LinkAddress(next));
            }
        }

        /// <summary>
        /// Opens the link of the index-th place on the list page; without one the page stays.
        /// </summary>
        public void GetContactDetailsPage(int index)
        {
            GoBackToContactListPage();
            MatchCollection links = resultLinkRegex.Matches(GetHtmlSource());
            if (index < 0 || index >= links.Count)
            {
                return;
            }
            contactListAddress = browser.Address;
            LoadAndWait(LinkAddress(links[index]));
        }

        /// <summary>
        /// Reloads the list page a details page was opened from.
        /// </summary>
        public void GoBackToContactListPage()
        {
            if (contactListAddress == null)
            {
                return;
            }
            string listAddress = contactListAddress;
            contactListAddress = null;
            LoadAndWait(listAddress);
        }

        private string LinkAddress(Match link)
        {
            return new Uri(new Uri(browser.Address), WebUtility.HtmlDecode(link.Groups[1].Value)).ToString();
        }

        /// <summary>
        /// Loads url and pumps messages until the load has ended.
        /// </summary>
        private void LoadAndWait(string url)
        {
            PageIsLoading = true;
            browser.Load(url);
            while (PageIsLoading && !browser.IsDisposed)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }
    }
}
