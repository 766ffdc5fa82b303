/*
 * Extends AnWTFilter with two abstract operations on float signals, Analyze_hpf and Analyze_lpf.
 * Each is bound to a Java method that takes three float arrays, each paired with offset and step
 * values, and also a length for the first array. A concrete managed subclass must implement both,
 * together with every abstract member inherited from AnWTFilter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloat", DoNotGenerateAcw=true)]
	public abstract partial class AnWTFilterFloat : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter {
		/// <summary>
		/// Lookup table for this Java class, separate from AnWTFilter's so that members bound here
		/// resolve against the subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloat", typeof (AnWTFilterFloat));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java object; ownership follows transfer.
		/// </summary>
		protected AnWTFilterFloat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Parameter order mirrors ([FIII[FII[FII)V. First come inSig with inOff, inLen and inStep,
		/// then lowSig with lowOff and lowStep, then highSig with highOff and highStep. Only inSig
		/// has a length argument.
		/// </summary>
		[Register ("analyze_hpf", "([FIII[FII[FII)V", "")]
		public abstract void Analyze_hpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep);

		/// <summary>
		/// Same parameter layout and signature as Analyze_hpf, bound to the Java method
		/// analyze_lpf.
		/// </summary>
		[Register ("analyze_lpf", "([FIII[FII[FII)V", "")]
		public abstract void Analyze_lpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep);
	}
}
