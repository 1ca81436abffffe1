// Stand-in for CefSharp.WinForms' ChromiumWebBrowser (Chromium is a renderer, which is not
// rebuilt here). It loads a page over plain HTTP and keeps its HTML as the page source; it runs
// no JavaScript and draws nothing.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    /// <summary>
    /// A browser control. Each load runs on a worker thread; its end is reported on the thread
    /// that created the control once that thread pumps messages, as the real browser's events
    /// come after the caller's own code has run.
    /// </summary>
    public class ChromiumWebBrowser : Control
    {
        private readonly SynchronizationContext uiContext;
        private readonly CookieContainer cookies = new CookieContainer();
        private string source = "";
        private int loadNumber;

        /// <summary>
        /// Creates the browser and starts loading address.
        /// </summary>
        public ChromiumWebBrowser(string address)
        {
            uiContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext ?? new WindowsFormsSynchronizationContext();
            Load(address);
        }

        /// <summary>
        /// The address of the current page (after redirects once it has loaded).
        /// </summary>
        public string Address { get; private set; }

        public bool IsLoading { get; private set; }

        /// <summary>
        /// Sent with the requests of the loads started after it is set; none when null.
        /// </summary>
        public string UserAgent { get; set; }

        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        /// <summary>
        /// Starts loading url. A newer load replaces one still running. An error page's body
        /// becomes the source; a page that cannot be reached gives an empty source.
        /// </summary>
        public void Load(string url)
        {
            int thisLoad = ++loadNumber;
            Address = url;
            IsLoading = true;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            string userAgent = UserAgent;
            Task.Run(() =>
            {
                string html = "";
                string address = url;
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = cookies;
                    request.UserAgent = userAgent;
                    request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                    using (var response = (HttpWebResponse)request.GetResponse())
                    {
                        address = response.ResponseUri.ToString();
                        html = ReadBody(response);
                    }
                }
                catch (WebException ex) when (ex.Response is HttpWebResponse)
                {
                    using (var response = (HttpWebResponse)ex.Response)
                    {
                        html = ReadBody(response);
                    }
                }
                catch (Exception)
                {
                }
                uiContext.Post(state =>
                {
                    if (thisLoad != loadNumber || IsDisposed)
                    {
                        return;
                    }
                    source = html;
                    Address = address;
                    IsLoading = false;
                    LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
                }, null);
            });
        }

        /// <summary>
        /// The HTML of the last page loaded.
        /// </summary>
        public Task<string> GetSourceAsync()
        {
            return Task.FromResult(source);
        }

        private static string ReadBody(HttpWebResponse response)
        {
            Encoding encoding = Encoding.UTF8;
            try
            {
                if (!string.IsNullOrEmpty(response.CharacterSet))
                {
                    encoding = Encoding.GetEncoding(response.CharacterSet);
                }
            }
            catch (ArgumentException)
            {
            }
            using (var reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
