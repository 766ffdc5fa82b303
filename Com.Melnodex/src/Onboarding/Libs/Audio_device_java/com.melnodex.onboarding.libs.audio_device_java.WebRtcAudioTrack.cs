/*
 * Wraps a Java audio-track class and its nested error-callback interface so managed code can call
 * two of its static methods and exchange error callbacks with Java. Static calls go through the
 * shared _members table, which resolves each Java method from a "name.signature" key and invokes
 * it with stack-allocated arguments. Java objects that implement the callback interface but have
 * no managed peer are wrapped by the nested invoker. The invoker forwards managed calls to Java by
 * method ID, and its static n_ handlers turn Java calls into calls on the managed peer.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Libs.Audio_device_java {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.libs.audio_device_java']/class[@name='WebRtcAudioTrack']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack", DoNotGenerateAcw=true)]
	public class WebRtcAudioTrack : global::Java.Lang.Object {

	/// <summary>
	/// Per-type JNI member table shared by every static call, class_ref and the threshold
	/// overrides; the class name string must match the Java class path exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack", typeof (WebRtcAudioTrack));

		/// <summary>
		/// Handle of the Java class itself; 'new' hides the inherited member of the same name.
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
		/// Both threshold members report this class, so the base object treats it as the boundary
		/// type for dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java instance; transfer states whether the
		/// wrapper takes ownership of the incoming handle.
		/// </summary>
		protected WebRtcAudioTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Java method `setSpeakerMute`.
		[global::Android.Runtime.Register ("setSpeakerMute", "(Z)V", "")]
		public static unsafe void SetSpeakerMute (bool mute)
		{

			// One argument slot on the stack; the key "setSpeakerMute.(Z)V" must match the Java
			// name and signature, where Z is the boolean parameter and V the void return.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (mute);
			_members.StaticMethods.InvokeVoidMethod ("setSpeakerMute.(Z)V", __args);
		}

		// Java method `setErrorCallback`.
		[global::Android.Runtime.Register ("setErrorCallback", "(Lcom/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack$WebRtcAudioTrackErrorCallback;)V", "")]
		public static unsafe void SetErrorCallback (global::Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack.IWebRtcAudioTrackErrorCallback? errorCallback)
		{
			// A null callback becomes IntPtr.Zero, which Java receives as null. Any other
			// implementation must derive from Java.Lang.Object, or the cast throws
			// InvalidCastException.
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCallback).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setErrorCallback.(Lcom/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack$WebRtcAudioTrackErrorCallback;)V", __args);
			} finally {
				// Only the raw Handle crosses into Java, so this keeps the managed peer reachable
				// until the call has returned.
				GC.KeepAlive (errorCallback);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.libs.audio_device_java']/class[@name='WebRtcAudioTrack']/interface[@name='WebRtcAudioTrack.WebRtcAudioTrackErrorCallback']"
		[Register ("com/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack$WebRtcAudioTrackErrorCallback", "", "Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack/IWebRtcAudioTrackErrorCallbackInvoker")]
		public interface IWebRtcAudioTrackErrorCallback : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.audio_device_java']/class[@name='WebRtcAudioTrack']/interface[@name='WebRtcAudioTrack.WebRtcAudioTrackErrorCallback']/method[@name='onWebRtcAudioTrackError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onWebRtcAudioTrackError", "(Ljava/lang/String;)V", "GetOnWebRtcAudioTrackError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack/IWebRtcAudioTrackErrorCallbackInvoker, OnBoardingSDK")]
			void OnWebRtcAudioTrackError (string message);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.audio_device_java']/class[@name='WebRtcAudioTrack']/interface[@name='WebRtcAudioTrack.WebRtcAudioTrackErrorCallback']/method[@name='onWebRtcAudioTrackInitError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onWebRtcAudioTrackInitError", "(Ljava/lang/String;)V", "GetOnWebRtcAudioTrackInitError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack/IWebRtcAudioTrackErrorCallbackInvoker, OnBoardingSDK")]
			void OnWebRtcAudioTrackInitError (string message);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.audio_device_java']/class[@name='WebRtcAudioTrack']/interface[@name='WebRtcAudioTrack.WebRtcAudioTrackErrorCallback']/method[@name='onWebRtcAudioTrackStartError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onWebRtcAudioTrackStartError", "(Ljava/lang/String;)V", "GetOnWebRtcAudioTrackStartError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack/IWebRtcAudioTrackErrorCallbackInvoker, OnBoardingSDK")]
			void OnWebRtcAudioTrackStartError (string message);
		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface but has no managed peer; the
		/// interface's Register attribute names this type for that role.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack$WebRtcAudioTrackErrorCallback", DoNotGenerateAcw=true)]
		internal class IWebRtcAudioTrackErrorCallbackInvoker : global::Java.Lang.Object, IWebRtcAudioTrackErrorCallback {

			/// <summary>
			/// A separate member table keyed to the nested interface, not to the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/audio_device_java/WebRtcAudioTrack$WebRtcAudioTrackErrorCallback", typeof (IWebRtcAudioTrackErrorCallbackInvoker));

			/// <summary>
			/// Handle of the interface class, used only by Validate for its type check.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the outer class, this returns the runtime class of the wrapped object rather
			/// than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this instance; it is created in the constructor and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer already bound to the handle, or builds a wrapper for it,
			/// applying the given ownership transfer.
			/// </summary>
			public static IWebRtcAudioTrackErrorCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IWebRtcAudioTrackErrorCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, so a handle of the wrong type throws
			/// before the wrapper takes it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.libs.audio_device_java.WebRtcAudioTrack.WebRtcAudioTrackErrorCallback"));
				return handle;
			}

			/// <summary>
			/// Zeroing the field after the delete keeps a second Dispose from deleting the same
			/// global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IWebRtcAudioTrackErrorCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference so later calls can use it, and the
				// local one is freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached so that one delegate instance is created on first request and then reused for
			/// every later request.
			/// </summary>
			static Delegate? cb_onWebRtcAudioTrackError_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Found by the name given in the interface method's Register attribute; renaming
			/// either one breaks the Java-to-managed binding.
			/// </summary>
			static Delegate GetOnWebRtcAudioTrackError_Ljava_lang_String_Handler ()
			{
				if (cb_onWebRtcAudioTrackError_Ljava_lang_String_ == null)
					cb_onWebRtcAudioTrackError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWebRtcAudioTrackError_Ljava_lang_String_);
				return cb_onWebRtcAudioTrackError_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point for Java calling onWebRtcAudioTrackError: it finds the managed peer for
			/// native__this, converts the jstring and forwards it. DoNotTransfer leaves the
			/// incoming local references owned by the JNI caller.
			/// </summary>
			static void n_OnWebRtcAudioTrackError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack.IWebRtcAudioTrackErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The '!' only silences the nullable warning; it does no check, so whatever
				// GetString returns is passed on.
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.OnWebRtcAudioTrackError (message);
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero means the method ID is not yet resolved; it is looked up once against class_ref
			/// and then reused by this instance.
			/// </summary>
			IntPtr id_onWebRtcAudioTrackError_Ljava_lang_String_;
			public unsafe void OnWebRtcAudioTrackError (string? message)
			{
				if (id_onWebRtcAudioTrackError_Ljava_lang_String_ == IntPtr.Zero)
					id_onWebRtcAudioTrackError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onWebRtcAudioTrackError", "(Ljava/lang/String;)V");
				// NewString makes a local reference. The delete after the call frees it, so
				// repeated calls do not pile up references until the JNI frame ends.
				IntPtr native_message = JNIEnv.NewString (message);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onWebRtcAudioTrackError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_message);
			}

			static Delegate? cb_onWebRtcAudioTrackInitError_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnWebRtcAudioTrackInitError_Ljava_lang_String_Handler ()
			{
				if (cb_onWebRtcAudioTrackInitError_Ljava_lang_String_ == null)
					cb_onWebRtcAudioTrackInitError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWebRtcAudioTrackInitError_Ljava_lang_String_);
				return cb_onWebRtcAudioTrackInitError_Ljava_lang_String_;
			}

			/// <summary>
			/// Same bridge as the error handler, but for onWebRtcAudioTrackInitError; the names
			/// here must match that method's Register attribute.
			/// </summary>
			static void n_OnWebRtcAudioTrackInitError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack.IWebRtcAudioTrackErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.OnWebRtcAudioTrackInitError (message);
			}
#pragma warning restore 0169

			IntPtr id_onWebRtcAudioTrackInitError_Ljava_lang_String_;
			/// <summary>
			/// Same pattern as OnWebRtcAudioTrackError: a lazily cached method ID, a temporary Java
			/// string, and its release after the call.
			/// </summary>
			public unsafe void OnWebRtcAudioTrackInitError (string? message)
			{
				if (id_onWebRtcAudioTrackInitError_Ljava_lang_String_ == IntPtr.Zero)
					id_onWebRtcAudioTrackInitError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onWebRtcAudioTrackInitError", "(Ljava/lang/String;)V");
				IntPtr native_message = JNIEnv.NewString (message);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onWebRtcAudioTrackInitError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_message);
			}

			static Delegate? cb_onWebRtcAudioTrackStartError_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnWebRtcAudioTrackStartError_Ljava_lang_String_Handler ()
			{
				if (cb_onWebRtcAudioTrackStartError_Ljava_lang_String_ == null)
					cb_onWebRtcAudioTrackStartError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnWebRtcAudioTrackStartError_Ljava_lang_String_);
				return cb_onWebRtcAudioTrackStartError_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed bridge for onWebRtcAudioTrackStartError, with the same ownership
			/// rules as the two handlers above.
			/// </summary>
			static void n_OnWebRtcAudioTrackStartError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Audio_device_java.WebRtcAudioTrack.IWebRtcAudioTrackErrorCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.OnWebRtcAudioTrackStartError (message);
			}
#pragma warning restore 0169

			IntPtr id_onWebRtcAudioTrackStartError_Ljava_lang_String_;
			/// <summary>
			/// Calls the Java onWebRtcAudioTrackStartError on the wrapped object, caching its
			/// method ID on first use.
			/// </summary>
			public unsafe void OnWebRtcAudioTrackStartError (string? message)
			{
				if (id_onWebRtcAudioTrackStartError_Ljava_lang_String_ == IntPtr.Zero)
					id_onWebRtcAudioTrackStartError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onWebRtcAudioTrackStartError", "(Ljava/lang/String;)V");
				IntPtr native_message = JNIEnv.NewString (message);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_message);
				JNIEnv.CallVoidMethod (Handle, id_onWebRtcAudioTrackStartError_Ljava_lang_String_, __args);
				// The local string reference is freed only after CallVoidMethod has returned,
				// because Java uses the string during the call.
				JNIEnv.DeleteLocalRef (native_message);
			}
		}
	}
}
