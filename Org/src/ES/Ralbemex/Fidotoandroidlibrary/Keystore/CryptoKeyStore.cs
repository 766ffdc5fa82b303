/*
 * Exposes a Java key store class to .NET, so managed code can query and change its stored master
 * key and the site and user keys kept under it. Each public member turns its arguments into JNI
 * values, calls the Java method named by its name-plus-signature string through the shared
 * `_members` table, and wraps what comes back. Java can also call back into managed code: each
 * virtual member has a cached delegate and a static `n_` callback, so an override in a managed
 * subclass can answer a call made from the Java side. Java strings created for arguments are
 * deleted in `finally` blocks, and object arguments are kept alive until the call returns. The
 * nested `MasterKeyStatus` wraps a Java enum whose constants are read from static Java fields on
 * each access.
 */
using System;
using Android.Content;
using Android.Runtime;
using ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;
using System.Text;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore
{
	/// <summary>
	/// Utility class that provides access to all the assymetric keys 
	/// stored in the registry for restricted web sites.
	/// </summary>
	[Register ("es/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore", DoNotGenerateAcw = true)]
	public class CryptoKeyStore : Java.Lang.Object {
		/// <summary>
		/// Internal property to store the master key.
		/// </summary>
		[Register ("SP_MK")]
		public const string SpMk = "cryptobanking.masterkey";

		/// <summary>
		/// Internal property that defines the master key used to encrypt site private key.
		/// </summary>
		[Register ("SP_SITE_KEYID")]
		public const string SpSiteKeyid = "cryptobanking.keyid.";

		/// <summary>
		/// Internal property to define the key for put the site private key in SharedPreferences
		/// </summary>
		[Register ("SP_SITE_PRIVATEKEY")]
		public const string SpSitePrivatekey = "cryptobanking.privatekey.";

		/// <summary>
		/// Internal property to define the key for put the site public key in SharedPreferences
		/// </summary>
		[Register ("SP_SITE_PUBLICKEY")]
		public const string SpSitePublickey = "cryptobanking.publickey.";

		/// <summary>
		/// Internal property to store the site user id
		/// </summary>
		[Register ("SP_SITE_USERID")]
		public const string SpSiteUserid = "cryptobanking.userid.";
		
		/// <summary>
		/// Internal property to store the site user id
		/// </summary>
		[Register ("SP_SITE_USERID_INV")]
		public const string SpSiteUseridInv = "cryptobanking.userid.inv";

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared `_members` table; internal, so
		/// only code in this assembly uses it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base `Java.Lang.Object` this class's own member table, so lookups made through
		/// the base resolve against this Java class and its cached method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that matches this wrapper type; it is paired with `ThresholdType`
		/// below, and both come from the same `_members` table so they describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered with `_members`, which is `CryptoKeyStore` itself rather than
		/// any subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; `transfer` says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected CryptoKeyStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Single static table for this class, keyed by the JNI class name. Every method call,
		/// constructor and handle in this file goes through it, and it caches each method lookup by
		/// its name-plus-signature string.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore", typeof (CryptoKeyStore));


		/// <summary>
		/// Creates a new Java object, passing only the Android context; the signature
		/// `(Landroid/content/Context;)V` means one Context parameter and no return value.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CryptoKeyStore (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so a
			// second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack; a null context is passed as a null Java
				// reference (`IntPtr.Zero`).
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The object is started for `GetType()` rather than the declared class, so a
				// managed subclass is set up for its own type. `SetHandle` binds the new local
				// reference to this wrapper, which takes it over, before `FinishCreateInstance`
				// completes construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context wrapper reachable until after the Java call, so its
				// handle stays valid while the Java constructor uses it.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Same as the one-argument constructor, but also passes a master key string to the Java
		/// constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public unsafe CryptoKeyStore (global::Android.Content.Context context, string masterKey)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// A Java string is created as a local reference before the `try`; the `finally` block
			// below deletes it.
			IntPtr native_masterKey = global::Android.Runtime.JNIEnv.NewString (masterKey);
			try {
				// Two argument slots, in signature order: slot 0 is the Context and slot 1 is the
				// String.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_masterKey);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;)V", this, __args);
			} finally {
				// The local string reference is deleted and the context kept alive even if
				// construction throws, so no local reference is left behind on failure.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_masterKey);
				GC.KeepAlive (context);
			}
		}


		/// <summary>
		/// Delegate for the Java-to-managed callback, built on first request and reused after that.
		/// </summary>
		static Delegate cb_isMasterKeyStored;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute on `IsMasterKeyStored`; the runtime asks for it when
		/// it has to route Java's `isMasterKeyStored` calls into managed code.
		/// </summary>
		static Delegate GetIsMasterKeyStoredHandler ()
		{
			if (cb_isMasterKeyStored == null)
				cb_isMasterKeyStored = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsMasterKeyStored);
			return cb_isMasterKeyStored;
		}

		/// <summary>
		/// Called from Java. It finds the managed wrapper without taking over the reference
		/// (`DoNotTransfer`), because the reference belongs to the Java caller. It then reads the
		/// virtual property, so a managed override gives the answer.
		/// </summary>
		static bool n_IsMasterKeyStored (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsMasterKeyStored;
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java object whether a master key is stored; the `()Z` signature means no
		/// arguments and a boolean result.
		/// </summary>
		public virtual unsafe bool IsMasterKeyStored {
			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='isMasterKeyStored' and count(parameter)=0]"
			[Register ("isMasterKeyStored", "()Z", "GetIsMasterKeyStoredHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isMasterKeyStored.()Z", this, null);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getKeyStoreProvider`, built lazily in the same way as the
		/// other handlers.
		/// </summary>
		static Delegate cb_getKeyStoreProvider;
#pragma warning disable 0169
		static Delegate GetGetKeyStoreProviderHandler ()
		{
			if (cb_getKeyStoreProvider == null)
				cb_getKeyStoreProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyStoreProvider);
			return cb_getKeyStoreProvider;
		}

		/// <summary>
		/// Returns the managed property's value to Java as a new local reference, which the Java
		/// caller then owns.
		/// </summary>
		static IntPtr n_GetKeyStoreProvider (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.KeyStoreProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Provider object held by the Java key store, seen through the `IKeyStoreProvider`
		/// interface; the result may be null.
		/// </summary>
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProvider? KeyStoreProvider {
			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='getKeyStoreProvider' and count(parameter)=0]"
			[Register ("getKeyStoreProvider", "()Les/ralbemex/fidotoandroidlibrary/keystore/adapter/KeyStoreProvider;", "GetGetKeyStoreProviderHandler")]
			get {
				// `TransferLocalRef` hands the returned local reference to the wrapper, so it is
				// not deleted here.
				return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getKeyStoreProvider.()Les/ralbemex/fidotoandroidlibrary/keystore/adapter/KeyStoreProvider;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getRegisteredSites`.
		/// </summary>
		static Delegate cb_getRegisteredSites;
#pragma warning disable 0169
		static Delegate GetGetRegisteredSitesHandler ()
		{
			if (cb_getRegisteredSites == null)
				cb_getRegisteredSites = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegisteredSites);
			return cb_getRegisteredSites;
		}

		/// <summary>
		/// Converts the managed list into a Java list handle for the Java caller.
		/// </summary>
		static IntPtr n_GetRegisteredSites (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.RegisteredSites);
		}
#pragma warning restore 0169

		/// <summary>
		/// Names of registered sites, returned by Java as a `java.util.List` of strings.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?>? RegisteredSites {
			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='getRegisteredSites' and count(parameter)=0]"
			[Register ("getRegisteredSites", "()Ljava/util/List;", "GetGetRegisteredSitesHandler")]
			get {
				// The returned reference is wrapped as an `IList<string>` that views the Java
				// list, and the wrapper takes ownership of the local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRegisteredSites.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getRegisteredUsers`.
		/// </summary>
		static Delegate cb_getRegisteredUsers;
#pragma warning disable 0169
		static Delegate GetGetRegisteredUsersHandler ()
		{
			if (cb_getRegisteredUsers == null)
				cb_getRegisteredUsers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRegisteredUsers);
			return cb_getRegisteredUsers;
		}

		/// <summary>
		/// Same path as `n_GetRegisteredSites`, but reads `RegisteredUsers`.
		/// </summary>
		static IntPtr n_GetRegisteredUsers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.RegisteredUsers);
		}
#pragma warning restore 0169

		/// <summary>
		/// User ids known to the store, fetched and wrapped the same way as `RegisteredSites`.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?>? RegisteredUsers {
			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='getRegisteredUsers' and count(parameter)=0]"
			[Register ("getRegisteredUsers", "()Ljava/util/List;", "GetGetRegisteredUsersHandler")]
			get {
				return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRegisteredUsers.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for `checkMasterKey`.
		/// </summary>
		static Delegate cb_checkMasterKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckMasterKey_Ljava_lang_String_Handler ()
		{
			if (cb_checkMasterKey_Ljava_lang_String_ == null)
				cb_checkMasterKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CheckMasterKey_Ljava_lang_String_);
			return cb_checkMasterKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is read with `DoNotTransfer`, because its reference belongs to
		/// the Java call frame and must not be deleted here.
		/// </summary>
		static IntPtr n_CheckMasterKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_masterKey)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var masterKey = JNIEnv.GetString (native_masterKey, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CheckMasterKey (masterKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='checkMasterKey' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("checkMasterKey", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;", "GetCheckMasterKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus? CheckMasterKey (string masterKey)
		{
			// Checks the given master key on the Java side and returns a `MasterKeyStatus`
			// wrapper, such as the value also reachable through `Valid`, `Invalid` or `NoStored`;
			// the result may be null.
			IntPtr native_masterKey = JNIEnv.NewString (masterKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_masterKey);
				// The method id joins the Java name and its JNI signature with a dot. Here that
				// means one String argument and a nested `MasterKeyStatus` enum result, marked by
				// the `$` in the class name.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("checkMasterKey.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;", this, __args);
				return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_masterKey);
			}
		}

		/// <summary>
		/// Cached callback delegate for `exists`.
		/// </summary>
		static Delegate cb_exists_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExists_Ljava_lang_String_Handler ()
		{
			if (cb_exists_Ljava_lang_String_ == null)
				cb_exists_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Exists_Ljava_lang_String_);
			return cb_exists_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the site name and passes it to the virtual `Exists`; the boolean result goes
		/// straight back to Java with no reference to manage.
		/// </summary>
		static bool n_Exists_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteName)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var siteName = JNIEnv.GetString (native_siteName, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.Exists (siteName);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='exists' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("exists", "(Ljava/lang/String;)Z", "GetExists_Ljava_lang_String_Handler")]
		public virtual unsafe bool Exists (string siteName)
		{
			// Reports whether Java has an entry for `siteName`; the boolean comes back as a plain
			// value, so only the argument string needs cleanup.
			IntPtr native_siteName = JNIEnv.NewString (siteName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_siteName);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("exists.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_siteName);
			}
		}

		/// <summary>
		/// Cached callback delegate for `existsUserId`.
		/// </summary>
		static Delegate cb_existsUserId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetExistsUserId_Ljava_lang_String_Handler ()
		{
			if (cb_existsUserId_Ljava_lang_String_ == null)
				cb_existsUserId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ExistsUserId_Ljava_lang_String_);
			return cb_existsUserId_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the user id and passes it to the virtual `ExistsUserId`.
		/// </summary>
		static bool n_ExistsUserId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.ExistsUserId (userId);
			return __result;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='existsUserId' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("existsUserId", "(Ljava/lang/String;)Z", "GetExistsUserId_Ljava_lang_String_Handler")]
		public virtual unsafe bool ExistsUserId (string userId)
		{
			// Same call pattern as `Exists`, but looks up a user id instead of a site name.
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("existsUserId.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getSite`.
		/// </summary>
		static Delegate cb_getSite_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSite_Ljava_lang_String_Handler ()
		{
			if (cb_getSite_Ljava_lang_String_ == null)
				cb_getSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetSite_Ljava_lang_String_);
			return cb_getSite_Ljava_lang_String_;
		}

		/// <summary>
		/// Wraps the result of the virtual `GetSite` as a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_website)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var website = JNIEnv.GetString (native_website, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSite (website));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='getSite' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("getSite", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;", "GetGetSite_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey? GetSite (string website)
		{
			// Fetches the `SiteKey` stored for `website`; the result may be null, and the returned
			// reference is taken over by the wrapper.
			IntPtr native_website = JNIEnv.NewString (website);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_website);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSite.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;", this, __args);
				return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_website);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getUserKey`.
		/// </summary>
		static Delegate cb_getUserKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetUserKey_Ljava_lang_String_Handler ()
		{
			if (cb_getUserKey_Ljava_lang_String_ == null)
				cb_getUserKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetUserKey_Ljava_lang_String_);
			return cb_getUserKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the user id and returns the result of the virtual `GetUserKey` to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetUserKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetUserKey (userId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='getUserKey' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("getUserKey", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;", "GetGetUserKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey? GetUserKey (string userId)
		{
			// Returns the same `SiteKey` type as `GetSite`, but looked up by user id rather than
			// by site.
			IntPtr native_userId = JNIEnv.NewString (userId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getUserKey.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;", this, __args);
				return global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
			}
		}

		/// <summary>
		/// Cached callback delegate for `removeSite`.
		/// </summary>
		static Delegate cb_removeSite_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveSite_Ljava_lang_String_Handler ()
		{
			if (cb_removeSite_Ljava_lang_String_ == null)
				cb_removeSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveSite_Ljava_lang_String_);
			return cb_removeSite_Ljava_lang_String_;
		}

		/// <summary>
		/// The `V` signature means no result, so nothing is converted back for Java.
		/// </summary>
		static void n_RemoveSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hostName)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var hostName = JNIEnv.GetString (native_hostName, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveSite (hostName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='removeSite' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("removeSite", "(Ljava/lang/String;)V", "GetRemoveSite_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveSite (string hostName)
		{
			// Removes the stored entry for `hostName` on the Java side; the method returns
			// nothing, so only the argument string is released.
			IntPtr native_hostName = JNIEnv.NewString (hostName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_hostName);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("removeSite.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_hostName);
			}
		}

		/// <summary>
		/// Cached callback delegate for `resetMasterKey`.
		/// </summary>
		static Delegate cb_resetMasterKey;
#pragma warning disable 0169
		static Delegate GetResetMasterKeyHandler ()
		{
			if (cb_resetMasterKey == null)
				cb_resetMasterKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetMasterKey);
			return cb_resetMasterKey;
		}

		/// <summary>
		/// Passes a Java `resetMasterKey` call on to the virtual managed method.
		/// </summary>
		static void n_ResetMasterKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetMasterKey ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='resetMasterKey' and count(parameter)=0]"
		[Register ("resetMasterKey", "()V", "GetResetMasterKeyHandler")]
		public virtual unsafe void ResetMasterKey ()
		{
			// No arguments, so a null argument pointer is passed and there is nothing to free.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("resetMasterKey.()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for `saveMasterKey`.
		/// </summary>
		static Delegate cb_saveMasterKey_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSaveMasterKey_Ljava_lang_String_Handler ()
		{
			if (cb_saveMasterKey_Ljava_lang_String_ == null)
				cb_saveMasterKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveMasterKey_Ljava_lang_String_);
			return cb_saveMasterKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the key string and passes it to the virtual `SaveMasterKey`.
		/// </summary>
		static void n_SaveMasterKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_masterKey)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var masterKey = JNIEnv.GetString (native_masterKey, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveMasterKey (masterKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='saveMasterKey' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
		[Register ("saveMasterKey", "(Ljava/lang/String;)V", "GetSaveMasterKey_Ljava_lang_String_Handler")]
		public virtual unsafe void SaveMasterKey (string masterKey)
		{
			// Sends the master key string to Java for storing; the temporary Java string is
			// deleted in `finally`.
			IntPtr native_masterKey = JNIEnv.NewString (masterKey);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_masterKey);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("saveMasterKey.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_masterKey);
			}
		}

		/// <summary>
		/// Cached callback delegate for `saveSite`.
		/// </summary>
		static Delegate cb_saveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_;
#pragma warning disable 0169
		static Delegate GetSaveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_Handler ()
		{
			if (cb_saveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_ == null)
				cb_saveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SaveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_);
			return cb_saveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_;
		}

		/// <summary>
		/// The `SiteKey` argument is wrapped with `DoNotTransfer`, so the Java caller keeps
		/// ownership of the reference.
		/// </summary>
		static void n_SaveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_siteKey)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var siteKey = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey> (native_siteKey, JniHandleOwnership.DoNotTransfer)!;
			__this.SaveSite (siteKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore']/method[@name='saveSite' and count(parameter)=1 and parameter[1]/@type='es.ralbemex.fidotoandroidlibrary.keystore.SiteKey']"
		[Register ("saveSite", "(Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;)V", "GetSaveSite_Les_ralbemex_fidotoandroidlibrary_keystore_SiteKey_Handler")]
		public virtual unsafe void SaveSite (global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.SiteKey? siteKey)
		{
			// Passes the `SiteKey` object's existing handle, or a null reference if `siteKey` is
			// null. No new Java string is made, so only `GC.KeepAlive` is needed to keep that
			// handle valid during the call.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((siteKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) siteKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("saveSite.(Les/ralbemex/fidotoandroidlibrary/keystore/SiteKey;)V", this, __args);
			} finally {
				// Without this, the `siteKey` wrapper could be collected and its handle released
				// while Java still reads the argument.
				GC.KeepAlive (siteKey);
			}
		}

		/// <summary>
		/// <para>Enum used to register the master key state</para>
		/// </summary>
		[Register ("es/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus", DoNotGenerateAcw = true)]
		public sealed class MasterKeyStatus : global::Java.Lang.Enum {

			/// <summary>
			/// <para>Invalid value</para>
			/// </summary>
			/// <remarks>
			///   <para>Invalid value</para>
			/// </remarks>
			[Register ("INVALID")]
			public static global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus Invalid {
				// Reads the Java static field `INVALID` on each access and wraps the local
				// reference it returns.
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus> (_members.StaticFields.GetObjectValue ("INVALID.Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// <para>No stored value</para>
			/// </summary>
			/// <remarks>
			///   <para>No stored value</para>
			/// </remarks>
			[Register ("NO_STORED")]
			public static global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus NoStored {
				// Reads the Java static field `NO_STORED` on each access, in the same way as
				// `Invalid`.
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus> (_members.StaticFields.GetObjectValue ("NO_STORED.Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// <para>Valid value</para>
			/// </summary>
			/// <remarks>
			///   <para>Valid value</para>
			/// </remarks>
			[Register ("VALID")]
			public static global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus Valid {
				// Reads the Java static field `VALID` on each access, in the same way as
				// `Invalid`.
				get {
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus> (_members.StaticFields.GetObjectValue ("VALID.Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;").Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}
			/// <summary>
			/// Raw JNI class handle of the nested enum, taken from its own `_members` table rather
			/// than the outer class's.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the `Java.Lang.Enum` base the enum's own member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Java class handle of the enum, from the same table as `ThresholdType`.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type registered for the enum's member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so new instances only wrap Java enum values that already exist; managed
			/// code outside this assembly cannot create new constants.
			/// </summary>
			internal MasterKeyStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate member table keyed by the nested class name with `$`, so enum field and
			/// method lookups are cached apart from the outer class.
			/// </summary>
			static readonly JniPeerMembers _members =
				new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus", typeof (MasterKeyStatus));

			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore.MasterKeyStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1]/@type='java.lang.String']"
			[Register ("valueOf", "(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;", "")]
			public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus? ValueOf (string name)
			{
				// Calls the Java enum's static `valueOf`, where a name that matches no constant
				// makes Java throw instead of returning a value. The temporary name string is
				// deleted in `finally`.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;", __args);
					return global::Java.Lang.Object.GetObject<global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore']/class[@name='CryptoKeyStore.MasterKeyStatus']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;", "")]
			public static unsafe global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus?[] Values ()
			{
				// Calls the static Java `values()` with no arguments, and converts the returned
				// Java array into a managed `MasterKeyStatus` array. The array's local reference
				// is handed over with `TransferLocalRef`.
				const string __id = "values.()[Les/ralbemex/fidotoandroidlibrary/keystore/CryptoKeyStore$MasterKeyStatus;";
				return (global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus?[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.CryptoKeyStore.MasterKeyStatus))!;
			}
		}
	}
}
