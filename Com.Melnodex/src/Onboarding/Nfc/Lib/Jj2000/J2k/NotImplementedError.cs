/*
 * Binds a Java error class so managed code can raise or inspect it as a peer object backed by a
 * live Java instance. A single static members table, keyed by the JNI class name, supplies the
 * class handle and threshold data for calls. The message constructor first converts the managed
 * string to a Java string and then passes it through the same start, adopt and finish creation
 * sequence as the parameterless one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NotImplementedError']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/NotImplementedError", DoNotGenerateAcw=true)]
	public class NotImplementedError : Java.Lang.Error {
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
		/// Used by the runtime to wrap an existing Java instance without constructing a new one.
		/// </summary>
		protected NotImplementedError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NotImplementedError']/constructor[@name='NotImplementedError' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NotImplementedError () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returning early avoids building a second Java object when a handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			var lref = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef hands the fresh local reference to the wrapper instead of copying
			// it.
			SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='NotImplementedError']/constructor[@name='NotImplementedError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NotImplementedError (string? m) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A null m is marshalled as a null Java string rather than an empty one.
			IntPtr native_m = JNIEnv.NewString (m);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_m);
				var lref = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if the Java constructor throws, so the temporary string reference
				// never outlives the call.
				JNIEnv.DeleteLocalRef (native_m);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/NotImplementedError", typeof (NotImplementedError));
	}
}
