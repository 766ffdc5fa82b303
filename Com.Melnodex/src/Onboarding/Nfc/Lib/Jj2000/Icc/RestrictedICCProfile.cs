/*
 * Wraps the Java class RestrictedICCProfile so managed code can hold and pass its instances.
 * Because the class is abstract, the internal invoker subclass below is the concrete type used
 * whenever a Java object of this type has to appear as a managed one. Each of the two types keeps
 * its own member cache, and both caches are keyed to the same Java class path.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Icc {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile", DoNotGenerateAcw=true)]
	public abstract partial class RestrictedICCProfile : global::Java.Lang.Object {
		/// <summary>
		/// Member cache for the Java class. The path string must match the Java class exactly, or
		/// JNI lookups fail the first time the type is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile", typeof (RestrictedICCProfile));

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
		/// Only wraps a Java reference that already exists. The transfer value decides who owns the
		/// incoming reference and must release it.
		/// </summary>
		protected RestrictedICCProfile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile", DoNotGenerateAcw=true)]
	internal partial class RestrictedICCProfileInvoker : RestrictedICCProfile {
		/// <summary>
		/// Concrete type that can be instantiated for a Java object whose declared type is the
		/// abstract RestrictedICCProfile.
		/// </summary>
		public RestrictedICCProfileInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type rather than the abstract class, so ManagedPeerType, and with
		/// it ThresholdType, reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/icc/RestrictedICCProfile", typeof (RestrictedICCProfileInvoker));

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
