/*
 * Exposes two static Java methods of com.eltevan.android.inapp.models.InAppNotification. Each
 * takes a context, a view, an InApp and a ShowInAppCallback, and ShowPopUp also takes a close
 * ImageButton and a closeIconDisabled flag. ShowInApp and ShowPopUp pack their arguments into a
 * JNI argument array in signature order and call the static Java method by its name.signature key
 * through the shared _members table. They keep every managed wrapper alive until the call returns.
 * The public constructor only creates a Java instance, and neither static method needs one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppNotification']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppNotification", DoNotGenerateAcw=true)]
	public class InAppNotification : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// it.
		/// </summary>
		protected InAppNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppNotification']/constructor[@name='InAppNotification' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InAppNotification () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means the Java object exists, so none is created
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance produces the Java object and SetHandle takes over its local
				// reference. FinishCreateInstance then completes construction for ()V.
				JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("()V", (this as global::Java.Lang.Object).GetType (), null);
				SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppNotification']/method[@name='showInApp' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='com.eltevan.android.inapp.models.InApp'] and parameter[4][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
		[Register ("showInApp", "(Landroid/content/Context;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
		public static unsafe void ShowInApp (global::Android.Content.Context? context, global::Android.Webkit.WebView? hole, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// Each reference argument becomes its Java handle, or Java null when the managed
				// value is null. The slots follow the signature order: Context, WebView (hole),
				// InApp, ShowInAppCallback.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (hole == null ? IntPtr.Zero : ((global::Java.Lang.Object) hole).Handle);
				__args [2] = new JniArgumentValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [3] = new JniArgumentValue (show == null ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
				// StaticMethods.InvokeVoidMethod calls showInApp on the Java class itself, so no
				// InAppNotification instance is involved.
				_members.StaticMethods.InvokeVoidMethod ("showInApp.(Landroid/content/Context;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
			} finally {
				// Keeps all four managed wrappers reachable until the Java call has returned, so
				// none of their handles is released while Java is using it.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (hole);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (show);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppNotification']/method[@name='showPopUp' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='com.eltevan.android.inapp.models.InApp'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
		[Register ("showPopUp", "(Landroid/content/Context;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
		public static unsafe void ShowPopUp (global::Android.Content.Context? context, global::Android.Views.View? view, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [2] = new JniArgumentValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [3] = new JniArgumentValue (closeIcon == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
				// The flag is passed as a JNI boolean, the Z in the signature, in slot 4 between
				// the ImageButton and the callback.
				__args [4] = new JniArgumentValue (closeIconDisabled);
				__args [5] = new JniArgumentValue (show == null ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
				// The signature string must match Java's showPopUp exactly, including the Z for
				// the boolean, or the lookup fails at call time.
				_members.StaticMethods.InvokeVoidMethod ("showPopUp.(Landroid/content/Context;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
			} finally {
				// Only the five reference arguments need KeepAlive; the bool was copied into the
				// argument array.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (closeIcon);
				global::System.GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Shared lookup cache for the Java class; both static methods and the constructor resolve
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppNotification", typeof (InAppNotification));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// JNI class handle for InAppNotification from the cached peer type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type to the base,
		/// both drawn from _members.
		/// </summary>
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

	}
}
