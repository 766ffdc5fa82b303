/*
 * Connects the Java ImageProcessor.View interface to .NET through JNI; the view receives two
 * results, an error message or a finished bitmap. IViewInvoker wraps a Java object handle: the
 * constructor checks the type and keeps a global class reference that is freed in Dispose, and
 * each method resolves its Java method ID on first call. For calls from Java, the handler getters
 * named in the Register attributes cache delegates over the n_ methods, which convert the string
 * or bitmap handle into a managed value before calling the interface member.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer {

	public partial interface IImageProcessor {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$View", DoNotGenerateAcw=true)]
		internal partial class IViewInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView {
			/// <summary>
			/// Peer metadata for "ImageProcessor$View", shared by every IViewInvoker instance.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/ImageProcessor$View", typeof (IViewInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the concrete class of the wrapped view. It is used for method ID
			/// lookups and freed in Dispose.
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
			/// Cast the <paramref name="handle" /> to ImageProcessor.View.
			/// </summary>
			/// <returns>The cast object.</returns>
			/// <param name="handle">The IntPtr to the object created.</param>
			/// <param name="transfer">The type of handle ownership transfer to do.</param>
			public static global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView> (handle, transfer)!;
			}

			/// <summary>
			/// Checks the handle against the View interface class and throws InvalidCastException,
			/// naming the object's actual class, when it does not match.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.ImageProcessor.View"));
				}

				return handle;
			}

			/// <summary>
			/// Deletes the class reference only while it is non-zero, then clears it so a second
			/// Dispose does nothing before the base disposal.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Converts the class's local reference into a global one and frees the local
			/// reference. The method ID caches depend on class_ref staying valid.
			/// </summary>
			public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for the Java onProccessImageError callback, created once and reused.
			/// </summary>
			static Delegate? cb_onProccessImageError_Ljava_lang_String_;
			static Delegate GetOnProccessImageError_Ljava_lang_String_Handler ()
			{
				if (cb_onProccessImageError_Ljava_lang_String_ == null)
					cb_onProccessImageError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProccessImageError_Ljava_lang_String_);
				return cb_onProccessImageError_Ljava_lang_String_;
			}

			/// <summary>
			/// Turns the Java string into a .NET string without taking ownership of the handle. The
			/// ! suppresses only the nullable warning.
			/// </summary>
			static void n_OnProccessImageError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_msg)
			{
				global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
				__this.OnProccessImageError (msg!);
			}

			IntPtr id_onProccessImageError_Ljava_lang_String_;
			/// <summary>
			/// The Java string made by NewString is a local reference. It is deleted once
			/// CallVoidMethod returns.
			/// </summary>
			public unsafe void OnProccessImageError (string msg)
			{
				if (id_onProccessImageError_Ljava_lang_String_ == IntPtr.Zero)
					id_onProccessImageError_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProccessImageError", "(Ljava/lang/String;)V");
				IntPtr native_msg = JNIEnv.NewString (msg);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_msg);
				JNIEnv.CallVoidMethod (Handle, id_onProccessImageError_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_msg);
			}

			/// <summary>
			/// Delegate for the Java onProccessImageFinish callback, created once and reused.
			/// </summary>
			static Delegate? cb_onProccessImageFinish_Landroid_graphics_Bitmap_;
			static Delegate GetOnProccessImageFinish_Landroid_graphics_Bitmap_Handler ()
			{
				if (cb_onProccessImageFinish_Landroid_graphics_Bitmap_ == null)
					cb_onProccessImageFinish_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProccessImageFinish_Landroid_graphics_Bitmap_);
				return cb_onProccessImageFinish_Landroid_graphics_Bitmap_;
			}

			/// <summary>
			/// Entry point for Java calls. The bitmap handle is looked up without taking ownership
			/// and may be null.
			/// </summary>
			static void n_OnProccessImageFinish_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detectedBitmap)
			{
				global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? detectedBitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_detectedBitmap, JniHandleOwnership.DoNotTransfer);
				__this.OnProccessImageFinish (detectedBitmap);
			}

			IntPtr id_onProccessImageFinish_Landroid_graphics_Bitmap_;
			/// <summary>
			/// Resolves the method ID on first use and passes the single bitmap argument. Unlike
			/// the string case, no new local reference is created here, so nothing needs freeing.
			/// </summary>
			public unsafe void OnProccessImageFinish (global::Android.Graphics.Bitmap? detectedBitmap)
			{
				if (id_onProccessImageFinish_Landroid_graphics_Bitmap_ == IntPtr.Zero)
					id_onProccessImageFinish_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onProccessImageFinish", "(Landroid/graphics/Bitmap;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (detectedBitmap);
				JNIEnv.CallVoidMethod (Handle, id_onProccessImageFinish_Landroid_graphics_Bitmap_, __args);
			}

		}

		/// <summary>
		///  Image Processor view
		/// </summary>
		/// <java-name>com/melnodex/onboarding/capturer/ImageProcessor$View</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$View", "", "Com.Melnodex.Onboarding.Capturer.IImageProcessor/IViewInvoker")]
		public partial interface IView : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			/// <summary>
			/// Java onProccessImageError(String) is dispatched through IViewInvoker's error handler
			/// getter.
			/// </summary>
			[Register ("onProccessImageError", "(Ljava/lang/String;)V", "GetOnProccessImageError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IViewInvoker, OnBoardingSDK")]
			void OnProccessImageError (string msg);

			/// <summary>
			/// Java onProccessImageFinish(Bitmap) is dispatched through IViewInvoker's finish
			/// handler getter.
			/// </summary>
			[Register ("onProccessImageFinish", "(Landroid/graphics/Bitmap;)V", "GetOnProccessImageFinish_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IViewInvoker, OnBoardingSDK")]
			void OnProccessImageFinish (global::Android.Graphics.Bitmap? detectedBitmap);

		}
	}
}
