/*
 * Binds the Java interface Capturer as the empty managed interface ICapturer, which also encloses
 * IView. A Java object of that interface with no managed peer is wrapped in ICapturerInvoker, the
 * type named in the Register attribute. That invoker adds no methods and only exposes its shared
 * peer table and class handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Capturer {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/Capturer", "", "Com.Melnodex.Onboarding.Capturer.ICapturerInvoker")]
	public partial interface ICapturer : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/Capturer", DoNotGenerateAcw=true)]
	internal partial class ICapturerInvoker : global::Java.Lang.Object, ICapturer {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/Capturer", typeof (ICapturerInvoker));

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
		/// The runtime calls this to wrap a Java handle. transfer decides whether the new wrapper
		/// owns the reference and later frees it.
		/// </summary>
		public ICapturerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
