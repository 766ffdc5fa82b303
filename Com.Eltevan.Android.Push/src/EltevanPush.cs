/*
 * Calls the static methods of one registered Java class from managed code through JNI, and lets
 * that Java class be wrapped or created as a managed peer. Each static method follows the same
 * steps. It fills a stack-allocated argument block: object wrappers go in as their existing JNI
 * handles, strings and arrays are copied into new Java local references, and primitives go in by
 * value. It then calls the Java method by a name-and-signature key through the shared _members
 * table. A finally block copies arrays back, deletes the local references it created, and keeps
 * every managed wrapper reachable until the call has returned.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace Com.Eltevan.Android.Push
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/EltevanPush", DoNotGenerateAcw=true)]
	public class EltevanPush : Java.Lang.Object {
		/// <summary>
		/// Returns the raw JNI handle of the Java class, read from the shared _members table. The
		/// new modifier hides an inherited member of the same name, so code in this type gets this
		/// class rather than the base Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The Java.Lang.Object base uses JniPeerMembers to find this type's JNI class and method
		/// IDs. Returning the static _members means every instance and every static wrapper shares
		/// one lookup table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Methods present in JavaObjectExtensions will be preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "https://github.com/dotnet/runtime/issues/90080")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// The same object is returned on every get, never a copy, so method IDs resolved once
			// through it serve all later calls.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding stands for. The base compares them with an instance's runtime type to tell
		/// a plain instance of this class from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Methods present in JavaObjectExtensions will be preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "https://github.com/dotnet/runtime/issues/90080")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Gives the same handle as class_ref, so both always refer to the one Java class named
			// in the _members constructor.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the type passed to the XAPeerMembers constructor below. This property
		/// therefore yields typeof(EltevanPush) even when the instance is a managed subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Methods present in JavaObjectExtensions will be preserved")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The generic parameter of the source method or type does not have matching annotations.", Justification = "https://github.com/dotnet/runtime/issues/90080")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; no Java constructor runs here. The transfer
		/// value decides whether this wrapper takes over the given JNI reference and releases it
		/// later, or leaves it with the caller.
		/// </summary>
		protected EltevanPush (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/constructor[@name='EltevanPush' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe EltevanPush () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero with DoNotTransfer, so Handle is normally zero at
			// this point. A non-zero Handle means a Java peer is already attached to this object,
			// and creating a second Java instance is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed instead of typeof(EltevanPush) so that a managed subclass gets
			// an instance of its matching Java type, not of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives this wrapper ownership of the local reference returned by
			// StartCreateInstance, so this code must not delete that reference itself. The handle
			// has to be bound before FinishCreateInstance, which receives this object and works on
			// its handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the no-argument Java constructor, signature "()V". The
			// null argument block matches its empty parameter list.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// One table per class, shared by the constructors, the peer properties and every static
		/// method below. It resolves and keeps the Java class and method IDs by JNI name. The class
		/// name here must therefore match the one in the Register attribute on the class, or every
		/// lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/EltevanPush", typeof (EltevanPush));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='deviceDisable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[global::Android.Runtime.Register ("deviceDisable", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void DeviceDisable (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Key for the method lookup: the Java name, a dot, then the JNI signature. Here that
			// means a Context and a DeviceCallback parameter and a V return, meaning void. If the
			// key does not match a Java method exactly, the lookup fails at call time, not at
			// build time.
			const string __id = "deviceDisable.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			try {
				// The block lives on the stack and is freed when this method returns, so only the
				// synchronous call below may use it. Its size, 2, must equal the number of
				// parameters in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null managed argument becomes IntPtr.Zero, which Java receives as null.
				// Otherwise the wrapper's own handle is passed and no new reference is created,
				// which is why nothing is deleted in the finally block.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Calls the static method on the class held by _members. The Java method is void,
				// so no value comes back on this path.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// KeepAlive keeps both wrappers reachable until the call has returned. Without it,
				// the collector could finalize a wrapper after its handle was read and release the
				// Java object while Java still uses it.
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='deviceEnable' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[global::Android.Runtime.Register ("deviceEnable", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void DeviceEnable (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Same shape as DeviceDisable: two object arguments and a void return. Only the Java
			// method name in the key differs.
			const string __id = "deviceEnable.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// As above, the JNI handles are only borrowed for the call, so the finally block
				// below has KeepAlive calls but no deletes.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='deviceGet' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[global::Android.Runtime.Register ("deviceGet", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void DeviceGet (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Another Context-plus-DeviceCallback call. It creates no local references, so its
			// cleanup is only the two KeepAlive calls.
			const string __id = "deviceGet.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='init' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.Configuration']]"
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;)V", "")]
		public static unsafe void Init (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Configuration configuration)
		{
			// First of four init overloads, each with its own signature in the key. This one takes
			// a Context and a Configuration object, both passed as their existing wrapper handles.
			const string __id = "init.(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				// Both arguments are borrowed handles, so no reference is deleted afterwards. A
				// null configuration reaches Java as null and is not rejected here.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (configuration);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.Configuration'] and parameter[3][@type='com.eltevan.android.push.callbacks.InitCallBack']]"
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;Lcom/eltevan/android/push/callbacks/InitCallBack;)V", "")]
		public static unsafe void Init (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Configuration configuration, global::Com.Eltevan.Android.Push.Callbacks.InitCallBack initCallBack)
		{
			// Adds an InitCallBack parameter to the Configuration form, so the argument block
			// grows to three slots to match the signature.
			const string __id = "init.(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;Lcom/eltevan/android/push/callbacks/InitCallBack;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				// The callback sits in slot 2, matching its position in the signature. A null
				// callback is passed as a Java null, and whether that is accepted is up to the
				// Java method.
				__args [2] = new JniArgumentValue ((initCallBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) initCallBack).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (configuration);
				// All three wrappers are kept alive because the Java call may still hold their
				// handles until it returns.
				GC.KeepAlive (initCallBack);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void Init (global::Android.Content.Context context, string? appKey, string? senderId)
		{
			// This overload takes two java.lang.String parameters in place of a Configuration
			// object. Java chooses it by this signature, not by the managed parameter names.
			const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V";
			// NewString copies each managed string into a new Java string held as a local
			// reference. Unlike the wrapper handles, these references belong to this method.
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			IntPtr native_senderId = JNIEnv.NewString (senderId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The Java string references go into slots 1 and 2 in signature order. Swapping
				// appKey and senderId here would pass each value to the other parameter without
				// any error.
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (native_senderId);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string references are created here, so they are deleted once the call has
				// finished. The context is only borrowed and needs just KeepAlive. The managed
				// strings need no KeepAlive because Java received copies.
				JNIEnv.DeleteLocalRef (native_appKey);
				JNIEnv.DeleteLocalRef (native_senderId);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='init' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.eltevan.android.push.callbacks.InitCallBack']]"
		[global::Android.Runtime.Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/InitCallBack;)V", "")]
		public static unsafe void Init (global::Android.Content.Context context, string? appKey, string? senderId, global::Com.Eltevan.Android.Push.Callbacks.InitCallBack initCallBack)
		{
			// The four-parameter init overload: the two strings plus an InitCallBack, so the
			// argument block has four slots.
			const string __id = "init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/InitCallBack;)V";
			IntPtr native_appKey = JNIEnv.NewString (appKey);
			IntPtr native_senderId = JNIEnv.NewString (senderId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_appKey);
				__args [2] = new JniArgumentValue (native_senderId);
				// The callback goes last, in slot 3, as its handle or as a Java null.
				__args [3] = new JniArgumentValue ((initCallBack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) initCallBack).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The two string references are deleted even when the Java call throws, because
				// this runs in finally. After that, the context and callback are kept alive.
				JNIEnv.DeleteLocalRef (native_appKey);
				JNIEnv.DeleteLocalRef (native_senderId);
				GC.KeepAlive (context);
				GC.KeepAlive (initCallBack);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='logIn' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[global::Android.Runtime.Register ("logIn", "(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void LogIn (global::Android.Content.Context context, string? externalId, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Takes a Context, an externalId string and a DeviceCallback. The string is copied
			// into a new Java string, while the other two are passed as borrowed handles.
			const string __id = "logIn.(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			IntPtr native_externalId = JNIEnv.NewString (externalId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_externalId);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only the string's local reference was created here, so it is the only one
				// deleted. The other two arguments are just kept alive.
				JNIEnv.DeleteLocalRef (native_externalId);
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='logOut' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[global::Android.Runtime.Register ("logOut", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void LogOut (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Same argument shape and cleanup as DeviceDisable: two borrowed handles and a void
			// return.
			const string __id = "logOut.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='onRequestPermissionsResult' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String[]'] and parameter[4][@type='int[]']]"
		[global::Android.Runtime.Register ("onRequestPermissionsResult", "(Landroid/content/Context;I[Ljava/lang/String;[I)V", "")]
		public static unsafe void OnRequestPermissionsResult (global::Android.Content.Context context, int requestCode, string[]? permissions, int[]? grantResults)
		{
			// The signature has an int parameter, I, a String array, [Ljava/lang/String;, and an
			// int array, [I. Each managed parameter must match its slot's type.
			const string __id = "onRequestPermissionsResult.(Landroid/content/Context;I[Ljava/lang/String;[I)V";
			// NewArray builds a new Java array holding copies of the managed elements. For
			// example, a two-element permissions array becomes a Java String[2], and grantResults
			// {0, 1} becomes a Java int[2] with the same values.
			IntPtr native_permissions = JNIEnv.NewArray (permissions);
			IntPtr native_grantResults = JNIEnv.NewArray (grantResults);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// requestCode is a primitive and is passed by value, so no reference is created or
				// deleted for it.
				__args [1] = new JniArgumentValue (requestCode);
				__args [2] = new JniArgumentValue (native_permissions);
				__args [3] = new JniArgumentValue (native_grantResults);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The copy-back and delete run only when the managed array is not null. Each
				// element of the Java array is written back into the caller's array, so a value
				// Java changed at index 1 appears at index 1 in managed code. The delete comes
				// after the copy because the copy reads from that reference.
				if (permissions != null) {
					JNIEnv.CopyArray (native_permissions, permissions);
					JNIEnv.DeleteLocalRef (native_permissions);
				}
				if (grantResults != null) {
					JNIEnv.CopyArray (native_grantResults, grantResults);
					JNIEnv.DeleteLocalRef (native_grantResults);
				}
				// The arrays are kept alive along with the context, so the managed arrays stay
				// valid until the copy-back above has finished.
				GC.KeepAlive (context);
				GC.KeepAlive (permissions);
				GC.KeepAlive (grantResults);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='sendCustomEvent' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.eltevan.android.push.callbacks.EventCallback']]"
		[global::Android.Runtime.Register ("sendCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/EventCallback;)V", "")]
		public static unsafe void SendCustomEvent (global::Android.Content.Context context, string? eventCustom, global::Com.Eltevan.Android.Push.Callbacks.EventCallback eventCallback)
		{
			// The first of two sendCustomEvent overloads: an event string and an EventCallback,
			// without custom data.
			const string __id = "sendCustomEvent.(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/EventCallback;)V";
			IntPtr native_eventCustom = JNIEnv.NewString (eventCustom);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_eventCustom);
				__args [2] = new JniArgumentValue (eventCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) eventCallback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Deletes the event string's local reference; the context and callback were
				// borrowed and are only kept alive.
				JNIEnv.DeleteLocalRef (native_eventCustom);
				GC.KeepAlive (context);
				GC.KeepAlive (eventCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='sendCustomEvent' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.eltevan.android.push.callbacks.EventCallback']]"
		[global::Android.Runtime.Register ("sendCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;Lcom/eltevan/android/push/callbacks/EventCallback;)V", "")]
		public static unsafe void SendCustomEvent (global::Android.Content.Context context, string? eventCustom, global::Org.Json.JSONObject? customData, global::Com.Eltevan.Android.Push.Callbacks.EventCallback eventCallback)
		{
			// Adds an org.json JSONObject parameter between the event string and the callback,
			// which needs a four-slot block.
			const string __id = "sendCustomEvent.(Landroid/content/Context;Ljava/lang/String;Lorg/json/JSONObject;Lcom/eltevan/android/push/callbacks/EventCallback;)V";
			IntPtr native_eventCustom = JNIEnv.NewString (eventCustom);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_eventCustom);
				// customData is passed as its wrapper handle, not converted to text. A null value
				// is passed as a Java null.
				__args [2] = new JniArgumentValue (customData == null ? IntPtr.Zero : ((global::Java.Lang.Object) customData).Handle);
				__args [3] = new JniArgumentValue (eventCallback == null ? IntPtr.Zero : ((global::Java.Lang.Object) eventCallback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// Only the event string was created here, so only it is deleted. The JSONObject,
				// like the other wrappers, is kept alive until the call ends.
				JNIEnv.DeleteLocalRef (native_eventCustom);
				GC.KeepAlive (context);
				GC.KeepAlive (customData);
				GC.KeepAlive (eventCallback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='setDefaultActivity' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.app.Activity']]"
		[global::Android.Runtime.Register ("setDefaultActivity", "(Landroid/content/Context;Landroid/app/Activity;)V", "")]
		public static unsafe void SetDefaultActivity (global::Android.Content.Context context, global::Android.App.Activity activity)
		{
			// Passes an Activity wrapper as its handle. This overload is chosen by its
			// Landroid/app/Activity; signature.
			const string __id = "setDefaultActivity.(Landroid/content/Context;Landroid/app/Activity;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (activity == null ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (activity);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='setDefaultActivity' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDefaultActivity", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void SetDefaultActivity (global::Android.Content.Context context, string? activity)
		{
			// Shares the Java name setDefaultActivity with the method above, but passes the
			// activity as a Java string. Its key differs only in the second parameter type, and
			// that is what selects this overload.
			const string __id = "setDefaultActivity.(Landroid/content/Context;Ljava/lang/String;)V";
			// The string reference created here is deleted in finally after the call.
			IntPtr native_activity = JNIEnv.NewString (activity);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_activity);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_activity);
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='setExecutorType' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.commons.models.ExecutorType']]"
		[global::Android.Runtime.Register ("setExecutorType", "(Landroid/content/Context;Lcom/eltevan/android/commons/models/ExecutorType;)V", "")]
		public static unsafe void SetExecutorType (global::Android.Content.Context context, global::Com.Eltevan.Android.Commons.Models.ExecutorType executorType)
		{
			// ExecutorType is a Java object type from another package. It is passed as its wrapper
			// handle like any other object, so a null becomes a Java null.
			const string __id = "setExecutorType.(Landroid/content/Context;Lcom/eltevan/android/commons/models/ExecutorType;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (executorType == null ? IntPtr.Zero : ((global::Java.Lang.Object) executorType).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (executorType);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='setExternalCode' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.eltevan.android.push.callbacks.DeviceCallback']]"
		[Obsolete (@"deprecated")]
		[global::Android.Runtime.Register ("setExternalCode", "(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V", "")]
		public static unsafe void SetExternalCode (global::Android.Content.Context context, string? externalCode, global::Com.Eltevan.Android.Push.Callbacks.DeviceCallback callback)
		{
			// Marked Obsolete, so calls to it are flagged to callers. It has the same parameter
			// types as LogIn: Context, String and DeviceCallback.
			const string __id = "setExternalCode.(Landroid/content/Context;Ljava/lang/String;Lcom/eltevan/android/push/callbacks/DeviceCallback;)V";
			IntPtr native_externalCode = JNIEnv.NewString (externalCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_externalCode);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The Java string made from externalCode is deleted here. The context and callback
				// wrappers are only kept alive.
				JNIEnv.DeleteLocalRef (native_externalCode);
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='topicsList' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.TopicsCallback']]"
		[global::Android.Runtime.Register ("topicsList", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V", "")]
		public static unsafe void TopicsList (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback callback)
		{
			// Two borrowed handles, a Context and a TopicsCallback, with nothing to delete
			// afterwards.
			const string __id = "topicsList.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='topicsSubscribe' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Topic[]'] and parameter[3][@type='com.eltevan.android.push.callbacks.TopicsCallback']]"
		[global::Android.Runtime.Register ("topicsSubscribe", "(Landroid/content/Context;[Lcom/eltevan/android/push/models/Topic;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V", "")]
		public static unsafe void TopicsSubscribe (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Models.Topic[]? topics, global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback callback)
		{
			// Overload for Topic objects. NewArray fills a new Java Topic array with the elements'
			// Java references, so three managed topics give a Java Topic[3].
			const string __id = "topicsSubscribe.(Landroid/content/Context;[Lcom/eltevan/android/push/models/Topic;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V";
			IntPtr native_topics = JNIEnv.NewArray (topics);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_topics);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// After the call, each Java element is written back into the managed Topic array
				// and the local array reference is then deleted. Both steps are skipped for a null
				// array.
				if (topics != null) {
					JNIEnv.CopyArray (native_topics, topics);
					JNIEnv.DeleteLocalRef (native_topics);
				}
				GC.KeepAlive (context);
				GC.KeepAlive (topics);
				// Keeping topics alive keeps its element wrappers reachable while Java still reads
				// the array built from them.
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='topicsSubscribe' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='com.eltevan.android.push.callbacks.TopicsCallback']]"
		[global::Android.Runtime.Register ("topicsSubscribe", "(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V", "")]
		public static unsafe void TopicsSubscribe (global::Android.Content.Context context, string[]? topicCodes, global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback callback)
		{
			// Same Java name as the Topic overload, told apart by the [Ljava/lang/String;
			// signature. Topic codes are passed as a Java String array.
			const string __id = "topicsSubscribe.(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V";
			IntPtr native_topicCodes = JNIEnv.NewArray (topicCodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_topicCodes);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The copy-back writes Java's elements into the caller's topicCodes array before
				// the array's local reference is released.
				if (topicCodes != null) {
					JNIEnv.CopyArray (native_topicCodes, topicCodes);
					JNIEnv.DeleteLocalRef (native_topicCodes);
				}
				GC.KeepAlive (context);
				GC.KeepAlive (topicCodes);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='topicsUnsubscribe' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Topic[]'] and parameter[3][@type='com.eltevan.android.push.callbacks.TopicsCallback']]"
		[global::Android.Runtime.Register ("topicsUnsubscribe", "(Landroid/content/Context;[Lcom/eltevan/android/push/models/Topic;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V", "")]
		public static unsafe void TopicsUnsubscribe (global::Android.Content.Context context, global::Com.Eltevan.Android.Push.Models.Topic[]? topics, global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback callback)
		{
			// Mirrors the Topic overload of TopicsSubscribe: the same array building, copy-back
			// and cleanup, with only the Java method name changed.
			const string __id = "topicsUnsubscribe.(Landroid/content/Context;[Lcom/eltevan/android/push/models/Topic;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V";
			IntPtr native_topics = JNIEnv.NewArray (topics);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_topics);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// As in subscribe, the copy-back and delete both depend on the managed array being
				// non-null.
				if (topics != null) {
					JNIEnv.CopyArray (native_topics, topics);
					JNIEnv.DeleteLocalRef (native_topics);
				}
				GC.KeepAlive (context);
				GC.KeepAlive (topics);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='EltevanPush']/method[@name='topicsUnsubscribe' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String[]'] and parameter[3][@type='com.eltevan.android.push.callbacks.TopicsCallback']]"
		[global::Android.Runtime.Register ("topicsUnsubscribe", "(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V", "")]
		public static unsafe void TopicsUnsubscribe (global::Android.Content.Context context, string[]? topicCodes, global::Com.Eltevan.Android.Push.Callbacks.TopicsCallback callback)
		{
			// The String-array form of unsubscribe, chosen by its signature. Its marshalling and
			// cleanup match the String-array subscribe overload.
			const string __id = "topicsUnsubscribe.(Landroid/content/Context;[Ljava/lang/String;Lcom/eltevan/android/push/callbacks/TopicsCallback;)V";
			IntPtr native_topicCodes = JNIEnv.NewArray (topicCodes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_topicCodes);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The Java array is copied into topicCodes and then its local reference is
				// deleted. The three wrappers are then kept alive until this point.
				if (topicCodes != null) {
					JNIEnv.CopyArray (native_topicCodes, topicCodes);
					JNIEnv.DeleteLocalRef (native_topicCodes);
				}
				GC.KeepAlive (context);
				GC.KeepAlive (topicCodes);
				GC.KeepAlive (callback);
			}
		}

	}
}
