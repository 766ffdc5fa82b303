/*
 * Binds the Java class JcaContentSignerBuilder$SignatureOutputStream, a Java OutputStream
 * subclass, as a managed stream wrapper. Its only constructor is protected and wraps an existing
 * Java object. Write(int) sends the byte value to the Java write(I)V method, and the n_Write_I
 * callback routes Java calls into a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	public partial class JcaContentSignerBuilder {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder.SignatureOutputStream']"
		[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder$SignatureOutputStream", DoNotGenerateAcw=true)]
		public class SignatureOutputStream : global::Java.IO.OutputStream {

			/// <summary>
			/// Member cache keyed by the nested Java class name, which uses "$" to separate it from
			/// its outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder$SignatureOutputStream", typeof (SignatureOutputStream));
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
			/// Only wraps a Java stream that already exists; there is no constructor here that
			/// creates one.
			/// </summary>
			protected SignatureOutputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate? cb_write_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder.SignatureOutputStream']/method[@name='write' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("write", "(I)V", "GetWrite_IHandler")]
			public override unsafe void Write (int b)
			{
				// b is passed through as a full int; no masking to a byte happens on this side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (b);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(I)V", this, __args);
			}

			/// <summary>
			/// Connector named by Register on Write; it creates the callback delegate on the first
			/// request and reuses the cached one after that.
			/// </summary>
			static Delegate GetWrite_IHandler ()
			{
				if (cb_write_I == null)
					cb_write_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_Write_I);
				return cb_write_I;
			}

			/// <summary>
			/// Runs when Java calls write(int) on an object backed by a managed subclass: it finds
			/// the wrapper without taking over the reference and calls the overridden Write.
			/// </summary>
			static void n_Write_I (IntPtr jnienv, IntPtr native__this, int b)
			{
				global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder.SignatureOutputStream __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder.SignatureOutputStream> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Write (b);
			}
		}
	}
}
