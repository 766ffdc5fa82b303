/*
 * Binds a Java activity class to a managed type derived from ObBaseActivity, so the runtime can
 * present instances of that activity as C# objects of the right type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Pruebaocr.View {

	[global::Android.Runtime.Register ("com/melnodex/pruebaocr/view/MrzReaderActivity", DoNotGenerateAcw=true)]
	public partial class MrzReaderActivity : global::Com.Melnodex.Onboarding.ObBaseActivity {
		/// <summary>
		/// The type passed here ties the table to this class, so ThresholdType reports
		/// MrzReaderActivity rather than the base activity type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/pruebaocr/view/MrzReaderActivity", typeof (MrzReaderActivity));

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
		/// Lets the runtime wrap an activity instance that was created on the Java side.
		/// </summary>
		protected MrzReaderActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
