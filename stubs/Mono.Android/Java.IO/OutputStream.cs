// Stand-in for Java.IO.OutputStream (Mono.Android): the peer of java.io.OutputStream, base of the
// adapter that hands a .NET stream to Java.
using Android.Runtime;
using Java.Interop;

namespace Java.IO
{
	[Register ("java/io/OutputStream", DoNotGenerateAcw = true)]
	public abstract class OutputStream : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/io/OutputStream", typeof (OutputStream));

		public override JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override Type ThresholdType => _members.ManagedPeerType;

		protected OutputStream () { }

		protected OutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Java's OutputStream.write(int): writes the low eight bits of b.</summary>
		[Register ("write", "(I)V", "")]
		public abstract void Write (int b);

		public virtual void Write (byte [] buffer) => Write (buffer, 0, buffer.Length);

		public virtual void Write (byte [] buffer, int offset, int count)
		{
			for (int i = 0; i < count; i++)
				Write (buffer [offset + i]);
		}

		public virtual void Flush () { }

		public virtual void Close () { }
	}
}
