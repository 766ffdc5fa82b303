/*
 * Binds a Java contract made of Interactor, Presenter and View interfaces, and their listener
 * interfaces, to C# so each side can call the other through JNI. Calls from C# into a Java object
 * go through the Invoker classes: each method looks up its Java method ID once against a global
 * class reference, turns its arguments into JNI values, calls the method and then deletes any
 * local references it created. Calls from Java into a C# implementation arrive at the static n_
 * methods, which the runtime reaches through the handler getters named in each Register attribute;
 * they rebuild managed arguments and call the interface method. The Implementor classes turn
 * listener callbacks into EventHandler fields that all receive the sender given at construction.
 * Presenter methods take a View listener together with the request data, while the matching
 * Interactor methods take the data alone, and the nested SaasInteractorListener declares the
 * finish, error and progress callbacks for those same operations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library {
	/// <summary>
	/// The outer contract interface declares no methods of its own; it exists only to hold the
	/// nested Interactor, Presenter and View contracts and the classes that wrap them. The Register
	/// attribute maps it to the Java type by its slash-separated JNI class name.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor", "", "Com.Melnodex.Dobbackend.Library.ISaasContractorInvoker")]
	public interface ISaasContractor : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Java-side operations without a listener argument: every method returns void, so no
		/// result comes back through the call itself. The finish, error and progress callbacks for
		/// these same operations are declared on the nested ISaasInteractorListener further down.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$Interactor", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker")]
		public interface IInteractor : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// The three Register arguments are the Java method name, its JNI signature and a
			/// connector naming the static handler getter plus the invoker type that holds it. When
			/// a C# class implements this interface and Java calls newDevice on it, the runtime
			/// resolves the connector to obtain the native callback delegate.
			/// </summary>
			[Register ("newDevice", "(Ljava/lang/String;)V", "GetNewDevice_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker, OnBoardingSDK")]
			void NewDevice (string tokenDob);

			/// <summary>
			/// The signature takes a single NewTransactionRequest object; on the way out the
			/// invoker passes that object's existing JNI handle rather than creating a new
			/// reference.
			/// </summary>
			[Register ("newTransaction", "(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "GetNewTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker, OnBoardingSDK")]
			void NewTransaction (global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest newTransactionRequest);

			/// <summary>
			/// The Java method receives one String; a null userID is passed to Java as a null
			/// reference, because JNIEnv.NewString yields a zero handle for null.
			/// </summary>
			[Register ("results", "(Ljava/lang/String;)V", "GetResults_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker, OnBoardingSDK")]
			void Results (string userID);

			/// <summary>
			/// The Java signature asks for java.util.ArrayList while the C# side exposes
			/// IList&lt;string&gt;; the invoker converts between the two with
			/// JavaList&lt;string&gt; in both directions, so callers never handle the Java list
			/// type themselves.
			/// </summary>
			[Register ("uploadAndCheckFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker, OnBoardingSDK")]
			void UploadAndCheckFile (string type, string dataInBase64, IList<string> identifiers, string userID, string tokenAuth);

			/// <summary>
			/// Same as uploadAndCheckFile minus the identifiers list: four strings passed in the
			/// order type, dataInBase64, userID, tokenAuth, which the JNI signature fixes.
			/// </summary>
			[Register ("uploadFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractorInvoker, OnBoardingSDK")]
			void UploadFile (string type, string dataInBase64, string userID, string tokenAuth);

			/// <summary>
			/// Wraps a Java object that implements SaasInteractorListener so C# code can invoke its
			/// callbacks. DoNotGenerateAcw stops a Java callable wrapper from being produced for
			/// this class, since the Java interface already exists and only needs calling, not
			/// implementing.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener", DoNotGenerateAcw=true)]
			internal class ISaasInteractorListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener {

				/// <summary>
				/// Per-type JNI metadata keyed by the Java class name, created once and shared by
				/// all instances; java_class_ref and ThresholdType both read from it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener", typeof (ISaasInteractorListenerInvoker));

				/// <summary>
				/// The class of the declared Java interface, as opposed to class_ref, which is the
				/// runtime class of the wrapped object. Only Validate uses it, to test that an
				/// incoming handle really implements the interface.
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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Hides the base GetObject with one typed to the listener interface. It returns
				/// the managed wrapper registered for the handle, or a new one, and transfer tells
				/// the runtime whether this call takes over the handle's reference.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (handle, transfer);
				}

				/// <summary>
				/// Runs inside the constructor initializer, before the base constructor stores the
				/// handle, so a handle of the wrong Java type throws InvalidCastException without
				/// any wrapper ever owning it. The message names the actual runtime class reported
				/// by JNI.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.Interactor.SaasInteractorListener"));
					return handle;
				}

				/// <summary>
				/// Frees the global class reference taken in the constructor. Setting it to zero
				/// afterwards makes a second Dispose skip the deletion instead of deleting a
				/// released reference; the base call then releases the object handle itself.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Two-step setup: Validate checks the handle in the initializer, then the body
				/// caches the object's runtime class for method lookups.
				/// </summary>
				public ISaasInteractorListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					// GetObjectClass returns a local reference, valid only within the current
					// native frame. It is promoted to a global reference so method lookups in
					// later calls, possibly on other threads, still have a valid class, and the
					// local copy is freed right away.
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				/// <summary>
				/// Owned by this instance and released in Dispose; every GetMethodID call below
				/// resolves against it, so a method is found on the object's real class even when
				/// that class is a subclass.
				/// </summary>
				IntPtr class_ref;

				/// <summary>
				/// Static cache for the native callback delegate, shared by all instances; null
				/// until the handler getter below first runs.
				/// </summary>
				static Delegate? cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Reached by name from the Register connector string rather than by direct calls.
				/// On first use it wraps n_OnNewDeviceError with JNINativeWrapper.CreateDelegate;
				/// later calls return the cached delegate, so the wrapper is built at most once per
				/// type on a single thread.
				/// </summary>
				static Delegate GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Entry point when Java calls onNewDeviceError on a C# implementation. It finds
				/// the managed object behind native__this and wraps the error-code handle;
				/// DoNotTransfer leaves both references owned by Java. The ! operators only silence
				/// nullable warnings, so a null Java argument reaches OnNewDeviceError as null.
				/// </summary>
				static void n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnNewDeviceError (errorCode!);
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached jmethodID, zero until the first call. It is per instance because it is
				/// looked up against this instance's class_ref.
				/// </summary>
				IntPtr id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Forwards to the Java onNewDeviceError. A null errorCode goes to Java as a null
				/// reference; otherwise the object's existing handle is passed, so no local
				/// reference is created and none needs deleting.
				/// </summary>
				public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					// One JValue slot for the single argument, allocated on the stack and released
					// when the method returns; this is why the method is declared unsafe.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for onNewDeviceFinish, filled lazily by the getter below and
				/// shared across instances.
				/// </summary>
				static Delegate? cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onNewDeviceFinish; the two-reference delegate shape matches
				/// the two String parameters of n_OnNewDeviceFinish.
				/// </summary>
				static Delegate GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == null)
						cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_);
					return cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts both Java strings to C# strings with DoNotTransfer, leaving the
				/// references to Java, then calls the managed OnNewDeviceFinish in the same order
				/// the JNI signature gives: response first, token second.
				/// </summary>
				static void n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_tokenAuth)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
					__this.OnNewDeviceFinish (jsonResponse!, tokenAuth!);
				}
#pragma warning restore 0169

				IntPtr id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
				/// <summary>
				/// Calls the Java onNewDeviceFinish with two new Java strings. Both parameters are
				/// String, so swapping the JValue slots would compile and run but hand each value
				/// to the other parameter.
				/// </summary>
				public unsafe void OnNewDeviceFinish (string jsonResponse, string tokenAuth)
				{
					if (id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V");
					// NewString creates local references; they must stay alive until
					// CallVoidMethod returns, which is why they are deleted only afterwards.
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_jsonResponse);
					__args [1] = new JValue (native_tokenAuth);
					JNIEnv.CallVoidMethod  (Handle, id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_, __args);
					// Deleting the local references right after the call keeps the JNI local
					// reference table from growing when this method is called many times from one
					// native frame.
					JNIEnv.DeleteLocalRef (native_jsonResponse);
					JNIEnv.DeleteLocalRef (native_tokenAuth);
				}

				/// <summary>
				/// Delegate cache for onNewTransactionError, built once by the getter below.
				/// </summary>
				static Delegate? cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named in the Register attribute of
				/// ISaasInteractorListener.OnNewTransactionError; returns the cached delegate after
				/// the first call.
				/// </summary>
				static Delegate GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Java-to-C# path for onNewTransactionError: resolves the managed listener and
				/// wraps the error code without taking ownership, then dispatches. A null error
				/// code from Java arrives as null.
				/// </summary>
				static void n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnNewTransactionError (errorCode!);
				}
#pragma warning restore 0169

				IntPtr id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// C#-to-Java path: looks up onNewTransactionError once, then passes the error
				/// object's own handle, or zero for null, in a single stack slot.
				/// </summary>
				public unsafe void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for the three-string onNewTransactionFinish callback.
				/// </summary>
				static Delegate? cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// The delegate shape has three reference arguments after the env and this
				/// pointers, matching the three String parameters.
				/// </summary>
				static Delegate GetOnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
						cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
					return cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Reads jsonResponse, userID and tokenDbo from Java in signature order; each
				/// becomes null in C# if Java passed null, despite the ! operators.
				/// </summary>
				static void n_OnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_userID, IntPtr native_tokenDbo)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
					string? tokenDbo = JNIEnv.GetString (native_tokenDbo, JniHandleOwnership.DoNotTransfer);
					__this.OnNewTransactionFinish (jsonResponse!, userID!, tokenDbo!);
				}
#pragma warning restore 0169

				IntPtr id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
				/// <summary>
				/// Calls Java onNewTransactionFinish. Three local string references are created,
				/// passed in slots 0 to 2 and deleted after the call; all three parameters are
				/// String, so the slot order is the only thing keeping userID and tokenDbo apart.
				/// </summary>
				public unsafe void OnNewTransactionFinish (string jsonResponse, string userID, string tokenDbo)
				{
					if (id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					IntPtr native_userID = JNIEnv.NewString (userID);
					IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_jsonResponse);
					__args [1] = new JValue (native_userID);
					__args [2] = new JValue (native_tokenDbo);
					JNIEnv.CallVoidMethod  (Handle, id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
					JNIEnv.DeleteLocalRef (native_userID);
					JNIEnv.DeleteLocalRef (native_tokenDbo);
				}

				/// <summary>
				/// Delegate cache for the onResults callback.
				/// </summary>
				static Delegate? cb_onResults_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onResults; creates the delegate on first request and reuses
				/// it.
				/// </summary>
				static Delegate GetOnResults_Ljava_lang_String_Handler ()
				{
					if (cb_onResults_Ljava_lang_String_ == null)
						cb_onResults_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResults_Ljava_lang_String_);
					return cb_onResults_Ljava_lang_String_;
				}

				/// <summary>
				/// Wraps the incoming JSON string and calls OnResults on the managed listener; the
				/// Java reference stays owned by Java.
				/// </summary>
				static void n_OnResults_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnResults (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onResults_Ljava_lang_String_;
				/// <summary>
				/// Sends one JSON string to Java onResults, creating a local reference for the call
				/// and freeing it right after.
				/// </summary>
				public unsafe void OnResults (string jsonResponse)
				{
					if (id_onResults_Ljava_lang_String_ == IntPtr.Zero)
						id_onResults_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResults", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onResults_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}

				/// <summary>
				/// Delegate cache for onResultsError.
				/// </summary>
				static Delegate? cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onResultsError, reached by name from the Register
				/// attribute.
				/// </summary>
				static Delegate GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the Java error code and hands it to OnResultsError; no ownership is taken
				/// of either reference.
				/// </summary>
				static void n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnResultsError (errorCode!);
				}
#pragma warning restore 0169

				IntPtr id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Passes the error code's existing handle to Java onResultsError, or a null
				/// reference when errorCode is null.
				/// </summary>
				public unsafe void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for the integer progress callback of the upload-and-check
				/// operation.
				/// </summary>
				static Delegate? cb_onUpdateProgressUploadAndCheckFile_I;
#pragma warning disable 0169
				static Delegate GetOnUpdateProgressUploadAndCheckFile_IHandler ()
				{
					if (cb_onUpdateProgressUploadAndCheckFile_I == null)
						cb_onUpdateProgressUploadAndCheckFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateProgressUploadAndCheckFile_I);
					return cb_onUpdateProgressUploadAndCheckFile_I;
				}

				/// <summary>
				/// The percentage arrives as a plain int, so there is no handle to resolve or
				/// release; only native__this is looked up.
				/// </summary>
				static void n_OnUpdateProgressUploadAndCheckFile_I (IntPtr jnienv, IntPtr native__this, int percentage)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUpdateProgressUploadAndCheckFile (percentage);
				}
#pragma warning restore 0169

				IntPtr id_onUpdateProgressUploadAndCheckFile_I;
				/// <summary>
				/// Passes percentage to Java as a jint with no conversion or range check; for
				/// example 75 arrives as 75, and -1 or 150 are sent unchanged. No reference is
				/// created, so nothing is deleted.
				/// </summary>
				public unsafe void OnUpdateProgressUploadAndCheckFile (int percentage)
				{
					if (id_onUpdateProgressUploadAndCheckFile_I == IntPtr.Zero)
						id_onUpdateProgressUploadAndCheckFile_I = JNIEnv.GetMethodID (class_ref, "onUpdateProgressUploadAndCheckFile", "(I)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (percentage);
					JNIEnv.CallVoidMethod  (Handle, id_onUpdateProgressUploadAndCheckFile_I, __args);
				}

				/// <summary>
				/// Delegate cache for the integer progress callback of the plain upload operation.
				/// </summary>
				static Delegate? cb_onUpdateProgressUploadFile_I;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onUpdateProgressUploadFile, built once with the
				/// int-argument delegate shape.
				/// </summary>
				static Delegate GetOnUpdateProgressUploadFile_IHandler ()
				{
					if (cb_onUpdateProgressUploadFile_I == null)
						cb_onUpdateProgressUploadFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnUpdateProgressUploadFile_I);
					return cb_onUpdateProgressUploadFile_I;
				}

				/// <summary>
				/// Forwards the int percentage straight to the managed listener; no marshalling is
				/// needed for a primitive.
				/// </summary>
				static void n_OnUpdateProgressUploadFile_I (IntPtr jnienv, IntPtr native__this, int percentage)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUpdateProgressUploadFile (percentage);
				}
#pragma warning restore 0169

				IntPtr id_onUpdateProgressUploadFile_I;
				/// <summary>
				/// Same pattern as the upload-and-check progress call but resolved against
				/// onUpdateProgressUploadFile; the value is sent as given.
				/// </summary>
				public unsafe void OnUpdateProgressUploadFile (int percentage)
				{
					if (id_onUpdateProgressUploadFile_I == IntPtr.Zero)
						id_onUpdateProgressUploadFile_I = JNIEnv.GetMethodID (class_ref, "onUpdateProgressUploadFile", "(I)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (percentage);
					JNIEnv.CallVoidMethod  (Handle, id_onUpdateProgressUploadFile_I, __args);
				}

				/// <summary>
				/// Delegate cache for onUploadAndCheckFileError.
				/// </summary>
				static Delegate? cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onUploadAndCheckFileError; later calls return the cached
				/// delegate.
				/// </summary>
				static Delegate GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the error code from Java and calls the managed OnUploadAndCheckFileError;
				/// a null Java argument stays null.
				/// </summary>
				static void n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUploadAndCheckFileError (errorCode!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Passes the error code's handle, or zero for null, to Java
				/// onUploadAndCheckFileError.
				/// </summary>
				public unsafe void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for onUploadAndCheckFileFinish.
				/// </summary>
				static Delegate? cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onUploadAndCheckFileFinish with a one-reference delegate
				/// shape.
				/// </summary>
				static Delegate GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler ()
				{
					if (cb_onUploadAndCheckFileFinish_Ljava_lang_String_ == null)
						cb_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileFinish_Ljava_lang_String_);
					return cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the JSON string from Java and hands it to the managed
				/// OnUploadAndCheckFileFinish.
				/// </summary>
				static void n_OnUploadAndCheckFileFinish_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnUploadAndCheckFileFinish (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadAndCheckFileFinish_Ljava_lang_String_;
				/// <summary>
				/// Creates one Java string for the JSON response, calls onUploadAndCheckFileFinish,
				/// then deletes the local reference.
				/// </summary>
				public unsafe void OnUploadAndCheckFileFinish (string jsonResponse)
				{
					if (id_onUploadAndCheckFileFinish_Ljava_lang_String_ == IntPtr.Zero)
						id_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileFinish", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadAndCheckFileFinish_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}

				/// <summary>
				/// Delegate cache for onUploadFileError.
				/// </summary>
				static Delegate? cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onUploadFileError, reached by name from the Register
				/// string.
				/// </summary>
				static Delegate GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Resolves the listener and error code without taking ownership, then calls
				/// OnUploadFileError.
				/// </summary>
				static void n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUploadFileError (errorCode!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Forwards the error code handle to Java onUploadFileError; null becomes a Java
				/// null.
				/// </summary>
				public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for onUploadFileFinish, the last callback of this listener.
				/// </summary>
				static Delegate? cb_onUploadFileFinish_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target for onUploadFileFinish; builds the delegate once.
				/// </summary>
				static Delegate GetOnUploadFileFinish_Ljava_lang_String_Handler ()
				{
					if (cb_onUploadFileFinish_Ljava_lang_String_ == null)
						cb_onUploadFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadFileFinish_Ljava_lang_String_);
					return cb_onUploadFileFinish_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the Java JSON string and calls OnUploadFileFinish on the managed
				/// listener.
				/// </summary>
				static void n_OnUploadFileFinish_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnUploadFileFinish (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadFileFinish_Ljava_lang_String_;
				/// <summary>
				/// Sends the JSON response to Java onUploadFileFinish through a local string
				/// reference freed after the call.
				/// </summary>
				public unsafe void OnUploadFileFinish (string jsonResponse)
				{
					if (id_onUploadFileFinish_Ljava_lang_String_ == IntPtr.Zero)
						id_onUploadFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUploadFileFinish", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadFileFinish_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}
			}

			/// <summary>
			/// Carries the error code of a failed new-device call to event handlers; the value is
			/// fixed at construction and exposed read-only.
			/// </summary>
			public class NewDeviceErrorSaasInteractorEventArgs : global::System.EventArgs {

				public NewDeviceErrorSaasInteractorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Carries both strings of a finished new-device call, in the same order as the
			/// callback that creates it.
			/// </summary>
			public class NewDeviceFinishSaasInteractorEventArgs : global::System.EventArgs {

				public NewDeviceFinishSaasInteractorEventArgs (string jsonResponse, string tokenAuth)
				{
					this.jsonResponse = jsonResponse;
					this.tokenAuth = tokenAuth;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}

				string tokenAuth;
				public string TokenAuth {
					get { return tokenAuth; }
				}
			}

			/// <summary>
			/// Read-only holder for a new-transaction error code, set once in the constructor.
			/// </summary>
			public class NewTransactionErrorSaasInteractorEventArgs : global::System.EventArgs {

				public NewTransactionErrorSaasInteractorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Holds the three strings of a finished transaction; the constructor arguments must be
			/// given as jsonResponse, userID, tokenDbo to match the properties.
			/// </summary>
			public class NewTransactionFinishEventArgs : global::System.EventArgs {

				public NewTransactionFinishEventArgs (string jsonResponse, string userID, string tokenDbo)
				{
					this.jsonResponse = jsonResponse;
					this.userID = userID;
					this.tokenDbo = tokenDbo;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}

				string userID;
				public string UserID {
					get { return userID; }
				}

				string tokenDbo;
				public string TokenDbo {
					get { return tokenDbo; }
				}
			}

			/// <summary>
			/// Read-only holder for the JSON string of a results callback.
			/// </summary>
			public class ResultsSaasInteractorEventArgs : global::System.EventArgs {

				public ResultsSaasInteractorEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}
			}

			/// <summary>
			/// Read-only holder for the error code of a failed results request.
			/// </summary>
			public class ResultsErrorSaasInteractorEventArgs : global::System.EventArgs {

				public ResultsErrorSaasInteractorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Holds the progress value of an upload-and-check as given, with no range check; a
			/// callback of 40 yields Percentage 40.
			/// </summary>
			public class UpdateProgressUploadAndCheckFileSaasInteractorEventArgs : global::System.EventArgs {

				public UpdateProgressUploadAndCheckFileSaasInteractorEventArgs (int percentage)
				{
					this.percentage = percentage;
				}

				int percentage;
				public int Percentage {
					get { return percentage; }
				}
			}

			/// <summary>
			/// Same as the class above but for plain upload progress.
			/// </summary>
			public class UpdateProgressUploadFileSaasInteractorEventArgs : global::System.EventArgs {

				public UpdateProgressUploadFileSaasInteractorEventArgs (int percentage)
				{
					this.percentage = percentage;
				}

				int percentage;
				public int Percentage {
					get { return percentage; }
				}
			}

			/// <summary>
			/// Read-only holder for the error code of a failed upload-and-check.
			/// </summary>
			public class UploadAndCheckFileErrorSaasInteractorEventArgs : global::System.EventArgs {

				public UploadAndCheckFileErrorSaasInteractorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Has two constructors, one taking a JSON string and one taking an error code; each
			/// fills only its own field, so the other property keeps its default of null.
			/// </summary>
			public class UploadFileErrorSaasInteractorEventArgs : global::System.EventArgs {

				public UploadFileErrorSaasInteractorEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}

				public UploadFileErrorSaasInteractorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Read-only holder for the JSON string of a finished plain upload.
			/// </summary>
			public class UploadFileFinishSaasInteractorEventArgs : global::System.EventArgs {

				public UploadFileFinishSaasInteractorEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}
			}

			/// <summary>
			/// C# implementation of the interactor listener that Java can call: the Java class
			/// registered under this mono/ name forwards each listener call into this object, which
			/// raises the matching handler field.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_Interactor_SaasInteractorListenerImplementor")]
			internal sealed class ISaasInteractorListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor.ISaasInteractorListener {

				/// <summary>
				/// The object passed as the sender argument to every handler; it is set once in the
				/// constructor and never changed.
				/// </summary>
				object sender;

				/// <summary>
				/// Creates the Java peer first: StartCreateInstance allocates the Java object for
				/// the no-argument constructor and returns a local reference, which
				/// TransferLocalRef hands over to the base so it becomes this object's Handle.
				/// </summary>
				public ISaasInteractorListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_Interactor_SaasInteractorListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					// FinishCreateInstance runs the Java constructor on the already-allocated
					// object; only after that is the sender stored.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// Public handler fields assigned directly by callers; each starts null, and a
				/// callback with a null handler does nothing.
				/// </summary>
				public EventHandler<NewDeviceErrorSaasInteractorEventArgs>? OnNewDeviceErrorHandler;
				public EventHandler<NewDeviceFinishSaasInteractorEventArgs>? OnNewDeviceFinishHandler;
				public EventHandler<NewTransactionErrorSaasInteractorEventArgs>? OnNewTransactionErrorHandler;
				public EventHandler<NewTransactionFinishEventArgs>? OnNewTransactionFinishHandler;
				public EventHandler<ResultsSaasInteractorEventArgs>? OnResultsHandler;
				public EventHandler<ResultsErrorSaasInteractorEventArgs>? OnResultsErrorHandler;
				public EventHandler<UpdateProgressUploadAndCheckFileSaasInteractorEventArgs>? OnUpdateProgressUploadAndCheckFileHandler;
				public EventHandler<UpdateProgressUploadFileSaasInteractorEventArgs>? OnUpdateProgressUploadFileHandler;
				public EventHandler<UploadAndCheckFileErrorSaasInteractorEventArgs>? OnUploadAndCheckFileErrorHandler;
				public EventHandler<UploadFileErrorSaasInteractorEventArgs>? OnUploadAndCheckFileFinishHandler;
				public EventHandler<UploadFileErrorSaasInteractorEventArgs>? OnUploadFileErrorHandler;
				public EventHandler<UploadFileFinishSaasInteractorEventArgs>? OnUploadFileFinishHandler;
#pragma warning restore 0649

				/// <summary>
				/// Copies the handler into a local before testing it, so a handler removed by
				/// another thread between the test and the call cannot cause a null invocation.
				/// </summary>
				public void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnNewDeviceErrorHandler;
					if (__h != null)
						__h (sender, new NewDeviceErrorSaasInteractorEventArgs (errorCode));
				}

				/// <summary>
				/// Wraps both strings in one event-args object and raises the new-device finish
				/// handler with the stored sender.
				/// </summary>
				public void OnNewDeviceFinish (string jsonResponse, string tokenAuth)
				{
					var __h = OnNewDeviceFinishHandler;
					if (__h != null)
						__h (sender, new NewDeviceFinishSaasInteractorEventArgs (jsonResponse, tokenAuth));
				}

				/// <summary>
				/// Raises the new-transaction error handler if one is set; otherwise the callback
				/// is dropped silently.
				/// </summary>
				public void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnNewTransactionErrorHandler;
					if (__h != null)
						__h (sender, new NewTransactionErrorSaasInteractorEventArgs (errorCode));
				}

				/// <summary>
				/// Packs the three strings in signature order and raises the new-transaction finish
				/// handler.
				/// </summary>
				public void OnNewTransactionFinish (string jsonResponse, string userID, string tokenDbo)
				{
					var __h = OnNewTransactionFinishHandler;
					if (__h != null)
						__h (sender, new NewTransactionFinishEventArgs (jsonResponse, userID, tokenDbo));
				}

				/// <summary>
				/// Raises the results handler with the JSON string wrapped in
				/// ResultsSaasInteractorEventArgs.
				/// </summary>
				public void OnResults (string jsonResponse)
				{
					var __h = OnResultsHandler;
					if (__h != null)
						__h (sender, new ResultsSaasInteractorEventArgs (jsonResponse));
				}

				/// <summary>
				/// Raises the results error handler with the error code, using the same local-copy
				/// pattern.
				/// </summary>
				public void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnResultsErrorHandler;
					if (__h != null)
						__h (sender, new ResultsErrorSaasInteractorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the upload-and-check progress handler with the raw percentage.
				/// </summary>
				public void OnUpdateProgressUploadAndCheckFile (int percentage)
				{
					var __h = OnUpdateProgressUploadAndCheckFileHandler;
					if (__h != null)
						__h (sender, new UpdateProgressUploadAndCheckFileSaasInteractorEventArgs (percentage));
				}

				/// <summary>
				/// Raises the plain upload progress handler with the raw percentage.
				/// </summary>
				public void OnUpdateProgressUploadFile (int percentage)
				{
					var __h = OnUpdateProgressUploadFileHandler;
					if (__h != null)
						__h (sender, new UpdateProgressUploadFileSaasInteractorEventArgs (percentage));
				}

				/// <summary>
				/// Raises the upload-and-check error handler with its error code.
				/// </summary>
				public void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnUploadAndCheckFileErrorHandler;
					if (__h != null)
						__h (sender, new UploadAndCheckFileErrorSaasInteractorEventArgs (errorCode));
				}

				public void OnUploadAndCheckFileFinish (string jsonResponse)
				{
					var __h = OnUploadAndCheckFileFinishHandler;
					if (__h != null)
						__h (sender, new UploadFileErrorSaasInteractorEventArgs (jsonResponse));
				}

				/// <summary>
				/// Raises the upload error handler, building the args through the error-code
				/// constructor so JsonResponse stays null.
				/// </summary>
				public void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnUploadFileErrorHandler;
					if (__h != null)
						__h (sender, new UploadFileErrorSaasInteractorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the plain upload finish handler with the JSON string.
				/// </summary>
				public void OnUploadFileFinish (string jsonResponse)
				{
					var __h = OnUploadFileFinishHandler;
					if (__h != null)
						__h (sender, new UploadFileFinishSaasInteractorEventArgs (jsonResponse));
				}

				/// <summary>
				/// Returns true only when all twelve handler fields are null; setting any single
				/// handler, for example only OnResultsHandler, makes it false.
				/// </summary>
				internal static bool __IsEmpty (ISaasInteractorListenerImplementor value)
				{
					return value.OnNewDeviceErrorHandler == null && value.OnNewDeviceFinishHandler == null && value.OnNewTransactionErrorHandler == null && value.OnNewTransactionFinishHandler == null && value.OnResultsHandler == null && value.OnResultsErrorHandler == null && value.OnUpdateProgressUploadAndCheckFileHandler == null && value.OnUpdateProgressUploadFileHandler == null && value.OnUploadAndCheckFileErrorHandler == null && value.OnUploadAndCheckFileFinishHandler == null && value.OnUploadFileErrorHandler == null && value.OnUploadFileFinishHandler == null;
				}
			}

			/// <summary>
			/// Declares the callbacks Java makes on an interactor listener; the third Register
			/// argument names ISaasInteractorListenerInvoker as the wrapper to build when a Java
			/// object of this type reaches C#.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$Interactor$SaasInteractorListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker")]
			public interface ISaasInteractorListener : IJavaObject
			{

				/// <summary>
				/// Failure callback for newDevice; the error arrives as an ErrorCode object.
				/// </summary>
				[Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback for newDevice, carrying a JSON response and an auth token in
				/// that order.
				/// </summary>
				[Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnNewDeviceFinish (string jsonResponse, string tokenAuth);

				/// <summary>
				/// Failure callback for newTransaction.
				/// </summary>
				[Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback for newTransaction with three strings: JSON response, user ID
				/// and tokenDbo.
				/// </summary>
				[Register ("onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnNewTransactionFinish (string jsonResponse, string userID, string tokenDbo);

				/// <summary>
				/// Success callback for results, carrying only a JSON string.
				/// </summary>
				[Register ("onResults", "(Ljava/lang/String;)V", "GetOnResults_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnResults (string jsonResponse);

				/// <summary>
				/// Failure callback for results.
				/// </summary>
				[Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Progress callback for uploadAndCheckFile as an int; nothing in this binding
				/// limits its range.
				/// </summary>
				[Register ("onUpdateProgressUploadAndCheckFile", "(I)V", "GetOnUpdateProgressUploadAndCheckFile_IHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUpdateProgressUploadAndCheckFile (int percentage);

				/// <summary>
				/// Progress callback for uploadFile as an int.
				/// </summary>
				[Register ("onUpdateProgressUploadFile", "(I)V", "GetOnUpdateProgressUploadFile_IHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUpdateProgressUploadFile (int percentage);

				/// <summary>
				/// Failure callback for uploadAndCheckFile.
				/// </summary>
				[Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback for uploadAndCheckFile with a JSON string.
				/// </summary>
				[Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUploadAndCheckFileFinish (string jsonResponse);

				/// <summary>
				/// Failure callback for uploadFile.
				/// </summary>
				[Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback for uploadFile with a JSON string.
				/// </summary>
				[Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "GetOnUploadFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IInteractor/ISaasInteractorListenerInvoker, OnBoardingSDK")]
				void OnUploadFileFinish (string jsonResponse);
			}
		}

		/// <summary>
		/// Wraps a Java object implementing SaasContractor$Interactor so C# can call its five
		/// operations; like the listener invoker it validates the handle and keeps a global class
		/// reference for method lookups.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$Interactor", DoNotGenerateAcw=true)]
		internal class IInteractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor {

			/// <summary>
			/// Shared JNI metadata for the Interactor wrapper, keyed by the Java class name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$Interactor", typeof (IInteractorInvoker));

			/// <summary>
			/// Declared Interactor interface class, used by Validate to reject handles of other
			/// types.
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
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed GetObject that hides the base version and returns the handle's managed wrapper
			/// as IInteractor.
			/// </summary>
			public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException before the base constructor runs if the handle does not
			/// implement the Java Interactor interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.Interactor"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference once and zeroes it so a repeated Dispose does
			/// not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then caches the runtime class as a global reference, freeing
			/// the temporary local reference.
			/// </summary>
			public IInteractorInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr localRef = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (localRef);
				JNIEnv.DeleteLocalRef (localRef);
			}
			/// <summary>
			/// Per-instance global class reference, released in Dispose and used by every method
			/// lookup below.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Delegate cache for newDevice when a C# class implements IInteractor and Java calls
			/// into it.
			/// </summary>
			static Delegate? cb_newDevice_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IInteractor.NewDevice, built lazily once per type.
			/// </summary>
			static Delegate GetNewDevice_Ljava_lang_String_Handler ()
			{
				if (cb_newDevice_Ljava_lang_String_ == null)
					cb_newDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NewDevice_Ljava_lang_String_);
				return cb_newDevice_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-C# path for newDevice: resolves the managed interactor and converts the
			/// token string, leaving the Java reference to its owner.
			/// </summary>
			static void n_NewDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tokenDob)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tokenDob = JNIEnv.GetString (native_tokenDob, JniHandleOwnership.DoNotTransfer);
				__this.NewDevice (tokenDob!);
			}
#pragma warning restore 0169

			IntPtr id_newDevice_Ljava_lang_String_;
			/// <summary>
			/// C#-to-Java path for newDevice: one local string reference is created for the token,
			/// passed in the single slot and deleted after the call.
			/// </summary>
			public unsafe void NewDevice (string tokenDob)
			{
				if (id_newDevice_Ljava_lang_String_ == IntPtr.Zero)
					id_newDevice_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newDevice", "(Ljava/lang/String;)V");
				IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_tokenDob);
				JNIEnv.CallVoidMethod  (Handle, id_newDevice_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tokenDob);
			}

			/// <summary>
			/// Delegate cache for newTransaction.
			/// </summary>
			static Delegate? cb_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IInteractor.NewTransaction.
			/// </summary>
			static Delegate GetNewTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler ()
			{
				if (cb_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == null)
					cb_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_NewTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_);
				return cb_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
			}

			/// <summary>
			/// Wraps the incoming NewTransactionRequest handle as its managed type without taking
			/// ownership and calls NewTransaction.
			/// </summary>
			static void n_NewTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newTransactionRequest)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var newTransactionRequest = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest> (native_newTransactionRequest, JniHandleOwnership.DoNotTransfer)!;
				__this.NewTransaction (newTransactionRequest!);
			}

#pragma warning restore 0169

			IntPtr id_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
			/// <summary>
			/// Passes the request object's own handle, so unlike the string methods there is no
			/// local reference to delete afterwards; a null request is sent as a Java null.
			/// </summary>
			public unsafe void NewTransaction (global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest newTransactionRequest)
			{
				if (id_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == IntPtr.Zero)
					id_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNIEnv.GetMethodID (class_ref, "newTransaction", "(Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V");

				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((newTransactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) newTransactionRequest).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_newTransaction_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_, __args);
			}

			/// <summary>
			/// Delegate cache for results.
			/// </summary>
			static Delegate? cb_results_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IInteractor.Results.
			/// </summary>
			static Delegate GetResults_Ljava_lang_String_Handler ()
			{
				if (cb_results_Ljava_lang_String_ == null)
					cb_results_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Results_Ljava_lang_String_);
				return cb_results_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the userID string from Java and calls Results on the managed interactor.
			/// </summary>
			static void n_Results_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userID)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				__this.Results (userID!);
			}
#pragma warning restore 0169

			IntPtr id_results_Ljava_lang_String_;
			/// <summary>
			/// Sends userID to Java results through a local string reference that is freed once the
			/// call returns.
			/// </summary>
			public unsafe void Results (string userID)
			{
				if (id_results_Ljava_lang_String_ == IntPtr.Zero)
					id_results_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "results", "(Ljava/lang/String;)V");
				IntPtr native_userID = JNIEnv.NewString (userID);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_userID);
				JNIEnv.CallVoidMethod  (Handle, id_results_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_userID);
			}

			/// <summary>
			/// Delegate cache for the five-argument uploadAndCheckFile.
			/// </summary>
			static Delegate? cb_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// The delegate shape carries five references after env and this, matching the five
			/// parameters of the n_ method.
			/// </summary>
			static Delegate GetUploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_UploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_);
				return cb_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts four strings and one list from Java in signature order; the list stays
			/// owned by Java because of DoNotTransfer.
			/// </summary>
			static void n_UploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_dataInBase64, IntPtr native_identifiers, IntPtr native_userID, IntPtr native_tokenAuth)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
				string? dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
				// FromJniHandle wraps the incoming Java list as IList<string> without copying
				// ownership of the reference.
				IList<string>? identifiers = JavaList<string>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
				__this.UploadAndCheckFile (type!, dataInBase64!, identifiers!, userID!, tokenAuth!);
			}
#pragma warning restore 0169

			IntPtr id_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Marshals five arguments into slots 0 to 4 in the order type, dataInBase64,
			/// identifiers, userID, tokenAuth, calls Java, then deletes all five local references.
			/// The whole base64 payload is copied into one Java string that lives until the call
			/// returns.
			/// </summary>
			public unsafe void UploadAndCheckFile (string type, string dataInBase64, IList<string> identifiers, string userID, string tokenAuth)
			{
				if (id_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadAndCheckFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_type = JNIEnv.NewString (type);
				IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
				// Converts the C# list into a Java list local reference so it can be passed where
				// the signature expects java.util.ArrayList; it is deleted with the strings after
				// the call.
				IntPtr native_identifiers = JavaList<string>.ToLocalJniHandle (identifiers);
				IntPtr native_userID = JNIEnv.NewString (userID);
				IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (native_type);
				__args [1] = new JValue (native_dataInBase64);
				__args [2] = new JValue (native_identifiers);
				__args [3] = new JValue (native_userID);
				__args [4] = new JValue (native_tokenAuth);
				JNIEnv.CallVoidMethod  (Handle, id_uploadAndCheckFile_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_identifiers);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}

			/// <summary>
			/// Delegate cache for the four-string uploadFile.
			/// </summary>
			static Delegate? cb_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IInteractor.UploadFile, built once.
			/// </summary>
			static Delegate GetUploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_UploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the four Java strings in signature order and calls UploadFile on the
			/// managed interactor.
			/// </summary>
			static void n_UploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_dataInBase64, IntPtr native_userID, IntPtr native_tokenAuth)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
				string? dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
				__this.UploadFile (type!, dataInBase64!, userID!, tokenAuth!);
			}

#pragma warning restore 0169

			IntPtr id_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Four local string references go into slots 0 to 3 and are freed after the call;
			/// since all four are String, slot order is the only thing matching values to
			/// parameters.
			/// </summary>
			public unsafe void UploadFile (string type, string dataInBase64, string userID, string tokenAuth)
			{
				if (id_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadFile", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_type = JNIEnv.NewString (type);
				IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
				IntPtr native_userID = JNIEnv.NewString (userID);
				IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (native_type);
				__args [1] = new JValue (native_dataInBase64);
				__args [2] = new JValue (native_userID);
				__args [3] = new JValue (native_tokenAuth);
				JNIEnv.CallVoidMethod  (Handle, id_uploadFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		/// <summary>
		/// Wraps a Java Presenter so C# can call it; each of its methods passes a View listener
		/// handle first, followed by the same data as the matching Interactor method.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$Presenter", DoNotGenerateAcw=true)]
		internal class IPresenterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter {

			/// <summary>
			/// Shared JNI metadata for the Presenter wrapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$Presenter", typeof (IPresenterInvoker));

			/// <summary>
			/// Declared Presenter interface class used by Validate.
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
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed GetObject returning the managed wrapper for a Presenter handle.
			/// </summary>
			public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not Java Presenter instances with an InvalidCastException
			/// naming the actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.Presenter"));
				return handle;
			}

			/// <summary>
			/// Frees the cached global class reference once before handing off to the base Dispose.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle and promotes its runtime class to a global reference for later
			/// lookups.
			/// </summary>
			public IPresenterInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr localRef = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (localRef);
				JNIEnv.DeleteLocalRef (localRef);
			}
			/// <summary>
			/// Global class reference owned by this Presenter wrapper and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Delegate cache for Presenter.newDevice, whose Java form takes a listener and a
			/// token.
			/// </summary>
			static Delegate? cb_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IPresenter.NewDevice; two-reference delegate shape for listener
			/// and token.
			/// </summary>
			static Delegate GetNewDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_Handler ()
			{
				if (cb_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_ == null)
					cb_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NewDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_);
				return cb_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_;
			}

			/// <summary>
			/// Resolves the managed presenter, wraps the listener handle as INewDeviceListener and
			/// converts the token, all without taking ownership, then calls NewDevice.
			/// </summary>
			static void n_NewDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_tokenDob)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				string? tokenDob = JNIEnv.GetString (native_tokenDob, JniHandleOwnership.DoNotTransfer);
				__this.NewDevice (listener!, tokenDob!);
			}
#pragma warning restore 0169

			IntPtr id_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_;
			/// <summary>
			/// Slot 0 carries the listener's existing handle, or zero for null, and slot 1 the new
			/// token string; only the token's local reference is created here, so only it is
			/// deleted.
			/// </summary>
			public unsafe void NewDevice (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener listener, string tokenDob)
			{
				if (id_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_ == IntPtr.Zero)
					id_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "newDevice", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener;Ljava/lang/String;)V");
				IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JValue (native_tokenDob);
				JNIEnv.CallVoidMethod  (Handle, id_newDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tokenDob);
			}

			/// <summary>
			/// Delegate cache for Presenter.newTransaction.
			/// </summary>
			static Delegate? cb_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IPresenter.NewTransaction with two object references.
			/// </summary>
			static Delegate GetNewTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler ()
			{
				if (cb_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == null)
					cb_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_NewTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_);
				return cb_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
			}

			/// <summary>
			/// Wraps both the listener and the request handle as managed objects and calls
			/// NewTransaction.
			/// </summary>
			static void n_NewTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_transactionRequest)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				var transactionRequest = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest> (native_transactionRequest, JniHandleOwnership.DoNotTransfer)!;
				__this.NewTransaction (listener!, transactionRequest!);
			}
#pragma warning restore 0169

			IntPtr id_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_;
			/// <summary>
			/// Both arguments are existing Java objects, so their handles are passed directly and
			/// nothing needs deleting; either one becomes a Java null if it is null in C#.
			/// </summary>
			public unsafe void NewTransaction (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest transactionRequest)
			{
				if (id_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ == IntPtr.Zero)
					id_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_ = JNIEnv.GetMethodID (class_ref, "newTransaction", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V");

				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JValue ((transactionRequest == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transactionRequest).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_newTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_, __args);
			}

			/// <summary>
			/// Delegate cache for Presenter.results.
			/// </summary>
			static Delegate? cb_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IPresenter.Results.
			/// </summary>
			static Delegate GetResults_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_Handler ()
			{
				if (cb_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_ == null)
					cb_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_);
				return cb_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the results listener and converts userID before calling Results.
			/// </summary>
			static void n_Results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_userID)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				__this.Results (listener!, userID!);
			}
#pragma warning restore 0169

			IntPtr id_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_;
			/// <summary>
			/// Passes the listener handle in slot 0 and a new userID string in slot 1, deleting
			/// only the string afterwards.
			/// </summary>
			public unsafe void Results (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener listener, string userID)
			{
				if (id_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_ == IntPtr.Zero)
					id_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "results", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$ResultsListener;Ljava/lang/String;)V");
				IntPtr native_userID = JNIEnv.NewString (userID);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JValue (native_userID);
				JNIEnv.CallVoidMethod  (Handle, id_results_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_userID);
			}

			/// <summary>
			/// Delegate cache for the six-argument Presenter.uploadAndCheckFile.
			/// </summary>
			static Delegate? cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Six references after env and this: the listener plus the five upload arguments.
			/// </summary>
			static Delegate GetUploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLL_V) n_UploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_);
				return cb_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the listener, four strings and the identifier list from Java, none of them
			/// with ownership, and calls UploadAndCheckFile.
			/// </summary>
			static void n_UploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_type, IntPtr native_dataInBase64, IntPtr native_identifiers, IntPtr native_userID, IntPtr native_tokenAuth)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
				string? dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
				IList<string>? identifiers = JavaList<string>.FromJniHandle (native_identifiers, JniHandleOwnership.DoNotTransfer);
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
				__this.UploadAndCheckFile (listener!, type!, dataInBase64!, identifiers!, userID!, tokenAuth!);
			}
#pragma warning restore 0169

			IntPtr id_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Uses six slots: 0 listener, 1 type, 2 dataInBase64, 3 identifiers, 4 userID, 5
			/// tokenAuth. Five local references are created here and freed after the call; the
			/// listener handle is borrowed, so it is not deleted.
			/// </summary>
			public unsafe void UploadAndCheckFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener listener, string type, string dataInBase64, IList<string> identifiers, string userID, string tokenAuth)
			{
				if (id_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadAndCheckFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_type = JNIEnv.NewString (type);
				IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
				// Converts the C# identifier list into a Java list local reference for the
				// ArrayList parameter.
				IntPtr native_identifiers = JavaList<string>.ToLocalJniHandle (identifiers);
				IntPtr native_userID = JNIEnv.NewString (userID);
				IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
				JValue* __args = stackalloc JValue [6];
				__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JValue (native_type);
				__args [2] = new JValue (native_dataInBase64);
				__args [3] = new JValue (native_identifiers);
				__args [4] = new JValue (native_userID);
				__args [5] = new JValue (native_tokenAuth);
				JNIEnv.CallVoidMethod  (Handle, id_uploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_identifiers);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}

			/// <summary>
			/// Delegate cache for the five-argument Presenter.uploadFile.
			/// </summary>
			static Delegate? cb_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Connector target for IPresenter.UploadFile with the listener plus four strings.
			/// </summary>
			static Delegate GetUploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLL_V) n_UploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Wraps the upload listener and converts four strings from Java before calling
			/// UploadFile.
			/// </summary>
			static void n_UploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener, IntPtr native_type, IntPtr native_dataInBase64, IntPtr native_userID, IntPtr native_tokenAuth)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
				string? dataInBase64 = JNIEnv.GetString (native_dataInBase64, JniHandleOwnership.DoNotTransfer);
				string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
				string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
				__this.UploadFile (listener!, type!, dataInBase64!, userID!, tokenAuth!);
			}

#pragma warning restore 0169

			IntPtr id_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Five slots: the borrowed listener handle at 0, then four new strings at 1 to 4; only
			/// those four are deleted after the call.
			/// </summary>
			public unsafe void UploadFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener listener, string type, string dataInBase64, string userID, string tokenAuth)
			{
				if (id_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "uploadFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_type = JNIEnv.NewString (type);
				IntPtr native_dataInBase64 = JNIEnv.NewString (dataInBase64);
				IntPtr native_userID = JNIEnv.NewString (userID);
				IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JValue (native_type);
				__args [2] = new JValue (native_dataInBase64);
				__args [3] = new JValue (native_userID);
				__args [4] = new JValue (native_tokenAuth);
				JNIEnv.CallVoidMethod  (Handle, id_uploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_type);
				JNIEnv.DeleteLocalRef (native_dataInBase64);
				JNIEnv.DeleteLocalRef (native_userID);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		/// <summary>
		/// Declares no methods of its own; it only groups the View listener interfaces, their
		/// wrappers and their event-args types.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IViewInvoker")]
		public interface IView : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Wraps a Java NewDeviceListener so C# can call its two callbacks, using the same
			/// validate-then-cache-class setup as the other invokers.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener", DoNotGenerateAcw=true)]
			internal class INewDeviceListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener {

				/// <summary>
				/// Shared JNI metadata for the NewDeviceListener wrapper.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener", typeof (INewDeviceListenerInvoker));

				/// <summary>
				/// Declared NewDeviceListener class, checked against in Validate.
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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Typed GetObject returning the managed wrapper for a NewDeviceListener handle.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener> (handle, transfer);
				}

				/// <summary>
				/// Throws InvalidCastException before construction completes when the handle is not
				/// a NewDeviceListener.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View.NewDeviceListener"));
					return handle;
				}

				/// <summary>
				/// Frees the global class reference once, then lets the base release the object.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates and caches the runtime class as a global reference for method lookups.
				/// </summary>
				public INewDeviceListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				IntPtr class_ref;

				/// <summary>
				/// Delegate cache for the new-device error callback when implemented in C#.
				/// </summary>
				static Delegate? cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by INewDeviceListener.OnNewDeviceError.
				/// </summary>
				static Delegate GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the Java error code and calls OnNewDeviceError on the managed listener; a
				/// null code stays null.
				/// </summary>
				static void n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnNewDeviceError (errorCode!);
				}

#pragma warning restore 0169

				IntPtr id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Sends the error code's handle, or a Java null, to onNewDeviceError.
				/// </summary>
				public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for the two-string new-device finish callback.
				/// </summary>
				static Delegate? cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by INewDeviceListener.OnNewDeviceFinish.
				/// </summary>
				static Delegate GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == null)
						cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_);
					return cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the response and token strings in signature order and calls
				/// OnNewDeviceFinish.
				/// </summary>
				static void n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_tokenAuth)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					string? tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
					__this.OnNewDeviceFinish (jsonResponse!, tokenAuth!);
				}
#pragma warning restore 0169

				IntPtr id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
				/// <summary>
				/// Creates two local string references, passes them response first and token
				/// second, and frees both after the call.
				/// </summary>
				public unsafe void OnNewDeviceFinish (string jsonResponse, string tokenAuth)
				{
					if (id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (native_jsonResponse);
					__args [1] = new JValue (native_tokenAuth);
					JNIEnv.CallVoidMethod  (Handle, id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
					JNIEnv.DeleteLocalRef (native_tokenAuth);
				}
			}

			/// <summary>
			/// Read-only holder for a new-device error code, raised by
			/// INewDeviceListenerImplementor.
			/// </summary>
			public class NewDeviceErrorEventArgs : global::System.EventArgs {

				public NewDeviceErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Holds the JSON response and auth token of a finished new-device call.
			/// </summary>
			public class NewDeviceFinishEventArgs : global::System.EventArgs {

				public NewDeviceFinishEventArgs (string jsonResponse, string tokenAuth)
				{
					this.jsonResponse = jsonResponse;
					this.tokenAuth = tokenAuth;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}

				string tokenAuth;
				public string TokenAuth {
					get { return tokenAuth; }
				}
			}

			/// <summary>
			/// C# implementation of NewDeviceListener reachable from Java through its mono/
			/// registered class; it raises one of two handler fields per callback.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_View_NewDeviceListenerImplementor")]
			internal sealed class INewDeviceListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener {

				/// <summary>
				/// Sender handed to both handlers; set once at construction.
				/// </summary>
				object sender;

				/// <summary>
				/// Creates the Java peer with the no-argument constructor and adopts its local
				/// reference as this object's Handle.
				/// </summary>
				public INewDeviceListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_View_NewDeviceListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					// Runs the Java constructor on the allocated object before storing the sender.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// Handler fields set by callers; either may be left null, in which case that
				/// callback is ignored.
				/// </summary>
				public EventHandler<NewDeviceErrorEventArgs>? OnNewDeviceErrorHandler;
				public EventHandler<NewDeviceFinishEventArgs>? OnNewDeviceFinishHandler;
#pragma warning restore 0649

				/// <summary>
				/// Copies the error handler to a local before the null test so a concurrent change
				/// cannot null it mid-call.
				/// </summary>
				public void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnNewDeviceErrorHandler;
					if (__h != null)
						__h (sender, new NewDeviceErrorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the finish handler with both strings wrapped in NewDeviceFinishEventArgs.
				/// </summary>
				public void OnNewDeviceFinish (string jsonResponse, string tokenAuth)
				{
					var __h = OnNewDeviceFinishHandler;
					if (__h != null)
						__h (sender, new NewDeviceFinishEventArgs (jsonResponse, tokenAuth));
				}

				/// <summary>
				/// True only when both handler fields are null.
				/// </summary>
				internal static bool __IsEmpty (INewDeviceListenerImplementor value)
				{
					return value.OnNewDeviceErrorHandler == null && value.OnNewDeviceFinishHandler == null;
				}
			}

			/// <summary>
			/// Wraps a Java NewTransactionListener; its success callback is onNewTransactionOk,
			/// whereas the interactor listener uses onNewTransactionFinish for the same three
			/// strings.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener", DoNotGenerateAcw=true)]
			internal class INewTransactionListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener {

				/// <summary>
				/// Shared JNI metadata for the NewTransactionListener wrapper.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener", typeof (INewTransactionListenerInvoker));

				/// <summary>
				/// Declared NewTransactionListener class, used only by Validate.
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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Typed GetObject returning the managed NewTransactionListener wrapper.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener> (handle, transfer);
				}

				/// <summary>
				/// Rejects handles that are not NewTransactionListener instances.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View.NewTransactionListener"));
					return handle;
				}

				/// <summary>
				/// Releases the global class reference exactly once across repeated Dispose calls.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates the handle and keeps a global reference to its runtime class.
				/// </summary>
				public INewTransactionListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				IntPtr class_ref;

				/// <summary>
				/// Delegate cache for onNewTransactionError on this listener.
				/// </summary>
				static Delegate? cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by INewTransactionListener.OnNewTransactionError.
				/// </summary>
				static Delegate GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the error code from Java and dispatches to the managed listener.
				/// </summary>
				static void n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnNewTransactionError (errorCode!);
				}

#pragma warning restore 0169

				IntPtr id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Sends the error code handle, or a null reference, to Java onNewTransactionError.
				/// </summary>
				public unsafe void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for the three-string onNewTransactionOk callback.
				/// </summary>
				static Delegate? cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by INewTransactionListener.OnNewTransactionOk.
				/// </summary>
				static Delegate GetOnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
				{
					if (cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
						cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
					return cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts jsonResponse, userID and tokenDbo in signature order before calling
				/// OnNewTransactionOk.
				/// </summary>
				static void n_OnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_userID, IntPtr native_tokenDbo)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					string? userID = JNIEnv.GetString (native_userID, JniHandleOwnership.DoNotTransfer);
					string? tokenDbo = JNIEnv.GetString (native_tokenDbo, JniHandleOwnership.DoNotTransfer);
					__this.OnNewTransactionOk (jsonResponse!, userID!, tokenDbo!);
				}
#pragma warning restore 0169

				IntPtr id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
				/// <summary>
				/// Creates three local string references for slots 0 to 2, calls Java
				/// onNewTransactionOk and frees all three.
				/// </summary>
				public unsafe void OnNewTransactionOk (string jsonResponse, string userID, string tokenDbo)
				{
					if (id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
						id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionOk", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					IntPtr native_userID = JNIEnv.NewString (userID);
					IntPtr native_tokenDbo = JNIEnv.NewString (tokenDbo);
					JValue* __args = stackalloc JValue [3];
					__args [0] = new JValue (native_jsonResponse);
					__args [1] = new JValue (native_userID);
					__args [2] = new JValue (native_tokenDbo);
					JNIEnv.CallVoidMethod  (Handle, id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
					JNIEnv.DeleteLocalRef (native_userID);
					JNIEnv.DeleteLocalRef (native_tokenDbo);
				}
			}

			/// <summary>
			/// Read-only holder for a new-transaction error code raised by the implementor below.
			/// </summary>
			public class NewTransactionErrorEventArgs : global::System.EventArgs {

				public NewTransactionErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Holds the three strings of a successful transaction in the order the callback
			/// delivers them.
			/// </summary>
			public class NewTransactionOkEventArgs : global::System.EventArgs {

				public NewTransactionOkEventArgs (string jsonResponse, string userID, string tokenDbo)
				{
					this.jsonResponse = jsonResponse;
					this.userID = userID;
					this.tokenDbo = tokenDbo;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}

				string userID;
				public string UserID {
					get { return userID; }
				}

				string tokenDbo;
				public string TokenDbo {
					get { return tokenDbo; }
				}
			}

			/// <summary>
			/// C# implementation of NewTransactionListener callable from Java, raising one handler
			/// per callback with the stored sender.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_View_NewTransactionListenerImplementor")]
			internal sealed class INewTransactionListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener {

				object sender;

				/// <summary>
				/// Creates and constructs the Java peer, then records the sender.
				/// </summary>
				public INewTransactionListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_View_NewTransactionListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// Caller-assigned handlers for the two callbacks; both start null.
				/// </summary>
				public EventHandler<NewTransactionErrorEventArgs>? OnNewTransactionErrorHandler;
				public EventHandler<NewTransactionOkEventArgs>? OnNewTransactionOkHandler;
#pragma warning restore 0649

				/// <summary>
				/// Raises the error handler if set, using a local copy to avoid a race with
				/// unsubscription.
				/// </summary>
				public void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnNewTransactionErrorHandler;
					if (__h != null)
						__h (sender, new NewTransactionErrorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the ok handler with all three strings wrapped in
				/// NewTransactionOkEventArgs.
				/// </summary>
				public void OnNewTransactionOk (string jsonResponse, string userID, string tokenDbo)
				{
					var __h = OnNewTransactionOkHandler;
					if (__h != null)
						__h (sender, new NewTransactionOkEventArgs (jsonResponse, userID, tokenDbo));
				}

				/// <summary>
				/// True only when neither handler is set.
				/// </summary>
				internal static bool __IsEmpty (INewTransactionListenerImplementor value)
				{
					return value.OnNewTransactionErrorHandler == null && value.OnNewTransactionOkHandler == null;
				}
			}

			/// <summary>
			/// Wraps a Java ResultsListener so C# can call onResults and onResultsError on it.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View$ResultsListener", DoNotGenerateAcw=true)]
			internal class IResultsListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener {

				/// <summary>
				/// Shared JNI metadata for the ResultsListener wrapper.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View$ResultsListener", typeof (IResultsListenerInvoker));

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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Typed GetObject returning the managed ResultsListener wrapper.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener> (handle, transfer);
				}

				/// <summary>
				/// Throws InvalidCastException for handles that are not ResultsListener instances.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View.ResultsListener"));
					return handle;
				}

				/// <summary>
				/// Frees the cached global class reference once, then disposes the base.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates the handle and promotes its runtime class to a global reference.
				/// </summary>
				public IResultsListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				IntPtr class_ref;

				/// <summary>
				/// Delegate cache for the onResults callback of this listener.
				/// </summary>
				static Delegate? cb_onResults_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by IResultsListener.OnResults.
				/// </summary>
				static Delegate GetOnResults_Ljava_lang_String_Handler ()
				{
					if (cb_onResults_Ljava_lang_String_ == null)
						cb_onResults_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResults_Ljava_lang_String_);
					return cb_onResults_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the JSON string from Java and calls OnResults.
				/// </summary>
				static void n_OnResults_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnResults (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onResults_Ljava_lang_String_;
				/// <summary>
				/// Passes one local JSON string to Java onResults and frees it after the call.
				/// </summary>
				public unsafe void OnResults (string jsonResponse)
				{
					if (id_onResults_Ljava_lang_String_ == IntPtr.Zero)
						id_onResults_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onResults", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onResults_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}

				/// <summary>
				/// Delegate cache for onResultsError.
				/// </summary>
				static Delegate? cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by IResultsListener.OnResultsError.
				/// </summary>
				static Delegate GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the error code without ownership and calls OnResultsError.
				/// </summary>
				static void n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnResultsError (errorCode!);
				}
#pragma warning restore 0169

				IntPtr id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Sends the error code handle, or Java null, to onResultsError.
				/// </summary>
				public unsafe void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}
			}

			/// <summary>
			/// Read-only holder for a results JSON string.
			/// </summary>
			public class ResultsEventArgs : global::System.EventArgs {

				public ResultsEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}
			}

			/// <summary>
			/// Read-only holder for a results error code.
			/// </summary>
			public class ResultsErrorEventArgs : global::System.EventArgs {

				public ResultsErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// C# implementation of ResultsListener reachable from Java, raising OnResultsHandler
			/// or OnResultsErrorHandler.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_View_ResultsListenerImplementor")]
			internal sealed class IResultsListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener {

				object sender;

				/// <summary>
				/// Builds the Java peer with its no-argument constructor before storing the sender.
				/// </summary>
				public IResultsListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_View_ResultsListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// Handler fields for the two results callbacks; a null field makes its callback a
				/// no-op.
				/// </summary>
				public EventHandler<ResultsEventArgs>? OnResultsHandler;
				public EventHandler<ResultsErrorEventArgs>? OnResultsErrorHandler;
#pragma warning restore 0649

				/// <summary>
				/// Raises the results handler through a local copy so a concurrent removal cannot
				/// cause a null call.
				/// </summary>
				public void OnResults (string jsonResponse)
				{
					var __h = OnResultsHandler;
					if (__h != null)
						__h (sender, new ResultsEventArgs (jsonResponse));
				}

				/// <summary>
				/// Raises the results error handler with the error code wrapped in
				/// ResultsErrorEventArgs.
				/// </summary>
				public void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnResultsErrorHandler;
					if (__h != null)
						__h (sender, new ResultsErrorEventArgs (errorCode));
				}

				/// <summary>
				/// True only when both results handlers are null.
				/// </summary>
				internal static bool __IsEmpty (IResultsListenerImplementor value)
				{
					return value.OnResultsHandler == null && value.OnResultsErrorHandler == null;
				}
			}

			/// <summary>
			/// Wraps a Java UploadAndCheckFileListener with four callbacks: a reset with no
			/// arguments, error, finish and an int progress update.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener", DoNotGenerateAcw=true)]
			internal class IUploadAndCheckFileListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener {

				/// <summary>
				/// Shared JNI metadata for the UploadAndCheckFileListener wrapper.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener", typeof (IUploadAndCheckFileListenerInvoker));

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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Typed GetObject returning the managed UploadAndCheckFileListener wrapper.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (handle, transfer);
				}

				/// <summary>
				/// Rejects handles that are not UploadAndCheckFileListener instances before the
				/// wrapper takes them.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View.UploadAndCheckFileListener"));
					return handle;
				}

				/// <summary>
				/// Deletes the global class reference once and zeroes it before the base Dispose.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates the handle and caches its runtime class globally for the method
				/// lookups below.
				/// </summary>
				public IUploadAndCheckFileListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				IntPtr class_ref;

				/// <summary>
				/// Delegate cache for the argument-free reset callback.
				/// </summary>
				static Delegate? cb_onResetProgressUploadAndCheckFile;
#pragma warning disable 0169
				/// <summary>
				/// The delegate shape has only the env and this pointers, since
				/// onResetProgressUploadAndCheckFile takes no arguments.
				/// </summary>
				static Delegate GetOnResetProgressUploadAndCheckFileHandler ()
				{
					if (cb_onResetProgressUploadAndCheckFile == null)
						cb_onResetProgressUploadAndCheckFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResetProgressUploadAndCheckFile);
					return cb_onResetProgressUploadAndCheckFile;
				}

				/// <summary>
				/// Only native__this needs resolving; the call carries no arguments.
				/// </summary>
				static void n_OnResetProgressUploadAndCheckFile (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.OnResetProgressUploadAndCheckFile ();
				}
#pragma warning restore 0169

				IntPtr id_onResetProgressUploadAndCheckFile;
				/// <summary>
				/// Uses the CallVoidMethod overload without an argument array, so no stack slots
				/// are allocated and the method is not marked unsafe.
				/// </summary>
				public void OnResetProgressUploadAndCheckFile ()
				{
					if (id_onResetProgressUploadAndCheckFile == IntPtr.Zero)
						id_onResetProgressUploadAndCheckFile = JNIEnv.GetMethodID (class_ref, "onResetProgressUploadAndCheckFile", "()V");
					JNIEnv.CallVoidMethod (Handle, id_onResetProgressUploadAndCheckFile);
				}

				/// <summary>
				/// Delegate cache for onUploadAndCheckFileError on this listener.
				/// </summary>
				static Delegate? cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by IUploadAndCheckFileListener.OnUploadAndCheckFileError.
				/// </summary>
				static Delegate GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the error code from Java and calls the managed error callback.
				/// </summary>
				static void n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUploadAndCheckFileError (errorCode!);
				}

#pragma warning restore 0169

				IntPtr id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Sends the error code handle, or Java null, to onUploadAndCheckFileError.
				/// </summary>
				public unsafe void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for the finish callback with a JSON string.
				/// </summary>
				static Delegate? cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by
				/// IUploadAndCheckFileListener.OnUploadAndCheckFileFinish.
				/// </summary>
				static Delegate GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler ()
				{
					if (cb_onUploadAndCheckFileFinish_Ljava_lang_String_ == null)
						cb_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadAndCheckFileFinish_Ljava_lang_String_);
					return cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the JSON string and calls OnUploadAndCheckFileFinish.
				/// </summary>
				static void n_OnUploadAndCheckFileFinish_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnUploadAndCheckFileFinish (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadAndCheckFileFinish_Ljava_lang_String_;
				/// <summary>
				/// Passes one local JSON string to Java and frees it after the call.
				/// </summary>
				public unsafe void OnUploadAndCheckFileFinish (string jsonResponse)
				{
					if (id_onUploadAndCheckFileFinish_Ljava_lang_String_ == IntPtr.Zero)
						id_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUploadAndCheckFileFinish", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadAndCheckFileFinish_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}

				/// <summary>
				/// Delegate cache for updateProgressUploadAndCheckFile, whose Java name has no on
				/// prefix unlike the other callbacks.
				/// </summary>
				static Delegate? cb_updateProgressUploadAndCheckFile_I;
#pragma warning disable 0169
				/// <summary>
				/// Connector target with an int-argument delegate shape.
				/// </summary>
				static Delegate GetUpdateProgressUploadAndCheckFile_IHandler ()
				{
					if (cb_updateProgressUploadAndCheckFile_I == null)
						cb_updateProgressUploadAndCheckFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateProgressUploadAndCheckFile_I);
					return cb_updateProgressUploadAndCheckFile_I;
				}

				/// <summary>
				/// Forwards the int percentage directly; there is no handle to convert.
				/// </summary>
				static void n_UpdateProgressUploadAndCheckFile_I (IntPtr jnienv, IntPtr native__this, int percentage)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.UpdateProgressUploadAndCheckFile (percentage);
				}
#pragma warning restore 0169

				IntPtr id_updateProgressUploadAndCheckFile_I;
				/// <summary>
				/// Sends percentage to Java as a jint unchanged; for example 100 arrives as 100 and
				/// out-of-range values are not clipped.
				/// </summary>
				public unsafe void UpdateProgressUploadAndCheckFile (int percentage)
				{
					if (id_updateProgressUploadAndCheckFile_I == IntPtr.Zero)
						id_updateProgressUploadAndCheckFile_I = JNIEnv.GetMethodID (class_ref, "updateProgressUploadAndCheckFile", "(I)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (percentage);
					JNIEnv.CallVoidMethod  (Handle, id_updateProgressUploadAndCheckFile_I, __args);
				}
			}

			/// <summary>
			/// Read-only holder for an upload-and-check error code.
			/// </summary>
			public class UploadAndCheckFileErrorEventArgs : global::System.EventArgs {

				public UploadAndCheckFileErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Read-only holder for an upload-and-check JSON response.
			/// </summary>
			public class UploadAndCheckFileFinishEventArgs : global::System.EventArgs {

				public UploadAndCheckFileFinishEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}
			}

			/// <summary>
			/// Read-only holder for an upload-and-check progress value, stored as given.
			/// </summary>
			public class UpdateProgressUploadAndCheckFileEventArgs : global::System.EventArgs {

				public UpdateProgressUploadAndCheckFileEventArgs (int percentage)
				{
					this.percentage = percentage;
				}

				int percentage;
				public int Percentage {
					get { return percentage; }
				}
			}

			/// <summary>
			/// C# implementation of UploadAndCheckFileListener callable from Java, mapping its four
			/// callbacks to four handler fields.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_View_UploadAndCheckFileListenerImplementor")]
			internal sealed class IUploadAndCheckFileListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener {

				object sender;

				/// <summary>
				/// Allocates and constructs the Java peer, then stores the sender used by every
				/// handler.
				/// </summary>
				public IUploadAndCheckFileListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_View_UploadAndCheckFileListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// The reset handler is a plain EventHandler because its callback carries no data;
				/// the other three use typed event args.
				/// </summary>
				public EventHandler? OnResetProgressUploadAndCheckFileHandler;
				public EventHandler<UploadAndCheckFileErrorEventArgs>? OnUploadAndCheckFileErrorHandler;
				public EventHandler<UploadAndCheckFileFinishEventArgs>? OnUploadAndCheckFileFinishHandler;
				public EventHandler<UpdateProgressUploadAndCheckFileEventArgs>? UpdateProgressUploadAndCheckFileHandler;
#pragma warning restore 0649

				/// <summary>
				/// Raises the reset handler with a new empty EventArgs each time.
				/// </summary>
				public void OnResetProgressUploadAndCheckFile ()
				{
					var __h = OnResetProgressUploadAndCheckFileHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}

				/// <summary>
				/// Raises the error handler if set, via a local copy of the field.
				/// </summary>
				public void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnUploadAndCheckFileErrorHandler;
					if (__h != null)
						__h (sender, new UploadAndCheckFileErrorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the finish handler with the JSON response.
				/// </summary>
				public void OnUploadAndCheckFileFinish (string jsonResponse)
				{
					var __h = OnUploadAndCheckFileFinishHandler;
					if (__h != null)
						__h (sender, new UploadAndCheckFileFinishEventArgs (jsonResponse));
				}

				/// <summary>
				/// Raises the progress handler with the raw percentage.
				/// </summary>
				public void UpdateProgressUploadAndCheckFile (int percentage)
				{
					var __h = UpdateProgressUploadAndCheckFileHandler;
					if (__h != null)
						__h (sender, new UpdateProgressUploadAndCheckFileEventArgs (percentage));
				}

				/// <summary>
				/// True only when all four handler fields are null.
				/// </summary>
				internal static bool __IsEmpty (IUploadAndCheckFileListenerImplementor value)
				{
					return value.OnResetProgressUploadAndCheckFileHandler == null && value.OnUploadAndCheckFileErrorHandler == null && value.OnUploadAndCheckFileFinishHandler == null && value.UpdateProgressUploadAndCheckFileHandler == null;
				}
			}

			/// <summary>
			/// Wraps a Java UploadFileListener, mirroring the upload-and-check wrapper with reset,
			/// error, finish and progress callbacks.
			/// </summary>
			[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener", DoNotGenerateAcw=true)]
			internal class IUploadFileListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener {

				/// <summary>
				/// Shared JNI metadata for the UploadFileListener wrapper.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener", typeof (IUploadFileListenerInvoker));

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
					get { return class_ref; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Typed GetObject returning the managed UploadFileListener wrapper.
				/// </summary>
				public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (handle, transfer);
				}

				/// <summary>
				/// Throws InvalidCastException for handles that are not UploadFileListener
				/// instances.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View.UploadFileListener"));
					return handle;
				}

				/// <summary>
				/// Frees the global class reference once, then disposes the base.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates and caches the runtime class as a global reference.
				/// </summary>
				public IUploadFileListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr localRef = JNIEnv.GetObjectClass (Handle);
					class_ref = JNIEnv.NewGlobalRef (localRef);
					JNIEnv.DeleteLocalRef (localRef);
				}
				IntPtr class_ref;

				/// <summary>
				/// Delegate cache for the argument-free upload reset callback.
				/// </summary>
				static Delegate? cb_onResetProgressUploadFile;
#pragma warning disable 0169
				/// <summary>
				/// Connector target with the env-and-this-only delegate shape.
				/// </summary>
				static Delegate GetOnResetProgressUploadFileHandler ()
				{
					if (cb_onResetProgressUploadFile == null)
						cb_onResetProgressUploadFile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResetProgressUploadFile);
					return cb_onResetProgressUploadFile;
				}

				/// <summary>
				/// Resolves the managed listener and calls OnResetProgressUploadFile with no
				/// arguments.
				/// </summary>
				static void n_OnResetProgressUploadFile (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.OnResetProgressUploadFile ();
				}
#pragma warning restore 0169

				IntPtr id_onResetProgressUploadFile;
				/// <summary>
				/// Calls Java onResetProgressUploadFile with no argument array, so nothing is
				/// allocated or freed.
				/// </summary>
				public void OnResetProgressUploadFile ()
				{
					if (id_onResetProgressUploadFile == IntPtr.Zero)
						id_onResetProgressUploadFile = JNIEnv.GetMethodID (class_ref, "onResetProgressUploadFile", "()V");
					JNIEnv.CallVoidMethod (Handle, id_onResetProgressUploadFile);
				}

				/// <summary>
				/// Delegate cache for onUploadFileError on this listener.
				/// </summary>
				static Delegate? cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by IUploadFileListener.OnUploadFileError.
				/// </summary>
				static Delegate GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
				{
					if (cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
						cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
					return cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Wraps the error code from Java and calls OnUploadFileError.
				/// </summary>
				static void n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.OnUploadFileError (errorCode!);
				}

#pragma warning restore 0169

				IntPtr id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
				/// <summary>
				/// Sends the error code handle, or Java null, to onUploadFileError.
				/// </summary>
				public unsafe void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					if (id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
						id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");

					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate cache for onUploadFileFinish.
				/// </summary>
				static Delegate? cb_onUploadFileFinish_Ljava_lang_String_;
#pragma warning disable 0169
				/// <summary>
				/// Connector target named by IUploadFileListener.OnUploadFileFinish.
				/// </summary>
				static Delegate GetOnUploadFileFinish_Ljava_lang_String_Handler ()
				{
					if (cb_onUploadFileFinish_Ljava_lang_String_ == null)
						cb_onUploadFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnUploadFileFinish_Ljava_lang_String_);
					return cb_onUploadFileFinish_Ljava_lang_String_;
				}

				/// <summary>
				/// Converts the JSON string and calls OnUploadFileFinish.
				/// </summary>
				static void n_OnUploadFileFinish_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					string? jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
					__this.OnUploadFileFinish (jsonResponse!);
				}
#pragma warning restore 0169

				IntPtr id_onUploadFileFinish_Ljava_lang_String_;
				/// <summary>
				/// Passes one local JSON string to Java and deletes it after the call.
				/// </summary>
				public unsafe void OnUploadFileFinish (string jsonResponse)
				{
					if (id_onUploadFileFinish_Ljava_lang_String_ == IntPtr.Zero)
						id_onUploadFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onUploadFileFinish", "(Ljava/lang/String;)V");
					IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_jsonResponse);
					JNIEnv.CallVoidMethod  (Handle, id_onUploadFileFinish_Ljava_lang_String_, __args);
					JNIEnv.DeleteLocalRef (native_jsonResponse);
				}

				/// <summary>
				/// Delegate cache for updateProgressUploadFile.
				/// </summary>
				static Delegate? cb_updateProgressUploadFile_I;
#pragma warning disable 0169
				/// <summary>
				/// Connector target with an int-argument delegate shape.
				/// </summary>
				static Delegate GetUpdateProgressUploadFile_IHandler ()
				{
					if (cb_updateProgressUploadFile_I == null)
						cb_updateProgressUploadFile_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_UpdateProgressUploadFile_I);
					return cb_updateProgressUploadFile_I;
				}

				/// <summary>
				/// Forwards the int percentage to the managed listener unchanged.
				/// </summary>
				static void n_UpdateProgressUploadFile_I (IntPtr jnienv, IntPtr native__this, int percentage)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.UpdateProgressUploadFile (percentage);
				}
#pragma warning restore 0169

				IntPtr id_updateProgressUploadFile_I;
				/// <summary>
				/// Sends percentage to Java as a jint with no range check.
				/// </summary>
				public unsafe void UpdateProgressUploadFile (int percentage)
				{
					if (id_updateProgressUploadFile_I == IntPtr.Zero)
						id_updateProgressUploadFile_I = JNIEnv.GetMethodID (class_ref, "updateProgressUploadFile", "(I)V");
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (percentage);
					JNIEnv.CallVoidMethod  (Handle, id_updateProgressUploadFile_I, __args);
				}
			}

			/// <summary>
			/// Read-only holder for an upload error code.
			/// </summary>
			public class UploadFileErrorEventArgs : global::System.EventArgs {

				public UploadFileErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					this.errorCode = errorCode;
				}

				global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
				public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
					get { return errorCode; }
				}
			}

			/// <summary>
			/// Read-only holder for an upload JSON response.
			/// </summary>
			public class UploadFileFinishEventArgs : global::System.EventArgs {

				public UploadFileFinishEventArgs (string jsonResponse)
				{
					this.jsonResponse = jsonResponse;
				}

				string jsonResponse;
				public string JsonResponse {
					get { return jsonResponse; }
				}
			}

			/// <summary>
			/// Read-only holder for an upload progress value.
			/// </summary>
			public class UpdateProgressUploadFileEventArgs : global::System.EventArgs {

				public UpdateProgressUploadFileEventArgs (int percentage)
				{
					this.percentage = percentage;
				}

				int percentage;
				public int Percentage {
					get { return percentage; }
				}
			}

			/// <summary>
			/// C# implementation of UploadFileListener callable from Java, mapping four callbacks
			/// to four handler fields.
			/// </summary>
			[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/SaasContractor_View_UploadFileListenerImplementor")]
			internal sealed class IUploadFileListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener {

				object sender;

				/// <summary>
				/// Creates the Java peer with its no-argument constructor, then records the sender.
				/// </summary>
				public IUploadFileListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/SaasContractor_View_UploadFileListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

#pragma warning disable 0649
				/// <summary>
				/// Reset uses a plain EventHandler since its callback has no data; the rest use
				/// typed args.
				/// </summary>
				public EventHandler? OnResetProgressUploadFileHandler;
				public EventHandler<UploadFileErrorEventArgs>? OnUploadFileErrorHandler;
				public EventHandler<UploadFileFinishEventArgs>? OnUploadFileFinishHandler;
				public EventHandler<UpdateProgressUploadFileEventArgs>? UpdateProgressUploadFileHandler;
#pragma warning restore 0649

				/// <summary>
				/// Raises the reset handler with a fresh empty EventArgs.
				/// </summary>
				public void OnResetProgressUploadFile ()
				{
					var __h = OnResetProgressUploadFileHandler;
					if (__h != null)
						__h (sender, new EventArgs ());
				}

				/// <summary>
				/// Raises the upload error handler through a local copy of the field.
				/// </summary>
				public void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
				{
					var __h = OnUploadFileErrorHandler;
					if (__h != null)
						__h (sender, new UploadFileErrorEventArgs (errorCode));
				}

				/// <summary>
				/// Raises the upload finish handler with the JSON response.
				/// </summary>
				public void OnUploadFileFinish (string jsonResponse)
				{
					var __h = OnUploadFileFinishHandler;
					if (__h != null)
						__h (sender, new UploadFileFinishEventArgs (jsonResponse));
				}

				/// <summary>
				/// Raises the upload progress handler with the raw percentage.
				/// </summary>
				public void UpdateProgressUploadFile (int percentage)
				{
					var __h = UpdateProgressUploadFileHandler;
					if (__h != null)
						__h (sender, new UpdateProgressUploadFileEventArgs (percentage));
				}

				/// <summary>
				/// True only when all four upload handlers are null.
				/// </summary>
				internal static bool __IsEmpty (IUploadFileListenerImplementor value)
				{
					return value.OnResetProgressUploadFileHandler == null && value.OnUploadFileErrorHandler == null && value.OnUploadFileFinishHandler == null && value.UpdateProgressUploadFileHandler == null;
				}
			}

			/// <summary>
			/// Callbacks for a presenter newDevice request; IView.INewDeviceListenerInvoker is
			/// named as the wrapper for Java objects of this type.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewDeviceListenerInvoker")]
			public interface INewDeviceListener : IJavaObject
			{

				/// <summary>
				/// Failure callback carrying an ErrorCode.
				/// </summary>
				[Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewDeviceListenerInvoker, OnBoardingSDK")]
				void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback with the JSON response and the auth token, in that order.
				/// </summary>
				[Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewDeviceListenerInvoker, OnBoardingSDK")]
				void OnNewDeviceFinish (string jsonResponse, string tokenAuth);
			}

			/// <summary>
			/// Callbacks for a presenter newTransaction request.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewTransactionListenerInvoker")]
			public interface INewTransactionListener : IJavaObject
			{

				/// <summary>
				/// Failure callback carrying an ErrorCode.
				/// </summary>
				[Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewTransactionListenerInvoker, OnBoardingSDK")]
				void OnNewTransactionError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback with JSON response, user ID and tokenDbo in that order.
				/// </summary>
				[Register ("onNewTransactionOk", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/INewTransactionListenerInvoker, OnBoardingSDK")]
				void OnNewTransactionOk (string jsonResponse, string userID, string tokenDbo);
			}

			/// <summary>
			/// Callbacks for a presenter results request.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$View$ResultsListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IResultsListenerInvoker")]
			public interface IResultsListener : IJavaObject
			{

				/// <summary>
				/// Success callback with a JSON string.
				/// </summary>
				[Register ("onResults", "(Ljava/lang/String;)V", "GetOnResults_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IResultsListenerInvoker, OnBoardingSDK")]
				void OnResults (string jsonResponse);

				/// <summary>
				/// Failure callback carrying an ErrorCode.
				/// </summary>
				[Register ("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IResultsListenerInvoker, OnBoardingSDK")]
				void OnResultsError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);
			}

			/// <summary>
			/// Callbacks for a presenter uploadAndCheckFile request, including an argument-free
			/// reset and an int progress update.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadAndCheckFileListenerInvoker")]
			public interface IUploadAndCheckFileListener : IJavaObject
			{

				/// <summary>
				/// Reset callback with no arguments.
				/// </summary>
				[Register ("onResetProgressUploadAndCheckFile", "()V", "GetOnResetProgressUploadAndCheckFileHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
				void OnResetProgressUploadAndCheckFile ();

				/// <summary>
				/// Failure callback carrying an ErrorCode.
				/// </summary>
				[Register ("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
				void OnUploadAndCheckFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback with a JSON string.
				/// </summary>
				[Register ("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
				void OnUploadAndCheckFileFinish (string jsonResponse);

				/// <summary>
				/// Progress callback as an int; its Java name lacks the on prefix.
				/// </summary>
				[Register ("updateProgressUploadAndCheckFile", "(I)V", "GetUpdateProgressUploadAndCheckFile_IHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
				void UpdateProgressUploadAndCheckFile (int percentage);
			}

			/// <summary>
			/// Callbacks for a presenter uploadFile request, shaped like the upload-and-check
			/// listener.
			/// </summary>
			[Register ("com/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadFileListenerInvoker")]
			public interface IUploadFileListener : IJavaObject
			{

				/// <summary>
				/// Reset callback with no arguments.
				/// </summary>
				[Register ("onResetProgressUploadFile", "()V", "GetOnResetProgressUploadFileHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadFileListenerInvoker, OnBoardingSDK")]
				void OnResetProgressUploadFile ();

				/// <summary>
				/// Failure callback carrying an ErrorCode.
				/// </summary>
				[Register ("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadFileListenerInvoker, OnBoardingSDK")]
				void OnUploadFileError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

				/// <summary>
				/// Success callback with a JSON string.
				/// </summary>
				[Register ("onUploadFileFinish", "(Ljava/lang/String;)V", "GetOnUploadFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadFileListenerInvoker, OnBoardingSDK")]
				void OnUploadFileFinish (string jsonResponse);

				/// <summary>
				/// Progress callback as an int.
				/// </summary>
				[Register ("updateProgressUploadFile", "(I)V", "GetUpdateProgressUploadFile_IHandler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IView/IUploadFileListenerInvoker, OnBoardingSDK")]
				void UpdateProgressUploadFile (int percentage);
			}
		}

		/// <summary>
		/// Wraps a Java View object; since IView declares no methods, this class only validates the
		/// handle and manages the class reference.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$View", DoNotGenerateAcw=true)]
		internal class IViewInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView {

			/// <summary>
			/// Shared JNI metadata for the View wrapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/SaasContractor$View", typeof (IViewInvoker));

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
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Typed GetObject returning the managed View wrapper.
			/// </summary>
			public static new global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not Java View instances.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.SaasContractor.View"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once, then disposes the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle and caches its runtime class, which goes unused here because
			/// there are no methods to look up.
			/// </summary>
			public IViewInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr localRef = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (localRef);
				JNIEnv.DeleteLocalRef (localRef);
			}
			IntPtr class_ref;
		}

		/// <summary>
		/// Operations that each take a View listener first, so their outcome is reported to that
		/// listener rather than returned; IPresenterInvoker is the wrapper used for Java
		/// presenters.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/SaasContractor$Presenter", "", "Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker")]
		public interface IPresenter : global::Android.Runtime.IJavaObject {

			/// <summary>
			/// Takes a NewDeviceListener and the token; the JNI signature fixes
			/// listener-then-string order.
			/// </summary>
			[Register ("newDevice", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewDeviceListener;Ljava/lang/String;)V", "GetNewDevice_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewDeviceListener_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker, OnBoardingSDK")]
			void NewDevice (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewDeviceListener listener, string tokenDob);

			/// <summary>
			/// Takes a NewTransactionListener and the request object.
			/// </summary>
			[Register ("newTransaction", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "GetNewTransaction_Lcom_melnodex_dobbackend_library_SaasContractor_View_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker, OnBoardingSDK")]
			void NewTransaction (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.INewTransactionListener listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest transactionRequest);

			/// <summary>
			/// Takes a ResultsListener and the user ID.
			/// </summary>
			[Register ("results", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$ResultsListener;Ljava/lang/String;)V", "GetResults_Lcom_melnodex_dobbackend_library_SaasContractor_View_ResultsListener_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker, OnBoardingSDK")]
			void Results (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IResultsListener listener, string userID);

			/// <summary>
			/// Takes an UploadAndCheckFileListener followed by type, base64 data, the identifier
			/// list, user ID and auth token.
			/// </summary>
			[Register ("uploadAndCheckFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadAndCheckFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadAndCheckFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadAndCheckFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker, OnBoardingSDK")]
			void UploadAndCheckFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadAndCheckFileListener listener, string type, string dataInBase64, IList<string> identifiers, string userID, string tokenAuth);

			/// <summary>
			/// Takes an UploadFileListener followed by type, base64 data, user ID and auth token.
			/// </summary>
			[Register ("uploadFile", "(Lcom/melnodex/dobbackend/library/SaasContractor$View$UploadFileListener;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadFile_Lcom_melnodex_dobbackend_library_SaasContractor_View_UploadFileListener_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.ISaasContractor/IPresenterInvoker, OnBoardingSDK")]
			void UploadFile (global::Com.Melnodex.Dobbackend.Library.ISaasContractor.IView.IUploadFileListener listener, string type, string dataInBase64, string userID, string tokenAuth);
		}
	}
}
