/*
 * Binds a Java specification class derived from ModuleSpec, which managed code builds from nt, nc
 * and a type byte, optionally with an option name, a string list and a ParameterList. Each
 * constructor packs its arguments into a stack array of JNI values in the exact order of the
 * registered signature. It then creates the Java object and adopts its handle. The longer
 * constructor also turns the string and array into temporary Java references. After the call it
 * copies the array back and releases those references, and it keeps the managed arguments
 * reachable until that cleanup ends.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='StringSpec']"
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec", DoNotGenerateAcw=true)]
	public class StringSpec : ModuleSpec {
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
		/// Wraps an already existing Java object; no constructor on the Java side is run.
		/// </summary>
		protected StringSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='StringSpec']/constructor[@name='StringSpec' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte']]"
		[Register (".ctor", "(IIB)V", "")]
		public unsafe StringSpec (int nt, int nc, sbyte type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already present, which keeps one Java object per
			// wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The three slots follow the "(IIB)V" signature: two Java ints, then a Java byte taken
			// from the sbyte.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (nt);
			__args [1] = new JniArgumentValue (nc);
			__args [2] = new JniArgumentValue (type);
			var lref = _members.InstanceMethods.StartCreateInstance ("(IIB)V", GetType (), __args);
			SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(IIB)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k']/class[@name='StringSpec']/constructor[@name='StringSpec' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='byte'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String[]'] and parameter[6][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[Register (".ctor", "(IIBLjava/lang/String;[Ljava/lang/String;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe StringSpec (int nt, int nc, sbyte type, string? optName, string[]? list, ParameterList? pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both conversions happen before the try, so the finally block can release what they
			// created.
			IntPtr native_optName = JNIEnv.NewString (optName);
			IntPtr native_list = JNIEnv.NewArray (list);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (nt);
				__args [1] = new JniArgumentValue (nc);
				__args [2] = new JniArgumentValue (type);
				__args [3] = new JniArgumentValue (native_optName);
				__args [4] = new JniArgumentValue (native_list);
				// A null pl becomes a null Java reference; otherwise its existing handle is passed
				// without creating a new reference.
				__args [5] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				var lref = _members.InstanceMethods.StartCreateInstance ("(IIBLjava/lang/String;[Ljava/lang/String;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", GetType (), __args);
				SetHandle (lref.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIBLjava/lang/String;[Ljava/lang/String;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_optName);
				// With a null list there is no Java array to copy back or delete.
				if (list != null) {
					// Copies the Java array contents back into list, so the caller sees any
					// element the Java constructor changed.
					JNIEnv.CopyArray (native_list, list);
					JNIEnv.DeleteLocalRef (native_list);
				}
				// Keeps list and pl reachable until here, so the collector cannot release their
				// Java objects while their handles are still in use.
				GC.KeepAlive (list);
				GC.KeepAlive (pl);
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/StringSpec", typeof (StringSpec));
	}
}
