/*
 * Wraps a Java push-action object that C# code only receives, for example from Push.Action,
 * because the only constructor takes an existing Java reference. All lookups go through a static
 * peer-member table keyed by the Java class name. The members this type offers are the ones
 * inherited from CorePushAction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.models']/class[@name='PushAction']"
	[global::Android.Runtime.Register ("com/eltevan/android/push/models/PushAction", DoNotGenerateAcw=true)]
	public class PushAction : global::Com.Eltevan.Android.Commons.Models.CorePushAction {
		/// <summary>
		/// There is one table per class. It is shared by every PushAction wrapper and built from
		/// the JNI class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/PushAction", typeof (PushAction));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These properties name the Java class and the managed type that this binding was
		/// registered for. A managed subclass reports a GetType() that differs from ThresholdType.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime's entry point when a Java PushAction is wrapped. transfer decides who owns
		/// the reference.
		/// </summary>
		protected PushAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
