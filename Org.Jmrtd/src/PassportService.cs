/*
 * Wraps an existing Java PassportService object as a managed peer with no callable members
 * exposed. The static member table and threshold properties tie the Java class to this type, so
 * the runtime can hand such objects to managed code and tell a PassportService from a managed
 * subclass.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd {

	[global::Android.Runtime.Register ("org/jmrtd/PassportService", DoNotGenerateAcw=true)]
	public partial class PassportService : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this type for every lookup the runtime makes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/PassportService", typeof (PassportService));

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
		/// Only wraps a Java object that already exists; ownership of the reference follows
		/// transfer.
		/// </summary>
		protected PassportService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
