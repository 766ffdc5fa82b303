/*
 * Holds a managed peer for the Java class com/eltevan/android/inapp/InAppConfiguration. It has no
 * members beyond the JNI bookkeeping that every bound type carries. The class is sealed and its
 * only constructor is internal, so code outside this assembly can neither construct nor subclass
 * it. Instances come from wrapping Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp']/class[@name='InAppConfiguration']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/InAppConfiguration", DoNotGenerateAcw=true)]
	public sealed class InAppConfiguration : global::Java.Lang.Object {
		/// <summary>
		/// Resolved once per process and shared by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/InAppConfiguration", typeof (InAppConfiguration));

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
		/// Adopts an existing Java reference. transfer decides whether the handle passed in is
		/// taken over or left to the caller.
		/// </summary>
		internal InAppConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
