/*
 * Binds the Java ProcessImageInteractor interface; each method maps to a Java method by name and
 * JNI signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Mrz.Interactors {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor", "", "Com.Melnodex.Onboarding.Mrz.Interactors.IProcessImageInteractorInvoker")]
	public partial interface IProcessImageInteractor : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// The signature takes a Bitmap, six ints and a float and returns void, matching the
		/// parameters in order.
		/// </summary>
		[Register ("processImage", "(Landroid/graphics/Bitmap;IIIIIIF)V", "")]
		void ProcessImage (global::Android.Graphics.Bitmap originalImage, int cropX, int cropY, int imageWidth, int imageHeight, int cropWidth, int cropHeight, float rotation);

		[Register ("stopProcess", "()V", "")]
		void StopProcess ();
	}
}
