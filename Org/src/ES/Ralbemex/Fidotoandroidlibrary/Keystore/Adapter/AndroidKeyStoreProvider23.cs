/*
 * Exposes the Java class AndroidKeyStoreProvider23 to C# as a managed peer of
 * AndroidKeyStoreProviderBase. On top of the inherited key-pair generation it adds a
 * user-authentication flag and the createFakeCipher, createFakeKey and initFakeCipher operations.
 * Each public member places its arguments in a stack-allocated JniArgumentValue array and calls
 * the Java method, named by JNI name and signature, through the shared _members table. Each
 * overridable member also has a reverse path: a Get...Handler method lazily caches a delegate to
 * an n_... method, which Java calls to reach the managed peer's C# override. GetInstance is a
 * static factory that wraps whatever the Java getInstance returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter {
	// Metadata.xml XPath class reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']"
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider23", DoNotGenerateAcw=true)]
	public class AndroidKeyStoreProvider23 : global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds this type to its Java class by JNI name. The JniPeerMembers, ThresholdClass and
		/// ThresholdType overrides below return from it, so inherited plumbing resolves members on
		/// this class and not on the base.
		/// </summary>
		static readonly JniPeerMembers _members =                     new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider23", typeof (global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23));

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
		/// Runtime entry point for wrapping a Java object that already exists. transfer says
		/// whether this peer owns the incoming reference.
		/// </summary>
		protected AndroidKeyStoreProvider23 (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/constructor[@name='AndroidKeyStoreProvider23' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		protected unsafe AndroidKeyStoreProvider23 (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means Java created the object and the runtime is activating this
			// peer. Allocating another Java instance would leave the first one without a managed
			// owner.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The Java object is allocated for this.GetType(), so a managed subclass gets its
				// own Java wrapper class. SetHandle must run before FinishCreateInstance invokes
				// the constructor, so that callbacks made during construction resolve to this
				// peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Holds the context peer alive until both JNI calls have finished with its handle.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_isUserAuthenticationRequired;
#pragma warning disable MA0099
		/// <summary>
		/// Creates the delegate on first use and reuses it afterwards. Keeping it in a static field
		/// stops the garbage collector from reclaiming it while Java holds the native pointer.
		/// </summary>
		static Delegate GetIsUserAuthenticationRequiredHandler ()
		{
			if (cb_isUserAuthenticationRequired == null)
				cb_isUserAuthenticationRequired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsUserAuthenticationRequired);
			return cb_isUserAuthenticationRequired;
		}

		static bool n_IsUserAuthenticationRequired (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is borrowed from the JNI frame (DoNotTransfer). GetObject returns the
			// existing managed peer so that a C# override of the property getter runs.
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UserAuthenticationRequired;
		}

		static Delegate? cb_setUserAuthenticationRequired_Z;

		static Delegate GetSetUserAuthenticationRequired_ZHandler ()
		{
			if (cb_setUserAuthenticationRequired_Z == null)
				cb_setUserAuthenticationRequired_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUserAuthenticationRequired_Z);
			return cb_setUserAuthenticationRequired_Z;
		}

		static void n_SetUserAuthenticationRequired_Z (IntPtr jnienv, IntPtr native__this, bool req)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter, so a managed subclass override receives the value
			// Java passed.
			__this.UserAuthenticationRequired = req;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='isUserAuthenticationRequired' and count(parameter)=0]"
		public virtual unsafe bool UserAuthenticationRequired {
			// The getter and setter map to two separate Java methods. Each accessor therefore
			// carries its own Register attribute and handler.
			[global::Android.Runtime.Register ("isUserAuthenticationRequired", "()Z", "GetIsUserAuthenticationRequiredHandler")]
			get {
				const string __id = "isUserAuthenticationRequired.()Z";

				// The Java method takes no parameters, so null is passed for the argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setUserAuthenticationRequired", "(Z)V", "GetSetUserAuthenticationRequired_ZHandler")]
			set {
				const string __id = "setUserAuthenticationRequired.(Z)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool travels as a single JNI boolean argument.
				__args [0] = new JniArgumentValue (value);
				// This call is virtual on the Java side for this exact type, and non-virtual for
				// managed subclasses. That keeps a subclass setter that calls base from recursing.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_createFakeCipher;

		static Delegate GetCreateFakeCipherHandler ()
		{
			if (cb_createFakeCipher == null)
				cb_createFakeCipher = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateFakeCipher);
			return cb_createFakeCipher;
		}

		static IntPtr n_CreateFakeCipher (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns a null cipher into zero and otherwise gives Java a fresh
			// local reference it will own.
			return JNIEnv.ToLocalJniHandle (__this.CreateFakeCipher ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='createFakeCipher' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createFakeCipher", "()Ljavax/crypto/Cipher;", "GetCreateFakeCipherHandler")]
		public virtual unsafe global::Javax.Crypto.Cipher? CreateFakeCipher ()
		{
			const string __id = "createFakeCipher.()Ljavax/crypto/Cipher;";

			// No arguments; the Java return value comes back as a local object reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the Cipher wrapper own and later free that local reference. A
			// zero handle returns null.
			return global::Java.Lang.Object.GetObject<global::Javax.Crypto.Cipher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_createFakeKey;

		static Delegate GetCreateFakeKeyHandler ()
		{
			if (cb_createFakeKey == null)
				cb_createFakeKey = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CreateFakeKey);
			return cb_createFakeKey;
		}

		static void n_CreateFakeKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CreateFakeKey ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='createFakeKey' and count(parameter)=0]"
		[global::Android.Runtime.Register ("createFakeKey", "()V", "GetCreateFakeKeyHandler")]
		public virtual unsafe void CreateFakeKey ()
		{
			const string __id = "createFakeKey.()V";

			// Void Java call with no arguments. Any Java exception surfaces here as a managed
			// exception.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate? cb_generateKeyPair_Ljava_lang_String_;

		static Delegate GetGenerateKeyPair_Ljava_lang_String_Handler ()
		{
			if (cb_generateKeyPair_Ljava_lang_String_ == null)
				cb_generateKeyPair_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateKeyPair_Ljava_lang_String_);
			return cb_generateKeyPair_Ljava_lang_String_;
		}

		static IntPtr n_GenerateKeyPair_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual C# GenerateKeyPair, so a managed override decides the pair
			// returned to Java.
			global::Java.Security.KeyPair? __ret = __this.GenerateKeyPair (alias);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='generateKeyPair' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler")]
		public override unsafe global::Java.Security.KeyPair? GenerateKeyPair (string? alias)
		{
			const string __id = "generateKeyPair.(Ljava/lang/String;)Ljava/security/KeyPair;";
			// A null alias becomes IntPtr.Zero. The local string reference is released in the
			// finally block whether or not the call succeeds.
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				// Same dispatch rule as the other instance calls, virtual for this exact type,
				// non-virtual for subclasses, so base calls from an override reach the Java
				// implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Security.KeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/**
		* <summary> Get singleton instance of this Provider </summary>
		* <returns>  Singleton instance of {@link AndroidKeyStoreProvider} </returns>
		**/
		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getInstance", "(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider23;", "")]
		public new static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23? GetInstance (global::Android.Content.Context? context)
		{
			const string __id = "getInstance.(Landroid/content/Context;)Les/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProvider23;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call resolved on this class. The result is wrapped as
				// AndroidKeyStoreProvider23, and a zero handle gives null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context peer alive until the static call has used its handle.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_initFakeCipher_Ljavax_crypto_Cipher_;

		static Delegate GetInitFakeCipher_Ljavax_crypto_Cipher_Handler ()
		{
			if (cb_initFakeCipher_Ljavax_crypto_Cipher_ == null)
				cb_initFakeCipher_Ljavax_crypto_Cipher_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_InitFakeCipher_Ljavax_crypto_Cipher_);
			return cb_initFakeCipher_Ljavax_crypto_Cipher_;
		}

		static bool n_InitFakeCipher_Ljavax_crypto_Cipher_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mCipher)
		{
			var __this = global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProvider23> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The cipher handle is borrowed (DoNotTransfer). If Java passed null, mCipher is null
			// and the override receives null.
			var mCipher = global::Java.Lang.Object.GetObject<global::Javax.Crypto.Cipher> (native_mCipher, JniHandleOwnership.DoNotTransfer);
			return __this.InitFakeCipher (mCipher);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProvider23']/method[@name='initFakeCipher' and count(parameter)=1 and parameter[1][@type='javax.crypto.Cipher']]"
		[global::Android.Runtime.Register ("initFakeCipher", "(Ljavax/crypto/Cipher;)Z", "GetInitFakeCipher_Ljavax_crypto_Cipher_Handler")]
		public virtual unsafe bool InitFakeCipher (global::Javax.Crypto.Cipher? mCipher)
		{
			const string __id = "initFakeCipher.(Ljavax/crypto/Cipher;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null cipher is passed as IntPtr.Zero. Otherwise the handle of its existing
				// Java object is used.
				__args [0] = new JniArgumentValue ((mCipher == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mCipher).Handle);
				// The JNI boolean result is returned to the caller unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the cipher peer reachable until Java has finished with its handle, so it
				// is not released in the middle of the call.
				GC.KeepAlive (mCipher);
			}
		}
#pragma warning restore MA0099
	}
}
