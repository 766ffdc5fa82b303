/*
 * Maps the Java ObError interface into managed code. The Register attribute names IObErrorInvoker
 * as the wrapper the runtime builds around Java objects that implement it. With no methods
 * declared, the invoker exposes only the JNI handle and the threshold plumbing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError", "", "Com.Melnodex.Onboarding.Error.IObErrorInvoker")]
	public partial interface IObError : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError", DoNotGenerateAcw=true)]
	internal partial class IObErrorInvoker : global::Java.Lang.Object, IObError {
		/// <summary>
		/// The cache resolves the Java interface by name on first use and keeps it for later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/error/ObError", typeof (IObErrorInvoker));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the interface's class handle, which the base class uses to decide how calls are
		/// dispatched.
		/// </summary>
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
		/// Called by the runtime with a handle to a Java object that implements ObError. The
		/// transfer value says who owns that reference.
		/// </summary>
		public IObErrorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
