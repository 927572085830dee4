/*
 * Adapts a TLS-capable HTTP client to the WebRequest API by turning property sets into client
 * request parameters and running the transfer on a background thread. GetResponse or
 * GetRequestStream starts PerformRequest through ExecuteResponse, and PerformRequest sets up the
 * proxy, cookies and credentials before TryPerformRequest issues the method call. The client's
 * events feed the response body into _ResponseStrm, check header size and status line, follow
 * redirects into _RealUri and route server certificate checks. Two ManualResetEvents link the
 * threads: _CanSendStream holds the send until the request body is ready, and
 * _CanReturnResponseObj releases GetResponse once a body starts, the call ends or an error is
 * stored. Most setters call CheckPerformedRequest, so every setting must be made before the
 * request starts.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.IO;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Reflection;
using System.Runtime.Serialization;
using System.Net;

namespace SecureBlackbox.HTTP
{
	public class SBBHttpWebRequest : WebRequest
	{
        /// <summary>
        /// Raised for the server certificate only when no ServerCertificateValidationCallback is
        /// set; the handler's verdict in Validate becomes _ServerAuthenticated.
        /// </summary>
        public event SBX509.TSBCertificateValidateEvent OnCertificateValidate;

        internal SBHTTPSClient.TElHTTPSClient _Client = null;
        internal SBCookieMgr.TElCookieManager _CookieMgr = null;
        /// <summary>
        /// _Uri is the address given at creation and is always the URL sent; _RealUri starts equal
        /// to it and then follows redirects and the Address setter, so cookies, proxy choice and
        /// credential lookup use the final address.
        /// </summary>
        internal Uri _Uri = null;	
		internal Uri _RealUri = null;
		internal CookieContainer _CookieContainer = null;		
		/// <summary>
		/// Created by GetRequestStream, or empty by TryPerformRequest for a buffered POST or PUT that
		/// never asks for a body stream; it stays null for other such requests.
		/// </summary>
		internal HttpMemoryStream _RequestStrm = null;
		/// <summary>
		/// Receives every body chunk from OnData and is what the response object reads from.
		/// </summary>
		internal HttpMemoryStream _ResponseStrm = null;
		/// <summary>
		/// Filled from the status line in OnReceivingHeaders, so it is null until the first
		/// response headers arrive.
		/// </summary>
		internal Version _HttpVersion = null;
		internal bool _ClientAuthenticated = false;
		internal bool _ServerAuthenticated = false;
		
		private string _ConnectionGroupName = null;
		private ICredentials _Credentials = null;
		private SBBHttpWebResponse _Response = null;
		private IWebProxy _WebProxy = null;
		private string _Method = "GET";
		private bool _SendChunked = false;
        private System.Net.Security.RemoteCertificateValidationCallback _CertValidationCallback = null;
		private bool _UseDefaultCredentials = false;
		private bool _AllowReadStreamBuffering = false;
		private bool _AllowWriteStreamBuffering = true;
		private bool _PreAuthenticate = false;
		/// <summary>
		/// Set at the start of PerformRequest on the worker thread and read by setters and
		/// GetResponse on the caller's thread, hence volatile.
		/// </summary>
		private volatile bool _RequestPerformed = false;
        /// <summary>
        /// Read by OnClientProgress on every progress tick to cancel the transfer; set by Abort and
        /// Close.
        /// </summary>
        private volatile bool _Cancel = false;
        private volatile bool _Closed = false;
        /// <summary>
        /// False while the latest response status is 401, which keeps OnDocumentBegin from
        /// releasing GetResponse on an authentication challenge body, and OnData from keeping it.
        /// </summary>
        private volatile bool _Authorized = false;
        /// <summary>
        /// Header names handled by dedicated properties or by the client itself; the Headers getter
        /// leaves them out of custom headers and the setter ignores keys that match these lowercase
        /// entries.
        /// </summary>
        private static string[] SkipHeadersList = new string[] { 
			"accept", 
			"connection", 
			"content-length", 
			"content-type", 
			"expect", 
			"date", 
			"host",
			"if-modified-since", 
			"range", 
			"referer", 
			"transfer-encoding",
			"user-agent" };

		/// <summary>
		/// In kilobytes, as OnReceivingHeaders multiplies it by 1024; -1 turns the check off and 0
		/// makes PerformRequest refuse to run.
		/// </summary>
		private int _MaximumResponseHeadersLength = HttpWebRequest.DefaultMaximumResponseHeadersLength;
		/// <summary>
		/// Milliseconds, default 300000 (five minutes); only stored and validated within this
		/// class.
		/// </summary>
		private int _ReadWriteTimeout = 300000;
		/// <summary>
		/// Released by OnDocumentBegin, by TryPerformRequest after the call when read buffering is
		/// on, or by PerformRequest after storing an error and when the request ends; GetResponse
		/// waits on it.
		/// </summary>
		private ManualResetEvent _CanReturnResponseObj = new ManualResetEvent(false);
		/// <summary>
		/// Passed to the request stream in GetRequestStream; TryPerformRequest waits on it before
		/// sending a body.
		/// </summary>
		private ManualResetEvent _CanSendStream = new ManualResetEvent(false);
		private HttpContinueDelegate _ContinueDelegate = null;
        /// <summary>
        /// Holds the WebException from the background request when it was not answered by a retry;
        /// GetResponse then throws it instead of returning a response.
        /// </summary>
        private System.Exception BravoException = null;
        private bool BravoHadException = false;

		internal SBBHttpWebRequest() : this(null) {}

		internal SBBHttpWebRequest(Uri uri)
		{
			// Both start as the given address; a null uri comes from the parameterless
			// constructor.
			_Uri = _RealUri = uri;
			_Client = new SBHTTPSClient.TElHTTPSClient();
			// Hooks every client event before any request so body data, headers, redirects and
			// certificate checks all pass through this instance.
			_Client.OnProgress += new SBUtils.TSBProgressEvent(OnClientProgress);
			_Client.OnCertificateValidate += new SBX509.TSBCertificateValidateEvent(OnClientCertificateValidate);
			_Client.OnRedirection += new SBHTTPSClient.TSBHTTPRedirectionEvent(OnRedirection);
			_Client.OnReceivingHeaders += new SBHTTPSCommon.TSBHTTPHeadersEvent(OnReceivingHeaders);
			_Client.OnDocumentBegin += new SBUtils.TNotifyEvent(OnDocumentBegin);
			_Client.OnData += new SBSSLCommon.TSBDataEvent(OnData);
			_Client.MaxRedirections = -1;
			_Client.MaxRedirections = 50;
			// Off by default so credentials are not sent in advance; the PreAuthenticate setter
			// turns it on.
			_Client.PersistentAuthHeader = false;
			_Client.HTTPVersion = SBHTTPSConstants.TSBHTTPVersion.hvHTTP11;
			_ResponseStrm = new HttpMemoryStream(HttpStreamMode.Read);
			// SocketTimeout is copied only here, so a later Timeout change does not reach the
			// response stream's read timeout.
			_ResponseStrm.ReadTimeout = _Client.SocketTimeout;
		}

        /// <summary>
        /// Closes the connection and both streams; the flags are set in finally so even a failing
        /// close leaves the request marked closed and cancelled for TryPerformRequest and
        /// OnClientProgress.
        /// </summary>
        internal void Close() {
            try {
                _Client.Close(false);
                if (_RequestStrm != null)
                    _RequestStrm.Close();
                if (_ResponseStrm != null)
                    _ResponseStrm.Close();
            }
            finally {
               _Closed = true;
               _Cancel = true;
            }
        }

		/// <summary>
		/// Called by the client for each body chunk; the chunks are appended in arrival order so
		/// readers see the body as it streams in. As in OnDocumentBegin, the body of a redirect or a
		/// 401 challenge is left out, because it is not the final response's.
		/// </summary>
		private void OnData(Object Sender, byte[] Buffer)
		{
			if ((_Client.ServerStatusCode / 100 != 3) && _Authorized)
				_ResponseStrm.Append(Buffer);
		}

		/// <summary>
		/// Runs for every header block, including redirect and 401 responses, and also refreshes
		/// _Authorized from the current status code.
		/// </summary>
		private void OnReceivingHeaders(Object Sender, SBStringList.TElStringList Headers)
		{
			// Headers.Text covers the whole header block; with a limit of 64 a block longer than
			// 65536 characters is rejected.
			if ((MaximumResponseHeadersLength > 0) && (Headers.Text.Length > MaximumResponseHeadersLength*1024))
				throw new WebException("Maximum response headers length exceeded", WebExceptionStatus.MessageLengthLimitExceeded);
            _Authorized = !(_Client.ServerStatusCode == 401);
            if (Headers.Count == 0)
				throw new WebException("Empty headers received", WebExceptionStatus.ProtocolError);
			// The first line is the status line, e.g. "HTTP/1.1 200 OK" splits into three parts,
			// while "HTTP/1.1 200" has only two and is rejected as malformed.
			string value = Headers.get_Strings(0);
			string[] parts = value.Split(new char[]{' '});
			if (parts.Length < 3)
				throw new WebException("Wrong headers received", WebExceptionStatus.ProtocolError);
			// Only HTTP/1.0 and 1.1 are accepted, compared case-insensitively; any other version
			// aborts the response.
			switch (parts[0].ToUpper())
			{
				case "HTTP/1.0":
					_HttpVersion = HttpVersion.Version10;
					break;
				case "HTTP/1.1":
					_HttpVersion = HttpVersion.Version11;
					break;
				default :
					throw new WebException("Unsupported HTTP protocol version", WebExceptionStatus.ProtocolError);
			}
		}

		/// <summary>
		/// In streaming mode GetResponse is released as soon as the body starts, so the caller can
		/// read while data still arrives.
		/// </summary>
		private void OnDocumentBegin(Object Sender)
		{
            // A 3xx status (e.g. 302/100 = 3) or a 401 is skipped, because that body belongs to a
            // redirect or a challenge and not to the final response.
            if (!_AllowReadStreamBuffering && (_Client.ServerStatusCode / 100 != 3) && _Authorized)
			{
				// Cookies are copied before the waiter is released so the container already holds
				// them when GetResponse returns.
				ReadCookies();
				_CanReturnResponseObj.Set();
			}
		}
		
		/// <summary>
		/// Every redirect the client offers is allowed, within its MaxRedirections limit, and
		/// _RealUri is moved to the new target.
		/// </summary>
		private void OnRedirection(Object Sender, string OldURL, ref string NewURL, ref bool AllowRedirection)
		{
			AllowRedirection = true;
			_RealUri = new System.Uri(NewURL);
		}

        /// <summary>
        /// Converts each library certificate to X509Certificate2 and builds a .NET chain from the
        /// first one; an empty chain makes netcoll[0] throw.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Chain ToNetX509Chain(SBX509.TElX509CertificateChain chain)
        {
            System.Security.Cryptography.X509Certificates.X509Certificate2Collection netcoll = new System.Security.Cryptography.X509Certificates.X509Certificate2Collection();
            for (int i = 0; i < chain.Count; i++)
            {
                System.Security.Cryptography.X509Certificates.X509Certificate2 cert = chain.get_Certificates(i).ToX509Certificate2(true);
                netcoll.Add(cert);
            }
            System.Security.Cryptography.X509Certificates.X509Chain result = new System.Security.Cryptography.X509Certificates.X509Chain();
            result.Build(netcoll[0]);
            return result;
        }

        /// <summary>
        /// Picks one of three checks in order: the .NET callback, then the OnCertificateValidate
        /// event, then a plain .NET chain build. Each path sets both _ServerAuthenticated and the
        /// library verdict.
        /// </summary>
        private void OnClientCertificateValidate(object Sender, SBX509.TElX509Certificate Certificate, ref SBX509.TSBCertificateValidity Validate, ref int Reason)
        {
            Reason = 0;
            if (_CertValidationCallback != null)
            {
                // The callback gets the leaf certificate and a chain built from it, with the
                // peer's other certificates in ExtraStore so intermediates can be found.
                System.Security.Cryptography.X509Certificates.X509Certificate2 netCert = Certificate.ToX509Certificate2(true);
                System.Security.Cryptography.X509Certificates.X509Chain callbackChain = new System.Security.Cryptography.X509Certificates.X509Chain();
                if (Certificate.Chain != null)
                {
                    for (int i = 0; i < Certificate.Chain.Count; i++)
                        callbackChain.ChainPolicy.ExtraStore.Add(Certificate.Chain.get_Certificates(i).ToX509Certificate2(true));
                }
                // A failed build is reported to the callback as RemoteCertificateChainErrors,
                // and a certificate for another host as RemoteCertificateNameMismatch.
                System.Net.Security.SslPolicyErrors policyErrors = callbackChain.Build(netCert)
                    ? System.Net.Security.SslPolicyErrors.None
                    : System.Net.Security.SslPolicyErrors.RemoteCertificateChainErrors;
                if (!MatchesHost(netCert))
                    policyErrors |= System.Net.Security.SslPolicyErrors.RemoteCertificateNameMismatch;
                _ServerAuthenticated = _CertValidationCallback(this, netCert, callbackChain, policyErrors);
                Validate = _ServerAuthenticated ? SBX509.TSBCertificateValidity.cvOk : SBX509.TSBCertificateValidity.cvInvalid;
            }
            else if (OnCertificateValidate != null)
            {
                OnCertificateValidate(this, Certificate, ref Validate, ref Reason);
                _ServerAuthenticated = Validate == SBX509.TSBCertificateValidity.cvOk;
            }
            else
            {
                // With no callback or handler, the certificate is accepted only if .NET can build
                // a chain for it using the machine's trust settings plus the peer's intermediates,
                // and it is issued for the host.
                System.Security.Cryptography.X509Certificates.X509Chain netChain = new System.Security.Cryptography.X509Certificates.X509Chain();
                if (Certificate.Chain != null)
                {
                    for (int i = 0; i < Certificate.Chain.Count; i++)
                        netChain.ChainPolicy.ExtraStore.Add(Certificate.Chain.get_Certificates(i).ToX509Certificate2(true));
                }
                System.Security.Cryptography.X509Certificates.X509Certificate2 serverCert = Certificate.ToX509Certificate2(true);
                _ServerAuthenticated = netChain.Build(serverCert) && MatchesHost(serverCert);
                Validate = _ServerAuthenticated ? SBX509.TSBCertificateValidity.cvOk : SBX509.TSBCertificateValidity.cvInvalid;
            }
        }

        /// <summary>
        /// True when the certificate is issued for the host of _RealUri: one of its subject
        /// alternative names, or its DNS name, is the host itself or a "*." wildcard for the host's
        /// first label.
        /// </summary>
        private bool MatchesHost(System.Security.Cryptography.X509Certificates.X509Certificate2 cert)
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            names.Add(cert.GetNameInfo(X509NameType.DnsName, false));
            foreach (X509Extension extension in cert.Extensions)
                if (extension.Oid.Value == "2.5.29.17")
                    foreach (string line in extension.Format(true).Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        names.Add(line.Substring(line.IndexOf('=') + 1).Trim());
            string host = _RealUri.Host;
            int dot = host.IndexOf('.');
            foreach (string name in names)
                if (String.Equals(name, host, StringComparison.OrdinalIgnoreCase)
                    || (name.StartsWith("*.") && dot > 0 && String.Equals(name.Substring(1), host.Substring(dot), StringComparison.OrdinalIgnoreCase)))
                    return true;
            return false;
        }

		/// <summary>
		/// Called by the client during transfer; passing _Cancel out lets Abort and Close stop a
		/// running request.
		/// </summary>
		private void OnClientProgress(Object Sender, Int64 Total, Int64 Current, ref bool Cancel)
		{
			Cancel = _Cancel;
		}

		#region Bravo extensions
		/// <summary>
		/// Trusted certificates the client uses to check the server; passed straight through to the
		/// client.
		/// </summary>
		public SBCustomCertStorage.TElCustomCertStorage CertStorage 
		{
			get { return _Client.CertStorage; }
			set { _Client.CertStorage = value; }
		}
		public SBCustomCertStorage.TElCustomCertStorage ClientCertStorage 
		{
			get { return _Client.ClientCertStorage; }
			set { _Client.ClientCertStorage = value; }
		}
		/// <summary>
		/// The suite negotiated on the current connection, read from the client.
		/// </summary>
		public short CipherSuite { get { return (short)_Client.CipherSuite; } }
		public bool get_CipherSuites(short Index) { return _Client.get_CipherSuites(Index); }
		public void set_CipherSuites(short Index, bool Value) { _Client.set_CipherSuites(Index, Value); }
		public int GetCipherSuitePriority(short Index) { return _Client.get_CipherSuitePriorities(Index); }
		public void SetCipherSuitePriority(short Index, int Value) { _Client.set_CipherSuitePriorities(Index, Value); }
		public short CompressionAlgorithm { get { return (short)_Client.CompressionAlgorithm; } }
		public bool get_CompressionAlgorithms(short Index) { return _Client.get_CompressionAlgorithms(Index); }
		public void set_CompressionAlgorithms(short Index, bool Value) { _Client.set_CompressionAlgorithms(Index, Value); }
		public short CurrentVersion { get { return (short)_Client.CurrentVersion; } }
		/// <summary>
		/// Stored and returned as the client's version flags cast to short.
		/// </summary>
		public short Versions { get { return (short)_Client.Versions; } set { _Client.Versions = value; } }
		public SBSSLCommon.TElClientSSLExtensions Extensions { get { return _Client.Extensions; } }
		public SBSSLCommon.TElCustomSSLExtensions PeerExtensions { get { return _Client.PeerExtensions; } }
		#endregion
		
		#region Public interface
		/// <summary>
		/// Only stored; nothing in this class uses it when connecting.
		/// </summary>
		public override string ConnectionGroupName
		{
			get
			{
                return _ConnectionGroupName;
			}
			set
			{
				_ConnectionGroupName = value;
			}
		}

		/// <summary>
		/// Stored in upper case, since TryPerformRequest compares it against upper-case method
		/// names; null or empty is rejected.
		/// </summary>
		public override string Method
		{
			get
			{
				return _Method;
			}
			set
			{
				if ((value == null) || (value == ""))
					throw new ArgumentException("Wrong property value");
				_Method = value.ToUpper();
			}
		}

		public override Uri RequestUri
		{
			get
			{
				return _Uri;
			}
		}
		
	    /// <summary>
	    /// Maps to the client's ContentLength; GetRequestStream treats a negative value as unknown.
	    /// </summary>
	    public override long ContentLength
	    {
	        get { return _Client.RequestParameters.ContentLength; }
	        set { _Client.RequestParameters.ContentLength = value; }
	    }

		public override string ContentType
		{
			get { return _Client.RequestParameters.ContentType; }
			set { _Client.RequestParameters.ContentType = value; }
		}

		/// <summary>
		/// -1 means no timeout and maps to a socket timeout of 0; the getter maps 0 back to -1, so
		/// setting 0 reads back as -1.
		/// </summary>
		public override int Timeout
		{
			get
			{
                int sTimeout = _Client.SocketTimeout;
				return sTimeout == 0 ? -1 : sTimeout;
			}

			set
			{
				if (value == -1)
					_Client.SocketTimeout = 0;
				else
					_Client.SocketTimeout = value;
			}
		}

		/// <summary>
		/// No cache is used: the getter always returns a new BypassCache policy and the setter
		/// always throws.
		/// </summary>
		public override System.Net.Cache.RequestCachePolicy CachePolicy
		{
			get
			{
				return new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache);
			}

			set
			{
				throw new  NotSupportedException("The property is not supported");
			}
		}

		/// <summary>
		/// Guards every setter that changes how the request is sent; once PerformRequest has
		/// started the request is fixed.
		/// </summary>
		private void CheckPerformedRequest()
		{
			if (_RequestPerformed)
				throw new InvalidOperationException("Request is already performed");
		}

		public string Accept
		{
            get { return _Client.RequestParameters.Accept; }
			set 
			{ 
				CheckPerformedRequest();
				_Client.RequestParameters.Accept = value; 
			}
		}

		/// <summary>
		/// Setting this changes only _RealUri, which drives cookies, proxy and credential lookup,
		/// while the URL sent still comes from _Uri.
		/// </summary>
		public Uri Address
		{
			get
			{
				return _RealUri;
			}
			set
			{
				CheckPerformedRequest();
				_RealUri = value;
			}
		}
		
		/// <summary>
		/// The setter stores -1 for true, which the client reads as no fixed limit, and 0 for
		/// false; any nonzero value reads back as true.
		/// </summary>
		public bool AllowAutoRedirect
		{
			get
			{
				return _Client.MaxRedirections != 0;
			}
			set
			{
				CheckPerformedRequest();
				_Client.MaxRedirections = value ? -1 : 0;
			}
		}

		/// <summary>
		/// The getter converts each stored library certificate into a new X509Certificate2 on every
		/// call, so changes to the returned collection are not written back.
		/// </summary>
		public X509CertificateCollection ClientCertificates
		{
			get
			{
				System.Security.Cryptography.X509Certificates.X509Certificate2[] certs = new System.Security.Cryptography.X509Certificates.X509Certificate2[_Client.ClientCertStorage.Count];
				for (int i = 0; i < _Client.ClientCertStorage.Count; i++)
				{
					SBX509.TElX509Certificate cert = _Client.ClientCertStorage.get_Certificates(i);
					certs[i] = cert.ToX509Certificate2(true);
				}
				X509CertificateCollection result = new X509CertificateCollection(certs);
				return result;
			}

			set
			{
				CheckPerformedRequest();
				if (value == null)
					throw new ArgumentNullException();
                if (value.Count == 0)
                    _Client.ClientCertStorage = null;

				// A fresh memory storage replaces whatever was set, including the null stored for
				// an empty collection; each item must be an X509Certificate2 or the cast throws.
				SBCustomCertStorage.TElMemoryCertStorage storage = new SBCustomCertStorage.TElMemoryCertStorage();
				_Client.ClientCertStorage = storage;
				for (int i = 0; i < value.Count; i++)
				{
					SBX509.TElX509Certificate x509 = new SBX509.TElX509Certificate();
					x509.FromX509Certificate2((System.Security.Cryptography.X509Certificates.X509Certificate2)value[i]);
					storage.Add(x509, true);
				}
			}
		}

		public string Connection
		{
			get
			{
				return _Client.RequestParameters.Connection;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.Connection = value;
			}
		}

		/// <summary>
		/// Called by TryPerformRequest when the server answers with status 100.
		/// </summary>
		public HttpContinueDelegate ContinueDelegate
		{
			get
			{
                return _ContinueDelegate;
			}

			set
			{
				CheckPerformedRequest();
				_ContinueDelegate = value;
			}
		}

		public CookieContainer CookieContainer
		{
			get
			{
                return _CookieContainer;
			}

			// A non-null container gets a new library cookie manager on the client; null removes
			// the manager so WriteCookies and ReadCookies do nothing.
			set
			{
				CheckPerformedRequest();
				if (value != null)
				{
					_CookieMgr = new SBCookieMgr.TElCookieManager();
					_Client.CookieManager = _CookieMgr;
				}
				else
				{
					_Client.CookieManager = null;
					_CookieMgr = null;
				}

				_CookieContainer = value;
			}
		}

		public override ICredentials Credentials
		{
			get
			{
                return _Credentials;
			}

			set
			{
				CheckPerformedRequest();
				_Credentials = value;
			}
		}

		/// <summary>
		/// Stored as a request parameter; "date" is in SkipHeadersList, so it does not show up
		/// through Headers.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return _Client.RequestParameters.Date;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.Date = value;
			}
		}

		/// <summary>
		/// Kept as a custom header rather than a dedicated parameter, so the getter looks it up by
		/// name in CustomHeaders.
		/// </summary>
		public string Expect
		{
			get
			{
				return SBHTTPSCommon.TElHTTPUtils.GetHeaderByName(_Client.RequestParameters.CustomHeaders, "Expect");
			}

			set
			{
				CheckPerformedRequest();
				SBHTTPSCommon.TElHTTPUtils.SetHeaderByName(_Client.RequestParameters.CustomHeaders, "Expect", value);
			}
		}

		/// <summary>
		/// True only after a response object exists, which GetResponse or an error path creates.
		/// </summary>
		public bool HaveResponse
		{
			get
			{
				return _Response != null;
			}
		}

		/// <summary>
		/// Combines custom headers without the skipped names with the headers the client keeps as
		/// separate parameters; IfUnmodifiedSince is converted back to HTTP date text.
		/// </summary>
		public override WebHeaderCollection Headers
		{
			get
			{
				WebHeaderCollection result = Utils.GetHeaders(_Client.RequestParameters.CustomHeaders, SkipHeadersList);
				result.Add(HttpRequestHeader.AcceptCharset, _Client.RequestParameters.AcceptCharset);
				result.Add(HttpRequestHeader.AcceptLanguage, _Client.RequestParameters.AcceptLanguage);
				result.Add(HttpRequestHeader.Authorization, _Client.RequestParameters.Authorization);
				result.Add(HttpRequestHeader.IfMatch, _Client.RequestParameters.IfMatch);
				result.Add(HttpRequestHeader.IfNoneMatch, _Client.RequestParameters.IfNoneMatch);
				result.Add(HttpRequestHeader.IfUnmodifiedSince, SBHTTPSCommon.TElHTTPUtils.DateTimeToHTTPTime(_Client.RequestParameters.IfUnmodifiedSince));
				return result;
			}

			set
			{
				CheckPerformedRequest();
				// Headers with a dedicated client parameter are stored there; every other key is
				// appended to CustomHeaders, so setting twice adds duplicates instead of replacing
				// them.
				NameObjectCollectionBase.KeysCollection keys = value.Keys;
				foreach (string key in keys)
				{
					if (Array.IndexOf<string>(SkipHeadersList, key) >= 0) continue;
						
					string valuestr = value[key];
					switch (key.ToLower())
					{
						case "accept-charset" :
							_Client.RequestParameters.AcceptCharset = valuestr;
							break;
						case "accept-language":
							_Client.RequestParameters.AcceptLanguage = valuestr;
							break;
						case "authorization":
							_Client.RequestParameters.Authorization = valuestr;
							break;
						case "if-match":
							_Client.RequestParameters.IfMatch = valuestr;
							break;
						case "if-none-match":
							_Client.RequestParameters.IfNoneMatch = valuestr;
							break;
						case "if-unmodified-since":
							_Client.RequestParameters.IfUnmodifiedSince = SBHTTPSCommon.TElHTTPUtils.HTTPTimeToDateTime(valuestr);
							break;
						default:
							_Client.RequestParameters.CustomHeaders.Add(key, valuestr);
							break;
					}
				}
			}
		}

		public string Host
		{
			get
			{
				return _Client.RequestParameters.Host;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.Host = value;
			}
		}

		public DateTime IfModifiedSince
		{
			get
			{
				return _Client.RequestParameters.IfModifiedSince;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.IfModifiedSince = value;
			}
		}

		/// <summary>
		/// True for any policy except disabled; the setter picks preferred keep-alive or disabled.
		/// </summary>
		public bool KeepAlive
		{
			get
			{
				return _Client.KeepAlivePolicy != SBHTTPSClient.TSBHTTPKeepAlivePolicy.kpKeepAlivesDisabled;
			}

			set
			{
				CheckPerformedRequest();
				if (value)
					_Client.KeepAlivePolicy = SBHTTPSClient.TSBHTTPKeepAlivePolicy.kpPreferKeepAlive;
				else
					_Client.KeepAlivePolicy = SBHTTPSClient.TSBHTTPKeepAlivePolicy.kpKeepAlivesDisabled;
			}
		}

		/// <summary>
		/// Only positive limits are accepted; redirects are turned off through AllowAutoRedirect
		/// instead.
		/// </summary>
		public int MaximumAutomaticRedirections
		{
			get
			{
				return _Client.MaxRedirections;
			}

			set
			{
                if (value <= 0)
					throw new ArgumentException();
				CheckPerformedRequest();
				_Client.MaxRedirections = value;
			}
		}

		public int MaximumResponseHeadersLength
		{
			get
			{
                return _MaximumResponseHeadersLength;
			}

			set
			{
				CheckPerformedRequest();
				// -1 is the lowest accepted value, since it disables the size check in
				// OnReceivingHeaders.
				if (value < -1)
					throw new ArgumentOutOfRangeException();
				_MaximumResponseHeadersLength = value;
			}
		}

		/// <summary>
		/// Same client field as ContentType, but an empty value reads back as null.
		/// </summary>
		public string MediaType
		{
			get
			{
				string mtype = _Client.RequestParameters.ContentType;
				return String.IsNullOrEmpty(mtype) ? null: mtype;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.ContentType = value;
			}
		}

		/// <summary>
		/// Also turns on the client's persistent auth header, and changes PerformRequest so
		/// credentials are set before the first send instead of after a 401.
		/// </summary>
		public override bool PreAuthenticate
		{
			get
			{
                return _PreAuthenticate;
			}

			set
			{
				CheckPerformedRequest();
				_PreAuthenticate = value;
				_Client.PersistentAuthHeader = value;
			}
		}

		public Version ProtocolVersion
		{
			get
			{
				// Anything other than HTTP/1.1 on the client reads as 1.0; the setter likewise
				// maps every version except 1.1 to 1.0.
				return _Client.HTTPVersion == SBHTTPSConstants.TSBHTTPVersion.hvHTTP11 ? HttpVersion.Version11 : HttpVersion.Version10;
			}

			set
			{
				CheckPerformedRequest();
                _Client.HTTPVersion = value == HttpVersion.Version11 ? SBHTTPSConstants.TSBHTTPVersion.hvHTTP11 : SBHTTPSConstants.TSBHTTPVersion.hvHTTP10;
			}
		}

		/// <summary>
		/// Only stored here; AdjustProxy asks it for a proxy for the final address when the request
		/// starts.
		/// </summary>
		public override IWebProxy Proxy
		{
			get
			{
                return _WebProxy;
			}

			set
			{
				CheckPerformedRequest();
				_WebProxy = value;
			}
		}

		/// <summary>
		/// Always reports false; only setting true throws.
		/// </summary>
		public bool Pipelined
		{
			get
			{
				return false;
			}

			set
			{
				CheckPerformedRequest();
				if (value) throw new NotSupportedException("Pipelining is not supported");
			}
		}

		public int ReadWriteTimeout
		{
			get
			{
				return _ReadWriteTimeout;
			}

			set
			{
				CheckPerformedRequest();
				if (value <= 0)
					throw new ArgumentOutOfRangeException();
				_ReadWriteTimeout = value;
			}
		}

		public string Referer
		{
			get
			{
				var referer = _Client.RequestParameters.Referer;
				return String.IsNullOrEmpty(referer) ? null: referer;
			}

			set
			{
				this.CheckPerformedRequest();
				this._Client.RequestParameters.Referer = value;
			}
		}

		public bool SendChunked
		{
			get
			{
                return _SendChunked;
			}

			set
			{
				CheckPerformedRequest();
				_SendChunked = value;
			}
		}

		public System.Net.Security.RemoteCertificateValidationCallback ServerCertificateValidationCallback
		{
			get
			{
                return _CertValidationCallback;
			}

			set
			{
				CheckPerformedRequest();
				_CertValidationCallback = value;
			}
		}

		/// <summary>
		/// No ServicePoint is exposed; always null.
		/// </summary>
		public ServicePoint ServicePoint
		{
			get
			{
				return null;
			}
		}

		public bool SupportsCookieContainer
		{
			get
			{
				return true;
			}
		}

		public string TransferEncoding
		{
			get
			{
				return null;
			}

			set
			{
				throw new NotSupportedException();
			}
		}

		public bool UnsafeAuthenticatedConnectionSharing
		{
			get
			{
				return false;
			}

			set
			{
				if (value) throw new NotSupportedException();
			}
		}

		public override bool UseDefaultCredentials
		{
			get
			{
                return _UseDefaultCredentials;
			}

			set
			{
				CheckPerformedRequest();
				_UseDefaultCredentials = value;
			}
		}

		public string UserAgent
		{
			get
			{
				var agent = _Client.RequestParameters.UserAgent;
				return String.IsNullOrEmpty(agent) ? null : agent;
			}

			set
			{
				CheckPerformedRequest();
				_Client.RequestParameters.UserAgent = value;
			}
		}

		/// <summary>
		/// Any non-None value turns on the client's compression, and the getter then reports GZip
		/// and Deflate together.
		/// </summary>
		public DecompressionMethods AutomaticDecompression 
		{ 
			get 
			{
				if (_Client.UseCompression == true)
					return DecompressionMethods.GZip | DecompressionMethods.Deflate;
				else
					return DecompressionMethods.None;
			}
			
			set 
			{ 
				this.CheckPerformedRequest();
				_Client.UseCompression = (value != DecompressionMethods.None);
			} 
		}
		
		public int ContinueTimeout 
		{ 
			get 
			{ 
				return 0; 
			} 
			set 
			{ 
				throw new NotSupportedException(); 
			} 
		}
		
		/// <summary>
		/// True holds GetResponse until the whole transfer ends; false releases it from
		/// OnDocumentBegin once the body begins.
		/// </summary>
		public bool AllowReadStreamBuffering 
		{ 
			get 
			{ 
                return _AllowReadStreamBuffering;
			}
			set 
			{ 
				CheckPerformedRequest();
				_AllowReadStreamBuffering = value;
			} 
		}
		
		/// <summary>
		/// True collects the body in memory and sends it in one call; false makes TryPerformRequest
		/// send it as chunked data.
		/// </summary>
		public bool AllowWriteStreamBuffering 
		{ 
			get 
			{ 
                return _AllowWriteStreamBuffering;
			} 
			set 
			{ 
				CheckPerformedRequest();
				_AllowWriteStreamBuffering = value;
			}
		}
		
        /// <summary>
        /// All overloads default to the "bytes" unit and widen int to long before building the
        /// header.
        /// </summary>
        public void AddRange(int range) { AddRange((long)range); }

        public void AddRange(long range) { AddRange("bytes", range); }

        public void AddRange(int from, int to) { AddRange((long)from, (long)to); }

        public void AddRange(long from, long to) { AddRange("bytes", from, to); }

        public void AddRange(string rangeSpecifier, int range) { AddRange(rangeSpecifier, (long)range); }

        /// <summary>
        /// Adds a raw header line: range 500 gives "Range: bytes=500-", from offset 500 to the end,
        /// and range -500 gives "Range: bytes=-500", the last 500 bytes.
        /// </summary>
        public void AddRange(string rangeSpecifier, long range)
		{
            if (rangeSpecifier == null)
				throw new ArgumentNullException();
			StringBuilder builder = new StringBuilder();
			builder.Append("Range: ");
			builder.Append(rangeSpecifier);
			builder.Append('=');
			builder.Append(range);
			if (range >= 0)
				builder.Append('-');
			_Client.RequestParameters.CustomHeaders.Add(builder.ToString());
		}

        public void AddRange(string rangeSpecifier, int from, int to) { AddRange(rangeSpecifier, (long)from, (long)to); }

        /// <summary>
        /// from must be non-negative and not above to, e.g. (100, 199) gives "Range: bytes=100-199"
        /// while (200, 100) throws.
        /// </summary>
        public void AddRange(string rangeSpecifier, long from, long to)
		{
            if (rangeSpecifier == null)
                throw new ArgumentNullException();
            if (!(from <= to && from >= 0) || to < 0)
                throw new ArgumentOutOfRangeException();
            StringBuilder builder = new StringBuilder();
            builder.Append("Range: ");
            builder.Append(rangeSpecifier);
            builder.Append('=');
            builder.Append(from);
            builder.Append('-');
            builder.Append(to);
            _Client.RequestParameters.CustomHeaders.Add(builder.ToString());
		}
		#endregion
		
		#region Internals
		/// <summary>
		/// All response headers are copied, since the skip list passed is empty.
		/// </summary>
		internal WebHeaderCollection GetResponseHeaders()
		{
			return Utils.GetHeaders(_Client.ResponseHeaders, new string[0]);
		}
		
		#region Cookie handling
		/// <summary>
		/// A .NET cookie version 1 maps to library format 2 and every other version to 3;
		/// SBBCookieVersionToNet maps 2 back to 1 and anything else to 0.
		/// </summary>
		private int NetCookieVersionToSBB(int version)
		{
			return (version == 1) ? 2 : 3;
		}
		
		private int SBBCookieVersionToNet(int version)
		{
			return (version == 2) ? 1 : 0;
		}

		/// <summary>
		/// Copies every field of a .NET cookie into a library cookie; a null CommentUri becomes an
		/// empty string.
		/// </summary>
		private SBCookieMgr.TElCookie NetCookieToSBB(Cookie cookie)
		{
			SBCookieMgr.TElCookie result = new SBCookieMgr.TElCookie();
			result.Comment = cookie.Comment;
			result.CommentURL = cookie.CommentUri != null ? cookie.CommentUri.ToString() : "";
			result.Domain = cookie.Domain;
			result.Expires = cookie.Expires;
			result.Format = NetCookieVersionToSBB(cookie.Version);
			result.HTTPOnly = cookie.HttpOnly;
			result.Name = cookie.Name;
			result.Path = cookie.Path;
			result.Port = cookie.Port;
			result.Value = cookie.Value;
			result.Secure = cookie.Secure;
			result.Persistent = (cookie.Expires == DateTime.MinValue);
			return result;
		}
		
		/// <summary>
		/// Copies name and value always, and each optional field only when its bit is set in
		/// Included; Secure starts from whether the final address is HTTPS and is replaced only
		/// when bit 128 is set.
		/// </summary>
		private Cookie SBBCookieToNet(SBCookieMgr.TElCookie cookie)
		{
			Cookie result = new Cookie();
			result.Version = SBBCookieVersionToNet(cookie.Format);
			result.Name = cookie.Name;
			result.Value = cookie.Value;
			result.Secure = (_RealUri.Scheme == Uri.UriSchemeHttps);
			if ((cookie.Included & 32) == 32)
				result.Path = cookie.Path;
			if ((cookie.Included & 16) == 16)
				result.Domain = cookie.Domain;
			if ((cookie.Included & 1) == 1)
				result.Comment = cookie.Comment;
			if ((cookie.Included & 4) == 4)
				result.Expires = cookie.Expires;
			if ((cookie.Included & 1024) == 1024)
				result.HttpOnly = cookie.HTTPOnly;
			if ((cookie.Included & 64) == 64)
				result.Port = cookie.Port;
			if ((cookie.Included & 128) == 128)
				result.Secure = cookie.Secure;
			// The comment URL needs the same bit as Comment and a non-empty value, so no Uri is
			// built from an empty string.
			if ((cookie.Included & 1) == 1 && !String.IsNullOrEmpty(cookie.CommentURL))
				result.CommentUri = new Uri(cookie.CommentURL);
			return result;
		}
	/// <summary>
	/// Replaces the manager's contents with one domain named after the request host holding the
	/// container's cookies for _Uri, so stale cookies from an earlier request are not sent.
	/// </summary>
	private void WriteCookies()
	{
	    // Cookies are sent only when a container is set; an empty match leaves the manager
	    // untouched.
	    if (_CookieContainer == null)
		return;
	    var coll = _CookieContainer.GetCookies(_Uri);
	    if (coll.Count == 0)
		return;
	    var domain = new SBCookieMgr.TElCookieDomain();
	    domain.Domain = _Uri.Host;
	    _CookieMgr.Clear();
	    _CookieMgr.AddDomain(domain);
	    for (int i = 0; i < coll.Count; i++)
	    {
		SBCookieMgr.TElCookie cookie = NetCookieToSBB(coll[i]);
		domain.AddCookie(cookie);
	    }
	}
	
	/// <summary>
	/// Copies every cookie the manager holds, from every domain, into the container under the URL
	/// that Utils.ExtractURL derives from the final address.
	/// </summary>
	private void ReadCookies()
	{
	    if (_CookieContainer == null)
		return;
	    var url = new Uri(Utils.ExtractURL(_RealUri));
	    for (int i = 0; i < _CookieMgr.DomainCount; i++)
	    {
		var domain = _CookieMgr.get_Domains(i);
		for (int j = 0; j < domain.CookieCount; j++)
		{
		    var cookie = SBBCookieToNet(domain.get_Cookies(j));
		    _CookieContainer.Add(url, cookie);
		}
	    }
	}
	#endregion

	/// <summary>
	/// Picks a proxy for the final address; HTTPS goes through a tunnel to the proxy host and port,
	/// plain HTTP through the client's HTTP proxy settings.
	/// </summary>
	private void AdjustProxy()
	{
	    // No proxy, a bypassed address or a null result from GetProxy leaves the client connecting
	    // directly.
	    if (_WebProxy == null || _WebProxy.IsBypassed(_RealUri))
		return;
	    var proxy = _WebProxy.GetProxy(_RealUri);
	    if (proxy == null)
		return;
		
	    if (_RealUri.Scheme == Uri.UriSchemeHttps)
	    {
		_Client.UseWebTunneling = true;
		_Client.WebTunnelAddress = proxy.Host;
		_Client.WebTunnelPort = proxy.Port;
	    }
	    else
	    {
		_Client.UseHTTPProxy = true;
		_Client.HTTPProxyHost = proxy.Host;
		_Client.HTTPProxyPort = proxy.Port;
	    }
	}

        /// <summary>
        /// Chooses a scheme and a NetworkCredential, loads them into the client and returns true;
        /// returns false when no credential fits, so callers can give up.
        /// </summary>
        private bool AdjustAuthentication()
        {
            // UseDefaultCredentials takes priority over any Credentials set.
            var Credentials = _UseDefaultCredentials ? CredentialCache.DefaultCredentials : _Credentials;

            if (Credentials == null)
                return false;

            NetworkCredential credential = null;
            string Method;
            // Before any response there is no challenge, so schemes are tried in the order NTLM,
            // DIGEST, BASIC and the first one the credentials answer for wins.
            if (_PreAuthenticate)
            {
                Method = "NTLM";
                credential = Credentials.GetCredential(_RealUri, Method);
                if (credential == null)
                {
                    Method = "DIGEST";
                    credential = Credentials.GetCredential(_RealUri, Method);
                }
                if (credential == null)
                {
                    Method = "BASIC";
                    credential = Credentials.GetCredential(_RealUri, Method);
                }
                if (credential == null)
                    return false;
            }
            else
            {
                string s = null;
                // Otherwise the scheme comes from the last response's challenge: "Digest
                // realm=..." gives "Digest", and a bare scheme such as "NTLM" is taken whole.
                s = SBHTTPSCommon.TElHTTPUtils.GetHeaderByName(_Client.ResponseHeaders, "www-authenticate");
                if (String.IsNullOrEmpty(s))
                    return false;

                int pos = s.IndexOf(' ');
                Method = pos > 0 ? s.Substring(0, pos) : s;
                credential = Credentials.GetCredential(_RealUri, Method);
                if (credential == null)
                    return false;
            }

            // Compared in upper case, so a challenge written "Basic" or "basic" selects the same
            // branch; an unknown scheme throws instead of returning false.
            switch (Method.ToUpper())
            {
                case "BASIC":
                    _Client.RequestParameters.Username = credential.UserName;
                    _Client.RequestParameters.Password = credential.Password;
                    _Client.UseDigestAuth = false;
                    _Client.UseNTLMAuth = false;
                    break;
                case "DIGEST":
                    _Client.RequestParameters.Username = credential.UserName;
                    _Client.RequestParameters.Password = credential.Password;
                    _Client.UseDigestAuth = true;
                    _Client.UseNTLMAuth = false;
                    break;
                case "NTLM":
                    // NTLM needs the domain in the user name, e.g. domain CORP and user anna
                    // become "CORP\anna".
                    _Client.RequestParameters.Username = credential.Domain + "\\" + credential.UserName;
                    _Client.RequestParameters.Password = credential.Password;
                    _Client.UseDigestAuth = false;
                    _Client.UseNTLMAuth = true;
                    break;
                default:
                    throw new WebException("Unsupported authentication scheme: " + Method, WebExceptionStatus.ProtocolError);
            }

            _ClientAuthenticated = true;
            return true;
	}

	/// <summary>
	/// Runs on the worker thread: waits for the body if needed, issues the call for _Method against
	/// _Uri, turns library errors into WebException, and then marks the response complete or fails
	/// on the status.
	/// </summary>
	private void TryPerformRequest()
	{
		int status = 0;
		string url = _Uri.ToString();
		// Without write buffering the body is always sent as a stream, even when SendChunked is
		// false.
		bool chunked = _SendChunked || !_AllowWriteStreamBuffering;
		if (_RequestStrm != null && _Method != "GET" && _Method != "HEAD")
		{
			// Waits until the request stream signals _CanSendStream, so a body method never sends
			// before the caller has written its data.
			_CanSendStream.WaitOne();
		}
		// A buffered POST or PUT body is switched from write to read mode so the client can read
		// it and learn its length; one whose stream was never asked for is sent empty, as if the
		// caller had opened and closed it.
		if (_AllowWriteStreamBuffering && (_Method == "POST" || _Method == "PUT"))
		{
			if (_RequestStrm == null)
			{
				_RequestStrm = new HttpMemoryStream(HttpStreamMode.Write, _CanSendStream, null);
				_RequestStrm.Close();
			}
			_RequestStrm.Mode = HttpStreamMode.Read;
			_RequestStrm.AllowReadLength = true;
		}
		// Close may run while this thread waits above; in that case nothing is sent.
		if (_Closed) 
		    return;
		try
		{		
            switch (_Method)
			{
		    	case "POST" :
		    	    // Chunked sends pass no stream; the body is pulled through OnDynamicDataNeeded
		    	    // as the client needs it.
		    	    status = (chunked) ? _Client.Post(url) : _Client.Post(url, _RequestStrm, true);
		    	    break;
		    	case "PUT" :
					status = (chunked) ? _Client.Put(url) : _Client.Put(url, _RequestStrm, true);
                    break;
		    	case "GET" :
                    status = _Client.Get(url);
                    break;
		    	case "HEAD" :
                    status = _Client.Head(url);
                    break;
		    	case "DELETE" :
                    status = _Client.Delete(url);
                    break;
		    	case "OPTIONS" :
                    status = _Client.Options(url);
                    break;
		    	case "TRACE" :
                    status = _Client.Trace(url);
                    break;
		    	default :
                    throw new NotSupportedException("HTTP method not supported: " + _Method);
			}
			// With read buffering GetResponse is released only here, after the whole body has
			// arrived.
			if (_AllowReadStreamBuffering)
			{
				_CanReturnResponseObj.Set();
			}
		}
		catch (ObjectDisposedException)
		{
		    // Disposed objects are expected once Close has run and are ignored then; otherwise the
		    // error is rethrown.
		    if (!_Closed)
				throw;
		}
		catch (SBSimpleSSL.EElSSLClientConnectionLostError e)
		{
			// status is still 0 at this point, because the client call threw before returning a
			// value.
			throw new WebException("Server returned error code: " + status, e, WebExceptionStatus.ConnectionClosed, null);
		}
		catch (SBHTTPSClient.EElHTTPSClientError e)
		{
			WebExceptionStatus ws;
			// The listed library error codes are mapped to specific WebExceptionStatus values and
			// all others to ProtocolError; the 100353 case depends on whether the final address is
			// HTTPS.
			switch (e.ErrorCode)
			{
				case 100353:
					ws = _RealUri.Scheme == Uri.UriSchemeHttps ? WebExceptionStatus.SecureChannelFailure : WebExceptionStatus.ConnectFailure;
					break;
				case 100354:
					ws = WebExceptionStatus.SendFailure;
					break;
				case 100356:
				case 100357:
				case 100359:
				case 100360:
				case 100361:
					ws = WebExceptionStatus.ServerProtocolViolation;
					break;
				default:
					ws = WebExceptionStatus.ProtocolError;
					break;
			}
			// A response object is attached so callers can still read status and headers from the
			// WebException.
			_Response = new SBBHttpWebResponse(this);
			throw new WebException("Server returned error code: " + status, e, ws, _Response);
		}
		catch (Exception e)
		{
			throw new WebException("Communication Exception", e);
		}
		// A 100 status is passed to ContinueDelegate when one is set; with no delegate, 100/100 =
		// 1 is not 2, so it is treated as an error.
		if (status == 100 && _ContinueDelegate != null)
		{
			_ContinueDelegate(status, GetResponseHeaders());
		}
		else if (status / 100 != 2 && !_Closed)
		{
		    _Response = new SBBHttpWebResponse(this);
		    throw new WebException("Server returned error code: " + status, null, WebExceptionStatus.ProtocolError, _Response);
		}
		else
		{
			// Marks the body as finished so readers of the response stream stop waiting for more
			// data.
			_ResponseStrm.SetEndOfStream();
		}
	}

    /// <summary>
    /// Runs once on the worker thread started by ExecuteResponse; it fixes the settings, prepares
    /// the proxy, cookies and optional pre-authentication, sends, and retries once after a 401.
    /// </summary>
    protected virtual void PerformRequest()
    {
        // Set before anything else so setters called from now on throw and ExecuteResponse does
        // not start a second thread.
        _RequestPerformed = true;
        try
        {
            if (MaximumResponseHeadersLength == 0)
                throw new WebException("MaximumResponseHeadersLength is set to 0", WebExceptionStatus.MessageLengthLimitExceeded);

            AdjustProxy();

            WriteCookies();

            // With PreAuthenticate, credentials must be found before the first send or the request
            // fails at once.
            if (_PreAuthenticate && !AdjustAuthentication())
                throw new System.Net.WebException("Pre authentication failed");
            TryPerformRequest();
            _Authorized = true;
        }
        catch (WebException e) {
            // A 401 without pre-authentication is answered once: AdjustAuthentication reads the
            // challenge from the failed response, and the request is sent again with credentials.
            if (e.Response != null && ((e.Response as SBBHttpWebResponse).StatusCode == HttpStatusCode.Unauthorized)
                && !_PreAuthenticate)
            {
                try
                {
                    if (AdjustAuthentication())
                    {
                        TryPerformRequest();
                    }
                    else
                    {
                        // The error is stored instead of thrown, because it occurs on the worker
                        // thread; setting the event wakes GetResponse so it can return.
                        BravoException = e;
                        BravoHadException = true;
                        _CanReturnResponseObj.Set();
                    }
                }
                catch (WebException retryError)
                {
                    // An error from the second try, or an unknown scheme, is stored the same way;
                    // the Set at the end of this method wakes GetResponse.
                    BravoException = retryError;
                    BravoHadException = true;
                }
            }
            else
            {
                BravoException = e;
                BravoHadException = true;
                _CanReturnResponseObj.Set();
            }
        }
        // A finished request also wakes GetResponse when no body started it.
        _CanReturnResponseObj.Set();
	}
	
	/// <summary>
	/// Starts PerformRequest on a new thread unless it has already begun; called both by
	/// GetRequestStream in streaming mode and by GetResponse.
	/// </summary>
	internal void ExecuteResponse()
	{
		if (_RequestPerformed == false)
		{
			Thread thread = new Thread(PerformRequest);
			thread.Start();
		}
	}
	#endregion
		
		#region Overrides
	/// <summary>
	/// Starts the request if needed and waits until a body starts, the request ends or the worker
	/// stores an error; that error is thrown, otherwise the response object is returned.
	/// </summary>
	public override WebResponse GetResponse()
    {
        ExecuteResponse();
        _CanReturnResponseObj.WaitOne();
        if (_Response == null)
            _Response = new SBBHttpWebResponse(this);
        if (BravoHadException)
        {
            throw BravoException;
        }
        return _Response;
	}

	/// <summary>
	/// Sets _Cancel so the next progress tick stops the transfer, and asks the client to cancel the
	/// request right away.
	/// </summary>
	public override void Abort()
	{
		_Cancel = true;
		_Client.CancelRequest();
	}

	/// <summary>
	/// Fills the client's buffer from the request stream; the count returned by GetData tells the
	/// client how many bytes are ready.
	/// </summary>
	private void OnDynamicDataNeeded(Object Sender, byte[] Buffer, Int32 ToRead, ref Int32 Read)
	{
		Read = _RequestStrm.GetData(Buffer, 0, ToRead);
	}
	
	/// <summary>
	/// Checks that a body is allowed and its length is known, then creates the stream; in streaming
	/// mode it also starts the request so data flows while the caller writes.
	/// </summary>
	public override Stream GetRequestStream()
	{
		if (_Method == "GET" || _Method == "HEAD")
			throw new ProtocolViolationException("Method not supported for " + _Method + " requests");
	    if (_Cancel)
			throw new WebException("Request already cancelled");
		if (_RequestPerformed)
			throw new InvalidOperationException("Request already submited");
		// Keep-alive POST or PUT without write buffering needs either a ContentLength or
		// SendChunked; both unset is rejected.
		if (KeepAlive && (!AllowWriteStreamBuffering) && (ContentLength == -1) && (!SendChunked) && (_Method == "PUT" || _Method == "POST"))
			throw new ProtocolViolationException();
		if (!AllowWriteStreamBuffering && (ContentLength < 0) && (!SendChunked))
			throw new ProtocolViolationException("When AllowWriteStreamBuffering is false ContentLength should have possitive value or SendChunked should be set to true");
		// Only unbuffered chunked sends stream live; every other case keeps the body in memory
		// until TryPerformRequest sends it.
		bool write_mode = !AllowWriteStreamBuffering && SendChunked;
		// The stream holds _CanSendStream so it can release the waiting TryPerformRequest; in
		// streaming mode it is given the event a second time.
		_RequestStrm = new HttpMemoryStream(HttpStreamMode.Write, _CanSendStream, write_mode ? _CanSendStream : null);
		_RequestStrm.ChangeModeOnClose = write_mode;
		// The data callback is attached for every send that TryPerformRequest streams (SendChunked,
		// or no write buffering), since only then does the client pull the body during the send.
		if (_SendChunked || !AllowWriteStreamBuffering)
			_Client.OnDynamicDataNeeded += new SBHTTPSClient.TSBHTTPDynamicDataNeededEvent(OnDynamicDataNeeded);
		if (write_mode)
			ExecuteResponse();
		return _RequestStrm;
	}

	/// <summary>
	/// Adds every non-public instance field found by reflection to the serialization data, leaving
	/// out fields of type ICredentials so credentials are not stored.
	/// </summary>
	protected override void GetObjectData(SerializationInfo serializationInfo, StreamingContext streamingContext)
	{
		base.GetObjectData(serializationInfo, streamingContext);
		
		FieldInfo[] dataFields = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
		foreach (FieldInfo fInfo in dataFields)
		{
			if (fInfo.FieldType != typeof(ICredentials))
				serializationInfo.AddValue(fInfo.Name, fInfo.GetValue(this));
		}
	}
		#endregion
	}
}
