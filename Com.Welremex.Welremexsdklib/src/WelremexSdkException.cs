/*
 * Exposes a Java exception type of the SDK to C#, so that when a Java call throws it, managed code
 * can catch it under this type. The Register attribute supplies the Java class name the runtime
 * uses to choose this wrapper. Instances are made by the runtime through the handle constructor,
 * and all class lookups go through _members.
 */
using System;

using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Welremex.Welremexsdklib
{
	/// <summary>
	/// The exception the SDK's calls throw when the SDK cannot do what it is asked.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='WelremexSdkException']"
	[global::Android.Runtime.Register ("com/welremex/welremexsdklib/WelremexSdkException", DoNotGenerateAcw=true)]
	public partial class WelremexSdkException : global::Java.Lang.Exception
	{
		/// <summary>
		/// JNI handle of the Java exception class, read from _members.
		/// </summary>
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
		/// The runtime uses this to wrap a thrown Java exception; transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected WelremexSdkException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Uses the same lookup-table scheme as the SDK class, keyed by this exception's Java class
		/// name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/WelremexSdkException", typeof (WelremexSdkException));
	}
}
