/*
 * Binds the Java RandomAccessIO interface as IRandomAccessIO. It inherits IEndianType and adds no
 * members here, so any RandomAccessIO object can also be used wherever IEndianType is expected.
 * IRandomAccessIOInvoker holds the Java handle when a returned object has no managed type of its
 * own.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIOInvoker")]
	public partial interface IRandomAccessIO : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IEndianType {
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO", DoNotGenerateAcw=true)]
	internal partial class IRandomAccessIOInvoker : global::Java.Lang.Object, IRandomAccessIO {
		/// <summary>
		/// Keyed by the Java class name, so the JNI class is looked up once and shared by every
		/// instance of this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO", typeof (IRandomAccessIOInvoker));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points member lookups for this wrapper at the RandomAccessIO class rather than at the
		/// base Java.Lang.Object table.
		/// </summary>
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

		public IRandomAccessIOInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
