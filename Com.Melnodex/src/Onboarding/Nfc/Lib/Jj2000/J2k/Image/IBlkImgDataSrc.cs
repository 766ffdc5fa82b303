/*
 * Extends IImgData with the three block calls of the Java BlkImgDataSrc interface. Each call takes
 * an int c passed through to Java unchanged. The Register attribute on the interface names
 * IBlkImgDataSrcInvoker as the wrapper for Java objects that implement it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrcInvoker")]
	public partial interface IBlkImgDataSrc : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {

		/// <summary>
		/// JNI signature (DataBlk, int) returning DataBlk. Both blk and the result are nullable in
		/// this binding.
		/// </summary>
		[Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c);

		[Register ("getFixedPoint", "(I)I", "")]
		int GetFixedPoint (int c);

		/// <summary>
		/// Same JNI signature as GetCompData; only the Java method name differs.
		/// </summary>
		[Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCompData (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? blk, int c);
	}
}
