namespace QUARITIX.HttpLibrary
{
    /// <summary>
    /// A proxy server that HttpClient sends its requests through.
    /// </summary>
    public class Proxy
    {
        public string IpOrServerName { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseAuthentication { get; set; }
        /// <summary>Time out in milliseconds.</summary>
        public int TimeOut { get; set; }

        /// <summary>
        /// The proxy address in the form that WebProxy(string) accepts.
        /// </summary>
        public override string ToString()
        {
            return string.Format("http://{0}:{1}/", IpOrServerName, Port);
        }
    }
}
