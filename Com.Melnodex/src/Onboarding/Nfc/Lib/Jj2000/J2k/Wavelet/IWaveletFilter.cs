/*
 * Binds the Java WaveletFilter type for C#: the interface declares nothing beyond the Java peer
 * contract, and IWaveletFilterInvoker is the wrapper used when such a Java object is handed to
 * managed code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilterInvoker")]
	public partial interface IWaveletFilter : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter", DoNotGenerateAcw=true)]
	internal partial class IWaveletFilterInvoker : global::Java.Lang.Object, IWaveletFilter {
		/// <summary>
		/// Shared peer table for the Java WaveletFilter class; with no methods bound, it serves
		/// only class_ref, JniPeerMembers and the threshold overrides.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter", typeof (IWaveletFilterInvoker));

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
		/// Wraps an existing Java reference; transfer decides whether the handle is copied or taken
		/// over.
		/// </summary>
		public IWaveletFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
