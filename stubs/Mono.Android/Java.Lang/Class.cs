// Stand-in for Java.Lang.Class (Mono.Android): the class of a peer, standing for its managed type.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Class", typeof (Class));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		internal Class (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		internal Class (Type type)
		{
			Type = type;
		}

		internal Type Type { get; }

		/// <summary>
		/// The name comes from the managed type's registered JNI name, or its .NET full name; the
		/// real class asks Java's getName().
		/// </summary>
		public string Name => Type == null ? null : JniHandles.JniNameOf (Type)?.Replace ('/', '.') ?? Type.FullName;

		public string SimpleName => Type?.Name;

		public static Class FromType (Type type) => new Class (type);

		public override bool Equals (object obj) => obj is Class c && c.Type == Type;

		public override int GetHashCode () => Type.GetHashCode ();
	}
}
