using System;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>Starts stubs/BentralEllyBizBox/server.py on a free 127.0.0.1 port and stops it after.</summary>
    public class WebStandIn : StandIn
    {
        public string Url { get; }

        public WebStandIn() : base("BentralEllyBizBox/server.py", "--port 0")
        {
            Url = FirstLine.Substring(FirstLine.IndexOf("http://", StringComparison.Ordinal));
        }
    }
}
