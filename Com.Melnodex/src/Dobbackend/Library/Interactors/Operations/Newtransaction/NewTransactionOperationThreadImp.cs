/*
 * Wraps the Java class NewTransactionOperationThreadImp, which extends android.os.AsyncTask and
 * implements the new-transaction operation interface. The public constructor creates the Java
 * object from a listener, a request and connection data, passing a null reference for any null
 * argument. Every other member calls into the Java object by name and signature through a single
 * shared JniPeerMembers, and no member here carries a handler for calls that start in Java.
 * Companion wraps the nested companion class in the same way.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction {
	/// <summary>
	/// No Java wrapper class is built for this type, since the Java class it maps to already
	/// exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThreadImp", DoNotGenerateAcw=true)]
	public sealed class NewTransactionOperationThreadImp : global::Android.OS.AsyncTask, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread {

		/// <summary>
		/// Used when wrapping an existing Java reference, with ownership following transfer.
		/// </summary>
		internal NewTransactionOperationThreadImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread$listener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", "")]
		public NewTransactionOperationThreadImp (global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread.IListener? listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest? newTransactionRequest, global::Com.Melnodex.Dobbackend.Library.Entities.DataConexion? dataConexion)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already present, the existing Java object is kept and no new one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				unsafe {
					const string __id = "(Lcom/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread$listener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V";
					var __args = stackalloc JniArgumentValue [3];
					// Each null argument is passed to the Java constructor as a null reference.
					__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
					__args [1] = new JniArgumentValue (newTransactionRequest == null ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionRequest).Handle);
					__args [2] = new JniArgumentValue (dataConexion == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
					// StartCreateInstance allocates the Java instance for this runtime type, and
					// SetHandle takes ownership of its local reference before FinishCreateInstance
					// runs the constructor with the same arguments.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				}
			} finally {
				// Keeps the argument wrappers reachable until the JNI calls finish, because only
				// their raw handles were copied into __args.
				GC.KeepAlive (listener);
				GC.KeepAlive (newTransactionRequest);
				GC.KeepAlive (dataConexion);
			}
		}
		/// <summary>
		/// Resolved from the Java class name and shared by all instances, this serves both the
		/// constructor and the method calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThreadImp", typeof (NewTransactionOperationThreadImp));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invokers, this uses the static class reference, since the type maps to one
		/// concrete Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThreadImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Takes Kotlin's DefaultConstructorMarker, and a null marker is passed as a null
			/// reference.
			/// </summary>
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (_constructor_marker);
				}
			}
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThreadImp$Companion", typeof (NewTransactionOperationThreadImp.Companion));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
		}

// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationThreadImp']/method[@name='onPostExecute' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onPostExecute", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		unsafe void OnPostExecute (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// The id joins the method name with its JNI signature, and the call uses virtual
			// dispatch on the Java object.
			const string __id = "onPostExecute.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationThreadImp']/method[@name='startOperation' and count(parameter)=0]"
		[Register ("startOperation", "()V", "")]
		unsafe public void StartOperation ()
		{
			// Takes no arguments, so null is passed for the argument list.
			const string __id = "startOperation.()V";
			try {
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object[]? @params)
		{
			const string __id = "doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;";
			// The managed array is copied into a new Java array before the call.
			IntPtr native__params = JNIEnv.NewArray<global::Java.Lang.Object> (@params);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native__params);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// When params is not null, elements are copied back from the Java array so any
				// changes Java made show up in the managed array, and the local reference is then
				// deleted.
				if (@params != null) {
					JNIEnv.CopyArray<global::Java.Lang.Object> (native__params, @params);
					JNIEnv.DeleteLocalRef (native__params);
				}
				GC.KeepAlive (@params);
			}
		}
	}
}
