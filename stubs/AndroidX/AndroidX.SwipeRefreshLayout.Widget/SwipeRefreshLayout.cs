// Stand-in for AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout (AndroidX): pull to refresh. A
// pull (PerformRefresh, as the user would) shows the spinner and raises Refresh; the app sets
// Refreshing back when done.
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
	[Register ("androidx/swiperefreshlayout/widget/SwipeRefreshLayout", DoNotGenerateAcw = true)]
	public class SwipeRefreshLayout : ViewGroup
	{
		IOnRefreshListener listener;

		protected SwipeRefreshLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public SwipeRefreshLayout (Context context) : base (context) { }

		public SwipeRefreshLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public bool Refreshing { get; set; }

		public event EventHandler Refresh;

		public void SetOnRefreshListener (IOnRefreshListener listener) => this.listener = listener;

		/// <summary>
		/// Spinner colours and offset are ignored in this stub; nothing is drawn.
		/// </summary>
		public void SetColorSchemeResources (params int [] colorResIds) { }

		public void SetColorSchemeColors (params int [] colors) { }

		public void SetProgressBackgroundColorSchemeResource (int colorRes) { }

		public void SetProgressViewOffset (bool scale, int start, int end) { }

		public void PerformRefresh ()
		{
			if (!Enabled || Refreshing)
				return;
			Refreshing = true;
			listener?.OnRefresh ();
			Refresh?.Invoke (this, EventArgs.Empty);
		}

		[Register ("androidx/swiperefreshlayout/widget/SwipeRefreshLayout$OnRefreshListener", "", "AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout/IOnRefreshListenerInvoker")]
		public interface IOnRefreshListener : IJavaObject
		{
			void OnRefresh ();
		}
	}
}
