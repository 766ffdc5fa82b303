/*
 * Lets managed code and Java share one Java event-manager object through JNI, in both directions.
 * Each C# event method, and SetWebSocket, packs its arguments into a JniArgumentValue array and
 * invokes the Java method named by its __id string. Calls from Java into a managed subclass arrive
 * at the static n_ callbacks, which unwrap the JNI references and then call the virtual C# method.
 * The runtime obtains those callbacks as lazily cached delegates from the Get...Handler methods.
 * All class, field and method lookups go through the one static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Text;

namespace Com.Melnodex.Onboarding.Webrtc.Websocket
{
    /// <summary>
    /// The Register name ties this type to the existing Java class, and DoNotGenerateAcw means no
    /// Java wrapper class is emitted for this type itself.
    /// </summary>
    [Register("com/melnodex/onboarding/webrtc/websocket/EventManagerImpl", DoNotGenerateAcw = true)]
    public class EventManagerImpl : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager
    {
        /// <summary>
        /// Shared by every instance, this table resolves and caches JNI class, field and method IDs
        /// keyed by the name-and-signature strings used below.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/webrtc/websocket/EventManagerImpl", typeof (EventManagerImpl));

		/// <summary>
		/// Mirrors the Java instance field TAG, and nothing is cached on the managed side, so every
		/// get or set is a JNI field access.
		/// </summary>
		[Register ("TAG")]
		protected string Tag {
			get {
				// GetObjectValue yields a local reference, and TransferLocalRef lets GetString
				// free it after copying the text, so repeated reads do not pile up local
				// references.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("TAG.Ljava/lang/String;", this).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString creates a Java string as a local reference, and the field keeps its
				// own reference to it, so the local one is deleted in finally even when SetValue
				// throws.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("TAG.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the resolved Java class, exposed to other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists, and transfer states whether this wrapper
		/// takes over the passed reference or only borrows it.
		/// </summary>
		protected EventManagerImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe EventManagerImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created and bound this peer, so
			// building a second Java object here would orphan one of them.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() rather than typeof, so a managed subclass gets an instance of its own Java
			// class and Java calls reach its overrides.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// Binds the new Java object to this wrapper before FinishCreateInstance completes
			// construction with the same "()V" signature, so these three calls must keep this
			// order.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Caches the delegate for Java's filterEventDispatched callback, which is created on first
		/// request and then reused for the life of the process.
		/// </summary>
		static Delegate? cb_filterEventDispatched_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Its name is the third Register argument on FilterEventDispatched, and the runtime looks
		/// it up by that name when wiring Java native methods to managed code.
		/// </summary>
		static Delegate GetFilterEventDispatched_Lorg_json_JSONObject_Handler ()
		{
			if (cb_filterEventDispatched_Lorg_json_JSONObject_ == null)
				cb_filterEventDispatched_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FilterEventDispatched_Lorg_json_JSONObject_);
			return cb_filterEventDispatched_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Entry point when Java calls filterEventDispatched on an object whose managed peer may
		/// override it, with native__this and native__params arriving as raw JNI references.
		/// </summary>
		static void n_FilterEventDispatched_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			// DoNotTransfer because JNI argument references belong to the Java caller's frame, and
			// the wrapper must not delete them.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null JSONObject from Java comes back null here and is handed on as null.
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so an override in a managed subclass runs instead of the forwarding
			// body below.
			__this.FilterEventDispatched (n__params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Binds to the Java method filterEventDispatched(JSONObject) returning void.
		/// </summary>
		[global::Android.Runtime.Register ("filterEventDispatched", "(Lorg/json/JSONObject;)V", "GetFilterEventDispatched_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void FilterEventDispatched (global::Org.Json.JSONObject? @params)
		{
			const string __id = "filterEventDispatched.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null, and otherwise the handle of the existing Java
				// JSONObject is passed, so the JSON is not copied or reserialised.
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				// For an instance of this exact type the call dispatches virtually in Java, and
				// for a managed subclass it calls the Java implementation non-virtually so an
				// override calling base does not loop back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the wrapper reachable until the JNI call returns, so its finalizer cannot
				// release the handle while Java is still using it.
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Caches the delegate for Java's iceCandidateEvent callback, which follows the same lazy
		/// creation as the other cb_ fields.
		/// </summary>
		static Delegate? cb_iceCandidateEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetIceCandidateEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_iceCandidateEvent_Lorg_json_JSONObject_ == null)
				cb_iceCandidateEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_IceCandidateEvent_Lorg_json_JSONObject_);
			return cb_iceCandidateEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for iceCandidateEvent, which unwraps this and the JSONObject
		/// without taking ownership of either reference.
		/// </summary>
		static void n_IceCandidateEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.IceCandidateEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("iceCandidateEvent", "(Lorg/json/JSONObject;)V", "GetIceCandidateEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void IceCandidateEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "iceCandidateEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_mediaError_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetMediaError_Lorg_json_JSONObject_Handler ()
		{
			if (cb_mediaError_Lorg_json_JSONObject_ == null)
				cb_mediaError_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MediaError_Lorg_json_JSONObject_);
			return cb_mediaError_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for mediaError, where a null JSONObject from Java reaches
		/// MediaError as null.
		/// </summary>
		static void n_MediaError_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.MediaError (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("mediaError", "(Lorg/json/JSONObject;)V", "GetMediaError_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void MediaError (global::Org.Json.JSONObject? @params)
		{
			const string __id = "mediaError.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_participantJoinedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantJoinedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantJoinedEvent_Lorg_json_JSONObject_ == null)
				cb_participantJoinedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantJoinedEvent_Lorg_json_JSONObject_);
			return cb_participantJoinedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for participantJoinedEvent, after which the virtual
		/// ParticipantJoinedEvent runs.
		/// </summary>
		static void n_ParticipantJoinedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.ParticipantJoinedEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("participantJoinedEvent", "(Lorg/json/JSONObject;)V", "GetParticipantJoinedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ParticipantJoinedEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "participantJoinedEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_participantLeftEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantLeftEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantLeftEvent_Lorg_json_JSONObject_ == null)
				cb_participantLeftEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantLeftEvent_Lorg_json_JSONObject_);
			return cb_participantLeftEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for participantLeftEvent.
		/// </summary>
		static void n_ParticipantLeftEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.ParticipantLeftEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("participantLeftEvent", "(Lorg/json/JSONObject;)V", "GetParticipantLeftEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ParticipantLeftEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "participantLeftEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_participantPublishedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantPublishedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantPublishedEvent_Lorg_json_JSONObject_ == null)
				cb_participantPublishedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantPublishedEvent_Lorg_json_JSONObject_);
			return cb_participantPublishedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for participantPublishedEvent.
		/// </summary>
		static void n_ParticipantPublishedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.ParticipantPublishedEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("participantPublishedEvent", "(Lorg/json/JSONObject;)V", "GetParticipantPublishedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void ParticipantPublishedEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "participantPublishedEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_recordingStartedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetRecordingStartedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_recordingStartedEvent_Lorg_json_JSONObject_ == null)
				cb_recordingStartedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RecordingStartedEvent_Lorg_json_JSONObject_);
			return cb_recordingStartedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for recordingStartedEvent.
		/// </summary>
		static void n_RecordingStartedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordingStartedEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("recordingStartedEvent", "(Lorg/json/JSONObject;)V", "GetRecordingStartedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void RecordingStartedEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "recordingStartedEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_recordingStoppedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetRecordingStoppedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_recordingStoppedEvent_Lorg_json_JSONObject_ == null)
				cb_recordingStoppedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RecordingStoppedEvent_Lorg_json_JSONObject_);
			return cb_recordingStoppedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for recordingStoppedEvent.
		/// </summary>
		static void n_RecordingStoppedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.RecordingStoppedEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("recordingStoppedEvent", "(Lorg/json/JSONObject;)V", "GetRecordingStoppedEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void RecordingStoppedEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "recordingStoppedEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		static Delegate? cb_sendMessageEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSendMessageEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_sendMessageEvent_Lorg_json_JSONObject_ == null)
				cb_sendMessageEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendMessageEvent_Lorg_json_JSONObject_);
			return cb_sendMessageEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for sendMessageEvent.
		/// </summary>
		static void n_SendMessageEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.SendMessageEvent (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("sendMessageEvent", "(Lorg/json/JSONObject;)V", "GetSendMessageEvent_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void SendMessageEvent (global::Org.Json.JSONObject? @params)
		{
			const string __id = "sendMessageEvent.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Caches the delegate for Java's setWebSocket callback, the only one here whose argument
		/// is a CustomWebSocket rather than a JSONObject.
		/// </summary>
		static Delegate? cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
#pragma warning disable 0169
		static Delegate GetSetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_Handler ()
		{
			if (cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ == null)
				cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_);
			return cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
		}

		static void n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webSocket)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java socket reference as a managed CustomWebSocket without taking
			// ownership of it, and a null socket from Java arrives as null.
			var n_webSocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket> (native_webSocket, JniHandleOwnership.DoNotTransfer)!;
			__this.SetWebSocket (n_webSocket);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V", "GetSetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_Handler")]
		public virtual unsafe void SetWebSocket (global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? webSocket)
		{
			const string __id = "setWebSocket.(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the socket's existing Java handle, so Java and managed code refer to the
				// same socket object.
				__args [0] = new JniArgumentValue ((webSocket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webSocket).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (webSocket);
			}
		}

		static Delegate? cb_streamPropertyChanged_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetStreamPropertyChanged_Lorg_json_JSONObject_Handler ()
		{
			if (cb_streamPropertyChanged_Lorg_json_JSONObject_ == null)
				cb_streamPropertyChanged_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StreamPropertyChanged_Lorg_json_JSONObject_);
			return cb_streamPropertyChanged_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed path for streamPropertyChanged.
		/// </summary>
		static void n_StreamPropertyChanged_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.StreamPropertyChanged (n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("streamPropertyChanged", "(Lorg/json/JSONObject;)V", "GetStreamPropertyChanged_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void StreamPropertyChanged (global::Org.Json.JSONObject? @params)
		{
			const string __id = "streamPropertyChanged.(Lorg/json/JSONObject;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (@params);
			}
		}

		/// <summary>
		/// Caches the delegate for Java's undefined callback, which takes a string and a
		/// JSONObject.
		/// </summary>
		static Delegate? cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUndefined_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Undefined_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		static void n_Undefined_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method, IntPtr native__params)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.EventManagerImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString with DoNotTransfer copies the Java string into a .NET string and leaves
			// the caller's reference alone.
			var n_method = global::Android.Runtime.JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer)!;
			var n__params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer)!;
			__this.Undefined (n_method, n__params);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("undefined", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetUndefined_Ljava_lang_String_Lorg_json_JSONObject_Handler")]
		public virtual unsafe void Undefined (string? method, global::Org.Json.JSONObject? @params)
		{
			const string __id = "undefined.(Ljava/lang/String;Lorg/json/JSONObject;)V";
			// Unlike the JSONObject, the string has no existing Java handle, so a new Java string
			// is created for this call.
			IntPtr native_method = global::Android.Runtime.JNIEnv.NewString (method);
			try {
				// Two slots in the order of the Java signature, with the string first and the
				// JSONObject second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_method);
				__args [1] = new JniArgumentValue ((@params == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deletes only the string's local reference created above, because the JSONObject
				// handle belongs to its wrapper and is just kept alive.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_method);
				global::System.GC.KeepAlive (@params);
			}
		}
    
    }
}
