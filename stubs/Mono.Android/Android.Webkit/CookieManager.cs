// Stand-in for Android.Webkit.CookieManager (Mono.Android): the web views' cookies, kept by URL.
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public class CookieManager : Java.Lang.Object
	{
		readonly Dictionary<string, List<string>> cookies = new ();

		CookieManager () { }

		public static CookieManager Instance { get; } = new CookieManager ();

		public bool AcceptCookie { get; private set; } = true;

		public void SetAcceptCookie (bool accept) => AcceptCookie = accept;

		public void SetAcceptThirdPartyCookies (WebView webview, bool accept) { }

		public void SetCookie (string url, string value)
		{
			lock (cookies) {
				if (!cookies.TryGetValue (url, out var list))
					cookies [url] = list = new List<string> ();
				var name = value.Split ('=') [0];
				list.RemoveAll (c => c.Split ('=') [0] == name);
				list.Add (value.Split (';') [0]);
			}
		}

		/// <summary>
		/// Looks up only the exact URL string given to SetCookie, while Android matches cookies by
		/// domain and path.
		/// </summary>
		public string GetCookie (string url)
		{
			lock (cookies)
				return cookies.TryGetValue (url, out var list) ? string.Join ("; ", list) : null;
		}

		public void RemoveAllCookies (IValueCallback callback)
		{
			lock (cookies)
				cookies.Clear ();
			callback?.OnReceiveValue (new Java.Lang.String ("true"));
		}

		public void Flush () { }
	}
}
