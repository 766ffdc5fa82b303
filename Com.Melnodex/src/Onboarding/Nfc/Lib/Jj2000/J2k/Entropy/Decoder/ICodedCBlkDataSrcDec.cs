/*
 * Binds a Java interface that hands out DecLyrdCBlk code blocks and extends IInvWTData.
 * GetCodeBlock takes component c, indices m and n, a subband, two more ints fl and nl, and an
 * existing DecLyrdCBlk, and it returns a DecLyrdCBlk. A Java object known only through this
 * interface is called through the invoker type named in the Register attribute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/CodedCBlkDataSrcDec", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.ICodedCBlkDataSrcDecInvoker")]
	public partial interface ICodedCBlkDataSrcDec : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData {

		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, int fl, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk ccb);
	}
}
