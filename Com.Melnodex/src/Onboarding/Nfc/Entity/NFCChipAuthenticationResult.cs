/*
 * Wraps a Java subclass of JMRTD's ChipAuthenticationResult, so .NET code can build one and get a
 * JSONObject from it. One constructor takes a key id, a public key, key hash bytes and a key pair;
 * the other takes an existing ChipAuthenticationResult. Both create the Java instance through
 * _members and keep the managed arguments alive until the JNI call has finished. ToJSON runs on
 * the Java side and returns the object it produces.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCChipAuthenticationResult']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult", DoNotGenerateAcw=true)]
	public sealed class NFCChipAuthenticationResult : global::Org.Jmrtd.ChipAuthenticationResult {
		/// <summary>
		/// new hides the base class's class_ref, so code in this type gets the handle of this
		/// subclass's Java class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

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
		/// Wraps a Java reference returned from elsewhere; transfer decides who owns it.
		/// </summary>
		internal NFCChipAuthenticationResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// A members table separate from the base class's, keyed by this subclass's JNI name, so
		/// constructors and ToJSON resolve here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/entity/NFCChipAuthenticationResult", typeof (NFCChipAuthenticationResult));


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCChipAuthenticationResult']/constructor[@name='NFCChipAuthenticationResult' and count(parameter)=4 and parameter[1][@type='java.math.BigInteger'] and parameter[2][@type='java.security.PublicKey'] and parameter[3][@type='byte[]'] and parameter[4][@type='java.security.KeyPair']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/math/BigInteger;Ljava/security/PublicKey;[BLjava/security/KeyPair;)V", "")]
		public unsafe NFCChipAuthenticationResult (global::Java.Math.BigInteger? keyId, global::Java.Security.IPublicKey? publicKey, byte[]? keyHash, global::Java.Security.KeyPair? keyPair) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies keyHash into a new Java byte array held as a local reference; the finally
			// block handles it afterward.
			IntPtr native_keyHash = global::Android.Runtime.JNIEnv.NewArray (keyHash);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument is passed as IntPtr.Zero, which Java receives as null. A
				// non-null wrapper passes its existing handle, not a copy.
				__args [0] = new JniArgumentValue (keyId == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyId).Handle);
				__args [1] = new JniArgumentValue (publicKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) publicKey).Handle);
				__args [2] = new JniArgumentValue (native_keyHash);
				__args [3] = new JniArgumentValue (keyPair == null ? IntPtr.Zero : ((global::Java.Lang.Object) keyPair).Handle);
				// Same allocate, bind, then construct order as the other bindings, so the handle
				// is set before the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/math/BigInteger;Ljava/security/PublicKey;[BLjava/security/KeyPair;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/math/BigInteger;Ljava/security/PublicKey;[BLjava/security/KeyPair;)V", this, __args);
			} finally {
				// Only when both the managed array and the Java array exist, CopyArray writes the
				// Java array's bytes back into keyHash. Any change the Java constructor made shows
				// up in the caller's array, and then the local reference is deleted.
				if (keyHash != null) {
					if (native_keyHash != IntPtr.Zero) {
						global::Android.Runtime.JNIEnv.CopyArray (native_keyHash, keyHash);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_keyHash);
					}
				}
				// KeepAlive holds each managed argument reachable up to this point. Otherwise the
				// GC could collect a wrapper and release its Java reference while the constructor
				// is still using the handle.
				global::System.GC.KeepAlive (keyId);
				global::System.GC.KeepAlive (publicKey);
				global::System.GC.KeepAlive (keyHash);
				global::System.GC.KeepAlive (keyPair);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCChipAuthenticationResult']/constructor[@name='NFCChipAuthenticationResult' and count(parameter)=1 and parameter[1][@type='org.jmrtd.ChipAuthenticationResult']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "")]
		public unsafe NFCChipAuthenticationResult (global::Org.Jmrtd.ChipAuthenticationResult? caResult) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null caResult reaches Java as null; the finally block keeps the wrapper alive
				// through the call.
				__args [0] = new JniArgumentValue (caResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) caResult).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/ChipAuthenticationResult;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/ChipAuthenticationResult;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (caResult);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCChipAuthenticationResult']/method[@name='toJSON' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toJSON", "()Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject ToJSON ()
		{
			const string __id = "toJSON.()Lorg/json/JSONObject;";
			// GetObject wraps the returned JSONObject reference in a .NET peer that takes over the
			// local reference. The ! does not stop a Java null from arriving as null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
