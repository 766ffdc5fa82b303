/*
 * Gives managed code a peer for Java ElGamalParameterSpec objects from org.spongycastle.jce.spec.
 * Every JNI lookup for the type goes through the static _members table. That table supplies the
 * class handle, the member table and the threshold values.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Jce.Spec {
	/// <summary>
	/// The parameters of an ElGamal key.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.jce.spec']/class[@name='ElGamalParameterSpec']"
	[global::Android.Runtime.Register ("org/spongycastle/jce/spec/ElGamalParameterSpec", DoNotGenerateAcw=true)]
	public partial class ElGamalParameterSpec : global::Java.Lang.Object {
		/// <summary>
		/// One shared mapping for all wrappers; the JNI name must match the Register attribute
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/jce/spec/ElGamalParameterSpec", typeof (ElGamalParameterSpec));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java.Lang.Object calls through this handle non-virtually when the instance is a managed
		/// subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime constructor that wraps javaReference; transfer chooses whether this peer takes
		/// the reference over.
		/// </summary>
		protected ElGamalParameterSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
