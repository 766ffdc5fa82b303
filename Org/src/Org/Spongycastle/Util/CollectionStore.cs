/*
 * Lets .NET code hold a Java object of the registered store class through Java.Interop, adding no
 * behaviour of its own. The Java class handle and the managed type are both answered by one static
 * peer-members table shared across instances. A wrapper is created only around a Java reference
 * that already exists, never by building a new Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Util {
	/// <summary>
	/// A store over a collection of objects.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.util']/class[@name='CollectionStore']"
	[global::Android.Runtime.Register ("org/spongycastle/util/CollectionStore", DoNotGenerateAcw=true)]
	public partial class CollectionStore : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name is duplicated from the Register attribute and must match it exactly; the
		/// table is created once per type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/util/CollectionStore", typeof (CollectionStore));

		internal static IntPtr class_ref {
			// Handle of the Java class, fetched from the shared table each time it is read.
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
			// This property and ThresholdType report this exact Java class and managed type to the
			// base Java.Lang.Object.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer tells the base class who owns the handle.
		/// </summary>
		protected CollectionStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
