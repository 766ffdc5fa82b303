/*
 * Wraps a Java object of the class registered below so .NET code can set its security provider and
 * construct it from a Java private key, with every call crossing into Java through JNI. The static
 * _members table locates the Java class and its methods. Each public member packs its arguments
 * into JniArgumentValue slots, invokes Java through that table, and wraps any returned Java
 * reference as a managed peer. Calls in the other direction arrive through the n_ methods. Java
 * reaches them via delegates built on demand by the Get…Handler methods, and they forward to the
 * virtual managed members so managed overrides take effect.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


using Java.Security;


using Java.Security;


using Org.Spongycastle.Operator.Jcajce;


using Org.Spongycastle.Operator.Jcajce;

namespace Org.Spongycastle.Cert.Crmf.Jcajce 
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceAsymmetricValueDecryptorGenerator']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator", DoNotGenerateAcw=true)]
	public partial class JceAsymmetricValueDecryptorGenerator : global::Java.Lang.Object {
		/// <summary>
		/// One table shared by every instance. It resolves the Java class by its JNI name and
		/// serves the method lookups made with the name.signature strings passed to InstanceMethods
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator", typeof (JceAsymmetricValueDecryptorGenerator));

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
		/// Used to wrap a Java object that already exists; transfer says whether this peer takes
		/// over javaReference or leaves it with the caller.
		/// </summary>
		protected JceAsymmetricValueDecryptorGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built on first request and reused afterwards. The Register attribute on
		/// SetProvider(string) names GetSetProvider_Ljava_lang_String_Handler, which is how the
		/// runtime finds this delegate when a managed subclass overrides that method.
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
		/// Runs when Java calls setProvider on an object whose managed class overrides it. The peer
		/// and the string are read with DoNotTransfer because Java still owns those references. The
		/// virtual SetProvider then runs, and its result goes back as a fresh local reference for
		/// Java to own.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = Android.Runtime.JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName!));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceAsymmetricValueDecryptorGenerator']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", "GetSetProvider_Ljava_lang_String_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator? SetProvider (string? providerName)
		{
			// NewString makes a Java string as a local reference. The finally block deletes it
			// even when the Java call throws, so repeated calls don't fill the JNI local-reference
			// table.
			var native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", this, __args);
				// TransferLocalRef gives the wrapper the local reference Java returned, and the
				// wrapper releases it. Whatever object Java returns is handed back unchanged.
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			var __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var provider = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceAsymmetricValueDecryptorGenerator']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public unsafe virtual global::Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator? SetProvider (global::Java.Security.Provider? provider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/crmf/jcajce/JceAsymmetricValueDecryptorGenerator;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Crmf.Jcajce.JceAsymmetricValueDecryptorGenerator> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps provider reachable until the Java call returns. Only its raw
				// handle was copied into __args, so without this the collector could release it
				// while Java is still using it.
				global::System.GC.KeepAlive (provider);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.crmf.jcajce']/class[@name='JceAsymmetricValueDecryptorGenerator']/constructor[@name='JceAsymmetricValueDecryptorGenerator' and count(parameter)=1 and parameter[1][@type='java.security.PrivateKey']]"
		[Register (".ctor", "(Ljava/security/PrivateKey;)V", "")]
		public unsafe JceAsymmetricValueDecryptorGenerator (Java.Security.IPrivateKey recipientKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this peer, so creating a
			// second one is skipped. A null recipientKey reaches Java as a null reference.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((recipientKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) recipientKey).Handle);
				var __r  = _members.InstanceMethods.StartCreateInstance ("(Ljava/security/PrivateKey;)V", GetType (), __args);
				// SetHandle has to sit between the two steps: FinishCreateInstance receives this,
				// so the peer must already own the new Java object. GetType() above passes the
				// runtime type, which may be a managed subclass, rather than this binding's own
				// type.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/security/PrivateKey;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (recipientKey);
			}
		}

	}
}
