/*
 * Wraps the Java class com/melnodex/onboarding/websocket/WebSocketFactory so managed code can
 * configure it and ask it for sockets. Every public member packs its arguments into JNI values and
 * calls the Java method named by a "name.signature" id through the shared _members table, then
 * wraps whatever Java returns as a managed peer. Each overridable member also has a cached
 * delegate field, a handler getter and a static n_ entry point; the Register attribute names the
 * getter, so when a managed subclass overrides a member, Java calls back through the n_ method
 * into the managed override. Setters return a WebSocketFactory reference from Java, which lets
 * calls be chained. Local JNI references created for arguments are released in finally blocks, and
 * managed wrappers passed as arguments are kept alive until each call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketFactory']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketFactory", DoNotGenerateAcw=true)]
	public class WebSocketFactory : global::Java.Lang.Object {
		/// <summary>
		/// Raw handle of the Java class object, resolved once by _members; code in the same
		/// assembly can use it for static JNI calls or type checks without a lookup by name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base Java.Lang.Object routes its JNI work through this table, so returning the
		/// shared static _members makes every instance and subclass resolve method ids against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares this class handle with the runtime type to decide how to
		/// dispatch; returning this class's own handle makes that comparison see WebSocketFactory
		/// as the declaring type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Together with ThresholdClass this tells the runtime which managed type owns the Java
		/// methods here, so a call from a managed subclass can go non-virtually to the Java
		/// implementation instead of looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, for example a factory
		/// returned from a Java method; transfer says whether this wrapper takes over the given
		/// reference or only copies it.
		/// </summary>
		protected WebSocketFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature "()V"
		/// takes nothing and returns void.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe WebSocketFactory () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime built this object for a Java instance that
			// exists, as happens when Java creates a managed subclass; creating a second Java
			// object then would leave two peers for one managed instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets a managed subclass get an instance of its own
			// Java-side class rather than a plain WebSocketFactory, which is what makes its
			// overrides reachable from Java.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound before construction finishes, so any callback that Java makes
			// during its constructor already finds this managed instance; TransferLocalRef lets
			// the wrapper take over and release the local reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction after the handle is bound; reversing these steps would let the
			// constructor run on an object that has no managed peer yet.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getConnectionTimeout; it stays null
		/// until a subclass override first needs it.
		/// </summary>
		static Delegate cb_getConnectionTimeout;
#pragma warning disable 0169
		static Delegate GetGetConnectionTimeoutHandler ()
		{
			// Built on first request only; later calls reuse the same delegate, and keeping it in
			// a static field also stops it from being collected while native code still points to
			// it.
			if (cb_getConnectionTimeout == null)
				cb_getConnectionTimeout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetConnectionTimeout);
			return cb_getConnectionTimeout;
		}

		/// <summary>
		/// Entry point that Java calls when getConnectionTimeout is overridden in managed code: it
		/// looks up the managed peer for the Java this and returns the result of its property,
		/// which runs the override.
		/// </summary>
		static int n_GetConnectionTimeout (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because JNI owns the incoming local reference for the length of this
			// call; the wrapper must not delete it.
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ConnectionTimeout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java int returned by getConnectionTimeout; any unit or default lives in the
		/// Java implementation.
		/// </summary>
		public virtual unsafe int ConnectionTimeout {
			[global::Android.Runtime.Register ("getConnectionTimeout", "()I", "GetGetConnectionTimeoutHandler")]
			get {
				const string __id = "getConnectionTimeout.()I";
				// The id "getConnectionTimeout.()I" is split at the dot into method name and JNI
				// signature, where "()I" means no parameters and an int result; _members resolves
				// and caches the method id on first use.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getDualStackFallbackDelay, created
		/// lazily like the one above.
		/// </summary>
		static Delegate cb_getDualStackFallbackDelay;
#pragma warning disable 0169
		static Delegate GetGetDualStackFallbackDelayHandler ()
		{
			if (cb_getDualStackFallbackDelay == null)
				cb_getDualStackFallbackDelay = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDualStackFallbackDelay);
			return cb_getDualStackFallbackDelay;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides DualStackFallbackDelay; the int goes
		/// back to Java as is.
		/// </summary>
		static int n_GetDualStackFallbackDelay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DualStackFallbackDelay;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java int from getDualStackFallbackDelay; SetDualStackFallbackDelay writes the matching
		/// value.
		/// </summary>
		public virtual unsafe int DualStackFallbackDelay {
			[global::Android.Runtime.Register ("getDualStackFallbackDelay", "()I", "GetGetDualStackFallbackDelayHandler")]
			get {
				const string __id = "getDualStackFallbackDelay.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getDualStackMode.
		/// </summary>
		static Delegate cb_getDualStackMode;
#pragma warning disable 0169
		static Delegate GetGetDualStackModeHandler ()
		{
			if (cb_getDualStackMode == null)
				cb_getDualStackMode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDualStackMode);
			return cb_getDualStackMode;
		}

		/// <summary>
		/// Returns a new local reference to the Java side of the managed result; JNI takes
		/// ownership of that reference when the native call returns.
		/// </summary>
		static IntPtr n_GetDualStackMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own reference to the peer, so the managed object can
			// be collected later without invalidating what Java received.
			return JNIEnv.ToLocalJniHandle (__this.DualStackMode);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java DualStackMode object as its managed wrapper; SetDualStackMode changes
		/// it.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.DualStackMode DualStackMode {
			[global::Android.Runtime.Register ("getDualStackMode", "()Lcom/melnodex/onboarding/websocket/DualStackMode;", "GetGetDualStackModeHandler")]
			get {
				const string __id = "getDualStackMode.()Lcom/melnodex/onboarding/websocket/DualStackMode;";
				// The signature ends in "Lcom/melnodex/onboarding/websocket/DualStackMode;", so
				// JNI checks that the Java method really returns that class.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetObject, which either
				// reuses the existing peer for that Java object or makes a new one and releases
				// the reference, so none piles up in the JNI local table.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.DualStackMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getProxySettings.
		/// </summary>
		static Delegate cb_getProxySettings;
#pragma warning disable 0169
		static Delegate GetGetProxySettingsHandler ()
		{
			if (cb_getProxySettings == null)
				cb_getProxySettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProxySettings);
			return cb_getProxySettings;
		}

		/// <summary>
		/// Bridges a Java call to getProxySettings into a managed override, returning a local
		/// reference to the result.
		/// </summary>
		static IntPtr n_GetProxySettings (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ProxySettings);
		}
#pragma warning restore 0169

		/// <summary>
		/// Wraps the ProxySettings object returned from Java; no setter for it appears among these
		/// members.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.ProxySettings ProxySettings {
			[global::Android.Runtime.Register ("getProxySettings", "()Lcom/melnodex/onboarding/websocket/ProxySettings;", "GetGetProxySettingsHandler")]
			get {
				const string __id = "getProxySettings.()Lcom/melnodex/onboarding/websocket/ProxySettings;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ProxySettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getSSLContext.
		/// </summary>
		static Delegate cb_getSSLContext;
#pragma warning disable 0169
		static Delegate GetGetSSLContextHandler ()
		{
			if (cb_getSSLContext == null)
				cb_getSSLContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSSLContext);
			return cb_getSSLContext;
		}

		/// <summary>
		/// Bridges a Java call to getSSLContext into a managed override.
		/// </summary>
		static IntPtr n_GetSSLContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SSLContext);
		}
#pragma warning restore 0169

		/// <summary>
		/// The SSLContext set through SetSSLContext or whatever the Java side holds otherwise,
		/// returned as a Javax.Net.Ssl wrapper.
		/// </summary>
		public virtual unsafe global::Javax.Net.Ssl.SSLContext SSLContext {
			[global::Android.Runtime.Register ("getSSLContext", "()Ljavax/net/ssl/SSLContext;", "GetGetSSLContextHandler")]
			get {
				const string __id = "getSSLContext.()Ljavax/net/ssl/SSLContext;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getSSLSocketFactory.
		/// </summary>
		static Delegate cb_getSSLSocketFactory;
#pragma warning disable 0169
		static Delegate GetGetSSLSocketFactoryHandler ()
		{
			if (cb_getSSLSocketFactory == null)
				cb_getSSLSocketFactory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSSLSocketFactory);
			return cb_getSSLSocketFactory;
		}

		/// <summary>
		/// Bridges a Java call to getSSLSocketFactory into a managed override.
		/// </summary>
		static IntPtr n_GetSSLSocketFactory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SSLSocketFactory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's current SSLSocketFactory, written through SetSSLSocketFactory.
		/// </summary>
		public virtual unsafe global::Javax.Net.Ssl.SSLSocketFactory SSLSocketFactory {
			[global::Android.Runtime.Register ("getSSLSocketFactory", "()Ljavax/net/ssl/SSLSocketFactory;", "GetGetSSLSocketFactoryHandler")]
			get {
				const string __id = "getSSLSocketFactory.()Ljavax/net/ssl/SSLSocketFactory;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getSocketFactory.
		/// </summary>
		static Delegate cb_getSocketFactory;
#pragma warning disable 0169
		static Delegate GetGetSocketFactoryHandler ()
		{
			if (cb_getSocketFactory == null)
				cb_getSocketFactory = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSocketFactory);
			return cb_getSocketFactory;
		}

		/// <summary>
		/// Bridges a Java call to getSocketFactory into a managed override.
		/// </summary>
		static IntPtr n_GetSocketFactory (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SocketFactory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java's current plain SocketFactory, written through SetSocketFactory.
		/// </summary>
		public virtual unsafe global::Javax.Net.SocketFactory SocketFactory {
			[global::Android.Runtime.Register ("getSocketFactory", "()Ljavax/net/SocketFactory;", "GetGetSocketFactoryHandler")]
			get {
				const string __id = "getSocketFactory.()Ljavax/net/SocketFactory;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Javax.Net.SocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getVerifyHostname.
		/// </summary>
		static Delegate cb_getVerifyHostname;
#pragma warning disable 0169
		static Delegate GetGetVerifyHostnameHandler ()
		{
			if (cb_getVerifyHostname == null)
				cb_getVerifyHostname = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetVerifyHostname);
			return cb_getVerifyHostname;
		}

		/// <summary>
		/// Bridges a Java call to getVerifyHostname into a managed override; the bool converts
		/// straight to a JNI boolean.
		/// </summary>
		static bool n_GetVerifyHostname (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VerifyHostname;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the flag that SetVerifyHostname writes; "()Z" marks a JNI boolean result.
		/// </summary>
		public virtual unsafe bool VerifyHostname {
			[global::Android.Runtime.Register ("getVerifyHostname", "()Z", "GetGetVerifyHostnameHandler")]
			get {
				const string __id = "getVerifyHostname.()Z";
				// InvokeVirtualBooleanMethod converts the JNI boolean to a C# bool, so callers
				// never see the raw byte value.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(String); each overload has its own field because each
		/// JNI signature is a separate Java method.
		/// </summary>
		static Delegate cb_createSocket_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_lang_String_Handler ()
		{
			if (cb_createSocket_Ljava_lang_String_ == null)
				cb_createSocket_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSocket_Ljava_lang_String_);
			return cb_createSocket_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for a managed override of createSocket(String): the Java string is
		/// copied into a managed string, the override runs, and the socket goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the characters, so the managed uri stays valid after the native
			// frame ends; DoNotTransfer leaves the incoming reference to JNI.
			string uri = JNIEnv.GetString (native_uri, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (uri);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the text unparsed to Java's createSocket(String); any parsing or validation of
		/// the URI happens on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (string uri)
		{
			// Creates a Java string holding a copy of uri; this local reference belongs to this
			// method and is released in the finally block.
			IntPtr native_uri = JNIEnv.NewString (uri);
			try {
				// One stack slot per Java parameter, in declaration order; stack memory needs no
				// freeing and lives only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_uri);
				// Java may throw here, for example on a URI it rejects; the finally block still
				// deletes the string reference before the exception reaches the caller.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Without this each call would leak one JNI local reference; a thread has a
				// bounded local table, so repeated calls from one native frame could fill it.
				JNIEnv.DeleteLocalRef (native_uri);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(String, int).
		/// </summary>
		static Delegate cb_createSocket_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_lang_String_IHandler ()
		{
			if (cb_createSocket_Ljava_lang_String_I == null)
				cb_createSocket_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_CreateSocket_Ljava_lang_String_I);
			return cb_createSocket_Ljava_lang_String_I;
		}

		/// <summary>
		/// Bridges a Java call to createSocket(String, int) into a managed override, passing
		/// timeout through unchanged.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_uri, int timeout)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string uri = JNIEnv.GetString (native_uri, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (uri, timeout);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same as CreateSocket(string) plus a timeout passed unchanged as a Java int; its unit is
		/// decided by the Java method.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/lang/String;I)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_lang_String_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (string uri, int timeout)
		{
			IntPtr native_uri = JNIEnv.NewString (uri);
			try {
				// Two slots: slot 0 holds the string reference and slot 1 the int, matching the
				// "(Ljava/lang/String;I)" signature left to right; a call with timeout 5000 sends
				// 5000 in slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_uri);
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/lang/String;I)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_uri);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(URI).
		/// </summary>
		static Delegate cb_createSocket_Ljava_net_URI_;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_net_URI_Handler ()
		{
			if (cb_createSocket_Ljava_net_URI_ == null)
				cb_createSocket_Ljava_net_URI_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSocket_Ljava_net_URI_);
			return cb_createSocket_Ljava_net_URI_;
		}

		/// <summary>
		/// Bridges a Java call to createSocket(URI) into a managed override.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_net_URI_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uri)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Finds or makes a managed Java.Net.URI peer for the incoming object without taking
			// over JNI's reference.
			global::Java.Net.URI uri = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_uri, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (uri);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload taking a Java URI object; unlike the string overloads no local reference is
		/// created, because the wrapper's own handle is passed.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/net/URI;)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_net_URI_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (global::Java.Net.URI uri)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null uri becomes a null JNI reference, so Java receives null and decides how
				// to treat it.
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/net/URI;)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed wrapper reachable until Java returns; otherwise the collector
				// could finalize it during the call and free the handle Java is still using.
				GC.KeepAlive (uri);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(URI, int).
		/// </summary>
		static Delegate cb_createSocket_Ljava_net_URI_I;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_net_URI_IHandler ()
		{
			if (cb_createSocket_Ljava_net_URI_I == null)
				cb_createSocket_Ljava_net_URI_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_CreateSocket_Ljava_net_URI_I);
			return cb_createSocket_Ljava_net_URI_I;
		}

		/// <summary>
		/// Bridges a Java call to createSocket(URI, int) into a managed override.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_net_URI_I (IntPtr jnienv, IntPtr native__this, IntPtr native_uri, int timeout)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URI uri = global::Java.Lang.Object.GetObject<global::Java.Net.URI> (native_uri, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (uri, timeout);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// URI overload with a timeout; slot 0 carries the URI handle and slot 1 the int.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/net/URI;I)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_net_URI_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (global::Java.Net.URI uri, int timeout)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (uri == null ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/net/URI;I)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (uri);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(URL).
		/// </summary>
		static Delegate cb_createSocket_Ljava_net_URL_;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_net_URL_Handler ()
		{
			if (cb_createSocket_Ljava_net_URL_ == null)
				cb_createSocket_Ljava_net_URL_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateSocket_Ljava_net_URL_);
			return cb_createSocket_Ljava_net_URL_;
		}

		/// <summary>
		/// Bridges a Java call to createSocket(URL) into a managed override.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_net_URL_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URL url = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_url, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (url);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload taking a Java URL object; null is passed to Java as a null reference.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/net/URL;)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_net_URL_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (global::Java.Net.URL url)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/net/URL;)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (url);
			}
		}

		/// <summary>
		/// Cached delegate for createSocket(URL, int).
		/// </summary>
		static Delegate cb_createSocket_Ljava_net_URL_I;
#pragma warning disable 0169
		static Delegate GetCreateSocket_Ljava_net_URL_IHandler ()
		{
			if (cb_createSocket_Ljava_net_URL_I == null)
				cb_createSocket_Ljava_net_URL_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_CreateSocket_Ljava_net_URL_I);
			return cb_createSocket_Ljava_net_URL_I;
		}

		/// <summary>
		/// Bridges a Java call to createSocket(URL, int) into a managed override.
		/// </summary>
		static IntPtr n_CreateSocket_Ljava_net_URL_I (IntPtr jnienv, IntPtr native__this, IntPtr native_url, int timeout)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Net.URL url = global::Java.Lang.Object.GetObject<global::Java.Net.URL> (native_url, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocket __ret = __this.CreateSocket (url, timeout);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// URL overload with a timeout; like the other object overloads it keeps url alive across
		/// the call.
		/// </summary>
		[global::Android.Runtime.Register ("createSocket", "(Ljava/net/URL;I)Lcom/melnodex/onboarding/websocket/WebSocket;", "GetCreateSocket_Ljava_net_URL_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocket CreateSocket (global::Java.Net.URL url, int timeout)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (url == null ? IntPtr.Zero : ((global::Java.Lang.Object) url).Handle);
				__args [1] = new JniArgumentValue (timeout);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createSocket.(Ljava/net/URL;I)Lcom/melnodex/onboarding/websocket/WebSocket;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (url);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of getServerNames.
		/// </summary>
		static Delegate cb_getServerNames;
#pragma warning disable 0169
		static Delegate GetGetServerNamesHandler ()
		{
			if (cb_getServerNames == null)
				cb_getServerNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetServerNames);
			return cb_getServerNames;
		}

		/// <summary>
		/// Turns a managed override's string[] into a new Java String array and returns it as a
		/// local reference for Java to own.
		/// </summary>
		static IntPtr n_GetServerNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetServerNames ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns a managed copy of the Java String array; changing its elements afterwards does
		/// not change the array on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("getServerNames", "()[Ljava/lang/String;", "GetGetServerNamesHandler")]
		public virtual unsafe string[] GetServerNames ()
		{
			const string __id = "getServerNames.()[Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies each element into a new string[] and, with TransferLocalRef,
			// releases the local reference to the Java array.
			return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setConnectionTimeout.
		/// </summary>
		static Delegate cb_setConnectionTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetConnectionTimeout_IHandler ()
		{
			if (cb_setConnectionTimeout_I == null)
				cb_setConnectionTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetConnectionTimeout_I);
			return cb_setConnectionTimeout_I;
		}

		/// <summary>
		/// Bridges setConnectionTimeout into a managed override and hands its returned factory back
		/// to Java as a local reference.
		/// </summary>
		static IntPtr n_SetConnectionTimeout_I (IntPtr jnienv, IntPtr native__this, int timeout)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetConnectionTimeout (timeout);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the int to Java and returns the factory Java gives back, so calls can be chained
		/// such as SetConnectionTimeout(5000).SetVerifyHostname(true); ConnectionTimeout reads the
		/// value back.
		/// </summary>
		[global::Android.Runtime.Register ("setConnectionTimeout", "(I)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetConnectionTimeout_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetConnectionTimeout (int timeout)
		{
			const string __id = "setConnectionTimeout.(I)Lcom/melnodex/onboarding/websocket/WebSocketFactory;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timeout);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// If Java returns its own instance, GetObject can resolve it to an existing managed
			// peer, so the chained result is usually the same wrapper rather than a second one for
			// the same object.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setDualStackFallbackDelay.
		/// </summary>
		static Delegate cb_setDualStackFallbackDelay_I;
#pragma warning disable 0169
		static Delegate GetSetDualStackFallbackDelay_IHandler ()
		{
			if (cb_setDualStackFallbackDelay_I == null)
				cb_setDualStackFallbackDelay_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_SetDualStackFallbackDelay_I);
			return cb_setDualStackFallbackDelay_I;
		}

		/// <summary>
		/// Bridges setDualStackFallbackDelay into a managed override.
		/// </summary>
		static IntPtr n_SetDualStackFallbackDelay_I (IntPtr jnienv, IntPtr native__this, int delay)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetDualStackFallbackDelay (delay);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes delay to Java unchanged as an int and returns the factory Java gives back;
		/// DualStackFallbackDelay reads the value.
		/// </summary>
		[global::Android.Runtime.Register ("setDualStackFallbackDelay", "(I)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetDualStackFallbackDelay_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetDualStackFallbackDelay (int delay)
		{
			const string __id = "setDualStackFallbackDelay.(I)Lcom/melnodex/onboarding/websocket/WebSocketFactory;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (delay);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setDualStackMode.
		/// </summary>
		static Delegate cb_setDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_;
#pragma warning disable 0169
		static Delegate GetSetDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_Handler ()
		{
			if (cb_setDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_ == null)
				cb_setDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_);
			return cb_setDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_;
		}

		/// <summary>
		/// Bridges setDualStackMode into a managed override, wrapping the incoming mode without
		/// taking over its reference.
		/// </summary>
		static IntPtr n_SetDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.DualStackMode mode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.DualStackMode> (native_mode, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetDualStackMode (mode);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the mode's Java handle, or a null reference for null, and keeps the wrapper alive
		/// until Java returns.
		/// </summary>
		[global::Android.Runtime.Register ("setDualStackMode", "(Lcom/melnodex/onboarding/websocket/DualStackMode;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetDualStackMode_Lcom_melnodex_onboarding_websocket_DualStackMode_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetDualStackMode (global::Com.Melnodex.Onboarding.Websocket.DualStackMode mode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setDualStackMode.(Lcom/melnodex/onboarding/websocket/DualStackMode;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (mode);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setSSLContext.
		/// </summary>
		static Delegate cb_setSSLContext_Ljavax_net_ssl_SSLContext_;
#pragma warning disable 0169
		static Delegate GetSetSSLContext_Ljavax_net_ssl_SSLContext_Handler ()
		{
			if (cb_setSSLContext_Ljavax_net_ssl_SSLContext_ == null)
				cb_setSSLContext_Ljavax_net_ssl_SSLContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSSLContext_Ljavax_net_ssl_SSLContext_);
			return cb_setSSLContext_Ljavax_net_ssl_SSLContext_;
		}

		/// <summary>
		/// Bridges setSSLContext into a managed override.
		/// </summary>
		static IntPtr n_SetSSLContext_Ljavax_net_ssl_SSLContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Net.Ssl.SSLContext context = global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLContext> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetSSLContext (context);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands Java the context's handle; the factory it returns comes from the Java
		/// implementation.
		/// </summary>
		[global::Android.Runtime.Register ("setSSLContext", "(Ljavax/net/ssl/SSLContext;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetSSLContext_Ljavax_net_ssl_SSLContext_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetSSLContext (global::Javax.Net.Ssl.SSLContext context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSSLContext.(Ljavax/net/ssl/SSLContext;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setSSLSocketFactory.
		/// </summary>
		static Delegate cb_setSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_;
#pragma warning disable 0169
		static Delegate GetSetSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_Handler ()
		{
			if (cb_setSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_ == null)
				cb_setSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_);
			return cb_setSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_;
		}

		/// <summary>
		/// Bridges setSSLSocketFactory into a managed override.
		/// </summary>
		static IntPtr n_SetSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_factory)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Net.Ssl.SSLSocketFactory factory = global::Java.Lang.Object.GetObject<global::Javax.Net.Ssl.SSLSocketFactory> (native_factory, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetSSLSocketFactory (factory);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands Java the SSL socket factory's handle, or null; the SSLSocketFactory property reads
		/// the value back.
		/// </summary>
		[global::Android.Runtime.Register ("setSSLSocketFactory", "(Ljavax/net/ssl/SSLSocketFactory;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetSSLSocketFactory_Ljavax_net_ssl_SSLSocketFactory_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetSSLSocketFactory (global::Javax.Net.Ssl.SSLSocketFactory factory)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (factory == null ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSSLSocketFactory.(Ljavax/net/ssl/SSLSocketFactory;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (factory);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setServerName.
		/// </summary>
		static Delegate cb_setServerName_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetServerName_Ljava_lang_String_Handler ()
		{
			if (cb_setServerName_Ljava_lang_String_ == null)
				cb_setServerName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetServerName_Ljava_lang_String_);
			return cb_setServerName_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridges setServerName into a managed override, copying the Java string into a managed
		/// one first.
		/// </summary>
		static IntPtr n_SetServerName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serverName)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string serverName = JNIEnv.GetString (native_serverName, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetServerName (serverName);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes a single name as a Java string; GetServerNames is the only reader among these
		/// members, and it returns an array.
		/// </summary>
		[global::Android.Runtime.Register ("setServerName", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetServerName_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetServerName (string serverName)
		{
			// Local string reference owned by this call and deleted in finally, even when Java
			// throws.
			IntPtr native_serverName = JNIEnv.NewString (serverName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serverName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setServerName.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_serverName);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setServerNames.
		/// </summary>
		static Delegate cb_setServerNames_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetServerNames_arrayLjava_lang_String_Handler ()
		{
			if (cb_setServerNames_arrayLjava_lang_String_ == null)
				cb_setServerNames_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetServerNames_arrayLjava_lang_String_);
			return cb_setServerNames_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Bridges setServerNames into a managed override; the array is copied in, the override
		/// runs, and then the elements are copied back out.
		/// </summary>
		static IntPtr n_SetServerNames_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_serverNames)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed string[], so the override works on a
			// separate array.
			string[] serverNames = (string[]) JNIEnv.GetArray (native_serverNames, JniHandleOwnership.DoNotTransfer, typeof (string));
			// The result is converted before the copy-back so that the returned factory and the
			// array contents both reflect what the override did.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetServerNames (serverNames));
			// Writes managed element changes back into the Java array, so Java callers see edits
			// made by the override; a null array has nothing to copy.
			if (serverNames != null)
				JNIEnv.CopyArray (serverNames, native_serverNames);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Copies serverNames into a new Java String array, calls Java with it, and then copies the
		/// Java contents back into the caller's array.
		/// </summary>
		[global::Android.Runtime.Register ("setServerNames", "([Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetServerNames_arrayLjava_lang_String_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetServerNames (string[] serverNames)
		{
			// NewArray builds a Java array whose length and elements match serverNames; for
			// example three names give a three-element Java array.
			IntPtr native_serverNames = JNIEnv.NewArray (serverNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_serverNames);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setServerNames.([Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (serverNames != null) {
					// The copy-back runs even if Java throws, so any element changes Java made
					// before failing still reach the caller's array.
					JNIEnv.CopyArray (native_serverNames, serverNames);
					// The delete sits inside the null check because a null array has no local
					// reference to release.
					JNIEnv.DeleteLocalRef (native_serverNames);
				}
				// Keeps the managed array reachable until the copy-back above has finished.
				GC.KeepAlive (serverNames);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setSocketFactory.
		/// </summary>
		static Delegate cb_setSocketFactory_Ljavax_net_SocketFactory_;
#pragma warning disable 0169
		static Delegate GetSetSocketFactory_Ljavax_net_SocketFactory_Handler ()
		{
			if (cb_setSocketFactory_Ljavax_net_SocketFactory_ == null)
				cb_setSocketFactory_Ljavax_net_SocketFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSocketFactory_Ljavax_net_SocketFactory_);
			return cb_setSocketFactory_Ljavax_net_SocketFactory_;
		}

		/// <summary>
		/// Bridges setSocketFactory into a managed override.
		/// </summary>
		static IntPtr n_SetSocketFactory_Ljavax_net_SocketFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_factory)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Javax.Net.SocketFactory factory = global::Java.Lang.Object.GetObject<global::Javax.Net.SocketFactory> (native_factory, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetSocketFactory (factory);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands Java the plain socket factory's handle, or null; the SocketFactory property reads
		/// the value back.
		/// </summary>
		[global::Android.Runtime.Register ("setSocketFactory", "(Ljavax/net/SocketFactory;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetSocketFactory_Ljavax_net_SocketFactory_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetSocketFactory (global::Javax.Net.SocketFactory factory)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (factory == null ? IntPtr.Zero : ((global::Java.Lang.Object) factory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSocketFactory.(Ljavax/net/SocketFactory;)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (factory);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed call of setVerifyHostname.
		/// </summary>
		static Delegate cb_setVerifyHostname_Z;
#pragma warning disable 0169
		static Delegate GetSetVerifyHostname_ZHandler ()
		{
			if (cb_setVerifyHostname_Z == null)
				cb_setVerifyHostname_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetVerifyHostname_Z);
			return cb_setVerifyHostname_Z;
		}

		/// <summary>
		/// Bridges setVerifyHostname into a managed override; the JNI boolean arrives already
		/// converted to bool.
		/// </summary>
		static IntPtr n_SetVerifyHostname_Z (IntPtr jnienv, IntPtr native__this, bool verifyHostname)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory __ret = __this.SetVerifyHostname (verifyHostname);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the flag as a JNI boolean and returns the factory from Java; VerifyHostname reads
		/// it back.
		/// </summary>
		[global::Android.Runtime.Register ("setVerifyHostname", "(Z)Lcom/melnodex/onboarding/websocket/WebSocketFactory;", "GetSetVerifyHostname_ZHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory SetVerifyHostname (bool verifyHostname)
		{
			const string __id = "setVerifyHostname.(Z)Lcom/melnodex/onboarding/websocket/WebSocketFactory;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (verifyHostname);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The one member table for this class: it ties the JNI class name to the managed type and
		/// caches every method id resolved from the "name.signature" strings above, so each is
		/// looked up only once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketFactory", typeof (WebSocketFactory));
	}
}
