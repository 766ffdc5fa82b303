/*
 * Lets managed code hold Java X509CRLHolder objects from the org.spongycastle.cert package through
 * a peer wrapper. The static _members table fixes the wrapper's identity, and the handle and peer
 * overrides below all read from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
	/// <summary>
	/// Holds an X.509 certificate revocation list in its ASN.1 structure.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509CRLHolder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509CRLHolder", DoNotGenerateAcw=true)]
	public partial class X509CRLHolder : global::Java.Lang.Object {
		/// <summary>
		/// Shared across every wrapper of this type; its class handle is what class_ref and
		/// ThresholdClass return.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509CRLHolder", typeof (X509CRLHolder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overrides the base table so member lookups target this class instead of
		/// java.lang.Object.
		/// </summary>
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

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Entry point for wrapping a Java reference; transfer tells whether the wrapper takes
		/// ownership.
		/// </summary>
		protected X509CRLHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
