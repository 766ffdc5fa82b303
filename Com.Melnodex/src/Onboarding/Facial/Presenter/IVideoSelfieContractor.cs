/*
 * Exposes a Java presenter interface for a video-selfie step to C#, and provides an invoker that
 * lets managed code drive a Java object implementing it while also letting Java call back into
 * managed implementations. Calls from C# go through the invoker's public members: each builds a
 * "name.signature" id and, where needed, a stack argument array, then dispatches through
 * InvokeVirtual*Method on the shared _members table. Calls from Java arrive at static n_ methods,
 * reached through delegates that the Get…Handler connectors named in each Register attribute
 * create once and cache. Each n_ method resolves the managed object behind the Java reference and
 * forwards to the same-named interface member. An invoker holds a global reference to its
 * instance's Java class from construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Facial.Presenter {
	/// <summary>
	/// Binds the Java type named in the first Register argument, and the third argument names the
	/// managed invoker used to wrap Java objects of that type. Here it only encloses the presenter
	/// interface and adds no members of its own.
	/// </summary>
	[Register ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor", "", "Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractorInvoker")]
	public interface IVideoSelfieContractor : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']"
		[Register ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor$VideoselfiePresenter", "", "Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker")]
		public interface IVideoselfiePresenter : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// One read-write C# property covers two Java methods, isCaptureValidImage and
			/// setCaptureValidImage. The getter and the setter each carry their own Register, so
			/// each keeps its own JNI signature and its own connector.
			/// </summary>
			bool CaptureValidImage {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='isCaptureValidImage' and count(parameter)=0]"
				[Register ("isCaptureValidImage", "()Z", "GetIsCaptureValidImageHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
				get;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='setCaptureValidImage' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setCaptureValidImage", "(Z)V", "GetSetCaptureValidImage_ZHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
				set;
			}

			/// <summary>
			/// Read-write property over Java getFinish and setFinish. The getter's signature
			/// returns a JNI boolean (Z), and the setter's signature takes one.
			/// </summary>
			bool Finish {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='getFinish' and count(parameter)=0]"
				[Register ("getFinish", "()Z", "GetGetFinishHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
				get;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='setFinish' and count(parameter)=1 and parameter[1][@type='boolean']]"
				[Register ("setFinish", "(Z)V", "GetSetFinish_ZHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
				set;
			}

			/// <summary>
			/// Read-only, because only isProcessCompleted is registered, so neither C# nor Java
			/// callers get a setter.
			/// </summary>
			bool IsProcessCompleted {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='isProcessCompleted' and count(parameter)=0]"
				[Register ("isProcessCompleted", "()Z", "GetIsProcessCompletedHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
				get;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='disconnect' and count(parameter)=0]"
			[Register ("disconnect", "()V", "GetDisconnectHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void Disconnect ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='error' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
			[Register ("error", "(ILjava/lang/String;)V", "GetError_ILjava_lang_String_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void Error (int code, string description);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='finished' and count(parameter)=0]"
			[Register ("finished", "()V", "GetFinishedHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void Finished ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='keepAlive' and count(parameter)=0]"
			[Register ("keepAlive", "()V", "GetKeepAliveHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void KeepAlive ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='next' and count(parameter)=0]"
			[Register ("next", "()V", "GetNextHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void Next ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='next' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepResult']]"
			[Register ("next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V", "GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult reult);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onChannelError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("onChannelError", "(Ljava/lang/String;)V", "GetOnChannelError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnChannelError (string description);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onDestroy' and count(parameter)=0]"
			[Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnDestroy ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onPeerConnectionClosed' and count(parameter)=0]"
			[Register ("onPeerConnectionClosed", "()V", "GetOnPeerConnectionClosedHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnPeerConnectionClosed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onStartRecError' and count(parameter)=0]"
			[Register ("onStartRecError", "()V", "GetOnStartRecErrorHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnStartRecError ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onStartRecSuccess' and count(parameter)=0]"
			[Register ("onStartRecSuccess", "()V", "GetOnStartRecSuccessHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnStartRecSuccess ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onStopRecError' and count(parameter)=0]"
			[Register ("onStopRecError", "()V", "GetOnStopRecErrorHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnStopRecError ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onStopRecSuccess' and count(parameter)=0]"
			[Register ("onStopRecSuccess", "()V", "GetOnStopRecSuccessHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnStopRecSuccess ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onVerificationFailed' and count(parameter)=0]"
			[Register ("onVerificationFailed", "()V", "GetOnVerificationFailedHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnVerificationFailed ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='onVerificationSuccess' and count(parameter)=0]"
			[Register ("onVerificationSuccess", "()V", "GetOnVerificationSuccessHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void OnVerificationSuccess ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='releaseCamera' and count(parameter)=0]"
			[Register ("releaseCamera", "()V", "GetReleaseCameraHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void ReleaseCamera ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='sendEvidence' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[Register ("sendEvidence", "(Landroid/graphics/Bitmap;)V", "GetSendEvidence_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void SendEvidence (global::Android.Graphics.Bitmap bitmap);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='sendFinishProcessBAMEvent' and count(parameter)=0]"
			[Register ("sendFinishProcessBAMEvent", "()V", "GetSendFinishProcessBAMEventHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void SendFinishProcessBAMEvent ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='setReadyToCapture' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setReadyToCapture", "(Z)V", "GetSetReadyToCapture_ZHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void SetReadyToCapture (bool value);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='speechVoice' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.speech_synthesizer.SpeechSynthesizer.VoiceStep']]"
			[Register ("speechVoice", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "GetSpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void SpeechVoice (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voice);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='startCamera' and count(parameter)=0]"
			[Register ("startCamera", "()Z", "GetStartCameraHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			bool StartCamera ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='startRec' and count(parameter)=0]"
			[Register ("startRec", "()V", "GetStartRecHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void StartRec ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='stopCamera' and count(parameter)=0]"
			[Register ("stopCamera", "()V", "GetStopCameraHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void StopCamera ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='stopRec' and count(parameter)=0]"
			[Register ("stopRec", "()V", "GetStopRecHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void StopRec ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.facial.presenter']/interface[@name='VideoSelfieContractor.VideoselfiePresenter']/method[@name='stopSelfieVideo' and count(parameter)=0]"
			[Register ("stopSelfieVideo", "()V", "GetStopSelfieVideoHandler:Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor/IVideoselfiePresenterInvoker, OnBoardingSDK")]
			void StopSelfieVideo ();
		}

		/// <summary>
		/// DoNotGenerateAcw=true means no Java callable wrapper class is produced for this type. It
		/// reuses the existing Java interface name and can only wrap Java instances that already
		/// implement that interface. The class plays two roles: its instance members let C# call
		/// such a Java object through IVideoselfiePresenter, and its static n_ members are the
		/// targets Java reaches when a managed implementation is called from the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor$VideoselfiePresenter", DoNotGenerateAcw=true)]
		internal class IVideoselfiePresenterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter {
			/// <summary>
			/// Member table keyed by the Java interface name. Every instance member below finds its
			/// Java method in _members.InstanceMethods by the "name.signature" id, and
			/// java_class_ref and ThresholdType also read from this table, so it must be
			/// initialised before any invoker is built.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/facial/presenter/VideoSelfieContractor$VideoselfiePresenter", typeof (IVideoselfiePresenterInvoker));

			/// <summary>
			/// Global JNI reference to the runtime class of the wrapped instance, which may be a
			/// concrete implementing class rather than the interface itself. It is set in the
			/// constructor and released and zeroed in Dispose, and it stays IntPtr.Zero only before
			/// construction finishes or after disposal.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The new modifier hides Java.Lang.Object.GetObject so callers get the interface type
			/// back. It forwards handle and transfer unchanged to the generic lookup, so transfer
			/// alone decides whether the returned wrapper takes ownership of the JNI reference.
			/// </summary>
			public static new global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (handle, transfer);
			}

			/// <summary>
			/// Called in the base constructor argument list, so the type check runs before
			/// Java.Lang.Object stores the handle. A handle whose object does not implement the
			/// Java interface throws InvalidCastException naming both the actual class and the
			/// expected interface, and no wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.facial.presenter.VideoSelfieContractor.VideoselfiePresenter"));
				// On success the same handle is returned unchanged, so it can flow straight into
				// the base constructor.
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference before the base class releases the instance
			/// handle. Zeroing it afterwards means a second Dispose finds IntPtr.Zero and skips
			/// DeleteGlobalRef, so the same reference is never deleted twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Order matters here: Validate(handle) runs first, then base stores the handle
			/// according to transfer, and only after that is Handle usable for the class lookup in
			/// the body.
			/// </summary>
			public IVideoselfiePresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer) {
				// GetObjectClass yields a local reference, which is valid only within the current
				// JNI frame. It is promoted to a global reference that can outlive this call, and
				// the local one is freed at once so local references do not pile up.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Class handle of the Java interface itself, taken from the member table rather than
			/// from any instance. Validate uses it for the IsInstanceOf check, which is why it is
			/// static.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Overriding this makes the base class's invocation helpers use this interface's
			/// member table instead of the one for java.lang.Object.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Hands the base class the instance's actual Java class held in class_ref, not the
			/// interface class from java_class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Hands the base class the managed type recorded in _members, which is the type passed
			/// to the XAPeerMembers constructor above.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Cached callback delegate for isCaptureValidImage. It stays null until the connector
			/// first runs, and the static field keeps the delegate reachable afterwards.
			/// </summary>
			static Delegate? cb_isCaptureValidImage;
			/// <summary>
			/// Connector named in the Register attribute of the CaptureValidImage getter. It builds
			/// the wrapped delegate on the first call and returns the same instance on every later
			/// call. The cast gives the delegate the shape (env, this) → bool to match
			/// n_IsCaptureValidImage.
			/// </summary>
			static Delegate GetIsCaptureValidImageHandler ()
			{
				if (cb_isCaptureValidImage == null)
					cb_isCaptureValidImage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCaptureValidImage);
				return cb_isCaptureValidImage;
			}

			/// <summary>
			/// Entry point from Java, where jnienv and native__this are raw JNI pointers. It looks
			/// up the managed object registered for native__this and borrows the reference instead
			/// of owning it (DoNotTransfer). It then returns that object's CaptureValidImage, which
			/// travels back to Java as a boolean. The ! only silences the nullable warning, so a
			/// failed lookup would still throw when the property is read.
			/// </summary>
			static bool n_IsCaptureValidImage (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.CaptureValidImage;
			}

			/// <summary>
			/// Cache for the setter callback, kept apart from cb_isCaptureValidImage because Java
			/// registers the getter and the setter as two separate native methods.
			/// </summary>
			static Delegate? cb_setCaptureValidImage_Z;
			/// <summary>
			/// Builds the (env, this, bool) → void delegate around n_SetCaptureValidImage_Z once,
			/// then reuses it.
			/// </summary>
			static Delegate GetSetCaptureValidImage_ZHandler ()
			{
				if (cb_setCaptureValidImage_Z == null)
					cb_setCaptureValidImage_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetCaptureValidImage_Z);
				return cb_setCaptureValidImage_Z;
			}

			/// <summary>
			/// Java's boolean argument arrives as value and is assigned to the managed
			/// implementation's property, so any logic in that setter runs on the Java caller's
			/// thread.
			/// </summary>
			static void n_SetCaptureValidImage_Z (IntPtr jnienv, IntPtr native__this, bool value)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.CaptureValidImage = value;
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SetCaptureValidImage(bool) to be called on an interface
			public unsafe bool CaptureValidImage {
				// Calls Java isCaptureValidImage with a null argument pointer, since the method
				// takes none, and returns the boolean Java produced. Virtual dispatch means an
				// override in the instance's concrete Java class is the one that runs.
				get {
					const string __id = "isCaptureValidImage.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
				// Forwards the assignment to Java setCaptureValidImage, so the value is stored in
				// the Java object, not in this wrapper.
				set {
					const string __id = "setCaptureValidImage.(Z)V";
					try {
						// One-slot stack array, one slot per Java parameter. It lives only until
						// this setter returns, which is enough because JNI reads the arguments
						// during the call.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the getFinish callback. The getter and the setter of Finish each
			/// have their own cache.
			/// </summary>
			static Delegate? cb_getFinish;
			/// <summary>
			/// Connector for the Finish getter. It creates the (env, this) → bool delegate around
			/// n_GetFinish on the first request only.
			/// </summary>
			static Delegate GetGetFinishHandler ()
			{
				if (cb_getFinish == null)
					cb_getFinish = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetFinish);
				return cb_getFinish;
			}

			/// <summary>
			/// Resolves the managed peer for native__this without taking ownership and returns its
			/// Finish value to Java.
			/// </summary>
			static bool n_GetFinish (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Finish;
			}

			/// <summary>
			/// Cached delegate for the setFinish callback.
			/// </summary>
			static Delegate? cb_setFinish_Z;
			/// <summary>
			/// Connector for the Finish setter. It wraps n_SetFinish_Z in a (env, this, bool) →
			/// void delegate on first use.
			/// </summary>
			static Delegate GetSetFinish_ZHandler ()
			{
				if (cb_setFinish_Z == null)
					cb_setFinish_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFinish_Z);
				return cb_setFinish_Z;
			}

			/// <summary>
			/// The Java boolean arrives as finish and is written to the managed Finish property.
			/// </summary>
			static void n_SetFinish_Z (IntPtr jnienv, IntPtr native__this, bool finish)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Finish = finish;
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SetFinish(bool) to be called on an interface
			public unsafe bool Finish {
				// Reads Finish by calling Java getFinish with no arguments, so every read crosses
				// into Java and nothing is cached on the C# side.
				get {
					const string __id = "getFinish.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
				// Writes Finish through Java setFinish. The single boolean is packed into a
				// one-element argument array.
				set {
					const string __id = "setFinish.(Z)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for isProcessCompleted. There is only a getter, so there is no
			/// matching setter cache.
			/// </summary>
			static Delegate? cb_isProcessCompleted;
			/// <summary>
			/// Connector for IsProcessCompleted. It wraps n_IsProcessCompleted in a (env, this) →
			/// bool delegate and reuses it after the first call.
			/// </summary>
			static Delegate GetIsProcessCompletedHandler ()
			{
				if (cb_isProcessCompleted == null)
					cb_isProcessCompleted = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsProcessCompleted);
				return cb_isProcessCompleted;
			}

			/// <summary>
			/// Returns the managed implementation's IsProcessCompleted to Java, with the peer
			/// lookup borrowing native__this.
			/// </summary>
			static bool n_IsProcessCompleted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.IsProcessCompleted;
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow IsProcessCompleted to be called on an interface
			public unsafe bool IsProcessCompleted {
				// Calls Java isProcessCompleted and returns its boolean unchanged.
				get {
					const string __id = "isProcessCompleted.()Z";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the no-argument disconnect callback.
			/// </summary>
			static Delegate? cb_disconnect;
			/// <summary>
			/// Builds the (env, this) → void delegate around n_Disconnect once.
			/// </summary>
			static Delegate GetDisconnectHandler ()
			{
				if (cb_disconnect == null)
					cb_disconnect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disconnect);
				return cb_disconnect;
			}

			/// <summary>
			/// Finds the managed peer for native__this and runs its Disconnect. Nothing is returned
			/// to Java.
			/// </summary>
			static void n_Disconnect (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Disconnect ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow Disconnect() to be called on an interface
			public unsafe void Disconnect ()
			{
				// The id pairs the Java name with its signature "()V", which picks the no-argument
				// void disconnect method in the member table.
				const string __id = "disconnect.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for error(int, String). The field name follows the JNI signature, so
			/// each overload gets its own field.
			/// </summary>
			static Delegate? cb_error_ILjava_lang_String_;
			/// <summary>
			/// The cast to a delegate taking (env, this, int, object reference) matches
			/// n_Error_ILjava_lang_String_, whose string parameter arrives as an IntPtr.
			/// </summary>
			static Delegate GetError_ILjava_lang_String_Handler ()
			{
				if (cb_error_ILjava_lang_String_ == null)
					cb_error_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Error_ILjava_lang_String_);
				return cb_error_ILjava_lang_String_;
			}

			/// <summary>
			/// The int code passes through as is, but the Java string arrives as a reference and
			/// has to be converted before the managed Error sees it.
			/// </summary>
			static void n_Error_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_description)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java string into a managed string without taking ownership of
				// native_description. The ! on the next line has no runtime effect, so whatever
				// GetString returns, including null, goes to Error unchanged.
				string? description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
				__this.Error (code, description!);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow Error(int, string) to be called on an interface
			public unsafe void Error (int code, string description)
			{
				// The id's signature (ILjava/lang/String;)V says Java expects an int, then a
				// String, and returns nothing.
				const string __id = "error.(ILjava/lang/String;)V";
				// Creates a Java string before the try, so the finally below always has a
				// reference to delete, whether the Java call returns normally or throws.
				IntPtr native_description = JNIEnv.NewString (description);
				try {
					// Two slots, filled in the same order as the Java parameters: code first, then
					// the string reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (code);
					__args [1] = new JniArgumentValue (native_description);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference made by NewString so repeated calls in one JNI
					// frame do not exhaust the local reference table.
					JNIEnv.DeleteLocalRef (native_description);
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the finished callback.
			/// </summary>
			static Delegate? cb_finished;
			/// <summary>
			/// Wraps n_Finished in a (env, this) → void delegate the first time Java asks, and
			/// returns that same delegate afterwards.
			/// </summary>
			static Delegate GetFinishedHandler ()
			{
				if (cb_finished == null)
					cb_finished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finished);
				return cb_finished;
			}

			/// <summary>
			/// Resolves the managed peer for native__this and calls its Finished method.
			/// </summary>
			static void n_Finished (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Finished ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow Finished() to be called on an interface
			public unsafe void Finished ()
			{
				// Targets Java finished()V. Despite the similar name, this is a separate Java
				// method from getFinish and setFinish behind the Finish property.
				const string __id = "finished.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the keepAlive callback.
			/// </summary>
			static Delegate? cb_keepAlive;
			/// <summary>
			/// Builds the keepAlive delegate once and hands back the cached one thereafter.
			/// </summary>
			static Delegate GetKeepAliveHandler ()
			{
				if (cb_keepAlive == null)
					cb_keepAlive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_KeepAlive);
				return cb_keepAlive;
			}

			/// <summary>
			/// Forwards Java's keepAlive call to the managed implementation's KeepAlive.
			/// </summary>
			static void n_KeepAlive (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.KeepAlive ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow KeepAlive() to be called on an interface
			public unsafe void KeepAlive ()
			{
				// Invokes Java keepAlive with no arguments, using virtual dispatch.
				const string __id = "keepAlive.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the no-argument next overload. The one-argument overload further down
			/// keeps its own cache and connector, so Java can bind the two independently.
			/// </summary>
			static Delegate? cb_next;
			/// <summary>
			/// Connector for Next() as named in its Register attribute. It wraps n_Next on first
			/// use.
			/// </summary>
			static Delegate GetNextHandler ()
			{
				if (cb_next == null)
					cb_next = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Next);
				return cb_next;
			}

			/// <summary>
			/// Forwards a parameterless next from Java to the managed Next().
			/// </summary>
			static void n_Next (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Next ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow Next() to be called on an interface
			public unsafe void Next ()
			{
				// The "()V" signature in the id is what selects this overload over
				// next(ObStepResult) in the member table.
				const string __id = "next.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cache for the next overload that takes an ObStepResult. The field name carries the
			/// Java parameter type so it differs from cb_next.
			/// </summary>
			static Delegate? cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
			/// <summary>
			/// Builds the (env, this, object reference) → void delegate around the ObStepResult
			/// callback once.
			/// </summary>
			static Delegate GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler ()
			{
				if (cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ == null)
					cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_);
				return cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
			}

			/// <summary>
			/// Entry point for Java's one-argument next, where native_reult is a JNI reference to
			/// the step result object.
			/// </summary>
			static void n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reult)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps or finds the managed ObStepResult for native_reult while borrowing the
				// reference. A Java null yields null, and the ! below still passes it on as null.
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? reult = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult> (native_reult, JniHandleOwnership.DoNotTransfer);
				__this.Next (reult!);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow Next(global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult) to be called on an interface
			public unsafe void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult reult)
			{
				// The id spells out the parameter as the fully qualified Java class, which
				// separates this overload from next()V.
				const string __id = "next.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null reult is sent as IntPtr.Zero, which Java sees as null. Otherwise the
					// existing handle of the wrapped object is passed, and ownership stays with
					// reult.
					__args [0] = new JniArgumentValue ((reult == null) ? IntPtr.Zero : ((global::Java.Lang.Object) reult).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onChannelError(String).
			/// </summary>
			static Delegate? cb_onChannelError_Ljava_lang_String_;
			/// <summary>
			/// Wraps n_OnChannelError_Ljava_lang_String_ as a delegate taking (env, this, object
			/// reference) on the first request.
			/// </summary>
			static Delegate GetOnChannelError_Ljava_lang_String_Handler ()
			{
				if (cb_onChannelError_Ljava_lang_String_ == null)
					cb_onChannelError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChannelError_Ljava_lang_String_);
				return cb_onChannelError_Ljava_lang_String_;
			}

			/// <summary>
			/// Receives the description as a raw Java string reference from the caller.
			/// </summary>
			static void n_OnChannelError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java string to a managed string without taking ownership. A Java
				// null becomes a managed null and is forwarded as is.
				string? description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
				__this.OnChannelError (description!);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnChannelError(string) to be called on an interface
			public unsafe void OnChannelError (string description)
			{
				// Java onChannelError takes a single String and returns nothing.
				const string __id = "onChannelError.(Ljava/lang/String;)V";
				// Creates the Java string before entering the try, so the finally always frees
				// exactly the reference created here.
				IntPtr native_description = JNIEnv.NewString (description);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_description);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released even if the Java call throws, keeping this method free of lingering
					// local references.
					JNIEnv.DeleteLocalRef (native_description);
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the onDestroy callback.
			/// </summary>
			static Delegate? cb_onDestroy;
			/// <summary>
			/// Creates the onDestroy delegate once and reuses it for every later binding.
			/// </summary>
			static Delegate GetOnDestroyHandler ()
			{
				if (cb_onDestroy == null)
					cb_onDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
				return cb_onDestroy;
			}

			/// <summary>
			/// Calls the managed OnDestroy for the object behind native__this.
			/// </summary>
			static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnDestroy ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnDestroy() to be called on an interface
			public unsafe void OnDestroy ()
			{
				// Invokes Java onDestroy through virtual dispatch, so the concrete class's version
				// runs.
				const string __id = "onDestroy.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onPeerConnectionClosed.
			/// </summary>
			static Delegate? cb_onPeerConnectionClosed;
			/// <summary>
			/// Wraps n_OnPeerConnectionClosed in a no-argument void delegate on first use.
			/// </summary>
			static Delegate GetOnPeerConnectionClosedHandler ()
			{
				if (cb_onPeerConnectionClosed == null)
					cb_onPeerConnectionClosed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPeerConnectionClosed);
				return cb_onPeerConnectionClosed;
			}

			/// <summary>
			/// Forwards Java's onPeerConnectionClosed to the managed implementation.
			/// </summary>
			static void n_OnPeerConnectionClosed (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPeerConnectionClosed ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnPeerConnectionClosed() to be called on an interface
			public unsafe void OnPeerConnectionClosed ()
			{
				// Calls the Java method with a null argument pointer, because its signature "()V"
				// has no parameters.
				const string __id = "onPeerConnectionClosed.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// OnStartRecError and OnStartRecSuccess, which comes next, are separate no-argument
			/// callbacks, and each has its own cache and Java id, so binding one does not bind the
			/// other.
			/// </summary>
			static Delegate? cb_onStartRecError;
			/// <summary>
			/// Builds and caches the onStartRecError delegate.
			/// </summary>
			static Delegate GetOnStartRecErrorHandler ()
			{
				if (cb_onStartRecError == null)
					cb_onStartRecError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStartRecError);
				return cb_onStartRecError;
			}

			/// <summary>
			/// Forwards Java's onStartRecError to the managed peer resolved from native__this.
			/// </summary>
			static void n_OnStartRecError (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStartRecError ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnStartRecError() to be called on an interface
			public unsafe void OnStartRecError ()
			{
				// Calls Java onStartRecError with no arguments.
				const string __id = "onStartRecError.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onStartRecSuccess.
			/// </summary>
			static Delegate? cb_onStartRecSuccess;
			/// <summary>
			/// Wraps n_OnStartRecSuccess once, then returns the stored delegate.
			/// </summary>
			static Delegate GetOnStartRecSuccessHandler ()
			{
				if (cb_onStartRecSuccess == null)
					cb_onStartRecSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStartRecSuccess);
				return cb_onStartRecSuccess;
			}

			/// <summary>
			/// Forwards Java's onStartRecSuccess to the managed OnStartRecSuccess.
			/// </summary>
			static void n_OnStartRecSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStartRecSuccess ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnStartRecSuccess() to be called on an interface
			public unsafe void OnStartRecSuccess ()
			{
				// Calls Java onStartRecSuccess with no arguments and nothing returned.
				const string __id = "onStartRecSuccess.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Start of the stop-recording pair: onStopRecError here, and onStopRecSuccess in the
			/// next block.
			/// </summary>
			static Delegate? cb_onStopRecError;
			/// <summary>
			/// Builds and caches the onStopRecError delegate.
			/// </summary>
			static Delegate GetOnStopRecErrorHandler ()
			{
				if (cb_onStopRecError == null)
					cb_onStopRecError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopRecError);
				return cb_onStopRecError;
			}

			/// <summary>
			/// Finds the managed peer without owning native__this and calls its OnStopRecError.
			/// </summary>
			static void n_OnStopRecError (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStopRecError ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnStopRecError() to be called on an interface
			public unsafe void OnStopRecError ()
			{
				// Calls Java onStopRecError through virtual dispatch.
				const string __id = "onStopRecError.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onStopRecSuccess.
			/// </summary>
			static Delegate? cb_onStopRecSuccess;
			/// <summary>
			/// Creates the onStopRecSuccess delegate only the first time Java binds it.
			/// </summary>
			static Delegate GetOnStopRecSuccessHandler ()
			{
				if (cb_onStopRecSuccess == null)
					cb_onStopRecSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnStopRecSuccess);
				return cb_onStopRecSuccess;
			}

			/// <summary>
			/// Forwards Java's onStopRecSuccess to the managed implementation.
			/// </summary>
			static void n_OnStopRecSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnStopRecSuccess ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnStopRecSuccess() to be called on an interface
			public unsafe void OnStopRecSuccess ()
			{
				// Calls Java onStopRecSuccess with no arguments.
				const string __id = "onStopRecSuccess.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onVerificationFailed, which is paired with onVerificationSuccess
			/// below.
			/// </summary>
			static Delegate? cb_onVerificationFailed;
			/// <summary>
			/// Builds the onVerificationFailed delegate once.
			/// </summary>
			static Delegate GetOnVerificationFailedHandler ()
			{
				if (cb_onVerificationFailed == null)
					cb_onVerificationFailed = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnVerificationFailed);
				return cb_onVerificationFailed;
			}

			/// <summary>
			/// Forwards Java's onVerificationFailed to the managed OnVerificationFailed.
			/// </summary>
			static void n_OnVerificationFailed (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnVerificationFailed ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnVerificationFailed() to be called on an interface
			public unsafe void OnVerificationFailed ()
			{
				// Calls Java onVerificationFailed with no arguments.
				const string __id = "onVerificationFailed.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for onVerificationSuccess.
			/// </summary>
			static Delegate? cb_onVerificationSuccess;
			/// <summary>
			/// Wraps n_OnVerificationSuccess on the first request and reuses it later.
			/// </summary>
			static Delegate GetOnVerificationSuccessHandler ()
			{
				if (cb_onVerificationSuccess == null)
					cb_onVerificationSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnVerificationSuccess);
				return cb_onVerificationSuccess;
			}

			/// <summary>
			/// Forwards Java's onVerificationSuccess to the managed peer.
			/// </summary>
			static void n_OnVerificationSuccess (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnVerificationSuccess ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow OnVerificationSuccess() to be called on an interface
			public unsafe void OnVerificationSuccess ()
			{
				// Calls Java onVerificationSuccess with no arguments.
				const string __id = "onVerificationSuccess.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for releaseCamera.
			/// </summary>
			static Delegate? cb_releaseCamera;
			/// <summary>
			/// Builds the releaseCamera delegate once.
			/// </summary>
			static Delegate GetReleaseCameraHandler ()
			{
				if (cb_releaseCamera == null)
					cb_releaseCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReleaseCamera);
				return cb_releaseCamera;
			}

			/// <summary>
			/// Calls the managed ReleaseCamera for the object behind native__this.
			/// </summary>
			static void n_ReleaseCamera (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ReleaseCamera ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow ReleaseCamera() to be called on an interface
			public unsafe void ReleaseCamera ()
			{
				// Calls Java releaseCamera. Like every void call here it returns nothing, so C#
				// gets no success indication from it.
				const string __id = "releaseCamera.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for sendEvidence(Bitmap).
			/// </summary>
			static Delegate? cb_sendEvidence_Landroid_graphics_Bitmap_;
			/// <summary>
			/// Wraps the Bitmap callback in a delegate taking (env, this, object reference),
			/// because the bitmap arrives as a JNI reference.
			/// </summary>
			static Delegate GetSendEvidence_Landroid_graphics_Bitmap_Handler ()
			{
				if (cb_sendEvidence_Landroid_graphics_Bitmap_ == null)
					cb_sendEvidence_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEvidence_Landroid_graphics_Bitmap_);
				return cb_sendEvidence_Landroid_graphics_Bitmap_;
			}

			/// <summary>
			/// Entry point for Java's sendEvidence, where native_bitmap references an
			/// android.graphics.Bitmap.
			/// </summary>
			static void n_SendEvidence_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Obtains the managed Bitmap wrapper while borrowing native_bitmap, so the Java
				// caller keeps ownership. A Java null arrives as null.
				global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
				__this.SendEvidence (bitmap!);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SendEvidence(global::Android.Graphics.Bitmap) to be called on an interface
			public unsafe void SendEvidence (global::Android.Graphics.Bitmap bitmap)
			{
				// The id names android/graphics/Bitmap as the single parameter type.
				const string __id = "sendEvidence.(Landroid/graphics/Bitmap;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null bitmap is sent as IntPtr.Zero. Otherwise the Bitmap's existing handle
					// is passed without copying the image or transferring ownership.
					__args [0] = new JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for sendFinishProcessBAMEvent.
			/// </summary>
			static Delegate? cb_sendFinishProcessBAMEvent;
			/// <summary>
			/// Builds the sendFinishProcessBAMEvent delegate once.
			/// </summary>
			static Delegate GetSendFinishProcessBAMEventHandler ()
			{
				if (cb_sendFinishProcessBAMEvent == null)
					cb_sendFinishProcessBAMEvent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendFinishProcessBAMEvent);
				return cb_sendFinishProcessBAMEvent;
			}

			/// <summary>
			/// Forwards Java's sendFinishProcessBAMEvent to the managed implementation.
			/// </summary>
			static void n_SendFinishProcessBAMEvent (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SendFinishProcessBAMEvent ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SendFinishProcessBAMEvent() to be called on an interface
			public unsafe void SendFinishProcessBAMEvent ()
			{
				// Calls Java sendFinishProcessBAMEvent with no arguments.
				const string __id = "sendFinishProcessBAMEvent.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// SetReadyToCapture is a method rather than a property because only the Java setter is
			/// bound, so there is no getter to pair it with.
			/// </summary>
			static Delegate? cb_setReadyToCapture_Z;
			/// <summary>
			/// Wraps n_SetReadyToCapture_Z in a delegate taking (env, this, bool) on first use.
			/// </summary>
			static Delegate GetSetReadyToCapture_ZHandler ()
			{
				if (cb_setReadyToCapture_Z == null)
					cb_setReadyToCapture_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetReadyToCapture_Z);
				return cb_setReadyToCapture_Z;
			}

			/// <summary>
			/// Passes Java's boolean straight to the managed SetReadyToCapture.
			/// </summary>
			static void n_SetReadyToCapture_Z (IntPtr jnienv, IntPtr native__this, bool value)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetReadyToCapture (value);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SetReadyToCapture(bool) to be called on an interface
			public unsafe void SetReadyToCapture (bool value)
			{
				// Java setReadyToCapture takes one boolean and returns nothing.
				const string __id = "setReadyToCapture.(Z)V";
				try {
					// One stack slot for the boolean, read by JNI during the call only.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for speechVoice, whose parameter is the nested Java type
			/// SpeechSynthesizer.VoiceStep.
			/// </summary>
			static Delegate? cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
			/// <summary>
			/// Builds the (env, this, object reference) → void delegate around the VoiceStep
			/// callback once.
			/// </summary>
			static Delegate GetSpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler ()
			{
				if (cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ == null)
					cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_);
				return cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
			}

			/// <summary>
			/// Receives the voice step as a raw JNI reference.
			/// </summary>
			static void n_SpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_voice)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps or finds the managed VoiceStep for native_voice without taking ownership.
				// A Java null is forwarded as null.
				global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? voice = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (native_voice, JniHandleOwnership.DoNotTransfer);
				__this.SpeechVoice (voice!);
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow SpeechVoice(global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep) to be called on an interface
			public unsafe void SpeechVoice (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voice)
			{
				// In the JNI signature the $ marks VoiceStep as a nested class of
				// SpeechSynthesizer, which must match the Java class name exactly for the lookup
				// to succeed.
				const string __id = "speechVoice.(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null voice becomes a Java null. Otherwise the wrapped object's handle is
					// passed as is.
					__args [0] = new JniArgumentValue ((voice == null) ? IntPtr.Zero : ((global::Java.Lang.Object) voice).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for startCamera. It is the only method callback here with a boolean
			/// result.
			/// </summary>
			static Delegate? cb_startCamera;
			/// <summary>
			/// Wraps n_StartCamera as a (env, this) → bool delegate on first use.
			/// </summary>
			static Delegate GetStartCameraHandler ()
			{
				if (cb_startCamera == null)
					cb_startCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_StartCamera);
				return cb_startCamera;
			}

			/// <summary>
			/// Runs the managed StartCamera and returns its boolean to the Java caller.
			/// </summary>
			static bool n_StartCamera (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.StartCamera ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow StartCamera() to be called on an interface
			public unsafe bool StartCamera ()
			{
				// The "()Z" in the id means the Java method returns a boolean, so the call goes
				// through InvokeVirtualBooleanMethod rather than the void variant.
				const string __id = "startCamera.()Z";
				try {
					// Returns exactly what Java startCamera returned, with no further checks on
					// the C# side.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for startRec. Success or failure is reported to the implementation
			/// through the separate onStartRec callbacks above, not through a return value.
			/// </summary>
			static Delegate? cb_startRec;
			/// <summary>
			/// Builds the startRec delegate once.
			/// </summary>
			static Delegate GetStartRecHandler ()
			{
				if (cb_startRec == null)
					cb_startRec = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartRec);
				return cb_startRec;
			}

			/// <summary>
			/// Forwards Java's startRec to the managed StartRec.
			/// </summary>
			static void n_StartRec (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StartRec ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow StartRec() to be called on an interface
			public unsafe void StartRec ()
			{
				// Calls Java startRec with no arguments.
				const string __id = "startRec.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for stopCamera, which is distinct from releaseCamera above.
			/// </summary>
			static Delegate? cb_stopCamera;
			/// <summary>
			/// Builds the stopCamera delegate once.
			/// </summary>
			static Delegate GetStopCameraHandler ()
			{
				if (cb_stopCamera == null)
					cb_stopCamera = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopCamera);
				return cb_stopCamera;
			}

			/// <summary>
			/// Forwards Java's stopCamera to the managed StopCamera.
			/// </summary>
			static void n_StopCamera (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StopCamera ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow StopCamera() to be called on an interface
			public unsafe void StopCamera ()
			{
				// Calls Java stopCamera with no arguments.
				const string __id = "stopCamera.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for stopRec.
			/// </summary>
			static Delegate? cb_stopRec;
			/// <summary>
			/// Wraps n_StopRec on the first request and reuses it afterwards.
			/// </summary>
			static Delegate GetStopRecHandler ()
			{
				if (cb_stopRec == null)
					cb_stopRec = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopRec);
				return cb_stopRec;
			}

			/// <summary>
			/// Forwards Java's stopRec to the managed peer.
			/// </summary>
			static void n_StopRec (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StopRec ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow StopRec() to be called on an interface
			public unsafe void StopRec ()
			{
				// Calls Java stopRec, which returns nothing.
				const string __id = "stopRec.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for stopSelfieVideo, the last bound member of the interface.
			/// </summary>
			static Delegate? cb_stopSelfieVideo;
			/// <summary>
			/// Builds the stopSelfieVideo delegate once.
			/// </summary>
			static Delegate GetStopSelfieVideoHandler ()
			{
				if (cb_stopSelfieVideo == null)
					cb_stopSelfieVideo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopSelfieVideo);
				return cb_stopSelfieVideo;
			}

			/// <summary>
			/// Forwards Java's stopSelfieVideo to the managed StopSelfieVideo.
			/// </summary>
			static void n_StopSelfieVideo (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.IVideoSelfieContractor.IVideoselfiePresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.StopSelfieVideo ();
			}

#pragma warning disable 0169
			// This method is repeated here for the interface to allow StopSelfieVideo() to be called on an interface
			public unsafe void StopSelfieVideo ()
			{
				// Calls Java stopSelfieVideo with no arguments, completing the set of interface
				// members routed through _members.
				const string __id = "stopSelfieVideo.()V";
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
#pragma warning restore 0169
		}
	}
}
