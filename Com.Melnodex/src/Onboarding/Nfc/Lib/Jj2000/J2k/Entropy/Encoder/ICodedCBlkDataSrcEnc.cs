/*
 * Binds the Java interface through which the encoding side hands out coded code blocks and answers
 * precinct queries, on top of the forward wavelet data properties it extends. EntropyCoder
 * implements it. A Java object known only through this interface is called through the invoker
 * type named in the Register attribute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEncInvoker")]
	public partial interface ICodedCBlkDataSrcEnc : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWTDataProps {

		/// <summary>
		/// The ccb argument is nullable here, and a null value reaches Java as a null reference.
		/// </summary>
		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats? ccb);

		[Register ("getPPX", "(III)I", "")]
		int GetPPX (int t, int c, int r);

		[Register ("getPPY", "(III)I", "")]
		int GetPPY (int t, int c, int r);

		[Register ("precinctPartitionUsed", "(II)Z", "")]
		bool PrecinctPartitionUsed (int c, int t);
	}
}
