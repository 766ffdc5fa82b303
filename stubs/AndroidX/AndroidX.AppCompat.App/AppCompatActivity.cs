// Stand-in for AndroidX.AppCompat.App.AppCompatActivity (AndroidX): an activity with a support action
// bar, which can be a toolbar of its layout.
using Android.Runtime;
using Java.Interop;

namespace AndroidX.AppCompat.App
{
	[Register ("androidx/appcompat/app/AppCompatActivity", DoNotGenerateAcw = true)]
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/appcompat/app/AppCompatActivity", typeof (AppCompatActivity));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public AppCompatActivity () { }

		ActionBar actionBar;

		/// <summary>
		/// Null until a toolbar is set in this stub; AndroidX also gives the theme's own action bar
		/// when the theme has one.
		/// </summary>
		public ActionBar SupportActionBar => actionBar;

		public void SetSupportActionBar (AndroidX.AppCompat.Widget.Toolbar toolbar) => actionBar = toolbar == null ? null : new ToolbarActionBar (toolbar);

		public virtual bool OnSupportNavigateUp ()
		{
			OnBackPressed ();
			return true;
		}

		public void SupportInvalidateOptionsMenu () => InvalidateOptionsMenu ();

		public AppCompatDelegate Delegate => AppCompatDelegate.Instance;
	}
}
