/*
 * Wraps a Java enum of error codes and exposes each constant's numeric error id. Instances come
 * only from Java, because the constructor is internal and no constants are listed here. ErrorId
 * makes a nonvirtual JNI call and wraps the returned Java Integer. The peer-members table sits at
 * the bottom of the class, but it is the only static field with an initializer, so it is ready
 * before any property reads it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ErrorCode']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/ErrorCode", DoNotGenerateAcw=true)]
	public sealed class ErrorCode : global::Java.Lang.Enum {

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
		/// Internal, so code outside this assembly cannot wrap a raw handle as an ErrorCode. Values
		/// arrive from Java calls that return this enum.
		/// </summary>
		internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='ErrorCode']/method[@name='getErrorId' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer? ErrorId {
			[Register ("getErrorId", "()Ljava/lang/Integer;", "")]
			get {
				const string __id = "getErrorId.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The result is a boxed Java Integer, not an int. It is null when the Java getter
				// returns null, and callers need IntValue() to get the number.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Declared last, which does not matter: properties read it only after type initialization
		/// has run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/ErrorCode", typeof (ErrorCode));
	}
}
