/*
 * Lets .NET code assemble a push configuration object that lives in Java. Configuration has only
 * an internal wrapping constructor, so a managed caller obtains one by creating a Builder with the
 * app key and sender id, calling any setters, and then calling Build. Every Builder method
 * marshals its argument to JNI, calls the Java method non-virtually on the wrapped Java builder,
 * and wraps the Java return value as a managed object. String arguments become Java local
 * references that are always deleted in a finally block. Object arguments are only kept alive
 * until the call returns, and boolean arguments need no cleanup at all. The settings themselves
 * are held on the Java side, not in these wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/Configuration", DoNotGenerateAcw=true)]
	public sealed class Configuration : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']"
		[global::Android.Runtime.Register ("com/eltevan/android/push/Configuration$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Holds the cached JNI lookups for the Java Configuration$Builder class, and each
			/// setter below finds its method through this table using the name-plus-signature id.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/Configuration$Builder", typeof (Builder));

			/// <summary>
			/// Exposes the raw JNI class handle to other code in this assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hidden from the editor and debugger, and supplies the class the runtime compares
			/// against when deciding how to dispatch calls.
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
			/// Wraps an existing Java builder, for example the one a setter returns.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/constructor[@name='Configuration.Builder' and count(parameter)=2]"
			[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
			public unsafe Builder (string? appKey, string? senderId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Ljava/lang/String;Ljava/lang/String;)V";
				// Returns early if a Java peer is already attached, so a second Java builder is
				// not constructed.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Creates Java string local references for both arguments before the try block, so
				// the finally can release them whether construction succeeds or throws. A null
				// argument reaches Java as null.
				var native_appKey = JNIEnv.NewString (appKey);
				var native_senderId = JNIEnv.NewString (senderId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (native_appKey);
					__args [1] = new JniArgumentValue (native_senderId);
					// Creates the Java object for the runtime type of this instance, then binds it
					// with SetHandle before FinishCreateInstance runs.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Frees the temporary string references because the Java builder now holds its
					// own references to the values it needs.
					JNIEnv.DeleteLocalRef (native_appKey);
					JNIEnv.DeleteLocalRef (native_senderId);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setLayoutBasic' and count(parameter)=1]"
			[Register ("setLayoutBasic", "(Lcom/eltevan/android/commons/models/LayoutBasic;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetLayoutBasic (global::Com.Eltevan.Android.Commons.Models.LayoutBasic? layoutBasic)
			{
				// The id joins the Java method name and its JNI signature, and must match the Java
				// declaration exactly or the lookup fails at run time.
				const string __id = "setLayoutBasic.(Lcom/eltevan/android/commons/models/LayoutBasic;)Lcom/eltevan/android/push/Configuration$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null layout is passed as a Java null, and the Java method decides how to
					// treat it.
					__args [0] = new JniArgumentValue ((layoutBasic == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layoutBasic).Handle);
					// Non-virtual dispatch is enough here because Builder is sealed, so no managed
					// override can exist.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps whatever builder Java returns and takes ownership of its local
					// reference. Chained calls such as new Builder(k, s).SetProductName(n).Build()
					// therefore depend on Java returning a builder, and a zero handle yields null.
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the layout wrapper reachable until Java has finished reading its
					// handle.
					global::System.GC.KeepAlive (layoutBasic);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setAutoRequestPermissionLocation' and count(parameter)=1]"
			[Register ("setAutoRequestPermissionLocation", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetAutoRequestPermissionLocation (bool autoRequestPermissionLocation)
			{
				const string __id = "setAutoRequestPermissionLocation.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				// A boolean travels as a JNI primitive, so there is no reference to free and no
				// try/finally is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (autoRequestPermissionLocation);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setProductName' and count(parameter)=1]"
			[Register ("setProductName", "(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetProductName (string? productName)
			{
				const string __id = "setProductName.(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;";
				// Converts the managed string to a Java local reference, where null becomes a Java
				// null.
				var native_productName = JNIEnv.NewString (productName);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_productName);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the local reference on both the success and exception paths, so
					// repeated setter calls do not use up the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_productName);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setProductVersion' and count(parameter)=1]"
			[Register ("setProductVersion", "(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetProductVersion (string? productVersion)
			{
				// Follows the same string marshalling as SetProductName: create a local reference,
				// call the method, then delete it in finally.
				const string __id = "setProductVersion.(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;";
				var native_productVersion = JNIEnv.NewString (productVersion);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_productVersion);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_productVersion);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setLogDebug' and count(parameter)=1]"
			[Register ("setLogDebug", "(Lcom/eltevan/android/commons/models/LogLevel;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetLogDebug (global::Com.Eltevan.Android.Commons.Models.LogLevel? logLevel)
			{
				const string __id = "setLogDebug.(Lcom/eltevan/android/commons/models/LogLevel;)Lcom/eltevan/android/push/Configuration$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The log level is a Java object, so only its handle is passed and nothing is
					// deleted afterwards. A null level is sent as a Java null.
					__args [0] = new JniArgumentValue ((logLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) logLevel).Handle);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the LogLevel wrapper alive for the duration of the JNI call.
					global::System.GC.KeepAlive (logLevel);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setDefaultActivity' and count(parameter)=1]"
			[Register ("setDefaultActivity", "(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetDefaultActivity (string? defaultActivity)
			{
				// The activity name is passed to Java as a plain string, and nothing here checks
				// that it names an existing activity.
				const string __id = "setDefaultActivity.(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;";
				var native_defaultActivity = JNIEnv.NewString (defaultActivity);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_defaultActivity);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_defaultActivity);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='wifiFilterEnabled' and count(parameter)=1]"
			[Register ("wifiFilterEnabled", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? WifiFilterEnabled (bool wifiFilterEnabled)
			{
				// Another primitive-argument setter, so the stack-allocated argument array is the
				// only temporary.
				const string __id = "wifiFilterEnabled.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (wifiFilterEnabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setUrlDeviceApi' and count(parameter)=1]"
			[Register ("setUrlDeviceApi", "(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetUrlDeviceApi (string? urlDeviceApi)
			{
				// The URL is passed through unchanged as a string, and this wrapper does not
				// validate it.
				const string __id = "setUrlDeviceApi.(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;";
				var native_urlDeviceApi = JNIEnv.NewString (urlDeviceApi);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_urlDeviceApi);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_urlDeviceApi);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setUrlInboxApi' and count(parameter)=1]"
			[Register ("setUrlInboxApi", "(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetUrlInboxApi (string? urlInboxApi)
			{
				// Uses the same string marshalling and cleanup as SetUrlDeviceApi, but targets the
				// Java setUrlInboxApi method.
				const string __id = "setUrlInboxApi.(Ljava/lang/String;)Lcom/eltevan/android/push/Configuration$Builder;";
				var native_urlInboxApi = JNIEnv.NewString (urlInboxApi);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_urlInboxApi);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_urlInboxApi);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setAlwaysLaunchOnInit' and count(parameter)=1]"
			[Register ("setAlwaysLaunchOnInit", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetAlwaysLaunchOnInit (bool alwaysLaunchOnInit)
			{
				// A boolean setter with no cleanup, whose result is wrapped exactly as in the
				// other setters.
				const string __id = "setAlwaysLaunchOnInit.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (alwaysLaunchOnInit);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setAutoRequestPushPermission' and count(parameter)=1]"
			[Register ("setAutoRequestPushPermission", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetAutoRequestPushPermission (bool autoRequestPushPermission)
			{
				// Marshals the flag as a JNI boolean and returns the wrapped builder for chaining.
				const string __id = "setAutoRequestPushPermission.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (autoRequestPushPermission);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setAvoidCypher' and count(parameter)=1]"
			[Register ("setAvoidCypher", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetAvoidCypher (bool avoidCypher)
			{
				// Passes the flag straight through to Java, so the value is stored on the Java
				// side.
				const string __id = "setAvoidCypher.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (avoidCypher);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='setPushServiceDisabled' and count(parameter)=1]"
			[Register ("setPushServiceDisabled", "(Z)Lcom/eltevan/android/push/Configuration$Builder;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration.Builder? SetPushServiceDisabled (bool pushServiceDisabled)
			{
				// Uses the same primitive-argument path as the other boolean setters.
				const string __id = "setPushServiceDisabled.(Z)Lcom/eltevan/android/push/Configuration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (pushServiceDisabled);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push']/class[@name='Configuration.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/eltevan/android/push/Configuration;", "")]
			public unsafe global::Com.Eltevan.Android.Push.Configuration? Build ()
			{
				// Build takes no arguments, so a null argument pointer is passed.
				const string __id = "build.()Lcom/eltevan/android/push/Configuration;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns a managed Configuration that wraps the Java result through its internal
				// constructor, or null if Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Configuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// A lookup table separate from Builder's, bound to the outer Java Configuration class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/Configuration", typeof (Configuration));

		/// <summary>
		/// Gives other code in this assembly the JNI class handle for Configuration.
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
		/// The only constructor, and it is internal, so code outside this assembly obtains a
		/// Configuration through Builder.Build.
		/// </summary>
		internal Configuration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
