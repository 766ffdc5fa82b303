using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/FilterTypes", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IFilterTypesInvoker")]
	public partial interface IFilterTypes : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
