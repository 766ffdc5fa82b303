// Stand-in for Android.Webkit.WebSettings (Mono.Android): a web view's settings, kept as set.
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public class WebSettings : Java.Lang.Object
	{
		internal WebSettings () { }

		public bool JavaScriptEnabled { get; set; }

		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }

		public bool DomStorageEnabled { get; set; }

		public bool DatabaseEnabled { get; set; }

		public bool AllowFileAccess { get; set; } = true;

		public bool AllowContentAccess { get; set; } = true;

		public bool AllowFileAccessFromFileURLs { get; set; }

		public bool AllowUniversalAccessFromFileURLs { get; set; }

		public CacheModes CacheMode { get; set; } = CacheModes.Default;

		public bool LoadWithOverviewMode { get; set; }

		public bool UseWideViewPort { get; set; }

		public bool BuiltInZoomControls { get; set; }

		public bool DisplayZoomControls { get; set; } = true;

		public bool LoadsImagesAutomatically { get; set; } = true;

		public bool MediaPlaybackRequiresUserGesture { get; set; } = true;

		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 14) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Chrome/120.0 Mobile Safari/537.36";

		public MixedContentHandling MixedContentMode { get; set; }

		public int TextZoom { get; set; } = 100;

		public string DefaultTextEncodingName { get; set; } = "UTF-8";

		public PluginState PluginStateValue { get; private set; }

		public void SetPluginState (PluginState state) => PluginStateValue = state;

		/// <summary>
		/// SetSupportZoom, SetSupportMultipleWindows and SetGeolocationEnabled record nothing here,
		/// unlike Android's settings, which keep each value.
		/// </summary>
		public void SetSupportZoom (bool support) { }

		public void SetSupportMultipleWindows (bool support) { }

		public void SetGeolocationEnabled (bool flag) { }

		public void SetAppCacheEnabled (bool flag) { }

		public enum PluginState
		{
			On = 0,
			OnDemand = 1,
			Off = 2,
		}
	}
}
