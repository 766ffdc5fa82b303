/*
 * Wraps the Java class NewTransactionOperationImp so .NET code can create it and call it through
 * JNI. The public constructor builds the Java object from a request object and a connection
 * object. The properties and methods then send each call to the matching Java method through the
 * shared static `_members` lookup table. JNI local references that come back are turned into
 * managed strings or `ErrorCode` wrappers, and the wrapper takes ownership of them. The nested
 * `Companion` type wraps the Java `$Companion` class the same way, but it only has constructors.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Internal;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']"
	[Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationImp", DoNotGenerateAcw=true)]
	public sealed class NewTransactionOperationImp : global::Java.Lang.Object, INewTransactionOperation {
		/// <summary>
		/// Handle of the Java class this type is bound to, taken from `_members`.
		/// </summary>
		internal static new IntPtr class_ref {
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

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; `transfer` decides
		/// whether this wrapper takes ownership of `javaReference`.
		/// </summary>
		internal NewTransactionOperationImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// Ties the Java class name to this managed type. Every member below finds its Java method
		/// through this table by a "name.signature" string, so the class name and those strings
		/// must match the Java side exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationImp", typeof (NewTransactionOperationImp));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/constructor[@name='NewTransactionOperationImp' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.library.entities.NewTransactionRequest'] and parameter[2][@type='com.melnodex.dobbackend.library.entities.DataConexion']]"
		[Register (".ctor", "(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", "")]
		public unsafe NewTransactionOperationImp (Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest newTransactionRequest, Com.Melnodex.Dobbackend.Library.Entities.DataConexion dataConexion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means a Java object is already attached to this peer, so a
			// second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments go into a stack buffer in the same order as the JNI signature; a null
				// managed argument becomes `IntPtr.Zero`, which is passed to Java as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((newTransactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionRequest).Handle);
				__args [1] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
				// `StartCreateInstance` allocates the Java object. `SetHandle` takes over the
				// returned local reference as this object's handle, and it must run before
				// `FinishCreateInstance`, which runs the Java constructor on `this`.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", this, __args);
			} finally {
				// Only raw handles were passed to Java, so these calls keep both managed wrappers
				// from being collected until the JNI call has finished.
				GC.KeepAlive (newTransactionRequest);
				GC.KeepAlive (dataConexion);
			}
		}

		public unsafe string JsonResponse {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/method[@name='getJsonResponse' and count(parameter)=0]"
			[Register ("getJsonResponse", "()Ljava/lang/String;", "")]
			get {
				// Calls `getJsonResponse` with virtual dispatch and turns the returned local
				// reference into a .NET string, taking ownership of that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getJsonResponse.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string TokenDob {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/method[@name='getTokenDob' and count(parameter)=0]"
			[Register ("getTokenDob", "()Ljava/lang/String;", "")]
			get {
				// Same pattern as `JsonResponse`, but calls `getTokenDob`.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTokenDob.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string UserId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				// Same pattern, calling `getUserId`.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/method[@name='run' and count(parameter)=0]"
		[Register ("run", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "")]
		public unsafe global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode Run ()
		{
			// Uses a nonvirtual call, so the `run` defined on this Java class runs directly. The
			// returned reference is wrapped as an `ErrorCode` peer that takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("run.()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/class[@name='NewTransactionOperationImp']/method[@name='startOperation' and count(parameter)=0]"
		[Register ("startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "")]
		public unsafe global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode StartOperation ()
		{
			// Unlike `Run`, this uses virtual (abstract) dispatch to `startOperation`; the result
			// is wrapped as `ErrorCode` the same way.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (_members.InstanceMethods.InvokeAbstractObjectMethod ("startOperation.()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the Java nested class `NewTransactionOperationImp$Companion`. It exposes nothing
		/// except the wrapper plumbing and constructors.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			internal static new IntPtr class_ref {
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Lookup table for the companion class. It is separate from the outer `_members`
			/// because the Java class name differs.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationImp$Companion", typeof (NewTransactionOperationImp.Companion));

			/// <summary>
			/// Takes a Kotlin `DefaultConstructorMarker`. A null marker is passed to Java as null,
			/// and the build steps match the outer constructor.
			/// </summary>
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					GC.KeepAlive (_constructor_marker);
				}
			}
		}

	}
}
