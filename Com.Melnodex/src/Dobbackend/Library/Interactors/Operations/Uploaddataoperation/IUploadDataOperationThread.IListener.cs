/*
 * Declares the C# side of a Java nested interface that has no methods, together with an invoker
 * that wraps any Java object implementing it. When a Java reference must be seen as IListener and
 * no managed implementation exists, IListenerInvoker is built around the handle. IListenerInvoker
 * is the type named in the interface's Register attribute.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploaddataoperation {

	public partial interface IUploadDataOperationThread {
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread$listener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploaddataoperation.IUploadDataOperationThread/IListenerInvoker")]
		public partial interface IListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		}

		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread$listener", DoNotGenerateAcw=true)]
		internal partial class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Bound to the nested Java type. The $ separator is the JNI form for a member type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread$listener", typeof (IListenerInvoker));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns the invoker's own table, so calls resolve against the Java interface rather
			/// than java.lang.Object.
			/// </summary>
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
			/// Public, so a wrapper can be built from a raw handle. transfer decides who owns that
			/// reference.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
		}
	}
}
