/*
 * Binds the abstract Java LookUpTable16 class, a subclass of LookUpTable, together with
 * LookUpTable16Invoker for Java objects typed as LookUpTable16 whose concrete class has no managed
 * binding. Each level of the hierarchy keeps its own _members, so lookups made on a LookUpTable16
 * resolve against LookUpTable16 rather than LookUpTable. The invoker overrides JniPeerMembers and
 * ThresholdType but takes ThresholdClass from LookUpTable16, which names the same Java class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16", DoNotGenerateAcw=true)]
	public abstract partial class LookUpTable16 : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut.LookUpTable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16", typeof (LookUpTable16));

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
		/// Chains through LookUpTable to Java.Lang.Object; because the class is abstract, it is
		/// never instantiated directly.
		/// </summary>
		protected LookUpTable16 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16", DoNotGenerateAcw=true)]
	internal partial class LookUpTable16Invoker : LookUpTable16 {
		/// <summary>
		/// Public so the runtime can wrap a raw handle; transfer decides reference ownership.
		/// </summary>
		public LookUpTable16Invoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Hides the base _members with a lookup tied to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable16", typeof (LookUpTable16Invoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
