// Stand-in for Java.Util.Properties (Mono.Android): the peer of java.util.Properties.
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register ("java/util/Properties", DoNotGenerateAcw = true)]
	public class Properties : Java.Util.Hashtable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/Properties", typeof (Properties));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Properties (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
