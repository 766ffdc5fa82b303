// Stand-in for Android.Views.TextureView (Mono.Android): the peer of android.view.TextureView.
using Android.Runtime;
using Java.Interop;

namespace Android.Views
{
	[Register ("android/view/TextureView", DoNotGenerateAcw = true)]
	public class TextureView : Android.Views.View
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/view/TextureView", typeof (TextureView));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Only a handle constructor here; Android's TextureView also has public constructors that
		/// take a Context.
		/// </summary>
		protected TextureView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
