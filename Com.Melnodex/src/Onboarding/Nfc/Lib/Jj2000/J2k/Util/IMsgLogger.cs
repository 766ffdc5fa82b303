/*
 * Declares the C# side of a Java interface together with the internal invoker class the runtime
 * uses to wrap a Java object that implements it. The interface adds no members beyond the Java
 * peer contract, so a wrapped instance is handled only through that contract and through casts.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/MsgLogger", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.IMsgLoggerInvoker")]
	public partial interface IMsgLogger : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/MsgLogger", DoNotGenerateAcw=true)]
	internal partial class IMsgLoggerInvoker : global::Java.Lang.Object, IMsgLogger {
		/// <summary>
		/// The lookup table is registered under the invoker's own managed type but resolves the
		/// Java interface name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/MsgLogger", typeof (IMsgLoggerInvoker));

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
		/// Used by the runtime with the handle of a Java object already known to implement the
		/// interface. Whether the wrapper owns that handle follows transfer.
		/// </summary>
		public IMsgLoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
