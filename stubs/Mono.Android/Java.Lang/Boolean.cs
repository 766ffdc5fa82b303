// Stand-in for Java.Lang.Boolean (Mono.Android): the peer of java.lang.Boolean, a boxed value.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Boolean", typeof (Boolean));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Boolean (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		readonly bool? value;

		public Boolean (bool value)
		{
			this.value = value;
		}

		public bool BooleanValue () => value ?? default;

		public static explicit operator bool (Boolean value) => value.BooleanValue ();

		/// <summary>
		/// Convert.ToString gives "True" or "False", where java.lang.Boolean.toString gives
		/// lowercase "true" or "false".
		/// </summary>
		public override string ToString () => value.HasValue ? System.Convert.ToString (value.Value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString ();

		public override bool Equals (object obj) => obj is Boolean other && value.HasValue && Equals (value, other.value);

		public override int GetHashCode () => value?.GetHashCode () ?? base.GetHashCode ();
	}
}
