/*
 * Binds a Java callback interface nested two levels deep, under ObError and its Interactor, into
 * managed code. The Register attribute names IOnFinishInvoker, which wraps Java implementations
 * when they reach managed code. With no methods declared, only handle plumbing exists here.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Error {

	public partial interface IObError {
		public partial interface IInteractor {
			[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError$Interactor$OnFinish", "", "Com.Melnodex.Onboarding.Error.IObError/IInteractor/IOnFinishInvoker")]
			public partial interface IOnFinish : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
			}

			[global::Android.Runtime.Register ("com/melnodex/onboarding/error/ObError$Interactor$OnFinish", DoNotGenerateAcw=true)]
			internal partial class IOnFinishInvoker : global::Java.Lang.Object, IOnFinish {
				/// <summary>
				/// The JNI name chains both nesting levels with '$'. Both separators must match the
				/// Java class, or the interface lookup fails.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/error/ObError$Interactor$OnFinish", typeof (IOnFinishInvoker));

				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[DebuggerBrowsable (DebuggerBrowsableState.Never)]
				[EditorBrowsable (EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// The threshold pair tells the base class which Java class and managed type mark
				/// where dispatch should stop.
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
				/// Public, so the runtime can construct an invoker from a handle to any Java object
				/// that implements OnFinish.
				/// </summary>
				public IOnFinishInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
				{
				}
			}
		}
	}
}
