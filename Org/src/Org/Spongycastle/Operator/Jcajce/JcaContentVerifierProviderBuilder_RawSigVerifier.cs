/*
 * Binds the Java class JcaContentVerifierProviderBuilder$RawSigVerifier, which extends the
 * SigVerifier binding and implements IRawContentVerifier. Its verify takes two byte arrays.
 * Arguments are copied into new Java arrays before the call and copied back into the managed
 * arrays afterwards, so changes made in Java reach the caller. The n_Verify_arrayBarrayB callback
 * does the reverse copying when Java calls a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	public partial class JcaContentVerifierProviderBuilder {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.RawSigVerifier']"
		[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$RawSigVerifier", DoNotGenerateAcw=true)]
		public class RawSigVerifier : global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SigVerifier, global::Org.Spongycastle.Operator.IRawContentVerifier {

			/// <summary>
			/// Member cache for the nested RawSigVerifier Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$RawSigVerifier", typeof (RawSigVerifier));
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
			/// Wraps an existing Java RawSigVerifier; the handle's ownership follows transfer.
			/// </summary>
			protected RawSigVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_verify_arrayBarrayB;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.RawSigVerifier']/method[@name='verify' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
			[Register ("verify", "([B[B)Z", "GetVerify_arrayBarrayBHandler")]
			public virtual unsafe bool Verify (byte[]? digest, byte[]? expected)
			{
				// Each array is copied into a new Java byte[] local reference. A null array gets
				// no Java array, and the cleanup below skips it.
				IntPtr native_digest = JNIEnv.NewArray (digest);
				IntPtr native_expected = JNIEnv.NewArray (expected);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_digest);
					__args [1] = new JniArgumentValue (native_expected);
					// Returns Java's boolean result; the finally block still runs before the
					// caller sees it.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.([B[B)Z", this, __args);
				} finally {
					// Copies Java's array contents back before deleting the reference. For
					// example, if Java changes byte 0 of a 32-byte digest, digest[0] holds the new
					// value after return.
					if (digest != null) {
						JNIEnv.CopyArray (native_digest, digest);
						JNIEnv.DeleteLocalRef (native_digest);
					}
					if (expected != null) {
						JNIEnv.CopyArray (native_expected, expected);
						JNIEnv.DeleteLocalRef (native_expected);
					}
					// Keeps both managed arrays reachable until the copy-back and cleanup are
					// done.
					GC.KeepAlive (digest);
					GC.KeepAlive (expected);
				}
			}

			/// <summary>
			/// Connector for the two-array verify; it creates the delegate on first use and returns
			/// the cached one after.
			/// </summary>
			static Delegate GetVerify_arrayBarrayBHandler ()
			{
				if (cb_verify_arrayBarrayB == null)
					cb_verify_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_Z) n_Verify_arrayBarrayB);
				return cb_verify_arrayBarrayB;
			}

			static bool n_Verify_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_digest, IntPtr native_expected)
			{
				global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.RawSigVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.RawSigVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java arrays are copied into new managed arrays; a null Java reference gives
				// null.
				byte[]? digest = (byte[]?) JNIEnv.GetArray (native_digest, JniHandleOwnership.DoNotTransfer, typeof (byte));
				byte[]? expected = (byte[]?) JNIEnv.GetArray (native_expected, JniHandleOwnership.DoNotTransfer, typeof (byte));
				var __ret = __this.Verify (digest, expected);
				// Changes the managed override made to either array are copied back into the Java
				// arrays before the result is returned.
				if (digest != null)
					JNIEnv.CopyArray (digest, native_digest);
				if (expected != null)
					JNIEnv.CopyArray (expected, native_expected);
				return __ret;
			}
		}
	}
}
