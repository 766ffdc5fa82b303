/*
 * Exposes a Java class holding a named WebSocket extension with string key-value parameters, so
 * managed code can create one, copy one, parse one from a string and read or change its
 * parameters. Each managed call converts arguments to JNI references, invokes the Java method by
 * name and signature through a shared peer-members object and frees any strings it created. For
 * each overridable member a lazily built static delegate and a static n_ method form the reverse
 * path, letting Java calls reach a managed override by finding the managed peer and marshalling
 * arguments and results.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket
{
	/// <summary>
	/// Representation of a WebSocket extension defined in
	/// <a href="http://tools.ietf.org/html/rfc6455#section-9.1">section 9.1
	/// of RFC 6455</a>.<br/>
	/// 
	/// </summary>
	/// <remarks>Representation of a WebSocket extension defined in <a
	/// href="http://tools.ietf.org/html/rfc6455#section-9.1">section 9.1 of RFC
	/// 6455</a>.</remarks>
	/// <since>1.0</since>
	[Register ("com/melnodex/onboarding/websocket/WebSocketExtension", DoNotGenerateAcw=true)]
	public class WebSocketExtension : global::Java.Lang.Object
	{
		/// <summary>
		/// The Register attribute ties this constant to the Java field of that name; as a C# const
		/// its text is placed into each calling assembly at compile time, so changing it requires
		/// rebuilding callers.
		/// </summary>
		[Register ("PERMESSAGE_DEFLATE")]
		public const string PermessageDeflate = (string) "permessage-deflate";

		/// <summary>
		/// Shared by every member below to find the Java class and cache constructor and method IDs
		/// by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketExtension", typeof (WebSocketExtension));

		/// <summary>
		/// Each of these five fields caches one reverse-call delegate and stays null until its
		/// matching handler method first runs.
		/// </summary>
		static Delegate? cb_getName;

		static Delegate? cb_getParameters;

		static Delegate? cb_containsParameter_Ljava_lang_String_;

		static Delegate? cb_getParameter_Ljava_lang_String_;

		static Delegate? cb_setParameter_Ljava_lang_String_Ljava_lang_String_;

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/dotnet/android/issues/7675")]
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Returns the same class handle as class_ref; together with ThresholdType it tells the
		/// runtime which Java class and managed type this wrapper binds.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when an existing Java object is wrapped; transfer says whether this instance takes
		/// over the passed reference.
		/// </summary>
		protected WebSocketExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/dotnet/android/issues/7675")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/constructor[@name='WebSocketExtension' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.websocket.WebSocketExtension']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/websocket/WebSocketExtension;)V", "")]
		public unsafe WebSocketExtension (global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension? source)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object was created first and this managed peer is
			// only being attached, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source becomes a Java null reference; otherwise the raw handle of the
				// source's wrapper is passed.
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketExtension;)V", GetType (), __args);
				// The handle is attached before FinishCreateInstance runs the Java constructor, so
				// callbacks into this instance during that constructor already find it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/websocket/WebSocketExtension;)V", this, __args);
			} finally {
				// Keeps source's wrapper alive until the call ends, since only its raw handle sits
				// in __args.
				global::System.GC.KeepAlive (source);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/constructor[@name='WebSocketExtension' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe WebSocketExtension (string? name)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The local string reference lives until the finally block deletes it, after both
			// creation steps.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Its name is listed in the Register attribute on Name, which is how the runtime locates
		/// the delegate when Java's getName must dispatch to a managed override.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static nint n_GetName (nint jnienv, nint native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads Name virtually and returns it to Java as a new local string reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string? Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				// GetString takes ownership of the returned local reference and releases it after
				// reading the text into a managed string; a Java null comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetParametersHandler ()
		{
			if (cb_getParameters == null)
				cb_getParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParameters);
			return cb_getParameters;
		}

		static nint n_GetParameters (nint jnienv, nint native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary, which may come from an override, into a Java Map
			// handle for the Java caller.
			return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.Parameters);
		}

		public virtual unsafe global::System.Collections.Generic.IDictionary<string, string>? Parameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='getParameters' and count(parameter)=0]"
			[Register ("getParameters", "()Ljava/util/Map;", "GetGetParametersHandler")]
			get {
				const string __id = "getParameters.()Ljava/util/Map;";
				// Wraps the returned Java Map as a string-to-string IDictionary, taking over the
				// returned local reference.
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching as the other handlers, for the Java boolean method containsParameter.
		/// </summary>
		static Delegate GetContainsParameter_Ljava_lang_String_Handler ()
		{
			if (cb_containsParameter_Ljava_lang_String_ == null)
				cb_containsParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsParameter_Ljava_lang_String_);
			return cb_containsParameter_Ljava_lang_String_;
		}

		static bool n_ContainsParameter_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_key)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The key reference belongs to the Java caller, so it is read without being taken over
			// or deleted.
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so a managed override of ContainsParameter decides the answer
			// returned to Java.
			bool __ret = __this.ContainsParameter (key);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='containsParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("containsParameter", "(Ljava/lang/String;)Z", "GetContainsParameter_Ljava_lang_String_Handler")]
		public virtual unsafe bool ContainsParameter (string? key)
		{
			const string __id = "containsParameter.(Ljava/lang/String;)Z";
			// The key is sent as a new local string; a boolean result needs no reference handling,
			// leaving only this string to delete.
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		static Delegate GetGetParameter_Ljava_lang_String_Handler ()
		{
			if (cb_getParameter_Ljava_lang_String_ == null)
				cb_getParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParameter_Ljava_lang_String_);
			return cb_getParameter_Ljava_lang_String_;
		}

		static nint n_GetParameter_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_key)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			// Passes the key to the virtual GetParameter and returns its string to Java as a new
			// local reference.
			return global::Android.Runtime.JNIEnv.NewString (__this.GetParameter (key));
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/dotnet/android/issues/7675")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='getParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getParameter", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetParameter_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetParameter (string? key)
		{
			const string __id = "getParameter.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is owned and released by GetString; a Java null
				// comes back as a managed null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/dotnet/android/issues/7675")]
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketExtension;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension? Parse (string? @string)
		{
			// Static methods go through StaticMethods, which needs no instance, only the class
			// held by _members.
			const string __id = "parse.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketExtension;";
			IntPtr native_string = global::Android.Runtime.JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject reuses a registered managed peer for the returned Java object when one
				// exists, otherwise creates a wrapper owning the local reference; a Java null
				// yields null, matching the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_string);
			}
		}

		/// <summary>
		/// Lazy delegate for setParameter, whose Java side takes two strings and returns an
		/// extension object.
		/// </summary>
		static Delegate GetSetParameter_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setParameter_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_setParameter_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetParameter_Ljava_lang_String_Ljava_lang_String_);
			return cb_setParameter_Ljava_lang_String_Ljava_lang_String_;
		}

		static nint n_SetParameter_Ljava_lang_String_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_key, nint native_value)
		{
			global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both string references stay owned by the Java caller and are only read here.
			string? key = global::Android.Runtime.JNIEnv.GetString (native_key, JniHandleOwnership.DoNotTransfer);
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			// The extension returned by the virtual SetParameter is handed back to Java as a new
			// local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetParameter (key, value));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketExtension']/method[@name='setParameter' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("setParameter", "(Ljava/lang/String;Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketExtension;", "GetSetParameter_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension SetParameter (string? key, string? value)
		{
			const string __id = "setParameter.(Ljava/lang/String;Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketExtension;";
			// Two local strings are made before the try; both are deleted in the finally block
			// once the call returns or throws.
			IntPtr native_key = global::Android.Runtime.JNIEnv.NewString (key);
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned object reference is taken over and wrapped the same way as in
				// Parse.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketExtension> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

	}
}
