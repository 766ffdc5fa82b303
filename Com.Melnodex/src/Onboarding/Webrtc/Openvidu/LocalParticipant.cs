/*
 * Lets managed code work with two Java types through JNI. The first is a managed peer for a Java
 * participant class, which exposes one bound method that starts the camera. The second is an
 * invoker that wraps any Java object implementing the websocket event-manager interface. In the
 * managed-to-Java direction, a call looks up and caches the Java method, then invokes it on the
 * wrapped handle. In the Java-to-managed direction, the static n_ callbacks are reached through
 * delegates that the Get...Handler methods build once and keep; they turn JNI pointers back into
 * managed objects and forward to the managed method. The invoker's method lookups depend on the
 * class reference its constructor acquires, so that reference must exist before any call and is
 * released on Dispose.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Webrtc.Openvidu {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.openvidu']/class[@name='LocalParticipant']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/openvidu/LocalParticipant", DoNotGenerateAcw=true)]
	public class LocalParticipant : global::Com.Melnodex.Onboarding.Webrtc.Openvidu.Participant {
		/// <summary>
		/// One member table shared by every LocalParticipant instance, keyed by the Java class name
		/// and this managed type; StartCamera resolves and invokes its Java method through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/openvidu/LocalParticipant", typeof (LocalParticipant));

		/// <summary>
		/// Hides the base class's class_ref so that code at this level gets the JNI class handle
		/// for LocalParticipant rather than for Participant.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own table means method lookups made through JniPeerMembers
			// resolve against the LocalParticipant Java class, not the base class.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the same fixed class handle as class_ref; unlike the invoker below, it does
			// not depend on the runtime class of the wrapped object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java reference, so managed code cannot create a
		/// new Java instance through this type. The transfer value says whether the wrapper takes
		/// ownership of the reference or leaves it with the caller.
		/// </summary>
		protected LocalParticipant (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the JNI-callable delegate for startCamera; it stays null until the handler method
		/// below first runs.
		/// </summary>
		static Delegate cb_startCamera;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on StartCamera, so the runtime calls it when it
		/// registers native methods for a managed subclass that overrides StartCamera. After the
		/// first call it returns the cached delegate instead of building a new one.
		/// </summary>
		static Delegate GetStartCameraHandler ()
		{
			if (cb_startCamera == null)
				cb_startCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartCamera);
			return cb_startCamera;
		}

		/// <summary>
		/// Java calls into this when startCamera runs on a Java object whose implementation is
		/// managed. DoNotTransfer leaves the reference owned by the JNI call, and the trailing !
		/// asserts that the receiver always maps to a managed object.
		/// </summary>
		static void n_StartCamera (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Openvidu.LocalParticipant> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a managed override of StartCamera runs instead of this class's
			// own implementation.
			__this.StartCamera ();
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature ()V means no parameters and a void return. The third argument names the
		/// handler method that supplies the callback delegate.
		/// </summary>
		[global::Android.Runtime.Register ("startCamera", "()V", "GetStartCameraHandler")]
		public virtual unsafe void StartCamera ()
		{
			// Method name and JNI signature joined with a dot form the key the member table uses
			// to find and cache the Java method ID.
			const string __id = "startCamera.()V";

			try {
				// Passing this lets the member table choose between a virtual call and a
				// non-virtual call to this class's Java method, so a managed override that calls
				// base.StartCamera does not loop back into itself. The null argument list matches
				// the empty signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}

namespace Com.Melnodex.Onboarding.Webrtc.Websocket {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.webrtc.websocket']/interface[@name='EventManager']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/webrtc/websocket/EventManager", DoNotGenerateAcw=true)]
	internal class IEventManagerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager {

		/// <summary>
		/// Built against the Java interface name; it supplies java_class_ref, which Validate uses
		/// for its instance check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/webrtc/websocket/EventManager", typeof (IEventManagerInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only to check that a handle implements the
		/// interface; method lookups use the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object. All method IDs
		/// below are resolved against it, and it is IntPtr.Zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				// Unlike LocalParticipant, the reported class is the wrapped object's actual
				// class, which differs from one wrapped instance to another.
				return class_ref;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2092:UnrecognizedReflectionPattern", Justification = "Trimming is not enabled for automatic registration")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Returns the managed view of a Java handle as IEventManager. The transfer value decides
		/// whether the returned wrapper owns the reference.
		/// </summary>
		public static global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong type is rejected
		/// before any wrapper state exists. For example, a handle to a java.lang.String throws
		/// InvalidCastException naming java.lang.String and the EventManager interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.webrtc.websocket.EventManager"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference, then zeroes it so a second Dispose skips the delete.
		/// The base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first, then the base stores the handle. Only after that can Handle be used
		/// to fetch the object's class.
		/// </summary>
		public IEventManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is valid only within the current JNI
			// frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference keeps the class usable in later calls, which may
			// come on other threads or frames; Dispose deletes it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists; deleting it
			// keeps the JNI local-reference table from growing.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache for the filterEventDispatched callback; it stays null until the handler
		/// below first runs, and every later call reuses the same delegate.
		/// </summary>
		static Delegate? cb_filterEventDispatched_Lorg_json_JSONObject_;
#pragma warning disable 0169
		/// <summary>
		/// Used when a managed class implements IEventManager and is exposed to Java, so Java calls
		/// to filterEventDispatched reach managed code.
		/// </summary>
		static Delegate GetFilterEventDispatched_Lorg_json_JSONObject_Handler ()
		{
			if (cb_filterEventDispatched_Lorg_json_JSONObject_ == null)
				cb_filterEventDispatched_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_FilterEventDispatched_Lorg_json_JSONObject_);
			return cb_filterEventDispatched_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Converts both JNI pointers to managed objects without taking ownership. A zero params
		/// handle becomes null and is forwarded as-is, with no check.
		/// </summary>
		static void n_FilterEventDispatched_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.FilterEventDispatched (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; zero means not yet resolved. The first call
		/// looks it up against class_ref, and later calls skip the lookup.
		/// </summary>
		IntPtr id_filterEventDispatched_Lorg_json_JSONObject_;
		public unsafe void FilterEventDispatched (global::Org.Json.JSONObject? @params)
		{
			if (id_filterEventDispatched_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_filterEventDispatched_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "filterEventDispatched", "(Lorg/json/JSONObject;)V");
			// A single stack-allocated argument slot matches the one JSONObject parameter in the
			// signature; it lives only for this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			// Dispatches on the wrapped Java object, so the call runs that object's own
			// implementation of the interface method.
			JNIEnv.CallVoidMethod (Handle, id_filterEventDispatched_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for iceCandidateEvent, filled on first use by the handler below.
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
		/// Unwraps the receiver and the JSONObject argument the same way as the
		/// filterEventDispatched callback; a null params value passes through unchanged.
		/// </summary>
		static void n_IceCandidateEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.IceCandidateEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for iceCandidateEvent, resolved once per wrapper instance against that
		/// instance's runtime class.
		/// </summary>
		IntPtr id_iceCandidateEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject to the Java iceCandidateEvent method; the signature
		/// (Lorg/json/JSONObject;)V means one JSONObject argument and a void return.
		/// </summary>
		public unsafe void IceCandidateEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_iceCandidateEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_iceCandidateEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "iceCandidateEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_iceCandidateEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for mediaError, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_mediaError_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetMediaError_Lorg_json_JSONObject_Handler ()
		{
			if (cb_mediaError_Lorg_json_JSONObject_ == null)
				cb_mediaError_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_MediaError_Lorg_json_JSONObject_);
			return cb_mediaError_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for mediaError; the receiver is asserted non-null, while params
		/// may be null.
		/// </summary>
		static void n_MediaError_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.MediaError (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for mediaError, resolved lazily on the first call.
		/// </summary>
		IntPtr id_mediaError_Lorg_json_JSONObject_;
		/// <summary>
		/// Passes one JSONObject to the Java mediaError method through a single stack-allocated
		/// argument slot.
		/// </summary>
		public unsafe void MediaError (global::Org.Json.JSONObject? @params)
		{
			if (id_mediaError_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_mediaError_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "mediaError", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_mediaError_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for participantJoinedEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_participantJoinedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantJoinedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantJoinedEvent_Lorg_json_JSONObject_ == null)
				cb_participantJoinedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantJoinedEvent_Lorg_json_JSONObject_);
			return cb_participantJoinedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for participantJoinedEvent; neither reference is owned by the
		/// wrapper objects it creates.
		/// </summary>
		static void n_ParticipantJoinedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.ParticipantJoinedEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for participantJoinedEvent, resolved on the first call against
		/// class_ref.
		/// </summary>
		IntPtr id_participantJoinedEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java participantJoinedEvent method on the
		/// wrapped object.
		/// </summary>
		public unsafe void ParticipantJoinedEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_participantJoinedEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_participantJoinedEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "participantJoinedEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_participantJoinedEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for participantLeftEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_participantLeftEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantLeftEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantLeftEvent_Lorg_json_JSONObject_ == null)
				cb_participantLeftEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantLeftEvent_Lorg_json_JSONObject_);
			return cb_participantLeftEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for participantLeftEvent; it unwraps the receiver and params, then
		/// makes a virtual interface call.
		/// </summary>
		static void n_ParticipantLeftEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.ParticipantLeftEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for participantLeftEvent; zero until the first call.
		/// </summary>
		IntPtr id_participantLeftEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java participantLeftEvent method.
		/// </summary>
		public unsafe void ParticipantLeftEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_participantLeftEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_participantLeftEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "participantLeftEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_participantLeftEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for participantPublishedEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_participantPublishedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetParticipantPublishedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_participantPublishedEvent_Lorg_json_JSONObject_ == null)
				cb_participantPublishedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParticipantPublishedEvent_Lorg_json_JSONObject_);
			return cb_participantPublishedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for participantPublishedEvent; a zero params handle reaches the
		/// managed method as null.
		/// </summary>
		static void n_ParticipantPublishedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.ParticipantPublishedEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for participantPublishedEvent, resolved lazily against the
		/// runtime class.
		/// </summary>
		IntPtr id_participantPublishedEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java participantPublishedEvent method.
		/// </summary>
		public unsafe void ParticipantPublishedEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_participantPublishedEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_participantPublishedEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "participantPublishedEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_participantPublishedEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for recordingStartedEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_recordingStartedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetRecordingStartedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_recordingStartedEvent_Lorg_json_JSONObject_ == null)
				cb_recordingStartedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RecordingStartedEvent_Lorg_json_JSONObject_);
			return cb_recordingStartedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for recordingStartedEvent; it wraps both handles without taking
		/// ownership.
		/// </summary>
		static void n_RecordingStartedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.RecordingStartedEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for recordingStartedEvent; zero until the first call.
		/// </summary>
		IntPtr id_recordingStartedEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java recordingStartedEvent method.
		/// </summary>
		public unsafe void RecordingStartedEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_recordingStartedEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_recordingStartedEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "recordingStartedEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_recordingStartedEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for recordingStoppedEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_recordingStoppedEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetRecordingStoppedEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_recordingStoppedEvent_Lorg_json_JSONObject_ == null)
				cb_recordingStoppedEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RecordingStoppedEvent_Lorg_json_JSONObject_);
			return cb_recordingStoppedEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for recordingStoppedEvent, following the same unwrap-and-forward
		/// steps as the other callbacks.
		/// </summary>
		static void n_RecordingStoppedEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.RecordingStoppedEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for recordingStoppedEvent, resolved once per wrapper.
		/// </summary>
		IntPtr id_recordingStoppedEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java recordingStoppedEvent method.
		/// </summary>
		public unsafe void RecordingStoppedEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_recordingStoppedEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_recordingStoppedEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "recordingStoppedEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_recordingStoppedEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for sendMessageEvent, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_sendMessageEvent_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetSendMessageEvent_Lorg_json_JSONObject_Handler ()
		{
			if (cb_sendMessageEvent_Lorg_json_JSONObject_ == null)
				cb_sendMessageEvent_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendMessageEvent_Lorg_json_JSONObject_);
			return cb_sendMessageEvent_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for sendMessageEvent; params may be null and is not checked.
		/// </summary>
		static void n_SendMessageEvent_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.SendMessageEvent (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for sendMessageEvent; zero until the first call.
		/// </summary>
		IntPtr id_sendMessageEvent_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java sendMessageEvent method.
		/// </summary>
		public unsafe void SendMessageEvent (global::Org.Json.JSONObject? @params)
		{
			if (id_sendMessageEvent_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_sendMessageEvent_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "sendMessageEvent", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_sendMessageEvent_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for setWebSocket, the only single-argument method here whose parameter is
		/// not a JSONObject.
		/// </summary>
		static Delegate? cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
#pragma warning disable 0169
		static Delegate GetSetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_Handler ()
		{
			if (cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ == null)
				cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_);
			return cb_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
		}

		/// <summary>
		/// The argument is wrapped as a managed CustomWebSocket rather than a JSONObject; a zero
		/// handle becomes null.
		/// </summary>
		static void n_SetWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_webSocket)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? webSocket = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket> (native_webSocket, JniHandleOwnership.DoNotTransfer);
			__this.SetWebSocket (webSocket);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for setWebSocket, looked up with the CustomWebSocket parameter
		/// type in its signature.
		/// </summary>
		IntPtr id_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_;
		/// <summary>
		/// Hands a CustomWebSocket wrapper to the Java setWebSocket method; a null argument is
		/// passed to Java unchanged.
		/// </summary>
		public unsafe void SetWebSocket (global::Com.Melnodex.Onboarding.Webrtc.Websocket.CustomWebSocket? webSocket)
		{
			if (id_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ == IntPtr.Zero)
				id_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_ = JNIEnv.GetMethodID (class_ref, "setWebSocket", "(Lcom/melnodex/onboarding/webrtc/websocket/CustomWebSocket;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (webSocket);
			JNIEnv.CallVoidMethod (Handle, id_setWebSocket_Lcom_melnodex_onboarding_webrtc_websocket_CustomWebSocket_, __args);
		}

		/// <summary>
		/// Delegate cache for streamPropertyChanged, filled on first use by the handler below.
		/// </summary>
		static Delegate? cb_streamPropertyChanged_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetStreamPropertyChanged_Lorg_json_JSONObject_Handler ()
		{
			if (cb_streamPropertyChanged_Lorg_json_JSONObject_ == null)
				cb_streamPropertyChanged_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_StreamPropertyChanged_Lorg_json_JSONObject_);
			return cb_streamPropertyChanged_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java-to-managed entry for streamPropertyChanged; it unwraps the receiver and params,
		/// then forwards them.
		/// </summary>
		static void n_StreamPropertyChanged_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.StreamPropertyChanged (@params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for streamPropertyChanged, resolved lazily.
		/// </summary>
		IntPtr id_streamPropertyChanged_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards one JSONObject argument to the Java streamPropertyChanged method.
		/// </summary>
		public unsafe void StreamPropertyChanged (global::Org.Json.JSONObject? @params)
		{
			if (id_streamPropertyChanged_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_streamPropertyChanged_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "streamPropertyChanged", "(Lorg/json/JSONObject;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_streamPropertyChanged_Lorg_json_JSONObject_, __args);
		}

		/// <summary>
		/// Delegate cache for undefined, the only two-argument method; it uses the PPLL marshal
		/// type for two reference arguments.
		/// </summary>
		static Delegate? cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetUndefined_Ljava_lang_String_Lorg_json_JSONObject_Handler ()
		{
			if (cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_ == null)
				cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Undefined_Ljava_lang_String_Lorg_json_JSONObject_);
			return cb_undefined_Ljava_lang_String_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Receives a Java string and a JSONObject. GetString copies the Java string into a managed
		/// string, and both conversions leave ownership with the JNI call.
		/// </summary>
		static void n_Undefined_Ljava_lang_String_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_method, IntPtr native__params)
		{
			global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Webrtc.Websocket.IEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? method = JNIEnv.GetString (native_method, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject? @params = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native__params, JniHandleOwnership.DoNotTransfer);
			__this.Undefined (method, @params);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for undefined, whose signature takes a String followed by a
		/// JSONObject.
		/// </summary>
		IntPtr id_undefined_Ljava_lang_String_Lorg_json_JSONObject_;
		/// <summary>
		/// Forwards a method name and a JSONObject to the Java undefined method.
		/// </summary>
		public unsafe void Undefined (string? method, global::Org.Json.JSONObject? @params)
		{
			if (id_undefined_Ljava_lang_String_Lorg_json_JSONObject_ == IntPtr.Zero)
				id_undefined_Ljava_lang_String_Lorg_json_JSONObject_ = JNIEnv.GetMethodID (class_ref, "undefined", "(Ljava/lang/String;Lorg/json/JSONObject;)V");
			// The managed string has to become a Java string before it can be passed; NewString
			// creates a local reference that this method owns.
			IntPtr native_method = JNIEnv.NewString (method);
			// Two argument slots, in signature order: the string first, then the JSONObject.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_method);
			__args [1] = new JValue (@params);
			JNIEnv.CallVoidMethod (Handle, id_undefined_Ljava_lang_String_Lorg_json_JSONObject_, __args);
			// Deletes the temporary Java string once the call has returned, so repeated calls do
			// not pile up local references.
			JNIEnv.DeleteLocalRef (native_method);
		}
	}
}
