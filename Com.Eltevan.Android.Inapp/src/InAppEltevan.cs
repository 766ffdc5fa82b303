/*
 * Exposes the static methods of a Java class to managed code and lets the runtime create or wrap
 * instances of that class. Each public static method turns its arguments into JNI values, calls
 * the Java static method named by its "name.signature" key through the shared _members table, and
 * then releases any temporary references. Strings, arrays and lists become short-lived Java local
 * references before the call and are deleted in a finally block. GC.KeepAlive holds each managed
 * peer until the call returns. Arrays are copied back afterward, so the caller's array shows any
 * elements Java wrote.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp;

/// <summary>
/// DoNotGenerateAcw=true binds this type to an existing Java class at this path and does not create
/// a new Java wrapper class. The path must match that Java class exactly, or the class lookup in
/// _members fails.
/// </summary>
[global::Android.Runtime.Register ("com/eltevan/android/inapp/InAppEltevan", DoNotGenerateAcw=true)]
public class InAppEltevan : global::Java.Lang.Object {

	/// <summary>
	/// Raw JNI class handle for code that needs the jclass directly. It comes from the same
	/// _members lookup as ThresholdClass.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Every instance returns the same static _members, so all instances share one cached table of
	/// Java class and method IDs.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and managed
	/// type these members belong to. Both read from _members, so they cannot drift apart.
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

	/// <summary>
	/// The runtime uses this constructor to wrap a Java object that already exists. transfer tells
	/// the new peer whether it takes over the passed reference or leaves it with the caller.
	/// </summary>
	protected InAppEltevan (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Created once for the type. Every InvokeVoidMethod key below is resolved against the class
	/// path given here, so a wrong path breaks each call. Method IDs are looked up on first use and
	/// then reused.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/InAppEltevan", typeof (InAppEltevan));

	[global::Android.Runtime.Register (
	 ".ctor",
	 "()V",
	 "")]
	public unsafe InAppEltevan ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call with IntPtr.Zero leaves the peer unbound. If a handle is already attached
		// at this point, the method returns so that a second Java object is not created.
		if (Handle != IntPtr.Zero)
			return;

		// The runtime type from GetType() is passed so that creation can pick the Java class
		// matching a managed subclass, not only this class. "()V" selects the no-argument Java
		// constructor.
		var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		// TransferLocalRef gives the new local reference to this peer, which takes ownership of
		// it. The handle has to be set before FinishCreateInstance, because that step runs the
		// Java constructor on this same object.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}

	[global::Android.Runtime.Register ("deviceGet", "(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppDeviceCallback;)V", "")]
	public unsafe static void DeviceGet (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Callbacks.InAppDeviceCallback? callback)
	{
		// A null argument is sent as IntPtr.Zero, which Java receives as null. What the Java
		// method then does with null is up to that method.
		try {
			// The stack array has exactly one slot per Java parameter, in signature order. Both
			// the slot count and the order must match the signature in the key, or Java reads the
			// wrong values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// The key is the Java method name, a dot, then its JNI signature. The signature is
			// what tells apart Java overloads that share a name.
			_members.StaticMethods.InvokeVoidMethod ("deviceGet.(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppDeviceCallback;)V", __args);
		} finally {
			// KeepAlive stops the collector from reclaiming context and callback, along with the
			// Java references they hold, until Java has finished with the raw handles copied into
			// __args.
			GC.KeepAlive (context);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register (
	 "inAppGet",
	 "(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V",
	 "")]
	public unsafe static void InAppGet (global::Android.Content.Context? context, string? inAppCode, global::Com.Eltevan.Android.Inapp.Callbacks.InAppCallback? callback)
	{
		// NewString creates a Java string as a local reference. It is freed in finally, even if
		// the call throws, because each JNI frame can hold only a limited number of local
		// references.
		IntPtr native_inAppCode = JNIEnv.NewString (inAppCode);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The string handle goes in directly, with no null check here, unlike the object
			// arguments.
			__args [1] = new JniArgumentValue (native_inAppCode);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.StaticMethods.InvokeVoidMethod ("inAppGet.(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V", __args);
		} finally {
			// The string is freed only after InvokeVoidMethod returns. Freeing it earlier would
			// hand Java a reference that is no longer valid.
			JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("logIn", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
	public unsafe static void LogIn (global::Android.Content.Context? context, string? externalCode)
	{
		// externalCode is converted the same way as inAppCode in InAppGet. Neither LogIn nor
		// LogOut takes a callback parameter.
		IntPtr native_externalCode = JNIEnv.NewString (externalCode);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_externalCode);
			// Two slots, context then the string, matching
			// "(Landroid/content/Context;Ljava/lang/String;)V".
			_members.StaticMethods.InvokeVoidMethod ("logIn.(Landroid/content/Context;Ljava/lang/String;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_externalCode);
			GC.KeepAlive (context);
		}
	}

	[global::Android.Runtime.Register ("logOut", "(Landroid/content/Context;)V", "")]
	public unsafe static void LogOut (global::Android.Content.Context? context)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A single slot, because the signature "(Landroid/content/Context;)V" has only one
			// parameter.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.StaticMethods.InvokeVoidMethod ("logOut.(Landroid/content/Context;)V", __args);
		} finally {
			GC.KeepAlive (context);
		}
	}

	[global::Android.Runtime.Register ("onRequestPermissionsResult", "(Landroid/content/Context;I[Ljava/lang/String;[I)V", "")]
	public unsafe static void OnRequestPermissionsResult (global::Android.Content.Context? context, int requestCode, string[]? permissions, int[]? grantResults)
	{
		// NewArray copies permissions into a new Java String[], and the next line copies
		// grantResults into a Java int[]. This method owns both local references.
		IntPtr native_permissions = JNIEnv.NewArray (permissions);
		IntPtr native_grantResults = JNIEnv.NewArray (grantResults);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (requestCode);
			__args [2] = new JniArgumentValue (native_permissions);
			__args [3] = new JniArgumentValue (native_grantResults);
			_members.StaticMethods.InvokeVoidMethod ("onRequestPermissionsResult.(Landroid/content/Context;I[Ljava/lang/String;[I)V", __args);
		} finally {
			// A null array has nothing to copy back and is skipped. Otherwise CopyArray writes the
			// Java array's contents back into the managed array. For example, if Java changed
			// grantResults[0] from 0 to -1, the caller's array holds -1 afterward.
			if (permissions != null) {
				JNIEnv.CopyArray (native_permissions, permissions);
				JNIEnv.DeleteLocalRef (native_permissions);
			}

			if (grantResults != null) {
				JNIEnv.CopyArray (native_grantResults, grantResults);
				JNIEnv.DeleteLocalRef (native_grantResults);
			}
			GC.KeepAlive (context);
			GC.KeepAlive (permissions);
			GC.KeepAlive (grantResults);
		}
	}

	[global::Android.Runtime.Register ("setConfiguration", "(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;)V", "")]
	public unsafe static void SetConfiguration (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.InAppConfiguration? configuration)
	{
		// configuration is an object backed by Java and is passed by its handle. The order
		// context, then configuration, follows the signature.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			_members.StaticMethods.InvokeVoidMethod ("setConfiguration.(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;)V", __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (configuration);
		}
	}

	[global::Android.Runtime.Register ("showCustomInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V", "")]
	public unsafe static void ShowCustomInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.InAppConfiguration? configuration, string? inAppCode, global::Com.Eltevan.Android.Inapp.Callbacks.InAppCallback? callback)
	{
		// The only converted argument is the string. The context, configuration and callback
		// already have Java handles and need no cleanup apart from KeepAlive.
		IntPtr native_inAppCode = JNIEnv.NewString (inAppCode);

		try {
			// Four slots in this order: context, configuration, inAppCode, callback.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			__args [2] = new JniArgumentValue (native_inAppCode);
			__args [3] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.StaticMethods.InvokeVoidMethod ("showCustomInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (configuration);
			GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// This ShowInApp overload takes a configuration as the second Java parameter. It and the next
	/// overload share a Java name and differ only by their signature strings.
	/// </summary>
	[global::Android.Runtime.Register ("showInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/lang/String;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.InAppConfiguration? configuration, string? inAppCode, global::Android.Webkit.WebView? webView, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		IntPtr native_inAppCode = JNIEnv.NewString (inAppCode);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			__args [2] = new JniArgumentValue (native_inAppCode);
			__args [3] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
			// show is read through its own Handle, without the cast to Java.Lang.Object that the
			// other arguments use. A null show still becomes IntPtr.Zero.
			__args [4] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/lang/String;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (configuration);
			GC.KeepAlive (webView);
			GC.KeepAlive (show);
		}
	}

	/// <summary>
	/// Same as the overload above without configuration. The signature has four parameters, so
	/// every index after the context moves down by one.
	/// </summary>
	[global::Android.Runtime.Register ("showInApp", "(Landroid/content/Context;Ljava/lang/String;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowInApp (global::Android.Content.Context? context, string? inAppCode, global::Android.Webkit.WebView? webView, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		IntPtr native_inAppCode = JNIEnv.NewString (inAppCode);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_inAppCode);
			__args [2] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
			__args [3] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showInApp.(Landroid/content/Context;Ljava/lang/String;Landroid/webkit/WebView;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (webView);
			GC.KeepAlive (show);
		}
	}

	[global::Android.Runtime.Register ("showMultipleInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/util/ArrayList;Ljava/util/ArrayList;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowMultipleInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.InAppConfiguration? configuration, global::System.Collections.Generic.IList<string?>? tags, global::System.Collections.Generic.IList<global::Android.Webkit.WebView?>? views, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// ToLocalJniHandle builds a Java list as a local reference from each managed list. The
		// Java method's signature expects java.util.ArrayList for both.
		IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
		IntPtr native_views = global::Android.Runtime.JavaList<global::Android.Webkit.WebView>.ToLocalJniHandle (views);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			__args [2] = new JniArgumentValue (native_tags);
			__args [3] = new JniArgumentValue (native_views);
			__args [4] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showMultipleInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/InAppConfiguration;Ljava/util/ArrayList;Ljava/util/ArrayList;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			// Both list references are deleted without a null check. Unlike the array methods,
			// there is no copy-back step here.
			JNIEnv.DeleteLocalRef (native_tags);
			JNIEnv.DeleteLocalRef (native_views);
			GC.KeepAlive (context);
			GC.KeepAlive (configuration);
			GC.KeepAlive (tags);
			GC.KeepAlive (views);
			GC.KeepAlive (show);
		}
	}

	/// <summary>
	/// Same as the overload above without configuration. tags moves to index 1, views to 2 and show
	/// to 3.
	/// </summary>
	[global::Android.Runtime.Register ("showMultipleInApp", "(Landroid/content/Context;Ljava/util/ArrayList;Ljava/util/ArrayList;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowMultipleInApp (global::Android.Content.Context? context, global::System.Collections.Generic.IList<string?>? tags, global::System.Collections.Generic.IList<global::Android.Webkit.WebView?>? views, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// Each list is converted exactly as in the five-parameter overload and freed in its
		// finally block.
		IntPtr native_tags = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (tags);
		IntPtr native_views = global::Android.Runtime.JavaList<global::Android.Webkit.WebView>.ToLocalJniHandle (views);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_tags);
			__args [2] = new JniArgumentValue (native_views);
			__args [3] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showMultipleInApp.(Landroid/content/Context;Ljava/util/ArrayList;Ljava/util/ArrayList;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_tags);
			JNIEnv.DeleteLocalRef (native_views);
			GC.KeepAlive (context);
			GC.KeepAlive (tags);
			GC.KeepAlive (views);
			GC.KeepAlive (show);
		}
	}

	/// <summary>
	/// The view comes first in this overload but third in the other ShowPopUp overload. Argument
	/// order has to be kept per signature and is not shared between the two.
	/// </summary>
	[global::Android.Runtime.Register ("showPopUp", "(Landroid/view/View;Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowPopUp (global::Android.Views.View? view, global::Android.Content.Context? context, string? inAppId, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// inAppId is turned into a Java string and freed after the call, like inAppCode in the
		// other methods.
		IntPtr native_inAppId = JNIEnv.NewString (inAppId);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (native_inAppId);
			__args [3] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showPopUp.(Landroid/view/View;Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_inAppId);
			GC.KeepAlive (view);
			GC.KeepAlive (context);
			GC.KeepAlive (show);
		}
	}

	[global::Android.Runtime.Register ("showPopUp", "(Lcom/eltevan/android/inapp/InAppConfiguration;Landroid/content/Context;Landroid/view/View;Ljava/lang/String;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	public unsafe static void ShowPopUp (global::Com.Eltevan.Android.Inapp.InAppConfiguration? configuration, global::Android.Content.Context? context, global::Android.Views.View? view, string? inAppCode, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		IntPtr native_inAppCode = JNIEnv.NewString (inAppCode);

		try {
			// Seven slots, in this order: configuration, context, view, inAppCode, closeIcon,
			// closeIconDisabled, show.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [3] = new JniArgumentValue (native_inAppCode);
			__args [4] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			// The bool is sent as a JNI boolean to match the Z in the signature. true becomes 1
			// and false becomes 0.
			__args [5] = new JniArgumentValue (closeIconDisabled);
			__args [6] = new JniArgumentValue ((show == null) ? IntPtr.Zero : show.Handle);
			_members.StaticMethods.InvokeVoidMethod ("showPopUp.(Lcom/eltevan/android/inapp/InAppConfiguration;Landroid/content/Context;Landroid/view/View;Ljava/lang/String;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (configuration);
			GC.KeepAlive (context);
			GC.KeepAlive (view);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (show);
		}
	}

	/// <summary>
	/// The two TopicsList overloads differ only in the callback type. The compile-time type of
	/// callback decides which Java signature is called.
	/// </summary>
	[global::Android.Runtime.Register ("topicsList", "(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", "")]
	public unsafe static void TopicsList (global::Android.Content.Context? context, global::Com.Eltevan.Android.Commons.Callbacks.BaseCallback? callback)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsList.(Landroid/content/Context;Lcom/eltevan/android/commons/callbacks/BaseCallback;)V", __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// Same call shape as the other overload. Only the callback's Java type in the key is
	/// different.
	/// </summary>
	[global::Android.Runtime.Register ("topicsList", "(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", "")]
	public unsafe static void TopicsList (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicListCallback? callback)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsList.(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicListCallback;)V", __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("topicsSubscribe", "(Landroid/content/Context;[Lcom/eltevan/android/inapp/models/InAppTopic;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", "")]
	public unsafe static void TopicsSubscribe (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InAppTopic?[]? topics, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicCallback? callback)
	{
		// NewArray builds a Java object array holding the handles of the InAppTopic elements. A
		// null topics array gives no Java array and skips the copy-back.
		IntPtr native_topics = JNIEnv.NewArray (topics);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_topics);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsSubscribe.(Landroid/content/Context;[Lcom/eltevan/android/inapp/models/InAppTopic;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", __args);
		} finally {
			// CopyArray refills each element of topics from the Java array. Afterward the caller's
			// array holds whatever objects Java left in those slots.
			if (topics != null) {
				JNIEnv.CopyArray (native_topics, topics);
				JNIEnv.DeleteLocalRef (native_topics);
			}
			GC.KeepAlive (context);
			GC.KeepAlive (topics);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("topicsSubscribe", "(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", "")]
	public unsafe static void TopicsSubscribe (global::Android.Content.Context? context, string?[]? topicCodes, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicCallback? callback)
	{
		// Here each code string is copied into a Java String[], which is copied back the same way
		// after the call.
		IntPtr native_topicCodes = JNIEnv.NewArray (topicCodes);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_topicCodes);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsSubscribe.(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", __args);
		} finally {
			if (topicCodes != null) {
				JNIEnv.CopyArray (native_topicCodes, topicCodes);
				JNIEnv.DeleteLocalRef (native_topicCodes);
			}
			GC.KeepAlive (context);
			GC.KeepAlive (topicCodes);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("topicsUnsubscribe", "(Landroid/content/Context;[Lcom/eltevan/android/inapp/models/InAppTopic;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", "")]
	public unsafe static void TopicsUnsubscribe (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InAppTopic?[]? topics, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicCallback? callback)
	{
		// Converted and copied back exactly like topics in TopicsSubscribe. Only the Java method
		// name in the key is different.
		IntPtr native_topics = JNIEnv.NewArray (topics);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_topics);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsUnsubscribe.(Landroid/content/Context;[Lcom/eltevan/android/inapp/models/InAppTopic;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", __args);
		} finally {
			if (topics != null) {
				JNIEnv.CopyArray (native_topics, topics);
				JNIEnv.DeleteLocalRef (native_topics);
			}
			GC.KeepAlive (context);
			GC.KeepAlive (topics);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("topicsUnsubscribe", "(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", "")]
	public unsafe static void TopicsUnsubscribe (global::Android.Content.Context? context, string?[]? topicCodes, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicCallback? callback)
	{
		// Same handling as the string overload of TopicsSubscribe, with the array copied back and
		// freed only when it is not null.
		IntPtr native_topicCodes = JNIEnv.NewArray (topicCodes);

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_topicCodes);
			__args [2] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsUnsubscribe.(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", __args);
		} finally {
			if (topicCodes != null) {
				JNIEnv.CopyArray (native_topicCodes, topicCodes);
				JNIEnv.DeleteLocalRef (native_topicCodes);
			}
			GC.KeepAlive (context);
			GC.KeepAlive (topicCodes);
			GC.KeepAlive (callback);
		}
	}

	[global::Android.Runtime.Register ("topicsUnsubscribeAll", "(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", "")]
	public unsafe static void TopicsUnsubscribeAll (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Callbacks.InAppTopicCallback? callback)
	{
		// Only the context and callback are sent. No topic list or codes are passed, so no array
		// cleanup is needed.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			_members.StaticMethods.InvokeVoidMethod ("topicsUnsubscribeAll.(Landroid/content/Context;Lcom/eltevan/android/inapp/callbacks/InAppTopicCallback;)V", __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (callback);
		}
	}

	/// <summary>
	/// The Register attribute maps this constant to the Java field INAPP_ELTEVAN. As a C# const,
	/// its value is compiled into every caller, so changing it requires those callers to be
	/// rebuilt.
	/// </summary>
	[global::Android.Runtime.Register ("INAPP_ELTEVAN")]
	public const string InappEltevan = "InAppEltevan";
}
