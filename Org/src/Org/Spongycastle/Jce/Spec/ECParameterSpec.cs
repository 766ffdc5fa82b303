/*
 * Wraps the Java ECParameterSpec from org.spongycastle.jce.spec as a managed peer. It is distinct
 * from any ECParameterSpec in other namespaces, so code importing both must qualify it. The static
 * _members table backs the class handle and the peer overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Jce.Spec {
	/// <summary>
	/// The domain parameters of an elliptic curve.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.jce.spec']/class[@name='ECParameterSpec']"
	[global::Android.Runtime.Register ("org/spongycastle/jce/spec/ECParameterSpec", DoNotGenerateAcw=true)]
	public partial class ECParameterSpec : global::Java.Lang.Object {
		/// <summary>
		/// Names the class in the spongycastle package, which is what sets this type apart from
		/// other ECParameterSpec classes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/jce/spec/ECParameterSpec", typeof (ECParameterSpec));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns this exact type, so managed subclasses are detected and routed to the Java
		/// implementation non-virtually.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java parameter spec that already exists; transfer says who owns the reference.
		/// </summary>
		protected ECParameterSpec (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
