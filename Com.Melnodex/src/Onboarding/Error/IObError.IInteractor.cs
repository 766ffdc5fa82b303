/*
 * Maps the Java Interactor interface nested in ObError into managed code. Its Register attribute
 * points the runtime at IInteractorInvoker for wrapping Java implementations. No methods are
 * declared here; the nested OnFinish callback hangs off this interface.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error {

	public partial interface IObError {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError$Interactor", "", "Com.Melnodex.Onboarding.Error.IObError/IInteractorInvoker")]
		public partial interface IInteractor : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError$Interactor", DoNotGenerateAcw=true)]
		internal partial class IInteractorInvoker : global::Java.Lang.Object, IInteractor {
			/// <summary>
			/// Keyed by the interface's JNI name, so the cache resolves the interface, not a
			/// concrete implementation.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/error/ObError$Interactor", typeof (IInteractorInvoker));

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
			/// Public, so the runtime can wrap a Java Interactor implementation when one is handed
			/// into managed code.
			/// </summary>
			public IInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
