// Stand-in for Java.Lang.StringBuffer (Mono.Android): the peer of java.lang.StringBuffer.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	/// <summary>
	/// This stub lacks Mono.Android's public constructors and Append methods.
	/// </summary>
	[Register ("java/lang/StringBuffer", DoNotGenerateAcw = true)]
	public sealed class StringBuffer : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/StringBuffer", typeof (StringBuffer));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected StringBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
