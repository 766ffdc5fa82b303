/*
 * Declares the managed side of the Java SelfieContractor type: a string constant, a Companion
 * class holding the same constant, and the nested FaceDetectorPresenter interface with its
 * invoker. For each presenter method, the interface's Register attribute names a handler getter on
 * the invoker, which wraps a static n_ method so calls from Java reach a managed implementation.
 * The invoker's instance methods go the other way, resolving each Java method ID once and calling
 * it through JNI. The invoker holds a global reference to the wrapped object's class from
 * construction until Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Com.Melnodex.Onboarding.Speech_synthesizer;

namespace Com.Melnodex.Onboarding.Facial.Presenter;

/// <summary>
/// The third string names the invoker type used to wrap a Java object known only as this interface.
/// </summary>
[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfieContractor", "", "Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractorInvoker")]
public interface ISelfieContractor : global::Java.Interop.IJavaPeerable {
	private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfieContractor", typeof (ISelfieContractor), true);

	#pragma warning disable 0169
	/// <summary>
	/// Defines the <c>com.melnodex.onboarding.facial.presenter.SelfieContractor.IS_PREVIEW_SELFIE</c> field.
	/// </summary>
	[global::Android.Runtime.Register ("IS_PREVIEW_SELFIE")]
	public const string IsPreviewSelfie = (string) "is_preview_selfie";
	#pragma warning restore 0169

	/// <summary>
	/// DoNotGenerateAcw means no new Java class is produced for this type; it only wraps existing
	/// Java instances of the companion class.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfieContractor$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {
		#pragma warning disable 0169
		/// <summary>
		/// Defines the <c>com.melnodex.onboarding.facial.presenter.SelfieContractor.Companion.IS_PREVIEW_SELFIE</c> field.
		/// </summary>
		[global::Android.Runtime.Register ("IS_PREVIEW_SELFIE")]
		public const string IsPreviewSelfie = (string) "is_preview_selfie";
		#pragma warning restore 0169

		/// <summary>
		/// The dollar sign in the name marks Companion as a nested class of SelfieContractor on the
		/// Java side.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfieContractor$Companion", typeof (Companion));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike in the invoker, the threshold class here is the fixed Companion class rather than
		/// a class reference held by each instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference only; transfer decides whether this wrapper takes
		/// ownership of it.
		/// </summary>
		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// A managed implementation must supply all six methods. The Java name and JNI signature in
	/// each Register attribute must match the Java interface exactly, or the method lookup fails.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfieContractor$FaceDetectorPresenter", "", "Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker")]
	public interface IFaceDetectorPresenter : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The signature (ILjava/lang/String;)V takes an int and a string and returns nothing. The
		/// handler name before the colon is resolved on the invoker type and assembly named after
		/// it.
		/// </summary>
		[global::Android.Runtime.Register ("error", "(ILjava/lang/String;)V", "GetError_ILjava_lang_String_Handler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void Error (int code, string? description);

		[global::Android.Runtime.Register ("finished", "()V", "GetFinishedHandler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void Finished ();

		/// <summary>
		/// The parameter spelling reult is carried unchanged through the handler and the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V", "GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? reult);

		[global::Android.Runtime.Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void OnDestroy ();

		[global::Android.Runtime.Register ("sendEvidence", "(Landroid/graphics/Bitmap;)V", "GetSendEvidence_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void SendEvidence (global::Android.Graphics.Bitmap? bitmap);

		/// <summary>
		/// The dollar sign in the signature marks VoiceStep as a nested class of SpeechSynthesizer.
		/// </summary>
		[global::Android.Runtime.Register ("speechVoice", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "GetSpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler:Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor/IFaceDetectorPresenterInvoker, OnBoardingSDK")]
		void SpeechVoice (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? voiceStep);
	}

	/// <summary>
	/// Wraps a Java object that implements FaceDetectorPresenter, so that managed calls on this
	/// type run the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfieContractor$FaceDetectorPresenter", DoNotGenerateAcw=true)]
	internal class IFaceDetectorPresenterInvoker : global::Java.Lang.Object, IFaceDetectorPresenter {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfieContractor$FaceDetectorPresenter", typeof (IFaceDetectorPresenterInvoker));

		/// <summary>
		/// This is the interface class and is used only to check handles in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. It serves as ThresholdClass and
		/// as the class for every GetMethodID lookup, and it is zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so an incompatible handle throws
		/// InvalidCastException before any invoker field is set.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				        JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.facial.presenter.SelfieContractor.FaceDetectorPresenter"));
			return handle;
		}

		/// <summary>
		/// The reference is deleted only when it is set and is then zeroed, so repeated Dispose
		/// calls never free it twice; the base cleanup runs last.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFaceDetectorPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would not outlive the current native frame, so a global
			// copy is kept and the local one is released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_error_ILjava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate over n_Error_ILjava_lang_String_ on the first request and returns
		/// the cached one afterwards. The delegate type matches that method's two pointers, int and
		/// reference.
		/// </summary>
		static Delegate GetError_ILjava_lang_String_Handler ()
		{
			if (cb_error_ILjava_lang_String_ == null)
				cb_error_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_Error_ILjava_lang_String_);
			return cb_error_ILjava_lang_String_;
		}

		/// <summary>
		/// Handles Java calls to error: it resolves the managed peer without taking ownership,
		/// converts the description into a managed string, and forwards both values.
		/// </summary>
		static void n_Error_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_description)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
			__this.Error (code, description);
		}
		#pragma warning restore 0169

		IntPtr id_error_ILjava_lang_String_;
		public unsafe void Error (int code, string? description)
		{
			if (id_error_ILjava_lang_String_ == IntPtr.Zero)
				id_error_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(ILjava/lang/String;)V");
			// The Java string exists as a local reference only for this call and is deleted right
			// after it.
			IntPtr native_description = JNIEnv.NewString (description);
			JValue* __args = stackalloc JValue [2];
			// The int code is passed as a primitive, and the description as the new Java string
			// reference.
			__args [0] = new JValue (code);
			__args [1] = new JValue (native_description);
			JNIEnv.CallVoidMethod (Handle, id_error_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_description);
		}

		static Delegate? cb_finished;
		#pragma warning disable 0169
		/// <summary>
		/// Uses the same lazy caching as the other handler getters, with a delegate taking only the
		/// two pointers because finished has no parameters.
		/// </summary>
		static Delegate GetFinishedHandler ()
		{
			if (cb_finished == null)
				cb_finished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Finished);
			return cb_finished;
		}

		static void n_Finished (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Finished ();
		}
		#pragma warning restore 0169

		IntPtr id_finished;
		/// <summary>
		/// No argument array is built because the Java method takes no parameters.
		/// </summary>
		public unsafe void Finished ()
		{
			if (id_finished == IntPtr.Zero)
				id_finished = JNIEnv.GetMethodID (class_ref, "finished", "()V");
			JNIEnv.CallVoidMethod (Handle, id_finished);
		}

		static Delegate? cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
		#pragma warning disable 0169
		static Delegate GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler ()
		{
			if (cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ == null)
				cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_);
			return cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
		}

		/// <summary>
		/// Nothing here rejects a null result from Java; whatever GetObject returns is forwarded to
		/// Next.
		/// </summary>
		static void n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_reult)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var reult = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult> (native_reult, JniHandleOwnership.DoNotTransfer);
			__this.Next (reult);
		}
		#pragma warning restore 0169

		IntPtr id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
		public unsafe void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? reult)
		{
			if (id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ == IntPtr.Zero)
				id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ = JNIEnv.GetMethodID (class_ref, "next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V");
			// One stack slot holds the ObStepResult reference, which stays owned by the managed
			// object.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (reult);
			JNIEnv.CallVoidMethod (Handle, id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_, __args);
		}

		static Delegate? cb_onDestroy;
		#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Forwards a Java onDestroy call to the managed implementation that stands behind this
		/// Java object.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDestroy ();
		}
		#pragma warning restore 0169

		IntPtr id_onDestroy;
		/// <summary>
		/// Resolves onDestroy once for each invoker, then calls it with no arguments.
		/// </summary>
		public unsafe void OnDestroy ()
		{
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onDestroy);
		}

		static Delegate? cb_sendEvidence_Landroid_graphics_Bitmap_;
		#pragma warning disable 0169
		static Delegate GetSendEvidence_Landroid_graphics_Bitmap_Handler ()
		{
			if (cb_sendEvidence_Landroid_graphics_Bitmap_ == null)
				cb_sendEvidence_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SendEvidence_Landroid_graphics_Bitmap_);
			return cb_sendEvidence_Landroid_graphics_Bitmap_;
		}

		/// <summary>
		/// The bitmap peer is obtained with DoNotTransfer, so the Java caller keeps ownership of
		/// its reference.
		/// </summary>
		static void n_SendEvidence_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
			__this.SendEvidence (bitmap);
		}
		#pragma warning restore 0169

		IntPtr id_sendEvidence_Landroid_graphics_Bitmap_;
		/// <summary>
		/// Passes the managed Bitmap's existing Java reference straight through. Unlike in Error,
		/// no local reference is created here, so none has to be deleted.
		/// </summary>
		public unsafe void SendEvidence (global::Android.Graphics.Bitmap? bitmap)
		{
			if (id_sendEvidence_Landroid_graphics_Bitmap_ == IntPtr.Zero)
				id_sendEvidence_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "sendEvidence", "(Landroid/graphics/Bitmap;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (bitmap);
			JNIEnv.CallVoidMethod (Handle, id_sendEvidence_Landroid_graphics_Bitmap_, __args);
		}

		static Delegate? cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
		#pragma warning disable 0169
		static Delegate GetSpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler ()
		{
			if (cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ == null)
				cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_);
			return cb_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
		}

		/// <summary>
		/// Resolves both the presenter and the VoiceStep without taking ownership, then calls
		/// SpeechVoice.
		/// </summary>
		static void n_SpeechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_voiceStep)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.ISelfieContractor.IFaceDetectorPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var voiceStep = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (native_voiceStep, JniHandleOwnership.DoNotTransfer);
			__this.SpeechVoice (voiceStep);
		}
		#pragma warning restore 0169

		IntPtr id_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
		public unsafe void SpeechVoice (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? voiceStep)
		{
			// The signature must keep the dollar form of the nested class name for GetMethodID to
			// find speechVoice.
			if (id_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ == IntPtr.Zero)
				id_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ = JNIEnv.GetMethodID (class_ref, "speechVoice", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (voiceStep);
			JNIEnv.CallVoidMethod (Handle, id_speechVoice_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_, __args);
		}

	}
}
