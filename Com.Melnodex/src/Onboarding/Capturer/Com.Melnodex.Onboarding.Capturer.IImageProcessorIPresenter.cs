/*
 * Lets .NET code call the Java ImageProcessor.Presenter's single method, cutCapture, and lets Java
 * call a .NET implementation of it. IPresenterInvoker wraps a Java object handle: its constructor
 * checks the type and keeps a global class reference that is freed in Dispose, and CutCapture
 * resolves the Java method ID on first use. In the other direction, the handler getter named in
 * the Register attribute caches a delegate over n_CutCapture, which turns the bitmap handle into a
 * managed Bitmap before calling the interface method.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer {

	public partial interface IImageProcessor {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Presenter", DoNotGenerateAcw=true)]
		internal partial class IPresenterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IPresenter {
			/// <summary>
			/// Peer metadata for "ImageProcessor$Presenter", shared by all instances.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/ImageProcessor$Presenter", typeof (IPresenterInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is freed and zeroed in
			/// Dispose, and CutCapture resolves its method ID against it.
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
			/// Cast the <paramref name="handle" /> to ImageProcessor.Presenter.
			/// </summary>
			/// <returns>The cast object.</returns>
			/// <param name="handle">The IntPtr to the object created.</param>
			/// <param name="transfer">The type of handle ownership transfer to do.</param>
			public static global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IPresenter GetObject (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IPresenter> (handle, transfer)!;
			}

			/// <summary>
			/// Throws InvalidCastException for a handle that is not a Java Presenter, before the
			/// base constructor takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.ImageProcessor.Presenter"));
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
			/// The class comes back as a local reference. It is kept as a global reference so it
			/// remains valid after this JNI frame ends.
			/// </summary>
			public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Built on the first request and then reused.
			/// </summary>
			static Delegate? cb_cutCapture_Landroid_graphics_Bitmap_IIIII;
			static Delegate GetCutCapture_Landroid_graphics_Bitmap_IIIIIHandler ()
			{
				if (cb_cutCapture_Landroid_graphics_Bitmap_IIIII == null)
					cb_cutCapture_Landroid_graphics_Bitmap_IIIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIII_V) n_CutCapture_Landroid_graphics_Bitmap_IIIII);
				return cb_cutCapture_Landroid_graphics_Bitmap_IIIII;
			}

			/// <summary>
			/// Entry point for Java calls. The names here are captureWidth and captureHeight,
			/// whereas Interactor uses cardWidth and cardHeight, but the positions and types are
			/// the same. Neither handle's ownership is taken.
			/// </summary>
			static void n_CutCapture_Landroid_graphics_Bitmap_IIIII (IntPtr jnienv, IntPtr native__this, IntPtr native_bitmap, int orientation, int previewWidth, int previewHeight, int captureWidth, int captureHeight)
			{
				global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.IImageProcessor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Bitmap? bitmap = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_bitmap, JniHandleOwnership.DoNotTransfer);
				__this.CutCapture (bitmap, orientation, previewWidth, previewHeight, captureWidth, captureHeight);
			}

			IntPtr id_cutCapture_Landroid_graphics_Bitmap_IIIII;
			/// <summary>
			/// The argument order must match "(Landroid/graphics/Bitmap;IIIII)V". Swapping two of
			/// the int arguments would still call the method, but with the values mismatched.
			/// </summary>
			public unsafe void CutCapture (global::Android.Graphics.Bitmap? bitmap, int orientation, int previewWidth, int previewHeight, int captureWidth, int captureHeight)
			{
				if (id_cutCapture_Landroid_graphics_Bitmap_IIIII == IntPtr.Zero)
					id_cutCapture_Landroid_graphics_Bitmap_IIIII = JNIEnv.GetMethodID (class_ref, "cutCapture", "(Landroid/graphics/Bitmap;IIIII)V");
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (bitmap);
				__args [1] = new JValue (orientation);
				__args [2] = new JValue (previewWidth);
				__args [3] = new JValue (previewHeight);
				__args [4] = new JValue (captureWidth);
				__args [5] = new JValue (captureHeight);
				JNIEnv.CallVoidMethod (Handle, id_cutCapture_Landroid_graphics_Bitmap_IIIII, __args);
			}

		}

		/// <summary>
		///  Presenter interface
		/// </summary>
		/// <java-name>com/melnodex/onboarding/capturer/ImageProcessor$Presenter</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/ImageProcessor$Presenter", "", "Com.Melnodex.Onboarding.Capturer.IImageProcessor/IPresenterInvoker")]
		public partial interface IPresenter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			/// <summary>
			/// Links Java cutCapture to IPresenterInvoker's handler getter in the OnBoardingSDK
			/// assembly.
			/// </summary>
			[Register ("cutCapture", "(Landroid/graphics/Bitmap;IIIII)V", "GetCutCapture_Landroid_graphics_Bitmap_IIIIIHandler:Com.Melnodex.Onboarding.Capturer.IImageProcessor/IPresenterInvoker, OnBoardingSDK")]
			void CutCapture (global::Android.Graphics.Bitmap? bitmap, int orientation, int previewWidth, int previewHeight, int captureWidth, int captureHeight);

		}
	}
}
