/*
 * Exposes a Java runtime exception class to managed code as a bound peer, so C# can throw or catch
 * it while the real object lives in the Java VM. One static peer-members table is built from the
 * JNI class name and this managed type. It backs the class handle and the threshold properties the
 * runtime uses to resolve calls. Each public constructor creates the Java instance in three steps:
 * start creation, adopt the returned local reference, then finish creation with the same
 * arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NoNextElementException']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/NoNextElementException", DoNotGenerateAcw=true)]
	public class NoNextElementException : Java.Lang.RuntimeException {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the transfer value decides whether this wrapper
		/// takes over the reference it is given.
		/// </summary>
		protected NoNextElementException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NoNextElementException']/constructor[@name='NoNextElementException' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NoNextElementException () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so creating another here
			// would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			var lref = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper now owns the local reference, so it is not deleted in this constructor.
			SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NoNextElementException']/constructor[@name='NoNextElementException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NoNextElementException (string? s) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference that the finally block releases even when
			// creation throws.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				var lref = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/NoNextElementException", typeof (NoNextElementException));
	}
}
