/*
 * Exposes the Java X509v2CRLBuilder class from org.spongycastle.cert as a .NET peer. All of its
 * JNI plumbing hangs off the static _members table. The class handle, the peer member table, and
 * the threshold class and type are read from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert {
	/// <summary>
	/// Builds a version 2 X.509 certificate revocation list.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert']/class[@name='X509v2CRLBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/X509v2CRLBuilder", DoNotGenerateAcw=true)]
	public partial class X509v2CRLBuilder : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name here and the one in the Register attribute have to stay identical.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/X509v2CRLBuilder", typeof (X509v2CRLBuilder));

		/// <summary>
		/// Internal handle to the Java class for JNI calls issued elsewhere in this assembly.
		/// </summary>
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
		/// Lets Java.Lang.Object detect a managed subclass, whose base calls then go to
		/// ThresholdClass non-virtually.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java builder; transfer decides reference ownership.
		/// </summary>
		protected X509v2CRLBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
