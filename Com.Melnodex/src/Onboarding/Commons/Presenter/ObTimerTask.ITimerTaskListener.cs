/*
 * Brings a Java listener interface nested in ObTimerTask into managed code. The Register attribute
 * names ITimerTaskListenerInvoker as the class the runtime uses to wrap a Java object that
 * implements the listener. With no methods declared, neither type exposes any listener behaviour,
 * only peer plumbing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Presenter {

	public partial class ObTimerTask {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/presenter/ObTimerTask$TimerTaskListener", "", "Com.Melnodex.Onboarding.Commons.Presenter.ObTimerTask/ITimerTaskListenerInvoker")]
		public partial interface ITimerTaskListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/presenter/ObTimerTask$TimerTaskListener", DoNotGenerateAcw=true)]
		internal partial class ITimerTaskListenerInvoker : global::Java.Lang.Object, ITimerTaskListener {
			/// <summary>
			/// Keyed by the interface's JNI name, so lookups run against the interface type. The
			/// '$' marks the nesting inside ObTimerTask.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/presenter/ObTimerTask$TimerTaskListener", typeof (ITimerTaskListenerInvoker));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The threshold pair points at the interface and the invoker, so the base class treats
			/// calls as going to the Java implementation.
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
			/// The runtime calls this with the JNI handle of a Java object that implements the
			/// listener, whenever that object first reaches managed code.
			/// </summary>
			public ITimerTaskListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
