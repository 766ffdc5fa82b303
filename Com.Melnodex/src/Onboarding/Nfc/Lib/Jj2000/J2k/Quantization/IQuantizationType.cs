using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/QuantizationType", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.IQuantizationTypeInvoker")]
	public partial interface IQuantizationType : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
