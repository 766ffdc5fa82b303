// Stand-in for Java.Lang.Integer (Mono.Android): the peer of java.lang.Integer; bindings name it in
// their signatures, and callers unbox it to an int through intValue().
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Integer", typeof (Integer));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Integer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly int? value;

		public Integer (int value)
		{
			this.value = value;
		}

		public override string ToString () => value.HasValue ? value.Value.ToString (System.Globalization.CultureInfo.InvariantCulture) : base.ToString ();

		public override bool Equals (object obj) => obj is Integer other && value.HasValue && value == other.value;

		public override int GetHashCode () => value?.GetHashCode () ?? base.GetHashCode ();

		/// <summary>
		/// A peer made from a handle yields 0 here, since the stub's JNI call returns the default;
		/// the real class asks Java's intValue().
		/// </summary>
		[Register ("intValue", "()I", "")]
		public unsafe int IntValue () => value ?? _members.InstanceMethods.InvokeNonvirtualInt32Method ("intValue.()I", this, null);

		public static explicit operator int (Integer value) => value.IntValue ();
	}
}
