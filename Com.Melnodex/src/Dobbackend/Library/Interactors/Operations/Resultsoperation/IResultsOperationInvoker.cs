/*
 * Lets managed code use a Java object that implements the Java ResultsOperation interface as an
 * IResultsOperation. The constructor first checks the handle against that interface. It then keeps
 * a global reference to the object's concrete class, and each member looks up its Java method ID
 * on that class the first time it is used. The static n_ methods carry calls the other way: Java
 * hands them a raw handle, and they find the managed peer, call its member and turn the result
 * into a local JNI handle for Java.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.resultsoperation']/interface[@name='ResultsOperation']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperation", DoNotGenerateAcw=true)]
	internal class IResultsOperationInvoker : global::Java.Lang.Object, IResultsOperation {
		/// <summary>
		/// Peer metadata for the Java interface type, shared by all instances; java_class_ref reads
		/// it so Validate can test handles against the interface.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperation", typeof (IResultsOperationInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete runtime class (class_ref), not the interface class
		/// held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance: it is
		/// created in the constructor and deleted in Dispose. Every method ID below is resolved
		/// against this class.
		/// </summary>
		IntPtr class_ref;

		public static new IResultsOperation GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IResultsOperation> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class and the expected interface,
		/// when the object is not an instance of the interface; otherwise it returns the handle
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.resultsoperation.ResultsOperation"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only while it is set; resetting it to zero means
			// a second Dispose call skips the delete instead of freeing it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument, so a mismatched handle throws before the
		/// base class takes ownership of it.
		/// </summary>
		public IResultsOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which JNI frees when the current native
			// frame ends. It is promoted to a global reference so it lasts for the life of the
			// instance, and then the local one is released.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
	#pragma warning disable 0169
		static Delegate cb_getJsonResponse;
	#pragma warning restore 0169

		IntPtr id_getJsonResponse;

		/// <summary>
		/// Supplies the delegate Java uses to reach n_GetJsonResponse; it is built on the first
		/// request and the cached copy is returned afterwards.
		/// </summary>
		static Delegate GetGetJsonResponseHandler ()
		{
			if (cb_getJsonResponse == null)
				cb_getJsonResponse = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetJsonResponse));
			return cb_getJsonResponse;
		}

		/// <summary>
		/// Resolves the managed implementation for native__this without taking ownership of Java's
		/// handle, reads JsonResponse, and returns it to Java as a new string local reference.
		/// </summary>
		static IntPtr n_GetJsonResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.JsonResponse);
		}

		public string? JsonResponse {
			get {
				// The method ID is looked up only on the first read and kept in id_getJsonResponse
				// for later reads.
				if (id_getJsonResponse == IntPtr.Zero)
					id_getJsonResponse = JNIEnv.GetMethodID (class_ref, "getJsonResponse", "()Ljava/lang/String;");
				// TransferLocalRef lets GetString release the returned local reference once it has
				// built the managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getJsonResponse), JniHandleOwnership.TransferLocalRef);
			}
		}

	#pragma warning disable 0169
		static Delegate cb_getResultsResponse;
	#pragma warning restore 0169

		IntPtr id_getResultsResponse;

		static Delegate GetGetResultsResponseHandler ()
		{
			if (cb_getResultsResponse == null)
				cb_getResultsResponse = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetResultsResponse));
			return cb_getResultsResponse;
		}

		static IntPtr n_GetResultsResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a local reference to the Java object behind the managed ResultsResponse.
			return JNIEnv.ToLocalJniHandle (__this.ResultsResponse);
		}

		public global::Com.Melnodex.Dobbackend.Library.Entities.ResultsResponse? ResultsResponse {
			get {
				if (id_getResultsResponse == IntPtr.Zero)
					id_getResultsResponse = JNIEnv.GetMethodID (class_ref, "getResultsResponse", "()Lcom/melnodex/dobbackend/library/entities/ResultsResponse;");
				// Wraps the returned Java object as a managed ResultsResponse, taking over the
				// local reference the call produced.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ResultsResponse> (JNIEnv.CallObjectMethod  (Handle, id_getResultsResponse), JniHandleOwnership.TransferLocalRef);
			}
		}

	#pragma warning disable 0169
		static Delegate cb_startOperation;
	#pragma warning restore 0169

		IntPtr id_startOperation;

		static Delegate GetStartOperationHandler ()
		{
			if (cb_startOperation == null)
				cb_startOperation = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_StartOperation));
			return cb_startOperation;
		}

		static IntPtr n_StartOperation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartOperation ());
		}

		/// <summary>
		/// Calls the Java startOperation and returns its ErrorCode result wrapped as a managed
		/// peer, resolving the method ID on the first call as the getters do.
		/// </summary>
		public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? StartOperation ()
		{
			if (id_startOperation == IntPtr.Zero)
				id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;");
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (JNIEnv.CallObjectMethod  (Handle, id_startOperation), JniHandleOwnership.TransferLocalRef);
		}

	}
}
