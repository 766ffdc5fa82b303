// Stand-in for Java.Util.Date (Mono.Android): the peer of java.util.Date, an instant in milliseconds
// since 1970.
using Android.Runtime;
using Java.Interop;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public class Date : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/Date", typeof (Date));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ()) { }

		public Date (long date)
		{
			// Kept only here; Mono.Android's Date creates a java.util.Date holding it.
			Time = date;
		}

		public long Time { get; set; }
	}
}
