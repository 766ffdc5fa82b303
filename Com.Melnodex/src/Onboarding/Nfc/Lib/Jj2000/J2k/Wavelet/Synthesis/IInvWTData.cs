/*
 * Declares a Java-backed interface that adds two int getters, CbULX and CbULY, to everything
 * IMultiResImgData declares. Implementers must satisfy both, and each getter maps to a Java method
 * with descriptor ()I.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/InvWTData", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTDataInvoker")]
	public partial interface IInvWTData : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData {

		int CbULX {
			[Register ("getCbULX", "()I", "")] get;
		}

		int CbULY {
			[Register ("getCbULY", "()I", "")] get;
		}
	}
}
