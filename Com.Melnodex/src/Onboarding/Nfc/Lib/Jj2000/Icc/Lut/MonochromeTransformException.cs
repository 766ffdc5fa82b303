/*
 * Maps a Java exception class to its own .NET type so handlers can catch it specifically. It
 * offers only the handle constructor, so objects come from exceptions thrown on the Java side.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MonochromeTransformException", DoNotGenerateAcw = true)]
	public class MonochromeTransformException : Java.Lang.Exception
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
		/// Used by the runtime to wrap a Java exception reference; transfer controls how ownership
		/// of that reference is handled.
		/// </summary>
		protected MonochromeTransformException (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Ties this type to its Java class name for the overrides above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/MonochromeTransformException", typeof (MonochromeTransformException));
	}
}
