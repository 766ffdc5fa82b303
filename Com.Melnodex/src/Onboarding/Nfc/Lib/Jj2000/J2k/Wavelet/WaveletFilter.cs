/*
 * Holds three obsolete integer codes that name wavelet filter implementations, mirroring constants
 * of a Java interface; the internal constructor keeps other assemblies from creating or
 * subclassing it.
 */
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter' type. This class will be removed in a future release.")]
	public abstract class WaveletFilter : global::Java.Lang.Object {
		/// <summary>
		/// The codes run from 0 to 2, so an int outside that range matches none of these constants.
		/// </summary>
		[global::Android.Runtime.Register ("WT_FILTER_FLOAT_CONVOL")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter.WtFilterFloatConvol'. This class will be removed in a future release.")]
		public const int WtFilterFloatConvol = (int) 2;

		[global::Android.Runtime.Register ("WT_FILTER_FLOAT_LIFT")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter.WtFilterFloatLift'. This class will be removed in a future release.")]
		public const int WtFilterFloatLift = (int) 1;

		[global::Android.Runtime.Register ("WT_FILTER_INT_LIFT")]
		[global::System.Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter.WtFilterIntLift'. This class will be removed in a future release.")]
		public const int WtFilterIntLift = (int) 0;

		internal WaveletFilter () {}
	}
}
