// Stand-in for Android.Views.ContextThemeWrapper (Mono.Android): a context wrapper with a theme.
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public class ContextThemeWrapper : ContextWrapper
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/ContextThemeWrapper", typeof (ContextThemeWrapper));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public ContextThemeWrapper () : base (null) { }

		public ContextThemeWrapper (Context @base, int themeResId) : base (@base)
		{
			ThemeResId = themeResId;
		}

		public int ThemeResId { get; private set; }

		/// <summary>
		/// Only records the id; Android also rebuilds the theme from it.
		/// </summary>
		public virtual void SetTheme (int resid) => ThemeResId = resid;
	}
}
