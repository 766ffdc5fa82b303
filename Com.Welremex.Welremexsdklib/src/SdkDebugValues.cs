/*
 * Wraps a Java class so C# code can read and set its string and long values, reset and clear them,
 * and pass endpoint, interval and event values to it through JNI. Calls from C# go through the
 * shared _members table, which looks up each Java method by the name and signature in its __id
 * string and invokes it. Strings and Long objects are converted to JNI references on the way in,
 * and the string local references are freed afterwards. Calls in the other direction, from Java to
 * an overridable method, come through a static n_ method. Its Get...Handler factory, named in the
 * Register attribute, builds the delegate once and caches it in a cb_ field. The n_ method then
 * finds the managed peer and calls the matching virtual C# member, so a C# subclass that
 * overrides, for example, Company answers Java calls to getCompany.
 */
using System;

using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Com.Welremex.Welremexsdklib
{
    [global::Android.Runtime.Register ("com/welremex/welremexsdklib/SdkDebugValues", DoNotGenerateAcw=true)]
    public partial class SdkDebugValues : global::Java.Lang.Object
    {
        /// <summary>
        /// One cached marshaling delegate per overridable Java method. Each field stays null until
        /// its Get...Handler first runs, and every later call returns the same delegate instead of
        /// building a new one.
        /// </summary>
        static Delegate? cb_getCompany;
        static Delegate? cb_setCompany_Ljava_lang_String_;
        static Delegate? cb_getCompilationTime;
        static Delegate? cb_getEndpoint;
        static Delegate? cb_setEndpoint_Ljava_lang_String_;
        static Delegate? cb_getSession;
        static Delegate? cb_setSession_Ljava_lang_String_;
        static Delegate? cb_getUser;
        static Delegate? cb_setUser_Ljava_lang_String_;
        static Delegate? cb_getVersion;
        static Delegate? cb_getView;
        static Delegate? cb_setView_Ljava_lang_String_;
        static Delegate? cb_reset;
        static Delegate? cb_setAdEndpoint_Ljava_lang_String_;
        static Delegate? cb_setAdInterval_Ljava_lang_Long_;
        static Delegate? cb_setConfigServiceEndpoint_Ljava_lang_String_;
        static Delegate? cb_setInterval_Ljava_lang_Long_;
        static Delegate? cb_updateEventSent_Ljava_lang_String_;
	/// <summary>
	/// Handle of the Java class that _members resolved from the JNI name. It is the same value that
	/// ThresholdClass returns.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Lang.Object base class the same _members table, so base-class calls
			// resolve method ids against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		protected override IntPtr ThresholdClass {
			// Tells the base class which Java class handle this binding is declared for.
			// ThresholdType below gives the matching managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is SdkDebugValues itself, not the
			// runtime type of a subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. javaReference is its handle, and
		/// transfer tells the base class whether to take over that reference or leave it with the
		/// caller.
		/// </summary>
		protected SdkDebugValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what the constructor might require")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SdkDebugValues () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is already bound to a Java object. Returning here
			// keeps the constructor from creating and binding a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// StartCreateInstance is given the runtime type of this, so a C# subclass can get a
			// Java object of its own peer class rather than the base one. The handle is set before
			// FinishCreateInstance runs the "()V" constructor, so any Java callback made during
			// construction can already map back to this managed object.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate GetGetCompanyHandler ()
		{
			// Lazily builds the delegate on first request and caches it in cb_getCompany. The
			// _JniMarshal_PP_L cast fixes the native shape: env and this pointers in, an object
			// reference out.
			if (cb_getCompany == null)
				cb_getCompany = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompany);
			return cb_getCompany;
		}

		static IntPtr n_GetCompany (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object that made the call. DoNotTransfer
			// leaves the incoming reference owned by the JNI caller. The null-forgiving operator
			// assumes such a peer exists.
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so an override in a subclass supplies the value.
			// NewString turns it into a new local reference whose ownership passes to the JNI
			// caller as the return value. A null result becomes a null Java reference.
			return JNIEnv.NewString (__this.Company);
		}

		static Delegate GetSetCompany_Ljava_lang_String_Handler ()
		{
			// Same lazy caching as the getter handler. _JniMarshal_PPL_V describes one
			// object-reference argument and a void return.
			if (cb_setCompany_Ljava_lang_String_ == null)
				cb_setCompany_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCompany_Ljava_lang_String_);
			return cb_setCompany_Ljava_lang_String_;
		}

		static void n_SetCompany_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string and leaves the argument reference to
			// Java. A null Java string arrives as null even though the line carries the
			// null-forgiving operator.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter, so a subclass override receives values that Java
			// code passes to setCompany.
			__this.Company = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getCompany' and count(parameter)=0]"
		public virtual unsafe string? Company {
			[global::Android.Runtime.Register ("getCompany", "()Ljava/lang/String;", "GetGetCompanyHandler")]
			get {
				// The id joins the Java method name and its JNI signature. _members uses it as the
				// key to look up the method id and cache it.
				const string __id = "getCompany.()Ljava/lang/String;";
				try {
					// The InvokeVirtual calls choose between virtual and non-virtual dispatch from
					// the peer's type. This lets an override that calls the base member reach the
					// Java implementation instead of looping back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to GetString, which
					// copies the characters into a managed string and releases the reference. A
					// null Java result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
			[global::Android.Runtime.Register ("setCompany", "(Ljava/lang/String;)V", "GetSetCompany_Ljava_lang_String_Handler")]
			set {
				// Creates a local reference for the argument. A null value passes a null Java
				// reference.
				IntPtr native_value = JNIEnv.NewString (value);
				// Room for the single JNI argument on the stack. The pointer is valid only while
				// this setter runs, which covers the whole Java call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setCompany.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local reference whether or not the Java call throws. Without
					// this, many sets made from one native thread would pile up local references
					// until the JNI local reference table overflows.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetCompilationTimeHandler ()
		{
			if (cb_getCompilationTime == null)
				cb_getCompilationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetCompilationTime);
			return cb_getCompilationTime;
		}

		static long n_GetCompilationTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the virtual property value as a primitive long. An override in a subclass
			// supplies the value seen by Java.
			return __this.CompilationTime;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getCompilationTime' and count(parameter)=0]"
		public virtual unsafe long CompilationTime {
			[global::Android.Runtime.Register ("getCompilationTime", "()J", "GetGetCompilationTimeHandler")]
			get {
				const string __id = "getCompilationTime.()J";
				try {
					// The Java long maps directly onto a C# long. No reference is created, so
					// there is nothing to release, and the property is read-only with no setter
					// path.
					return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				}
				finally {
				}
			}
		}

		static Delegate GetGetEndpointHandler ()
		{
			if (cb_getEndpoint == null)
				cb_getEndpoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndpoint);
			return cb_getEndpoint;
		}

		static IntPtr n_GetEndpoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as n_GetCompany: the override value becomes a new local reference
			// owned by the JNI caller, and null maps to a null reference.
			return JNIEnv.NewString (__this.Endpoint);
		}

		static Delegate GetSetEndpoint_Ljava_lang_String_Handler ()
		{
			if (cb_setEndpoint_Ljava_lang_String_ == null)
				cb_setEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEndpoint_Ljava_lang_String_);
			return cb_setEndpoint_Ljava_lang_String_;
		}

		static void n_SetEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference stays with Java, and only the managed copy reaches the
			// Endpoint setter.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Endpoint = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getEndpoint' and count(parameter)=0]"
		public virtual unsafe string? Endpoint {
			[global::Android.Runtime.Register ("getEndpoint", "()Ljava/lang/String;", "GetGetEndpointHandler")]
			get {
				const string __id = "getEndpoint.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned reference is consumed and released by GetString, as in the
					// Company getter.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
			[global::Android.Runtime.Register ("setEndpoint", "(Ljava/lang/String;)V", "GetSetEndpoint_Ljava_lang_String_Handler")]
			set {
				// The local reference made here is deleted in the finally below after setEndpoint
				// returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setEndpoint.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetSessionHandler ()
		{
			if (cb_getSession == null)
				cb_getSession = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSession);
			return cb_getSession;
		}

		static IntPtr n_GetSession (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the overridable Session value for the Java caller and returns it as a new
			// local reference.
			return JNIEnv.NewString (__this.Session);
		}

		static Delegate GetSetSession_Ljava_lang_String_Handler ()
		{
			if (cb_setSession_Ljava_lang_String_ == null)
				cb_setSession_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSession_Ljava_lang_String_);
			return cb_setSession_Ljava_lang_String_;
		}

		static void n_SetSession_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java argument is copied before the setter runs, so the managed value does not
			// depend on the Java reference staying alive.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Session = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getSession' and count(parameter)=0]"
		public virtual unsafe string? Session {
			[global::Android.Runtime.Register ("getSession", "()Ljava/lang/String;", "GetGetSessionHandler")]
			get {
				const string __id = "getSession.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A null Java return becomes a null managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
			[global::Android.Runtime.Register ("setSession", "(Ljava/lang/String;)V", "GetSetSession_Ljava_lang_String_Handler")]
			set {
				// A null Session passes a null Java reference to setSession.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setSession.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetUserHandler ()
		{
			if (cb_getUser == null)
				cb_getUser = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUser);
			return cb_getUser;
		}

		static IntPtr n_GetUser (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Supplies the overridable User value to a Java caller as a new local reference.
			return JNIEnv.NewString (__this.User);
		}

		static Delegate GetSetUser_Ljava_lang_String_Handler ()
		{
			if (cb_setUser_Ljava_lang_String_ == null)
				cb_setUser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUser_Ljava_lang_String_);
			return cb_setUser_Ljava_lang_String_;
		}

		static void n_SetUser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed copy of the argument is assigned through the virtual User setter.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.User = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getUser' and count(parameter)=0]"
		public virtual unsafe string? User {
			[global::Android.Runtime.Register ("getUser", "()Ljava/lang/String;", "GetGetUserHandler")]
			get {
				const string __id = "getUser.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned local reference is released by GetString after copying.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
			[global::Android.Runtime.Register ("setUser", "(Ljava/lang/String;)V", "GetSetUser_Ljava_lang_String_Handler")]
			set {
				// Allocates a local reference that the finally releases after setUser completes.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setUser.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
			return cb_getVersion;
		}

		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Version has only a getter, so this is the only callback route Java has into it.
			return JNIEnv.NewString (__this.Version);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getVersion' and count(parameter)=0]"
		public virtual unsafe string? Version {
			[global::Android.Runtime.Register ("getVersion", "()Ljava/lang/String;", "GetGetVersionHandler")]
			get {
				const string __id = "getVersion.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Version is read-only on both sides; its only JNI traffic is this object
					// return, which GetString copies and releases.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
		}

		static Delegate GetGetViewHandler ()
		{
			if (cb_getView == null)
				cb_getView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetView);
			return cb_getView;
		}

		static IntPtr n_GetView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Provides the overridable View value to the Java caller as a new local reference.
			return JNIEnv.NewString (__this.View);
		}

		static Delegate GetSetView_Ljava_lang_String_Handler ()
		{
			if (cb_setView_Ljava_lang_String_ == null)
				cb_setView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetView_Ljava_lang_String_);
			return cb_setView_Ljava_lang_String_;
		}

		static void n_SetView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is copied into a managed string before the virtual View setter runs.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.View = p0;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.welremex.welremexsdklib']/class[@name='SdkDebugValues']/method[@name='getView' and count(parameter)=0]"
		public virtual unsafe string? View {
			[global::Android.Runtime.Register ("getView", "()Ljava/lang/String;", "GetGetViewHandler")]
			get {
				const string __id = "getView.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A null Java return becomes a null managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
				finally {
				}
			}
			[global::Android.Runtime.Register ("setView", "(Ljava/lang/String;)V", "GetSetView_Ljava_lang_String_Handler")]
			set {
				// The local reference created here is released in the finally below.
				IntPtr native_value = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				try {
					const string __id = "setView.(Ljava/lang/String;)V";
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("clear", "()V", "")]
		public static unsafe void Clear ()
		{
			// Clear is static and its Register attribute has no connector, so it has no n_
			// callback and a C# type cannot override it. Every call goes straight to the static
			// Java method clear.
			const string __id = "clear.()V";
			try {
				_members.StaticMethods.InvokeVoidMethod (__id, null);
			} finally {
			}
		}

		static Delegate GetResetHandler ()
		{
			// _JniMarshal_PP_V describes a callback that takes only the env and this pointers and
			// returns nothing.
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Reset, so a subclass override handles Java calls to reset.
			__this.Reset ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			const string __id = "reset.()V";
			try {
				// No arguments are passed, so no references need releasing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetAdEndpoint_Ljava_lang_String_Handler ()
		{
			if (cb_setAdEndpoint_Ljava_lang_String_ == null)
				cb_setAdEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdEndpoint_Ljava_lang_String_);
			return cb_setAdEndpoint_Ljava_lang_String_;
		}

		static void n_SetAdEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed copy of the argument to the virtual SetAdEndpoint. It is a method
			// rather than a property setter because the class has no matching getter.
			__this.SetAdEndpoint (p0);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setAdEndpoint", "(Ljava/lang/String;)V", "GetSetAdEndpoint_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAdEndpoint (string? p0)
		{
			const string __id = "setAdEndpoint.(Ljava/lang/String;)V";
			// NewString makes a local reference, or a null reference for a null p0. It is deleted
			// in the finally once the Java call ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetAdInterval_Ljava_lang_Long_Handler ()
		{
			if (cb_setAdInterval_Ljava_lang_Long_ == null)
				cb_setAdInterval_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAdInterval_Ljava_lang_Long_);
			return cb_setAdInterval_Ljava_lang_Long_;
		}

		static void n_SetAdInterval_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike strings, the Java Long is wrapped as a managed Java.Lang.Long peer rather
			// than copied into a primitive. A null reference gives null, which is passed on
			// unchanged.
			global::Java.Lang.Long? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAdInterval (p0);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setAdInterval", "(Ljava/lang/Long;)V", "GetSetAdInterval_Ljava_lang_Long_Handler")]
		public virtual unsafe void SetAdInterval (global::Java.Lang.Long? p0)
		{
			const string __id = "setAdInterval.(Ljava/lang/Long;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null p0 becomes IntPtr.Zero, which Java sees as null. Otherwise the Long
				// peer's existing handle is passed, and no new reference is created, so nothing is
				// deleted afterwards. For example, new Java.Lang.Long(30000) passes that object's
				// handle, and null passes zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns. This stops the garbage collector
				// from finalizing the peer and releasing its handle while Java may still be
				// reading it.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetSetConfigServiceEndpoint_Ljava_lang_String_Handler ()
		{
			if (cb_setConfigServiceEndpoint_Ljava_lang_String_ == null)
				cb_setConfigServiceEndpoint_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetConfigServiceEndpoint_Ljava_lang_String_);
			return cb_setConfigServiceEndpoint_Ljava_lang_String_;
		}

		static void n_SetConfigServiceEndpoint_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The copied string reaches the virtual SetConfigServiceEndpoint, so an override sees
			// Java calls to setConfigServiceEndpoint.
			__this.SetConfigServiceEndpoint (p0);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setConfigServiceEndpoint", "(Ljava/lang/String;)V", "GetSetConfigServiceEndpoint_Ljava_lang_String_Handler")]
		public virtual unsafe void SetConfigServiceEndpoint (string? p0)
		{
			const string __id = "setConfigServiceEndpoint.(Ljava/lang/String;)V";
			// Creates the argument's local reference, which the finally deletes after the call,
			// including when Java throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetSetInterval_Ljava_lang_Long_Handler ()
		{
			if (cb_setInterval_Ljava_lang_Long_ == null)
				cb_setInterval_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetInterval_Ljava_lang_Long_);
			return cb_setInterval_Ljava_lang_Long_;
		}

		static void n_SetInterval_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Long? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As with SetAdInterval, the Long is passed as a managed peer, and a Java null stays
			// null.
			__this.SetInterval (p0);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("setInterval", "(Ljava/lang/Long;)V", "GetSetInterval_Ljava_lang_Long_Handler")]
		public virtual unsafe void SetInterval (global::Java.Lang.Long? p0)
		{
			const string __id = "setInterval.(Ljava/lang/Long;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the Long's own handle, or zero for null, without allocating a reference
				// of its own.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Long peer, and so its handle, alive across the Java call.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate GetUpdateEventSent_Ljava_lang_String_Handler ()
		{
			if (cb_updateEventSent_Ljava_lang_String_ == null)
				cb_updateEventSent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateEventSent_Ljava_lang_String_);
			return cb_updateEventSent_Ljava_lang_String_;
		}

		static void n_UpdateEventSent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Welremex.Welremexsdklib.SdkDebugValues __this = global::Java.Lang.Object.GetObject<global::Com.Welremex.Welremexsdklib.SdkDebugValues> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The copied event string is passed to the virtual UpdateEventSent, so an override
			// sees each Java call to updateEventSent.
			__this.UpdateEventSent (p0);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is unknown what members are required")]
		[global::Android.Runtime.Register ("updateEventSent", "(Ljava/lang/String;)V", "GetUpdateEventSent_Ljava_lang_String_Handler")]
		public virtual unsafe void UpdateEventSent (string? p0)
		{
			const string __id = "updateEventSent.(Ljava/lang/String;)V";
			// The local reference made here lives only for the Java call and is released in the
			// finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_p0);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Binds the JNI class name to this managed type. Every id lookup and invocation in the
		/// class goes through this one static instance. Being a static readonly field, it is
		/// initialized before its first use, even though it is declared last.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/welremex/welremexsdklib/SdkDebugValues", typeof (SdkDebugValues));
	}
}
