/*
 * Wraps a Java validation helper that offers one static check and two checks run on the Java
 * INSTANCE object. IsDeviceIdFormat needs no instance and calls the Java static method directly.
 * IsPutRequestExceed and IsValidFormatRequest are instance methods, so callers reach them through
 * Instance. All three return the Java boolean unchanged. Strings become local references that are
 * deleted afterwards, and object arguments are kept alive until the call returns.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Push.Utils {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushValidations']"
	[global::Android.Runtime.Register("com/eltevan/android/push/utils/PushValidations", DoNotGenerateAcw=true)]
	public sealed partial class PushValidations : global::Java.Lang.Object {
		
		/// <summary>
		/// Shared by the static and the instance calls. It caches the Java class and the member IDs
		/// looked up by name.descriptor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/push/utils/PushValidations", typeof (PushValidations));
		
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Push.Utils.PushValidations Instance {
			get {
				// Each access re-reads the static field. A call such as
				// Instance.IsValidFormatRequest(ctx) therefore costs one field read and one
				// wrapper lookup before the check itself.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Utils.PushValidations> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/push/utils/PushValidations;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Internal, so the singleton cannot be constructed from outside this assembly. The runtime
		/// uses this constructor to wrap the existing Java object.
		/// </summary>
		internal PushValidations (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushValidations']/method[@name='isDeviceIdFormat' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("isDeviceIdFormat", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsDeviceIdFormat (string? deviceId)
		{
			// Copies deviceId into a new java.lang.String held by a local reference. A null
			// deviceId is passed to Java as null.
			IntPtr native_deviceId = JNIEnv.NewString (deviceId);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_deviceId);
			try {
				// Static invocation: there is no this argument, only the one-slot buffer matching
				// (Ljava/lang/String;)Z.
				return _members.StaticMethods.InvokeBooleanMethod ("isDeviceIdFormat.(Ljava/lang/String;)Z", __args);
			} finally {
				// Released in finally, so the local reference does not leak when the Java method
				// throws.
				JNIEnv.DeleteLocalRef (native_deviceId);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushValidations']/method[@name='isPutRequestExceed' and count(parameter)=1 and parameter[1][@type='java.lang.Long']]"
		[global::Android.Runtime.Register ("isPutRequestExceed", "(Ljava/lang/Long;)Z", "")]
		public unsafe bool IsPutRequestExceed (global::Java.Lang.Long? timestamp)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The parameter is a boxed Java Long, not a C# long, so a missing timestamp can be
			// passed as null. A C# value must first be wrapped in Java.Lang.Long.
			__args [0] = new global::Java.Interop.JniArgumentValue ((timestamp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timestamp).Handle);
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isPutRequestExceed.(Ljava/lang/Long;)Z", this, __args);
			} finally {
				GC.KeepAlive (timestamp);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushValidations']/method[@name='isValidFormatRequest' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isValidFormatRequest", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsValidFormatRequest (global::Android.Content.Context? context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Non-virtual instance call on the wrapper obtained through Instance, returning
				// the Java boolean as is.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isValidFormatRequest.(Landroid/content/Context;)Z", this, __args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		
	}
}
