/*
 * Connects the Java ImageProcessor.Interactor interface, and its nested FinishListener, to .NET
 * through JNI. Each Invoker class wraps a Java object handle. Its constructor checks the handle's
 * type and keeps a global reference to the object's class. Each managed method then looks up its
 * Java method ID on first use and calls it with marshalled arguments. For calls from Java into
 * .NET, the Register attributes name static getters; each getter builds and caches a delegate over
 * an n_ method, which turns the raw handles into managed objects before calling the interface
 * member. FinishListenerImplementor lets .NET code act as a Java FinishListener: each Java
 * callback raises an EventHandler field, passing along the sender given to its constructor.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer {

	public partial interface IImageProcessor {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor", DoNotGenerateAcw=true)]
		internal partial class IInteractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor {
			/// <summary>
			/// Peer metadata for the Java type "ImageProcessor$Interactor". It is static, so every
			/// IInteractorInvoker instance shares it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor", typeof (IInteractorInvoker));

			/// <summary>
			/// The class of the declared Java interface. It is used only by Validate to test a
			/// handle's type; method lookups use class_ref instead.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object. It is set in the
			/// constructor, released in Dispose, and is the class that CutCapture resolves its
			/// method ID against.
			/// </summary>
			IntPtr class_ref;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Returns the concrete class held in class_ref, not the interface class.
				get { return  class_ref; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Cast the <paramref name="handle" /> to ImageProcessor.Interactor.
			/// </summary>
			/// <returns>The cast object.</returns>
			/// <param name="handle">The IntPtr to the object created.</param>
			/// <param name="transfer">The type of handle ownership transfer to do.</param>
			public static global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
				// Returns the managed peer for the handle. transfer decides whether the caller's
				// JNI reference is taken over or left with the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor> (handle, transfer)!;
			}

			/// <summary>
			/// Runs as the argument to the base constructor, so a handle whose object does not
			/// implement the Java interface throws InvalidCastException before any wrapper state is
			/// created. The message names the object's actual Java class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.ImageProcessor.Interactor"));
				}

				return handle;
			}

			/// <summary>
			/// Frees the class reference before the base disposal. Zeroing the field makes a
			/// repeated Dispose skip DeleteGlobalRef, so the reference is never freed twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference, which is only valid in the current JNI
			/// frame. It is promoted to a global reference so later calls can use it, and then the
			/// local reference is freed.
			/// </summary>
			public IInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate created on the first request and reused on every later request.
			/// </summary>
			static Delegate? cb_cutCapture_Landroid_graphics_Bitmap_IIIII;
			static Delegate GetCutCapture_Landroid_graphics_Bitmap_IIIIIHandler ()
			{
				if (cb_cutCapture_Landroid_graphics_Bitmap_IIIII == null)
					cb_cutCapture_Landroid_graphics_Bitmap_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIII_V) n_CutCapture_Landroid_graphics_Bitmap_IIIII);
				return cb_cutCapture_Landroid_graphics_Bitmap_IIIII;
			}

			/// <summary>
			/// Entry point for calls from Java. DoNotTransfer leaves ownership of both handles with
			/// the Java caller. The bitmap is nullable because the passed reference may be null.
			/// </summary>
			static void n_CutCapture_Landroid_graphics_Bitmap_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int orientation, int previewWidth, int previewHeight, int cardWidth, int cardHeight)
			{
				global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
				__this.CutCapture (bitmap, orientation, previewWidth, previewHeight, cardWidth, cardHeight);
			}

			/// <summary>
			/// Method ID cache. It is zero until the first CutCapture call on this instance.
			/// </summary>
			IntPtr id_cutCapture_Landroid_graphics_Bitmap_IIIII;
			/// <summary>
			/// Looks up the Java method on first use, then passes six JValues in descriptor order:
			/// bitmap, orientation, previewWidth, previewHeight, cardWidth, cardHeight. The array
			/// is stack-allocated, so it lives only for this call.
			/// </summary>
			public unsafe void CutCapture (global::Android.Graphics.Bitmap? bitmap, int orientation, int previewWidth, int previewHeight, int cardWidth, int cardHeight)
			{
				if (id_cutCapture_Landroid_graphics_Bitmap_IIIII == IntPtr.Zero)
					id_cutCapture_Landroid_graphics_Bitmap_IIIII = JNIEnv.GetMethodID (class_ref, "cutCapture", "(Landroid/graphics/Bitmap;IIIII)V");
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (bitmap);
				__args [1] = new JValue (orientation);
				__args [2] = new JValue (previewWidth);
				__args [3] = new JValue (previewHeight);
				__args [4] = new JValue (cardWidth);
				__args [5] = new JValue (cardHeight);
				JNIEnv.CallVoidMethod (Handle, id_cutCapture_Landroid_graphics_Bitmap_IIIII, __args);
			}

		}

		/// <summary>
		///  Interactor interface
		/// </summary>
		/// <java-name>com/melnodex/onboarding/capturer/ImageProcessor$Interactor</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor", "", "Com.Melnodex.Onboarding.Capturer.IImageProcessor/IInteractorInvoker")]
		public partial interface IInteractor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			[Register ("cutCapture", "(Landroid/graphics/Bitmap;IIIII)V", "GetCutCapture_Landroid_graphics_Bitmap_IIIIIHandler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IInteractorInvoker, OnBoardingSDK")]
			void CutCapture (global::Android.Graphics.Bitmap? bitmap, int orientation, int previewWidth, int previewHeight, int cardWidth, int cardHeight);

			[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor$FinishListener", DoNotGenerateAcw=true)]
			internal partial class IFinishListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener {
				/// <summary>
				/// Peer metadata for "ImageProcessor$Interactor$FinishListener", shared by every
				/// IFinishListenerInvoker instance.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor$FinishListener", typeof (IFinishListenerInvoker));

				static IntPtr java_class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				/// <summary>
				/// Global reference to the wrapped listener's runtime class. It is created in the
				/// constructor and freed in Dispose.
				/// </summary>
				IntPtr class_ref;

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return  class_ref; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Cast the <paramref name="handle" /> to FinishListener.
				/// </summary>
				/// <returns>The cast object.</returns>
				/// <param name="handle">The IntPtr to the object created.</param>
				/// <param name="transfer">The type of handle ownership transfer to do.</param>
				public static global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener> (handle, transfer)!;
				}

				/// <summary>
				/// Rejects any handle whose object is not a Java FinishListener, before the base
				/// constructor stores it.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
									JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.ImageProcessor.Interactor.FinishListener"));
					}

					return handle;
				}

				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Promotes the object's class to a global reference, as in IInteractorInvoker, so
				/// the per-method ID lookups can use it later.
				/// </summary>
				public IFinishListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				static Delegate? cb_onProccessImageFinish_Landroid_graphics_Bitmap_;
				static Delegate GetOnProccessImageFinish_Landroid_graphics_Bitmap_Handler ()
				{
					if (cb_onProccessImageFinish_Landroid_graphics_Bitmap_ == null)
						cb_onProccessImageFinish_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProccessImageFinish_Landroid_graphics_Bitmap_);
					return cb_onProccessImageFinish_Landroid_graphics_Bitmap_;
				}

				/// <summary>
				/// Called from Java with a bitmap that may be null. The managed listener receives
				/// it through the same wrapper lookup as the listener itself.
				/// </summary>
				static void n_OnProccessImageFinish_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap)
				{
					global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
					__this.OnProccessImageFinish (bitmap);
				}

				/// <summary>
				/// Method ID cached per instance on the first OnProccessImageFinish call.
				/// </summary>
				IntPtr id_onProccessImageFinish_Landroid_graphics_Bitmap_;
				public unsafe void OnProccessImageFinish (global::Android.Graphics.Bitmap? bitmap)
				{
					if (id_onProccessImageFinish_Landroid_graphics_Bitmap_ == IntPtr.Zero)
						id_onProccessImageFinish_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onProccessImageFinish", "(Landroid/graphics/Bitmap;)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (bitmap);
					JNIEnv.CallVoidMethod (Handle, id_onProccessImageFinish_Landroid_graphics_Bitmap_, __args);
				}

				static Delegate? cb_onProcessImageError_Ljava_lang_String_;
				static Delegate GetOnProcessImageError_Ljava_lang_String_Handler ()
				{
					if (cb_onProcessImageError_Ljava_lang_String_ == null)
						cb_onProcessImageError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProcessImageError_Ljava_lang_String_);
					return cb_onProcessImageError_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the Java string to a .NET string before the call. The ! only suppresses
				/// the nullable warning; no check is made before msg is passed on.
				/// </summary>
				static void n_OnProcessImageError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
				{
					global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
					__this.OnProcessImageError (msg!);
				}

				IntPtr id_onProcessImageError_Ljava_lang_String_;
				/// <summary>
				/// Creates a Java string as a local reference for the one argument. That reference
				/// is deleted after the call returns, so repeated calls from managed code do not
				/// accumulate local references.
				/// </summary>
				public unsafe void OnProcessImageError (string msg)
				{
					if (id_onProcessImageError_Ljava_lang_String_ == IntPtr.Zero)
						id_onProcessImageError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProcessImageError", "(Ljava/lang/String;)V");
					IntPtr native_msg = JNIEnv.NewString (msg);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_msg);
					JNIEnv.CallVoidMethod (Handle, id_onProcessImageError_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_msg);
				}

			}

			public partial class ProccessImageFinishEventArgs : global::System.EventArgs
			{
				/// <summary>
				/// Holds the bitmap exactly as passed, which may be null, for ProccessImageFinish
				/// handlers.
				/// </summary>
				public ProccessImageFinishEventArgs (global::Android.Graphics.Bitmap? bitmap)
				{
					this.bitmap = bitmap;
				}

				global::Android.Graphics.Bitmap? bitmap;
				public global::Android.Graphics.Bitmap? Bitmap {
					get { return bitmap; }
				}
			}

			public partial class ProcessImageErrorEventArgs : global::System.EventArgs
			{
				/// <summary>
				/// Holds the error text passed to OnProcessImageError for its handlers.
				/// </summary>
				public ProcessImageErrorEventArgs (string msg)
				{
					this.msg = msg;
				}

				string msg;
				public string Msg {
					get { return msg; }
				}
			}

			[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/capturer/ImageProcessor_Interactor_FinishListenerImplementor")]
			internal sealed partial class IFinishListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListener {
				/// <summary>
				/// StartCreateInstance allocates a Java object of the implementor class, and
				/// TransferLocalRef hands that local reference to the base. FinishCreateInstance
				/// then runs the Java no-argument constructor once the managed peer is bound to
				/// Handle. The sender is stored only after both steps.
				/// </summary>
				public IFinishListenerImplementor (object sender) : base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/capturer/ImageProcessor_Interactor_FinishListenerImplementor", "()V", new JValue[0]),
					JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					this.sender = sender;
				}

				/// <summary>
				/// Passed as the first argument to both event handlers, so subscribers see this
				/// object rather than the implementor.
				/// </summary>
				object sender;

#pragma warning disable 0169
				/// <summary>
				/// Subscribers to the finish callback. It is null when there are none, and a call
				/// from Java then does nothing.
				/// </summary>
				public EventHandler<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProccessImageFinishEventArgs>? OnProccessImageFinishHandler;
#pragma warning restore 0169

				public void OnProccessImageFinish (global::Android.Graphics.Bitmap? bitmap)
				{
					// Reading the field once into a local means the null check and the invocation
					// use the same delegate, even if a handler is removed between them.
					EventHandler<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProccessImageFinishEventArgs>? __h = OnProccessImageFinishHandler;
					if (__h != null)
						__h (sender, new global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProccessImageFinishEventArgs (bitmap));
				}

#pragma warning disable 0169
				/// <summary>
				/// Subscribers to the error callback. It is null when there are none, and a call
				/// from Java then does nothing.
				/// </summary>
				public EventHandler<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProcessImageErrorEventArgs>? OnProcessImageErrorHandler;
#pragma warning restore 0169

				public void OnProcessImageError (string msg)
				{
					// Same single read as in OnProccessImageFinish, so the checked delegate is the
					// one that is invoked.
					EventHandler<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProcessImageErrorEventArgs>? __h = OnProcessImageErrorHandler;
					if (__h != null)
						__h (sender, new global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.ProcessImageErrorEventArgs (msg));
				}

				/// <summary>
				/// Returns true only when both handler fields are null. A subscriber on either
				/// callback makes it return false.
				/// </summary>
				internal static bool __IsEmpty (global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IInteractor.IFinishListenerImplementor value)
				{
					return value.OnProccessImageFinishHandler == null && value.OnProcessImageErrorHandler == null;
				}
			}

			/// <summary>
			///  CUT Capture step finish listener
			/// </summary>
			/// <java-name>com/melnodex/onboarding/capturer/ImageProcessor$Interactor$FinishListener</java-name>
			[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Interactor$FinishListener", "", "Com.Melnodex.Onboarding.Capturer.IImageProcessor/IInteractor/IFinishListenerInvoker")]
			public partial interface IFinishListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
			{

				/// <summary>
				/// Maps the Java method name and JNI descriptor to the handler getter, with its
				/// type and assembly, that the runtime uses to route Java calls into .NET.
				/// </summary>
				[Register ("onProccessImageFinish", "(Landroid/graphics/Bitmap;)V", "GetOnProccessImageFinish_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IInteractor/IFinishListenerInvoker, OnBoardingSDK")]
				void OnProccessImageFinish (global::Android.Graphics.Bitmap? bitmap);

				/// <summary>
				/// Routes Java onProcessImageError(String) through IFinishListenerInvoker's handler
				/// getter.
				/// </summary>
				[Register ("onProcessImageError", "(Ljava/lang/String;)V", "GetOnProcessImageError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IInteractor/IFinishListenerInvoker, OnBoardingSDK")]
				void OnProcessImageError (string msg);

			}
		}
	}
}
