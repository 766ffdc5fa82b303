/*
 * Presents the Java IrisBiometricSubtypeInfo as a managed peer with no methods exposed, so managed
 * code can only hold and pass along such an object. Instances exist only by wrapping a Java object
 * the runtime already has. The static member table and threshold properties let the runtime map
 * between the Java class and this type.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Org.Jmrtd.Lds {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='IrisBiometricSubtypeInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/IrisBiometricSubtypeInfo", DoNotGenerateAcw=true)]
	public partial class IrisBiometricSubtypeInfo : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this type; it has to stay identical to the Java class or
		/// class lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/IrisBiometricSubtypeInfo", typeof (IrisBiometricSubtypeInfo));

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
		/// The only way in: the runtime wraps an existing Java handle and, according to transfer,
		/// either owns the reference or borrows it.
		/// </summary>
		protected IrisBiometricSubtypeInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
