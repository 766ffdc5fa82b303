/*
 * Lets .NET code create and call a Java account-service object over JNI, and lets Java calls reach
 * managed overrides. The constructors build Java strings and pass them to the Java constructor
 * through the shared _members table. Each Java method then has three parts: a public virtual
 * method that calls into Java, an n_ callback that turns JNI handles into managed objects and
 * calls that virtual method, and a Get…Handler method that builds and caches the callback
 * delegate. Every call creates JNI local references for its string arguments and deletes them in a
 * finally block, so they are released even if the Java call throws.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using ES.Ralbemex.Fidotoandroidlibrary.Api.Impl;
using ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Bean;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Backend.Api.Impl;

/// <summary>
/// DoNotGenerateAcw is set because the Java class already exists, so no Java wrapper is generated
/// for this type; the Register name must match the JNI class path that _members uses.
/// </summary>
[Register("es/ralbemex/fidotoandroidlibrary/backend/api/impl/AccountService", DoNotGenerateAcw = true)]
public class AccountService : Java.Lang.Object
{
    /// <summary>
    /// These three fields cache the native callback delegates, one per Java method signature, and
    /// stay null until the runtime first asks the matching Get…Handler method.
    /// </summary>
    static Delegate cb_registerDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_;
    static Delegate cb_registerDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_;
    static Delegate cb_verfiyToken_Ljava_lang_String_;

    /// <summary>
    /// Gives the raw JNI class handle taken from the shared peer-members table.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Points the base Java.Lang.Object at this type's own member table, so method lookups resolve
    /// against this Java class.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Together with ThresholdType, tells the base class which Java class and managed type this
    /// binding covers, so JNI dispatch can tell an instance of this exact type from a subclass.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used when the runtime wraps a Java instance that already exists, for example through
    /// GetObject&lt;AccountService&gt; in the n_ callbacks below, so it never runs a Java
    /// constructor.
    /// </summary>
    protected AccountService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// The base call starts with no handle; the body then creates the Java object and attaches it.
    /// </summary>
    [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
    public unsafe AccountService(string url, string userId, string token) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";

        // A handle can already be set if the runtime is building this peer for a Java object that
        // exists, and constructing a second Java object then would be wrong.
        if (Handle != IntPtr.Zero)
            return;

        // Each NewString makes a JNI local reference, and the finally block deletes each one.
        IntPtr nativeUrl = JNIEnv.NewString(url);
        IntPtr nativeUserId = JNIEnv.NewString(userId);
        IntPtr nativeToken = JNIEnv.NewString(token);
        try
        {
            // stackalloc keeps the argument block on the stack, so it lasts only for this call,
            // and the order must match the three String parameters in the signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(nativeUrl);
            args[1] = new JniArgumentValue(nativeUserId);
            args[2] = new JniArgumentValue(nativeToken);
            // The object is created in two steps: StartCreateInstance allocates the Java object
            // for GetType(), so a subclass gets the right Java class.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            // Takes over the local reference and binds it to this managed instance before
            // FinishCreateInstance runs, so callbacks made during construction can find the peer.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same signature and arguments.
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }
        finally
        {
            // Deleting these local references is only safe after FinishCreateInstance, because the
            // Java constructor reads them.
            JNIEnv.DeleteLocalRef(nativeUrl);
            JNIEnv.DeleteLocalRef(nativeUserId);
            JNIEnv.DeleteLocalRef(nativeToken);
        }
    }

    /// <summary>
    /// Works like the three-string constructor, with a fourth argument that passes the token type's
    /// Java handle.
    /// </summary>
    [Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType;)V", "")]
    public unsafe AccountService(string url, string userId, string token, RestClient.TokenType tokenType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/api/impl/RestClient$TokenType;)V";

        if (Handle != IntPtr.Zero)
            return;

        IntPtr nativeUrl = JNIEnv.NewString(url);
        IntPtr nativeUserId = JNIEnv.NewString(userId);
        IntPtr nativeToken = JNIEnv.NewString(token);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(nativeUrl);
            args[1] = new JniArgumentValue(nativeUserId);
            args[2] = new JniArgumentValue(nativeToken);
            // A null tokenType becomes a null JNI reference, so Java receives null.
            args[3] = new JniArgumentValue(tokenType == null ? IntPtr.Zero : tokenType.Handle);
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeUrl);
            JNIEnv.DeleteLocalRef(nativeUserId);
            JNIEnv.DeleteLocalRef(nativeToken);
            // Keeps tokenType reachable until the Java call ends, so its handle in args[3] cannot
            // be collected while Java is still using it.
            GC.KeepAlive(tokenType);
        }
    }

    /// <summary>
    /// The runtime calls this by the name given in the Register attribute on RegisterDevice(string,
    /// KeyRequest). It builds the wrapped delegate once and then reuses the cached one.
    /// </summary>
    static Delegate GetRegisterDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_Handler()
    {
        if (cb_registerDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_ == null)
            cb_registerDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_L)n_RegisterDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_);
        return cb_registerDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_;
    }

    /// <summary>
    /// Entry point from Java. Arguments are wrapped with DoNotTransfer because Java still owns
    /// those references, then the call goes to the virtual method so that a managed override runs.
    /// </summary>
    static IntPtr n_RegisterDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_(IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_keyRequest)
    {
        var self = Java.Lang.Object.GetObject<AccountService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var userId = JNIEnv.GetString(native_userId, JniHandleOwnership.DoNotTransfer);
        var keyRequest = Java.Lang.Object.GetObject<KeyRequest>(native_keyRequest, JniHandleOwnership.DoNotTransfer);
        // Converts the returned DeviceKey into a new local handle for Java to own.
        return JNIEnv.ToLocalJniHandle(self.RegisterDevice(userId, keyRequest));
    }

    /// <summary>
    /// Calls Java's registerDevice with a user id and a key request and wraps the DeviceKey that
    /// comes back.
    /// </summary>
    [Register("registerDevice", "(Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/DeviceKey;", "GetRegisterDevice_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_Handler")]
    public virtual unsafe DeviceKey RegisterDevice(string userId, KeyRequest keyRequest)
    {
        const string id = "registerDevice.(Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/DeviceKey;";
        IntPtr nativeUserId = JNIEnv.NewString(userId);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(nativeUserId);
            // A null keyRequest is sent to Java as a null reference. For example,
            // RegisterDevice("u", null) puts IntPtr.Zero into args[1].
            args[1] = new JniArgumentValue(keyRequest == null ? IntPtr.Zero : keyRequest.Handle);
            // The id has the form "name.signature", which the member table uses to find and cache
            // the Java method ID.
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
            // TransferLocalRef lets the returned wrapper take ownership of Java's local result
            // reference.
            return Java.Lang.Object.GetObject<DeviceKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeUserId);
            // Keeps keyRequest alive until the call returns, because only its raw handle was
            // stored in args.
            GC.KeepAlive(keyRequest);
        }
    }

    /// <summary>
    /// Does the same as the two-argument handler, but for the overload that also takes a key id.
    /// </summary>
    static Delegate GetRegisterDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_Handler()
    {
        if (cb_registerDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_ == null)
            cb_registerDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_L)n_RegisterDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_);
        return cb_registerDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_;
    }

    /// <summary>
    /// Reads two strings instead of one; the order userId, keyId, keyRequest must match the JNI
    /// signature.
    /// </summary>
    static IntPtr n_RegisterDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_(IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_keyId, IntPtr native_keyRequest)
    {
        var self = Java.Lang.Object.GetObject<AccountService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var userId = JNIEnv.GetString(native_userId, JniHandleOwnership.DoNotTransfer);
        var keyId = JNIEnv.GetString(native_keyId, JniHandleOwnership.DoNotTransfer);
        var keyRequest = Java.Lang.Object.GetObject<KeyRequest>(native_keyRequest, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(self.RegisterDevice(userId, keyId, keyRequest));
    }

    [Register("registerDevice", "(Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/DeviceKey;", "GetRegisterDevice_Ljava_lang_String_Ljava_lang_String_Les_ralbemex_fidotoandroidlibrary_backend_api_bean_KeyRequest_Handler")]
    public virtual unsafe DeviceKey RegisterDevice(string userId, string keyId, KeyRequest keyRequest)
    {
        const string id = "registerDevice.(Ljava/lang/String;Ljava/lang/String;Les/ralbemex/fidotoandroidlibrary/backend/api/bean/KeyRequest;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/DeviceKey;";
        IntPtr nativeUserId = JNIEnv.NewString(userId);
        IntPtr nativeKeyId = JNIEnv.NewString(keyId);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(nativeUserId);
            args[1] = new JniArgumentValue(nativeKeyId);
            args[2] = new JniArgumentValue(keyRequest == null ? IntPtr.Zero : keyRequest.Handle);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
            return Java.Lang.Object.GetObject<DeviceKey>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeUserId);
            JNIEnv.DeleteLocalRef(nativeKeyId);
            GC.KeepAlive(keyRequest);
        }
    }

    /// <summary>
    /// Builds and caches the delegate for verfiyToken in the same way as the registerDevice
    /// handlers.
    /// </summary>
    static Delegate GetVerfiyToken_Ljava_lang_String_Handler()
    {
        if (cb_verfiyToken_Ljava_lang_String_ == null)
            cb_verfiyToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_VerfiyToken_Ljava_lang_String_);
        return cb_verfiyToken_Ljava_lang_String_;
    }

    /// <summary>
    /// Turns Java's token string into a managed string and sends it to the virtual VerfiyToken, so
    /// an override can replace the Java logic.
    /// </summary>
    static IntPtr n_VerfiyToken_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_token)
    {
        var self = Java.Lang.Object.GetObject<AccountService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var token = JNIEnv.GetString(native_token, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle(self.VerfiyToken(token));
    }

    /// <summary>
    /// Sends a token string to Java's verfiyToken and returns the TokenInfo that Java builds.
    /// </summary>
    [Register("verfiyToken", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/TokenInfo;", "GetVerfiyToken_Ljava_lang_String_Handler")]
    public virtual unsafe TokenInfo VerfiyToken(string token)
    {
        const string id = "verfiyToken.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/backend/api/bean/TokenInfo;";
        IntPtr nativeToken = JNIEnv.NewString(token);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeToken);
            var result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
            // The returned local reference is handed to the TokenInfo wrapper.
            return Java.Lang.Object.GetObject<TokenInfo>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeToken);
        }
    }

    /// <summary>
    /// This table is shared by all instances. It maps the JNI class name to this managed type and
    /// caches the constructor and method IDs that the calls above look up by signature.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/backend/api/impl/AccountService", typeof(AccountService));
}
