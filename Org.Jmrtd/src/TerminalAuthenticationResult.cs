/*
 * Exposes the Java class org/jmrtd/TerminalAuthenticationResult to .NET. An object is built from a
 * chip authentication result, a CVC principal, a list of card-verifiable certificates, a private
 * key, a string and a byte array, and the getters return values of those same types. Each getter
 * calls its Java method by JNI signature through _members. It then turns the returned local
 * reference into a managed peer, list, string or byte array, and that object takes over the
 * reference. For calls from Java, each getter has a cached delegate and an n_ method, which turn
 * the managed value back into a new JNI reference. The constructor first converts the list, string
 * and array into temporary Java objects and releases them after the call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#nullable restore

namespace Org.Jmrtd
{
	/// <summary>
	/// <para>An instance of the class <see cref="T:Org.Jmrtd.TerminalAuthenticationResult" /> encapsulates the result of executing the Terminal authentication protocol.</para>
	/// </summary>
	/// <remarks><format type="text/markdown"><![CDATA[[Javadoc](http://jmrtd.org/javadoc/0.7.7/org/jmrtd/TerminalAuthenticationResult.html)]]></format></remarks>
	[global::Android.Runtime.Register ("org/jmrtd/TerminalAuthenticationResult", DoNotGenerateAcw=true)]
	public class TerminalAuthenticationResult : global::Java.Lang.Object {
		/// <summary>
		/// Holds the delegate around n_GetCAReference. It is built on first request by
		/// GetGetCAReferenceHandler and then reused.
		/// </summary>
		static Delegate? cb_getCAReference;
#pragma warning disable 1591
		/// <summary>
		/// Calls Java getCAReference and wraps the returned CVCPrincipal. TransferLocalRef gives
		/// the call's local reference to the peer.
		/// </summary>
		public virtual unsafe global::Org.Jmrtd.Cert.CVCPrincipal CAReference {
			[global::Android.Runtime.Register ("getCAReference", "()Lorg/jmrtd/cert/CVCPrincipal;", "GetGetCAReferenceHandler")]
			get {
				const string __id = "getCAReference.()Lorg/jmrtd/cert/CVCPrincipal;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cert.CVCPrincipal> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_GetCVCertificates. It is built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getCVCertificates;
#pragma warning disable 1591
		/// <summary>
		/// Calls Java getCVCertificates. JavaList.FromJniHandle wraps the returned java.util.List
		/// as a managed IList of CardVerifiableCertificate and takes over its local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Org.Jmrtd.Cert.CardVerifiableCertificate> CVCertificates {
			[global::Android.Runtime.Register ("getCVCertificates", "()Ljava/util/List;", "GetGetCVCertificatesHandler")]
			get {
				const string __id = "getCVCertificates.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Org.Jmrtd.Cert.CardVerifiableCertificate>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_GetChipAuthenticationResult. It is built on first request
		/// and then reused.
		/// </summary>
		static Delegate? cb_getChipAuthenticationResult;
#pragma warning disable 1591
		/// <summary>
		/// Calls Java getChipAuthenticationResult and wraps the returned object as a
		/// ChipAuthenticationResult peer.
		/// </summary>
		public virtual unsafe global::Org.Jmrtd.ChipAuthenticationResult ChipAuthenticationResult {
			[global::Android.Runtime.Register ("getChipAuthenticationResult", "()Lorg/jmrtd/ChipAuthenticationResult;", "GetGetChipAuthenticationResultHandler")]
			get {
				const string __id = "getChipAuthenticationResult.()Lorg/jmrtd/ChipAuthenticationResult;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.ChipAuthenticationResult> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_GetDocumentNumber. It is built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getDocumentNumber;
#pragma warning disable 1591
		/// <summary>
		/// Calls Java getDocumentNumber. JNIEnv.GetString turns the returned java.lang.String into
		/// a .NET string and takes over the local reference. The property is typed string? so it
		/// can be null.
		/// </summary>
		public virtual unsafe string? DocumentNumber {
			[global::Android.Runtime.Register ("getDocumentNumber", "()Ljava/lang/String;", "GetGetDocumentNumberHandler")]
			get {
				const string __id = "getDocumentNumber.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_GetTerminalKey. It is built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getTerminalKey;
#pragma warning disable 1591
		/// <summary>
		/// Calls Java getTerminalKey and returns the java.security.PrivateKey as an IPrivateKey
		/// peer.
		/// </summary>
		public virtual unsafe global::Java.Security.IPrivateKey TerminalKey {
			[global::Android.Runtime.Register ("getTerminalKey", "()Ljava/security/PrivateKey;", "GetGetTerminalKeyHandler")]
			get {
				const string __id = "getTerminalKey.()Ljava/security/PrivateKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Security.IPrivateKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_GetCardChallenge. It is built on first request and then
		/// reused.
		/// </summary>
		static Delegate? cb_getCardChallenge;
#pragma warning disable 1591
		/// <summary>
		/// A method, not a property, because it returns an array. JNIEnv.GetArray with typeof(byte)
		/// turns the returned Java byte[] into a .NET byte[].
		/// </summary>
		[global::Android.Runtime.Register ("getCardChallenge", "()[B", "GetGetCardChallengeHandler")]
		public virtual unsafe byte[] GetCardChallenge ()
		{
			const string __id = "getCardChallenge.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
#pragma warning restore 1591

		/// <summary>
		/// Gives the JNI class reference of org/jmrtd/TerminalAuthenticationResult from _members.
		/// The `new` hides the inherited member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points member lookups at this class's table so the getters resolve against
		/// org/jmrtd/TerminalAuthenticationResult.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle of this binding level to the Java.Lang.Object base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members for this binding level.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer decides whether this peer takes over the JNI
		/// reference it is given.
		/// </summary>
		protected TerminalAuthenticationResult (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object from six values. The JNI signature fixes their order:
		/// ChipAuthenticationResult, CVCPrincipal, List, PrivateKey, String, byte[].
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lorg/jmrtd/ChipAuthenticationResult;Lorg/jmrtd/cert/CVCPrincipal;Ljava/util/List;Ljava/security/PrivateKey;Ljava/lang/String;[B)V", "")]
		public unsafe TerminalAuthenticationResult (global::Org.Jmrtd.ChipAuthenticationResult? p0, global::Org.Jmrtd.Cert.CVCPrincipal? p1, global::System.Collections.Generic.IList<global::Org.Jmrtd.Cert.CardVerifiableCertificate>? p2, global::Java.Security.IPrivateKey? p3, string? p4, byte[]? p5) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this object to a Java
			// instance, so no second Java object is created.
			if (Handle != global::System.IntPtr.Zero)
				return;
		
			// The list, string and array have no Java handle yet. Each is turned into a local JNI
			// reference before the call, and all three are released in the finally block.
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Org.Jmrtd.Cert.CardVerifiableCertificate>.ToLocalJniHandle (p2);
			IntPtr native_p4 = global::Android.Runtime.JNIEnv.NewString (p4);
			IntPtr native_p5 = global::Android.Runtime.JNIEnv.NewArray (p5);
			try {
				// Fills six stack slots in constructor-signature order. A null peer argument
				// becomes a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				// StartCreateInstance makes the Java object and SetHandle binds this peer to it.
				// Only after that does FinishCreateInstance run the Java constructor with __args.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/ChipAuthenticationResult;Lorg/jmrtd/cert/CVCPrincipal;Ljava/util/List;Ljava/security/PrivateKey;Ljava/lang/String;[B)V", GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/ChipAuthenticationResult;Lorg/jmrtd/cert/CVCPrincipal;Ljava/util/List;Ljava/security/PrivateKey;Ljava/lang/String;[B)V", this, __args);
			} finally {
				// Releases the temporary list and string references whether construction succeeded
				// or threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p4);
				// When p5 was given, CopyArray writes the Java array's contents back into p5
				// before the reference is released, so changes Java made during the constructor
				// show in the caller's array.
				if (p5 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p5, p5);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p5);
				}
				// Keeps the managed arguments alive until the Java call has finished using their
				// handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p2);
				global::System.GC.KeepAlive (p3);
				global::System.GC.KeepAlive (p5);
			}
		}

		/// <summary>
		/// Builds the delegate around n_GetCAReference on first call and reuses it after that.
		/// </summary>
		static Delegate GetGetCAReferenceHandler ()
		{
			if (cb_getCAReference == null)
				cb_getCAReference = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCAReference);
			return cb_getCAReference;
		}

		/// <summary>
		/// Runs when Java calls getCAReference on an object with a managed peer. It reads the C#
		/// CAReference property and returns it as a new local reference.
		/// </summary>
		static IntPtr n_GetCAReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CAReference);
		}

		static Delegate GetGetCVCertificatesHandler ()
		{
			if (cb_getCVCertificates == null)
				cb_getCVCertificates = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCVCertificates);
			return cb_getCVCertificates;
		}

		/// <summary>
		/// Turns the managed IList from the CVCertificates property into a local java.util.List
		/// reference for the Java caller.
		/// </summary>
		static IntPtr n_GetCVCertificates (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Org.Jmrtd.Cert.CardVerifiableCertificate>.ToLocalJniHandle (__this.CVCertificates);
		}

		static Delegate GetGetChipAuthenticationResultHandler ()
		{
			if (cb_getChipAuthenticationResult == null)
				cb_getChipAuthenticationResult = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChipAuthenticationResult);
			return cb_getChipAuthenticationResult;
		}

		/// <summary>
		/// Returns the managed ChipAuthenticationResult to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetChipAuthenticationResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ChipAuthenticationResult);
		}

		static Delegate GetGetDocumentNumberHandler ()
		{
			if (cb_getDocumentNumber == null)
				cb_getDocumentNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDocumentNumber);
			return cb_getDocumentNumber;
		}

		/// <summary>
		/// JNIEnv.NewString builds a java.lang.String from the DocumentNumber property and returns
		/// it as a local reference.
		/// </summary>
		static IntPtr n_GetDocumentNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewString (__this.DocumentNumber);
		}

		static Delegate GetGetTerminalKeyHandler ()
		{
			if (cb_getTerminalKey == null)
				cb_getTerminalKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTerminalKey);
			return cb_getTerminalKey;
		}

		/// <summary>
		/// Returns the managed TerminalKey to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTerminalKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.TerminalKey);
		}

		static Delegate GetGetCardChallengeHandler ()
		{
			if (cb_getCardChallenge == null)
				cb_getCardChallenge = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCardChallenge);
			return cb_getCardChallenge;
		}

		/// <summary>
		/// Calls GetCardChallenge, which may be overridden. JNIEnv.NewArray builds a Java byte[]
		/// from the result for the caller.
		/// </summary>
		static IntPtr n_GetCardChallenge (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.TerminalAuthenticationResult __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.TerminalAuthenticationResult> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetCardChallenge ());
		}

		/// <summary>
		/// Ties org/jmrtd/TerminalAuthenticationResult to this managed type. All getters, the
		/// constructor and class_ref go through this table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/jmrtd/TerminalAuthenticationResult", typeof (TerminalAuthenticationResult));
	}
}
