/*
 * Wraps the Java class org/spongycastle/cert/jcajce/JcaAttrCertStore, a subclass of the bound
 * CollectionStore, so managed code can create and hold it. Every JNI lookup goes through the
 * shared static _members table. The public constructor turns a managed ICollection into a Java
 * collection, builds the Java object through its one-argument constructor and binds the resulting
 * handle to this wrapper.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;
using Java.Interop;

namespace Org.Spongycastle.Cert.Jcajce {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaAttrCertStore']"
	[global::Android.Runtime.Register ("org/spongycastle/cert/jcajce/JcaAttrCertStore", DoNotGenerateAcw=true)]
	public partial class JcaAttrCertStore : global::Org.Spongycastle.Util.CollectionStore {
		
		/// <summary>
		/// Hides the inherited class_ref, so code here gets the JNI class reference of
		/// JcaAttrCertStore rather than that of CollectionStore.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Hands the binding runtime this type's own member table, so base-class lookups resolve
		/// against JcaAttrCertStore and not its parent.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType report to the runtime base the Java class and managed
		/// type this wrapper was bound for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table per class, created once and shared by all instances; it pairs the JNI class
		/// name with the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/spongycastle/cert/jcajce/JcaAttrCertStore", typeof (JcaAttrCertStore));

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this wrapper takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:RequiresUnreferencedCode", Justification = "It is not possible to express dynamic dependencies to trimmer.")]
		protected JcaAttrCertStore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.spongycastle.cert.jcajce']/class[@name='JcaAttrCertStore']/constructor[@name='JcaAttrCertStore' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode",
			Justification = "The base constructor is recorded.")]
		[global::Android.Runtime.Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe JcaAttrCertStore (global::System.Collections.ICollection? collection) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: one java.util.Collection argument and a void
			// result.
			const string __id = "(Ljava/util/Collection;)V";
			
			// A non-zero handle means a Java object is already bound to this wrapper, so creating
			// a second one is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
				
			// The local reference made here is freed in the finally block below, whether or not
			// construction succeeds.
			IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_collection);
				// StartCreateInstance makes the Java object, SetHandle binds it and takes
				// ownership of its local reference, and FinishCreateInstance completes setup once
				// the handle is set.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_collection);
				// Keeps the managed collection reachable until the Java call that used its
				// converted form has returned.
				global::System.GC.KeepAlive (collection);
			}
		}
		
	}
}
