/*
 * Holds a Java object of the registered PEM class for .NET code through Java.Interop, with no
 * managed members beyond the binding plumbing. A single static peer-members table, shared by all
 * instances, supplies the Java class handle and the managed type. Wrappers come only from existing
 * Java references passed to the protected constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Util.IO.Pem {
	/// <summary>
	/// One PEM object: its type, headers and content.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.util.io.pem']/class[@name='PemObject']"
	[global::Android.Runtime.Register ("org/spongycastle/util/io/pem/PemObject", DoNotGenerateAcw=true)]
	public partial class PemObject : global::Java.Lang.Object {
		/// <summary>
		/// Its JNI class name has to match the Register attribute exactly; the table is built once
		/// and reused by every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/util/io/pem/PemObject", typeof (PemObject));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Handed to the base class so all JNI calls for this type go through the shared table.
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
			// Managed type that pairs with the Java class given by ThresholdClass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer states whether this wrapper now
		/// owns the handle.
		/// </summary>
		protected PemObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
