/*
 * A WebView that loads a page whenever BaseUrl is assigned and then raises HtmlContentChanged;
 * each constructor installs a client that keeps clicked links inside this same view.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Webkit;

namespace TorteZa.Droid
{
	public class BindableWebView : WebView
	{

		string _baseUrl;

		public BindableWebView(Context context) : base(context)
		{
			Initialize();
		}

		public BindableWebView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize();
		}

		public BindableWebView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Initialize();
		}

		void Initialize()
		{
			SetWebViewClient(new MyWebViewClient());
		}

		public string BaseUrl
		{
			get { return _baseUrl; }
			set
			{
				// Null or empty values are ignored, keeping the previous URL and page and raising
				// no event.
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				_baseUrl = value;
				LoadUrl(_baseUrl);
				UpdatedHtmlContent();
			}
		}

		public event EventHandler HtmlContentChanged;
		void UpdatedHtmlContent()
		{
			var handler = HtmlContentChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}

	public class MyWebViewClient : WebViewClient
	{
		public override bool ShouldOverrideUrlLoading(WebView view, string url)
		{

			// Returning true after loading here keeps the navigation inside this view.
			view.LoadUrl(url);
			return true;
		}
	}
}
