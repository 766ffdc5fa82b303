// Stand-in for Java.Lang.Long (Mono.Android): the peer of java.lang.Long, a boxed value.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Long", DoNotGenerateAcw = true)]
	public sealed class Long : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Long", typeof (Long));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Long (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly long? value;

		public Long (long value)
		{
			this.value = value;
		}

		/// <summary>
		/// A peer made from a handle yields 0 here, where the real class calls Java's longValue().
		/// </summary>
		public long LongValue () => value ?? default;

		public static explicit operator long (Long value) => value.LongValue ();

		public override string ToString () => value.HasValue ? System.Convert.ToString (value.Value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString ();

		public override bool Equals (object obj) => obj is Long other && value.HasValue && Equals (value, other.value);

		public override int GetHashCode () => value?.GetHashCode () ?? base.GetHashCode ();
	}
}
