/*
 * Binds the Java builder registered below, and its nested output-encryptor class, for .NET. The
 * builder's setters pass a provider name, a Provider object or a SecureRandom to Java and return
 * the builder object Java hands back. The nested class exposes the Java object's key and turns a
 * destination stream into the stream Java returns for it. Calls from .NET marshal their arguments
 * into JNI slots and dispatch through each class's static _members table. Calls from Java arrive
 * through the n_ methods, found via delegates that the Get…Handler methods named in each Register
 * attribute build on demand. .NET streams cross the boundary through OutputStreamAdapter one way
 * and OutputStreamInvoker the other.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

using Java.Security;


using Java.Security;


using Java.Security;


using Org.Spongycastle.Operator;


using System.IO;

namespace Org.Spongycastle.Cert.Crmf.Jcajce 
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder", DoNotGenerateAcw=true)]
	public partial class JceCRMFEncryptorBuilder : global::Java.Lang.Object {
		/// <summary>
		/// JNI lookup table for the builder class. The nested class below keeps its own table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder", typeof (JceCRMFEncryptorBuilder));

		/// <summary>
		/// Raw handle of the Java class, for code that calls JNI directly instead of going through
		/// _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java builder that already exists; ownership of javaReference
		/// follows transfer.
		/// </summary>
		protected JceCRMFEncryptorBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily created delegate for the string overload's Java-to-managed callback. Each method
		/// and overload has its own field because each Register attribute names its own handler.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setProvider(String) on a peer whose managed type overrides it.
		/// References are read without taking ownership, since Java still holds them, and the
		/// managed result returns as a new local reference.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = Android.Runtime.JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName!));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder? SetProvider (string? providerName)
		{
			// The Java string built here is a local reference, and the finally block deletes it
			// whether or not setProvider throws.
			var native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		static Delegate? cb_setProvider_Ljava_security_Provider_;
#pragma warning disable 0169
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var provider = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder? SetProvider (global::Java.Security.Provider? provider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to IntPtr.Zero, which Java sees as null. Otherwise the managed peer's
				// existing handle is passed, and no new reference is made.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps provider reachable until Java returns, because only its raw handle sits in
				// __args and the collector could otherwise release it mid-call.
				global::System.GC.KeepAlive (provider);
			}
		}

		static Delegate? cb_setSecureRandom_Ljava_security_SecureRandom_;
#pragma warning disable 0169
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		/// <summary>
		/// Java-side entry for setSecureRandom. A peer for the incoming SecureRandom handle is
		/// looked up or created without taking ownership, and then the virtual managed setter runs.
		/// </summary>
		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var random = global::Java.Lang.Object.GetObject<Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder? SetSecureRandom (global::Java.Security.SecureRandom? random)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((random == null) ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder;", this, __args);
				// The returned reference is adopted with TransferLocalRef, so the wrapper owns and
				// releases it. Whatever builder object Java returns is passed back to the caller.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (random);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder.CRMFOutputEncryptor']"
		[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder$CRMFOutputEncryptor", DoNotGenerateAcw=true)]
		public partial class CRMFOutputEncryptor : global::Java.Lang.Object {
			/// <summary>
			/// The nested class is looked up by its Java inner-class name, which uses the $
			/// separator that JNI requires.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JceCRMFEncryptorBuilder$CRMFOutputEncryptor", typeof (CRMFOutputEncryptor));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets the runtime wrap a Java encryptor that already exists, such as one handed back
			/// from a Java call.
			/// </summary>
			protected CRMFOutputEncryptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for getKey. It uses the two-pointer marshal signature because getKey
			/// takes no argument beyond the instance.
			/// </summary>
			static Delegate? cb_getKey;
#pragma warning disable 0169
			static Delegate GetGetKeyHandler ()
			{
				if (cb_getKey == null)
					cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
				return cb_getKey;
			}

			/// <summary>
			/// Java-side entry for getKey. It reads the Key property, so a managed override of its
			/// getter is what Java sees, and it returns the result as a new local reference.
			/// </summary>
			static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder.CRMFOutputEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Key);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder.CRMFOutputEncryptor']/method[@name='getKey' and count(parameter)=0]"
			public virtual unsafe global::Org.Spongycastle.Operator.GenericKey? Key {
				[Register ("getKey", "()Lorg/spongycastle/operator/GenericKey;", "GetGetKeyHandler")]
				get {
					// getKey takes no arguments, so null is passed for the argument array. The
					// returned local reference is adopted by the GenericKey wrapper.
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getKey.()Lorg/spongycastle/operator/GenericKey;", this, null);
					return global::Java.Lang.Object.GetObject<Org.Spongycastle.Operator.GenericKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate? cb_getOutputStream_Ljava_io_OutputStream_;
#pragma warning disable 0169
			static Delegate GetGetOutputStream_Ljava_io_OutputStream_Handler ()
			{
				if (cb_getOutputStream_Ljava_io_OutputStream_ == null)
					cb_getOutputStream_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetOutputStream_Ljava_io_OutputStream_);
				return cb_getOutputStream_Ljava_io_OutputStream_;
			}

			/// <summary>
			/// Java-side entry for getOutputStream. OutputStreamInvoker wraps the Java stream as a
			/// .NET Stream, and the managed method runs on it. OutputStreamAdapter then turns the
			/// .NET result back into a Java OutputStream, returned as a local reference.
			/// </summary>
			static IntPtr n_GetOutputStream_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dOut)
			{
				var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceCRMFEncryptorBuilder.CRMFOutputEncryptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var dOut = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_dOut, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (__this.GetOutputStream (dOut));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceCRMFEncryptorBuilder.CRMFOutputEncryptor']/method[@name='getOutputStream' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
			[Register ("getOutputStream", "(Ljava/io/OutputStream;)Ljava/io/OutputStream;", "GetGetOutputStream_Ljava_io_OutputStream_Handler")]
			public virtual unsafe global::System.IO.Stream? GetOutputStream (global::System.IO.Stream? dOut)
			{
				// The .NET stream reaches Java as an OutputStreamAdapter local reference, so
				// whatever Java writes to that reference goes to dOut.
				IntPtr native_dOut = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (dOut);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_dOut);
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getOutputStream.(Ljava/io/OutputStream;)Ljava/io/OutputStream;", this, __args);
					// OutputStreamInvoker wraps the Java stream that comes back as a .NET Stream
					// and takes over its local reference. Writes to the returned Stream go to that
					// Java stream.
					return global::Android.Runtime.OutputStreamInvoker.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference removes only the JNI reference and does not
					// close dOut. KeepAlive keeps dOut reachable until Java has returned.
					JNIEnv.DeleteLocalRef (native_dOut);
					global::System.GC.KeepAlive (dOut);
				}
			}

		}

	}
}
