// Stand-in for Android.Nfc.Tag (Mono.Android): the peer of android.nfc.Tag.
using Android.Runtime;
using Java.Interop;

namespace Android.Nfc
{
	[Register ("android/nfc/Tag", DoNotGenerateAcw = true)]
	public sealed class Tag : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/nfc/Tag", typeof (Tag));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Unlike Mono.Android, this stub lacks GetId and GetTechList.
		/// </summary>
		protected Tag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
