/*
 * Wraps a Java camera-capturer class for C# through JNI, so managed code can create it, start,
 * stop or reformat capture, switch cameras, attach or detach media recorders and dispose it. Each
 * public member turns its arguments into JNI values, looks up a Java method by a
 * name-and-signature key through the shared static _members table, and calls it virtually on the
 * Java object behind this wrapper's Handle. In the other direction, each static n_ method is a
 * native entry point reached through the Get…Handler method named in its Register attribute. It
 * finds the managed wrapper for the Java `this` and forwards to the matching virtual member, so
 * overrides in C# subclasses can be reached from Java. The delegates for those entry points are
 * built on first request and cached in static fields. Object arguments cross as JNI handles, with
 * null sent as a zero handle, and are kept alive until the Java call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/Camera1Capturer", DoNotGenerateAcw=true)]
	public class Camera1Capturer : global::Java.Lang.Object {

		/// <summary>
		/// Gives the JNI class reference held by the shared member table. It is the same value that
		/// ThresholdClass returns below.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type that resolves the Java class by the name below and caches method IDs
		/// under the __id keys used in every member. Every call in this class goes through it, so
		/// the class name here must match the one in the Register attribute on the class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Registered via Android.Runtime.Register")]
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/libs/libjingle_peerconnection/Camera1Capturer", typeof (Camera1Capturer));
		/// <summary>
		/// Hands this type's table to the base Java.Lang.Object machinery, so lookups use this Java
		/// class rather than a base class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the base runtime logic that decides how calls on
		/// this object are dispatched.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that pairs with ThresholdClass, taken from the same member
		/// table.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. javaReference is its JNI handle, and transfer
		/// says whether this wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		protected Camera1Capturer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/constructor[@name='Camera1Capturer' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.CameraVideoCapturer.CameraEventsHandler'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler;Z)V", "")]
		public unsafe Camera1Capturer (string? cameraName, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.ICameraEventsHandler? eventsHandler, bool captureToTexture) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this wrapper when this body runs, return so
			// that a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a local JNI string from cameraName. The finally block deletes it whether
			// construction succeeds or throws.
			var native_cameraName = global::Android.Runtime.JNIEnv.NewString (cameraName);
			try {
				// The three slots follow the signature order String, handler, boolean. A null
				// eventsHandler is sent as a zero handle, which Java sees as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_cameraName);
				__args [1] = new JniArgumentValue ((eventsHandler == null) ? IntPtr.Zero : ((global::Java.Lang.Object) eventsHandler).Handle);
				__args [2] = new JniArgumentValue (captureToTexture);
				// Creation happens in two steps. First the Java object is obtained and bound to
				// this wrapper with SetHandle, which takes over the local reference. Only then
				// does FinishCreateInstance complete construction, so the wrapper is already bound
				// while the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraEventsHandler;Z)V", this, __args);
			} finally {
				// Frees the temporary string reference. The Java object keeps what it needs
				// through its own references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cameraName);
				// Keeps eventsHandler from being collected while its raw handle was in use by the
				// constructor call.
				global::System.GC.KeepAlive (eventsHandler);
			}
		}


		/// <summary>
		/// Cached delegate for the getCameraName entry point. It stays null until the handler
		/// method first asks for it.
		/// </summary>
		static Delegate? cb_getCameraName;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on CameraName's getter. It wraps n_GetCameraName in a
		/// JNI-callable delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetCameraNameHandler ()
		{
			if (cb_getCameraName is null)
				cb_getCameraName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCameraName);
			return cb_getCameraName;
		}

		/// <summary>
		/// Runs when Java calls getCameraName. It finds the managed wrapper without taking
		/// ownership of the handle, reads CameraName (which may be overridden), and returns the
		/// result as a new JNI string.
		/// </summary>
		static IntPtr n_GetCameraName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.CameraName);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='getCameraName' and count(parameter)=0]"
		protected virtual unsafe string? CameraName {
			[Register ("getCameraName", "()Ljava/lang/String;", "GetGetCameraNameHandler")]
			get {
				// The key has the form "name.signature"; the member table uses it to find and
				// cache the method ID. The returned local string reference is converted to a
				// managed string and released, and a Java null comes back as null.
				const string __id = "getCameraName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the isScreencast entry point, created on first use by the method
		/// below.
		/// </summary>
		static Delegate? cb_isScreencast;
#pragma warning disable 0169
		static Delegate GetIsScreencastHandler ()
		{
			if (cb_isScreencast is null)
				cb_isScreencast = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsScreencast);
			return cb_isScreencast;
		}

		/// <summary>
		/// Entry point for Java calls to isScreencast. It forwards to the possibly overridden
		/// IsScreencast property of the wrapper bound to native__this.
		/// </summary>
		static bool n_IsScreencast (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.IsScreencast;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='isScreencast' and count(parameter)=0]"
		public virtual unsafe bool IsScreencast {
			[Register ("isScreencast", "()Z", "GetIsScreencastHandler")]
			get {
				// A boolean-returning Java call, so no references need releasing or keeping alive.
				const string __id = "isScreencast.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the addMediaRecorderToCamera entry point. The long name includes the
		/// parameter types so that it does not clash with any overload.
		/// </summary>
		static Delegate? cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_;
#pragma warning disable 0169
		static Delegate GetAddMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_Handler ()
		{
			if (cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ is null)
				cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_);
			return cb_addMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_;
		}

		/// <summary>
		/// Entry point for Java calls to addMediaRecorderToCamera. It turns both handles into
		/// managed wrappers without taking ownership, then forwards to the virtual method.
		/// </summary>
		static void n_AddMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaRecorder, IntPtr native_mediaRecoderEventsHandler)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument becomes a null managed argument. The ! operators here and on
			// the call only silence nullability warnings and do no runtime check.
			global::Android.Media.MediaRecorder? mediaRecorder = global::Java.Lang.Object.GetObject<global::Android.Media.MediaRecorder> (native_mediaRecorder, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler? mediaRecoderEventsHandler = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler> (native_mediaRecoderEventsHandler, JniHandleOwnership.DoNotTransfer)!;
			__this.AddMediaRecorderToCamera (mediaRecorder!, mediaRecoderEventsHandler!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='addMediaRecorderToCamera' and count(parameter)=2 and parameter[1][@type='android.media.MediaRecorder'] and parameter[2][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.CameraVideoCapturer.MediaRecorderHandler']]"
		[Register ("addMediaRecorderToCamera", "(Landroid/media/MediaRecorder;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler;)V", "GetAddMediaRecorderToCamera_Landroid_media_MediaRecorder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_Handler")]
		public virtual unsafe void AddMediaRecorderToCamera (global::Android.Media.MediaRecorder? mediaRecorder, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler? mediaRecoderEventsHandler)
		{
			// Sends the recorder and its handler to Java in signature order. Each interface-typed
			// argument is cast to Java.Lang.Object to read its handle, so an implementation that
			// does not derive from that class throws InvalidCastException before the call.
			const string __id = "addMediaRecorderToCamera.(Landroid/media/MediaRecorder;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (mediaRecorder == null ? IntPtr.Zero : ((global::Java.Lang.Object) mediaRecorder).Handle);
				__args [1] = new JniArgumentValue (mediaRecoderEventsHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) mediaRecoderEventsHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both arguments reachable until the Java call has returned, since only
				// their raw handles were passed.
				global::System.GC.KeepAlive (mediaRecorder);
				global::System.GC.KeepAlive (mediaRecoderEventsHandler);
			}
		}

		/// <summary>
		/// Cached delegate for the changeCaptureFormat entry point.
		/// </summary>
		static Delegate? cb_changeCaptureFormat_III;
#pragma warning disable 0169
		static Delegate GetChangeCaptureFormat_IIIHandler ()
		{
			if (cb_changeCaptureFormat_III is null)
				cb_changeCaptureFormat_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_ChangeCaptureFormat_III);
			return cb_changeCaptureFormat_III;
		}

		/// <summary>
		/// Entry point for Java calls to changeCaptureFormat. The three ints arrive by value and
		/// are forwarded unchanged to the virtual method.
		/// </summary>
		static void n_ChangeCaptureFormat_III (IntPtr jnienv, IntPtr native__this, int width, int height, int framerate)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ChangeCaptureFormat (width, height, framerate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='changeCaptureFormat' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("changeCaptureFormat", "(III)V", "GetChangeCaptureFormat_IIIHandler")]
		public virtual unsafe void ChangeCaptureFormat (int width, int height, int framerate)
		{
			// The arguments are plain ints, so no try/finally or KeepAlive is needed. For example,
			// ChangeCaptureFormat(1280, 720, 30) fills the slots with 1280, 720 and 30 to match
			// (III). This wrapper checks no range; any validation happens on the Java side.
			const string __id = "changeCaptureFormat.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			__args [2] = new JniArgumentValue (framerate);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the dispose entry point.
		/// </summary>
		static Delegate? cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose is null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Entry point for Java calls to dispose. It forwards to this class's Dispose method, which
		/// in turn calls the Java dispose.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// This body only invokes the Java dispose method on the peer. It does not itself
			// release the wrapper's JNI handle.
			const string __id = "dispose.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the initialize entry point, keyed by the full parameter list.
		/// </summary>
		static Delegate? cb_initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_;
#pragma warning disable 0169
		static Delegate GetInitialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_Handler ()
		{
			if (cb_initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_ is null)
				cb_initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_);
			return cb_initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_;
		}

		/// <summary>
		/// Entry point for Java calls to initialize. It resolves the helper, the context and the
		/// observer handles to managed wrappers without taking ownership, and forwards them in the
		/// same order.
		/// </summary>
		static void n_Initialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_surfaceTextureHelper, IntPtr native_applicationContext, IntPtr native_capturerObserver)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SurfaceTextureHelper? surfaceTextureHelper = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SurfaceTextureHelper> (native_surfaceTextureHelper, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? applicationContext = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_applicationContext, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver? capturerObserver = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver> (native_capturerObserver, JniHandleOwnership.DoNotTransfer)!;
			__this.Initialize (surfaceTextureHelper!, applicationContext!, capturerObserver!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='initialize' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.SurfaceTextureHelper'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.VideoCapturer.CapturerObserver']]"
		[Register ("initialize", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SurfaceTextureHelper;Landroid/content/Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver;)V", "GetInitialize_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SurfaceTextureHelper_Landroid_content_Context_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCapturer_CapturerObserver_Handler")]
		public virtual unsafe void Initialize (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.SurfaceTextureHelper? surfaceTextureHelper, global::Android.Content.Context? applicationContext, global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoCapturer.ICapturerObserver? capturerObserver)
		{
			// Passes the texture helper, the application context and the capturer observer in
			// signature order. Any of them may be null and is then sent as a zero handle.
			const string __id = "initialize.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SurfaceTextureHelper;Landroid/content/Context;Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCapturer$CapturerObserver;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (surfaceTextureHelper == null ? IntPtr.Zero : ((global::Java.Lang.Object) surfaceTextureHelper).Handle);
				__args [1] = new JniArgumentValue (applicationContext == null ? IntPtr.Zero : ((global::Java.Lang.Object) applicationContext).Handle);
				__args [2] = new JniArgumentValue (capturerObserver == null ? IntPtr.Zero : ((global::Java.Lang.Object) capturerObserver).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds all three arguments until the Java call ends, because Java only received
				// their raw handles.
				global::System.GC.KeepAlive (surfaceTextureHelper);
				global::System.GC.KeepAlive (applicationContext);
				global::System.GC.KeepAlive (capturerObserver);
			}
		}

		/// <summary>
		/// Cached delegate for the printStackTrace entry point on this capturer.
		/// </summary>
		static Delegate? cb_printStackTrace;
#pragma warning disable 0169
		static Delegate GetPrintStackTraceHandler ()
		{
			if (cb_printStackTrace is null)
				cb_printStackTrace = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrintStackTrace);
			return cb_printStackTrace;
		}

		/// <summary>
		/// Entry point for Java calls to printStackTrace. It forwards to the virtual managed
		/// method.
		/// </summary>
		static void n_PrintStackTrace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PrintStackTrace ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='printStackTrace' and count(parameter)=0]"
		[Register ("printStackTrace", "()V", "GetPrintStackTraceHandler")]
		public virtual unsafe void PrintStackTrace ()
		{
			// Takes no arguments, so the call passes a null argument pointer.
			const string __id = "printStackTrace.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the removeMediaRecorderFromCamera entry point.
		/// </summary>
		static Delegate? cb_removeMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_;
#pragma warning disable 0169
		static Delegate GetRemoveMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_Handler ()
		{
			if (cb_removeMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ is null)
				cb_removeMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_);
			return cb_removeMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_;
		}

		/// <summary>
		/// Entry point for Java calls to removeMediaRecorderFromCamera. It resolves the handler
		/// wrapper and forwards it.
		/// </summary>
		static void n_RemoveMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mediaRecoderEventsHandler)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler? mediaRecoderEventsHandler = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler> (native_mediaRecoderEventsHandler, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveMediaRecorderFromCamera (mediaRecoderEventsHandler!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='removeMediaRecorderFromCamera' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.CameraVideoCapturer.MediaRecorderHandler']]"
		[Register ("removeMediaRecorderFromCamera", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler;)V", "GetRemoveMediaRecorderFromCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_MediaRecorderHandler_Handler")]
		public virtual unsafe void RemoveMediaRecorderFromCamera (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.IMediaRecorderHandler? mediaRecoderEventsHandler)
		{
			// Sends only the handler. The recorder given to AddMediaRecorderToCamera is not passed
			// again here.
			const string __id = "removeMediaRecorderFromCamera.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$MediaRecorderHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mediaRecoderEventsHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) mediaRecoderEventsHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler alive until the Java call completes.
				global::System.GC.KeepAlive (mediaRecoderEventsHandler);
			}
		}

		/// <summary>
		/// Cached delegate for the startCapture entry point.
		/// </summary>
		static Delegate? cb_startCapture_III;
#pragma warning disable 0169
		static Delegate GetStartCapture_IIIHandler ()
		{
			if (cb_startCapture_III is null)
				cb_startCapture_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_StartCapture_III);
			return cb_startCapture_III;
		}

		/// <summary>
		/// Entry point for Java calls to startCapture. Width, height and framerate are forwarded as
		/// received.
		/// </summary>
		static void n_StartCapture_III (IntPtr jnienv, IntPtr native__this, int width, int height, int framerate)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartCapture (width, height, framerate);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='startCapture' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("startCapture", "(III)V", "GetStartCapture_IIIHandler")]
		public virtual unsafe void StartCapture (int width, int height, int framerate)
		{
			// Same layout as ChangeCaptureFormat. StartCapture(640, 480, 15) sends 640, 480 and 15
			// in that order, with no check made in C#.
			const string __id = "startCapture.(III)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (width);
			__args [1] = new JniArgumentValue (height);
			__args [2] = new JniArgumentValue (framerate);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the stopCapture entry point.
		/// </summary>
		static Delegate? cb_stopCapture;
#pragma warning disable 0169
		static Delegate GetStopCaptureHandler ()
		{
			if (cb_stopCapture is null)
				cb_stopCapture = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopCapture);
			return cb_stopCapture;
		}

		/// <summary>
		/// Entry point for Java calls to stopCapture. It forwards to the virtual managed method.
		/// </summary>
		static void n_StopCapture (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopCapture ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='stopCapture' and count(parameter)=0]"
		[Register ("stopCapture", "()V", "GetStopCaptureHandler")]
		public virtual unsafe void StopCapture ()
		{
			// A call with no arguments, so a null argument pointer is passed.
			const string __id = "stopCapture.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the switchCamera entry point.
		/// </summary>
		static Delegate? cb_switchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_;
#pragma warning disable 0169
		static Delegate GetSwitchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_Handler ()
		{
			if (cb_switchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_ is null)
				cb_switchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SwitchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_);
			return cb_switchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_;
		}

		/// <summary>
		/// Entry point for Java calls to switchCamera. It resolves the switch handler wrapper,
		/// which becomes null if Java passed null, and forwards it.
		/// </summary>
		static void n_SwitchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_switchEventsHandler)
		{
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.Camera1Capturer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.ICameraSwitchHandler? switchEventsHandler = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.ICameraSwitchHandler> (native_switchEventsHandler, JniHandleOwnership.DoNotTransfer)!;
			__this.SwitchCamera (switchEventsHandler!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.libs.libjingle_peerconnection']/class[@name='Camera1Capturer']/method[@name='switchCamera' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.libs.libjingle_peerconnection.CameraVideoCapturer.CameraSwitchHandler']]"
		[Register ("switchCamera", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraSwitchHandler;)V", "GetSwitchCamera_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_CameraVideoCapturer_CameraSwitchHandler_Handler")]
		public virtual unsafe void SwitchCamera (global::Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ICameraVideoCapturer.ICameraSwitchHandler? switchEventsHandler)
		{
			// Sends the switch handler, or a zero handle if it is null. The handler must derive
			// from Java.Lang.Object for the cast to succeed.
			const string __id = "switchCamera.(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/CameraVideoCapturer$CameraSwitchHandler;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (switchEventsHandler == null ? IntPtr.Zero : ((global::Java.Lang.Object) switchEventsHandler).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the handler reachable until Java has returned from switchCamera.
				global::System.GC.KeepAlive (switchEventsHandler);
			}
		}

	}
}
