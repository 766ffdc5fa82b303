/*
 * Wraps a Java object implementing the image-processing interactor, so managed code can call its
 * processImage and stopProcess methods. Static callbacks route Java calls into any managed
 * implementation, after resolving the Java arguments to managed objects. The constructor checks
 * the handle's type and keeps a global reference to the object's runtime class. Method IDs are
 * looked up from that class on first use and cached per instance, and Dispose releases the class
 * reference.
 */
using System;
using Android.Graphics;

namespace Com.Melnodex.Onboarding.Mrz.Interactors
{
	[global::Android.Runtime.Register("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor", DoNotGenerateAcw = true)]
	internal class IProcessImageInteractorInvoker : global::Java.Lang.Object, IProcessImageInteractor
	{
		/// <summary>
		/// Static table for the interface's Java class. It provides the class handle used by
		/// Validate.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor", typeof(IProcessImageInteractorInvoker));

		/// <summary>
		/// Interface class handle, used only to test incoming objects. Method lookups use the
		/// per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			// Returns the wrapped object's runtime class rather than the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this invoker. It is set in the constructor and deleted in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IProcessImageInteractor GetObject(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			// Returns the managed object registered for the handle, using the requested ownership
			// transfer.
			return global::Java.Lang.Object.GetObject<IProcessImageInteractor>(handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor. A handle whose object does not implement the interface
		/// throws InvalidCastException and no peer is created.
		/// </summary>
		static IntPtr Validate(IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(
					"Unable to convert instance of type '" + global::Android.Runtime.JNIEnv.GetClassNameFromInstance(handle) +
					"' to type 'com.melnodex.onboarding.mrz.interactors.ProcessImageInteractor'.");
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			// The reference is zeroed after deletion so a repeated Dispose does not delete it
			// again.
			if (class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		public IProcessImageInteractorInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame. The local reference is then deleted.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass(Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate cb_processImage_Landroid_graphics_Bitmap_IIIIIIF;

		static Delegate GetProcessImage_Landroid_graphics_Bitmap_IIIIIIFHandler()
		{
			// The marshalling delegate for processImage is built once and reused on later
			// requests.
			if (cb_processImage_Landroid_graphics_Bitmap_IIIIIIF == null)
				cb_processImage_Landroid_graphics_Bitmap_IIIIIIF = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLIIIIIIF_V)n_ProcessImage_Landroid_graphics_Bitmap_IIIIIIF);
			return cb_processImage_Landroid_graphics_Bitmap_IIIIIIF;
		}

		static void n_ProcessImage_Landroid_graphics_Bitmap_IIIIIIF(IntPtr jnienv, IntPtr native__this, IntPtr native_originalImage, int cropX, int cropY, int imageWidth, int imageHeight, int cropWidth, int cropHeight, float rotation)
		{
			var __this = global::Java.Lang.Object.GetObject<IProcessImageInteractor>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The bitmap reference belongs to the calling Java frame, so it is wrapped with
			// DoNotTransfer and not released here.
			var originalImage = global::Java.Lang.Object.GetObject<Bitmap>(native_originalImage, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ProcessImage(originalImage, cropX, cropY, imageWidth, imageHeight, cropWidth, cropHeight, rotation);
		}

		IntPtr id_processImage_Landroid_graphics_Bitmap_IIIIIIF;

		public unsafe void ProcessImage(
			Bitmap originalImage,
			int cropX,
			int cropY,
			int imageWidth,
			int imageHeight,
			int cropWidth,
			int cropHeight,
			float rotation)
		{
			// Looks up the method ID from the runtime class on first use and caches it.
			if (id_processImage_Landroid_graphics_Bitmap_IIIIIIF == IntPtr.Zero)
				id_processImage_Landroid_graphics_Bitmap_IIIIIIF = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "processImage", "(Landroid/graphics/Bitmap;IIIIIIF)V");

			// Eight slots in descriptor order: one Bitmap, six ints, one float.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue[8];
			// A null bitmap is passed as a null Java reference.
			__args[0] = new global::Android.Runtime.JValue(originalImage == null ? IntPtr.Zero : originalImage.Handle);
			// The six ints bind by position only. Swapping, for example, imageWidth and cropWidth
			// would still compile and run, but Java would receive the values in the wrong
			// parameters.
			__args[1] = new global::Android.Runtime.JValue(cropX);
			__args[2] = new global::Android.Runtime.JValue(cropY);
			__args[3] = new global::Android.Runtime.JValue(imageWidth);
			__args[4] = new global::Android.Runtime.JValue(imageHeight);
			__args[5] = new global::Android.Runtime.JValue(cropWidth);
			__args[6] = new global::Android.Runtime.JValue(cropHeight);
			// The rotation is passed as the single float ending the descriptor.
			__args[7] = new global::Android.Runtime.JValue(rotation);
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_processImage_Landroid_graphics_Bitmap_IIIIIIF, __args);
		}

		static Delegate cb_stopProcess;

		static Delegate GetStopProcessHandler()
		{
			// The stopProcess delegate is created on first request and cached.
			if (cb_stopProcess == null)
				cb_stopProcess = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_StopProcess);
			return cb_stopProcess;
		}

		static void n_StopProcess(IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed implementation of the Java object without taking ownership and
			// forwards the call.
			var __this = global::Java.Lang.Object.GetObject<IProcessImageInteractor>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.StopProcess();
		}

		IntPtr id_stopProcess;

		public void StopProcess()
		{
			// The method ID is cached per instance after the first lookup.
			if (id_stopProcess == IntPtr.Zero)
				id_stopProcess = global::Android.Runtime.JNIEnv.GetMethodID(class_ref, "stopProcess", "()V");
			// A no-argument void call on the wrapped Java object.
			global::Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_stopProcess);
		}
	}
}
