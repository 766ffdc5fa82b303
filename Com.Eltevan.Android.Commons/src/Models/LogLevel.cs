/*
 * Exposes the four constants of a Java enum to C#. Each static property reads the Java static
 * field named by its key through the shared _members table and wraps the returned reference as a
 * LogLevel. Nothing is cached here, so every property read makes a new JNI field lookup. The other
 * members report the Java class and managed type to the Android interop runtime, and the internal
 * constructor lets the runtime wrap references it already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/enum[@name='LogLevel']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/LogLevel", DoNotGenerateAcw=true)]
	public sealed class LogLevel : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("DEBUG")]
		public static global::Com.Eltevan.Android.Commons.Models.LogLevel Debug {
			// The key is the field name, a dot, then the field's type descriptor, and it must
			// match the Java field exactly or the lookup fails at runtime. TransferLocalRef hands
			// the returned local reference to the wrapper, which then releases it.
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LogLevel> (_members.StaticFields.GetObjectValue ("DEBUG.Lcom/eltevan/android/commons/models/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("INFO")]
		public static global::Com.Eltevan.Android.Commons.Models.LogLevel Info {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LogLevel> (_members.StaticFields.GetObjectValue ("INFO.Lcom/eltevan/android/commons/models/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("WARNING")]
		public static global::Com.Eltevan.Android.Commons.Models.LogLevel Warning {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LogLevel> (_members.StaticFields.GetObjectValue ("WARNING.Lcom/eltevan/android/commons/models/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		[global::Android.Runtime.Register ("ERROR")]
		public static global::Com.Eltevan.Android.Commons.Models.LogLevel Error {
			get { return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Models.LogLevel> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/eltevan/android/commons/models/LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// Handle of the Java class resolved through _members. ThresholdClass below returns the
		/// same handle.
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
		/// Used by the runtime to wrap an existing Java enum constant. No Java object is created,
		/// and transfer says whether this wrapper takes over the reference.
		/// </summary>
		internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Must name the same Java class as the Register attribute, since every field lookup above
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/models/LogLevel", typeof (LogLevel));
	}
}
