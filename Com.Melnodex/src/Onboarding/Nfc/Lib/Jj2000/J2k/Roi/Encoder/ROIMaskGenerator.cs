/*
 * Binds the abstract Java ROIMaskGenerator class and declares its two operations as abstract
 * members that a managed subclass must implement. GetROIMask takes a DataBlkInt, a Subband and two
 * ints and returns a Java boolean. MakeMask takes a Subband and two ints and returns nothing.
 * Overrides are matched to the Java methods by the names and signatures in their Register
 * attributes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/ROIMaskGenerator", DoNotGenerateAcw=true)]
	public abstract partial class ROIMaskGenerator : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the Java ROIMaskGenerator class, looked up once by its JNI name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/ROIMaskGenerator", typeof (ROIMaskGenerator));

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
		/// Adopts an existing Java object; no constructor here creates a ROIMaskGenerator from
		/// .NET.
		/// </summary>
		protected ROIMaskGenerator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature ends in Z, the JNI code for a Java boolean, which maps to bool. The
		/// arguments are db, sb, magbits, then c.
		/// </summary>
		[Register ("getROIMask", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)Z", "")]
		public abstract bool GetROIMask (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt db, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband sb, int magbits, int c);

		/// <summary>
		/// The signature ends in V, the JNI code for void. The two ints follow the Subband in the
		/// order magbits, n.
		/// </summary>
		[Register ("makeMask", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)V", "")]
		public abstract void MakeMask (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband sb, int magbits, int n);
	}
}
