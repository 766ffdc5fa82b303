/*
 * Wraps a nested Java class of the document-capture step as a managed peer. No Java methods or
 * fields are exposed, so an instance only carries a handle that other bindings can pass back to
 * Java. The class handle and the threshold properties all come from one shared member cache.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Doc {

	public partial class ObDocCaptureStep {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject", DoNotGenerateAcw=true)]
		public sealed partial class DocCaptureObject : global::Java.Lang.Object {
			/// <summary>
			/// The nested class is named with '$', as JNI requires. Writing a dot instead would
			/// make the class lookup fail at first use.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject", typeof (DocCaptureObject));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, this tells the Java.Lang.Object base whether the
			/// runtime object is a managed subclass, so it can pick virtual or non-virtual JNI
			/// dispatch.
			/// </summary>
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

			internal DocCaptureObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
