/*
 * Binds the abstract Java LookUpTable class and adds LookUpTableInvoker, a concrete subclass the
 * runtime can instantiate when Java returns a LookUpTable whose concrete type has no binding. Both
 * classes register the same Java name, but each keeps its own _members so that its ThresholdType
 * reports its own managed type. ThresholdClass is inherited by the invoker and reads the base
 * lookup, which names the same Java class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc.Lut {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable", DoNotGenerateAcw=true)]
	public abstract partial class LookUpTable : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable", typeof (LookUpTable));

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
		/// Protected because the class is abstract; subclasses such as the invoker chain through it
		/// to Java.Lang.Object.
		/// </summary>
		protected LookUpTable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable", DoNotGenerateAcw=true)]
	internal partial class LookUpTableInvoker : LookUpTable {
		public LookUpTableInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Same Java class as the base lookup, but tied to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/lut/LookUpTable", typeof (LookUpTableInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports LookUpTableInvoker, so the runtime sees the wrapper's runtime type equal to
			// its threshold type.
			get { return _members.ManagedPeerType; }
		}
	}
}
