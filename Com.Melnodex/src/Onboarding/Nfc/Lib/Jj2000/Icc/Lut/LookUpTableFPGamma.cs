/*
 * Exposes a Java lookup-table class to .NET through a managed wrapper that holds a JNI handle.
 * Every override reads from one static member table tied to the Java class name. Managed
 * construction first creates the Java object and then attaches its handle to this wrapper. The
 * protected handle constructor instead wraps a Java object that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFPGamma", DoNotGenerateAcw = true)]
	public class LookUpTableFPGamma : LookUpTableFP
	{
		/// <summary>
		/// Raw handle of the Java class, read through the shared member table rather than looked up
		/// again.
		/// </summary>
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
		/// Used by the runtime to wrap an existing Java reference, so no Java object is created
		/// here.
		/// </summary>
		protected LookUpTableFPGamma (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V", "")]
		public unsafe LookUpTableFPGamma (ICCCurveType curve, int dwNumInput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V";

			// A handle that is already set means a Java object is attached, so building a second
			// one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (curve == null ? IntPtr.Zero : curve.Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				// GetType() is passed so a managed subclass creates an instance of its own Java
				// type. SetHandle takes over the returned local reference before
				// FinishCreateInstance completes construction with the same signature and
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Only curve's raw handle went to Java, so the wrapper is kept reachable until the
				// call returns.
				GC.KeepAlive (curve);
			}
		}

		/// <summary>
		/// Binds this wrapper to its Java class name, and every peer override above reads from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFPGamma", typeof (LookUpTableFPGamma));
	}
}
