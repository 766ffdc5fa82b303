/*
 * Wraps a Java GuardBitsSpec object so managed code can create one and pass it to Java through
 * JNI. Both public constructors take the same path: they pack their arguments into a
 * stack-allocated JNI argument array and ask the shared _members table to start creating the Java
 * instance. They then bind the returned reference with SetHandle and finish creation. The static
 * _members field, keyed by the Java class name, supplies the class reference and managed peer type
 * that every member here relies on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization']/class[@name='GuardBitsSpec']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/GuardBitsSpec", DoNotGenerateAcw=true)]
	public class GuardBitsSpec : ModuleSpec {
		/// <summary>
		/// Reads the Java class from _members on each access instead of caching it in this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report the Java class and managed type this wrapper
			// is bound against, the same ones _members holds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts a Java object that already exists; transfer says whether this wrapper now owns
		/// the reference it is given.
		/// </summary>
		protected GuardBitsSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization']/class[@name='GuardBitsSpec']/constructor[@name='GuardBitsSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[Register (".ctor", "(IIB)V", "")]
		public unsafe GuardBitsSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set before this body runs means the Java object already exists, so creating
			// a second one here would leave it unbound.
			if (Handle != IntPtr.Zero)
				return;


			// The JNI signature (IIB)V selects the Java constructor taking int, int and byte; the
			// managed sbyte type maps to the Java byte.
			const string __id = "(IIB)V";
			var native_nt = new JniArgumentValue (nt);
			var native_nc = new JniArgumentValue (nc);
			var native_type = new JniArgumentValue (type);
			var __args = stackalloc JniArgumentValue [3];
			__args [0] = native_nt;
			__args [1] = native_nc;
			__args [2] = native_type;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// TransferLocalRef lets the wrapper take over the local reference returned by
			// StartCreateInstance, so nothing here may delete it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// For a managed subclass, StartCreateInstance only allocates the Java object and
			// FinishCreateInstance then runs the Java constructor on it. Binding the peer in
			// between lets Java callbacks made during construction find this wrapper.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization']/class[@name='GuardBitsSpec']/constructor[@name='GuardBitsSpec' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[Register (".ctor", "(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe GuardBitsSpec (int nt, int nc, sbyte type, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

			const string __id = "(IIBLcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V";
			var native_nt = new JniArgumentValue (nt);
			var native_nc = new JniArgumentValue (nc);
			var native_type = new JniArgumentValue (type);
			// A null pl is passed as a zero handle, which Java receives as null.
			var native_pl = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
			var __args = stackalloc JniArgumentValue [4];
			__args [0] = native_nt;
			__args [1] = native_nc;
			__args [2] = native_type;
			__args [3] = native_pl;
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps pl reachable until the JNI call has returned, so its wrapper cannot be
				// collected and its handle released while Java is still using the raw handle.
				GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Per-class table of Java members; the constructors and class properties here look up the
		/// class and constructor IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/GuardBitsSpec", typeof (GuardBitsSpec));
	}
}
