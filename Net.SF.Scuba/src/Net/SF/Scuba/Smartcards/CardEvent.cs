/*
 * Binds the Java class net.sf.scuba.smartcards.CardEvent, a subclass of java.util.EventObject, to
 * a managed peer type through Xamarin.Android. It declares no Java members of its own; its only
 * constructor wraps an existing JNI reference, so instances appear when the runtime hands a Java
 * CardEvent to managed code.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardEvent']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/CardEvent", DoNotGenerateAcw=true)]
	public partial class CardEvent : global::Java.Util.EventObject {
		/// <summary>
		/// Built once per type from the JNI class name and the managed type; class_ref and the
		/// overrides below all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/CardEvent", typeof (CardEvent));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// transfer tells the base whether this wrapper takes over the given JNI reference or
		/// leaves it with the caller.
		/// </summary>
		protected CardEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
