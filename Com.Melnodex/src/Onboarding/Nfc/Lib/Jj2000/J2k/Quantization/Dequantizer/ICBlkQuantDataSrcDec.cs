/*
 * Declares, on top of IInvWTData, the two code-block requests of the Java CBlkQuantDataSrcDec
 * interface. Both take three ints, a SubbandSyn and a DataBlk and return a DataBlk, with every
 * object argument and result nullable. They carry the same Java names and signatures as
 * Dequantizer's abstract methods of the same name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDecInvoker")]
	public partial interface ICBlkQuantDataSrcDec : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData {

		/// <summary>
		/// The Java method is bound by the name and JNI signature in Register, so renaming the C#
		/// method leaves the Java binding unchanged.
		/// </summary>
		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk);

		/// <summary>
		/// Same signature as GetCodeBlock, bound to the Java getInternCodeBlock instead.
		/// </summary>
		[Register ("getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk);
	}
}
