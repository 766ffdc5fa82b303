/*
 * Binds the nested Java interface Capturer$View as ICapturer.IView, which declares no members.
 * Java may return an object of that interface that has no managed peer. The Register attribute
 * names IViewInvoker as the type the runtime builds around its handle in that case. The invoker
 * adds no methods and only reports its peer table and class handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer {

	public partial interface ICapturer {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/Capturer$View", "", "Com.Melnodex.Onboarding.Capturer.ICapturer/IViewInvoker")]
		public partial interface IView : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/Capturer$View", DoNotGenerateAcw=true)]
		internal partial class IViewInvoker : global::Java.Lang.Object, IView {
			/// <summary>
			/// This string and the Register type name must name the same Java type. Otherwise peer
			/// lookups resolve the wrong class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/Capturer$View", typeof (IViewInvoker));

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

			public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
