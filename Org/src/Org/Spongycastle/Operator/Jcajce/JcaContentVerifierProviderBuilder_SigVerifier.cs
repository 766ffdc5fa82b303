/*
 * Binds the Java class JcaContentVerifierProviderBuilder$SigVerifier, which has an OutputStream
 * property and a one-array verify. The OutputStream getter wraps the Java stream that
 * getOutputStream returns as a System.IO.Stream. The matching callback goes the other way,
 * presenting a managed override's Stream to Java as an OutputStream. Verify copies expected into a
 * Java array and copies it back after the call. n_Verify_arrayB mirrors that when Java calls into
 * a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	public partial class JcaContentVerifierProviderBuilder {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.SigVerifier']"
		[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$SigVerifier", DoNotGenerateAcw=true)]
		public class SigVerifier : global::Java.Lang.Object {

			/// <summary>
			/// Member cache for the SigVerifier Java class, shared by all instances and by calls
			/// from subclasses such as RawSigVerifier.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$SigVerifier", typeof (SigVerifier));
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
			/// Wraps an existing Java SigVerifier; RawSigVerifier also builds on this constructor.
			/// </summary>
			protected SigVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_getOutputStream;
			public virtual unsafe global::System.IO.Stream OutputStream {
				// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.SigVerifier']/method[@name='getOutputStream' and count(parameter)=0]"
				[Register ("getOutputStream", "()Ljava/io/OutputStream;", "GetGetOutputStreamHandler")]
				get {
					// Encoded name and JNI signature of the Java getter: no arguments, returns
					// java.io.OutputStream.
					const string __id = "getOutputStream.()Ljava/io/OutputStream;";

					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Turns the returned Java stream into a System.IO.Stream wrapper that
						// takes over the local reference.
						return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			/// <summary>
			/// Connector for the OutputStream getter, named in the Register attribute on get.
			/// </summary>
			static Delegate GetGetOutputStreamHandler ()
			{
				if (cb_getOutputStream == null)
					cb_getOutputStream = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutputStream);
				return cb_getOutputStream;
			}

			static IntPtr n_GetOutputStream (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SigVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SigVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// A managed override returns a System.IO.Stream; the adapter presents it to Java
				// as an OutputStream and returns a local reference to that.
				return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.OutputStream);
			}

			static Delegate? cb_verify_arrayB;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.SigVerifier']/method[@name='verify' and count(parameter)=1 and parameter[1][@type='byte[]']]"
			[Register ("verify", "([B)Z", "GetVerify_arrayBHandler")]
			public virtual unsafe bool Verify (byte[]? expected)
			{
				// Java copy of expected; for a null array no Java array is made, and the cleanup
				// below skips it.
				IntPtr native_expected = JNIEnv.NewArray (expected);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_expected);
					// Returns Java's verdict; copy-back and cleanup in finally run first.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("verify.([B)Z", this, __args);
				} finally {
					// Copies any change Java made to the array back into expected, then frees the
					// local reference.
					if (expected != null) {
						JNIEnv.CopyArray (native_expected, expected);
						JNIEnv.DeleteLocalRef (native_expected);
					}
					GC.KeepAlive (expected);
				}
			}

			static Delegate GetVerify_arrayBHandler ()
			{
				if (cb_verify_arrayB == null)
					cb_verify_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Verify_arrayB);
				return cb_verify_arrayB;
			}

			/// <summary>
			/// Copies the Java array into a managed one (null stays null) and calls the virtual
			/// Verify so that a managed override runs.
			/// </summary>
			static bool n_Verify_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_expected)
			{
				global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SigVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SigVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				byte[]? expected = (byte[]?) JNIEnv.GetArray (native_expected, JniHandleOwnership.DoNotTransfer, typeof (byte));
				var __ret = __this.Verify (expected);
				// Changes made by the override are written back to the Java array so the Java
				// caller sees them.
				if (expected != null)
					JNIEnv.CopyArray (expected, native_expected);
				return __ret;
			}
		}
	}
}
