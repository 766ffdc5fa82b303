/*
 * Lets .NET code hold Java X509v3CertificateBuilder objects from org.spongycastle.cert as managed
 * peers. The static _members table fixes which Java class this type stands for. The handle and
 * override properties hand parts of that table to Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
	/// <summary>
	/// Builds a version 3 X.509 certificate.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v3CertificateBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509v3CertificateBuilder", DoNotGenerateAcw=true)]
	public partial class X509v3CertificateBuilder : global::Java.Lang.Object {
		/// <summary>
		/// The Java class is found by this slash-separated name; a mismatch breaks every member
		/// that reads the handle.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509v3CertificateBuilder", typeof (X509v3CertificateBuilder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used together with ThresholdType when a managed subclass needs this class's Java methods
		/// called directly.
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
		/// Builds no Java object; it wraps javaReference, with transfer setting ownership.
		/// </summary>
		protected X509v3CertificateBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
