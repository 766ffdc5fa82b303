/*
 * Maps the Java class ResponseDeviceIsEnrrolled to a managed peer with no exposed members, so
 * managed code can only pass the object along. Instances come only from wrapping a Java object
 * that already exists. The static member table and threshold properties let the runtime resolve
 * the Java class and tell this type from a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean {
	/// <summary>
	/// The server's answer to whether this device is enrolled.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='ResponseDeviceIsEnrrolled']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseDeviceIsEnrrolled", DoNotGenerateAcw=true)]
	public partial class ResponseDeviceIsEnrrolled : global::Java.Lang.Object {
		/// <summary>
		/// Uses the class name as spelled in Java, and it has to stay that way for the lookup to
		/// succeed.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/bean/ResponseDeviceIsEnrrolled", typeof (ResponseDeviceIsEnrrolled));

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
		/// Wraps an existing handle; ownership of the JNI reference follows transfer.
		/// </summary>
		protected ResponseDeviceIsEnrrolled (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
