/*
 * Exposes the Java class org.jmrtd.lds.SODFile to .NET by forwarding each constructor, property
 * and method across JNI, and lets Java call back into managed overrides of those members. Calls
 * from .NET find the Java method in the shared _members table by a "name.signature" id, pack
 * arguments into a stackalloc'd JniArgumentValue array, invoke it, and turn the returned local
 * reference into a managed value while taking ownership of it. Calls from Java arrive at the
 * static n_ methods, which the runtime reaches through the Get...Handler methods named in each
 * Register attribute. Those callbacks find the managed peer, call its virtual member and return a
 * new local reference to Java. Constructors bind a new Java instance to this object in two phases,
 * and the forwarding code releases the local references it creates in finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds
{
	/// <summary>
	/// <para>Security Object. ASN.1 DER encoded file containing (SHA-1, SHA-256, SHA-384, or SHA-512) hashes of all DataGroups, and a signature over these hashes, made using the Document Signer's Certificate. Since the SOd is stored in the LDS storage area in the chip, many hash values can simply be read from the LDS, computed hash values can be matched against the stored ones, and the stored signature can be checked. Access to the SOd is public and read-only and the file can only be written once during the personalization phase (i.e., no overwriting).</para>
	/// <para>The document security object SHALL be encoded using the ASN.1 Distinguished Encoding Rules (DER), which provides for a unique and unambiguous method of encoding for any ASN.1 data structure. The document security object shall be a Cryptographic Message Syntax SignedData type as specified in [RFC3369].</para>
	/// <para>The encapsulated content type for the SignedData structure SHALL be id-icao-ldsSecurityObject whose value is defined as -- { iso(1) identified-organization(3) icao (27660) icao-specific(13) lds-security-object (1) } [ICAO 9303 p1 sec11]</para>
	/// <para>From [RFC3369]:</para>
	/// <para>The CMS SignedData syntax [CMS] shall be used without modification to encapsulate the digital signature. The recommendations of "PKCS #1: RSA Cryptography Specifications, Version 2.1" [RFC3447] (with effective date of 02/23/2002) SHALL be observed. The data structures MUST conform to "A Profile for X.509 PKIX Certificates for Machine Readable Travel Documents (MRTDs)" [PKIMTRP].</para>
	/// </summary>
	[global::Android.Runtime.Register("org/jmrtd/lds/SODFile", DoNotGenerateAcw=true)]
	public class SODFile : global::Org.Jmrtd.Lds.DataGroup {
		/// <summary>
		/// Caches the delegate for Java's callback into getDataGroupHashes. It stays null until the
		/// handler below is first asked for, then it is reused. Each cb_ field in this class
		/// follows the same lazy pattern for its own member.
		/// </summary>
		static Delegate? cb_getDataGroupHashes;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the DataGroupHashes getter names this handler. The runtime
		/// asks for it when Java's getDataGroupHashes must be bound to a managed override, so Java
		/// code calling the method reaches n_GetDataGroupHashes.
		/// </summary>
		static Delegate GetGetDataGroupHashesHandler ()
		{
			// The delegate is built only on first request. Later requests return the cached
			// instance instead of wrapping the method again.
			if (cb_getDataGroupHashes == null)
				cb_getDataGroupHashes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataGroupHashes);
			return cb_getDataGroupHashes;
		}

		/// <summary>
		/// Runs when Java calls getDataGroupHashes on an object whose managed type overrides
		/// DataGroupHashes. jnienv and native__this are the raw JNI environment and the Java
		/// receiver. The method returns a JNI reference that Java receives as the method result.
		/// </summary>
		static IntPtr n_GetDataGroupHashes (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI caller's frame; the
			// lookup must not delete it. The result is the managed peer already bound to that Java
			// object, which is why the null-forgiving operator is applied.
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual property, so a managed override supplies the map. The
			// managed dictionary is converted into a Java Map local reference that becomes the
			// return value on the Java side.
			return JavaDictionary<global::Java.Lang.Integer, byte[]>.ToLocalJniHandle (__this.DataGroupHashes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getDigestAlgorithm callback, filled on first use by the handler
		/// below.
		/// </summary>
		static Delegate? cb_getDigestAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetDigestAlgorithmHandler ()
		{
			if (cb_getDigestAlgorithm == null)
				cb_getDigestAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDigestAlgorithm);
			return cb_getDigestAlgorithm;
		}

		/// <summary>
		/// Java-to-managed entry for getDigestAlgorithm. It resolves the peer the same way as
		/// n_GetDataGroupHashes.
		/// </summary>
		static IntPtr n_GetDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string from DigestAlgorithm is turned into a new Java string local
			// reference for Java to receive.
			return JNIEnv.NewString (__this.DigestAlgorithm);
		}
#pragma warning restore 0169

		static Delegate? cb_getDigestEncryptionAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetDigestEncryptionAlgorithmHandler ()
		{
			if (cb_getDigestEncryptionAlgorithm == null)
				cb_getDigestEncryptionAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDigestEncryptionAlgorithm);
			return cb_getDigestEncryptionAlgorithm;
		}

		/// <summary>
		/// Callback for getDigestEncryptionAlgorithm. It returns the managed property value as a
		/// new Java string reference.
		/// </summary>
		static IntPtr n_GetDigestEncryptionAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DigestEncryptionAlgorithm);
		}
#pragma warning restore 0169

		static Delegate? cb_getDocSigningCertificate;
#pragma warning disable 0169
		static Delegate GetGetDocSigningCertificateHandler ()
		{
			if (cb_getDocSigningCertificate == null)
				cb_getDocSigningCertificate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDocSigningCertificate);
			return cb_getDocSigningCertificate;
		}

		/// <summary>
		/// Callback for getDocSigningCertificate. The certificate is already a Java-backed object,
		/// so only a new local reference to it is produced.
		/// </summary>
		static IntPtr n_GetDocSigningCertificate (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a fresh local reference to the wrapped Java object, leaving
			// the managed wrapper's own handle untouched.
			return JNIEnv.ToLocalJniHandle (__this.DocSigningCertificate);
		}
#pragma warning restore 0169

		static Delegate? cb_getIssuerX500Principal;
#pragma warning disable 0169
		static Delegate GetGetIssuerX500PrincipalHandler ()
		{
			if (cb_getIssuerX500Principal == null)
				cb_getIssuerX500Principal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuerX500Principal);
			return cb_getIssuerX500Principal;
		}

		/// <summary>
		/// Callback for getIssuerX500Principal. It returns a new local reference to the principal
		/// obtained from the managed property.
		/// </summary>
		static IntPtr n_GetIssuerX500Principal (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IssuerX500Principal);
		}
#pragma warning restore 0169

		static Delegate? cb_getLDSVersion;
#pragma warning disable 0169
		static Delegate GetGetLDSVersionHandler ()
		{
			if (cb_getLDSVersion == null)
				cb_getLDSVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLDSVersion);
			return cb_getLDSVersion;
		}

		/// <summary>
		/// Callback for getLDSVersion. The managed string is marshaled back as a new Java string.
		/// </summary>
		static IntPtr n_GetLDSVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LDSVersion);
		}
#pragma warning restore 0169

		static Delegate? cb_getSerialNumber;
#pragma warning disable 0169
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Callback for getSerialNumber. It returns a fresh local reference to the BigInteger peer
		/// supplied by the managed property.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SerialNumber);
		}
#pragma warning restore 0169

		static Delegate? cb_getSignerInfoDigestAlgorithm;
#pragma warning disable 0169
		static Delegate GetGetSignerInfoDigestAlgorithmHandler ()
		{
			if (cb_getSignerInfoDigestAlgorithm == null)
				cb_getSignerInfoDigestAlgorithm = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignerInfoDigestAlgorithm);
			return cb_getSignerInfoDigestAlgorithm;
		}

		/// <summary>
		/// Callback for getSignerInfoDigestAlgorithm, marshaling the string result the same way as
		/// the other string getters.
		/// </summary>
		static IntPtr n_GetSignerInfoDigestAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SignerInfoDigestAlgorithm);
		}
#pragma warning restore 0169

		static Delegate? cb_getUnicodeVersion;
#pragma warning disable 0169
		static Delegate GetGetUnicodeVersionHandler ()
		{
			if (cb_getUnicodeVersion == null)
				cb_getUnicodeVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnicodeVersion);
			return cb_getUnicodeVersion;
		}

		/// <summary>
		/// Callback for getUnicodeVersion, following the same string pattern.
		/// </summary>
		static IntPtr n_GetUnicodeVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.UnicodeVersion);
		}
#pragma warning restore 0169

		static Delegate? cb_checkDocSignature_Ljava_security_cert_Certificate_;
#pragma warning disable 0169
		static Delegate GetCheckDocSignature_Ljava_security_cert_Certificate_Handler ()
		{
			// This handler casts to _JniMarshal_PPL_Z, not _PP_L, because the method takes one
			// reference argument and returns a JNI boolean.
			if (cb_checkDocSignature_Ljava_security_cert_Certificate_ == null)
				cb_checkDocSignature_Ljava_security_cert_Certificate_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CheckDocSignature_Ljava_security_cert_Certificate_);
			return cb_checkDocSignature_Ljava_security_cert_Certificate_;
		}

		/// <summary>
		/// Java-to-managed entry for checkDocSignature(Certificate). native_p0 is the certificate
		/// argument supplied by the Java caller.
		/// </summary>
		static bool n_CheckDocSignature_Ljava_security_cert_Certificate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no null-forgiving operator here. A null Java argument therefore reaches
			// CheckDocSignature as a null p0 instead of being rejected at this boundary.
			global::Java.Security.Cert.Certificate? p0 = global::Java.Lang.Object.GetObject<global::Java.Security.Cert.Certificate> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The bool result goes straight back to Java as the JNI boolean return value.
			return __this.CheckDocSignature (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_getEContent;
#pragma warning disable 0169
		static Delegate GetGetEContentHandler ()
		{
			if (cb_getEContent == null)
				cb_getEContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEContent);
			return cb_getEContent;
		}

		/// <summary>
		/// Callback for getEContent. The managed byte array from GetEContent is marshaled into a
		/// new Java byte[] for the caller.
		/// </summary>
		static IntPtr n_GetEContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEContent ());
		}
#pragma warning restore 0169

		static Delegate? cb_getEncryptedDigest;
#pragma warning disable 0169
		static Delegate GetGetEncryptedDigestHandler ()
		{
			if (cb_getEncryptedDigest == null)
				cb_getEncryptedDigest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEncryptedDigest);
			return cb_getEncryptedDigest;
		}

		/// <summary>
		/// Callback for getEncryptedDigest. It returns a Java byte[] built from the managed
		/// GetEncryptedDigest result.
		/// </summary>
		static IntPtr n_GetEncryptedDigest (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetEncryptedDigest ());
		}
#pragma warning restore 0169

		static Delegate? cb_readContent_Ljava_io_InputStream_;
#pragma warning disable 0169
		static Delegate GetReadContent_Ljava_io_InputStream_Handler ()
		{
			if (cb_readContent_Ljava_io_InputStream_ == null)
				cb_readContent_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadContent_Ljava_io_InputStream_);
			return cb_readContent_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Callback for readContent(InputStream). It lets a managed override of ReadContent run
		/// when Java reads this data group.
		/// </summary>
		static void n_ReadContent_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// InputStreamInvoker presents the Java InputStream as a .NET Stream. This is the
			// reverse of InputStreamAdapter, which the managed-to-Java path uses. DoNotTransfer
			// leaves the argument reference owned by the Java caller.
			global::System.IO.Stream p0 = global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadContent (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_writeContent_Ljava_io_OutputStream_;
#pragma warning disable 0169
		static Delegate GetWriteContent_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeContent_Ljava_io_OutputStream_ == null)
				cb_writeContent_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContent_Ljava_io_OutputStream_);
			return cb_writeContent_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Callback for writeContent(OutputStream). A managed override of WriteContent receives the
		/// Java stream wrapped as a .NET Stream.
		/// </summary>
		static void n_WriteContent_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Lds.SODFile __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.SODFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OutputStreamInvoker wraps the Java OutputStream so the managed override can write
			// through ordinary Stream calls.
			global::System.IO.Stream p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Ties the JNI class name "org/jmrtd/lds/SODFile" to this managed type. Every constructor
		/// and method call in this class resolves its JNI method IDs through this single table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/SODFile", typeof (SODFile));
		/// <summary>
		/// Returns the JNI class reference held by _members. The new modifier hides the base
		/// class's member of the same name, so code compiled against this type gets the SODFile
		/// class instead of the DataGroup one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so the base-class machinery uses SODFile's member table, not DataGroup's,
		/// when it dispatches calls for this instance. The attributes only hide it from debuggers
		/// and editors.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, lets the base classes tell whether a call is being made on exactly
		/// this binding type or on a managed subclass. This is the JNI class handle side of that
		/// check.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed half of the threshold pair: the type that _members was registered with.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type? ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference instead of creating a new Java instance. The
		/// runtime uses it when a Java SODFile crosses into .NET without a managed peer. transfer
		/// says whether this wrapper now owns javaReference.
		/// </summary>
		protected SODFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/constructor[@name='SODFile' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe SODFile (global::System.IO.Stream? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java peer is already attached, for example when the Java
			// side created the object and activated this managed type. Creating a second Java
			// instance is then skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Wraps the managed stream as a Java InputStream local reference so the Java
			// constructor can read from it. The finally block deletes that reference.
			IntPtr local_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// JNI arguments live on the stack only for the duration of the constructor call.
				// That is why the constructor is declared unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				// Passing GetType() instead of typeof(SODFile) lets a managed subclass get a Java
				// instance of its own registered Java class rather than the plain SODFile class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				// The handle is bound before the Java constructor body runs. Any callback the Java
				// constructor makes into overridden members can then find this managed peer.
				// TransferLocalRef lets the object take over the local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java constructor with the same signature
				// and arguments on the already-bound instance.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				// Only the adapter's local reference is deleted. The Java object may keep its own
				// references to the stream, and GC.KeepAlive stops p0 from being collected before
				// the Java call has finished using it.
				JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/constructor[@name='SODFile' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.Integer, byte[]&gt;'] and parameter[4][@type='byte[]'] and parameter[5][@type='java.security.cert.X509Certificate']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;[BLjava/security/cert/X509Certificate;)V", "")]
		public unsafe SODFile (string? p0, string? p1, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, byte[]?>? p2, byte[]? p3, global::Java.Security.Cert.X509Certificate? p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same two-phase creation as the stream constructor, but with five arguments: two
			// strings, a map, a byte array and an X509 certificate. The map and array are
			// converted to Java locals up front because JNI accepts only references.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr local_p0 = JNIEnv.NewString (p0);
			IntPtr local_p1 = JNIEnv.NewString (p1);
			IntPtr local_p2 = JavaDictionary<global::Java.Lang.Integer, byte[]>.ToLocalJniHandle (p2);
			// The byte array is converted to a Java byte[] local reference. Its contents are
			// synchronized back into p3 in the finally block.
			IntPtr local_p3 = JNIEnv.NewArray (p3);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (local_p1);
				__args [2] = new JniArgumentValue (local_p2);
				__args [3] = new JniArgumentValue (local_p3);
				// The certificate already wraps a Java object, so its own handle is passed without
				// a new local reference. A null p4 becomes a null JNI argument.
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;[BLjava/security/cert/X509Certificate;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;[BLjava/security/cert/X509Certificate;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
				JNIEnv.DeleteLocalRef (local_p1);
				JNIEnv.DeleteLocalRef (local_p2);
				// Runs only when an array was passed. The Java array's contents are copied back
				// into p3, so any changes the Java constructor made are visible to the caller, and
				// then the local reference is released.
				if (p3 != null) {
					JNIEnv.CopyArray (local_p3, p3);
					JNIEnv.DeleteLocalRef (local_p3);
				}
				// p2, p3 and p4 are kept alive to the end of the call. Their wrappers or handles
				// were passed to Java, and an early collection could finalize them while Java
				// still uses them.
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/constructor[@name='SODFile' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.Integer, byte[]&gt;'] and parameter[4][@type='java.security.PrivateKey'] and parameter[5][@type='java.security.cert.X509Certificate']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;)V", "")]
		public unsafe SODFile (string? p0, string? p1, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, byte[]?>? p2, global::Java.Security.IPrivateKey? p3, global::Java.Security.Cert.X509Certificate? p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Variant that hands the Java constructor a private key in place of the byte array. p3
			// is passed by its existing handle, so nothing extra needs deleting for it; only the
			// strings and the map are converted.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr local_p0 = JNIEnv.NewString (p0);
			IntPtr local_p1 = JNIEnv.NewString (p1);
			IntPtr local_p2 = JavaDictionary<global::Java.Lang.Integer, byte[]>.ToLocalJniHandle (p2);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (local_p1);
				__args [2] = new JniArgumentValue (local_p2);
				// IPrivateKey is cast to Java.Lang.Object to reach its Handle. This assumes the
				// key is backed by a Java object.
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
				JNIEnv.DeleteLocalRef (local_p1);
				// Three local references were created (p0, p1, p2), and exactly those three are
				// deleted here.
				JNIEnv.DeleteLocalRef (local_p2);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/constructor[@name='SODFile' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.Integer, byte[]&gt;'] and parameter[4][@type='java.security.PrivateKey'] and parameter[5][@type='java.security.cert.X509Certificate'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;)V", "")]
		public unsafe SODFile (string? p0, string? p1, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, byte[]?>? p2, global::Java.Security.IPrivateKey? p3, global::Java.Security.Cert.X509Certificate? p4, string? p5) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Extends the private-key variant with a sixth string argument, p5, which is marshaled
			// like p0 and p1.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr local_p0 = JNIEnv.NewString (p0);
			IntPtr local_p1 = JNIEnv.NewString (p1);
			IntPtr local_p2 = JavaDictionary<global::Java.Lang.Integer, byte[]>.ToLocalJniHandle (p2);
			// p5 becomes a fourth local reference, deleted with the others in the finally block.
			IntPtr local_p5 = JNIEnv.NewString (p5);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (local_p1);
				__args [2] = new JniArgumentValue (local_p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (local_p5);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
				JNIEnv.DeleteLocalRef (local_p1);
				JNIEnv.DeleteLocalRef (local_p2);
				JNIEnv.DeleteLocalRef (local_p5);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/constructor[@name='SODFile' and count(parameter)=8 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.Integer, byte[]&gt;'] and parameter[4][@type='java.security.PrivateKey'] and parameter[5][@type='java.security.cert.X509Certificate'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe SODFile (string? p0, string? p1, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, byte[]?>? p2, global::Java.Security.IPrivateKey? p3, global::Java.Security.Cert.X509Certificate? p4, string? p5, string? p6, string? p7) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Eight-argument variant that adds strings p5, p6 and p7 after the certificate. The
			// strings are converted to Java strings and released after construction, while the
			// map, key and certificate are kept alive.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr local_p0 = JNIEnv.NewString (p0);
			IntPtr local_p1 = JNIEnv.NewString (p1);
			IntPtr local_p2 = JavaDictionary<global::Java.Lang.Integer, byte[]>.ToLocalJniHandle (p2);
			IntPtr local_p5 = JNIEnv.NewString (p5);
			IntPtr local_p6 = JNIEnv.NewString (p6);
			IntPtr local_p7 = JNIEnv.NewString (p7);

			try {
				// Eight slots, one per constructor parameter and in the same order as the JNI
				// signature. A mismatch would pass arguments to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (local_p0);
				__args [1] = new JniArgumentValue (local_p1);
				__args [2] = new JniArgumentValue (local_p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue (local_p5);
				__args [6] = new JniArgumentValue (local_p6);
				__args [7] = new JniArgumentValue (local_p7);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/util/Map;Ljava/security/PrivateKey;Ljava/security/cert/X509Certificate;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (local_p0);
				JNIEnv.DeleteLocalRef (local_p1);
				JNIEnv.DeleteLocalRef (local_p2);
				JNIEnv.DeleteLocalRef (local_p5);
				JNIEnv.DeleteLocalRef (local_p6);
				JNIEnv.DeleteLocalRef (local_p7);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
				GC.KeepAlive (p4);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getDataGroupHashes' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer?, byte[]?>? DataGroupHashes {
			// Reads the map from the Java object. The Java method is looked up once by its
			// "name.signature" id and then cached by _members.
			[Register ("getDataGroupHashes", "()Ljava/util/Map;", "GetGetDataGroupHashesHandler")]
			get {
				const string __id = "getDataGroupHashes.()Ljava/util/Map;";
				// When this instance is a managed subclass, the call goes nonvirtually to
				// SODFile's own Java implementation, so a managed override that calls base does
				// not loop back into itself through Java.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java Map as an IDictionary with Integer keys and byte[]
				// values. TransferLocalRef hands the local reference to the wrapper, which
				// releases it.
				return JavaDictionary<global::Java.Lang.Integer, byte[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getDigestAlgorithm' and count(parameter)=0]"
		public virtual unsafe string? DigestAlgorithm {
			// Calls the Java getDigestAlgorithm method. The string is converted below and the
			// local reference is released during that conversion.
			[Register ("getDigestAlgorithm", "()Ljava/lang/String;", "GetGetDigestAlgorithmHandler")]
			get {
				const string __id = "getDigestAlgorithm.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getDigestEncryptionAlgorithm' and count(parameter)=0]"
		public virtual unsafe string? DigestEncryptionAlgorithm {
			// Calls the Java getDigestEncryptionAlgorithm method. The result is returned as a
			// managed string, with the same ownership handling as DigestAlgorithm.
			[Register ("getDigestEncryptionAlgorithm", "()Ljava/lang/String;", "GetGetDigestEncryptionAlgorithmHandler")]
			get {
				const string __id = "getDigestEncryptionAlgorithm.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getDocSigningCertificate' and count(parameter)=0]"
		public virtual unsafe global::Java.Security.Cert.X509Certificate? DocSigningCertificate {
			// Calls the Java getDocSigningCertificate method and returns the certificate as a
			// managed wrapper.
			[Register ("getDocSigningCertificate", "()Ljava/security/cert/X509Certificate;", "GetGetDocSigningCertificateHandler")]
			get {
				const string __id = "getDocSigningCertificate.()Ljava/security/cert/X509Certificate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject returns the existing managed peer for that Java object, or creates
				// one, and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Security.Cert.X509Certificate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getIssuerX500Principal' and count(parameter)=0]"
		public virtual unsafe global::Javax.Security.Auth.X500.X500Principal? IssuerX500Principal {
			// Calls the Java getIssuerX500Principal method and returns the principal as a managed
			// peer, with the same reference handling as DocSigningCertificate.
			[Register ("getIssuerX500Principal", "()Ljavax/security/auth/x500/X500Principal;", "GetGetIssuerX500PrincipalHandler")]
			get {
				const string __id = "getIssuerX500Principal.()Ljavax/security/auth/x500/X500Principal;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Javax.Security.Auth.X500.X500Principal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getLDSVersion' and count(parameter)=0]"
		public virtual unsafe string? LDSVersion {
			// Calls the Java getLDSVersion method and converts the string result.
			[Register ("getLDSVersion", "()Ljava/lang/String;", "GetGetLDSVersionHandler")]
			get {
				const string __id = "getLDSVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getSerialNumber' and count(parameter)=0]"
		public virtual unsafe global::Java.Math.BigInteger? SerialNumber {
			// Calls the Java getSerialNumber method. The value stays a Java BigInteger wrapper; it
			// is not converted to a .NET numeric type.
			[Register ("getSerialNumber", "()Ljava/math/BigInteger;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/math/BigInteger;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getSignerInfoDigestAlgorithm' and count(parameter)=0]"
		public virtual unsafe string? SignerInfoDigestAlgorithm {
			// Calls the Java getSignerInfoDigestAlgorithm method. The string is converted the same
			// way as DigestAlgorithm.
			[Register ("getSignerInfoDigestAlgorithm", "()Ljava/lang/String;", "GetGetSignerInfoDigestAlgorithmHandler")]
			get {
				const string __id = "getSignerInfoDigestAlgorithm.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getUnicodeVersion' and count(parameter)=0]"
		public virtual unsafe string? UnicodeVersion {
			// Calls the Java getUnicodeVersion method and converts the string result.
			[Register ("getUnicodeVersion", "()Ljava/lang/String;", "GetGetUnicodeVersionHandler")]
			get {
				const string __id = "getUnicodeVersion.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='checkDocSignature' and count(parameter)=1 and parameter[1][@type='java.security.cert.Certificate']]"
		[Register ("checkDocSignature", "(Ljava/security/cert/Certificate;)Z", "GetCheckDocSignature_Ljava_security_cert_Certificate_Handler")]
		public virtual unsafe bool CheckDocSignature (global::Java.Security.Cert.Certificate? p0)
		{
			// Forwards the certificate to Java's checkDocSignature and returns its boolean
			// unchanged. Any exception Java throws surfaces from this call.
			const string __id = "checkDocSignature.(Ljava/security/cert/Certificate;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The certificate's existing handle, or a null reference, is passed directly. No
				// local reference is created, so the finally block has nothing to delete.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A primitive boolean comes back, so there is no reference to take ownership of.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps p0 alive until the call returns, because Java was given only its raw
				// handle.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getEContent' and count(parameter)=0]"
		[Register ("getEContent", "()[B", "GetGetEContentHandler")]
		public virtual unsafe byte[]? GetEContent ()
		{
			// Calls the Java getEContent method and returns the Java byte[] result as a managed
			// byte array.
			const string __id = "getEContent.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray reads the Java byte[] into a managed byte array and releases the local
			// reference through TransferLocalRef. The typeof(byte) argument selects the element
			// type.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='getEncryptedDigest' and count(parameter)=0]"
		[Register ("getEncryptedDigest", "()[B", "GetGetEncryptedDigestHandler")]
		public virtual unsafe byte[]? GetEncryptedDigest ()
		{
			// Same pattern as GetEContent, applied to Java's getEncryptedDigest.
			const string __id = "getEncryptedDigest.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='readContent' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readContent", "(Ljava/io/InputStream;)V", "GetReadContent_Ljava_io_InputStream_Handler")]
		protected override unsafe void ReadContent (global::System.IO.Stream? p0)
		{
			// Overrides DataGroup's ReadContent so that reading is done by the Java SODFile
			// implementation, with the managed stream exposed to Java as an InputStream.
			const string __id = "readContent.(Ljava/io/InputStream;)V";
			IntPtr local_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				// The call returns nothing. Any data consumed from p0 is read by Java through the
				// adapter during this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The adapter's local reference is released and the managed stream is kept alive
				// until the Java read has finished.
				JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='SODFile']/method[@name='writeContent' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeContent", "(Ljava/io/OutputStream;)V", "GetWriteContent_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteContent (global::System.IO.Stream? p0)
		{
			// Overrides DataGroup's WriteContent so the Java implementation writes this file's
			// encoding into the managed stream, wrapped here as a Java OutputStream.
			const string __id = "writeContent.(Ljava/io/OutputStream;)V";
			IntPtr local_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (local_p0);
				// Java writes through the adapter into p0 during this call. Nothing is returned.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The same cleanup as ReadContent: delete the adapter's local reference and keep
				// p0 alive until the Java call has finished.
				JNIEnv.DeleteLocalRef (local_p0);
				GC.KeepAlive (p0);
			}
		}
	}
}
