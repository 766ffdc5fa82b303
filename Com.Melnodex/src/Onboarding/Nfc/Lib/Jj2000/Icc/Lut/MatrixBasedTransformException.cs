/*
 * Lets a Java exception of this class reach .NET as its own type, so catch blocks can tell it
 * apart. Only the handle constructor is present, so instances arrive from Java rather than being
 * created in managed code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MatrixBasedTransformException", DoNotGenerateAcw = true)]
	public class MatrixBasedTransformException : Java.Lang.Exception
	{
		internal static nint class_ref { get => _members.JniPeerType.PeerReference.Handle; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers { get => _members; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass { get => _members.JniPeerType.PeerReference.Handle; }

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType { get => _members.ManagedPeerType; }

		/// <summary>
		/// Called by the runtime when wrapping a thrown Java exception; transfer decides whether
		/// the reference is taken over.
		/// </summary>
		protected MatrixBasedTransformException (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Class-name binding that backs the peer-member overrides above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MatrixBasedTransformException", typeof (MatrixBasedTransformException));
	}
}
