/*
 * Wraps a Java backend class so C# code can call it through JNI. Each method turns its arguments
 * into a JniArgumentValue array and invokes the Java method with the same name through the static
 * _members cache; the "name.signature" string in __id selects the method. Request methods such as
 * NewDevice, NewTransaction, Results, UploadFile and UploadAndCheckFile take a listener, while the
 * On*, Update* and Reset* methods forward listener events to the same Java object. Java local
 * references created for strings and lists are released after each call, and managed peers passed
 * as arguments are kept alive until the call returns. The nested Companion offers Init, which
 * returns an IDoBBackend, and WhenMappings exposes only the peer plumbing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']"
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/DoBBackendImp", DoNotGenerateAcw=true)]
	public sealed class DoBBackendImp : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener {

		/// <summary>
		/// This class is a managed proxy for the Java class com/melnodex/dobbackend/DoBBackendImp.
		/// It is sealed and registered with DoNotGenerateAcw, so it cannot be subclassed from C#,
		/// and every member forwards to the Java object through JNI. The JNI class handle is
		/// resolved through _members, so it always matches the name in the Register attribute.
		/// </summary>
		internal static new IntPtr class_ref {
			// The handle comes from the cached peer type, so it lives as long as _members does and
			// callers do not release it.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static cache, so the Java.Lang.Object base class does its method
			// and field lookups through this class's JNI class rather than a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Used together with ThresholdType by the Java.Lang.Object base to compare the runtime
			// type of an instance against this binding type when it resolves calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Paired with ThresholdClass: the managed type here and the JNI class there must
			// describe the same class, or the base class would compare against the wrong type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One instance serves every DoBBackendImp. It caches the Java class and the method IDs
		/// keyed by the __id strings, so each JNI lookup happens at most once per signature. The
		/// JNI name must match the Register attribute above or the lookups fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/DoBBackendImp", typeof (DoBBackendImp));

		/// <summary>
		/// Used when the runtime wraps an existing Java reference, for example an object returned
		/// from Java. The transfer value tells the base class whether this peer takes ownership of
		/// that reference or only borrows it.
		/// </summary>
		internal DoBBackendImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through the four-argument constructor, whose last parameter is
		/// a Kotlin DefaultConstructorMarker. The caller passes environment, clientId and bearer in
		/// that order, matching the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/dobbackend/DoBBackend$Environment;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		unsafe public DoBBackendImp (global::Com.Melnodex.Dobbackend.IDoBBackend.Environment environment, string clientId, string bearer, global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call binds no handle, so a non-zero Handle here means a Java peer is
			// already attached; returning early stops a second Java object from being built for
			// the same instance.
			if (Handle != IntPtr.Zero)
				return;

			// The strings become Java local references before the try block, so the finally block
			// can delete both of them whether the constructor call succeeds or throws.
			IntPtr native_clientId = JNIEnv.NewString (clientId);
			IntPtr native_bearer = JNIEnv.NewString (bearer);
			const string __id = "(Lcom/melnodex/dobbackend/DoBBackend$Environment;Ljava/lang/String;Ljava/lang/String;Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
			try {
				// The four stack slots follow the signature order: environment, clientId, bearer,
				// marker. Changing the signature string without reordering these slots would pass
				// values to the wrong parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null environment is sent as a null Java reference rather than throwing in C#;
				// any null check happens on the Java side.
				__args [0] = new JniArgumentValue ((environment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) environment).Handle);
				__args [1] = new JniArgumentValue (native_clientId);
				__args [2] = new JniArgumentValue (native_bearer);
				__args [3] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				// StartCreateInstance uses the __id constructor signature and the runtime type to
				// obtain the new Java object reference.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The peer must own the handle before FinishCreateInstance runs. TransferLocalRef
				// hands the local reference to this peer, so it is not deleted here.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature and arguments that were passed to
				// StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The Java constructor has returned, so the local string references are no longer
				// needed. Deleting them stops repeated construction from filling the JNI local
				// reference table.
				JNIEnv.DeleteLocalRef (native_clientId);
				JNIEnv.DeleteLocalRef (native_bearer);
				// Keeps the managed peers reachable until the JNI call has finished, so their Java
				// handles cannot be released while the constructor is still using them.
				GC.KeepAlive (environment);
				GC.KeepAlive (_constructor_marker);
			}
		}

		/// <summary>
		/// Parameterless constructor that maps to the Java "()V" constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		unsafe public DoBBackendImp ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in the four-argument constructor, an attached peer means the Java object already
			// exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing null for the arguments matches the empty "()V" signature; there are no local
			// references to release, so no try/finally is needed.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='newDevice' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewDeviceListener'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("newDevice", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener;Ljava/lang/String;)V", "")]
		public unsafe void NewDevice (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener? listener, string? tokenDbo)
		{
			// The string becomes a Java local reference before the try block, so the finally block
			// can always delete it.
			IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
			const string __id = "newDevice.(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null listener is passed as a null Java reference; the Java method decides what
				// happens then.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_tokenDbo);
				// InvokeAbstractVoidMethod dispatches virtually on the Java object, so whichever
				// implementation the Java object's class provides is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tokenDbo);
				// Keeps the managed listener reachable until the Java call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='newTransaction' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewTransactionListener'] and parameter[2][@type='com.melnodex.dobbackend.library.entities.NewTransactionRequest']]"
		[global::Android.Runtime.Register ("newTransaction", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "")]
		public unsafe void NewTransaction (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener? listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest? transactionRequest)
		{
			// Both arguments are existing Java peers, so no local references are created here; the
			// finally block only keeps both peers alive.
			const string __id = "newTransaction.(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// The request object is passed by its existing handle, not copied; null becomes a
				// null Java reference.
				__args [1] = new JniArgumentValue ((transactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transactionRequest).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
				GC.KeepAlive (transactionRequest);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onNewDeviceError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Forwards a new-device error to the Java object; a null errorCode arrives in Java as
			// null.
			const string __id = "onNewDeviceError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onNewDeviceFinish' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth)
		{
			// Both strings are converted before the try block, so the finally block releases both
			// references. There are no managed peer arguments, so no KeepAlive is needed.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			const string __id = "onNewDeviceFinish.(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot order follows the signature: jsonResponse first, then tokenAuth.
				__args [0] = new JniArgumentValue (native_jsonResponse);
				__args [1] = new JniArgumentValue (native_tokenAuth);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onNewTransactionError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Same one-argument error forwarding as OnNewDeviceError, but for the new-transaction
			// flow.
			const string __id = "onNewTransactionError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onNewTransactionOk' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onNewTransactionOk", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewTransactionOk (string? jsonResponse, string? userID, string? tokenDbo)
		{
			// Three string arguments each need their own local reference. All three are created
			// before the try block, so the finally block deletes every one even if the call
			// throws.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
			const string __id = "onNewTransactionOk.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slots 0 to 2 hold jsonResponse, userID and tokenDbo, in signature order.
				__args [0] = new JniArgumentValue (native_jsonResponse);
				__args [1] = new JniArgumentValue (native_userID);
				__args [2] = new JniArgumentValue (native_tokenDbo);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenDbo);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onResetProgressUploadAndCheckFile' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onResetProgressUploadAndCheckFile", "()V", "")]
		public unsafe void OnResetProgressUploadAndCheckFile ()
		{
			// The method takes no parameters, so null is passed as the argument array and there is
			// nothing to release afterwards.
			const string __id = "onResetProgressUploadAndCheckFile.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onResetProgressUploadFile' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onResetProgressUploadFile", "()V", "")]
		public unsafe void OnResetProgressUploadFile ()
		{
			// Same no-argument forwarding as OnResetProgressUploadAndCheckFile, for the plain
			// upload flow.
			const string __id = "onResetProgressUploadFile.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onResults' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onResults", "(Ljava/lang/String;)V", "")]
		public unsafe void OnResults (string? jsonResponse)
		{
			// One string argument: its local reference is created before the try block and deleted
			// in the finally block.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			const string __id = "onResults.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onResultsError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Forwards a results error; the errorCode peer is kept alive until the call returns.
			const string __id = "onResultsError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onUploadAndCheckFileError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Forwards an upload-and-check error in the same way as the other error callbacks.
			const string __id = "onUploadAndCheckFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onUploadAndCheckFileFinish' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadAndCheckFileFinish (string? jsonResponse)
		{
			// Forwards the JSON text of a finished upload-and-check to Java as a single string
			// argument.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			const string __id = "onUploadAndCheckFileFinish.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onUploadFileError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[global::Android.Runtime.Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
		{
			// Forwards an upload error; a null errorCode becomes a null Java reference.
			const string __id = "onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='onUploadFileFinish' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
		public unsafe void OnUploadFileFinish (string? jsonResponse)
		{
			// Forwards the JSON text of a finished upload as one string argument and releases its
			// reference afterwards.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			const string __id = "onUploadFileFinish.(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='results' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.ResultsListener'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("results", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener;Ljava/lang/String;)V", "")]
		public unsafe void Results (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener? listener, string? userID)
		{
			// Takes a listener and a userID. Only the string needs a local reference; the listener
			// is passed by its existing handle.
			IntPtr native_userID = JNIEnv.NewString (userID);
			const string __id = "results.(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue (native_userID);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userID);
				// Both cleanup steps are needed: the string reference is deleted and the listener
				// peer is held until the Java call has finished.
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='updateProgressUploadAndCheckFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("updateProgressUploadAndCheckFile", "(I)V", "")]
		public unsafe void UpdateProgressUploadAndCheckFile (int ticks)
		{
			// An int is passed by value inside the JniArgumentValue, so no JNI references are
			// created and no try/finally is needed. For example, ticks = 3 reaches Java as the int
			// 3.
			const string __id = "updateProgressUploadAndCheckFile.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (ticks);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='updateProgressUploadFile' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("updateProgressUploadFile", "(I)V", "")]
		public unsafe void UpdateProgressUploadFile (int percentage)
		{
			// Same value-only pattern as UpdateProgressUploadAndCheckFile; percentage, for example
			// 40, is passed straight through as a Java int.
			const string __id = "updateProgressUploadFile.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (percentage);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='uploadAndCheckFile' and count(parameter)=6 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadAndCheckFileListener'] and parameter[2][@type='com.melnodex.dobbackend.DoBBackend.TypeFile'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.util.ArrayList'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("uploadAndCheckFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "")]
		unsafe public void UploadAndCheckFile (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener? listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string? dataInBase64, global::System.Collections.Generic.IList<string?>? identifiers, string? userID, string? tokenAuth)
		{
			// Needs four converted arguments. Three are strings, and the identifiers list becomes
			// a java.util.ArrayList local reference to match the ArrayList in the signature.
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			// The list is converted into a new Java list, so later changes to the C# list do not
			// affect the argument already passed. For example, a two-item list reaches Java as an
			// ArrayList of two strings.
			IntPtr native_identifiers = Android.Runtime.JavaList<string?>.ToLocalJniHandle (identifiers);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			const string __id = "uploadAndCheckFile.(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// Six slots in signature order: listener, typeFile, dataInBase64, identifiers,
				// userID, tokenAuth.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// typeFile is passed by its peer handle; a null value becomes a null Java
				// reference.
				__args [1] = new JniArgumentValue ((typeFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) typeFile).Handle);
				__args [2] = new JniArgumentValue (native_dataInBase64);
				__args [3] = new JniArgumentValue (native_identifiers);
				__args [4] = new JniArgumentValue (native_userID);
				__args [5] = new JniArgumentValue (native_tokenAuth);
				// Every local reference was created before the try block, so the finally block
				// below can always release them.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deletes all four converted references, including the ArrayList handle, so
				// repeated uploads do not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_identifiers);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				// The listener, typeFile and the C# identifiers list are kept reachable until
				// after the Java call returns.
				GC.KeepAlive (listener);
				GC.KeepAlive (typeFile);
				GC.KeepAlive (identifiers);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp']/method[@name='uploadFile' and count(parameter)=5 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadFileListener'] and parameter[2][@type='com.melnodex.dobbackend.DoBBackend.TypeFile'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("uploadFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void UploadFile (global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener? listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string? dataInBase64, string? userID, string? tokenAuth)
		{
			// Like UploadAndCheckFile but without the identifiers list, so five slots and three
			// string references.
			IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
			IntPtr native_userID = JNIEnv.NewString (userID);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			const string __id = "uploadFile.(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				// Slot order: listener, typeFile, dataInBase64, userID, tokenAuth, matching the
				// JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((typeFile == null) ? IntPtr.Zero : ((global::Java.Lang.Object) typeFile).Handle);
				__args [2] = new JniArgumentValue (native_dataInBase64);
				__args [3] = new JniArgumentValue (native_userID);
				__args [4] = new JniArgumentValue (native_tokenAuth);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The three string references are deleted and both managed peers are kept alive
				// until the call has completed.
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
				GC.KeepAlive (listener);
				GC.KeepAlive (typeFile);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp.Companion']"
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/DoBBackendImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// The nested class uses its own peer cache, so this handle refers to the Companion's
			/// Java class and not to the outer class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			/// <summary>
			/// A separate static cache keyed by the Companion's JNI name. Its method IDs are looked
			/// up against that class, so they cannot collide with the outer class's entries.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/dobbackend/DoBBackendImp$Companion", typeof (Companion));

			/// <summary>
			/// Wraps an existing Java Companion reference, with ownership set by transfer.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp.Companion']/constructor[@name='DoBBackendImp.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			unsafe public Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early if a Java peer is already attached, as in the outer class
				// constructors.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed as a null Java reference, matching the Kotlin
					// synthetic constructor parameter.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp.Companion']/constructor[@name='DoBBackendImp.Companion' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			unsafe public Companion ()
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Parameterless constructor that maps to the Companion's "()V" constructor. It
				// uses the same start, bind and finish sequence as the other constructors.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp.Companion']/method[@name='init' and count(parameter)=2 and parameter[1][@type='com.melnodex.dobbackend.DoBBackend.Environment'] and parameter[2][@type='java.lang.String']]"
			[Register ("init", "(Lcom/melnodex/dobbackend/DoBBackend$Environment;Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend;", "")]
			public unsafe global::Com.Melnodex.Dobbackend.IDoBBackend? Init (global::Com.Melnodex.Dobbackend.IDoBBackend.Environment environment, string? bearer)
			{
				// Builds an IDoBBackend from an environment and a bearer string by calling the
				// Java init method on this Companion.
				IntPtr native_bearer = JNIEnv.NewString (bearer);
				const string __id = "init.(Lcom/melnodex/dobbackend/DoBBackend$Environment;Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((environment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) environment).Handle);
					__args [1] = new JniArgumentValue (native_bearer);
					// InvokeNonvirtualObjectMethod calls the Companion class's own init directly,
					// without virtual dispatch, and returns a local reference to the created
					// object.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetObject wraps the returned reference as an IDoBBackend, and
					// TransferLocalRef hands the local reference to that wrapper, so the method
					// does not delete it separately.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Only the bearer string was converted, so it is the only local reference
					// released here; environment is kept alive until the call returns.
					JNIEnv.DeleteLocalRef (native_bearer);
					GC.KeepAlive (environment);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend']/class[@name='DoBBackendImp.WhenMappings']"
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/DoBBackendImp$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// Gives the JNI class handle of the nested WhenMappings class from its own cache.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			/// <summary>
			/// The static cache for WhenMappings; the class exposes no methods, so only the class
			/// handle and type information are used.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/dobbackend/DoBBackendImp$WhenMappings", typeof (WhenMappings));

			/// <summary>
			/// The only constructor, so instances come only from the runtime wrapping an existing
			/// Java reference.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}
	}
}
