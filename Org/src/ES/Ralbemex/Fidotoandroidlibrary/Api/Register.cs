/*
 * Lets .NET code create and drive a Java object through JNI. Each public method packs its
 * arguments into a stack array of JniArgumentValue and calls the Java method with the matching JNI
 * signature through the shared _members table. It then wraps the returned local reference as a
 * managed object and deletes any Java strings it made for the call. The two constructors create
 * the Java object only when no handle is attached yet, attaching it between StartCreateInstance
 * and FinishCreateInstance. Each virtual method also has a static n_ callback and a lazily cached
 * delegate, named in its Register attribute, through which Java can reach a managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;
using ES.Ralbemex.Fidotoandroidlibrary.Api.Bean;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api;

// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']"
[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/api/Register", DoNotGenerateAcw=true)]
public class Register : global::Java.Lang.Object {

	// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/field[@name='PROPERTY_REG_ID']"
	[Register ("PROPERTY_REG_ID")]
	public const string PropertyRegId = "registration_id";

	/// <summary>
	/// Returns the JNI handle of the Java class that _members resolved from its JNI name; the new
	/// modifier hides the base class member of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Hands the base Java.Lang.Object this type's own member table, so field and method
		// lookups resolve against this Java class and not a base class.
		get { return _members; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports this binding's Java class handle to the base class; it is paired with
		// ThresholdType below, and both come from the same _members instance.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Types preserved by [Register]. But widening check needs PreserveAttribute; see https://github.com/dotnet/android/issues/7915")]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// The managed type registered with _members, which is typeof(Register).
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Single static table for the whole class, built from the JNI class name and typeof(Register);
	/// every constructor, method and property here looks up IDs through it, so the JNI name must
	/// match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/api/Register", typeof (Register));

	/// <summary>
	/// Wraps a Java object that already exists, as the n_ callbacks below do through GetObject;
	/// transfer says whether this instance takes over the given reference.
	/// </summary>
	protected Register (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/constructor[@name='Register' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe Register (global::Android.Content.Context? context, string? username, string? displayName, string? url, string? token) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Must match the descriptor in the Register attribute: one Context, then four Strings,
		// returning void; FinishCreateInstance uses it to find the constructor.
		const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

		// A nonzero handle means a Java object is already bound to this instance, so creating
		// another one here would leave two Java objects for one peer; the body stops.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		// Each managed string becomes a new Java string local reference; all four are deleted in
		// the finally block whether or not creation succeeds.
		IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
		IntPtr native_displayName = global::Android.Runtime.JNIEnv.NewString (displayName);
		IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
		IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
		try {
			// Five slots on the stack, in the order of the descriptor: context, username,
			// displayName, url, token.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			// A null context is passed as a zero handle, which Java receives as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_username);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_displayName);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_url);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_token);

			{
				global::Java.Interop.JniObjectReference o;
				// The runtime type is passed so that a managed subclass of Register is created
				// with its own Java type and not just the base class.
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				// Binds the new reference to this instance before FinishCreateInstance runs;
				// TransferLocalRef gives the local reference to the peer, so it must not be
				// deleted here.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		} finally {
			// These string references were only needed as arguments to the constructor call, so
			// they are released once it returns or throws.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
			// Keeps the managed context alive until here, so its Java handle, copied raw into
			// __args, stays valid for the whole call.
			global::System.GC.KeepAlive (context);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/constructor[@name='Register' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
	public unsafe Register (global::Android.Content.Context? context, string? username, string? displayName, string? url, string? token, string? scaFlowId, string? receiverId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Seven-argument form: the same steps as the five-argument constructor, with scaFlowId and
		// receiverId added as the sixth and seventh Strings.
		const string __id = "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

		// Same early return when a Java object is already bound to this instance.
		if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
			return;

		IntPtr native_username = global::Android.Runtime.JNIEnv.NewString (username);
		IntPtr native_displayName = global::Android.Runtime.JNIEnv.NewString (displayName);
		IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
		IntPtr native_token = global::Android.Runtime.JNIEnv.NewString (token);
		// The two extra strings follow the same rule: each is created here and deleted in the
		// finally block.
		IntPtr native_scaFlowId = global::Android.Runtime.JNIEnv.NewString (scaFlowId);
		IntPtr native_receiverId = global::Android.Runtime.JNIEnv.NewString (receiverId);
		try {
			// Seven slots, in descriptor order; scaFlowId goes in slot 5 and receiverId in slot 6.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [7];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_username);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_displayName);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_url);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_token);
			__args [5] = new global::Java.Interop.JniArgumentValue (native_scaFlowId);
			__args [6] = new global::Java.Interop.JniArgumentValue (native_receiverId);

			{
				global::Java.Interop.JniObjectReference o;
				// The descriptor given here and __id must stay identical, or the start and finish
				// steps would target different constructors.
				o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_username);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayName);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_token);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scaFlowId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_receiverId);
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached callback delegate; it stays null until GetDeleteDevice_IHandler is first asked for
	/// it.
	/// </summary>
	static Delegate? cb_DeleteDevice_I;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on DeleteDevice; it builds the wrapper once and returns the
	/// same delegate on every later request.
	/// </summary>
	static Delegate GetDeleteDevice_IHandler ()
	{
		if (cb_DeleteDevice_I == null)
			cb_DeleteDevice_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_DeleteDevice_I);
		return cb_DeleteDevice_I;
	}

	/// <summary>
	/// Entry point from Java into a managed override. It finds the managed peer for native__this
	/// without taking ownership and calls the virtual DeleteDevice. The result goes back as a new
	/// local JNI handle.
	/// </summary>
	static IntPtr n_DeleteDevice_I (IntPtr jnienv, IntPtr native__this, int deviceID)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.DeleteDevice (deviceID));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='DeleteDevice' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("DeleteDevice", "(I)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", "GetDeleteDevice_IHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices? DeleteDevice (int deviceID)
	{
		// Key format is "javaName.descriptor": (I) is one int argument, and the return type is
		// CredentialsDevices.
		const string __id = "DeleteDevice.(I)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// deviceID goes as a JNI int with no conversion; the Java method receives exactly this
			// value.
			__args [0] = new global::Java.Interop.JniArgumentValue (deviceID);
			// Virtual dispatch on the Java side; the result is a local reference, or a zero handle
			// when Java returns null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef makes the wrapper own the local reference, so nothing is deleted
			// here; a Java null comes back as null.
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the ListDevices callback delegate, filled on first use.
	/// </summary>
	static Delegate? cb_ListDevices;
#pragma warning disable 0169
	static Delegate GetListDevicesHandler ()
	{
		if (cb_ListDevices == null)
			cb_ListDevices = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ListDevices);
		return cb_ListDevices;
	}

	/// <summary>
	/// Same Java-to-managed path as n_DeleteDevice_I, with no arguments to convert.
	/// </summary>
	static IntPtr n_ListDevices (IntPtr jnienv, IntPtr native__this)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.ListDevices ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='ListDevices' and count(parameter)=0]"
	[Register ("ListDevices", "()Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", "GetListDevicesHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices? ListDevices ()
	{
		const string __id = "ListDevices.()Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;";
		try {
			// null arguments because the descriptor takes no parameters.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The returned CredentialsDevices owns the local reference, as in DeleteDevice.
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// The field name follows the Java method appSettings; the managed method is AppSettings.
	/// </summary>
	static Delegate? cb_appSettings;
#pragma warning disable 0169
	static Delegate GetAppSettingsHandler ()
	{
		if (cb_appSettings == null)
			cb_appSettings = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AppSettings);
		return cb_appSettings;
	}

	/// <summary>
	/// Calls the virtual AppSettings so a managed override answers a call that comes from Java.
	/// </summary>
	static IntPtr n_AppSettings (IntPtr jnienv, IntPtr native__this)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.AppSettings ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='appSettings' and count(parameter)=0]"
	[Register ("appSettings", "()Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings;", "GetAppSettingsHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings? AppSettings ()
	{
		// The Java name is lower-case appSettings; the Register attribute on this method maps it
		// to the managed name.
		const string __id = "appSettings.()Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseAppSettings;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is wrapped as ResponseAppSettings and owns the local reference.
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseAppSettings> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the assertionOptions callback delegate.
	/// </summary>
	static Delegate? cb_assertionOptions;
#pragma warning disable 0169
	static Delegate GetAssertionOptionsHandler ()
	{
		if (cb_assertionOptions == null)
			cb_assertionOptions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AssertionOptions);
		return cb_assertionOptions;
	}

	/// <summary>
	/// Converts the ErrorFido result of the managed override back into a local JNI handle for Java.
	/// </summary>
	static IntPtr n_AssertionOptions (IntPtr jnienv, IntPtr native__this)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.AssertionOptions ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='assertionOptions' and count(parameter)=0]"
	[Register ("assertionOptions", "()Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "GetAssertionOptionsHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? AssertionOptions ()
	{
		// Takes no arguments and returns ErrorFido, the same return type as makeAssertion,
		// register and validateToken.
		const string __id = "assertionOptions.()Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the deviceIsEnrrolled callback delegate; the spelling must match the Java method
	/// name.
	/// </summary>
	static Delegate? cb_deviceIsEnrrolled;
#pragma warning disable 0169
	static Delegate GetDeviceIsEnrrolledHandler ()
	{
		if (cb_deviceIsEnrrolled == null)
			cb_deviceIsEnrrolled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_DeviceIsEnrrolled);
		return cb_deviceIsEnrrolled;
	}

	/// <summary>
	/// Java-to-managed path for DeviceIsEnrrolled, following the pattern above.
	/// </summary>
	static IntPtr n_DeviceIsEnrrolled (IntPtr jnienv, IntPtr native__this)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.DeviceIsEnrrolled ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='deviceIsEnrrolled' and count(parameter)=0]"
	[Register ("deviceIsEnrrolled", "()Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseDeviceIsEnrrolled;", "GetDeviceIsEnrrolledHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseDeviceIsEnrrolled? DeviceIsEnrrolled ()
	{
		// The descriptor spelling deviceIsEnrrolled must match the Java method exactly, or the
		// method lookup fails.
		const string __id = "deviceIsEnrrolled.()Les/ralbemex/fidotoandroidlibrary/api/bean/ResponseDeviceIsEnrrolled;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is wrapped as ResponseDeviceIsEnrrolled and owns the local reference.
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseDeviceIsEnrrolled> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the isTablet callback delegate; the _Z marshal type returns a JNI boolean.
	/// </summary>
	static Delegate? cb_isTablet_Landroid_content_Context_;
#pragma warning disable 0169
	static Delegate GetIsTablet_Landroid_content_Context_Handler ()
	{
		if (cb_isTablet_Landroid_content_Context_ == null)
			cb_isTablet_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsTablet_Landroid_content_Context_);
		return cb_isTablet_Landroid_content_Context_;
	}

	/// <summary>
	/// Returns a plain bool, so no handle conversion is needed. The context is wrapped without
	/// taking ownership, because the reference belongs to the Java caller.
	/// </summary>
	static bool n_IsTablet_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
		bool __ret = __this.IsTablet (context);
		return __ret;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='isTablet' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
	[Register ("isTablet", "(Landroid/content/Context;)Z", "GetIsTablet_Landroid_content_Context_Handler")]
	public unsafe virtual bool IsTablet (global::Android.Content.Context? context)
	{
		// (Landroid/content/Context;)Z means one Context argument and a boolean result.
		const string __id = "isTablet.(Landroid/content/Context;)Z";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context goes to Java as null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// A primitive result, so there is no reference to wrap or release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			// Keeps context reachable until the call that used its raw handle has finished.
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cache for the makeAssertion callback delegate.
	/// </summary>
	static Delegate? cb_makeAssertion_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetMakeAssertion_Ljava_lang_String_Handler ()
	{
		if (cb_makeAssertion_Ljava_lang_String_ == null)
			cb_makeAssertion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_MakeAssertion_Ljava_lang_String_);
		return cb_makeAssertion_Ljava_lang_String_;
	}

	/// <summary>
	/// Reads the Java string argument into a managed string without taking ownership, then passes
	/// it to the virtual MakeAssertion.
	/// </summary>
	static IntPtr n_MakeAssertion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_x_fidoData)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		string? x_fidoData = JNIEnv.GetString (native_x_fidoData, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.MakeAssertion (x_fidoData));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='makeAssertion' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("makeAssertion", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "GetMakeAssertion_Ljava_lang_String_Handler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? MakeAssertion (string? x_fidoData)
	{
		// One String argument, returning ErrorFido.
		const string __id = "makeAssertion.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;";
		// Creates a Java string local reference for x_fidoData; it is deleted in the finally block
		// even if the call throws.
		IntPtr native_x_fidoData = global::Android.Runtime.JNIEnv.NewString (x_fidoData);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_x_fidoData);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Only the argument string is released here; the result's reference already belongs to
			// the returned wrapper.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_x_fidoData);
		}
	}

	/// <summary>
	/// Cache for the register callback delegate; the managed method is InvokeRegister, because a C#
	/// member cannot share its enclosing class's name.
	/// </summary>
	static Delegate? cb_register;
#pragma warning disable 0169
	static Delegate GetInvokeRegisterHandler ()
	{
		if (cb_register == null)
			cb_register = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_InvokeRegister);
		return cb_register;
	}

	/// <summary>
	/// Maps a Java call to register onto the virtual managed InvokeRegister.
	/// </summary>
	static IntPtr n_InvokeRegister (IntPtr jnienv, IntPtr native__this)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.InvokeRegister ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='register' and count(parameter)=0]"
	[Register ("register", "()Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "GetInvokeRegisterHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? InvokeRegister ()
	{
		// The Java name stays register; only the managed name differs.
		const string __id = "register.()Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The result is wrapped as ErrorFido and owns the local reference.
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Cache for the validateToken callback delegate; the _Z in the name marks its single boolean
	/// parameter.
	/// </summary>
	static Delegate? cb_validateToken_Z;
#pragma warning disable 0169
	static Delegate GetValidateToken_ZHandler ()
	{
		if (cb_validateToken_Z == null)
			cb_validateToken_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_ValidateToken_Z);
		return cb_validateToken_Z;
	}

	/// <summary>
	/// isConsultation arrives already marshalled to a bool and is passed straight to the virtual
	/// ValidateToken.
	/// </summary>
	static IntPtr n_ValidateToken_Z (IntPtr jnienv, IntPtr native__this, bool isConsultation)
	{
		global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register? __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Register> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.ValidateToken (isConsultation));
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api']/class[@name='Register']/method[@name='validateToken' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[Register ("validateToken", "(Z)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "GetValidateToken_ZHandler")]
	public unsafe virtual global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? ValidateToken (bool isConsultation)
	{
		// (Z) is one boolean argument, and the method returns ErrorFido.
		const string __id = "validateToken.(Z)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;";
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The bool is passed as a JNI boolean; no local reference is created, so the finally
			// block is empty.
			__args [0] = new global::Java.Interop.JniArgumentValue (isConsultation);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

}
