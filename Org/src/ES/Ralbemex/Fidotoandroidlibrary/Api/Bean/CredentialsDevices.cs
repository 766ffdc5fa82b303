/*
 * Wraps a Java class so .NET code can read and replace its list of ResponseCredentialsByUser
 * entries and build instances from JSON text or a JSONObject, on top of the Message and Status
 * members it inherits from ErrorFido. Calls from .NET into Java go through the shared _members
 * table, which resolves each Java method from a "name.signature" key. Calls from Java into .NET
 * enter through the static n_ methods, whose delegates the cb_ fields cache. Every JNI local
 * reference these calls create is released in a finally block, and objects whose handles are
 * passed to Java are kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean
{
    [Register("es/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices", DoNotGenerateAcw = true)]
    public partial class CredentialsDevices : global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido
    {

        /// <summary>
        /// Holds the delegate for n_GetCredentials once GetGetCredentialsHandler has built it, so
        /// later requests get the same instance.
        /// </summary>
        static Delegate cb_getCredentials;
#pragma warning disable 0169
        /// <summary>
        /// The getter's Register attribute names this method as its connector, so the runtime calls
        /// it to bind Java's getCredentials to managed code when a managed subclass overrides
        /// Credentials.
        /// </summary>
        static Delegate GetGetCredentialsHandler()
        {
            if (cb_getCredentials == null)
                cb_getCredentials = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCredentials);
            return cb_getCredentials;
        }

        /// <summary>
        /// Java passes its own reference to the object, so DoNotTransfer finds the existing managed
        /// peer without taking ownership of that reference. Credentials is read through virtual
        /// dispatch, so a subclass override is used, and the list goes back to the JNI caller as a
        /// new local reference.
        /// </summary>
        static IntPtr n_GetCredentials(IntPtr jnienv, IntPtr native__this)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser>.ToLocalJniHandle(__this.Credentials);
        }
#pragma warning restore 0169

        static Delegate cb_setCredentials_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetSetCredentials_Ljava_util_List_Handler()
        {
            if (cb_setCredentials_Ljava_util_List_ == null)
                cb_setCredentials_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCredentials_Ljava_util_List_);
            return cb_setCredentials_Ljava_util_List_;
        }

        /// <summary>
        /// Runs when Java calls setCredentials on an instance whose managed subclass overrides the
        /// setter. The incoming list is wrapped with DoNotTransfer because that reference still
        /// belongs to the Java caller.
        /// </summary>
        static void n_SetCredentials_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_credentials)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::System.Collections.Generic.IList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser>? credentials = global::Android.Runtime.JavaList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser>.FromJniHandle(native_credentials, JniHandleOwnership.DoNotTransfer);
            __this.Credentials = credentials;
        }
#pragma warning restore 0169

        /// <summary>
        /// One table for the Java class, shared by every instance, that resolves the method IDs
        /// looked up by the "name.signature" keys used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices", typeof(CredentialsDevices));

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // The InvokeVirtual calls compare an instance's runtime type with this type to tell a
            // plain CredentialsDevices from a managed subclass. For a subclass they call the Java
            // implementation non-virtually, so an override that calls base does not loop back into
            // itself.
            get { return _members.ManagedPeerType; }
        }

        internal static new IntPtr class_ref
        {
            // The new modifier hides ErrorFido's member of the same name, so each class reports
            // the handle of its own Java class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap a Java object that already exists. transfer
        /// says whether the wrapper takes ownership of javaReference.
        /// </summary>
        protected CredentialsDevices(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only use of this member is on the return value and for exceptions which are linked directly to their callers. The callers are documented using DynamicDependencyAttribute.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "The only use of this member is on the return value and for exceptions which are linked directly to their callers. The callers are documented using DynamicDependencyAttribute.")]
        [Register(".ctor", "()V", "")]
        public unsafe CredentialsDevices() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java created the object first and is now activating this
            // managed peer. In that case a second Java instance must not be made.
            if (Handle != IntPtr.Zero)
                return;
            // GetType() is used instead of a fixed type so a managed subclass starts its own Java
            // counterpart. SetHandle takes over the local reference before FinishCreateInstance
            // runs the Java no-argument constructor.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public virtual unsafe global::System.Collections.Generic.IList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser> Credentials
        {
            [Register("getCredentials", "()Ljava/util/List;", "GetGetCredentialsHandler")]
            get
            {
                const string __id = "getCredentials.()Ljava/util/List;";

                // TransferLocalRef gives the returned local reference to the list wrapper, so no
                // DeleteLocalRef is needed here.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Android.Runtime.JavaList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("setCredentials", "(Ljava/util/List;)V", "GetSetCredentials_Ljava_util_List_Handler")]
            set
            {
                const string __id = "setCredentials.(Ljava/util/List;)V";
                // The local reference made from the managed list is deleted in finally even if
                // setCredentials throws. GC.KeepAlive stops value from being collected while Java
                // still uses the handle taken from it.
                IntPtr native_value = global::Android.Runtime.JavaList<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ResponseCredentialsByUser>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    GC.KeepAlive(value);
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='CredentialsDevices']/method[@name='fromJSON' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("fromJSON", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", "")]
        public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices? FromJSON(string? body)
        {
            // The Java string is a local reference owned by this method, so it is freed in finally
            // whether fromJSON returns or throws.
            IntPtr native_body = JNIEnv.NewString(body);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_body);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJSON.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", __args);
                // GetObject takes ownership of the result's local reference. The return type is
                // nullable to allow for a null result from Java.
                return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_body);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='CredentialsDevices']/method[@name='fromJSON' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register("fromJSON", "(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", "")]
        public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices? FromJSON(global::Org.Json.JSONObject jsonObject)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null jsonObject is sent to Java as a null reference. No reference is created
                // here, so finally only keeps the argument alive until the static call returns.
                __args[0] = new JniArgumentValue(jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object)jsonObject).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJSON.(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/CredentialsDevices;", __args);
                return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.CredentialsDevices>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(jsonObject);
            }
        }

    }
}
