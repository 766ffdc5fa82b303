// Stand-in for Java.Lang.Short (Mono.Android): the peer of java.lang.Short, a boxed value.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Short", DoNotGenerateAcw = true)]
	public sealed class Short : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Short", typeof (Short));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Short (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly short? value;

		public Short (short value)
		{
			this.value = value;
		}

		/// <summary>
		/// A peer made from a handle yields 0 here, where the real class calls Java's shortValue().
		/// </summary>
		public short ShortValue () => value ?? default;

		public static explicit operator short (Short value) => value.ShortValue ();

		public override string ToString () => value.HasValue ? System.Convert.ToString (value.Value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString ();

		public override bool Equals (object obj) => obj is Short other && value.HasValue && Equals (value, other.value);

		public override int GetHashCode () => value?.GetHashCode () ?? base.GetHashCode ();
	}
}
