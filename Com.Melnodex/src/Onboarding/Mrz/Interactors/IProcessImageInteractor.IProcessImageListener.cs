/*
 * Declares the listener interface nested in the Java ProcessImageInteractor, together with its
 * invoker. The interface's Register attribute names IProcessImageListenerInvoker. When Java passes
 * in a listener object that has no managed peer, the runtime wraps it in that invoker, which
 * derives from Java.Lang.Object and routes JNI lookups through the nested Java class name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Mrz.Interactors {

	public partial interface IProcessImageInteractor {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor$ProcessImageListener", "", "Com.Melnodex.Onboarding.Mrz.Interactors.IProcessImageInteractor/IProcessImageListenerInvoker")]
		public partial interface IProcessImageListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor$ProcessImageListener", DoNotGenerateAcw=true)]
		internal partial class IProcessImageListenerInvoker : global::Java.Lang.Object, IProcessImageListener {
			/// <summary>
			/// The $ is how JNI spells a nested class, so this lookup targets the inner listener
			/// type and not ProcessImageInteractor.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/interactors/ProcessImageInteractor$ProcessImageListener", typeof (IProcessImageListenerInvoker));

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
			/// Public so the runtime can build the wrapper from a raw handle; transfer sets who
			/// owns the reference.
			/// </summary>
			public IProcessImageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
