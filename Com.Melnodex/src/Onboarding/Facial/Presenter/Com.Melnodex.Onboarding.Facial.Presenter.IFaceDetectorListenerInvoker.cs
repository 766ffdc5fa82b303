/*
 * Exposes a Java object that implements FaceDetectorListener as the managed IFaceDetectorListener,
 * and carries calls in both directions. A managed call looks up the Java method ID on the object's
 * own class and invokes it through JNI. The static n_ methods take calls coming from Java, find
 * the managed peer for the Java this, and forward the call to it. The constructor validates the
 * handle and captures a global class reference before any call can be made, and Dispose releases
 * that reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Facial.Entity;
namespace Com.Melnodex.Onboarding.Facial.Presenter;

[global::Android.Runtime.Register ("com/melnodex/onboarding/facial/presenter/FaceDetectorListener", DoNotGenerateAcw=true)]
internal class IFaceDetectorListenerInvoker : global::Java.Lang.Object, IFaceDetectorListener {
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/facial/presenter/FaceDetectorListener", typeof (IFaceDetectorListenerInvoker));

	/// <summary>
	/// This is the handle of the interface class itself and is used only by Validate; class_ref is
	/// the concrete runtime class of the wrapped object.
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

	IntPtr class_ref;

	/// <summary>
	/// Returns an existing or new managed wrapper for the handle; transfer decides whether that
	/// wrapper takes over the reference.
	/// </summary>
	public static IFaceDetectorListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
	{
		return global::Java.Lang.Object.GetObject<IFaceDetectorListener> (handle, transfer);
	}

	static IntPtr Validate (IntPtr handle)
	{
		// This runs before the base constructor, so a handle whose class does not implement the
		// interface throws InvalidCastException naming its actual class, and no wrapper is built.
		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.facial.presenter.FaceDetectorListener"));
		return handle;
	}

	protected override void Dispose (bool disposing)
	{
		// The zero check stops a second Dispose from deleting the same global reference again.
		if (this.class_ref != IntPtr.Zero)
			JNIEnv.DeleteGlobalRef (this.class_ref);
		this.class_ref = IntPtr.Zero;
		base.Dispose (disposing);
	}

	public IFaceDetectorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
	{
		// The class reference from GetObjectClass is local and does not outlive the current native
		// frame. It is promoted to a global reference kept for the object's lifetime, and the
		// local one is freed right away.
		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
		this.class_ref = JNIEnv.NewGlobalRef (local_ref);
		JNIEnv.DeleteLocalRef (local_ref);
	}

	static Delegate? cb_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_;
#pragma warning disable 0169
	static Delegate GetOnDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_Handler ()
	{
		// The delegate is built on the first request and cached in a static field, so every later
		// request returns the same instance.
		if (cb_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_ == null)
			cb_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_);
		return cb_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_;
	}

	static void n_OnDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_state)
	{
		// DoNotTransfer leaves ownership of both incoming references with the Java caller. The
		// null-forgiving operators make the code treat neither the object nor the state as null.
		var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.IFaceDetectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var state = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Facial.Entity.FaceState> (native_state, JniHandleOwnership.DoNotTransfer)!;
		__this.OnDetection (state);
	}
#pragma warning restore 0169

	IntPtr id_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_;
	public unsafe void OnDetection (global::Com.Melnodex.Onboarding.Facial.Entity.FaceState? state)
	{
		// The method ID is resolved on the first call and cached for each instance; a value of
		// zero means it has not been looked up yet.
		if (id_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_ == IntPtr.Zero)
			id_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_ = JNIEnv.GetMethodID (class_ref, "onDetection", "(Lcom/melnodex/onboarding/facial/entity/FaceState;)V");
		// One stack-allocated JValue slot holds the state reference for the call, and the managed
		// object keeps ownership of it.
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (state);
		JNIEnv.CallVoidMethod (Handle, id_onDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_, __args);
	}

	static Delegate? cb_onSuccessFaceDetection_Landroid_graphics_YuvImage_;
#pragma warning disable 0169
	static Delegate GetOnSuccessFaceDetection_Landroid_graphics_YuvImage_Handler ()
	{
		if (cb_onSuccessFaceDetection_Landroid_graphics_YuvImage_ == null)
			cb_onSuccessFaceDetection_Landroid_graphics_YuvImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccessFaceDetection_Landroid_graphics_YuvImage_);
		return cb_onSuccessFaceDetection_Landroid_graphics_YuvImage_;
	}

	static void n_OnSuccessFaceDetection_Landroid_graphics_YuvImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_frame)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Facial.Presenter.IFaceDetectorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Unlike the state in the detection callback, this value gets no null-forgiving operator,
		// so a null frame is passed on unchanged.
		var frame = global::Java.Lang.Object.GetObject<global::Android.Graphics.YuvImage> (native_frame, JniHandleOwnership.DoNotTransfer);
		__this.OnSuccessFaceDetection (frame);
	}
#pragma warning restore 0169

	IntPtr id_onSuccessFaceDetection_Landroid_graphics_YuvImage_;
	public unsafe void OnSuccessFaceDetection (global::Android.Graphics.YuvImage? frame)
	{
		if (id_onSuccessFaceDetection_Landroid_graphics_YuvImage_ == IntPtr.Zero)
			id_onSuccessFaceDetection_Landroid_graphics_YuvImage_ = JNIEnv.GetMethodID (class_ref, "onSuccessFaceDetection", "(Landroid/graphics/YuvImage;)V");
		JValue* __args = stackalloc JValue [1];
		__args [0] = new JValue (frame);
		JNIEnv.CallVoidMethod (Handle, id_onSuccessFaceDetection_Landroid_graphics_YuvImage_, __args);
	}

}
