/*
 * Managed peer for a sealed Java fragment that derives from the AndroidX Fragment. It adds no
 * members of its own, so managed code uses it through the Fragment API. The static member cache
 * supplies the JNI handles.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.View.Fragments {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/view/fragments/HelpFragment", DoNotGenerateAcw=true)]
	public sealed partial class HelpFragment : global::AndroidX.Fragment.App.Fragment {
		/// <summary>
		/// Separate from the Fragment base's own cache, so lookups resolve against this Java
		/// subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/view/fragments/HelpFragment", typeof (HelpFragment));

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
		/// Internal, so managed code cannot create the fragment this way. Only runtime wrapping of
		/// an existing Java fragment reaches it.
		/// </summary>
		internal HelpFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
