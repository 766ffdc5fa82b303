/*
 * Exposes a Java object holding a document number, a date of birth and a date of expiry, all as
 * strings, to .NET code. Either public constructor creates the Java instance through the static
 * _members table, and each property forwards to the matching Java getter or setter, so the values
 * live only on the Java side. Every string that crosses the boundary becomes a JNI local
 * reference, which the same call creates and releases. The internal handle constructor instead
 * wraps a Java instance that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/entity/NFCBACKey", DoNotGenerateAcw=true)]
	public sealed class NFCBACKey : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class reference for com/melnodex/onboarding/nfc/entity/NFCBACKey, resolved
		/// through _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared _members, so members inherited from the base class resolve against
		/// this Java class rather than the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and the managed type
		/// where this binding stops. Both come from _members, so they always agree with class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating an object; transfer says whether
		/// this peer takes over that reference or leaves it with the caller.
		/// </summary>
		internal NFCBACKey (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One instance per type, keyed by the JNI class name and the managed type; every method
		/// and constructor lookup below goes through it by signature string, so the name must match
		/// the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/entity/NFCBACKey", typeof (NFCBACKey));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']/constructor[@name='NFCBACKey' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NFCBACKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached to this peer, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation happens in three steps, in a fixed order. StartCreateInstance allocates the
			// Java object, SetHandle binds it to this peer and takes ownership of the local
			// reference, and only then does FinishCreateInstance run the Java constructor. This
			// way the peer already exists when constructor code runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']/constructor[@name='NFCBACKey' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe NFCBACKey (string documentNumber, string dateOfBirth, string dateOfExpiry) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Each .NET string becomes a new Java string local reference. The finally block
			// deletes all three whether construction succeeds or throws, so repeated construction
			// does not fill the local reference table.
			IntPtr native_documentNumber = global::Android.Runtime.JNIEnv.NewString (documentNumber);
			IntPtr native_dateOfBirth = global::Android.Runtime.JNIEnv.NewString (dateOfBirth);
			IntPtr native_dateOfExpiry = global::Android.Runtime.JNIEnv.NewString (dateOfExpiry);
			try {
				// The argument block lives on the stack for this single call. Its order must
				// follow the JNI signature: document number, then date of birth, then date of
				// expiry.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_documentNumber);
				__args [1] = new JniArgumentValue (native_dateOfBirth);
				__args [2] = new JniArgumentValue (native_dateOfExpiry);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_documentNumber);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfBirth);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dateOfExpiry);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']/method[@name='getDateOfBirth' and count(parameter)=0]"
		public unsafe string DateOfBirth {
			[global::Android.Runtime.Register ("getDateOfBirth", "()Ljava/lang/String;", "")]
			get {
				// The id joins the Java method name and its JNI signature; _members looks the
				// method up by this key.
				const string __id = "getDateOfBirth.()Ljava/lang/String;";
				// The non-virtual call runs exactly this class's getter. GetString copies the Java
				// string into a .NET string and releases the returned local reference. The ! only
				// silences the nullability check, so a null from Java still comes back as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setDateOfBirth", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDateOfBirth.(Ljava/lang/String;)V";
				// The temporary Java string is deleted in finally once setDateOfBirth returns or
				// throws; the expiry and document number setters follow the same pattern.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']/method[@name='getDateOfExpiry' and count(parameter)=0]"
		public unsafe string DateOfExpiry {
			[global::Android.Runtime.Register ("getDateOfExpiry", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDateOfExpiry.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setDateOfExpiry", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDateOfExpiry.(Ljava/lang/String;)V";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCBACKey']/method[@name='getDocumentNumber' and count(parameter)=0]"
		public unsafe string DocumentNumber {
			[global::Android.Runtime.Register ("getDocumentNumber", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDocumentNumber.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setDocumentNumber", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setDocumentNumber.(Ljava/lang/String;)V";
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
