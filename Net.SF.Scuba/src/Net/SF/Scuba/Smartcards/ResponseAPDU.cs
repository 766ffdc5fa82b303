/*
 * Lets managed code hold a Java net/sf/scuba/smartcards/ResponseAPDU object. The class is sealed,
 * has no members beyond peer plumbing, and every property reads the one static peer-members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='ResponseAPDU']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/ResponseAPDU", DoNotGenerateAcw=true)]
	public sealed partial class ResponseAPDU : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Created on first use of the type from the JNI class name and ResponseAPDU; it resolves
		/// the Java class and any member ids.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/ResponseAPDU", typeof (ResponseAPDU));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the same handle as class_ref, so the Java.Lang.Object base knows which Java
		/// class this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only code in this assembly can wrap an existing reference; transfer says whether the
		/// handle now belongs to the wrapper.
		/// </summary>
		internal ResponseAPDU (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
