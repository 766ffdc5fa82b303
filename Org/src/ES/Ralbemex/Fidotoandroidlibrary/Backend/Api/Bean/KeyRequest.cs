/*
 * Maps the Java KeyRequest class to a managed peer with no exposed members, which managed code can
 * only hold and pass to Java. Instances come only from wrapping a Java object that already exists.
 * The static member table and threshold properties support the runtime's class lookup and
 * dispatch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean {
	/// <summary>
	/// The key that a device registration sends to the server.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.backend.api.bean']/class[@name='KeyRequest']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest", DoNotGenerateAcw=true)]
	public partial class KeyRequest : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this type; every lookup goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest", typeof (KeyRequest));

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
		/// Wraps an existing Java handle, owning the reference or borrowing it as transfer says.
		/// </summary>
		protected KeyRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
