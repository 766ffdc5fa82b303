/*
 * Exposes a Java CRL converter to managed code by forwarding each public call over JNI. Each
 * public method packs its arguments into a stack array, invokes the matching Java method through
 * the shared peer-member table, and wraps the returned Java reference as a managed object. Each
 * static n_ method runs the same path in reverse: it turns incoming JNI handles into managed
 * objects, calls the virtual managed method, and hands back a new local reference. Its
 * Get...Handler builds the delegate for it on first use and caches it. A nested exception type
 * binds a Java inner exception class the same way.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CRLConverter", DoNotGenerateAcw=true)]
	public class JcaX509CRLConverter : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter']/constructor[@name='JcaX509CRLConverter' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JcaX509CRLConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object already backs this instance, so the Java
			// constructor is skipped and the existing peer is kept.
			if (Handle != IntPtr.Zero)
				return;
		
			// JNI signature of the Java no-argument constructor. GetType() lets a managed subclass
			// get its own peer, and SetHandle must take ownership of the new local reference
			// before FinishCreateInstance runs against this instance.
			const string __id = "()V";
			var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getCRL callback; null until the handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_;
		/// <summary>
		/// Named as the connector in GetCRL's Register attribute, so the runtime asks for it when
		/// wiring a managed override of getCRL.
		/// </summary>
		static Delegate GetGetCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler ()
		{
			// Only the first request creates the delegate; later requests return the cached one.
			if (cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_ == null)
				cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCRL_Lorg_spongycastle_cert_X509CRLHolder_);
			return cb_getCRL_Lorg_spongycastle_cert_X509CRLHolder_;
		}

		/// <summary>
		/// jnienv, native__this and native_crlHolder are borrowed JNI references, which is why
		/// every wrap below uses DoNotTransfer.
		/// </summary>
		static IntPtr n_GetCRL_Lorg_spongycastle_cert_X509CRLHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_crlHolder)
		{
			JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Org.Spongycastle.Cert.X509CRLHolder? crlHolder = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.X509CRLHolder> (native_crlHolder, JniHandleOwnership.DoNotTransfer)!;
			// Dispatches to the virtual GetCRL so a managed override handles the call, then
			// returns the result as a fresh local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetCRL (crlHolder));
		}

		[Register ("getCRL", "(Lorg/spongycastle/cert/X509CRLHolder;)Ljava/security/cert/X509CRL;", "GetGetCRL_Lorg_spongycastle_cert_X509CRLHolder_Handler")]
		public virtual unsafe global::Java.Security.Cert.X509CRL? GetCRL (global::Org.Spongycastle.Cert.X509CRLHolder? crlHolder)
		{
			try {
				// One stack slot for the single parameter; a null holder is sent as a zero handle,
				// which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((crlHolder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) crlHolder).Handle);
				// Virtual Java dispatch of getCRL by name and signature; TransferLocalRef makes
				// the wrapper adopt the returned local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCRL.(Lorg/spongycastle/cert/X509CRLHolder;)Ljava/security/cert/X509CRL;", this, __args);
				return global::Java.Lang.Object.GetObject<Java.Security.Cert.X509CRL> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the holder reachable until the Java call returns, so it cannot be
				// collected while its handle sits in the argument array.
				global::System.GC.KeepAlive (crlHolder);
			}
		}

		/// <summary>
		/// Cached delegate for the setProvider(String) callback, built by the handler below.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_lang_String_;
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java string is copied into a managed string; the JNI reference stays with the
			// caller.
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer)!;
			// Calls the string overload of SetProvider, which a managed subclass may override.
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}

		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter? SetProvider (string? providerName)
		{
			// Creates a Java string local reference that this method owns and must free.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Freed in finally so the local reference is released even when the Java call
				// throws.
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Cached delegate for the setProvider(Provider) callback; kept apart from the string
		/// overload because each JNI signature needs its own delegate.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_security_Provider_;
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			JcaX509CRLConverter __this = global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			// Calls the Provider overload, chosen by the static type of provider.
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}

		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter? SetProvider (global::Java.Security.Provider? provider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is sent as a zero handle.
				__args [0] = new JniArgumentValue ((provider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;", this, __args);
				return global::Java.Lang.Object.GetObject<Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps provider reachable until the Java call has used its handle.
				global::System.GC.KeepAlive (provider);
			}
		}

		/// <summary>
		/// Peer table binding this type to its Java class; the constructor and all three methods
		/// resolve their Java members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CRLConverter", typeof (JcaX509CRLConverter));

		/// <summary>
		/// Hides the base class_ref with the handle of this class's Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the table above so base-class machinery uses this class's members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running a Java constructor; transfer says whether
		/// the wrapper takes ownership of javaReference.
		/// </summary>
		protected JcaX509CRLConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter.ExCRLException']"
		[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CRLConverter$ExCRLException", DoNotGenerateAcw=true)]
		public class ExCRLException : global::Java.Security.Cert.CRLException {

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CRLConverter.ExCRLException']/constructor[@name='JcaX509CRLConverter.ExCRLException' and count(parameter)=3 and parameter[1][@type='org.spongycastle.cert.jcajce.JcaX509CRLConverter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
			[Register (".ctor", "(Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public unsafe ExCRLException (global::Org.Spongycastle.Cert.Jcajce.JcaX509CRLConverter? __self, string? msg, global::Java.Lang.Throwable? cause) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The first parameter is the enclosing converter, which a Java inner-class
				// constructor takes ahead of msg and cause.
				const string __id = "(Lorg/spongycastle/cert/jcajce/JcaX509CRLConverter;Ljava/lang/String;Ljava/lang/Throwable;)V";
				// As in the outer constructor, an already-bound handle means no new Java object is
				// created.
				if (Handle != IntPtr.Zero)
					return;
			
				// msg becomes a Java string local reference that the finally block deletes
				// whatever the outcome.
				IntPtr native_msg = JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (native_msg);
					// A null cause is sent as a zero handle, i.e. no cause.
					__args [2] = new JniArgumentValue ((cause == null) ? IntPtr.Zero : cause.Handle);
					var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_msg);
					// Keeps __self and cause reachable until the Java constructor has used their
					// handles.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (cause);
				}
			
			}

			/// <summary>
			/// Separate peer table, hiding the outer one, so this constructor resolves against the
			/// Java inner class rather than the converter.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CRLConverter$ExCRLException", typeof (ExCRLException));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Same wrapping constructor as the outer class, used for exception objects first
			/// created on the Java side.
			/// </summary>
			protected ExCRLException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
