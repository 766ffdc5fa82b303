/*
 * Lets .NET code read and set a Java object's string Message and boolean Status, and build one
 * from JSON text or a JSONObject. CredentialsDevices extends this class. The property accessors
 * call the Java getters and setters through the shared _members table, while the n_ methods let
 * Java call into a managed subclass that overrides those properties. Strings cross the boundary as
 * JNI local references that are freed once each call ends; booleans pass by value and need no
 * cleanup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Api.Bean
{
    [Register("es/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido", DoNotGenerateAcw = true)]
    public partial class ErrorFido : global::Java.Lang.Object
    {

        /// <summary>
        /// Holds the delegate for n_GetMessage once GetGetMessageHandler has built it, so later
        /// requests reuse that one instance.
        /// </summary>
        static Delegate cb_getMessage;
#pragma warning disable 0169
        /// <summary>
        /// The Message getter's Register attribute names this method as its connector, which the
        /// runtime uses to bind Java's getMessage to a managed override of Message.
        /// </summary>
        static Delegate GetGetMessageHandler()
        {
            if (cb_getMessage == null)
                cb_getMessage = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMessage);
            return cb_getMessage;
        }

        /// <summary>
        /// Finds the managed peer without owning Java's reference to it and reads Message,
        /// including any override. The result goes back as a new Java string, returned as a local
        /// reference to the JNI caller.
        /// </summary>
        static IntPtr n_GetMessage(IntPtr jnienv, IntPtr native__this)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Message);
        }
#pragma warning restore 0169

        static Delegate cb_setMessage_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetSetMessage_Ljava_lang_String_Handler()
        {
            if (cb_setMessage_Ljava_lang_String_ == null)
                cb_setMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetMessage_Ljava_lang_String_);
            return cb_setMessage_Ljava_lang_String_;
        }

        /// <summary>
        /// The string argument still belongs to the Java caller, so it is read with DoNotTransfer
        /// and not freed here before being assigned through the possibly overridden Message setter.
        /// </summary>
        static void n_SetMessage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            __this.Message = message;
        }
#pragma warning restore 0169

        static Delegate cb_getStatus;
#pragma warning disable 0169
        static Delegate GetGetStatusHandler()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_GetStatus);
            return cb_getStatus;
        }

        /// <summary>
        /// A Java boolean crosses JNI as a plain value, so Status is returned with no reference
        /// handling.
        /// </summary>
        static bool n_GetStatus(IntPtr jnienv, IntPtr native__this)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Status;
        }
#pragma warning restore 0169

        static Delegate cb_setStatus_Z;
#pragma warning disable 0169
        static Delegate GetSetStatus_ZHandler()
        {
            if (cb_setStatus_Z == null)
                cb_setStatus_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetStatus_Z);
            return cb_setStatus_Z;
        }

        /// <summary>
        /// The boolean arrives by value, so it is assigned straight to Status, which reaches a
        /// subclass override if one exists.
        /// </summary>
        static void n_SetStatus_Z(IntPtr jnienv, IntPtr native__this, bool status)
        {
            global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Status = status;
        }
#pragma warning restore 0169

        /// <summary>
        /// Peer table for the Java ErrorFido class. CredentialsDevices keeps a separate table, so
        /// each class resolves its method keys against its own Java type.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("es/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido", typeof(ErrorFido));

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
            // The handle of the Java class this wrapper binds, read from the peer table rather
            // than looked up on each call.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Fields are preserved by the XAPeerMembers constructor")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            // The InvokeVirtual calls compare an instance's runtime type with this one. A managed
            // subclass gets a non-virtual call to the Java method, so an override that calls base
            // does not recurse.
            get { return _members.ManagedPeerType; }
        }

        internal static new IntPtr class_ref
        {
            // The new modifier hides the base member of the same name, so code in this class gets
            // ErrorFido's Java class and not that of Java.Lang.Object.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime uses this constructor to wrap an existing Java object. transfer decides
        /// whether the wrapper takes ownership of javaReference or leaves it with the caller.
        /// </summary>
        protected ErrorFido(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "The only use of this member is on the return value and for exceptions which are linked directly to their callers. The callers are documented using DynamicDependencyAttribute.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "The only use of this member is on the return value and for exceptions which are linked directly to their callers. The callers are documented using DynamicDependencyAttribute.")]
        [Register(".ctor", "()V", "")]
        public unsafe ErrorFido() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when Java constructed the object and is activating this
            // managed peer. Returning here prevents a second Java instance from being created.
            if (Handle != IntPtr.Zero)
                return;
            // Passing GetType() lets a subclass start its own Java counterpart. SetHandle must
            // take the local reference before FinishCreateInstance runs the Java no-argument
            // constructor on it.
            var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        public virtual unsafe string? Message
        {
            [Register("getMessage", "()Ljava/lang/String;", "GetGetMessageHandler")]
            get
            {
                const string __id = "getMessage.()Ljava/lang/String;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef makes GetString copy the Java string into a .NET string and
                // release the local reference, so nothing is left to free here.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("setMessage", "(Ljava/lang/String;)V", "GetSetMessage_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setMessage.(Ljava/lang/String;)V";
                // The new Java string is deleted in finally even if setMessage throws. No
                // GC.KeepAlive is needed because a .NET string has no Java handle that could be
                // collected during the call.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        public virtual unsafe bool Status
        {
            [Register("getStatus", "()Z", "GetGetStatusHandler")]
            get
            {
                const string __id = "getStatus.()Z";

                // The Java boolean comes back by value, so no reference has to be released.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                return __rm;
            }

            [Register("setStatus", "(Z)V", "GetSetStatus_ZHandler")]
            set
            {
                const string __id = "setStatus.(Z)V";
                // The single argument slot holds the boolean itself. No local reference is
                // created, so unlike the Message setter this needs no try/finally.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='ErrorFido']/method[@name='fromJSON' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("fromJSON", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "")]
        public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? FromJSON(string? body)
        {
            // The Java string made from body is owned here and deleted in finally, whether
            // fromJSON returns or throws.
            IntPtr native_body = JNIEnv.NewString(body);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_body);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJSON.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", __args);
                // GetObject takes ownership of the result's local reference. The nullable return
                // type allows for a null result from Java.
                return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_body);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.api.bean']/class[@name='ErrorFido']/method[@name='fromJSON' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
        [Register("fromJSON", "(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", "")]
        public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido? FromJSON(global::Org.Json.JSONObject jsonObject)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null jsonObject becomes a null Java reference. Because no reference is
                // created, finally only keeps jsonObject alive until the static call returns.
                __args[0] = new JniArgumentValue(jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object)jsonObject).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJSON.(Lorg/json/JSONObject;)Les/ralbemex/fidotoandroidlibrary/api/bean/ErrorFido;", __args);
                return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Api.Bean.ErrorFido>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(jsonObject);
            }
        }

    }
}
