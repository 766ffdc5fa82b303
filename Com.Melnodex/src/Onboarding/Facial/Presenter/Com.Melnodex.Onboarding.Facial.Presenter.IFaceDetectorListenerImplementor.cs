/*
 * Turns calls to OnDetection and OnSuccessFaceDetection on a Java listener peer into .NET events,
 * each raised with the sender given at construction. The two EventArgs classes each carry the
 * single value that one callback delivers.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Onboarding.Facial.Entity;

namespace Com.Melnodex.Onboarding.Facial.Presenter {
	public class DetectionEventArgs : EventArgs {
		FaceState state;

		public DetectionEventArgs (FaceState state)
		{
			this.state = state;
		}

		public FaceState State {
			get {
				return state;
			}
		}
	}

	public class SuccessFaceDetectionEventArgs : EventArgs {
		Android.Graphics.YuvImage frame;

		public SuccessFaceDetectionEventArgs (Android.Graphics.YuvImage frame)
		{
			this.frame = frame;
		}

		public Android.Graphics.YuvImage Frame {
			get {
				return frame;
			}
		}
	}

	/// <summary>
	/// This Java class name must match the class string passed to StartCreateInstance in the
	/// constructor.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/facial/presenter/FaceDetectorListenerImplementor")]
	internal sealed class IFaceDetectorListenerImplementor : global::Java.Lang.Object, IFaceDetectorListener {
		
		object sender;

		public IFaceDetectorListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/facial/presenter/FaceDetectorListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			// FinishCreateInstance runs the Java no-argument constructor on the handle that
			// StartCreateInstance allocated. TransferLocalRef has already handed ownership of that
			// local reference to the base object.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}
		
		public EventHandler<DetectionEventArgs>? OnDetectionHandler;
		public void OnDetection (Com.Melnodex.Onboarding.Facial.Entity.FaceState? state)
		{
			// The field is copied to a local before the null check, so a handler removed between
			// the check and the call is still invoked once rather than leaving a null delegate to
			// call.
			EventHandler<DetectionEventArgs>? __h = OnDetectionHandler;
			if (__h != null)
				__h (sender, new DetectionEventArgs (state!));
		}

		public EventHandler<SuccessFaceDetectionEventArgs>? OnSuccessFaceDetectionHandler;
		public void OnSuccessFaceDetection (Android.Graphics.YuvImage? frame)
		{
			EventHandler<SuccessFaceDetectionEventArgs>? __h = OnSuccessFaceDetectionHandler;
			if (__h != null)
				__h (sender, new SuccessFaceDetectionEventArgs (frame!));
		}

		/// <summary>
		/// Returns true only when neither handler field is set, which tells a caller that the
		/// listener has no subscribers left.
		/// </summary>
		internal static bool __IsEmpty (IFaceDetectorListenerImplementor value)
		{
			return value.OnDetectionHandler == null && value.OnSuccessFaceDetectionHandler == null;
		}
	}

}
