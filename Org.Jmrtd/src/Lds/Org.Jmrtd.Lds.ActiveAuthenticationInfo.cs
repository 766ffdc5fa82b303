/*
 * Exposes a Java class from the org.jmrtd.lds package to .NET by forwarding each member through
 * JNI, with the Java object doing the real work. Construction, property reads and the static
 * lookup are all resolved by Java name and signature through the shared _members table. Strings
 * cross the boundary as JNI local references that are created on the way in and released in
 * finally blocks. The cb_/n_ pairs run the other way: when Java calls a getter on a managed
 * subclass, the runtime enters n_GetObjectIdentifier or n_GetSignatureAlgorithmOID, which call the
 * managed override and hand a new Java string back.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds;


	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ActiveAuthenticationInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/ActiveAuthenticationInfo", DoNotGenerateAcw=true)]
	public class ActiveAuthenticationInfo : global::Org.Jmrtd.Lds.SecurityInfo {
		/// <summary>
		/// Each OID constant is registered against the Java field of the same name, so both sides
		/// refer to one value; as C# consts, the values are copied into calling code when that code
		/// is built.
		/// </summary>
		[Register ("ECDSA_PLAIN_RIPEMD160_OID")]
		public const string EcdsaPlainRipemd160Oid = "0.4.0.127.0.7.1.1.4.1.6";

		[Register ("ECDSA_PLAIN_SHA1_OID")]
		public const string EcdsaPlainSha1Oid = "0.4.0.127.0.7.1.1.4.1.1";

		[Register ("ECDSA_PLAIN_SHA224_OID")]
		public const string EcdsaPlainSha224Oid = "0.4.0.127.0.7.1.1.4.1.2";

		[Register ("ECDSA_PLAIN_SHA256_OID")]
		public const string EcdsaPlainSha256Oid = "0.4.0.127.0.7.1.1.4.1.3";

		[Register ("ECDSA_PLAIN_SHA384_OID")]
		public const string EcdsaPlainSha384Oid = "0.4.0.127.0.7.1.1.4.1.4";

		[Register ("ECDSA_PLAIN_SHA512_OID")]
		public const string EcdsaPlainSha512Oid = "0.4.0.127.0.7.1.1.4.1.5";

		/// <summary>
		/// Each of the six per-hash OIDs above is this prefix followed by one more arc, 1 through
		/// 6, so a prefix check on this string matches all of them.
		/// </summary>
		[Register ("ECDSA_PLAIN_SIGNATURES")]
		public const string EcdsaPlainSignatures = "0.4.0.127.0.7.1.1.4.1";

		/// <summary>
		/// Registered against the Java field VERSION_NUM and, like the OIDs, copied into callers as
		/// a constant.
		/// </summary>
		[Register ("VERSION_NUM")]
		public const int VersionNum = 1;

		/// <summary>
		/// One lookup table per class: each member below resolves its Java method by the name and
		/// signature string it passes to this table, and class_ref, JniPeerMembers and the
		/// Threshold properties all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/ActiveAuthenticationInfo", typeof (ActiveAuthenticationInfo));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the handle's reference
		/// now belongs to this wrapper or stays with the caller.
		/// </summary>
		protected ActiveAuthenticationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ActiveAuthenticationInfo']/constructor[@name='ActiveAuthenticationInfo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ActiveAuthenticationInfo (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java object was created first and this managed
			// peer is only being attached to it; calling the Java constructor again would make a
			// second object.
			if (Handle != IntPtr.Zero)
				return;

			// A null p0 gives a null Java string, and the Java constructor receives that as its
			// argument.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance makes the Java object, and SetHandle binds it to this
				// wrapper before FinishCreateInstance runs, so a callback raised during
				// construction can find its managed peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// The finally block frees the local string reference even when construction
				// throws, which keeps the thread's limited local-reference table from filling up.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getObjectIdentifier;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built only on the first request and then cached, so every registration
		/// gets the same instance; the Register attribute on the matching getter names this method
		/// as its source.
		/// </summary>
		static Delegate GetGetObjectIdentifierHandler ()
		{
			if (cb_getObjectIdentifier is null)
				cb_getObjectIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObjectIdentifier);
			return cb_getObjectIdentifier;
		}

		static IntPtr n_GetObjectIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the caller's reference alone, since Java still owns
			// native__this; the lookup returns the managed peer, so an override in a subclass is
			// the code that runs.
			global::Org.Jmrtd.Lds.ActiveAuthenticationInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ActiveAuthenticationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ObjectIdentifier);
		}
#pragma warning restore 0169

		public override unsafe string? ObjectIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ActiveAuthenticationInfo']/method[@name='getObjectIdentifier' and count(parameter)=0]"
			[Register ("getObjectIdentifier", "()Ljava/lang/String;", "GetGetObjectIdentifierHandler")]
			get {
				const string __id = "getObjectIdentifier.()Ljava/lang/String;";
				// A virtual call, so a Java subclass that overrides getObjectIdentifier supplies
				// the value; TransferLocalRef lets GetString free the returned reference, and a
				// null Java string comes back as null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getSignatureAlgorithmOID;
#pragma warning disable 0169
		static Delegate GetGetSignatureAlgorithmOIDHandler ()
		{
			if (cb_getSignatureAlgorithmOID is null)
				cb_getSignatureAlgorithmOID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignatureAlgorithmOID);
			return cb_getSignatureAlgorithmOID;
		}

		static IntPtr n_GetSignatureAlgorithmOID (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.ActiveAuthenticationInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ActiveAuthenticationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SignatureAlgorithmOID);
		}
#pragma warning restore 0169

		public virtual unsafe string? SignatureAlgorithmOID {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ActiveAuthenticationInfo']/method[@name='getSignatureAlgorithmOID' and count(parameter)=0]"
			[Register ("getSignatureAlgorithmOID", "()Ljava/lang/String;", "GetGetSignatureAlgorithmOIDHandler")]
			get {
				const string __id = "getSignatureAlgorithmOID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Static counterpart of the getters: it sends p0 to the Java class and frees the argument
		/// string in finally; whatever Java returns, including null, is passed back unchanged.
		/// </summary>
		[Register ("lookupMnemonicByOID", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public unsafe static string? LookupMnemonicByOID (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("lookupMnemonicByOID.(Ljava/lang/String;)Ljava/lang/String;", __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
