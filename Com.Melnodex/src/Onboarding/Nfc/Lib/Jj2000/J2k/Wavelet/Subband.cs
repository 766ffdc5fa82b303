/*
 * Binds a Java abstract class for C# code on Android, exposing a wavelet subband node with four
 * child subbands (HH, HL, LH, LL), a parent, horizontal and vertical filters, and a split
 * operation. All members are abstract, and each carries a Register attribute that names the Java
 * method and its JNI signature. The runtime uses those strings to connect C# overrides with Java
 * calls. The static peer-member table supplies class handles and type metadata to the interop base
 * class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband", DoNotGenerateAcw=true)]
	public abstract partial class Subband : global::Java.Lang.Object {
		/// <summary>
		/// Every class handle and type property below reads this one table, so the Java class path
		/// string here decides which Java class they all resolve to.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband", typeof (Subband));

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
		/// Wraps an existing Java object handle, and transfer tells the base class whether this
		/// wrapper takes ownership of that JNI reference.
		/// </summary>
		protected Subband (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The JNI signatures of the four child getters each return the Java Subband type, so each
		/// child is exposed as this same abstract type.
		/// </summary>
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband HH {
			[Register ("getHH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")] get;
		}

		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband HL {
			[Register ("getHL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")] get;
		}

		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband LH {
			[Register ("getLH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")] get;
		}

		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband LL {
			[Register ("getLL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")] get;
		}

		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband Parent {
			[Register ("getParent", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")] get;
		}

		/// <summary>
		/// The Java return type is WaveletFilter, but C# exposes it as the IWaveletFilter
		/// interface, and the signature string must keep the Java name.
		/// </summary>
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter HorWFilter {
			[Register ("getHorWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "")] get;
		}

		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter VerWFilter {
			[Register ("getVerWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "")] get;
		}

		/// <summary>
		/// The JNI signature lists the horizontal filter before the vertical one, matching the C#
		/// parameter order, so reordering either side would break the binding.
		/// </summary>
		[Register ("split", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "")]
		protected abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband Split (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter hfilter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter vfilter);
	}
}
