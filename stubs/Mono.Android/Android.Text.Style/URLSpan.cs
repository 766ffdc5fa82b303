// Stand-in for Android.Text.Style.URLSpan (Mono.Android): a link; a tap opens its URL.
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Text.Style
{
	[Register ("android/text/style/URLSpan", DoNotGenerateAcw = true)]
	public class URLSpan : ClickableSpan
	{
		public URLSpan (string url)
		{
			URL = url;
		}

		public string URL { get; }

		public override void OnClick (View widget) => widget.Context.StartActivity (new Intent (Intent.ActionView, Android.Net.Uri.Parse (URL)));
	}
}
