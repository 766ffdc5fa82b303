/*
 * Gives .NET code a peer for Java SiteKey objects. Its static _members table binds the JNI class
 * name to this type. The class handle and the peer overrides all read from that table, so they
 * always point at the same Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore {
	/// <summary>
	/// The key pair kept for one web site or user in the CryptoKeyStore.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='SiteKey']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/SiteKey", DoNotGenerateAcw=true)]
	public partial class SiteKey : global::Java.Lang.Object {
		/// <summary>
		/// One instance for the type, shared by every SiteKey wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/SiteKey", typeof (SiteKey));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Java.Lang.Object reads this table to find this class's methods and fields rather than
		/// those of its base.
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
		/// Wraps an existing Java SiteKey; transfer fixes whether this peer owns the JNI reference.
		/// </summary>
		protected SiteKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
