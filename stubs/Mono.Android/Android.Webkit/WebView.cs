// Stand-in for Android.Webkit.WebView (Mono.Android): a view that shows web pages. Nothing is fetched or
// drawn: loading a URL records it in the history and tells the client the page started and
// finished; scripts are kept as added.
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public class WebView : Android.Widget.AbsoluteLayout
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/webkit/WebView", typeof (WebView));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public WebView (Context context) : base (context) { }

		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public WebView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		readonly List<string> history = new ();
		readonly Dictionary<string, Java.Lang.Object> interfaces = new ();
		int current = -1;
		WebViewClient client;
		WebChromeClient chromeClient;
		IDownloadListener downloadListener;

		public WebSettings Settings { get; } = new WebSettings ();

		public string Url => current >= 0 ? history [current] : null;

		public string OriginalUrl => Url;

		public string Title { get; private set; }

		public int Progress { get; private set; }

		public IReadOnlyDictionary<string, Java.Lang.Object> JavascriptInterfaces => interfaces;

		public event EventHandler<DownloadEventArgs> Download;

		public void SetWebViewClient (WebViewClient client) => this.client = client;

		public WebViewClient WebViewClient => client;

		public void SetWebChromeClient (WebChromeClient client) => chromeClient = client;

		public WebChromeClient WebChromeClient => chromeClient;

		public void SetDownloadListener (IDownloadListener listener) => downloadListener = listener;

		public void AddJavascriptInterface (Java.Lang.Object obj, string interfaceName) => interfaces [interfaceName] = obj;

		public void RemoveJavascriptInterface (string name) => interfaces.Remove (name);

		public virtual void LoadUrl (string url)
		{
			if (current < history.Count - 1)
				history.RemoveRange (current + 1, history.Count - current - 1);
			history.Add (url);
			current = history.Count - 1;
			Load (url);
		}

		/// <summary>
		/// The headers are dropped here, and PostUrl below drops its body; Android sends both with
		/// the request.
		/// </summary>
		public void LoadUrl (string url, IDictionary<string, string> additionalHttpHeaders) => LoadUrl (url);

		public void PostUrl (string url, byte [] postData) => LoadUrl (url);

		public void LoadData (string data, string mimeType, string encoding) => LoadUrl ("data:" + mimeType + "," + data);

		public void LoadDataWithBaseURL (string baseUrl, string data, string mimeType, string encoding, string historyUrl) => LoadUrl (baseUrl ?? "about:blank");

		/// <summary>
		/// Runs the callbacks synchronously inside the caller, so OnPageFinished has already run
		/// when LoadUrl, GoBack, GoForward or Reload return; Android reports them later, as the
		/// page loads.
		/// </summary>
		void Load (string url)
		{
			Progress = 0;
			client?.OnPageStarted (this, url, null);
			Progress = 100;
			chromeClient?.OnProgressChanged (this, 100);
			client?.OnPageFinished (this, url);
		}

		/// <summary>A link on the page is followed: the client may take it over, else the view loads it.</summary>
		public void FollowLink (string url)
		{
			if (client == null || !client.ShouldOverrideUrlLoading (this, url))
				LoadUrl (url);
		}

		/// <summary>The page starts a download: the listener and Download handlers hear it.</summary>
		public void StartDownload (string url, string userAgent, string contentDisposition, string mimetype, long contentLength)
		{
			downloadListener?.OnDownloadStart (url, userAgent, contentDisposition, mimetype, contentLength);
			Download?.Invoke (this, new DownloadEventArgs (url, userAgent, contentDisposition, mimetype, contentLength));
		}

		public bool CanGoBack () => current > 0;

		public bool CanGoForward () => current < history.Count - 1;

		public void GoBack ()
		{
			if (!CanGoBack ())
				return;
			current--;
			Load (history [current]);
		}

		public void GoForward ()
		{
			if (!CanGoForward ())
				return;
			current++;
			Load (history [current]);
		}

		public void Reload ()
		{
			if (Url != null)
				Load (Url);
		}

		public void StopLoading () { }

		public void ClearCache (bool includeDiskFiles) { }

		public void ClearHistory ()
		{
			if (current < 0)
				return;
			var url = history [current];
			history.Clear ();
			history.Add (url);
			current = 0;
		}

		public void Destroy () { }

		public void OnPause () { }

		public void OnResume () { }

		/// <summary>
		/// The script is not run, and a given callback always receives the string null, whereas
		/// Android passes the script's result as JSON.
		/// </summary>
		public void EvaluateJavascript (string script, IValueCallback resultCallback) => resultCallback?.OnReceiveValue (new Java.Lang.String ("null"));

		public static void SetWebContentsDebuggingEnabled (bool enabled) { }
	}
}
