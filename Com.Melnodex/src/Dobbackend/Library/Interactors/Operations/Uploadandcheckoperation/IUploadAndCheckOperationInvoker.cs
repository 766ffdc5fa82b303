/*
 * Wraps a Java object that implements UploadAndCheckOperation so .NET code can call it. Each
 * member lazily looks up its JNI method ID on the object's class, calls the method, and turns the
 * returned local reference into a managed string or peer. The static n_ methods handle the reverse
 * direction: the runtime obtains them through the Get…Handler methods named in the interface's
 * Register attributes, so that Java can call a managed implementation, whose results are turned
 * into JNI local handles. The class reference that the method lookups depend on is created in the
 * constructor and released in Dispose.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation']/interface[@name='UploadAndCheckOperation']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation", DoNotGenerateAcw=true)]
	internal partial class IUploadAndCheckOperationInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation {
		/// <summary>
		/// The JNI class of the UploadAndCheckOperation interface, used only by Validate to
		/// type-check handles.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete class; all three method IDs are looked
		/// up against it.
		/// </summary>
		IntPtr class_ref;

		public static new global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation> (handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor takes the handle, so an object of the wrong type
		/// throws InvalidCastException without ever being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.uploadandcheckoperation.UploadAndCheckOperation"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference once and zeroes it, so that a second Dispose skips the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference is promoted to a global reference so it stays valid after the
		/// current JNI frame, then the local reference is freed.
		/// </summary>
		public IUploadAndCheckOperationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getJsonResponse;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetJsonResponse on first use and returns the same static
		/// delegate afterwards.
		/// </summary>
		static Delegate GetGetJsonResponseHandler ()
		{
			if (cb_getJsonResponse == null)
				cb_getJsonResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetJsonResponse);
			return cb_getJsonResponse;
		}

		/// <summary>
		/// Looks up the managed implementation without taking ownership of native__this, because
		/// the Java caller keeps that reference.
		/// </summary>
		static IntPtr n_GetJsonResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed string into a new Java string and returns its local reference to
			// the Java caller.
			return JNIEnv.NewString (__this.JsonResponse);
		}
#pragma warning restore 0169

		IntPtr id_getJsonResponse;
		public unsafe string JsonResponse {
			get {
				// The method ID is fetched at most once per instance, and only while the cached
				// value is IntPtr.Zero.
				if (id_getJsonResponse == IntPtr.Zero)
					id_getJsonResponse = JNIEnv.GetMethodID (class_ref, "getJsonResponse", "()Ljava/lang/String;");
				// CallObjectMethod yields a local reference; TransferLocalRef lets GetString
				// release it after copying the text into a managed string.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getJsonResponse), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getUploadDataResponse;
#pragma warning disable 0169
		static Delegate GetGetUploadDataResponseHandler ()
		{
			if (cb_getUploadDataResponse == null)
				cb_getUploadDataResponse = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUploadDataResponse);
			return cb_getUploadDataResponse;
		}

		static IntPtr n_GetUploadDataResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local JNI handle for the managed UploadDataResponse peer, so Java receives
			// an object reference.
			return JNIEnv.ToLocalJniHandle (__this.UploadDataResponse);
		}
#pragma warning restore 0169

		IntPtr id_getUploadDataResponse;
		public unsafe global::Com.Melnodex.Dobbackend.Library.Entities.UploadDataResponse UploadDataResponse {
			get {
				if (id_getUploadDataResponse == IntPtr.Zero)
					id_getUploadDataResponse = JNIEnv.GetMethodID (class_ref, "getUploadDataResponse", "()Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;");
				// The returned local reference is handed to GetObject with TransferLocalRef, which
				// finds or creates the matching managed peer.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.UploadDataResponse> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUploadDataResponse), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_startOperation;
#pragma warning disable 0169
		static Delegate GetStartOperationHandler ()
		{
			if (cb_startOperation == null)
				cb_startOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_StartOperation);
			return cb_startOperation;
		}

		/// <summary>
		/// Called by Java on a managed implementation; the ErrorCode returned by the managed code
		/// is sent back as a local JNI handle.
		/// </summary>
		static IntPtr n_StartOperation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.StartOperation ());
		}
#pragma warning restore 0169

		IntPtr id_startOperation;
		public unsafe global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode StartOperation ()
		{
			if (id_startOperation == IntPtr.Zero)
				id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;");
			// The signature has no parameters and returns an ErrorCode object, which is wrapped as
			// a managed peer with ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_startOperation), JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Names the Java interface this invoker wraps; java_class_ref, JniPeerMembers and
		/// ThresholdType read from it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/uploadandcheckoperation/UploadAndCheckOperation", typeof (IUploadAndCheckOperationInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the concrete runtime class of the wrapped object, not the interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
