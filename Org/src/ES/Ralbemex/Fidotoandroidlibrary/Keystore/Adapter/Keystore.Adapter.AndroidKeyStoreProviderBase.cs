/*
 * Exposes a Java key-store provider class to C# so managed code can call it and managed subclasses
 * can override it. The static string fields are read and written through JNI on every access. Each
 * instance method turns its alias and data into Java references, calls the Java method, converts
 * the result back and then releases the temporary references. The n_ callbacks, found through the
 * handler names in the Register attributes, carry calls from Java into managed overrides. The
 * nested invoker supplies a concrete GenerateKeyPair for Java instances that have no managed
 * subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter {
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced, because the Java class
	/// already exists. The attribute maps this type to that JNI class name.
	/// </summary>
	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProviderBase", DoNotGenerateAcw=true)]
	public abstract class AndroidKeyStoreProviderBase : global::Java.Lang.Object, global::ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.IKeyStoreProvider {

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/field[@name='PROVIDER']"
		[Register ("PROVIDER")]
		public static string Provider {
			// Reads the Java static field on every access and caches nothing, so a change made on
			// the Java side shows up here. TransferLocalRef lets GetString take and release the
			// local reference that the read returns.
			get {
				// The id joins the field name and its JNI type. If it doesn't match the Java
				// field, the lookup fails at runtime.
				const string __id = "PROVIDER.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Wraps the value in a new Java string and stores it in the static field. The field
			// holds its own reference, so the temporary local reference can be dropped afterwards.
			set {
				const string __id = "PROVIDER.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					// Runs in finally so that a failing SetValue still frees the local reference,
					// since the JNI local reference table has limited room.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/field[@name='SIGNATURE_ALGORITHM']"
		[Register ("SIGNATURE_ALGORITHM")]
		public static string SignatureAlgorithm {
			// Works the same way as Provider, but reads the SIGNATURE_ALGORITHM field.
			get {
				const string __id = "SIGNATURE_ALGORITHM.Ljava/lang/String;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "SIGNATURE_ALGORITHM.Ljava/lang/String;";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Per-class cache of the JNI class and of field and method IDs, looked up by the __id
		/// strings. Every field access, constructor and method call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProviderBase", typeof (AndroidKeyStoreProviderBase));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/constructor[@name='AndroidKeyStoreProviderBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AndroidKeyStoreProviderBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the no-argument Java constructor.
			const string __id = "()V";

			// A handle is already present when the Java side created the object and this peer is
			// only being attached to it. Creating a second Java instance in that case would leave
			// two objects for one peer.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passes the runtime type, so a managed subclass can be matched to its own Java class
			// instead of this base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is bound before FinishCreateInstance runs the Java constructor. Any
			// callback into managed code during construction can then find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Raw handle of the Java class, taken from the shared member cache.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the Java.Interop runtime the member cache used for every lookup in this class.
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this lets the runtime tell whether the instance is
			// exactly this Java class or a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes ownership of
		/// javaReference.
		/// </summary>
		protected AndroidKeyStoreProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds the JNI-to-managed delegate on first request and reuses it afterwards. It is used
		/// when Java methods are registered for a managed subclass that overrides ContainsKey.
		/// </summary>
		static Delegate GetContainsKey_Ljava_lang_String_Handler ()
		{
			if (cb_containsKey_Ljava_lang_String_ == null)
				cb_containsKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ContainsKey_Ljava_lang_String_);
			return cb_containsKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for an overridden containsKey. DoNotTransfer is used because the Java
		/// caller still owns the incoming references. The call goes through the virtual
		/// ContainsKey, so the managed override runs.
		/// </summary>
		static bool n_ContainsKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ContainsKey (alias);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_containsKey_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='containsKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("containsKey", "(Ljava/lang/String;)Z", "GetContainsKey_Ljava_lang_String_Handler")]
		public virtual unsafe bool ContainsKey (string? alias)
		{
			// The id joins the method name and its JNI signature and selects the Java method in
			// the member cache.
			const string __id = "containsKey.(Ljava/lang/String;)Z";
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				// One argument slot to match the one-parameter signature. The stack memory is only
				// needed during the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				// Calls virtually when this object is exactly this class's peer type. When a
				// managed subclass calls base.ContainsKey, it calls this Java implementation
				// non-virtually, so the call doesn't loop back into the override.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the temporary Java string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/// <summary>
		/// Delegate for Java calls into an overridden DeleteKey, cached the same way as the
		/// containsKey one.
		/// </summary>
		static Delegate GetDeleteKey_Ljava_lang_String_Handler ()
		{
			if (cb_deleteKey_Ljava_lang_String_ == null)
				cb_deleteKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_DeleteKey_Ljava_lang_String_);
			return cb_deleteKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Resolves the managed peer and alias, then runs the virtual DeleteKey.
		/// </summary>
		static bool n_DeleteKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.DeleteKey (alias);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate cb_deleteKey_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='deleteKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("deleteKey", "(Ljava/lang/String;)Z", "GetDeleteKey_Ljava_lang_String_Handler")]
		public virtual unsafe bool DeleteKey (string? alias)
		{
			const string __id = "deleteKey.(Ljava/lang/String;)Z";
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of GetPrivateKey. This marshaller returns a reference
		/// instead of a boolean.
		/// </summary>
		static Delegate GetGetPrivateKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPrivateKey_Ljava_lang_String_ == null)
				cb_getPrivateKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPrivateKey_Ljava_lang_String_);
			return cb_getPrivateKey_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed result goes back to Java as a new local reference, which the Java caller
		/// receives as the return value.
		/// </summary>
		static IntPtr n_GetPrivateKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPrivateKey? __ret = __this.GetPrivateKey (alias);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning disable 0169
		static Delegate cb_getPrivateKey_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='getPrivateKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPrivateKey", "(Ljava/lang/String;)Ljava/security/PrivateKey;", "GetGetPrivateKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Security.IPrivateKey? GetPrivateKey (string? alias)
		{
			const string __id = "getPrivateKey.(Ljava/lang/String;)Ljava/security/PrivateKey;";
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject takes the returned local reference and wraps it as IPrivateKey; a null
				// Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/// <summary>
		/// Cached delegate for overrides of GetPublicKey.
		/// </summary>
		static Delegate GetGetPublicKey_Ljava_lang_String_Handler ()
		{
			if (cb_getPublicKey_Ljava_lang_String_ == null)
				cb_getPublicKey_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPublicKey_Ljava_lang_String_);
			return cb_getPublicKey_Ljava_lang_String_;
		}

		/// <summary>
		/// Same path as n_GetPrivateKey, but it returns the public key.
		/// </summary>
		static IntPtr n_GetPublicKey_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alias)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.IPublicKey? __ret = __this.GetPublicKey (alias);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning disable 0169
		static Delegate cb_getPublicKey_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='getPublicKey' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getPublicKey", "(Ljava/lang/String;)Ljava/security/PublicKey;", "GetGetPublicKey_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Security.IPublicKey? GetPublicKey (string? alias)
		{
			const string __id = "getPublicKey.(Ljava/lang/String;)Ljava/security/PublicKey;";
			IntPtr native_alias = JNIEnv.NewString (alias);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_alias);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned reference as IPublicKey and releases the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Security.IPublicKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
			}
		}

		/// <summary>
		/// This marshaller takes two reference arguments, the alias and the byte array, and returns
		/// a reference.
		/// </summary>
		static Delegate GetSign_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_sign_Ljava_lang_String_arrayB == null)
				cb_sign_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Sign_Ljava_lang_String_arrayB);
			return cb_sign_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Copies the Java byte array into a managed array and calls the override. It then builds
		/// the Java result array and copies the managed data back, so changes the override makes to
		/// data reach the Java caller's array.
		/// </summary>
		static IntPtr n_Sign_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_alias, IntPtr native_data)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string alias = JNIEnv.GetString (native_alias, JniHandleOwnership.DoNotTransfer);
			byte[]? data = (byte[]?) JNIEnv.GetArray (native_data, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[]? __ret = __this.Sign (alias, data);
			IntPtr __ret_handle = JNIEnv.NewArray (__ret);
			// A null Java array gives a null managed array, and then there is nothing to copy
			// back.
			if (data != null)
				JNIEnv.CopyArray (data, native_data);
			return __ret_handle;
		}

#pragma warning disable 0169
		static Delegate cb_sign_Ljava_lang_String_arrayB;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='sign' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='byte[]']]"
		[Register ("sign", "(Ljava/lang/String;[B)[B", "GetSign_Ljava_lang_String_arrayBHandler")]
		public virtual unsafe byte[]? Sign (string? alias, byte[]? data)
		{
			const string __id = "sign.(Ljava/lang/String;[B)[B";
			IntPtr native_alias = JNIEnv.NewString (alias);
			// The Java method works on a Java copy of the bytes, not on the managed array itself.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_alias);
				__args [1] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a new managed array, and its local
				// reference is released.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				JNIEnv.DeleteLocalRef (native_alias);
				// Copies the Java array back into data. If the Java method writes data[0], the
				// caller sees that change after the call returns.
				if (data != null) {
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				// Keeps data reachable until the end of the finally block, after the copy back.
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls into a managed GenerateKeyPair implementation.
		/// </summary>
		static Delegate GetGenerateKeyPair_Ljava_lang_String_Handler ()
		{
			if (cb_generateKeyPair_Ljava_lang_String_ == null)
				cb_generateKeyPair_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GenerateKeyPair_Ljava_lang_String_);
			return cb_generateKeyPair_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this for the abstract generateKeyPair, so the managed subclass's
		/// implementation runs.
		/// </summary>
		static IntPtr n_GenerateKeyPair_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<ES.Ralbemex.Fidotoandroidlibrary.Keystore.Adapter.AndroidKeyStoreProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Security.KeyPair? __ret = __this.GenerateKeyPair (p0);
			return JNIEnv.ToLocalJniHandle (__ret);
		}

#pragma warning disable 0169
		static Delegate cb_generateKeyPair_Ljava_lang_String_;
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='generateKeyPair' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler")]
		public abstract global::Java.Security.KeyPair? GenerateKeyPair (string? p0);

	}

	[global::Android.Runtime.Register ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProviderBase", DoNotGenerateAcw=true)]
	internal class AndroidKeyStoreProviderBaseInvoker : AndroidKeyStoreProviderBase {
		/// <summary>
		/// Wraps an existing Java reference with the given ownership.
		/// </summary>
		public AndroidKeyStoreProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Has its own member cache keyed by the invoker type, so ThresholdType matches the
		/// invoker. Inherited virtual methods then dispatch normally through Java.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("es/ralbemex/fidotoandroidlibrary/keystore/adapter/AndroidKeyStoreProviderBase", typeof (AndroidKeyStoreProviderBaseInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='es.ralbemex.fidotoandroidlibrary.keystore.adapter']/class[@name='AndroidKeyStoreProviderBase']/method[@name='generateKeyPair' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generateKeyPair", "(Ljava/lang/String;)Ljava/security/KeyPair;", "GetGenerateKeyPair_Ljava_lang_String_Handler")]
		public override unsafe global::Java.Security.KeyPair? GenerateKeyPair (string? p0)
		{
			const string __id = "generateKeyPair.(Ljava/lang/String;)Ljava/security/KeyPair;";
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// There is no base implementation to call non-virtually, so the call always goes
				// to the concrete Java method of the object.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned KeyPair and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Security.KeyPair> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
