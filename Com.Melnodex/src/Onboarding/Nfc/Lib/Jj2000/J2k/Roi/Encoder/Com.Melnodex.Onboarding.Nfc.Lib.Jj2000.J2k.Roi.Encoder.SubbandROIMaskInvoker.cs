/*
 * Gives the abstract SubbandROIMask a concrete managed type, so a Java SubbandROIMask object with
 * no managed subclass can still be wrapped and its methods called.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder
{
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask", DoNotGenerateAcw=true)]
	internal class SubbandROIMaskInvoker : SubbandROIMask {

		public SubbandROIMaskInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Its own _members table, whose peer type is this class, makes inherited calls such as
			// GetSubbandRectROIMask dispatch virtually to whichever Java class the object really
			// is.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/SubbandROIMask", typeof (SubbandROIMaskInvoker));
	}
}
