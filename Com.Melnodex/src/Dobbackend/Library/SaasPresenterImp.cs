/*
 * Gives managed code a handle on the Java class SaasPresenterImp, which acts both as the presenter
 * (request methods such as NewDevice, NewTransaction, Results, UploadFile and UploadAndCheckFile)
 * and as the interactor's listener (the On... callbacks for each request's finish, error and
 * upload progress). No logic runs on the managed side: each method packs its arguments into a
 * stack array of JNI values, turns strings and the identifier list into Java local references,
 * calls the Java method by its name and signature through the shared _members table, and then
 * frees those references. Instances come either from the public constructor, which builds a new
 * Java object, or from the internal handle constructor, which wraps an existing one.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

#pragma warning restore 1591

namespace Com.Melnodex.Dobbackend.Library
{

	/// <summary>
	/// The attribute ties this type to the Java class name, and DoNotGenerateAcw keeps the build
	/// from emitting a Java wrapper for it because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasPresenterImp", DoNotGenerateAcw=true)]
	public sealed class SaasPresenterImp : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter
	{

		/// <summary>
		/// Handle of the Java class itself, read from the static peer table rather than from any
		/// instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the invoker, this reports the declared class handle, not the runtime class of
			// a particular instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or must make its own.
		/// </summary>
		internal SaasPresenterImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds a new Java SaasPresenterImp from a DataConexion; a null argument is passed to
		/// Java as a zero handle.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", "")]
		public unsafe SaasPresenterImp (global::Com.Melnodex.Dobbackend.Library.Entities.DataConexion dataConexion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the object is already bound to a Java instance, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
				// Creation is split so the handle is set between the two calls:
				// StartCreateInstance allocates the Java object, SetHandle binds it to this
				// wrapper with ownership of the local reference, and FinishCreateInstance runs the
				// Java constructor with the argument array.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/dobbackend/library/entities/DataConexion;)V", this, __args);
			} finally {
				// Keeps dataConexion reachable until the Java constructor returns, since only its
				// raw handle was copied into the argument array.
				global::System.GC.KeepAlive (dataConexion);
			}
		}

		/// <summary>
		/// Shared per-type table of JNI method lookups keyed by name and signature, used by every
		/// call in this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasPresenterImp", typeof (SaasPresenterImp));

		/// <summary>
		/// Asks the Java presenter to register a device using the given token, passing the listener
		/// through so the outcome reaches it.
		/// </summary>
		[global::Android.Runtime.Register ("newDevice", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener;Ljava/lang/String;)V", "")]
		public unsafe void NewDevice (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener? listener, string? tokenDob)
		{
			// The managed string is copied into a new Java string; the local reference is freed in
			// the finally block whether or not the call throws.
			IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_tokenDob);
				// The key is the Java method name, a dot, then its JNI signature; it must match
				// the Java declaration exactly or the lookup fails.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("newDevice.(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tokenDob);
				// The listener's handle was copied as a raw pointer, so the managed object is held
				// alive until the call is done.
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Forwards a transaction request and its listener to Java; both are object references, so
		/// nothing needs to be freed afterwards, only kept alive.
		/// </summary>
		[global::Android.Runtime.Register ("newTransaction", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "")]
		public unsafe void NewTransaction (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener? newTransactionListener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest? newTransactionRequest)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((newTransactionListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionListener).Handle);
				__args [1] = new JniArgumentValue ((newTransactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionRequest).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("newTransaction.(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (newTransactionListener);
				global::System.GC.KeepAlive (newTransactionRequest);
			}
		}

		/// <summary>
		/// Callback from the interactor when device registration fails; the error object is
		/// forwarded unchanged, or as a zero handle when null.
		/// </summary>
		[global::Android.Runtime.Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewDeviceError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Callback for a finished device registration, carrying the JSON response and the auth
		/// token as two separate Java strings.
		/// </summary>
		[global::Android.Runtime.Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth)
		{
			// Both strings are converted before the try block, and each is freed in the finally
			// block.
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

		/// <summary>
		/// Transaction failure callback; same single error-object marshalling as the other error
		/// callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewTransactionError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Transaction success callback with three strings: the JSON response, the user ID and the
		/// token, in that argument order.
		/// </summary>
		[global::Android.Runtime.Register ("onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewTransactionFinish (string? jsonResponse, string? userID, string? tokenDbo)
		{
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			IntPtr native_userID = JNIEnv.NewString (userID);
			// Three local references are live during the call; all three are deleted in the
			// finally block, in creation order.
			IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				__args [1] = new JniArgumentValue (native_userID);
				__args [2] = new JniArgumentValue (native_tokenDbo);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onNewTransactionFinish.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenDbo);
			}
		}

		/// <summary>
		/// Callback carrying the JSON payload produced by a Results request.
		/// </summary>
		[global::Android.Runtime.Register ("onResults", "(Ljava/lang/String;)V", "")]
		public unsafe void OnResults (string? jsonResponse)
		{
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onResults.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		/// <summary>
		/// Error counterpart of OnResults.
		/// </summary>
		[global::Android.Runtime.Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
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

		/// <summary>
		/// Progress callback for the upload-and-check flow; ticks goes across as a Java int.
		/// </summary>
		[global::Android.Runtime.Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "")]
		public unsafe void OnUpdateProgressUploadAndCheckFile (int ticks)
		{
			// A primitive argument leaves no reference to free and no managed object to keep
			// alive, so there is no try/finally here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ticks);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onUpdateProgressUploadAndCheckFile.(I)V", this, __args);
		}

		/// <summary>
		/// Progress callback for the plain upload flow, marshalled the same way as the
		/// upload-and-check one.
		/// </summary>
		[global::Android.Runtime.Register ("onUpdateProgressUploadFile", "(I)V", "")]
		public unsafe void OnUpdateProgressUploadFile (int ticks)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ticks);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onUpdateProgressUploadFile.(I)V", this, __args);
		}

		/// <summary>
		/// Failure callback for the upload-and-check flow.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadAndCheckFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Success callback for the upload-and-check flow, carrying only the JSON response.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadAndCheckFileFinish (string? jsonResponse)
		{
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadAndCheckFileFinish.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		/// <summary>
		/// Failure callback for the plain upload flow.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Success callback for the plain upload flow; its string is freed after the call, like
		/// every string argument here.
		/// </summary>
		[global::Android.Runtime.Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadFileFinish (string? jsonResponse)
		{
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onUploadFileFinish.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		/// <summary>
		/// Requests results for a user ID; the outcome arrives through the given listener.
		/// </summary>
		[global::Android.Runtime.Register ("results", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$ResultsListener;Ljava/lang/String;)V", "")]
		public unsafe void Results (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener? listener, string? userID)
		{
			IntPtr native_userID = JNIEnv.NewString (userID);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_userID);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("results.(Lcom/melnodex/dobbackend/library/SaasContractor$View$ResultsListener;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userID);
				global::System.GC.KeepAlive (listener);
			}
		}

		/// <summary>
		/// Sends base64 data plus a list of identifiers, user ID and auth token; the Java side
		/// declares the list parameter as java.util.ArrayList.
		/// </summary>
		[global::Android.Runtime.Register ("uploadAndCheckFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void UploadAndCheckFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener? listener, string? type, string? dataInBase64, global::System.Collections.Generic.IList<string?>? identifiers, string? userID, string? tokenAuth)
		{
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			// The managed list is converted into a Java list held as a local reference; this is
			// the one non-string argument that is created here and so has to be deleted
			// afterwards.
			IntPtr native_identifiers = JavaList<string>.ToLocalJniHandle (identifiers);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			try {
				// Argument order in this array must follow the JNI signature: listener, type,
				// data, identifiers, user ID, token.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_type);
				__args [2] = new JniArgumentValue (native_dataInBase64);
				__args [3] = new JniArgumentValue (native_identifiers);
				__args [4] = new JniArgumentValue (native_userID);
				__args [5] = new JniArgumentValue (native_tokenAuth);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("uploadAndCheckFile.(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				// The Java list reference is freed with the strings; identifiers is also kept
				// alive below because its contents were read during conversion.
				JNIEnv.DeleteLocalRef (native_identifiers);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				global::System.GC.KeepAlive (listener);
				global::System.GC.KeepAlive (identifiers);
			}
		}

		/// <summary>
		/// Same as UploadAndCheckFile without the identifier list, so five arguments instead of
		/// six.
		/// </summary>
		[global::Android.Runtime.Register ("uploadFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void UploadFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener? listener, string? type, string? dataInBase64, string? userID, string? tokenAuth)
		{
			IntPtr native_type = JNIEnv.NewString (type);
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			try {
				// Slot order follows the signature: listener, type, data, user ID, token.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_type);
				__args [2] = new JniArgumentValue (native_dataInBase64);
				__args [3] = new JniArgumentValue (native_userID);
				__args [4] = new JniArgumentValue (native_tokenAuth);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("uploadFile.(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				global::System.GC.KeepAlive (listener);
			}
		}
		
		/// <summary>
		/// Binds the nested Java class SaasPresenterImp$Companion; it has its own peer table and
		/// the same handle and creation pattern as the outer class.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasPresenterImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object
		{

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The Kotlin DefaultConstructorMarker parameter only matches the Java constructor
			/// signature; null is passed as a zero handle.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker is the only argument, and its handle is copied into the single
					// slot.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Separate peer table for the nested class, keyed by its own JNI name with the $
			/// separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasPresenterImp$Companion", typeof (Companion));
		}
	}
}
