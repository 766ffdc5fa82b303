/*
 * Binds the Java class com/eltevan/android/push/api/requests/DeviceRequest as a sealed subclass of
 * BaseRequest. It adds nothing but the JNI member table and an internal constructor that wraps a
 * Java reference. Code outside this assembly can neither create nor derive from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Api.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.api.requests']/class[@name='DeviceRequest']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/api/requests/DeviceRequest", DoNotGenerateAcw=true)]
	public sealed class DeviceRequest : global::Com.Eltevan.Android.Commons.Api.Requests.BaseRequest {
		/// <summary>
		/// Shared by all instances. The three overrides below report its Java class and managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/api/requests/DeviceRequest", typeof (DeviceRequest));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer states whether the given reference is taken over.
		/// </summary>
		internal DeviceRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
