/*
 * Exposes a Java AsyncTask subclass and its operation and listener interfaces to managed code over
 * JNI. PostLogOperationThreadImp is built from a listener, a LoggerRequest body and a
 * DataConexion. Its StartOperation, DoInBackground and private OnPostExecute each forward to the
 * Java method of the same name. Results come back through the listener's OnOperationSendedError,
 * which carries an ErrorCode, or OnOperationSendedSusccesfull. Java listeners are reached through
 * IPostLogOperationListenerInvoker, while IPostLogOperationListenerImplementor lets managed event
 * handlers act as a Java listener. IPostLogOperationThreadInvoker wraps Java objects that
 * implement the operation interface, caching class and method IDs per instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Doblogger.Library.Interactors.Operations {
	[global::Android.Runtime.Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThreadImp", DoNotGenerateAcw=true)]
	public sealed class PostLogOperationThreadImp : global::Android.OS.AsyncTask, global::Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThread {
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThreadImp$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThreadImp$Companion", typeof (Companion));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			{}

			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A Java object is already attached when Handle is nonzero, so construction stops
				// here rather than making a second one.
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
		/// <summary>
		/// Shared member table for the Java class; class_ref, ThresholdClass and every forwarding
		/// method below resolve class and method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThreadImp", typeof (PostLogOperationThreadImp));

		/// <summary>
		/// The new modifier hides the class_ref inherited through the AsyncTask base, so this type
		/// reports its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		internal PostLogOperationThreadImp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}


		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener;Lcom/melnodex/doblogger/library/entities/LoggerRequest;Lcom/melnodex/doblogger/library/entities/DataConexion;)V", "")]
		public unsafe PostLogOperationThreadImp (global::Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThread.IPostLogOperationListener listener, global::Com.Melnodex.Doblogger.Library.Entities.LoggerRequest body, global::Com.Melnodex.Doblogger.Library.Entities.DataConexion dataConexion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument becomes a JNI object reference, with null mapped to IntPtr.Zero,
				// in the order the Java signature lists: listener, request body, connection data.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				__args [1] = new JniArgumentValue ((body == null) ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
				__args [2] = new JniArgumentValue ((dataConexion == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataConexion).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener;Lcom/melnodex/doblogger/library/entities/LoggerRequest;Lcom/melnodex/doblogger/library/entities/DataConexion;)V", this.GetType (), __args);
				// This peer takes ownership of the local reference before FinishCreateInstance
				// runs the Java constructor with the same arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener;Lcom/melnodex/doblogger/library/entities/LoggerRequest;Lcom/melnodex/doblogger/library/entities/DataConexion;)V", this, __args);
			} finally {
				// All three arguments stay reachable until the Java constructor has read their
				// handles.
				GC.KeepAlive (listener);
				GC.KeepAlive (body);
				GC.KeepAlive (dataConexion);
			}
		}

		/// <summary>
		/// Private, so only code inside this class can call it; it passes the ErrorCode result to
		/// the Java onPostExecute.
		/// </summary>
		[Register ("onPostExecute", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", "")]
		unsafe void OnPostExecute (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode result)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((result == null) ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				// InvokeAbstractVoidMethod dispatches virtually, so whatever onPostExecute the
				// Java class defines is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onPostExecute.(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", this, __args);
			} finally {
				GC.KeepAlive (result);
			}
		}

		[Register ("startOperation", "()V", "")]
		public unsafe void StartOperation ()
		{
			// Forwards to the Java startOperation with no arguments.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("startOperation.()V", this, null);
		}

		[Register ("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
		protected override unsafe global::Java.Lang.Object? DoInBackground (params global::Java.Lang.Object?[]? @params)
		{
			// Copies the managed params into a new Java Object[] for the call; the finally block
			// copies back and frees it only when params is not null.
			IntPtr __a0 = JNIEnv.NewArray<global::Java.Lang.Object> (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__a0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				// GetObject takes ownership of the returned local reference and yields its managed
				// peer, or null for a null result.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (@params != null) {
					// Copying back makes any element the Java side replaced appear in the caller's
					// managed array; the local array reference is then freed.
					JNIEnv.CopyArray<global::Java.Lang.Object> (__a0, @params);
					JNIEnv.DeleteLocalRef (__a0);
				}
				GC.KeepAlive (@params);
			}
		}

	}
}
namespace Com.Melnodex.Doblogger.Library.Interactors.Operations {
	/// <summary>
	/// Managed view of the Java operation interface; the Register attribute names
	/// IPostLogOperationThreadInvoker as the wrapper for Java objects that implement it.
	/// </summary>
	[Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread", "", "Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThreadInvoker")]
	public interface IPostLogOperationThread : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The handler string names the static method that supplies the native callback when Java
		/// calls startOperation on a managed implementation.
		/// </summary>
		[global::Android.Runtime.Register ("startOperation", "()V", "GetStartOperationHandler:Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThreadInvoker, OnBoardingSDK")]
		void StartOperation ();

		/// <summary>
		/// Wraps a Java listener object so managed code can call it. Each call looks up the method
		/// on the object's own runtime class and invokes it through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener", DoNotGenerateAcw=true)]
		internal class IPostLogOperationListenerInvoker : global::Java.Lang.Object, IPostLogOperationListener {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener", typeof (IPostLogOperationListenerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's runtime class. It is taken in the
			/// constructor, released in Dispose, and used to resolve method IDs.
			/// </summary>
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
			/// Hides Java.Lang.Object.GetObject with an overload that returns the handle's managed
			/// peer typed as the listener interface.
			/// </summary>
			public static new IPostLogOperationThread.IPostLogOperationListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IPostLogOperationThread.IPostLogOperationListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong Java class raises
			/// InvalidCastException before any peer is created.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.interactors.operations.PostLogOperationThread.PostLogOperationListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once and zeroes it, so a second Dispose does not
			/// delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IPostLogOperationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference, and the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cached after first use so every registration reuses the same instance.
			/// </summary>
			static Delegate? cb_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the delegate on first request; CreateDelegate wraps n_OnOperationSendedError
			/// so the runtime can register it as the native body of onOperationSendedError.
			/// </summary>
			static Delegate GetOnOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler ()
			{
				if (cb_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == null)
					cb_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_);
				return cb_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
			}

			/// <summary>
			/// Entry point for Java calls on a managed listener. It resolves the listener and the
			/// ErrorCode without taking ownership of either reference, then forwards the call; a
			/// null Java errorCode arrives as null.
			/// </summary>
			static void n_OnOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
			{
				IPostLogOperationThread.IPostLogOperationListener __this = global::Java.Lang.Object.GetObject<IPostLogOperationThread.IPostLogOperationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer);
				__this.OnOperationSendedError (errorCode!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance on the first call and looked up on class_ref, which
			/// this object keeps alive until Dispose.
			/// </summary>
			IntPtr id_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
			public unsafe void OnOperationSendedError (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
			{
				if (id_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == IntPtr.Zero)
					id_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "onOperationSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V");
				JValue* __args = stackalloc JValue [1];
				// A null errorCode is sent to Java as a null reference.
				__args [0] = new JValue ((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_, __args);
			}

			static Delegate? cb_onOperationSendedSusccesfull;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching as the error handler, for the argument-free success callback.
			/// </summary>
			static Delegate GetOnOperationSendedSusccesfullHandler ()
			{
				if (cb_onOperationSendedSusccesfull == null)
					cb_onOperationSendedSusccesfull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnOperationSendedSusccesfull);
				return cb_onOperationSendedSusccesfull;
			}

			/// <summary>
			/// Resolves the managed listener from the Java this reference and forwards the call;
			/// there are no arguments to convert.
			/// </summary>
			static void n_OnOperationSendedSusccesfull (IntPtr jnienv, IntPtr native__this)
			{
				IPostLogOperationThread.IPostLogOperationListener __this = global::Java.Lang.Object.GetObject<IPostLogOperationThread.IPostLogOperationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnOperationSendedSusccesfull ();
			}
#pragma warning restore 0169

			IntPtr id_onOperationSendedSusccesfull;
			public void OnOperationSendedSusccesfull ()
			{
				// Looked up once per instance, then reused for later calls.
				if (id_onOperationSendedSusccesfull == IntPtr.Zero)
					id_onOperationSendedSusccesfull = JNIEnv.GetMethodID (class_ref, "onOperationSendedSusccesfull", "()V");
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onOperationSendedSusccesfull);
			}

		}

		/// <summary>
		/// Carries the ErrorCode of an onOperationSendedError callback to managed event handlers;
		/// the value may be null.
		/// </summary>
		public class OperationSendedErrorEventArgs : global::System.EventArgs {

			public OperationSendedErrorEventArgs (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
			{
				this.errorCode = errorCode;
			}

			global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode;
			public global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? ErrorCode {
				get { return errorCode; }
			}
		}

		/// <summary>
		/// Java object whose listener callbacks become managed events. Each callback raises its
		/// handler with the stored sender, or does nothing when no handler is attached.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread_PostLogOperationListenerImplementor")]
		internal sealed class IPostLogOperationListenerImplementor : global::Java.Lang.Object, IPostLogOperationListener {

			object sender;

			/// <summary>
			/// The Java peer is allocated first and this object takes ownership of its local
			/// reference. The Java no-argument constructor then runs, and sender is the object
			/// passed to every handler.
			/// </summary>
			public IPostLogOperationListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread_PostLogOperationListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<OperationSendedErrorEventArgs>? OnOperationSendedErrorHandler;
#pragma warning restore 0649

			public void OnOperationSendedError (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
			{
				// Reading the delegate into a local first means a handler removed between the null
				// check and the call cannot cause a null invocation.
				global::System.EventHandler<OperationSendedErrorEventArgs>? __h = OnOperationSendedErrorHandler;
				if (__h != null)
					__h (sender, new OperationSendedErrorEventArgs (errorCode));
			}

#pragma warning disable 0649
			public EventHandler? OnOperationSendedSusccesfullHandler;
#pragma warning restore 0649

			public void OnOperationSendedSusccesfull ()
			{
				global::System.EventHandler? __h = OnOperationSendedSusccesfullHandler;
				// The Java callback carries no data, so handlers receive an empty EventArgs.
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// True only when both handler fields are null, meaning callbacks from Java would raise
			/// nothing.
			/// </summary>
			internal static bool __IsEmpty (IPostLogOperationListenerImplementor value)
			{
				return value.OnOperationSendedErrorHandler == null && value.OnOperationSendedSusccesfullHandler == null;
			}
		}

		/// <summary>
		/// Managed view of the Java listener; its Register attribute names
		/// IPostLogOperationListenerInvoker as the wrapper for Java objects that implement it.
		/// </summary>
		[Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread$PostLogOperationListener", "", "Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThread/IPostLogOperationListenerInvoker")]
		public interface IPostLogOperationListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The handler strings point at the invoker's static Get...Handler methods, which route
			/// Java calls to managed implementations.
			/// </summary>
			[global::Android.Runtime.Register ("onOperationSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", "GetOnOperationSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler:Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThread/IPostLogOperationListenerInvoker, OnBoardingSDK")]
			void OnOperationSendedError (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode);

			[global::Android.Runtime.Register ("onOperationSendedSusccesfull", "()V", "GetOnOperationSendedSusccesfullHandler:Com.Melnodex.Doblogger.Library.Interactors.Operations.IPostLogOperationThread/IPostLogOperationListenerInvoker, OnBoardingSDK")]
			void OnOperationSendedSusccesfull ();
		}
	}

	/// <summary>
	/// Wraps a Java object implementing the operation interface. Like the listener invoker, it
	/// holds a global class reference and resolves startOperation on the object's own class.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread", DoNotGenerateAcw=true)]
	internal class IPostLogOperationThreadInvoker : global::Java.Lang.Object, IPostLogOperationThread {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/interactors/operations/PostLogOperationThread", typeof (IPostLogOperationThreadInvoker));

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

		public static new IPostLogOperationThread? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPostLogOperationThread> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle that is not an instance of the operation interface before the base
		/// constructor stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.interactors.operations.PostLogOperationThread"));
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
		/// Promotes the object's class to a global reference so the cached method ID below stays
		/// valid until Dispose.
		/// </summary>
		public IPostLogOperationThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_startOperation;
#pragma warning disable 0169
		/// <summary>
		/// Builds the startOperation callback delegate on first request and reuses it afterwards.
		/// </summary>
		static Delegate GetStartOperationHandler ()
		{
			if (cb_startOperation == null)
				cb_startOperation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StartOperation);
			return cb_startOperation;
		}

		/// <summary>
		/// Resolves the managed implementation from the Java this reference without taking
		/// ownership, then calls its StartOperation.
		/// </summary>
		static void n_StartOperation (IntPtr jnienv, IntPtr native__this)
		{
			IPostLogOperationThread __this = global::Java.Lang.Object.GetObject<IPostLogOperationThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartOperation ();
		}
#pragma warning restore 0169

		IntPtr id_startOperation;
		public void StartOperation ()
		{
			// The method ID is resolved on first call against class_ref and kept for this
			// instance.
			if (id_startOperation == IntPtr.Zero)
				id_startOperation = JNIEnv.GetMethodID (class_ref, "startOperation", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_startOperation);
		}

	}
}
