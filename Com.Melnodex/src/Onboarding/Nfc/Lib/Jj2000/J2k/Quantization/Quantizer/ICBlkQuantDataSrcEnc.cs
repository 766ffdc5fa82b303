/*
 * Adds to IForwWTDataProps the two encoder-side calls of the Java CBlkQuantDataSrcEnc interface.
 * Each takes an int and a CBlkWTData and returns a CBlkWTData. Unlike the decoder interface,
 * arguments and results here are not marked nullable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Quantizer {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/quantizer/CBlkQuantDataSrcEnc", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Quantizer.ICBlkQuantDataSrcEncInvoker")]
	public partial interface ICBlkQuantDataSrcEnc : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps {

		/// <summary>
		/// JNI signature (I, CBlkWTData) returning CBlkWTData, with c first and cblk second.
		/// </summary>
		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk);

		/// <summary>
		/// Same signature as GetNextCodeBlock, bound to the Java getNextInternCodeBlock.
		/// </summary>
		[Register ("getNextInternCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData GetNextInternCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData cblk);
	}
}
