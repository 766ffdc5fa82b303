/*
 * Wraps the abstract Java class net/sf/scuba/smartcards/FileInfo in a managed abstract class and a
 * concrete invoker. When a Java object of this type reaches managed code without a more specific
 * managed class, the invoker wraps it. Both types point at the same Java class but keep separate
 * peer-members tables.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='FileInfo']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/FileInfo", DoNotGenerateAcw=true)]
	public abstract partial class FileInfo : global::Java.Lang.Object {
		/// <summary>
		/// Keyed to the JNI class name and FileInfo; class_ref, JniPeerMembers and the threshold
		/// members all read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/FileInfo", typeof (FileInfo));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle to the Java.Lang.Object base, matching class_ref.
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
		/// Protected because the class is abstract, so only subclasses such as the invoker call it,
		/// passing a Java reference and whether the wrapper takes ownership of it.
		/// </summary>
		protected FileInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	/// <summary>
	/// Stands in for Java objects of this abstract type that have no more specific managed class.
	/// </summary>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/FileInfo", DoNotGenerateAcw=true)]
	internal class FileInfoInvoker : FileInfo {
		public FileInfoInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same JNI class name as FileInfo but typed as FileInfoInvoker, so the managed peer type
		/// it reports is the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/FileInfo", typeof (FileInfoInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass is not overridden here, so the invoker keeps FileInfo's Java class handle
		/// while reporting its own managed type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
