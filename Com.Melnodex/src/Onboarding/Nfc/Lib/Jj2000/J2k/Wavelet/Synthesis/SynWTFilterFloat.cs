/*
 * Extends SynWTFilter with two abstract methods that each take three float arrays, named low, high
 * and out. Each array comes with an offset and a step, and the first two also carry a length. The
 * class stays abstract, so a C# subclass must implement both methods along with every member
 * SynWTFilter leaves abstract.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloat", DoNotGenerateAcw=true)]
	public abstract partial class SynWTFilterFloat : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilter {
		/// <summary>
		/// Member table keyed to this class, separate from the one in SynWTFilter, so lookups
		/// resolve against the SynWTFilterFloat Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilterFloat", typeof (SynWTFilterFloat));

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
		/// Protected wrapping constructor. It passes the reference and transfer straight to
		/// SynWTFilter.
		/// </summary>
		protected SynWTFilterFloat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The descriptor ([FIII[FIII[FII)V lists the parameters exactly. The low input is a float
		/// array plus three ints, and the high input is the same. The output is a float array plus
		/// two ints, and there is no return value.
		/// </summary>
		[Register ("synthetize_hpf", "([FIII[FIII[FII)V", "")]
		public abstract void Synthetize_hpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep);

		/// <summary>
		/// Same parameter layout and descriptor as Synthetize_hpf; only the Java method name
		/// differs.
		/// </summary>
		[Register ("synthetize_lpf", "([FIII[FIII[FII)V", "")]
		public abstract void Synthetize_lpf (float[] lowSig, int lowOff, int lowLen, int lowStep, float[] highSig, int highOff, int highLen, int highStep, float[] outSig, int outOff, int outStep);
	}
}
