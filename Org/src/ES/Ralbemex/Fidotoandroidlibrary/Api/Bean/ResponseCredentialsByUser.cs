/*
 * Maps the Java class of the same name to a managed peer that exposes no fields or methods.
 * Managed code receives instances only when the runtime wraps an existing Java object, and uses
 * them only as opaque values. The static member table and threshold properties serve the runtime's
 * type mapping and dispatch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean {
	/// <summary>
	/// One credential registered for a user, as the server lists them.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='ResponseCredentialsByUser']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseCredentialsByUser", DoNotGenerateAcw=true)]
	public partial class ResponseCredentialsByUser : global::Java.Lang.Object {
		/// <summary>
		/// The Java class name here must match the Java class exactly or class lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseCredentialsByUser", typeof (ResponseCredentialsByUser));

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

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime to wrap an incoming Java handle; transfer decides whether the peer
		/// owns or borrows it.
		/// </summary>
		protected ResponseCredentialsByUser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
