/*
 * Exposes the Java interface NewTransactionOperationThread and its nested listener interface to
 * .NET, in both directions. The invoker classes wrap a Java object that implements an interface,
 * so .NET calls reach it through JNI method IDs that each instance caches on the object's own
 * class. The static `n_` methods handle calls coming in from Java: each finds the managed peer and
 * forwards the arguments, using delegates that the `Get...Handler` methods create once and keep in
 * static fields. `IListenerImplementor` is a Java-registered object that turns listener callbacks
 * into .NET `EventHandler` calls with event-args objects. The handler names in the `Register`
 * attributes must match these static method names.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperationThread']"
	[Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThreadInvoker")]
	public interface INewTransactionOperationThread : IJavaObject, IDisposable, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperationThread']/method[@name='startOperation' and count(parameter)=0]"
		[Register ("startOperation", "()V", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThreadInvoker, OnBoardingSDK")]
		void StartOperation ();

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperationThread']/interface[@name='listener']"
		[Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread$listener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperationThread']/interface[@name='listener']/method[@name='onNewTransactionError' and count(parameter)=2 and parameter[1][@type='ErrorCode'] and parameter[2][@type='java.lang.String']]"
			[Register ("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;Ljava/lang/String;)V", "GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnNewTransactionError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode, string jsonResponse);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.newtransaction']/interface[@name='NewTransactionOperationThread']/interface[@name='listener']/method[@name='onNewTransactionFinish' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
			[Register ("onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newtransaction.INewTransactionOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnNewTransactionFinish (string userId, string tokenDob, string jsonResponse);
		}

		/// <summary>
		/// Carries the two arguments of `OnNewTransactionError` to event handlers. Values are
		/// stored as passed, null included, and can only be read.
		/// </summary>
		public class NewTransactionErrorEventArgs : EventArgs {

			public NewTransactionErrorEventArgs (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode, string jsonResponse)
			{
				this.errorCode = errorCode;
				this.jsonResponse = jsonResponse;
			}

			Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
			public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode {
				get { return errorCode; }
			}

			string jsonResponse;
			public string JsonResponse {
				get { return jsonResponse; }
			}
		}

		/// <summary>
		/// Carries the three string arguments of `OnNewTransactionFinish`, in the same order as the
		/// callback.
		/// </summary>
		public class NewTransactionFinishEventArgs : EventArgs {

			public NewTransactionFinishEventArgs (string userId, string tokenDob, string jsonResponse)
			{
				this.userId = userId;
				this.tokenDob = tokenDob;
				this.jsonResponse = jsonResponse;
			}

			string userId;
			public string UserId {
				get { return userId; }
			}

			string tokenDob;
			public string TokenDob {
				get { return tokenDob; }
			}

			string jsonResponse;
			public string JsonResponse {
				get { return jsonResponse; }
			}
		}

		/// <summary>
		/// Java-registered object that implements the listener by raising the .NET delegates below.
		/// The `sender` fixed at construction is passed as the event source on every callback.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread_listenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			object sender;

			public EventHandler<INewTransactionOperationThread.NewTransactionErrorEventArgs> OnNewTransactionErrorHandler;
			public EventHandler<INewTransactionOperationThread.NewTransactionFinishEventArgs> OnNewTransactionFinishHandler;

			/// <summary>
			/// The base constructor allocates the Java object with a no-argument signature and
			/// takes over its local reference. `FinishCreateInstance` then runs the Java
			/// constructor on that handle, and only after that is `sender` stored.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread_listenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnNewTransactionError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode, string jsonResponse)
			{
				// The handler is copied to a local before the null check, so a handler removed
				// concurrently cannot be nulled between the check and the call. With no handler
				// attached, the callback is dropped.
				var __h = OnNewTransactionErrorHandler;
				if (__h != null)
					__h (sender, new INewTransactionOperationThread.NewTransactionErrorEventArgs (errorCode, jsonResponse));
			}

			public void OnNewTransactionFinish (string userId, string tokenDob, string jsonResponse)
			{
				// Same copy-then-check pattern as `OnNewTransactionError`; with no finish handler
				// attached, the three strings are discarded.
				var __h = OnNewTransactionFinishHandler;
				if (__h != null)
					__h (sender, new INewTransactionOperationThread.NewTransactionFinishEventArgs (userId, tokenDob, jsonResponse));
			}

			/// <summary>
			/// Returns true only when both handler fields are null. For example, with only
			/// `OnNewTransactionFinishHandler` set it returns false.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnNewTransactionErrorHandler == null && value.OnNewTransactionFinishHandler == null;
			}
		}

		/// <summary>
		/// Wraps a Java object that is known only to implement the listener, and sends .NET calls
		/// to it through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread$listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread$listener", typeof (IListenerInvoker));

			/// <summary>
			/// Interface class used only by `Validate`. Method lookups use the per-instance
			/// `class_ref` instead, which is the runtime class of the wrapped object.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this invoker: it is created in the constructor and
			/// released in `Dispose`.
			/// </summary>
			IntPtr class_ref;

			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor receives the handle. An object that does not
			/// implement the listener raises `InvalidCastException`, naming both classes, before
			/// any wrapper state exists.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.newtransaction.NewTransactionOperationThread.listener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global reference is deleted and then zeroed, so a second `Dispose` skips the
				// delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

	#pragma warning disable 0169, 0612
			/// <summary>
			/// Static delegate shared by all instances and created on first request. The `id_`
			/// fields are per instance because they are looked up on that instance's `class_ref`.
			/// </summary>
			static Delegate cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_;
	#pragma warning restore 0169, 0612
			IntPtr id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_;

	#pragma warning disable 0169, 0612
			static Delegate cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	#pragma warning restore 0169, 0612
			IntPtr id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// The object's class comes back as a local reference and is promoted to a global one
			/// so it outlives the current JNI frame; the local reference is then freed.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr java_class = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (java_class);
				JNIEnv.DeleteLocalRef (java_class);
			}

		#pragma warning disable 0169
			/// <summary>
			/// Supplies the delegate that the Java native method is bound to, as named in the
			/// `Register` attribute on `IListener.OnNewTransactionError`.
			/// </summary>
			static Delegate GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_Handler ()
			{
				if (cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_ == null)
					cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_);
				return cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls the listener on a .NET-implemented object. The references
			/// belong to the Java caller, so the peer and arguments are read with `DoNotTransfer`
			/// before forwarding.
			/// </summary>
			static void n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode, IntPtr native_jsonResponse)
			{
				var __this = global::Java.Lang.Object.GetObject<INewTransactionOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer);
				string jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
				__this.OnNewTransactionError (errorCode, jsonResponse);
			}
		#pragma warning restore 0169

			public unsafe void OnNewTransactionError (Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode, string jsonResponse)
			{
				// The method ID is looked up on the wrapped object's class on the first call and
				// reused afterwards.
				if (id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_ == IntPtr.Zero)
					id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;Ljava/lang/String;)V");
				// `jsonResponse` becomes a new Java string local reference, which is freed once
				// the call returns. `errorCode` is passed by its existing handle, with no new
				// reference.
				IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JValue (native_jsonResponse);
				JNIEnv.CallVoidMethod (Handle, id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}

		#pragma warning disable 0169
			/// <summary>
			/// Creates and caches the delegate for `onNewTransactionFinish` the same way as the
			/// error handler.
			/// </summary>
			static Delegate GetOnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
				return cb_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Same path from Java to .NET as the error callback, here converting three borrowed
			/// string references.
			/// </summary>
			static void n_OnNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userId, IntPtr native_tokenDob, IntPtr native_jsonResponse)
			{
				var __this = global::Java.Lang.Object.GetObject<INewTransactionOperationThread.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string userId = JNIEnv.GetString (native_userId, JniHandleOwnership.DoNotTransfer);
				string tokenDob = JNIEnv.GetString (native_tokenDob, JniHandleOwnership.DoNotTransfer);
				string jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
				__this.OnNewTransactionFinish (userId, tokenDob, jsonResponse);
			}
		#pragma warning restore 0169

			public unsafe void OnNewTransactionFinish (string userId, string tokenDob, string jsonResponse)
			{
				// Cached per instance after the first lookup, like the error method ID.
				if (id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewTransactionFinish", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
				// Each string becomes its own Java local reference, and all three are deleted
				// after `CallVoidMethod` returns.
				IntPtr native_userId = JNIEnv.NewString (userId);
				IntPtr native_tokenDob = JNIEnv.NewString (tokenDob);
				IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (native_userId);
				__args [1] = new JValue (native_tokenDob);
				__args [2] = new JValue (native_jsonResponse);
				JNIEnv.CallVoidMethod (Handle, id_onNewTransactionFinish_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_tokenDob);
				JNIEnv.DeleteLocalRef (native_jsonResponse);
			}
		}
	}

	/// <summary>
	/// Wraps a Java object that implements NewTransactionOperationThread. It has the same structure
	/// as the listener invoker, for the single void method.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread", DoNotGenerateAcw=true)]
	internal class INewTransactionOperationThreadInvoker : global::Java.Lang.Object, INewTransactionOperationThread {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newtransaction/NewTransactionOperationThread", typeof (INewTransactionOperationThreadInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class, owned by this invoker and released in
		/// `Dispose`.
		/// </summary>
		IntPtr class_ref;

		public static INewTransactionOperationThread GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INewTransactionOperationThread> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose objects do not implement the interface before the base constructor
		/// stores them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.newtransaction.NewTransactionOperationThread"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference for the method lookups in
		/// `StartOperation`.
		/// </summary>
		public INewTransactionOperationThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr java_class = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (java_class);
			JNIEnv.DeleteLocalRef (java_class);
		}

		/// <summary>
		/// Delegate bound to the Java native `startOperation`; it is created on the first call to
		/// `GetStartOperationHandler` and then reused.
		/// </summary>
		static Delegate cb_startOperation;
		static Delegate GetStartOperationHandler ()
		{
			if (cb_startOperation == null)
				cb_startOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartOperation);
			return cb_startOperation;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking ownership of `native__this` and
		/// runs its `StartOperation`.
		/// </summary>
		static void n_StartOperation (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<INewTransactionOperationThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartOperation ();
		}

		IntPtr id_startOperation;
		/// <summary>
		/// Called from .NET: looks up the method ID once per instance, then makes a void JNI call
		/// with no arguments.
		/// </summary>
		public void StartOperation ()
		{
			if (id_startOperation == IntPtr.Zero)
				id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()V");
			JNIEnv.CallVoidMethod (Handle, id_startOperation);
		}

	}
}
