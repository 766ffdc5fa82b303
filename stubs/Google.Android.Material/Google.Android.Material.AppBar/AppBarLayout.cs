// Stand-in for Google.Android.Material.AppBar.AppBarLayout (Google.Android.Material): the peer of com.google.android.material.appbar.AppBarLayout; the bar at the top of a screen.
using Android.Runtime;
using Java.Interop;

namespace Google.Android.Material.AppBar
{
	[Register ("com/google/android/material/appbar/AppBarLayout", DoNotGenerateAcw = true)]
	public class AppBarLayout : global::Android.Widget.LinearLayout
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/android/material/appbar/AppBarLayout", typeof (AppBarLayout));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only the constructor wrapping an existing Java handle is here; the real binding also
		/// offers public AppBarLayout(Context) constructors.
		/// </summary>
		protected AppBarLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
