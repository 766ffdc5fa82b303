/*
 * Wraps a Java enum and exposes its two constants, BASIC_NATIVE and CUSTOM, as static properties.
 * Each property reads the Java static field through JNI on every access and wraps the returned
 * reference, so nothing is cached on the managed side. The internal constructor stops code outside
 * this assembly from wrapping arbitrary handles as this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='LayoutBasic']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/LayoutBasic", DoNotGenerateAcw=true)]
	public sealed class LayoutBasic : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("BASIC_NATIVE")]
		public static global::Com.Eltevan.Android.Commons.Models.LayoutBasic BasicNative {
			// The field is looked up by name and type descriptor. GetObject is given the returned
			// local reference with TransferLocalRef, so the resulting wrapper takes it over.
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LayoutBasic> (_members.StaticFields.GetObjectValue ("BASIC_NATIVE.Lcom/eltevan/android/commons/models/LayoutBasic;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("CUSTOM")]
		public static global::Com.Eltevan.Android.Commons.Models.LayoutBasic Custom {
			// Same lookup as BasicNative, but for the CUSTOM field. Each access is a separate JNI
			// read.
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LayoutBasic> (_members.StaticFields.GetObjectValue ("CUSTOM.Lcom/eltevan/android/commons/models/LayoutBasic;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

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

		internal LayoutBasic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The only static field with an initializer in the class, so it is set before either
		/// constant property can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/LayoutBasic", typeof (LayoutBasic));
	}
}
