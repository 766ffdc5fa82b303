/*
 * Brings a Java visibility-listener interface nested in HelpFragment into managed code. Its
 * Register attribute names IOnVisibleListenerInvoker, which the runtime uses to wrap Java
 * implementations of the interface. No methods are declared, so the invoker is handle plumbing
 * only.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.View.Fragments {

	public partial class HelpFragment {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/view/fragments/HelpFragment$OnVisibleListener", "", "Com.Melnodex.Onboarding.Commons.View.Fragments.HelpFragment/IOnVisibleListenerInvoker")]
		public partial interface IOnVisibleListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/view/fragments/HelpFragment$OnVisibleListener", DoNotGenerateAcw=true)]
		internal partial class IOnVisibleListenerInvoker : global::Java.Lang.Object, IOnVisibleListener {
			/// <summary>
			/// The JNI name includes '$OnVisibleListener', tying the invoker to the nested
			/// interface rather than to HelpFragment itself.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/view/fragments/HelpFragment$OnVisibleListener", typeof (IOnVisibleListenerInvoker));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType let the Java.Lang.Object base decide how to
			/// dispatch calls made through this wrapper.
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
			/// Public, so the runtime can wrap any Java object that implements the listener from
			/// its raw handle.
			/// </summary>
			public IOnVisibleListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
