/*
 * Exposes a Java selfie presenter object to managed code through JNI; none of its members hold
 * logic of their own, and each forwards to the Java member named in its `__id` string through the
 * shared `_members` table. The class implements the upload-file listener, face-tracker actions,
 * face-detector presenter and face-detect-event interfaces, so calls made through any of those
 * interfaces reach the Java implementation. Null managed arguments reach Java as null. Managed
 * wrappers passed in are kept alive until each call returns. Returned Java objects are wrapped
 * with ownership of the returned local reference. Two nested peers stand for the Java class's
 * Companion and WhenMappings inner classes.
 */
#pragma warning disable 1591

using System;

namespace Com.Melnodex.Onboarding.Facial.Presenter
{
	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper is produced for this type, because
	/// the Java class it names already exists and this type only binds to it.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfiePresenter", DoNotGenerateAcw=true)]
	public sealed class SelfiePresenter : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener, IGraphicFaceTrakerActions, ISelfieContractor.IFaceDetectorPresenter, global::Com.Melnodex.Onboarding.Facial.View.IFaceDetectEvent
	{
		/// <summary>
		/// Static, so it is shared by every instance. It resolves the Java class once and caches
		/// the method IDs looked up from each `__id` string, which is the Java member name followed
		/// by its JNI signature.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfiePresenter", typeof (SelfiePresenter));

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance, resolved through `_members`.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so inherited calls resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this binding corresponds to; both come from the same `_members` table.
		/// </summary>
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
		/// Used when the runtime wraps an existing Java instance; `transfer` decides whether this
		/// wrapper takes over, copies or ignores the given reference.
		/// </summary>
		internal SelfiePresenter (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java presenter from four Java-backed objects. Any of them may be null,
		/// which reaches the Java constructor as null.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;Lcom/melnodex/onboarding/facial/view/SelfieActivity;Lcom/melnodex/onboarding/facial/view/CameraSourcePreview;Lcom/melnodex/onboarding/facial/view/GraphicOverlay;)V", "")]
		public unsafe SelfiePresenter (global::Com.Melnodex.Onboarding.Commons.Entity.Step.Facial.ObFaceDetectorStep.FacialDataObject facialDataObject, global::Com.Melnodex.Onboarding.Facial.View.SelfieActivity activity, global::Com.Melnodex.Onboarding.Facial.View.CameraSourcePreview cameraSourcePreview, global::Com.Melnodex.Onboarding.Facial.View.GraphicOverlay graphicOverlay) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Must match the Java constructor signature exactly, or the constructor lookup fails
			// at run time.
			const string __id = "(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;Lcom/melnodex/onboarding/facial/view/SelfieActivity;Lcom/melnodex/onboarding/facial/view/CameraSourcePreview;Lcom/melnodex/onboarding/facial/view/GraphicOverlay;)V";

			// A non-zero handle means a Java instance is already attached, as when the Java side
			// created the object first, so no second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Stack-allocated argument block; the four slots must stay in the same order as
				// the parameter types in `__id`.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue ((facialDataObject == null) ? IntPtr.Zero : facialDataObject.Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue ((cameraSourcePreview == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cameraSourcePreview).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((graphicOverlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) graphicOverlay).Handle);
				// StartCreateInstance returns a local reference to the new Java object. SetHandle
				// takes ownership of it, freeing the local reference. FinishCreateInstance then
				// completes construction with the same argument block.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the JNI call finishes, so their raw
				// handles copied into `__args` are not released mid-call by garbage collection.
				global::System.GC.KeepAlive (facialDataObject);
				global::System.GC.KeepAlive (activity);
				global::System.GC.KeepAlive (cameraSourcePreview);
				global::System.GC.KeepAlive (graphicOverlay);
			}
		}

		/// <summary>
		/// Getter wraps the Java Bitmap with ownership of the returned local reference; a null Java
		/// result yields null. Setter accepts null, which is passed as Java null.
		/// </summary>
		public unsafe global::Android.Graphics.Bitmap BitmapCaptured {
			[global::Android.Runtime.Register ("getBitmapCaptured", "()Landroid/graphics/Bitmap;", "")]
			get {
				const string __id = "getBitmapCaptured.()Landroid/graphics/Bitmap;";
				// Nonvirtual invocation runs the implementation declared on this Java class
				// directly, without dynamic lookup.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setBitmapCaptured", "(Landroid/graphics/Bitmap;)V", "")]
			set {
				const string __id = "setBitmapCaptured.(Landroid/graphics/Bitmap;)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Booleans cross JNI by value, so unlike the object-typed members these accessors need no
		/// KeepAlive or reference cleanup.
		/// </summary>
		public unsafe bool CaptureValidImage {
			[global::Android.Runtime.Register ("isCaptureValidImage", "()Z", "")]
			get {
				const string __id = "isCaptureValidImage.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setCaptureValidImage", "(Z)V", "")]
			set {
				const string __id = "setCaptureValidImage.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same by-value boolean pattern as CaptureValidImage, against the Java `isGoodPhoto` and
		/// `setGoodPhoto` pair.
		/// </summary>
		public unsafe bool GoodPhoto {
			[global::Android.Runtime.Register ("isGoodPhoto", "()Z", "")]
			get {
				const string __id = "isGoodPhoto.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[global::Android.Runtime.Register ("setGoodPhoto", "(Z)V", "")]
			set {
				const string __id = "setGoodPhoto.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only. Abstract invocation dispatches through the Java object's virtual method
		/// lookup, the path used for this type's interface members.
		/// </summary>
		public unsafe bool IsReadyToCapture {
			[global::Android.Runtime.Register ("isReadyToCapture", "()Z", "")]
			get {
				const string __id = "isReadyToCapture.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Read-only boolean, fetched the same dispatched way as IsReadyToCapture.
		/// </summary>
		public unsafe bool IsStart {
			[global::Android.Runtime.Register ("isStart", "()Z", "")]
			get {
				const string __id = "isStart.()Z";
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Forwards an integer code and a description string to the Java `error` method.
		/// </summary>
		[global::Android.Runtime.Register ("error", "(ILjava/lang/String;)V", "")]
		public unsafe void Error (int code, string description)
		{
			const string __id = "error.(ILjava/lang/String;)V";
			// NewString creates a Java string as a local reference. The finally block deletes it
			// even if the call throws, so repeated error reports do not fill the local reference
			// table.
			IntPtr native_description = global::Android.Runtime.JNIEnv.NewString (description);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (code);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_description);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_description);
			}
		}

		/// <summary>
		/// Takes and returns nothing; any effect happens inside the Java object.
		/// </summary>
		[global::Android.Runtime.Register ("finished", "()V", "")]
		public unsafe void Finished ()
		{
			const string __id = "finished.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Passes `frameId` unchanged, with no managed range check. The returned YuvImage is
		/// wrapped with ownership of its local reference, and a null Java result yields null.
		/// </summary>
		[global::Android.Runtime.Register ("getFrame", "(I)Landroid/graphics/YuvImage;", "")]
		public unsafe global::Android.Graphics.YuvImage GetFrame (int frameId)
		{
			const string __id = "getFrame.(I)Landroid/graphics/YuvImage;";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (frameId);
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.YuvImage> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Declared with a void signature `()V`, so it returns nothing; any effect happens in the
		/// Java object's own state.
		/// </summary>
		[global::Android.Runtime.Register ("isSelfieManual", "()V", "")]
		public unsafe void IsSelfieManual ()
		{
			const string __id = "isSelfieManual.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Passes the step result's handle, or Java null, to the dispatched Java `next` method. The
		/// result wrapper is kept alive until the call returns.
		/// </summary>
		[global::Android.Runtime.Register ("next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V", "")]
		public unsafe void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult result)
		{
			const string __id = "next.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((result == null) ? IntPtr.Zero : result.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// No arguments and no result; it is dispatched through the Java object like the other
		/// listener-style members.
		/// </summary>
		[global::Android.Runtime.Register ("onDestroy", "()V", "")]
		public unsafe void OnDestroy ()
		{
			const string __id = "onDestroy.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Forwards a FaceState to the Java detection handler; the `(Java.Lang.Object)` cast reads
		/// the handle through the base peer type.
		/// </summary>
		[global::Android.Runtime.Register ("onDetection", "(Lcom/melnodex/onboarding/facial/entity/FaceState;)V", "")]
		public unsafe void OnDetection (global::Com.Melnodex.Onboarding.Facial.Entity.FaceState state)
		{
			const string __id = "onDetection.(Lcom/melnodex/onboarding/facial/entity/FaceState;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((state == null) ? IntPtr.Zero : ((global::Java.Lang.Object) state).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (state);
			}
		}

		/// <summary>
		/// Argument-free member of the upload-file listener group, dispatched like the others.
		/// </summary>
		[global::Android.Runtime.Register ("onResetProgressUploadFile", "()V", "")]
		public unsafe void OnResetProgressUploadFile ()
		{
			const string __id = "onResetProgressUploadFile.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Hands a captured YuvImage frame to Java; null is passed as Java null.
		/// </summary>
		[global::Android.Runtime.Register ("onSuccessFaceDetection", "(Landroid/graphics/YuvImage;)V", "")]
		public unsafe void OnSuccessFaceDetection (global::Android.Graphics.YuvImage frame)
		{
			const string __id = "onSuccessFaceDetection.(Landroid/graphics/YuvImage;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((frame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frame).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (frame);
			}
		}

		/// <summary>
		/// Receives the upload error code from the backend listener interface and forwards its
		/// handle unchanged.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
		{
			const string __id = "onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// The JSON response text crosses as a new Java string, which is deleted in the finally
		/// block just as in Error.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadFileFinish (string jsonResponse)
		{
			const string __id = "onUploadFileFinish.(Ljava/lang/String;)V";
			IntPtr native_jsonResponse = global::Android.Runtime.JNIEnv.NewString (jsonResponse);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		/// <summary>
		/// ReleaseCamera, StartCamera, StopCamera and StopSelfieVideo use nonvirtual calls, so they
		/// always run the Java implementation declared on this class.
		/// </summary>
		[global::Android.Runtime.Register ("releaseCamera", "()V", "")]
		public unsafe void ReleaseCamera ()
		{
			const string __id = "releaseCamera.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("sendEvidence", "(Landroid/graphics/Bitmap;)V", "")]
		public unsafe void SendEvidence (global::Android.Graphics.Bitmap bitmap)
		{
			const string __id = "sendEvidence.(Landroid/graphics/Bitmap;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((bitmap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bitmap).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (bitmap);
			}
		}

		[global::Android.Runtime.Register ("speechVoice", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "")]
		public unsafe void SpeechVoice (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voiceStep)
		{
			const string __id = "speechVoice.(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((voiceStep == null) ? IntPtr.Zero : ((global::Java.Lang.Object) voiceStep).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (voiceStep);
			}
		}

		/// <summary>
		/// Returns the Java method's boolean result directly.
		/// </summary>
		[global::Android.Runtime.Register ("startCamera", "()Z", "")]
		public unsafe bool StartCamera ()
		{
			const string __id = "startCamera.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("stopCamera", "()V", "")]
		public unsafe void StopCamera ()
		{
			const string __id = "stopCamera.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("stopSelfieVideo", "()V", "")]
		public unsafe void StopSelfieVideo ()
		{
			const string __id = "stopSelfieVideo.()V";
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The percentage crosses as a plain int, with no managed clamping or validation.
		/// </summary>
		[global::Android.Runtime.Register ("updateProgressUploadFile", "(I)V", "")]
		public unsafe void UpdateProgressUploadFile (int percentage)
		{
			const string __id = "updateProgressUploadFile.(I)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Peer for the Java inner class `SelfiePresenter$Companion`, with its own member table
		/// separate from the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfiePresenter$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object
		{
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfiePresenter$Companion", typeof (SelfiePresenter.Companion));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			internal Companion (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The DefaultConstructorMarker argument only distinguishes this constructor's JNI
			/// signature; a null marker is passed as Java null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

				// Same guard as the outer constructor: an already-attached Java instance is kept
				// rather than a second one being created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}

		/// <summary>
		/// Only the handle-wrapping constructor is exposed, so managed code can wrap existing Java
		/// `WhenMappings` instances but cannot create new ones.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/SelfiePresenter$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object
		{
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/facial/presenter/SelfiePresenter$WhenMappings", typeof (SelfiePresenter.WhenMappings));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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

			internal WhenMappings (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
