// Stand-in for PDFView (com.github.barteksc.pdfviewer): a view that shows a PDF document. Nothing
// draws: loading a file URI reads the document, counts its pages and shows the default page.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Com.Github.Barteksc.Pdfviewer
{
	[Register ("com/github/barteksc/pdfviewer/PDFView", DoNotGenerateAcw = true)]
	public class PDFView : global::Android.Widget.RelativeLayout
	{
		public PDFView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected PDFView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public global::Android.Net.Uri Document { get; private set; }

		public int PageCount { get; private set; }

		public int CurrentPage { get; private set; }

		public bool IsSwipeEnabled { get; private set; } = true;

		public bool IsSwipeVertical { get; private set; } = true;

		public int Spacing { get; private set; }

		public Configurator FromUri (global::Android.Net.Uri uri) => new Configurator (this, uri);

		public void JumpTo (int page) => CurrentPage = Math.Clamp (page, 0, Math.Max (0, PageCount - 1));

		internal void Load (Configurator c)
		{
			Document = c.Uri;
			IsSwipeEnabled = c.SwipeEnabled;
			IsSwipeVertical = !c.Horizontal;
			Spacing = c.SpacingValue;
			var path = c.Uri.Scheme == "file" ? c.Uri.Path : null;
			// Only file URIs are read, synchronously, and a missing file gives zero pages; the
			// library decodes in the background and also opens other URIs.
			PageCount = path != null && System.IO.File.Exists (path) ? CountPages (System.IO.File.ReadAllBytes (path)) : 0;
			JumpTo (c.Page);
		}

		/// <summary>The page objects of the document (/Type /Page, not /Pages).</summary>
		static int CountPages (byte [] pdf)
		{
			var text = System.Text.Encoding.Latin1.GetString (pdf);
			return System.Text.RegularExpressions.Regex.Matches (text, @"/Type\s*/Page(?![a-zA-Z])").Count;
		}

		[Register ("com/github/barteksc/pdfviewer/PDFView$Configurator", DoNotGenerateAcw = true)]
		public class Configurator : Java.Lang.Object
		{
			readonly PDFView view;

			internal Configurator (PDFView view, global::Android.Net.Uri uri)
			{
				this.view = view;
				Uri = uri;
			}

			internal global::Android.Net.Uri Uri { get; }

			internal bool SwipeEnabled { get; private set; } = true;

			internal bool Horizontal { get; private set; }

			internal int Page { get; private set; }

			internal int SpacingValue { get; private set; }

			public Configurator EnableSwipe (bool enableSwipe) { SwipeEnabled = enableSwipe; return this; }

			public Configurator SwipeHorizontal (bool swipeHorizontal) { Horizontal = swipeHorizontal; return this; }

			/// <summary>
			/// The flag is ignored here; the library uses it to turn double-tap zoom on or off.
			/// </summary>
			public Configurator EnableDoubletap (bool enableDoubletap) => this;

			public Configurator DefaultPage (int defaultPage) { Page = defaultPage; return this; }

			public Configurator Spacing (int spacing) { SpacingValue = spacing; return this; }

			public void Load () => view.Load (this);
		}
	}
}
