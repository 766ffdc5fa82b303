/*
 * Read-only managed view of a Java status-line object with three values: the HTTP version string,
 * the reason phrase and the integer status code. Each property getter calls the matching Java
 * getter by name and signature through the shared peer members. String results arrive as local
 * references and become managed strings, while the status code comes back as a plain `int` with no
 * handle involved. For each getter there is also a lazily built delegate and an `n_` callback,
 * which let Java read the value from a managed override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='StatusLine']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/StatusLine", DoNotGenerateAcw=true)]
	public class StatusLine : global::Java.Lang.Object {
		/// <summary>
		/// One static peer-member table for this class, used by all three getters for their method
		/// lookups.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/StatusLine", typeof (StatusLine));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Lets the runtime tell whether an instance is exactly this Java class or a managed
			// subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java handle; no Java object is created here.
		/// </summary>
		protected StatusLine (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Built on first request by the handler below and cached for later registrations.
		/// </summary>
		static Delegate? cb_getHttpVersion;
#pragma warning disable 0169
		static global::System.Delegate GetGetHttpVersionHandler ()
		{
			if (cb_getHttpVersion is null)
				cb_getHttpVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHttpVersion);
			return cb_getHttpVersion;
		}

		/// <summary>
		/// Java-side entry: it reads the managed property (an override if one exists) and returns a
		/// new Java string reference to the caller.
		/// </summary>
		static nint n_GetHttpVersion (IntPtr jnienv, nint native__this)
		{
			// `DoNotTransfer`, because the receiver handle belongs to the JNI caller.
			global::Com.Melnodex.Onboarding.Websocket.StatusLine __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.StatusLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.HttpVersion);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='StatusLine']/method[@name='getHttpVersion' and count(parameter)=0]"
		public virtual unsafe string? HttpVersion {
			[Register ("getHttpVersion", "()Ljava/lang/String;", "GetGetHttpVersionHandler")]
			get {
				const string __id = "getHttpVersion.()Ljava/lang/String;";
				// No arguments are passed, so the argument pointer is null; the key string has to
				// match the Java name and signature exactly.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` lets the conversion free the returned local reference after
				// reading it; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getReasonPhrase;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the other getters, kept separate so each method has its own
		/// delegate.
		/// </summary>
		static global::System.Delegate GetGetReasonPhraseHandler ()
		{
			if (cb_getReasonPhrase is null)
				cb_getReasonPhrase = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetReasonPhrase);
			return cb_getReasonPhrase;
		}

		static nint n_GetReasonPhrase (IntPtr jnienv, nint native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.StatusLine __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.StatusLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed value may be null; the returned handle is then expected to represent a
			// Java null.
			return JNIEnv.NewString (__this.ReasonPhrase);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='StatusLine']/method[@name='getReasonPhrase' and count(parameter)=0]"
		public virtual unsafe string? ReasonPhrase {
			[Register ("getReasonPhrase", "()Ljava/lang/String;", "GetGetReasonPhraseHandler")]
			get {
				const string __id = "getReasonPhrase.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for the `int` getter, which uses a signature that returns a primitive instead
		/// of an object handle.
		/// </summary>
		static Delegate? cb_getStatusCode;
#pragma warning disable 0169
		static global::System.Delegate GetGetStatusCodeHandler ()
		{
			if (cb_getStatusCode is null)
				cb_getStatusCode = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStatusCode);
			return cb_getStatusCode;
		}

		static int n_GetStatusCode (IntPtr jnienv, nint native__this)
		{
			global::Com.Melnodex.Onboarding.Websocket.StatusLine __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.StatusLine> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A primitive `int` goes straight back to Java, so there is no handle to create or
			// free.
			return __this.StatusCode;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='StatusLine']/method[@name='getStatusCode' and count(parameter)=0]"
		public virtual unsafe int StatusCode {
			[Register ("getStatusCode", "()I", "GetGetStatusCodeHandler")]
			get {
				const string __id = "getStatusCode.()I";
				// Calls the Java getter with `Int32` marshalling; no local reference is produced,
				// so there is nothing to release.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
