/*
 * Wraps two Java builder classes, JcaContentSignerBuilder and JcaContentVerifierProviderBuilder,
 * as managed objects that each hold a JNI handle to their Java instance. Every call goes through
 * the class's static _members cache, which finds Java constructors and methods by name and JNI
 * signature. Constructors create the Java object and attach it to the wrapper. The setters turn
 * managed arguments into JNI references, call the Java method, and wrap the builder object it
 * returns, so calls can be chained. Each overridable setter also has a pair of connector methods:
 * a Get…Handler that creates and caches a delegate, and an n_ callback through which Java reaches
 * an override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder", DoNotGenerateAcw=true)]
	public partial class JcaContentSignerBuilder : global::Java.Lang.Object {

		/// <summary>
		/// Static member cache that ties the Java class name to this managed type. It caches the
		/// method and constructor IDs that each call below looks up by its "name.signature" string,
		/// and every instance shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentSignerBuilder", typeof (JcaContentSignerBuilder));

		/// <summary>
		/// Hides the inherited class_ref and returns this class's own JNI class handle, taken from
		/// the same cached peer type as ThresholdClass.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object machinery at this class's member cache instead of the
		/// base class's cache.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type that the base
		/// class compares with an instance's runtime type, to tell a plain wrapper from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, such as the
		/// builder returned by the setters; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected JcaContentSignerBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cached delegate for each overridable method; each stays null until the runtime first
		/// asks for the matching handler.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_lang_String_;
		static Delegate? cb_setProvider_Ljava_security_Provider_;
		static Delegate? cb_setSecureRandom_Ljava_security_SecureRandom_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder']/constructor[@name='JcaContentSignerBuilder' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe JcaContentSignerBuilder (string signatureAlgorithm) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be attached when the instance is being created from the Java
			// side; in that case no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed string into a new Java string local reference; the finally block
			// deletes it even if construction throws.
			IntPtr native_signatureAlgorithm = JNIEnv.NewString (signatureAlgorithm);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_signatureAlgorithm);
				// Creation is split around SetHandle. The Java object is produced for GetType(),
				// so a managed subclass gets its own Java class. The wrapper then takes over the
				// local reference, and only after that does FinishCreateInstance complete
				// construction with the same "(Ljava/lang/String;)V" signature and argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_signatureAlgorithm);
			}
		}

		/// <summary>
		/// Connector named in the Register attribute on SetProvider(string). The runtime calls it
		/// to get the native callback for a managed subclass that overrides the method; the
		/// delegate is created on the first request and the cached one is returned after that.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java calls setProvider(String) on an object backed by a managed subclass. It
		/// finds the managed wrapper without taking over the reference and converts the Java string
		/// (a null reference gives null). It then runs the virtual SetProvider so that the override
		/// executes, and returns a new local reference to the result, which Java then owns.
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetProvider (string providerName)
		{
			// Java copy of providerName; it lives only for this call and is released in finally
			// whatever the outcome.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				// The encoded member is the Java name and JNI signature joined by a dot. A plain
				// wrapper dispatches virtually in Java. A managed subclass targets this class's
				// Java method directly, so an override that calls base.SetProvider does not loop
				// back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", this, __args);
				// Wraps the returned Java builder and takes over its local reference; a null Java
				// result comes back as null, and the ! only silences the nullable warning.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Same connector pattern as above, for the overload that takes a java.security.Provider.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Provider is wrapped without taking ownership, because Java still owns that
			// reference for the length of the callback; a null reference yields null.
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetProvider (global::Java.Security.Provider provider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null provider is passed to Java as a null reference. Otherwise the wrapper's
				// existing handle is passed directly, so no new reference is created and nothing
				// needs deleting afterwards.
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed provider wrapper reachable until the Java call has returned,
				// so a collection cannot release its handle in mid-call.
				GC.KeepAlive (provider);
			}
		}

		/// <summary>
		/// Connector for SetSecureRandom, lazily creating and caching its callback delegate like
		/// the setProvider connectors.
		/// </summary>
		static Delegate GetSetSecureRandom_Ljava_security_SecureRandom_Handler ()
		{
			if (cb_setSecureRandom_Ljava_security_SecureRandom_ == null)
				cb_setSecureRandom_Ljava_security_SecureRandom_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSecureRandom_Ljava_security_SecureRandom_);
			return cb_setSecureRandom_Ljava_security_SecureRandom_;
		}

		static IntPtr n_SetSecureRandom_Ljava_security_SecureRandom_ (IntPtr jnienv, IntPtr native__this, IntPtr native_random)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java SecureRandom reference becomes a null managed argument for the override.
			global::Java.Security.SecureRandom? random = global::Java.Lang.Object.GetObject<global::Java.Security.SecureRandom> (native_random, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSecureRandom (random));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentSignerBuilder']/method[@name='setSecureRandom' and count(parameter)=1 and parameter[1][@type='java.security.SecureRandom']]"
		[Register ("setSecureRandom", "(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", "GetSetSecureRandom_Ljava_security_SecureRandom_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder SetSecureRandom (global::Java.Security.SecureRandom random)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The null handling matches SetProvider(Provider): null becomes a null JNI
				// reference, and otherwise the existing handle is borrowed.
				__args [0] = new JniArgumentValue (random == null ? IntPtr.Zero : ((global::Java.Lang.Object) random).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setSecureRandom.(Ljava/security/SecureRandom;)Lorg/spongycastle/operator/jcajce/JcaContentSignerBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentSignerBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Holds the random wrapper alive across the Java call so its handle stays valid.
				GC.KeepAlive (random);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder", DoNotGenerateAcw=true)]
	public partial class JcaContentVerifierProviderBuilder : global::Java.Lang.Object {

		/// <summary>
		/// A separate cache keyed by this builder's own Java class, so its method IDs are looked up
		/// apart from the signer builder's even where names and signatures match.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder", typeof (JcaContentVerifierProviderBuilder));

		/// <summary>
		/// JNI class handle for JcaContentVerifierProviderBuilder, read from the cached peer type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// As in the signer builder, these let the base class tell a direct wrapper from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java verifier provider builder, for example one returned from
		/// setProvider.
		/// </summary>
		protected JcaContentVerifierProviderBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate? cb_setProvider_Ljava_lang_String_;
		static Delegate? cb_setProvider_Ljava_security_Provider_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder']/constructor[@name='JcaContentVerifierProviderBuilder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe JcaContentVerifierProviderBuilder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, as when the Java side activates
			// this instance.
			if (Handle != IntPtr.Zero)
				return;

			// The "()V" constructor takes no arguments, so null is passed instead of an argument
			// array; the Start, SetHandle, Finish order matches the signer builder's constructor
			// for the same reason.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Connector for the String overload of setProvider on the verifier builder, cached after
		/// the first request.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}

		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			// Java owns native__this during the callback, so the wrapper is looked up with
			// DoNotTransfer.
			global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual SetProvider so a managed override runs, then hands Java a fresh
			// local reference to the returned builder.
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder SetProvider (string providerName)
		{
			// Local Java string for providerName, deleted in finally.
			IntPtr native_providerName = JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/lang/String;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", this, __args);
				// Takes over the returned local reference and returns the verifier builder wrapper
				// for chaining.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_providerName);
			}
		}

		/// <summary>
		/// Connector for the Provider overload, using the same caching pattern as the others.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}

		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Provider reference from Java, wrapped without ownership; null stays null.
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.operator.jcajce']/class[@name='JcaContentVerifierProviderBuilder']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder SetProvider (global::Java.Security.Provider provider)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Borrows the provider's handle, or passes a null reference when provider is null.
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("setProvider.(Ljava/security/Provider;)Lorg/spongycastle/operator/jcajce/JcaContentVerifierProviderBuilder;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Operator.Jcajce.JcaContentVerifierProviderBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the provider wrapper alive until Java has finished with its handle.
				GC.KeepAlive (provider);
			}
		}
	}
}
