/*
 * Exposes a Java operation interface and its nested listener interface to C# over JNI. For each
 * interface, an invoker class wraps a Java object that has no managed peer type. A call from C#
 * looks up the Java method ID once and then calls into Java, while the static n_ methods take
 * calls coming from Java, find the managed peer and forward to it. IListenerImplementor is a
 * Java-visible listener that turns the two callbacks into C# EventHandler calls, each with an
 * event-args object holding the callback values. Each invoker owns a global reference to its
 * instance's Java class, which it creates in the constructor and frees in Dispose.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice {

	/// <summary>
	/// Maps this interface to its Java type and names the invoker class used to wrap Java objects
	/// that have no managed peer type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThreadInvoker")]
	public interface INewDeviceOperationThread : IJavaObject {

		/// <summary>
		/// The connector names GetStartOperationHandler on the invoker, which supplies the delegate
		/// that Java uses to reach a managed implementation.
		/// </summary>
		[Register ("startOperation", "()V", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThreadInvoker, OnBoardingSDK")]
		void StartOperation ();

		/// <summary>
		/// Maps to the nested Java type NewDeviceOperationThread$listener, with IListenerInvoker
		/// wrapping Java implementations of it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread$listener", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThread/IListenerInvoker")]
		public interface IListener : IJavaObject {

			[Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode);

			/// <summary>
			/// Both strings may be null, and they cross JNI as java.lang.String.
			/// </summary>
			[Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThread/IListenerInvoker, OnBoardingSDK")]
			void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth);

		}

		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread$listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Shared by all instances and resolved from the Java class name, this is the source of
			/// java_class_ref, which Validate checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread$listener", typeof (IListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class_ref, the runtime class of the wrapped object, rather
			/// than the static interface reference.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference owned by this instance and used for every GetMethodID lookup, so it
			/// must stay valid until Dispose.
			/// </summary>
			IntPtr class_ref;

			public static IListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so a Java object that does not
			/// implement the listener is rejected with an InvalidCastException naming its actual
			/// class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.newdevice.NewDeviceOperationThread.listener"));
				return handle;
			}

			/// <summary>
			/// Zeroing the field after deleting the global reference keeps a second Dispose from
			/// deleting it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// The class comes back as a local reference, which is promoted to a global one so it
			/// outlives the current JNI frame; the local is then deleted at once.
			/// </summary>
			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Created on first request and reused after that, so the handler getter hands out the
			/// same delegate each time.
			/// </summary>
			static Delegate? cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
			static Delegate GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler ()
			{
				if (cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
					cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_);
				return cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
			}

			/// <summary>
			/// Entry point for calls from Java: it resolves the managed peer for this without
			/// taking ownership of the handle, wraps the error code and forwards to
			/// OnNewDeviceError.
			/// </summary>
			static void n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
			{
				var __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer);
				__this.OnNewDeviceError (errorCode);
			}

			/// <summary>
			/// Cached per instance after the first lookup against class_ref.
			/// </summary>
			IntPtr id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
			public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
			{
				if (id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
					id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
				JValue* __args = stackalloc JValue [1];
				// A null errorCode is passed to Java as a null reference.
				__args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
			}

			static Delegate? cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_);
				return cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Both Java strings are copied into managed strings, and Java keeps ownership of the
			/// original references.
			/// </summary>
			static void n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_tokenAuth)
			{
				var __this = global::Java.Lang.Object.GetObject<IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var jsonResponse = JNIEnv.GetString (native_jsonResponse, JniHandleOwnership.DoNotTransfer);
				var tokenAuth = JNIEnv.GetString (native_tokenAuth, JniHandleOwnership.DoNotTransfer);
				__this.OnNewDeviceFinish (jsonResponse, tokenAuth);
			}

			IntPtr id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
			public unsafe void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth)
			{
				if (id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V");
				// NewString makes local references that Java reads during the call, so they are
				// deleted only after CallVoidMethod returns; deleting them keeps repeated calls
				// from piling up local references.
				IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
				IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_jsonResponse);
				__args [1] = new JValue (native_tokenAuth);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		/// <summary>
		/// Registered under a Java class of its own, so a Java object exists that passes each
		/// listener callback on to C# handlers.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread_listenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {
			/// <summary>
			/// Passed as the sender argument of every event raised.
			/// </summary>
			object sender;
			public EventHandler<NewDeviceErrorEventArgs>? OnNewDeviceErrorHandler;
			public EventHandler<NewDeviceFinishEventArgs>? OnNewDeviceFinishHandler;

			/// <summary>
			/// StartCreateInstance allocates the Java object through its no-argument constructor,
			/// and the base takes over the local reference before FinishCreateInstance links it to
			/// this peer.
			/// </summary>
			public IListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread_listenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The sender is stored after the Java object is finished, and it is read only when
				// a callback fires.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
			{
				// Copying the handler to a local first means an unsubscribe between the null test
				// and the call cannot cause a NullReferenceException; with no handler, the
				// callback is dropped.
				var __h = OnNewDeviceErrorHandler;
				if (__h != null)
					__h (sender, new NewDeviceErrorEventArgs (errorCode));
			}

			public void OnNewDeviceFinish (string? jsonResponse, string? tokenAuth)
			{
				var __h = OnNewDeviceFinishHandler;
				if (__h != null)
					__h (sender, new NewDeviceFinishEventArgs (jsonResponse, tokenAuth));
			}

			/// <summary>
			/// True only when neither handler is set.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnNewDeviceErrorHandler == null && value.OnNewDeviceFinishHandler == null;
			}
		}

		/// <summary>
		/// Immutable carrier for the finish callback's two strings, each of which may be null
		/// exactly as received.
		/// </summary>
		public class NewDeviceFinishEventArgs : global::System.EventArgs {

			public NewDeviceFinishEventArgs (string? jsonResponse, string? tokenAuth)
			{
				this.jsonResponse = jsonResponse;
				this.tokenAuth = tokenAuth;
			}

			public string? JsonResponse {
				get { return jsonResponse; }
			}
			string? jsonResponse;

			public string? TokenAuth {
				get { return tokenAuth; }
			}
			string? tokenAuth;
		}

		/// <summary>
		/// Immutable carrier for the error callback's ErrorCode, which may be null.
		/// </summary>
		public class NewDeviceErrorEventArgs : global::System.EventArgs {

			public NewDeviceErrorEventArgs (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode)
			{
				this.errorCode = errorCode;
			}

			public global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? ErrorCode {
				get { return errorCode; }
			}
			global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? errorCode;
		}
	}

	/// <summary>
	/// Wraps a Java object implementing NewDeviceOperationThread whose concrete type has no managed
	/// peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread", DoNotGenerateAcw=true)]
	internal class INewDeviceOperationThreadInvoker : global::Java.Lang.Object, INewDeviceOperationThread {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/interactors/operations/newdevice/NewDeviceOperationThread", typeof (INewDeviceOperationThreadInvoker));

		IntPtr class_ref;

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the existing managed peer for the handle, or wraps it, taking ownership
		/// according to transfer.
		/// </summary>
		public static INewDeviceOperationThread GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INewDeviceOperationThread> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.dobbackend.library.interactors.operations.newdevice.NewDeviceOperationThread"));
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
		/// Same pattern as the listener invoker: validate first, then hold a global reference to
		/// the runtime class.
		/// </summary>
		public INewDeviceOperationThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The method ID is cached per instance, while the callback delegate is static and shared.
		/// </summary>
		IntPtr id_startOperation;
		static Delegate? cb_startOperation;
		static Delegate GetStartOperationHandler ()
		{
			if (cb_startOperation == null)
				cb_startOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartOperation);
			return cb_startOperation;
		}

		/// <summary>
		/// Call path from Java into a managed implementation of StartOperation.
		/// </summary>
		static void n_StartOperation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Interactors.Operations.Newdevice.INewDeviceOperationThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartOperation ();
		}

		/// <summary>
		/// Call path from C# into Java: the method ID is looked up once, then startOperation is
		/// called with no arguments.
		/// </summary>
		public void StartOperation ()
		{
			if (id_startOperation == IntPtr.Zero)
				id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startOperation);
		}
	}
}
