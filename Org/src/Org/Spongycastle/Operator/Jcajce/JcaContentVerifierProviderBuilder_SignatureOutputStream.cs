/*
 * Binds the Java class JcaContentVerifierProviderBuilder$SignatureOutputStream, a Java
 * OutputStream subclass. Write(int) forwards to Java write(I)V, and n_Write_I lets Java calls
 * reach a managed override. Only existing Java instances can be wrapped, through the protected
 * handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	public partial class JcaContentVerifierProviderBuilder {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.SignatureOutputStream']"
		[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$SignatureOutputStream", DoNotGenerateAcw=true)]
		public class SignatureOutputStream : global::Java.IO.OutputStream {

			/// <summary>
			/// Member cache for this nested class, separate from the signer builder's
			/// SignatureOutputStream even though the two have the same simple name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder$SignatureOutputStream", typeof (SignatureOutputStream));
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
			/// Wraps an existing Java stream; the handle's ownership follows transfer.
			/// </summary>
			protected SignatureOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_write_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder.SignatureOutputStream']/method[@name='write' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("write", "(I)V", "GetWrite_IHandler")]
			public override unsafe void Write (int b)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (b);
				// Passes b unchanged as an int to Java write(int); the method returns nothing, so
				// a void call is used.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(I)V", this, __args);
			}

			/// <summary>
			/// Connector for write(int); it creates its delegate on first use and keeps it cached.
			/// </summary>
			static Delegate GetWrite_IHandler ()
			{
				if (cb_write_I == null)
					cb_write_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Write_I);
				return cb_write_I;
			}

			/// <summary>
			/// Java entry into a managed override of Write: it finds the wrapper without taking
			/// over the reference and passes b through.
			/// </summary>
			static void n_Write_I (IntPtr jnienv, IntPtr native__this, int b)
			{
				global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SignatureOutputStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder.SignatureOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Write (b);
			}
		}
	}
}
