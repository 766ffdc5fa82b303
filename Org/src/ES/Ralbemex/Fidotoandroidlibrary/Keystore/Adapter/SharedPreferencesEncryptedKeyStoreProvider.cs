/*
 * Wraps a Java key-store provider class for C# through JNI. Each public method turns its C#
 * arguments into JNI local references, calls the Java method by name and signature through the
 * shared _members table, converts the result back, and frees the local references in a finally
 * block. For each virtual method there is also a static n_ callback and a cached delegate getter,
 * named in its Register attribute, so that Java calls on a C# subclass reach the C# override.
 * Instances come from the Context constructor, from the static GetInstance, or from the runtime
 * through the (IntPtr, JniHandleOwnership) constructor when it wraps an existing Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter
{
    // Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']"
    [global::Android.Runtime.Register("es/ralbemex/fidotoandroidlibrary/keystore/adapter/SharedPreferencesEncryptedKeyStoreProvider", DoNotGenerateAcw=true)]
    public class SharedPreferencesEncryptedKeyStoreProvider : global::Java.Lang.Object, global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProvider
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/field[@name='SP_MK']"
        [Register ("SP_MK")]
        public const string SpMk = (string) "cryptobanking.masterkey";

        // Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/field[@name='SP_SITE_PRIVATEKEY']"
        [Register ("SP_SITE_PRIVATEKEY")]
        public const string SpSitePrivatekey = (string) "cryptobanking.privatekey.";

        // Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/field[@name='SP_SITE_PUBLICKEY']"
        [Register ("SP_SITE_PUBLICKEY")]
        public const string SpSitePublickey = (string) "cryptobanking.publickey.";

        // Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/field[@name='SP_SITE_USERID']"
        [Register ("SP_SITE_USERID")]
        public const string SpSiteUserid = (string) "cryptobanking.userid.";

        // Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/field[@name='SIGNATURE_ALGORITHM']"
        [Register ("SIGNATURE_ALGORITHM")]
        public static string SignatureAlgorithm {
            get {
                // GetObjectValue returns a local reference to the Java static field's value.
                // TransferLocalRef lets GetString release that reference after it copies the text
                // into a managed string.
                return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("SIGNATURE_ALGORITHM.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                // NewString makes a Java string local reference. The finally block must delete it
                // whether or not SetValue throws.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    // The static field keeps its own reference to the stored string, so deleting
                    // the local reference afterwards does not clear the field.
                    _members.StaticFields.SetValue ("SIGNATURE_ALGORITHM.Ljava/lang/String;", new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Returns the handle of the Java class object that _members resolved. It hides the
        /// class_ref inherited from Java.Lang.Object, which refers to a different Java class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Tells inherited helpers to resolve methods and fields on this Java class rather than on
        /// the base class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        /// <summary>
        /// The runtime compares this class handle, and ThresholdType below, with the instance's
        /// actual type. That is how it tells a plain instance from a managed subclass when it
        /// dispatches calls.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1080:Reference fields should not be null", Justification = "Generator cannot reliably determine safety.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// The runtime uses this when it wraps a Java object that already exists. transfer says
        /// whether the new peer takes over, and later releases, javaReference.
        /// </summary>
        protected SharedPreferencesEncryptedKeyStoreProvider (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/constructor[@name='SharedPreferencesEncryptedKeyStoreProvider' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        protected unsafe SharedPreferencesEncryptedKeyStoreProvider (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A subclass or the runtime may already have attached a Java object. Creating another
            // one here would leave the first object orphaned.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // One stack slot for the single constructor argument. It needs no freeing and
                // lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null context is passed to Java as a null reference rather than failing here.
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                // The Java object is made in two steps around SetHandle. This peer is registered
                // before the Java constructor body runs, so callbacks from that constructor into
                // overridden methods can find it.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            } finally {
                // Only the raw handle of context went into the argument slot, so context must stay
                // reachable until the JNI calls have returned.
                global::System.GC.KeepAlive (context);
            }
        }

        /// <summary>
        /// Cached delegate for the Java-to-C# callback. It is created on the first request and
        /// reused afterwards.
        /// </summary>
        static global::System.Delegate? cb_containsKey_Ljava_lang_String_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on ContainsKey names this getter. The runtime calls it when it
        /// binds the Java native method for a managed subclass.
        /// </summary>
        static global::System.Delegate GetContainsKey_Ljava_lang_String_Handler ()
        {
            if (cb_containsKey_Ljava_lang_String_ == null)
                cb_containsKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsKey_Ljava_lang_String_);
            return cb_containsKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point when Java calls containsKey on an object whose peer is a C# subclass. It
        /// maps the Java this and argument to managed values, then calls the virtual ContainsKey so
        /// the override runs. DoNotTransfer is used because the JNI caller still owns both
        /// references.
        /// </summary>
        static bool n_ContainsKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            bool __result = __this.ContainsKey (@alias);
            return __result;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='containsKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("containsKey", "(Ljava/lang/String;)Z", "GetContainsKey_Ljava_lang_String_Handler")]
        public virtual unsafe bool ContainsKey (string? @alias)
        {
            // The alias is copied into a new Java string local reference. It is deleted in finally
            // even when the Java method throws.
            IntPtr native_alias = JNIEnv.NewString (@alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                // For a managed subclass the call is made nonvirtually to the Java implementation.
                // An override that calls base.ContainsKey therefore reaches Java instead of
                // looping back into itself.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("containsKey.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        static global::System.Delegate? cb_deleteKey_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetDeleteKey_Ljava_lang_String_Handler ()
        {
            if (cb_deleteKey_Ljava_lang_String_ == null)
                cb_deleteKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteKey_Ljava_lang_String_);
            return cb_deleteKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Same bridge as the containsKey callback, routed to the virtual DeleteKey.
        /// </summary>
        static bool n_DeleteKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            bool __result = __this.DeleteKey (@alias);
            return __result;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='deleteKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("deleteKey", "(Ljava/lang/String;)Z", "GetDeleteKey_Ljava_lang_String_Handler")]
        public virtual unsafe bool DeleteKey (string? @alias)
        {
            IntPtr native_alias = JNIEnv.NewString (@alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                // The Java boolean result comes back as a C# bool. No reference is returned, so
                // only the alias reference has to be freed.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("deleteKey.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        static global::System.Delegate? cb_generateKeyPair_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGenerateKeyPair_Ljava_lang_String_Handler ()
        {
            if (cb_generateKeyPair_Ljava_lang_String_ == null)
                cb_generateKeyPair_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateKeyPair_Ljava_lang_String_);
            return cb_generateKeyPair_Ljava_lang_String_;
        }

        /// <summary>
        /// Returns the key pair produced by a C# override to Java as a local reference.
        /// ToLocalJniHandle turns a null result into a zero handle, which Java sees as null.
        /// </summary>
        static IntPtr n_GenerateKeyPair_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Security.KeyPair? __result = __this.GenerateKeyPair (@alias);
            return JNIEnv.ToLocalJniHandle (__result);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='generateKeyPair' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Security.KeyPair? GenerateKeyPair (string? @alias)
        {
            IntPtr native_alias = JNIEnv.NewString (@alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("generateKeyPair.(Ljava/lang/String;)Ljava/security/KeyPair;", this, __args);
                // TransferLocalRef makes GetObject take ownership of the returned reference. A
                // null Java result yields null, and an already wrapped Java object yields its
                // existing peer.
                return global::Java.Lang.Object.GetObject<global::Java.Security.KeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
        [Register ("getInstance", "(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/SharedPreferencesEncryptedKeyStoreProvider;", "")]
        public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider? GetInstance (global::Android.Content.Context? context)
        {
            // Static and registered with an empty connector, so no callback exists and a subclass
            // cannot override this call. Which instance comes back is decided entirely by the Java
            // getInstance.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("getInstance.(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/SharedPreferencesEncryptedKeyStoreProvider;", __args);
                // If no peer exists yet for the returned Java object, one is built through the
                // protected (IntPtr, JniHandleOwnership) constructor.
                return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (context);
            }
        }

        static global::System.Delegate? cb_getPrivateKey_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetPrivateKey_Ljava_lang_String_Handler ()
        {
            if (cb_getPrivateKey_Ljava_lang_String_ == null)
                cb_getPrivateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPrivateKey_Ljava_lang_String_);
            return cb_getPrivateKey_Ljava_lang_String_;
        }

        static IntPtr n_GetPrivateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            // The override's private key goes back to Java through the same null-aware
            // ToLocalJniHandle conversion used by the other object-returning callbacks.
            global::Java.Security.IPrivateKey? __result = __this.GetPrivateKey (@alias);
            return JNIEnv.ToLocalJniHandle (__result);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='getPrivateKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getPrivateKey", "(Ljava/lang/String;)Ljava/security/PrivateKey;", "GetGetPrivateKey_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Security.IPrivateKey? GetPrivateKey (string? @alias)
        {
            IntPtr native_alias = JNIEnv.NewString (@alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPrivateKey.(Ljava/lang/String;)Ljava/security/PrivateKey;", this, __args);
                // The result is typed as the IPrivateKey interface. The returned peer therefore
                // wraps whatever concrete Java key class the method produced.
                return global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        static global::System.Delegate? cb_getPublicKey_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetGetPublicKey_Ljava_lang_String_Handler ()
        {
            if (cb_getPublicKey_Ljava_lang_String_ == null)
                cb_getPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPublicKey_Ljava_lang_String_);
            return cb_getPublicKey_Ljava_lang_String_;
        }

        static IntPtr n_GetPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Security.IPublicKey? __result = __this.GetPublicKey (@alias);
            return JNIEnv.ToLocalJniHandle (__result);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='getPublicKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("getPublicKey", "(Ljava/lang/String;)Ljava/security/PublicKey;", "GetGetPublicKey_Ljava_lang_String_Handler")]
        public virtual unsafe global::Java.Security.IPublicKey? GetPublicKey (string? @alias)
        {
            IntPtr native_alias = JNIEnv.NewString (@alias);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_alias);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPublicKey.(Ljava/lang/String;)Ljava/security/PublicKey;", this, __args);
                // Works the same way as GetPrivateKey, with an IPublicKey peer for the returned
                // Java public key.
                return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
            }
        }

        static global::System.Delegate? cb_setMasterKey_Ljava_lang_String_;
#pragma warning disable 0169
        static global::System.Delegate GetSetMasterKey_Ljava_lang_String_Handler ()
        {
            if (cb_setMasterKey_Ljava_lang_String_ == null)
                cb_setMasterKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMasterKey_Ljava_lang_String_);
            return cb_setMasterKey_Ljava_lang_String_;
        }

        /// <summary>
        /// Void callback, so nothing is converted back. It only forwards the master key string to
        /// the virtual SetMasterKey.
        /// </summary>
        static void n_SetMasterKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_masterKey)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @masterKey = JNIEnv.GetString (native_masterKey, JniHandleOwnership.DoNotTransfer)!;
            __this.SetMasterKey (@masterKey);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='setMasterKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("setMasterKey", "(Ljava/lang/String;)V", "GetSetMasterKey_Ljava_lang_String_Handler")]
        public virtual unsafe void SetMasterKey (string? masterKey)
        {
            IntPtr native_masterKey = JNIEnv.NewString (masterKey);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_masterKey);
                // The master key is passed to Java as a string reference. Nothing is returned, and
                // the local reference is released in finally.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setMasterKey.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_masterKey);
            }
        }

        static global::System.Delegate? cb_sign_Ljava_lang_String_arrayB;
#pragma warning disable 0169
        static global::System.Delegate GetSign_Ljava_lang_String_arrayBHandler ()
        {
            if (cb_sign_Ljava_lang_String_arrayB == null)
                cb_sign_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Sign_Ljava_lang_String_arrayB);
            return cb_sign_Ljava_lang_String_arrayB;
        }

        /// <summary>
        /// Bridge for sign(String, byte[]). The Java array is copied into a managed array, the
        /// virtual Sign is called, and the result is copied into a new Java array.
        /// </summary>
        static IntPtr n_Sign_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_alias, IntPtr native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var @alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer)!;
            var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.NewArray (__this.Sign (@alias, data));
            // Copies the managed array back into the caller's Java array, so any in-place change
            // the override made to data is visible to the Java caller.
            if (data != null)
                JNIEnv.CopyArray (data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='sign' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
        [Register ("sign", "(Ljava/lang/String;[B)[B", "GetSign_Ljava_lang_String_arrayBHandler")]
        public virtual unsafe byte[]? Sign (string? @alias, byte[]? data)
        {
            IntPtr native_alias = JNIEnv.NewString (@alias);
            // NewArray copies data into a new Java byte array. Later changes on either side are
            // not shared until CopyArray runs.
            IntPtr native_data = JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_alias);
                __args [1] = new JniArgumentValue (native_data);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sign.(Ljava/lang/String;[B)[B", this, __args);
                return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                JNIEnv.DeleteLocalRef (native_alias);
                // Writes back anything the Java method changed in the array, then frees it. The
                // null check matches NewArray having had no array to copy when data was null.
                if (data != null) {
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }
                // Keeps data reachable until its contents have been copied back from the Java
                // array.
                global::System.GC.KeepAlive (data);
            }
        }

        static global::System.Delegate? cb_sign_Ljava_security_PrivateKey_arrayB;
#pragma warning disable 0169
        static global::System.Delegate GetSign_Ljava_security_PrivateKey_arrayBHandler ()
        {
            if (cb_sign_Ljava_security_PrivateKey_arrayB == null)
                cb_sign_Ljava_security_PrivateKey_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Sign_Ljava_security_PrivateKey_arrayB);
            return cb_sign_Ljava_security_PrivateKey_arrayB;
        }

        /// <summary>
        /// Bridge for the overload that takes a key object. The Java key is wrapped or mapped to
        /// its existing peer without taking ownership, then passed with the copied data to the
        /// virtual Sign.
        /// </summary>
        static IntPtr n_Sign_Ljava_security_PrivateKey_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_privateKey, IntPtr native_data)
        {
            var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.SharedPreferencesEncryptedKeyStoreProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var privateKey = global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (native_privateKey, JniHandleOwnership.DoNotTransfer)!;
            var data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
            var __ret = JNIEnv.NewArray (__this.Sign (privateKey, data));
            // The same copy-back as the alias overload: Java sees any in-place change made to
            // data.
            if (data != null)
                JNIEnv.CopyArray (data, native_data);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='SharedPreferencesEncryptedKeyStoreProvider']/method[@name='sign' and count(parameter)=2 and parameter[1][@type='java.security.PrivateKey'] and parameter[2][@type='byte[]']]"
        [Register ("sign", "(Ljava/security/PrivateKey;[B)[B", "GetSign_Ljava_security_PrivateKey_arrayBHandler")]
        public virtual unsafe byte[]? Sign (global::Java.Security.IPrivateKey? privateKey, byte[]? data)
        {
            IntPtr native_data = JNIEnv.NewArray (data);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // The interface is cast to Java.Lang.Object to reach its handle. An IPrivateKey
                // implementation that does not derive from Java.Lang.Object makes this cast throw
                // InvalidCastException.
                __args [0] = new JniArgumentValue ((privateKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) privateKey).Handle);
                __args [1] = new JniArgumentValue (native_data);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sign.(Ljava/security/PrivateKey;[B)[B", this, __args);
                return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
            } finally {
                if (data != null) {
                    JNIEnv.CopyArray (native_data, data);
                    JNIEnv.DeleteLocalRef (native_data);
                }
                // Only the handle of privateKey was passed to JNI, so it is kept alive like data
                // until the call and copy-back are done.
                global::System.GC.KeepAlive (privateKey);
                global::System.GC.KeepAlive (data);
            }
        }

        /// <summary>
        /// Single static table for this Java class. It resolves and caches method and field IDs
        /// from the name.signature strings that every member above passes in.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/SharedPreferencesEncryptedKeyStoreProvider", typeof (SharedPreferencesEncryptedKeyStoreProvider));
    }
}
