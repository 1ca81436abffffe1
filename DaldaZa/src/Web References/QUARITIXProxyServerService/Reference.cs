//------------------------------------------------------------------------------
// The client of the maker's proxy server list web service, in the form of a Visual Studio web
// reference. Its server is the maker's and is not reached from here.
//------------------------------------------------------------------------------

namespace DaldaZa.QUARITIXProxyServerService
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <remarks/>
    [WebServiceBinding(Name = "QuariTixProxyServerServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class QuariTixProxyServerService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Made on the first async call and then kept, so every later call posts its completion
        /// through the same delegate.
        /// </summary>
        private System.Threading.SendOrPostCallback GetProxyServersOperationCompleted;

        /// <remarks/>
        public event GetProxyServersCompletedEventHandler GetProxyServersCompleted;

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetProxyServers", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetProxyServers(string key)
        {
            // Makes a blocking SOAP call with the key as its only argument; the first element of
            // the reply is the service's string, and a SOAP fault or network failure throws here.
            object[] results = this.Invoke("GetProxyServers", new object[] { key });
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetProxyServersAsync(string key)
        {
            // Passes a null userState, so the completions of overlapping calls cannot be told
            // apart by UserState.
            this.GetProxyServersAsync(key, null);
        }

        /// <remarks/>
        public void GetProxyServersAsync(string key, object userState)
        {
            if ((this.GetProxyServersOperationCompleted == null))
            {
                this.GetProxyServersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProxyServersOperationCompleted);
            }
            // Returns at once; the completion callback runs later with the results or the error.
            this.InvokeAsync("GetProxyServers", new object[] { key }, this.GetProxyServersOperationCompleted, userState);
        }

        private void OnGetProxyServersOperationCompleted(object arg)
        {
            // Without a handler, the reply and any error it carries are dropped.
            if ((this.GetProxyServersCompleted != null))
            {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.GetProxyServersCompleted(this, new GetProxyServersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }

    /// <remarks/>
    public delegate void GetProxyServersCompletedEventHandler(object sender, GetProxyServersCompletedEventArgs e);

    /// <remarks/>
    public partial class GetProxyServersCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        /// <summary>
        /// Internal, so only the completion callback builds these; results holds the raw reply
        /// array.
        /// </summary>
        internal GetProxyServersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public string Result
        {
            get
            {
                // Throws when the call failed or was cancelled, so a handler should check Error
                // and Cancelled before it reads Result; otherwise the first reply element is the
                // service's string.
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
