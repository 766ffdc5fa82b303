/*
 * Declares the Java WaveletTransform contract for C#, adding GetImplementationType and
 * IsReversible to the IImgData members.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletTransform", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletTransformInvoker")]
	public partial interface IWaveletTransform : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {

		/// <summary>
		/// Bound to Java getImplementationType, one int in and one int out.
		/// </summary>
		[Register ("getImplementationType", "(I)I", "")]
		int GetImplementationType (int c);

		[Register ("isReversible", "(II)Z", "")]
		bool IsReversible (int t, int c);
	}
}
