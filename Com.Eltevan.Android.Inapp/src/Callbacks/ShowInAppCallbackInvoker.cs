/*
 * Lets managed code call a Java object of the ShowInAppCallback type when no managed subclass
 * stands behind it. The Register attribute ties this internal class to that Java name. Each
 * override forwards its call to the Java method with the same name and signature through
 * InvokeAbstractVoidMethod. String arguments are copied into new Java strings held as local
 * references and deleted after the call. The WebView is passed as its existing handle and the int
 * as a plain value.
 */
using Android.Runtime;
using Android.Webkit;
using Java.Lang;
using Java.Interop;
using System;


namespace Com.Eltevan.Android.Inapp.Callbacks {

	[global::Android.Runtime.Register ("com/eltevan/android/inapp/callbacks/ShowInAppCallback", DoNotGenerateAcw=true)]
	internal class ShowInAppCallbackInvoker : global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback {

		/// <summary>
		/// Peer table keyed on the callback's Java name; the forwarding calls below find their
		/// targets in it by exact signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/callbacks/ShowInAppCallback", typeof (ShowInAppCallbackInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to turn an incoming Java callback reference into a managed object. It creates no
		/// Java object.
		/// </summary>
		public ShowInAppCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		/// <summary>
		/// The third Register argument names the handler through which Java calls reach managed
		/// overrides of onFail. This override goes the other way, from managed code into Java.
		/// </summary>
		[global::Android.Runtime.Register ("onFail", "(Ljava/lang/String;Landroid/webkit/WebView;Ljava/lang/String;)V", "GetOnFail_Ljava_lang_String_Landroid_webkit_WebView_Ljava_lang_String_Handler")]
		public override unsafe void OnFail (string p0, global::Android.Webkit.WebView? p1, string p2)
		{
			// Both strings become new local Java references owned by this method and must be
			// deleted. The WebView needs no conversion because it already has a handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue (native_p2);
				// Abstract-method dispatch runs the Java object's own implementation of onFail,
				// whatever its concrete Java class.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onFail.(Ljava/lang/String;Landroid/webkit/WebView;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting in finally stops repeated callbacks from filling the JNI local
				// reference table, even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				// Only p1 needs KeepAlive; the strings are already copies owned by this method.
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.Register ("onLoad", "(Ljava/lang/String;Landroid/webkit/WebView;)V", "GetOnLoad_Ljava_lang_String_Landroid_webkit_WebView_Handler")]
		public override unsafe void OnLoad (string p0, global::Android.Webkit.WebView? p1)
		{
			// Same flow as OnFail with one string and the WebView; only native_p0 needs deleting
			// afterwards.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onLoad.(Ljava/lang/String;Landroid/webkit/WebView;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}
		[global::Android.Runtime.Register ("onShowTimeFinished", "(Ljava/lang/String;Landroid/webkit/WebView;I)V", "GetOnShowTimeFinished_Ljava_lang_String_Landroid_webkit_WebView_IHandler")]
		public override unsafe void OnShowTimeFinished (string p0, global::Android.Webkit.WebView? p1, int p2)
		{
			// The one string is copied to Java and freed in finally, as in the other two methods.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : p1.Handle);
				// p2 is passed by value as a Java int, so it needs no conversion or cleanup.
				__args [2] = new JniArgumentValue (p2);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onShowTimeFinished.(Ljava/lang/String;Landroid/webkit/WebView;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}
	}
}
