/*
 * Exposes the Java class StartUpHolder$RowItem to managed code as a sealed peer type with no
 * members of its own. Every JNI lookup goes through the single static _members table. Instances
 * come only from the internal handle constructor, which the binding runtime calls when a Java
 * RowItem reaches .NET code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions {

	public partial class StartUpHolder {
		[global::Android.Runtime.Register ("com/melnodex/onboarding/instructions/StartUpHolder$RowItem", DoNotGenerateAcw=true)]
		public sealed partial class RowItem : global::Java.Lang.Object {
			/// <summary>
			/// Caches the JNI class and method lookups for the Java name given here. class_ref,
			/// ThresholdClass and ThresholdType all read from this table, so the string must match
			/// the Register attribute exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/instructions/StartUpHolder$RowItem", typeof (RowItem));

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
			/// The transfer value tells the base class whether to take over the given JNI reference
			/// or copy it.
			/// </summary>
			internal RowItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
