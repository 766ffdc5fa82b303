/*
 * Maps a Java callback interface nested in ViewUtils into managed code. The third Register
 * argument names the invoker class. When a Java object that implements the interface reaches
 * managed code, the runtime wraps it in that invoker. The interface declares no methods, so the
 * invoker holds only the handle plumbing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity {

	public partial class ViewUtils {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish", "", "Com.Melnodex.Onboarding.Commons.Entity.ViewUtils/IAnimationFinishInvoker")]
		public partial interface IAnimationFinish : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish", DoNotGenerateAcw=true)]
		internal partial class IAnimationFinishInvoker : global::Java.Lang.Object, IAnimationFinish {
			/// <summary>
			/// The invoker registers under the interface's own JNI name, so it resolves the
			/// interface type rather than any concrete Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish", typeof (IAnimationFinishInvoker));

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
			/// Public, so the runtime can build an invoker directly from a raw handle when it wraps
			/// a Java implementation of the interface.
			/// </summary>
			public IAnimationFinishInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
