using System;
using System.Net;
using System.Drawing;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.Text;


namespace QUARITIX.HttpLibrary
{
    /// <summary>
    /// These are static helpers over HttpWebRequest, and each reports failure differently: Get
    /// returns text prefixed "ERROR:", Post, GetPicture and GetFile return null, and GetStream
    /// throws.
    /// </summary>
    public class HttpClient
    {
        /// <summary>
        /// Returns true only if a TCP connection to host:port opens. host must be a literal IPv4
        /// address, because the socket is InterNetwork and IPAddress.Parse is used; a host name or
        /// IPv6 address ends in false. Every call takes at least 500 ms because of the sleep.
        /// </summary>
        public static bool SoketConnect(string host, int port)
        {
            bool Success = false;
            try
            {
                using (Socket m_sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    // SendTimeout covers send calls only; Connect is bound by the system connect
                    // timeout, so an unreachable host can block far longer than 200 ms.
                    m_sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 200);

                    // Temporary fix. Socket.Connect() not always can raise an exception when peer has closed a socket.
                    Thread.Sleep(500);

                    IPEndPoint ep = new IPEndPoint(IPAddress.Parse(host), port);
                    m_sock.Connect(ep);
                    if (m_sock.Connected)
                    {
                        Success = true;
                    }

                    // Close socket
                    m_sock.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, including a parse error, a refusal or a timeout, counts as not
                // reachable.
                Success = false;
            }

            return Success;
        }

        /// <summary>
        /// Executes HTTP GET query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <returns>Returns the response text, or an error message if failed.</returns>
        public static string Get(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout, String theEncoding)
        {

            // Redirects are followed; a null theEncoding means UTF-8.
            return Get(url, proxy, cookies, referer, userAgent, timeout, true, theEncoding);
        }

        public static string Get(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout)
        {

            // Redirects are followed and the body is decoded as UTF-8 unless a byte order mark
            // says otherwise.
            return Get(url, proxy, cookies, referer, userAgent, timeout, true, null);
        }

        /// <summary>
        /// Executes HTTP GET query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <returns>Returns the response text, or an error message if failed.</returns>
        public static string Get(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout, bool followRedirects, String theEncoding)
        {
            // A name unknown to Encoding.GetEncoding makes the call fail after the request has
            // already been sent, returning an "ERROR:" text.
            if (theEncoding == null)
            {
                theEncoding = "utf-8";
            }
            HttpWebRequest	     httpWebRequest = null;
            HttpWebResponse      httpWebResponse = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Method = "GET";
                // Timeout bounds the wait for the response, ReadWriteTimeout bounds each read of
                // the body, both in milliseconds.
                httpWebRequest.Timeout = timeout;
                httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.KeepAlive = true;
                httpWebRequest.AllowAutoRedirect = followRedirects;
                httpWebRequest.AllowWriteStreamBuffering = true;
                // Adds Accept-Encoding: gzip and unpacks gzip bodies transparently; deflate is not
                // requested.
                httpWebRequest.AutomaticDecompression = DecompressionMethods.GZip;
                if (String.IsNullOrEmpty(referer))
                {
                    referer = httpWebRequest.Address.Authority;
                }
                if (cookies != null)
                {
                    httpWebRequest.CookieContainer = cookies;
                }
                if (!String.IsNullOrEmpty(referer))
                {
                    httpWebRequest.Referer = referer;
                }

                // With a proxy, the proxy's credentials are set only when UseAuthentication is true
                // and both Username and Password differ from the empty string; without a proxy, the
                // current Windows user's credentials answer any server authentication challenge.
                if (proxy != null)
                {
                    httpWebRequest.UserAgent = userAgent;
                    WebProxy myProxy = new WebProxy(proxy.IpOrServerName, proxy.Port);
                    if (proxy.Username != string.Empty && proxy.Password != string.Empty && proxy.UseAuthentication == true)
                    {
                        myProxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                    }
                    httpWebRequest.Proxy = myProxy;
                }
                else
                {
                    httpWebRequest.Credentials = CredentialCache.DefaultNetworkCredentials;
                }

                if (!string.IsNullOrEmpty(userAgent))
                {
                    httpWebRequest.UserAgent = userAgent;
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string characterSet = httpWebResponse.CharacterSet;
                string resultType = httpWebResponse.ContentType.ToString();
                Encoding enc = Encoding.GetEncoding(theEncoding);

                // A byte order mark in the body takes precedence over theEncoding.
                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), enc, true);
                string sResponse = streamReader.ReadToEnd();

                return sResponse;
            }
            catch (Exception ex)
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }

                // Failures, including HTTP error statuses that GetResponse raises as WebException,
                // come back as "ERROR:" plus the message instead of throwing, so callers must
                // check for that prefix.
                return ("ERROR:" + ex.Message);
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
            
        }

        /// <summary>
        /// Executes HTTP GET query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <param name="followRedirects">Determines is redirects followed.</param>
        /// <returns></returns>
        public static Stream GetStream(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout, bool followRedirects)
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Method = "GET";
                httpWebRequest.Timeout = timeout;
               	httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.KeepAlive = true;
                httpWebRequest.AllowAutoRedirect = followRedirects;
                if (String.IsNullOrEmpty(referer))
                {
                    referer = httpWebRequest.Address.Authority;
                }
                if (cookies != null)
                {
                    httpWebRequest.CookieContainer = cookies;
                }
                if (!String.IsNullOrEmpty(referer))
                {
                    httpWebRequest.Referer = referer;
                }

                if (proxy != null)
                {
                    httpWebRequest.UserAgent = userAgent;
                    httpWebRequest.Proxy = new WebProxy(proxy.IpOrServerName, proxy.Port);
                    if (proxy.Username != string.Empty && proxy.Password != string.Empty && proxy.UseAuthentication == true)
                    {
                        httpWebRequest.Proxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                    }
                    else
                    {
                       // Here default credentials are used only when a proxy is set without
                       // authentication; with no proxy, no credentials are set at all.
                       httpWebRequest.Credentials = CredentialCache.DefaultNetworkCredentials;
                    }
                }

                if (!string.IsNullOrEmpty(userAgent))
                {
                    httpWebRequest.UserAgent = userAgent;
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                string characterSet = httpWebResponse.CharacterSet;
                string resultType = httpWebResponse.ContentType.ToString();
                // ISO-8859-1 maps each byte 0 to 255 to exactly one char and back, so decoding and
                // re-encoding returns the body's bytes unchanged, e.g. 0xE9 to 'é' to 0xE9. The
                // reader does not look for a byte order mark, so one is kept as bytes too.
                Encoding enc = Encoding.GetEncoding("ISO-8859-1");


                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), enc, false))
                {
                    string sResponse = streamReader.ReadToEnd();

                    // The body is fully buffered in memory so the response can be closed before
                    // the caller reads it; the returned stream starts at position 0.
                    return new MemoryStream(enc.GetBytes(sResponse));
                }
            }
            catch (Exception ex)
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }

                // Unlike Get, failures propagate to the caller.
                throw ex;
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }

        }

        /// <summary>
        /// Executes HTTP POST query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="postData">Post data.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <returns>Returns <b>null</b> if method failed.</returns>
        public static string Post(string url, Proxy proxy, CookieContainer cookies, string postData, string referer, string userAgent, int timeout)
        {
            return Post(url,proxy,cookies,postData,referer,userAgent,timeout,true);
        }

        /// <summary>
        /// Executes HTTP POST query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="postData">Post data.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <param name="followRedirects">Determines is redirects followed.</param>
        /// <returns>Returns <b>null</b> if method failed.</returns>
        public static string Post(string url, Proxy proxy, CookieContainer cookies, string postData, string referer, string userAgent, int timeout, bool followRedirects)
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                //Put post data to byte[].
                string stringData = postData;
                // ASCII turns every non-ASCII character into '?', so postData must already be
                // URL-encoded, e.g. "name=caf%C3%A9" rather than "name=café".
                byte[] requestData = System.Text.Encoding.ASCII.GetBytes(stringData);

                // Create web request
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Method = "POST";
                httpWebRequest.Timeout = timeout;
                httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.AllowAutoRedirect = followRedirects;
                httpWebRequest.KeepAlive = true;
                if (cookies != null)
                {
                    httpWebRequest.CookieContainer = cookies;
                }
                if (!String.IsNullOrEmpty(referer))
                {
                    httpWebRequest.Referer = referer;
                }
                if (proxy != null)
                {
                    // The proxy address comes from proxy.ToString(); credentials go to the proxy,
                    // not the target, whenever Username is non-empty, whatever UseAuthentication
                    // says.
                    WebProxy myProxy = new WebProxy(proxy.ToString());
                    if (!String.IsNullOrEmpty(proxy.Username))
                    {
                        myProxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                    }
                    httpWebRequest.Proxy = myProxy;
                }
                if (!string.IsNullOrEmpty(userAgent))
                {
                    httpWebRequest.UserAgent = userAgent;
                }
                httpWebRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must be set before GetRequestStream and must equal the number of
                // bytes written, or the request fails.
                httpWebRequest.ContentLength = requestData.Length;
                Stream requestStream = httpWebRequest.GetRequestStream();
                requestStream.Write(requestData, 0, requestData.Length);
                requestStream.Close();

                // Get response
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                // The body is decoded as UTF-8 unless a byte order mark says otherwise.
                return new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd();
            }
            catch (Exception)
            {
                // Any failure, including an HTTP error status, yields null, so a null result
                // cannot tell network errors from server rejections.
                return null;
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
        }

        /// <summary>
        /// Gets image from url with HTTP GET query.
        /// </summary>
        /// <param name="url">Url with image.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <returns></returns>
        public static Image GetPicture(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout)
        {
            return GetPicture(url,proxy,cookies,referer,userAgent,timeout,true);
        }

        /// <summary>
        /// Gets image from url with HTTP GET query.
        /// </summary>
        /// <param name="url">Url with image.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <param name="followRedirects">Determines is redirects followed.</param>
        /// <returns></returns>
        public static Image GetPicture(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout, bool followRedirects)
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Method = "GET";
                httpWebRequest.Timeout = timeout;
                httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.KeepAlive = true;
                httpWebRequest.AllowAutoRedirect = followRedirects;
                if (cookies != null)
                {
                    httpWebRequest.CookieContainer = cookies;
                }
                if (!String.IsNullOrEmpty(referer))
                {
                    httpWebRequest.Referer = referer;
                }
                if (proxy != null)
                {
                    WebProxy myProxy = new WebProxy(proxy.ToString());
                    if (!String.IsNullOrEmpty(proxy.Username))
                    {
                        myProxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                    }
                    httpWebRequest.Proxy = myProxy;
                }
                if (!string.IsNullOrEmpty(userAgent))
                {
                    httpWebRequest.UserAgent = userAgent;
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                // The image reads its stream for as long as it lives, so it gets a copy of the body
                // that stays open after the response is closed.
                MemoryStream body = new MemoryStream();
                httpWebResponse.GetResponseStream().CopyTo(body);
                return Bitmap.FromStream(body);
            }
            catch (Exception)
            {
                // Null covers request failures as well as bodies that are not a decodable image.
                return null;
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
        }

        /// <summary>
        /// Gets file from url with HTTP GET query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <returns></returns>
        public static Stream GetFile(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout)
        {
            return GetFile(url, proxy, cookies, referer, userAgent, timeout, true);
        }

        /// <summary>
        /// Gets file from url with HTTP GET query.
        /// </summary>
        /// <param name="url">Url.</param>
        /// <param name="proxy">Proxy settings.</param>
        /// <param name="cookies">Cookies.</param>
        /// <param name="referer">Referer.</param>
        /// <param name="userAgent">User-Agent.</param>
        /// <param name="timeout">Query timeout in milliseconds.</param>
        /// <param name="followRedirects">Determines is redirects followed.</param>
        /// <returns></returns>
        public static Stream GetFile(string url, Proxy proxy, CookieContainer cookies, string referer, string userAgent, int timeout, bool followRedirects)
        {
            HttpWebRequest httpWebRequest = null;
            HttpWebResponse httpWebResponse = null;
            try
            {
                httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Accept = "*/*";
                httpWebRequest.Method = "GET";
                httpWebRequest.Timeout = timeout;
                httpWebRequest.ReadWriteTimeout = timeout;
                httpWebRequest.KeepAlive = true;
                httpWebRequest.AllowAutoRedirect = followRedirects;
                if (cookies != null)
                {
                    httpWebRequest.CookieContainer = cookies;
                }
                if (!String.IsNullOrEmpty(referer))
                {
                    httpWebRequest.Referer = referer;
                }
                if (proxy != null)
                {
                    WebProxy myProxy = new WebProxy(proxy.ToString());
                    if (!String.IsNullOrEmpty(proxy.Username))
                    {
                        myProxy.Credentials = new NetworkCredential(proxy.Username, proxy.Password);
                    }
                    httpWebRequest.Proxy = myProxy;
                }
                if (!string.IsNullOrEmpty(userAgent))
                {
                    httpWebRequest.UserAgent = userAgent;
                }

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                //copy to memory and then returns.
                Stream receiveStream = httpWebResponse.GetResponseStream();
                // Copying into memory lets the response close in finally while the caller still
                // reads; the whole file is held in memory, so a large download costs its full
                // size.
                MemoryStream resultStream = new MemoryStream();
                receiveStream.CopyTo(resultStream);
                // CopyTo leaves the position at the end, so without this rewind the caller would
                // read zero bytes.
                resultStream.Position = 0;

                return resultStream;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (httpWebResponse != null)
                {
                    httpWebResponse.Close();
                }
            }
        }


        #region function ReadWriteStream

        /// <summary>
        /// Read data from specifiwed stream and write to another.
        /// </summary>
        /// <param name="readStream">Stream from where read.</param>
        /// <param name="writeStream">Stream where to write.</param>
        public void ReadWriteStream(Stream readStream, Stream writeStream)
        {
            // Copies in 256-byte chunks until Read returns 0, then closes both streams, so neither
            // may be used by the caller afterwards. Unlike the other members, this is an instance
            // method.
            int Length = 256;
            Byte[] buffer = new Byte[Length];
            int bytesRead = readStream.Read(buffer, 0, Length);
            // write the required bytes
            while (bytesRead > 0)
            {
                writeStream.Write(buffer, 0, bytesRead);
                bytesRead = readStream.Read(buffer, 0, Length);
            }
            readStream.Close();
            writeStream.Close();
        }

        #endregion

    }
}
