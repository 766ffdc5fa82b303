/*
 * Wraps a Java org/jmrtd/cbeff/ComplexCBEFFInfo object and exposes it through ICBEFFInfo. Apart
 * from the JNI peer members there is no managed logic, and all lookups go through one static
 * table.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Org.Jmrtd.Cbeff {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.cbeff']/class[@name='ComplexCBEFFInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/ComplexCBEFFInfo", DoNotGenerateAcw=true)]
	public partial class ComplexCBEFFInfo : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.ICBEFFInfo {
		/// <summary>
		/// Tied to the JNI class name and this managed type; the class handle and member ids are
		/// resolved through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/ComplexCBEFFInfo", typeof (ComplexCBEFFInfo));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type report this binding's Java class and managed type to the
		/// Java.Lang.Object base.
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
		/// Protected, so subclasses can wrap a Java reference; transfer says whether the wrapper
		/// takes ownership.
		/// </summary>
		protected ComplexCBEFFInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
