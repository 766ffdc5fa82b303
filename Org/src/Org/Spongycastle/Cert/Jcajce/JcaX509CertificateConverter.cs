/*
 * Lets managed code drive the Java JcaX509CertificateConverter, which turns an
 * X509CertificateHolder into a java.security.cert.X509Certificate and can be given a JCA provider
 * by name or as a Provider object. Each public method packs its arguments into a stackalloc
 * JniArgumentValue array, invokes the Java method through the shared _members table and wraps the
 * returned handle. For each of the three virtual methods, a cached delegate, a Get...Handler
 * factory named in its Register attribute and an n_ callback let Java calls reach managed
 * overrides. The two nested exception types wrap nested Java classes whose constructors take a
 * converter instance as their first argument.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter", DoNotGenerateAcw=true)]
	public partial class JcaX509CertificateConverter : global::Java.Lang.Object {
		
		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/class[@name='ExCertificateException']"
		[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter$ExCertificateException", DoNotGenerateAcw=true)]
		public partial class ExCertificateException : global::Java.Security.Cert.CertificateException {
			
			/// <summary>
			/// Hides the class_ref of CertificateException, so this nested type reports the JNI
			/// class whose name ends in $ExCertificateException.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			/// <summary>
			/// Returns the nested class's own table, so lookups made from the base resolve against
			/// the nested Java class.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			/// <summary>
			/// Reports to the runtime base the Java class this exception wrapper was bound for.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			/// <summary>
			/// Reports to the runtime base the managed type paired with the Java class in _members.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Separate from the outer class's _members, because the nested class has its own JNI
			/// class name and managed type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter$ExCertificateException", typeof (JcaX509CertificateConverter.ExCertificateException));

			/// <summary>
			/// Wraps a Java throwable that already exists, for example one surfacing from a Java
			/// call; transfer decides who owns javaReference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			protected ExCertificateException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			/// <summary>
			/// The JNI signature lists the outer JcaX509CertificateConverter before msg and cause,
			/// so __self fills the first argument slot.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
				Justification = "The base constructor is recorded.")]
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/class[@name='ExCertificateException']/constructor[@name='JcaX509CertificateConverter.ExCertificateException' and count(parameter)=3 and parameter[1][@type='org.spongycastle.cert.jcajce.JcaX509CertificateConverter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
			[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public unsafe ExCertificateException (global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter? __self, string? msg, global::Java.Lang.Throwable? cause) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Used both to find the Java constructor and to finish creation, so it must match
				// the Register attribute below exactly.
				const string __id = "(Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;Ljava/lang/String;Ljava/lang/Throwable;)V";
				// Cast to Throwable because this type derives from a Java exception wrapper, not
				// Java.Lang.Object; a non-zero handle means the Java object already exists.
				if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
					return;
				
				// Converts msg to a Java string and yields a local reference that the finally
				// block deletes, even if construction throws.
				IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
				try {
					// Three slots, one per Java constructor parameter, in signature order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// A null converter is passed as a null Java reference instead of being
					// dereferenced.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (native_msg);
					// A null cause becomes a null Java reference in the same way.
					__args [2] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					// Binds the new Java object to this wrapper, which takes over the local
					// reference returned by StartCreateInstance.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs after SetHandle, so the finishing step sees a wrapper that already
					// holds its handle.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Only the string reference is deleted here, because __self and cause keep
					// their own handles.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
					// Keeps the converter and cause wrappers alive until the JNI call that read
					// their handles has returned.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (cause);
				}
			}
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/class[@name='ExCertificateParsingException']"
		[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter$ExCertificateParsingException", DoNotGenerateAcw=true)]
		public partial class ExCertificateParsingException : global::Java.Security.Cert.CertificateParsingException {
			
			/// <summary>
			/// Hides the class_ref of CertificateParsingException with the class whose name ends in
			/// $ExCertificateParsingException.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			/// <summary>
			/// Base-class lookups for this exception resolve against its own nested-class table.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// A table of its own, apart from the outer class's and ExCertificateException's,
			/// because the JNI class name differs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter$ExCertificateParsingException", typeof (JcaX509CertificateConverter.ExCertificateParsingException));

			/// <summary>
			/// Used when an existing Java throwable of this class is wrapped; transfer decides who
			/// owns javaReference.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
			protected ExCertificateParsingException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			
			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/class[@name='ExCertificateParsingException']/constructor[@name='JcaX509CertificateConverter.ExCertificateParsingException' and count(parameter)=3 and parameter[1][@type='org.spongycastle.cert.jcajce.JcaX509CertificateConverter'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
				Justification = "The base constructor is recorded.")]
			[global::Android.Runtime.Register (".ctor", "(Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
			public unsafe ExCertificateParsingException (global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter? __self, string? msg, global::Java.Lang.Throwable? cause) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Same parameter list as the ExCertificateException constructor, but it is looked
				// up on a different Java class through this type's _members.
				const string __id = "(Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;Ljava/lang/String;Ljava/lang/Throwable;)V";
				// If a handle is already bound, the Java object exists and only the wrapper is
				// being set up, so the method returns.
				if (((global::Java.Lang.Throwable) this).Handle != IntPtr.Zero)
					return;
				
				// The message string lives as a JNI local reference until the finally block
				// deletes it.
				IntPtr native_msg = global::Android.Runtime.JNIEnv.NewString (msg);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// The outer converter goes first; a null converter is sent as a null Java
					// reference.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (native_msg);
					__args [2] = new JniArgumentValue (cause == null ? IntPtr.Zero : ((global::Java.Lang.Throwable) cause).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Runs on both success and failure, so a failed constructor call does not
					// leave the string reference behind.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_msg);
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (cause);
				}
			}
		}

		/// <summary>
		/// Shared by the converter's constructor, its three methods and class_ref; it maps the Java
		/// class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaX509CertificateConverter", typeof (JcaX509CertificateConverter));
		
		/// <summary>
		/// Hides the inherited class_ref with the JcaX509CertificateConverter class reference.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Lets base-class code find converter members through this class's table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// Reports to the runtime base the Java class this wrapper was bound for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java converter that already exists, as the n_ callbacks and SetProvider results
		/// do through GetObject.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		protected JcaX509CertificateConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		/// <summary>
		/// Cache for the getCertificate callback delegate; it stays null until
		/// GetGetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler first runs.
		/// </summary>
		static Delegate? cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
			Justification = "The base constructor is recorded.")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/constructor[@name='JcaX509CertificateConverter' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe JcaX509CertificateConverter () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The no-argument Java constructor, so no argument array is built and null is passed
			// in its place.
			const string __id = "()V";
			
			// Skips creating a Java object when a handle is already bound.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
				
			// Creates the Java object; SetHandle then takes over its local reference before
			// FinishCreateInstance runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		
		/// <summary>
		/// Named in the Register attribute of GetCertificate, so the runtime can ask for the
		/// delegate that routes Java's getCertificate into managed code.
		/// </summary>
		static Delegate GetGetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler ()
		{
			// Built on the first request and reused after that, so repeated requests return the
			// same delegate.
			if (cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ == null)
				cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_);
			return cb_getCertificate_Lorg_spongycastle_cert_X509CertificateHolder_;
		}
		
		/// <summary>
		/// Turns the incoming JNI handles into managed wrappers, then calls the virtual
		/// GetCertificate, so an override in a managed subclass is the code that runs.
		/// </summary>
		static IntPtr n_GetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certHolder)
		{
			// DoNotTransfer leaves the incoming references owned by the Java caller; the ! asserts
			// that the receiving object resolves to a wrapper.
			global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java holder arrives as a null managed argument rather than failing here.
			global::Org.Spongycastle.Cert.X509CertificateHolder? certHolder = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.X509CertificateHolder> (native_certHolder, JniHandleOwnership.DoNotTransfer);
			// Hands back a fresh local reference to the returned certificate for Java to receive
			// as the method result.
			return JNIEnv.ToLocalJniHandle (__this.GetCertificate (certHolder));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='getCertificate' and count(parameter)=1 and parameter[1][@type='org.spongycastle.cert.X509CertificateHolder']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
			Justification = "The base method is recorded.")]
		[global::Android.Runtime.Register ("getCertificate", "(Lorg/spongycastle/cert/X509CertificateHolder;)Ljava/security/cert/X509Certificate;", "GetGetCertificate_Lorg_spongycastle_cert_X509CertificateHolder_Handler")]
		public virtual unsafe global::Java.Security.Cert.X509Certificate? GetCertificate (global::Org.Spongycastle.Cert.X509CertificateHolder? certHolder)
		{
			// The id is method name plus JNI signature; InvokeVirtualObjectMethod uses it to find
			// the Java method.
			const string __id = "getCertificate.(Lorg/spongycastle/cert/X509CertificateHolder;)Ljava/security/cert/X509Certificate;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null holder is passed as a null Java reference; the Java method decides what
				// that means.
				__args [0] = new JniArgumentValue (certHolder == null ? IntPtr.Zero : ((global::Java.Lang.Object) certHolder).Handle);
				// Virtual dispatch on the Java side, so a Java subclass's getCertificate is
				// honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets the returned wrapper take over the local reference that
				// the call produced.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps certHolder alive until the Java call that used its handle has returned.
				global::System.GC.KeepAlive (certHolder);
			}
		}
		
		/// <summary>
		/// Cache for the setProvider(String) callback delegate, filled on the first handler
		/// request.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_lang_String_;
		
		/// <summary>
		/// Registered as the handler of the string overload, so Java calls to setProvider(String)
		/// reach managed overrides.
		/// </summary>
		static Delegate GetSetProvider_Ljava_lang_String_Handler ()
		{
			if (cb_setProvider_Ljava_lang_String_ == null)
				cb_setProvider_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_lang_String_);
			return cb_setProvider_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Bridges Java's setProvider(String) to the managed virtual SetProvider(string).
		/// </summary>
		static IntPtr n_SetProvider_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_providerName)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string and leaves the Java reference with the
			// caller.
			string? providerName = JNIEnv.GetString (native_providerName, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to whatever converter the managed method returns.
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (providerName));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
			Justification = "The base method is recorded.")]
		[global::Android.Runtime.Register ("setProvider", "(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;", "GetSetProvider_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter? SetProvider (string? providerName)
		{
			// The return type in the signature is the converter class, so the result is wrapped as
			// JcaX509CertificateConverter.
			const string __id = "setProvider.(Ljava/lang/String;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;";
			// The provider name is turned into a Java string local reference that the finally
			// block deletes.
			IntPtr native_providerName = global::Android.Runtime.JNIEnv.NewString (providerName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_providerName);
				// Invokes setProvider on the Java object that this wrapper is bound to.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the converter returned by Java, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is freed even if the Java call throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_providerName);
			}
		}
		
		/// <summary>
		/// Cache for the setProvider(Provider) callback delegate, separate from the string
		/// overload's, because each overload needs its own delegate.
		/// </summary>
		static Delegate? cb_setProvider_Ljava_security_Provider_;
		
		/// <summary>
		/// Handler named in the Register attribute of the Provider overload.
		/// </summary>
		static Delegate GetSetProvider_Ljava_security_Provider_Handler ()
		{
			if (cb_setProvider_Ljava_security_Provider_ == null)
				cb_setProvider_Ljava_security_Provider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetProvider_Ljava_security_Provider_);
			return cb_setProvider_Ljava_security_Provider_;
		}
		
		/// <summary>
		/// Bridges Java's setProvider(Provider) to the managed virtual SetProvider(Provider).
		/// </summary>
		static IntPtr n_SetProvider_Ljava_security_Provider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter __this = global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming provider without taking ownership; a null Java provider comes
			// through as null.
			global::Java.Security.Provider? provider = global::Java.Lang.Object.GetObject<global::Java.Security.Provider> (native_provider, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetProvider (provider));
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaX509CertificateConverter']/method[@name='setProvider' and count(parameter)=1 and parameter[1][@type='java.security.Provider']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
			Justification = "The base method is recorded.")]
		[global::Android.Runtime.Register ("setProvider", "(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;", "GetSetProvider_Ljava_security_Provider_Handler")]
		public virtual unsafe global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter? SetProvider (global::Java.Security.Provider? provider)
		{
			// Same method name as the string overload; only the parameter type in the signature
			// tells the two apart.
			const string __id = "setProvider.(Ljava/security/Provider;)Lorg/spongycastle/cert/jcajce/JcaX509CertificateConverter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The provider's existing handle is passed directly, so unlike the string overload
				// no local reference needs freeing.
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the converter that Java returns and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Spongycastle.Cert.Jcajce.JcaX509CertificateConverter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps provider alive until the Java call that read its handle has returned.
				global::System.GC.KeepAlive (provider);
			}
		}
		
	}
}
