/*
 * Exposes a Java class to .NET as a managed peer. Every public method packs its arguments into a
 * stack-allocated JNI argument array and calls, through the shared _members table, the Java method
 * named by its signature string, so the behaviour runs on the Java side. The same object is both
 * the interactor that callers drive (NewDevice, NewTransaction, Results, UploadFile,
 * UploadAndCheckFile) and the listener that the operation threads report back to through the
 * finish, error and progress callbacks. Strings and lists become JNI local references that are
 * released in finally blocks. Java.Lang.Object arguments are passed by their existing handle and
 * kept alive until the call returns. A constructor must have attached a Java handle before any
 * method is used, since every call targets that handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']"
	[Register ("com/melnodex/dobbackend/library/interactors/SaasInteractorImpl", DoNotGenerateAcw=true)]
	public sealed partial class SaasInteractorImpl : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThread.IListener, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread.IListener, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationThread.IListener, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploadandcheckoperation.IUploadAndCheckOperationThread.IListener, global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Uploaddataoperation.IUploadDataOperationThread.IListener
	{
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved from the registered
		/// class name; it is the same value ThresholdClass returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the single static member table, so every Java method lookup for this
		/// type goes through _members and reuses its cached method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Tells the binding runtime which Java class this peer is bound to; the value comes from
		/// _members so it always agrees with class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with the Java class, taken from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether this peer takes ownership of the incoming reference or copies it.
		/// </summary>
		internal SaasInteractorImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static member table keyed by the JNI class name. Every constructor and method call below
		/// looks up its IDs here, so this string must match the class named in the Register
		/// attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/SaasInteractorImpl", typeof (SaasInteractorImpl));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/constructor[@name='SaasInteractorImpl' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.library.SaasContractor.Interactor.SaasInteractorListener'] and parameter[2][@type='com.melnodex.dobbackend.library.entities.DataConexion']]"
		[Register (".ctor", "(Lcom/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", "")]
		public unsafe SaasInteractorImpl (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener? listener, global::Com.Melnodex.Dobbackend.Library.Entities.DataConexion? dataConexion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached to this peer, so running
			// the Java constructor again would create a second, orphaned object; return early
			// instead.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot per constructor parameter, in signature order: listener first,
				// dataConexion second. A null argument is passed as a null Java reference
				// (IntPtr.Zero).
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
				// Creation is split in two so that SetHandle attaches the new Java object to this
				// peer before FinishCreateInstance completes construction. Passing the runtime
				// type lets a managed subclass map to its own Java class rather than this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener;Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", this, __args);
			} finally {
				// Keeps both arguments reachable until the Java constructor has returned, so the
				// handles copied into __args stay valid for the whole call.
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (dataConexion);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='newDevice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("newDevice", "(Ljava/lang/String;)V", "")]
		public unsafe void NewDevice (string? tokenDob)
		{
			// Converts the managed string into a Java string local reference before the try, so
			// the finally block always has a value to delete.
			IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tokenDob);
				// Dispatches virtually by name and signature, so whichever Java implementation
				// backs this object decides what newDevice does; the managed side only marshals
				// the token.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("newDevice.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Each local reference is released as soon as the call returns. Many calls on one
				// thread would otherwise fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_tokenDob);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='newTransaction' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.NewTransactionRequest']]"
		[Register ("newTransaction", "(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "")]
		public unsafe void NewTransaction (global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest? newTransactionRequest)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Object arguments reuse the handle the existing Java peer already owns rather
				// than creating a new reference. That is why nothing is deleted afterwards and
				// only GC.KeepAlive is needed.
				__args [0] = new JniArgumentValue ((newTransactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionRequest).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("newTransaction.(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (newTransactionRequest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onNewDeviceError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				// Reports a failed device registration to the Java side; a null errorCode reaches
				// Java as null.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewDeviceError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onNewDeviceFinish' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth)
		{
			// Both strings are converted before the try. The __args order must follow the (String,
			// String) signature, jsonResponse first and tokenAuth second; swapping them would
			// still compile but would hand the token to the wrong Java parameter.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				__args [1] = new JniArgumentValue (native_tokenAuth);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewDeviceFinish.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onNewTransactionError' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode'] and parameter[2][@type='java.lang.String']]"
		[Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;Ljava/lang/String;)V", "")]
		public unsafe void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode, string? jsonResponse)
		{
			// Mixes both kinds of argument handling: the string gets its own local reference,
			// which is deleted afterwards, while errorCode is passed by its existing handle and
			// only kept alive.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewTransactionError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onNewTransactionFinish' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewTransactionFinish (string? userId, string? tokenDob, string? jsonResponse)
		{
			// All three parameters are Java strings, so the signature cannot catch a mix-up. The
			// order userId, tokenDob, jsonResponse in __args is the only thing that maps each
			// value to the right Java parameter.
			IntPtr native_userId = JNIEnv.NewString (userId);
			IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_userId);
				__args [1] = new JniArgumentValue (native_tokenDob);
				__args [2] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewTransactionFinish.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_tokenDob);
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onResults' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onResults", "(Ljava/lang/String;)V", "")]
		public unsafe void OnResults (string? jsonResponse)
		{
			// Delivers the results response string to the Java listener method; a null response is
			// passed as a null reference.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onResults.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onResultsError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onResultsError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUpdateProgressUploadAndCheckFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "")]
		public unsafe void OnUpdateProgressUploadAndCheckFile (int percentage)
		{
			// A primitive int needs no reference management, so there is no try/finally. The
			// percentage is forwarded unchanged, and no range check is done here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onUpdateProgressUploadAndCheckFile.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUpdateProgressUploadFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onUpdateProgressUploadFile", "(I)V", "")]
		public unsafe void OnUpdateProgressUploadFile (int percentage)
		{
			// Same path as the upload-and-check progress callback, but for the plain upload
			// operation.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onUpdateProgressUploadFile.(I)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUploadAndCheckFileError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The error code is passed by handle; the finally keeps it alive until the Java
				// callback returns.
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadAndCheckFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUploadAndCheckFileFinish' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadAndCheckFileFinish (string? jsonResponse)
		{
			// Completion callback for the upload-and-check operation; the response string's local
			// reference is freed once the call returns.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadAndCheckFileFinish.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUploadFileError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Error path for the plain upload operation, with the same handle and KeepAlive
				// handling as the other error callbacks.
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='onUploadFileFinish' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadFileFinish (string? jsonResponse)
		{
			// Completion callback for the plain upload; the string is converted, passed and then
			// released.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadFileFinish.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='results' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("results", "(Ljava/lang/String;)V", "")]
		public unsafe void Results (string? userID)
		{
			// Starts a results request for the given user id; the user id is its only argument.
			IntPtr native_userID = JNIEnv.NewString (userID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_userID);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("results.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userID);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='uploadAndCheckFile' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.ArrayList'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[Register ("uploadAndCheckFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void UploadAndCheckFile (string? type, string? dataInBase64, global::System.Collections.Generic.IList<string?>? identifiers, string? userID, string? tokenAuth)
		{
			// Five arguments are converted before the try, and each local reference created here
			// is deleted in the finally in the same order.
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			// The managed list is converted into a Java list local reference, because the Java
			// signature requires a java.util.ArrayList rather than a managed collection.
			IntPtr native_identifiers = JavaList<string>.ToLocalJniHandle (identifiers);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_dataInBase64);
				__args [2] = new JniArgumentValue (native_identifiers);
				__args [3] = new JniArgumentValue (native_userID);
				__args [4] = new JniArgumentValue (native_tokenAuth);
				// Argument order must match the signature exactly: type, data, identifiers,
				// userID, tokenAuth. Four of the five are strings, so a swap among them would not
				// be caught.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("uploadAndCheckFile.(Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_identifiers);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				// Keeps the managed list reachable until both the call and the reference cleanup
				// are done.
				global::System.GC.KeepAlive (identifiers);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/method[@name='uploadFile' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("uploadFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void UploadFile (string? type, string? dataInBase64, string? userID, string? tokenAuth)
		{
			// Four string arguments, in the order type, dataInBase64, userID, tokenAuth; unlike
			// UploadAndCheckFile there is no identifiers list.
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_dataInBase64);
				__args [2] = new JniArgumentValue (native_userID);
				__args [3] = new JniArgumentValue (native_tokenAuth);
				// Dispatches through the Java implementation of uploadFile, and the finally then
				// frees all four string references.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("uploadFile.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/class[@name='Companion']"
		[Register ("com/melnodex/dobbackend/library/interactors/SaasInteractorImpl$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object
		{
			/// <summary>
			/// The nested type has its own member table and class handle, resolved from the nested
			/// JNI name, independent of the outer class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the runtime at the nested type's member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Binds this peer to the nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type paired with the nested Java class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java instance of the nested class; transfer sets who owns the
			/// reference.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Keyed by the nested class name, which must match the Register attribute on the type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/SaasInteractorImpl$Companion", typeof (Companion));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors']/class[@name='SaasInteractorImpl']/class[@name='Companion']/constructor[@name='SaasInteractorImpl.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As with the outer constructor, an already attached handle means the Java object
				// exists and must not be constructed twice.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker argument is only forwarded; a null marker becomes a null Java
					// reference.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// The same two-phase creation as the outer class: the handle is attached
					// before construction finishes.
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until the Java constructor returns.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

		}
	}
}
