/*
 * Lets managed code run a document-capture step on the Java side. Execute turns the activity into
 * a JNI argument and calls the Java execute method on the wrapped object. Every lookup goes
 * through the static member cache, keyed by method name plus JNI signature.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Doc {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep", DoNotGenerateAcw=true)]
	public partial class ObDocCaptureStep : global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep", typeof (ObDocCaptureStep));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected rather than internal, so managed subclasses can wrap existing Java instances
		/// through this constructor.
		/// </summary>
		protected ObDocCaptureStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "")]
		public override unsafe void Execute (global::Com.Melnodex.Onboarding.ObBaseActivity baseActivity)
		{
			// The key joins the Java method name and its JNI signature. The trailing V means a
			// void return, and the cache uses this key to resolve the method ID once.
			const string __id = "execute.(Lcom/melnodex/onboarding/ObBaseActivity;)V";
			try {
				// One stack slot per Java parameter, so the call makes no heap allocation.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null activity becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((baseActivity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) baseActivity).Handle);
				// Uses virtual dispatch because the class is not sealed. An override in a Java or
				// managed subclass runs instead of the base implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the activity wrapper reachable until the JNI call returns, so its handle
				// cannot be released partway through the call.
				GC.KeepAlive (baseActivity);
			}
		}
	}
}
