/*
 * Lets managed code call the five void methods of a Java object that implements
 * com/melnodex/dobbackend/DoBBackend, and lets Java calls reach a managed implementation of the
 * same interface. Going out, each public method looks up its JNI method ID on first use against
 * class_ref, turns strings and the identifier list into local Java references, packs the arguments
 * into a stack array, calls the Java method, and then deletes the local references it made. Coming
 * in, the static n_ methods wrap the raw handles they receive without taking ownership and call
 * the matching interface method. The Get...Handler methods create those callback delegates on
 * first request and cache them. A wrapper exists only after the constructor's type check passes,
 * and Dispose releases the class reference it holds.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Melnodex.Dobbackend {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/DoBBackend", DoNotGenerateAcw=true)]
	internal class IDoBBackendInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend
	{
		/// <summary>
		/// Peer-member cache keyed on the Java interface name. It supplies java_class_ref for the
		/// type check, and the JniPeerMembers and ThresholdType overrides read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/DoBBackend", typeof (IDoBBackendInvoker));

		/// <summary>
		/// This is the interface class itself, not the runtime class of a wrapped instance.
		/// Validate uses it only to check that a handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the per-instance class_ref, which is the concrete runtime class of the
			// wrapped Java object, not the shared interface class.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class. The constructor sets it and
		/// Dispose clears it. Every id_ method ID below is resolved against this class, which is
		/// why those ID fields are per instance rather than static.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed wrapper for the handle. The transfer value says whether the caller
		/// hands over its reference, for example TransferLocalRef, or keeps it, for example
		/// DoNotTransfer.
		/// </summary>
		public static global::Com.Melnodex.Dobbackend.IDoBBackend GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the constructor initializer, before the base constructor, so an incompatible
		/// handle is rejected before any wrapper is built around it. For example, a handle to a
		/// java.lang.String throws InvalidCastException naming java.lang.String.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.melnodex.dobbackend.DoBBackend'.");
			return handle;
		}

		/// <summary>
		/// Releases the class global reference before the base class releases the instance handle.
		/// Setting the field to zero makes a second Dispose skip the delete instead of freeing the
		/// same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate(handle) is evaluated first, so the base constructor only ever receives a handle
		/// that implements DoBBackend.
		/// </summary>
		public IDoBBackendInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lives only as long as the current
			// native frame. It is promoted to a global reference so it outlives this call, and the
			// local one is deleted so it doesn't take up space in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Callback delegate shared by all instances; it stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static global::System.Delegate cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Wraps n_UploadAndCheckFile in a delegate through JNINativeWrapper on the first call and
		/// returns the cached delegate after that. The cast fixes the delegate shape: the
		/// environment and this pointers plus six reference arguments with no return value,
		/// matching the n_ method's parameters.
		/// </summary>
		static global::System.Delegate GetUploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLL_V) n_UploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_);
			return cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point taken when Java calls uploadAndCheckFile on an object whose managed peer
		/// implements IDoBBackend. Every handle is borrowed (DoNotTransfer) because the JNI frame
		/// owns these references, so the wrappers must not free them. The identifiers handle is
		/// exposed as an IList&lt;string&gt;, and the call then goes to the managed
		/// UploadAndCheckFile.
		/// </summary>
		static void n_UploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_typeFile, IntPtr native_dataInBase64, IntPtr native_identifiers, IntPtr native_userID, IntPtr native_tokenAuth)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			var typeFile = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile> (native_typeFile, JniHandleOwnership.DoNotTransfer);
			var dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
			var identifiers = global::Android.Runtime.JavaList<string>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
			var userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
			var tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
			__this.UploadAndCheckFile (listener, typeFile, dataInBase64, identifiers, userID, tokenAuth);
		}

		/// <summary>
		/// Per-instance cache of the JNI method ID; it stays zero until the first outgoing call.
		/// </summary>
		IntPtr id_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']/method[@name='uploadAndCheckFile' and count(parameter)=6 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadAndCheckFileListener'] and parameter[2][@type='com.melnodex.dobbackend.DoBBackend.TypeFile'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.ArrayList&lt;java.lang.String&gt;'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		unsafe public void UploadAndCheckFile (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string dataInBase64, global::System.Collections.Generic.IList<string> identifiers, string userID, string tokenAuth)
		{
			// The name and JNI signature must match the Java method exactly or the lookup fails.
			// Generic type arguments are erased in the signature, so the list parameter appears as
			// plain java/util/ArrayList, and the trailing V marks a void return.
			if (id_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadAndCheckFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V");
			// Each string becomes a new local Java string reference that this method owns and
			// deletes after the call.
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			// Converts the managed list into a local handle to a Java list, because the Java
			// method takes an ArrayList; this reference is deleted after the call as well.
			IntPtr native_identifiers = JavaList<string>.ToLocalJniHandle (identifiers);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			// Six slots, in the order the signature declares. listener and typeFile go in through
			// their existing Java handles, so no local references are created for them and none
			// are deleted later.
			JValue* __args = stackalloc JValue [6];
			__args [0] = new JValue (listener);
			__args [1] = new JValue (typeFile);
			__args [2] = new JValue (native_dataInBase64);
			__args [3] = new JValue (native_identifiers);
			__args [4] = new JValue (native_userID);
			__args [5] = new JValue (native_tokenAuth);
			// Invokes the method on the wrapped instance. The ID was resolved against that
			// instance's own runtime class, so it is valid for this handle.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_, __args);
			// Frees the four local references created above. Without these deletes, repeated calls
			// made within one long-lived native frame would pile up local references.
			JNIEnv.DeleteLocalRef (native_dataInBase64);
			JNIEnv.DeleteLocalRef (native_identifiers);
			JNIEnv.DeleteLocalRef (native_userID);
			JNIEnv.DeleteLocalRef (native_tokenAuth);
		}

		/// <summary>
		/// Shared callback delegate for uploadFile, created on first request.
		/// </summary>
		static global::System.Delegate cb_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Same lazy caching as the upload-and-check handler, but the delegate takes five reference
		/// arguments after the environment and this pointers.
		/// </summary>
		static global::System.Delegate GetUploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_UploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for uploadFile: the same borrowed-handle unwrapping as
		/// n_UploadAndCheckFile but with no identifier list, then the call goes to the managed
		/// UploadFile.
		/// </summary>
		static void n_UploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_typeFile, IntPtr native_dataInBase64, IntPtr native_userID, IntPtr native_tokenAuth)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			var typeFile = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile> (native_typeFile, JniHandleOwnership.DoNotTransfer);
			var dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
			var userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
			var tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
			__this.UploadFile (listener, typeFile, dataInBase64, userID, tokenAuth);
		}

		/// <summary>
		/// Per-instance method ID for uploadFile, resolved on first use.
		/// </summary>
		IntPtr id_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']/method[@name='uploadFile' and count(parameter)=5 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadFileListener'] and parameter[2][@type='com.melnodex.dobbackend.DoBBackend.TypeFile'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		unsafe public void UploadFile (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string dataInBase64, string userID, string tokenAuth)
		{
			// The signature differs from uploadAndCheckFile only by dropping the ArrayList
			// parameter, which leaves five arguments.
			if (id_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Three new local string references; each is deleted after the call.
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			// Five slots, in signature order; the listener and file type go in through their own
			// handles.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (listener);
			__args [1] = new JValue (typeFile);
			__args [2] = new JValue (native_dataInBase64);
			__args [3] = new JValue (native_userID);
			__args [4] = new JValue (native_tokenAuth);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_uploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
			// Releases exactly the three string references created before the call.
			JNIEnv.DeleteLocalRef (native_dataInBase64);
			JNIEnv.DeleteLocalRef (native_userID);
			JNIEnv.DeleteLocalRef (native_tokenAuth);
		}

		/// <summary>
		/// Shared callback delegate for newTransaction, created on first request.
		/// </summary>
		static global::System.Delegate cb_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;

		/// <summary>
		/// Lazily wraps n_NewTransaction; the delegate takes two reference arguments after the
		/// environment and this pointers.
		/// </summary>
		static global::System.Delegate GetNewTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler ()
		{
			if (cb_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == null)
				cb_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NewTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_);
			return cb_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
		}

		/// <summary>
		/// Java-to-managed path for newTransaction. Both arguments are Java objects, so no string
		/// conversion is needed here.
		/// </summary>
		static void n_NewTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_transactionRequest)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			// The request handle is borrowed and wrapped as a managed NewTransactionRequest peer.
			var transactionRequest = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest> (native_transactionRequest, JniHandleOwnership.DoNotTransfer);
			__this.NewTransaction (listener, transactionRequest);
		}

		/// <summary>
		/// Per-instance method ID for newTransaction, resolved on first use.
		/// </summary>
		IntPtr id_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']/method[@name='newTransaction' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewTransactionListener'] and parameter[2][@type='com.melnodex.dobbackend.library.entities.NewTransactionRequest']]"
		unsafe public void NewTransaction (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest transactionRequest)
		{
			if (id_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == IntPtr.Zero)
				id_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNIEnv.GetMethodID (class_ref, "newTransaction", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V");
			// Both arguments go in through their existing handles, so this method creates no local
			// references and has nothing to delete after the call.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (listener);
			__args [1] = new JValue (transactionRequest);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_newTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_, __args);
		}

		/// <summary>
		/// Shared callback delegate for newDevice, created on first request.
		/// </summary>
		static global::System.Delegate cb_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_;

		/// <summary>
		/// Lazily wraps n_NewDevice with the two-reference delegate shape also used for
		/// newTransaction and results.
		/// </summary>
		static global::System.Delegate GetNewDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_Handler ()
		{
			if (cb_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_ == null)
				cb_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NewDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_);
			return cb_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for newDevice: the listener is wrapped and the token string is read
		/// from a borrowed handle before the managed NewDevice is called.
		/// </summary>
		static void n_NewDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_tokenDbo)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			var tokenDbo = JNIEnv.GetString (native_tokenDbo, JniHandleOwnership.DoNotTransfer);
			__this.NewDevice (listener, tokenDbo);
		}

		/// <summary>
		/// Per-instance method ID for newDevice, resolved on first use.
		/// </summary>
		IntPtr id_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']/method[@name='newDevice' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewDeviceListener'] and parameter[2][@type='java.lang.String']]"
		unsafe public void NewDevice (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener listener, string tokenDbo)
		{
			if (id_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_ == IntPtr.Zero)
				id_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newDevice", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener;Ljava/lang/String;)V");
			// The one string argument becomes a local reference that is deleted once the call
			// returns.
			IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (listener);
			__args [1] = new JValue (native_tokenDbo);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_newDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tokenDbo);
		}

		/// <summary>
		/// Shared callback delegate for results, created on first request.
		/// </summary>
		static global::System.Delegate cb_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_;

		/// <summary>
		/// Lazily wraps n_Results in the same two-reference delegate shape.
		/// </summary>
		static global::System.Delegate GetResults_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_Handler ()
		{
			if (cb_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_ == null)
				cb_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_);
			return cb_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for results: the listener and the user ID string are unwrapped from
		/// borrowed handles, then the managed Results is called.
		/// </summary>
		static void n_Results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_userID)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			var userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
			__this.Results (listener, userID);
		}

		/// <summary>
		/// Per-instance method ID for results, resolved on first use.
		/// </summary>
		IntPtr id_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/interface[@name='DoBBackend']/method[@name='results' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.ResultsListener'] and parameter[2][@type='java.lang.String']]"
		unsafe public void Results (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener listener, string userID)
		{
			if (id_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_ == IntPtr.Zero)
				id_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "results", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener;Ljava/lang/String;)V");
			// Local string reference for the user ID, owned by this method until the delete below.
			IntPtr native_userID = JNIEnv.NewString (userID);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (listener);
			__args [1] = new JValue (native_userID);
			// Calls results on the wrapped instance; the user ID's local reference is released
			// right after the call returns.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_results_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_userID);
		}

	}
}
