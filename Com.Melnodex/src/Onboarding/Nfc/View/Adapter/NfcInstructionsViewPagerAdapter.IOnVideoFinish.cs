/*
 * Binds a Java interface nested inside NfcInstructionsViewPagerAdapter that declares no members,
 * so it passes between Java and C# only as a typed reference. IOnVideoFinishInvoker wraps any Java
 * object that implements it. The $ in the Java name and the / in the invoker name both mark
 * nesting inside the adapter class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.View.Adapter {

	public partial class NfcInstructionsViewPagerAdapter {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/adapter/NfcInstructionsViewPagerAdapter$OnVideoFinish", "", "Com.Melnodex.Onboarding.Nfc.View.Adapter.NfcInstructionsViewPagerAdapter/IOnVideoFinishInvoker")]
		public partial interface IOnVideoFinish : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/adapter/NfcInstructionsViewPagerAdapter$OnVideoFinish", DoNotGenerateAcw=true)]
		internal partial class IOnVideoFinishInvoker : global::Java.Lang.Object, IOnVideoFinish {
			/// <summary>
			/// Member table for the nested Java interface. With no methods to call, it serves only
			/// the class handle and the peer lookups below.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/view/adapter/NfcInstructionsViewPagerAdapter$OnVideoFinish", typeof (IOnVideoFinishInvoker));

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
			/// Wraps an existing Java implementation of the interface. The transfer value decides
			/// who owns the passed reference.
			/// </summary>
			public IOnVideoFinishInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
