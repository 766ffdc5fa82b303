/*
 * Gives .NET code access to a Java chip authentication info object: it can be built from a string
 * and an int, with or without a BigInteger key id, and then read through KeyId and
 * ObjectIdentifier. Each constructor and getter is a single JNI call resolved through the shared
 * _members table by name and signature. String arguments become local references that are freed in
 * finally blocks, while the BigInteger passes its existing handle. CheckFields is a protected
 * virtual forward to the Java checkFields method. The cb_/n_ pairs let Java reach managed
 * overrides of getKeyId, getObjectIdentifier and checkFields.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Lds;


	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ChipAuthenticationInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/ChipAuthenticationInfo", DoNotGenerateAcw=true)]
	public class ChipAuthenticationInfo : global::Org.Jmrtd.Lds.SecurityInfo {
		/// <summary>
		/// Bound to the Java field VERSION_NUM; as a const its value is copied into calling code
		/// when that code is built.
		/// </summary>
		[Register ("VERSION_NUM")]
		public const int VersionNum = 1;

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/ChipAuthenticationInfo", typeof (ChipAuthenticationInfo));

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

		protected ChipAuthenticationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The two-argument form sends only the string and int; the Java side decides what KeyId
		/// reads back for an object built this way.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		public unsafe ChipAuthenticationInfo (string? p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means this managed peer is wrapping a Java object that already
			// exists, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Argument order in __args must follow the signature string: String, then int, then
		/// BigInteger.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;ILjava/math/BigInteger;)V", "")]
		public unsafe ChipAuthenticationInfo (string? p0, int p1, global::Java.Math.BigInteger? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// A null p2 is passed to Java as a null reference; otherwise the wrapper's own
				// handle is used directly, with no new local reference, so nothing for it is freed
				// in finally.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;ILjava/math/BigInteger;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;ILjava/math/BigInteger;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Only the string was given a new local reference, so only it is deleted;
				// KeepAlive stops p2 from being collected, and its handle released, before the
				// Java constructor has finished with it.
				global::System.GC.KeepAlive (p2);
			}
		}

		static Delegate? cb_getKeyId;
#pragma warning disable 0169
		/// <summary>
		/// Made once and cached; the getKeyId registration names this handler so the runtime can
		/// bind Java calls to n_GetKeyId.
		/// </summary>
		static Delegate GetGetKeyIdHandler ()
		{
			if (cb_getKeyId is null)
				cb_getKeyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKeyId);
			return cb_getKeyId;
		}

		static IntPtr n_GetKeyId (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.ChipAuthenticationInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ChipAuthenticationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed KeyId value, possibly from a subclass override, is handed back to Java
			// as a new local reference, or as null when the property returns null.
			return JNIEnv.ToLocalJniHandle (__this.KeyId);
		}
#pragma warning restore 0169

		static Delegate? cb_getObjectIdentifier;
#pragma warning disable 0169
		static Delegate GetGetObjectIdentifierHandler ()
		{
			if (cb_getObjectIdentifier is null)
				cb_getObjectIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetObjectIdentifier);
			return cb_getObjectIdentifier;
		}

		static IntPtr n_GetObjectIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.ChipAuthenticationInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ChipAuthenticationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ObjectIdentifier);
		}
#pragma warning restore 0169

		static Delegate? cb_checkFields;
#pragma warning disable 0169
		static Delegate GetCheckFieldsHandler ()
		{
			if (cb_checkFields is null)
				cb_checkFields = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_CheckFields);
			// Cached after first use like the other handlers, and reached only through the
			// checkFields registration.
			return cb_checkFields;
		}

		static void n_CheckFields (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.Lds.ChipAuthenticationInfo __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Lds.ChipAuthenticationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java calls to checkFields on a managed subclass land here, so a C# override of
			// CheckFields runs in place of the Java method.
			__this.CheckFields ();
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Math.BigInteger? KeyId {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ChipAuthenticationInfo']/method[@name='getKeyId' and count(parameter)=0]"
			[Register ("getKeyId", "()Ljava/math/BigInteger;", "GetGetKeyIdHandler")]
			get {
				const string __id = "getKeyId.()Ljava/math/BigInteger;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper lookup, which takes
				// ownership of it; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<global::Java.Math.BigInteger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public override unsafe string? ObjectIdentifier {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ChipAuthenticationInfo']/method[@name='getObjectIdentifier' and count(parameter)=0]"
			[Register ("getObjectIdentifier", "()Ljava/lang/String;", "GetGetObjectIdentifierHandler")]
			get {
				const string __id = "getObjectIdentifier.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Overrides the SecurityInfo property, but still calls the Java method virtually,
				// so the result comes from the most derived Java implementation.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='ChipAuthenticationInfo']/method[@name='checkFields' and count(parameter)=0]"
		[Register ("checkFields", "()V", "GetCheckFieldsHandler")]
		protected virtual unsafe void CheckFields ()
		{
			// No arguments are passed, so the args pointer is null; the call is virtual and
			// reaches a Java subclass override, while any Java exception it throws is passed back
			// to the .NET caller.
			const string __id = "checkFields.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
