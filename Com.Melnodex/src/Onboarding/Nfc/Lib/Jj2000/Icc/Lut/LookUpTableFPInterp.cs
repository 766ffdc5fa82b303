/*
 * Wraps a Java lookup-table class so .NET code can create and hold instances of it. A static
 * member table, keyed by the Java class name, serves every override. The public constructor builds
 * the Java object from a curve and an input count, then ties its handle to this wrapper. The
 * protected constructor adopts a reference that Java already owns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Tags;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut
{
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFPInterp", DoNotGenerateAcw = true)]
	public class LookUpTableFPInterp : LookUpTableFP
	{
		/// <summary>
		/// Java class handle from the member table, for callers that need the raw class reference.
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
		/// Entry point used when the runtime surfaces an existing Java object as this type; nothing
		/// new is constructed.
		/// </summary>
		protected LookUpTableFPInterp (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V", "")]
		public unsafe LookUpTableFPInterp (ICCCurveType curve, int dwNumInput) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/icc/tags/ICCCurveType;I)V";

			// If a handle is already attached, the Java side exists and constructing another would
			// orphan one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (curve == null ? IntPtr.Zero : curve.Handle);
				__args [1] = new JniArgumentValue (dwNumInput);
				// The runtime type picks which Java class is instantiated. The local reference
				// goes to SetHandle before the finishing call, so the wrapper owns the object from
				// that point on.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// curve is held alive through the JNI call, because the call received only its
				// handle.
				GC.KeepAlive (curve);
			}
		}

		/// <summary>
		/// Member table tying this wrapper to its Java class; the class_ref and threshold overrides
		/// depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTableFPInterp", typeof (LookUpTableFPInterp));
	}
}
