/*
 * Wraps one Java object, reached through the Instance property, so managed code can call its
 * methods over JNI. Each method packs its arguments into a stack-allocated JniArgumentValue array
 * in the order of the JNI signature string. It then calls the Java method nonvirtually through the
 * shared _members table and converts any result back into a managed value or wrapper. Java strings
 * created for arguments are local references deleted in a finally block, and managed wrapper
 * arguments are held with GC.KeepAlive until the call returns. The nested WhenMappings type
 * carries only the peer plumbing and exposes no callable methods.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Inapp.Utils
{
	/// <summary>
	/// <para>Clase para gestionar InApps</para>
	/// </summary>
	/// <java-name>
	/// com/eltevan/android/inapp/Utils/InAppUtils
	/// </java-name>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/Utils/InAppUtils", DoNotGenerateAcw=true)]
	public sealed class InAppUtils : Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the bound Java type, read from the peer member table; it is the
		/// same handle that ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the Java.Lang.Object base the shared static member table, so field and method
		/// lookups made on this object resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and which managed
		/// type this wrapper binds; both values come from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members, which is typeof(InAppUtils).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// <para>Singleton de InAppUtils accesible desde Java</para>
		/// </summary>
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static Com.Eltevan.Android.Inapp.Utils.InAppUtils Instance {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Java.Interop codegen is preserving this field.")]
			get {
				// Each read fetches the Java static field INSTANCE again and wraps its handle, and
				// TransferLocalRef gives the local reference from GetObjectValue to the wrapper.
				// The trailing ! only affects nullability analysis and performs no run-time check.
				return global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Utils.InAppUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/inapp/Utils/InAppUtils;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Static lookup table for the Java class named by the string. Every method below finds its
		/// target by passing a "name.signature" key to this table, so each key must match the Java
		/// declaration exactly or the lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/Utils/InAppUtils", typeof (InAppUtils));

		/// <summary>
		/// <para>Function to remove the InApp DB</para>
		/// </summary>
		/// <java-name>
		/// clearDatabase
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("clearDatabase", "(Landroid/content/Context;)V", "")]
		public unsafe void ClearDatabase (global::Android.Content.Context? context)
		{
			// No Java object is created before the call, so the finally block only has to keep the
			// context wrapper alive.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is sent as IntPtr.Zero, which Java receives as a null reference.
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				// The nonvirtual call targets clearDatabase exactly as declared on this Java
				// class; the trailing V in the signature means the Java method returns nothing.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("clearDatabase.(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed Context wrapper reachable until the JNI call has returned;
				// without this, the collector could finalize the wrapper and release its Java
				// reference while the handle in __args is still in use.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Passes a managed string to Java and wraps the returned org.json.JSONArray; when Java
		/// returns null, the method returns null.
		/// </summary>
		[global::Android.Runtime.Register ("convertToJSONArray", "(Ljava/lang/String;)Lorg/json/JSONArray;", "")]
		public unsafe global::Org.Json.JSONArray? ConvertToJSONArray (string? jsonString)
		{
			// NewString creates a Java String local reference before the try, so the finally block
			// can always delete it; a null jsonString yields IntPtr.Zero and Java receives null.
			IntPtr native_jsonString = global::Android.Runtime.JNIEnv.NewString (jsonString);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jsonString);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("convertToJSONArray.(Ljava/lang/String;)Lorg/json/JSONArray;", this, __args);
				// With TransferLocalRef, the JSONArray wrapper takes over the returned local
				// reference; a zero handle from a null Java result becomes a null return.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument string's local reference even when the Java call throws, so
				// repeated calls do not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jsonString);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, as GetObject does in
		/// Instance; transfer says whether the wrapper takes over javaReference or makes its own.
		/// There is no public constructor, so managed code gets instances only through this path.
		/// </summary>
		internal InAppUtils (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Draw InApps</para>
		/// </summary>
		/// <java-name>
		/// drawInApp
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("drawInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/webkit/WebView;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
		public unsafe void DrawInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Webkit.WebView? hole, string? html, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
		{
			// The html string becomes a Java local reference first; the other four arguments are
			// existing wrappers whose handles are passed unchanged.
			IntPtr native_html = global::Android.Runtime.JNIEnv.NewString (html);
			try {
				// The five slots are filled in the same order as the JNI signature: Context,
				// InApp, WebView, String, ShowInAppCallback. Swapping two entries would hand Java
				// an object of the wrong type for that position.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) hole)?.Handle ?? IntPtr.Zero);
				__args [3] = new global::Java.Interop.JniArgumentValue (native_html);
				__args [4] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) show)?.Handle ?? IntPtr.Zero);
				// Both the method name and the full signature form the lookup key, so changing any
				// parameter type in the Java declaration requires changing this string as well.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("drawInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/webkit/WebView;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", this, __args);
			} finally {
				// Releases the html local reference; the KeepAlive calls that follow cover each of
				// the four wrapper arguments, one for every parameter that is not a string.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_html);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (hole);
				global::System.GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Deprecated three-argument form with no InAppAction or flag; it returns the Java boolean
		/// directly.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("inAppWasClicked", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/content/Intent;)Z", "")]
		public unsafe bool InAppWasClicked (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Content.Intent? intent)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) intent)?.Handle ?? IntPtr.Zero);
				// The Z in the signature marks a Java boolean result, which
				// InvokeNonvirtualBooleanMethod returns as a C# bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("inAppWasClicked.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/content/Intent;)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Overload that also carries the InAppAction and an isAppAction flag. Both overloads share
		/// the Java name inAppWasClicked, so only the signature part of the key tells them apart.
		/// </summary>
		[global::Android.Runtime.Register ("inAppWasClicked", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppAction;Landroid/content/Intent;Z)Z", "")]
		public unsafe bool InAppWasClicked (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InAppAction? action, global::Android.Content.Intent? intent, bool isAppAction)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) action)?.Handle ?? IntPtr.Zero);
				__args [3] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) intent)?.Handle ?? IntPtr.Zero);
				// The bool is passed by value as the JNI Z argument, so unlike the four reference
				// arguments it needs no KeepAlive in the finally block.
				__args [4] = new global::Java.Interop.JniArgumentValue (isAppAction);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("inAppWasClicked.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InAppAction;Landroid/content/Intent;Z)Z", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (action);
				global::System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Deprecated; returns nothing to managed code and passes the InAppWasShownCallback object
		/// to Java by its handle.
		/// </summary>
		[Obsolete ("deprecated")]
		[global::Android.Runtime.Register ("inAppWasShown", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/InAppWasShownCallback;)V", "")]
		public unsafe void InAppWasShown (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Callbacks.InAppWasShownCallback? callback)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) callback)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("inAppWasShown.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/InAppWasShownCallback;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (callback);
			}
		}

		/// <summary>
		/// Sends actionString along with the context and inApp handles, and converts the returned
		/// Java String into a managed string.
		/// </summary>
		[global::Android.Runtime.Register ("inAppWasTapped", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? InAppWasTapped (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, string? actionString)
		{
			// Created before the try so the finally block can delete it; context and inApp are
			// wrappers rather than new Java strings, so they are only kept alive.
			IntPtr native_actionString = global::Android.Runtime.JNIEnv.NewString (actionString);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_actionString);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("inAppWasTapped.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, deletes the returned local reference; a null Java result gives
				// null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_actionString);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
			}
		}

		/// <summary>
		/// Passes the Context, the InApp and a ShowInAppCallback, and returns the InApp object Java
		/// hands back, or null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("isInAppSaveOnDDBBAndFilters", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)Lcom/eltevan/android/inapp/models/InApp;", "")]
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? IsInAppSaveOnDDBBAndFilters (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) inApp)?.Handle ?? IntPtr.Zero);
				__args [2] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) show)?.Handle ?? IntPtr.Zero);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("isInAppSaveOnDDBBAndFilters.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)Lcom/eltevan/android/inapp/models/InApp;", this, __args);
				// GetObject wraps the returned handle as an InApp and takes ownership of its local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Sends code together with the context and returns Java's String result as a managed
		/// string, or null when Java returns null.
		/// </summary>
		[global::Android.Runtime.Register ("setExternalCode", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe string? SetExternalCode (global::Android.Content.Context? context, string? code)
		{
			IntPtr native_code = global::Android.Runtime.JNIEnv.NewString (code);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_code);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("setExternalCode.(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", this, __args);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees only the argument string; the reference for the result was already
				// released inside GetString.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_code);
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// <para>WhenMappings class</para>
		/// </summary>
		/// <java-name>
		/// com/eltevan/android/inapp/Utils/InAppUtils$WhenMappings
		/// </java-name>
		[global::Android.Runtime.Register ("com/eltevan/android/inapp/Utils/InAppUtils$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// The nested wrapper holds only peer plumbing: a class handle, its member table, the
			/// threshold overrides and the runtime constructor, with no Java methods declared.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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
			/// A member table separate from the outer class's _members, keyed to the nested Java
			/// class name with its $ separator.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/Utils/InAppUtils$WhenMappings", typeof (WhenMappings));

			/// <summary>
			/// Internal constructor, so only the runtime creates instances, when it wraps a Java
			/// WhenMappings object.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
