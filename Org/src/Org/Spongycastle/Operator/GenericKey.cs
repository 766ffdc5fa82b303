/*
 * Gives .NET code a typed handle on a Java object of the registered key class through
 * Java.Interop, with no managed behaviour added. Every lookup of the Java class or managed type
 * goes through one static peer-members table shared by all instances. Objects are created only by
 * wrapping a reference that already lives on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Operator {
	/// <summary>
	/// A key of any kind, with the algorithm it is for.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.operator']/class[@name='GenericKey']"
	[global::Android.Runtime.Register ("org/spongycastle/operator/GenericKey", DoNotGenerateAcw=true)]
	public partial class GenericKey : global::Java.Lang.Object {
		/// <summary>
		/// Must name the same Java class as the Register attribute above; built once and shared by
		/// every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/operator/GenericKey", typeof (GenericKey));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returned to the base class, which routes all JNI member access for this type through
			// it.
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
			// Managed type paired with ThresholdClass, both read from the same shared table.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over
		/// ownership of the handle.
		/// </summary>
		protected GenericKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
