/*
 * Maps a Java interface to a C# interface with no members. An invoker class stands in whenever
 * Java hands over an object implementing it. The interface's Register attribute names
 * IUploadDataOperationThreadInvoker, and that class is built around the Java handle to expose the
 * object through this interface.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploaddataoperation {

	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploaddataoperation.IUploadDataOperationThreadInvoker")]
	public partial interface IUploadDataOperationThread : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread", DoNotGenerateAcw=true)]
	internal partial class IUploadDataOperationThreadInvoker : global::Java.Lang.Object, IUploadDataOperationThread {
		/// <summary>
		/// Static table keyed by the Java interface name and shared by all invokers of this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploaddataoperation/UploadDataOperationThread", typeof (IUploadDataOperationThreadInvoker));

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

		/// <summary>
		/// Always typeof(IUploadDataOperationThreadInvoker), because that is the type given when
		/// the table was built.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Builds an invoker around an existing Java reference. transfer says whether the invoker
		/// takes it over.
		/// </summary>
		public IUploadDataOperationThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
