// Stand-in for Java.Lang.Object (Mono.Android): the managed peer of a Java object, the base of every
// bound class. Creating one hands it a fresh handle; the stand-in runtime keeps which peer a handle
// stands for, so GetObject gives back the same peer for it.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
			SetHandle (JniHandles.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		public JniObjectReference PeerReference => new JniObjectReference (handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The transfer argument is ignored and the handle is stored as given, where the real class
		/// makes a global reference and releases a transferred local one.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			JniHandles.RemovePeer (handle, this);
			handle = value;
			JniHandles.AddPeer (handle, this);
		}

		/// <summary>Java's Object.equals: the same object.</summary>
		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public virtual bool Equals (Object obj) => ReferenceEquals (this, obj);

		/// <summary>A .NET string handed to Java becomes a java.lang.String.</summary>
		public static implicit operator Object (string value) => value == null ? null : new String (value);

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) JniHandles.PeerOf (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static implicit operator Object (int value) => new Integer (value);

		public static implicit operator Object (long value) => new Long (value);

		public static implicit operator Object (double value) => new Double (value);

		public static implicit operator Object (float value) => new Float (value);

		public static implicit operator Object (bool value) => new Boolean (value);

		public static explicit operator string (Object value) => value?.ToString ();

		public static explicit operator int (Object value) => value is Integer i ? i.IntValue () : System.Convert.ToInt32 (value?.ToString (), System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator double (Object value) => value is Double d ? d.DoubleValue () : System.Convert.ToDouble (value?.ToString (), System.Globalization.CultureInfo.InvariantCulture);

		public static explicit operator bool (Object value) => value is Boolean b ? b.BooleanValue () : bool.Parse (value?.ToString () ?? "false");

		/// <summary>
		/// This only unregisters the peer and zeroes the handle, where the real Dispose also
		/// releases the JNI reference.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			JniHandles.RemovePeer (handle, this);
			handle = IntPtr.Zero;
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}
}
