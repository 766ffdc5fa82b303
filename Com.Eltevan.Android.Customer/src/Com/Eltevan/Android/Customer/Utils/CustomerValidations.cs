/*
 * Wraps the Java singleton CustomerValidations and exposes two checks whose Java boolean result is
 * returned straight to the caller. The checking rules run in Java; the managed side only converts
 * arguments, invokes each method by name and signature through _members, and releases what it
 * created.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Com.Eltevan.Android.Customer.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerValidations']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/utils/CustomerValidations", DoNotGenerateAcw=true)]
	public sealed class CustomerValidations : global::Java.Lang.Object {
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Customer.Utils.CustomerValidations Instance {
			get {
				const string __id = "INSTANCE.Lcom/eltevan/android/customer/utils/CustomerValidations;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Utils.CustomerValidations> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CustomerValidations (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/customer/utils/CustomerValidations", typeof (CustomerValidations));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerValidations']/method[@name='isDeviceIdFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isDeviceIdFormat", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsDeviceIdFormat (string? deviceId)
		{
			// The device id is copied into a Java string; a null id is sent as Java null, and the
			// Java method decides what that returns.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_deviceId);
				// Z in the signature means boolean, so the result is a plain bool; unlike object
				// results, it needs no wrapping and no reference release.
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isDeviceIdFormat.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				// Only the converted string needs freeing; there is no managed wrapper here to
				// keep alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerValidations']/method[@name='isValidFormatRequest' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isValidFormatRequest", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsValidFormatRequest (global::Android.Content.Context? context)
		{
			// Takes only a Context, so no local references are created, and the finally block just
			// keeps the context alive until the call returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isValidFormatRequest.(Landroid/content/Context;)Z", this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

	}
}
