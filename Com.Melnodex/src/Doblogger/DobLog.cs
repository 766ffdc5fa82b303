/*
 * Lets managed code use a Java logging object and its nested listener interface through JNI. Each
 * interface has an invoker class that wraps a Java object handle. Outward calls look up a Java
 * method ID against the object's own class on first use, convert the managed arguments to JNI
 * values, call the Java method and free any temporary local references. Inward calls start from
 * the Register attributes, which name static handler getters that give the runtime a cached
 * delegate to an n_ method; that method turns the native pointers back into managed objects and
 * calls the managed implementation. Each invoker checks the handle's Java type when it is
 * constructed and holds a global reference to the object's class until it is disposed.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Doblogger.Library.Entities;

namespace Com.Melnodex.Doblogger
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']"
	[global::Android.Runtime.Register ("com/melnodex/doblogger/DobLog", "", "Com.Melnodex.Doblogger.IDobLogInvoker")]
	public interface IDobLog : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='debug' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")]
		void Debug (string? tag, string? message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='error' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/String;)V", "GetError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")]
		void Error (string? tag, string? message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='info' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")]
		void Info (string? tag, string? message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='verbose' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")]
		void Verbose (string? tag, string? message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='warning' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("warning", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWarning_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")]
		void Warning (string? tag, string? message);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='getListener' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.DobLog.DobLoggerListenner']]"
		Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner? Listener { [global::Android.Runtime.Register ("getListener", "()Lcom/melnodex/doblogger/DobLog$DobLoggerListenner;", "GetGetListenerHandler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")] get; [global::Android.Runtime.Register ("setListener", "(Lcom/melnodex/doblogger/DobLog$DobLoggerListenner;)V", "GetSetListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_Handler:Com.Melnodex.Doblogger.IDobLogInvoker, OnBoardingSDK")] set; }
		
		/// <summary>
		/// Maps the nested Java interface DobLog$DobLoggerListenner to a managed interface with two
		/// callbacks, one taking an ErrorCode and one taking no arguments; the third Register
		/// argument names the invoker that wraps Java implementations of it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/DobLog$DobLoggerListenner", "", "Com.Melnodex.Doblogger.IDobLog/IDobLoggerListennerInvoker")]
		public interface IDobLoggerListenner : IJavaObject, IJavaPeerable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog.DobLoggerListenner']/method[@name='logSendedError' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.library.entities.ErrorCode']]"
			[global::Android.Runtime.Register ("logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", "GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler:Com.Melnodex.Doblogger.IDobLog/IDobLoggerListennerInvoker, OnBoardingSDK")]
			void LogSendedError (Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog.DobLoggerListenner']/method[@name='logSendedSuccessfull' and count(parameter)=0]"
			[global::Android.Runtime.Register ("logSendedSuccessfull", "()V", "GetLogSendedSuccessfullHandler:Com.Melnodex.Doblogger.IDobLog/IDobLoggerListennerInvoker, OnBoardingSDK")]
			void LogSendedSuccessfull ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog.DobLoggerListenner']"
		[global::Android.Runtime.Register ("com/melnodex/doblogger/DobLog$DobLoggerListenner", DoNotGenerateAcw=true)]
		internal class IDobLoggerListennerInvoker : global::Java.Lang.Object, Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner {
			/// <summary>
			/// Peer-member table keyed by the Java interface name; java_class_ref, JniPeerMembers
			/// and ThresholdType all read this one static, which every instance shares.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/DobLog$DobLoggerListenner", typeof (IDobLoggerListennerInvoker));

			/// <summary>
			/// Handle of the interface class itself, not of the wrapped object's concrete class;
			/// Validate tests incoming handles against it.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Gives the base class the shared peer-member table for this Java type.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object captured in the constructor, so
			/// after Dispose this is IntPtr.Zero.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type recorded in the peer-member table, reported alongside ThresholdClass.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a raw handle as the listener interface; transfer decides whether the wrapper
			/// takes over the reference passed in or leaves it with the caller.
			/// </summary>
			public static Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor call, so a handle of the wrong Java type fails with
			/// InvalidCastException, naming both class names, before any wrapper state exists; on
			/// success the same handle is passed on unchanged.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.DobLog.DobLoggerListenner"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor before the base class
			/// releases the object; zeroing the field stops a second Dispose from deleting it
			/// twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Global reference to the wrapped object's class, used as the lookup class for every
			/// GetMethodID call below; this instance owns it and Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			public IDobLoggerListennerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current native frame,
				// so it is promoted to a global reference for later calls and the local one is
				// deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate cache for the Java-to-managed logSendedError entry; a static field keeps
			/// the delegate reachable for as long as native code may call it.
			/// </summary>
			static Delegate? cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of LogSendedError, so the runtime finds it by that
			/// name to get the delegate it binds to the Java method; the delegate is built on the
			/// first request and reused afterwards.
			/// </summary>
			static Delegate GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler ()
			{
				if (cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == null)
					cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_);
				return cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
			}

			/// <summary>
			/// Entry point when Java calls logSendedError on an object backed by a managed
			/// implementation: it resolves the native this pointer and the ErrorCode handle to
			/// managed objects without taking ownership of either reference, then forwards the
			/// call.
			/// </summary>
			static void n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
			{
				IDobLog.IDobLoggerListenner __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
				__this.LogSendedError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per instance; zero means it has not been looked up yet, so only the
			/// first call pays for GetMethodID.
			/// </summary>
			IntPtr id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
			/// <summary>
			/// Managed-to-Java direction: passes the ErrorCode wrapper as the single JNI argument
			/// and calls the Java method on the wrapped handle.
			/// </summary>
			public unsafe void LogSendedError (Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
			{
				if (id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == IntPtr.Zero)
					id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V");
				// The argument buffer lives on the stack and is valid only until this method
				// returns, which is long enough because the JNI call completes before that.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (errorCode);
				JNIEnv.CallVoidMethod (Handle, id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_, __args);
			}

			/// <summary>
			/// Static delegate cache for the no-argument logSendedSuccessfull entry, built and kept
			/// the same way as the error one.
			/// </summary>
			static Delegate? cb_logSendedSuccessfull;
#pragma warning disable 0169
			static Delegate GetLogSendedSuccessfullHandler ()
			{
				if (cb_logSendedSuccessfull == null)
					cb_logSendedSuccessfull = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogSendedSuccessfull);
				return cb_logSendedSuccessfull;
			}

			/// <summary>
			/// Resolves the native this pointer without taking ownership and calls the managed
			/// implementation; there are no arguments to convert.
			/// </summary>
			static void n_LogSendedSuccessfull (IntPtr jnienv, IntPtr native__this)
			{
				IDobLog.IDobLoggerListenner __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.LogSendedSuccessfull ();
			}
#pragma warning restore 0169

			IntPtr id_logSendedSuccessfull;
			/// <summary>
			/// No argument buffer is needed, so the cached method ID is passed to the
			/// CallVoidMethod overload without arguments.
			/// </summary>
			public void LogSendedSuccessfull ()
			{
				if (id_logSendedSuccessfull == IntPtr.Zero)
					id_logSendedSuccessfull = JNIEnv.GetMethodID (class_ref, "logSendedSuccessfull", "()V");
				JNIEnv.CallVoidMethod (Handle, id_logSendedSuccessfull);
			}

		}
	}
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.doblogger']/interface[@name='DobLog']"
	[global::Android.Runtime.Register ("com/melnodex/doblogger/DobLog", DoNotGenerateAcw=true)]
	internal class IDobLogInvoker : global::Java.Lang.Object, IDobLog {
		/// <summary>
		/// Peer-member table for the DobLog interface itself, shared by all IDobLogInvoker
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/DobLog", typeof (IDobLogInvoker));

		/// <summary>
		/// Interface class handle from the peer-member table, read only by Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref rather than the interface class.
		/// </summary>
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
		/// Global reference to the wrapped object's concrete class, created in the constructor and
		/// deleted in Dispose; every method-ID lookup below uses it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw handle as IDobLog; with TransferLocalRef the wrapper owns the reference, and
		/// with DoNotTransfer the caller keeps it.
		/// </summary>
		public static IDobLog? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDobLog> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the actual Java class when the handle is not a
		/// DobLog, before the base constructor stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.DobLog"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference first, then lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already run by the time this body starts, so Handle is known to be a
		/// DobLog; the body then keeps the object's class alive with a global reference.
		/// </summary>
		public IDobLogInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static delegate cache for Java-to-managed getListener calls.
		/// </summary>
		static Delegate? cb_getListener;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute on the Listener getter; it creates the
		/// delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetListenerHandler ()
		{
			if (cb_getListener == null)
				cb_getListener = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetListener);
			return cb_getListener;
		}

		/// <summary>
		/// Java calls this when getListener reaches a managed implementation; the managed listener
		/// is turned into a new local reference, which becomes the Java caller's return value.
		/// </summary>
		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static delegate cache for Java-to-managed setListener calls.
		/// </summary>
		static Delegate? cb_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_Handler ()
		{
			if (cb_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_ == null)
				cb_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_);
			return cb_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_;
		}

		/// <summary>
		/// Turns the native this pointer and the listener handle into managed objects without
		/// taking ownership, then assigns through the managed Listener setter.
		/// </summary>
		static void n_SetListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner? value = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.Listener = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter and the setter each have their own method ID, looked up against class_ref on
		/// first use.
		/// </summary>
		IntPtr id_getListener;
		IntPtr id_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_;
		public unsafe Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner? Listener {
			get {
				if (id_getListener == IntPtr.Zero)
					id_getListener = JNIEnv.GetMethodID (class_ref, "getListener", "()Lcom/melnodex/doblogger/DobLog$DobLoggerListenner;");
				// CallObjectMethod returns a new local reference, and TransferLocalRef hands that
				// reference to the returned wrapper so this getter does not keep it.
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.IDobLog.IDobLoggerListenner> (JNIEnv.CallObjectMethod  (Handle, id_getListener), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_ == IntPtr.Zero)
					id_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/melnodex/doblogger/DobLog$DobLoggerListenner;)V");
				JValue* __args = stackalloc JValue [1];
				// The listener wrapper becomes the single JNI argument of setListener.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_melnodex_doblogger_DobLog_DobLoggerListenner_, __args);
			}
		}

		/// <summary>
		/// Static delegate cache for the Java-to-managed debug entry; Error, Info, Verbose and
		/// Warning below repeat this pattern with their own fields.
		/// </summary>
		static Delegate? cb_debug_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IDobLog.Debug; builds the delegate on first request
		/// and returns the cached one after that.
		/// </summary>
		static Delegate GetDebug_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_debug_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_debug_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Debug_Ljava_lang_String_Ljava_lang_String_);
			return cb_debug_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies both Java strings into managed strings without taking ownership of the incoming
		/// references, which stay with the calling JNI frame, then calls the managed Debug.
		/// </summary>
		static void n_Debug_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Debug (tag, message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for debug, zero until the first call.
		/// </summary>
		IntPtr id_debug_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Managed-to-Java path that all five log methods share: look up the method ID once, create
		/// Java strings for tag and message, pass them in a stack buffer, call the method, then
		/// delete both string references.
		/// </summary>
		public unsafe void Debug (string? tag, string? message)
		{
			if (id_debug_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_debug_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "debug", "(Ljava/lang/String;Ljava/lang/String;)V");
			// NewString returns local references owned by this method; local references are freed
			// automatically only when the native frame returns, so without the deletes below
			// repeated logging in one frame would pile them up.
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			// Two slots, tag first, matching the (String, String) order of the Java signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod  (Handle, id_debug_Ljava_lang_String_Ljava_lang_String_, __args);
			// The strings are deleted only after the call returns, because Java reads them during
			// the call.
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		/// <summary>
		/// Error repeats the Debug pattern: a static delegate cache here, then a handler getter, an
		/// inbound n_ method and an outbound wrapper.
		/// </summary>
		static Delegate? cb_error_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetError_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_error_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_error_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Error_Ljava_lang_String_Ljava_lang_String_);
			return cb_error_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound error call: both strings are copied without taking ownership, then the managed
		/// Error runs.
		/// </summary>
		static void n_Error_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Error (tag, message);
		}
#pragma warning restore 0169

		IntPtr id_error_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Outbound error: the same string creation, call and local-reference cleanup as Debug,
		/// using the error method ID.
		/// </summary>
		public unsafe void Error (string? tag, string? message)
		{
			if (id_error_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_error_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "error", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod  (Handle, id_error_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		/// <summary>
		/// Info follows the same four-part pattern as Debug and Error.
		/// </summary>
		static Delegate? cb_info_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInfo_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_info_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_info_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Info_Ljava_lang_String_Ljava_lang_String_);
			return cb_info_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound info call, which converts both strings before forwarding.
		/// </summary>
		static void n_Info_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Info (tag, message);
		}
#pragma warning restore 0169

		IntPtr id_info_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Outbound info: Java strings are created, passed in the order tag then message, and
		/// deleted after the call.
		/// </summary>
		public unsafe void Info (string? tag, string? message)
		{
			if (id_info_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_info_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "info", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod  (Handle, id_info_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		/// <summary>
		/// Verbose uses the same delegate caching and marshaling as the other log levels.
		/// </summary>
		static Delegate? cb_verbose_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_verbose_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_verbose_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Verbose_Ljava_lang_String_Ljava_lang_String_);
			return cb_verbose_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound verbose call, which converts tag and message to managed strings first.
		/// </summary>
		static void n_Verbose_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Verbose (tag, message);
		}
#pragma warning restore 0169

		IntPtr id_verbose_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Outbound verbose: the method ID is looked up once against class_ref, then the strings
		/// are handled as in Debug.
		/// </summary>
		public unsafe void Verbose (string? tag, string? message)
		{
			if (id_verbose_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_verbose_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "verbose", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod  (Handle, id_verbose_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}

		/// <summary>
		/// Warning, the last log level, has the same structure as the four above.
		/// </summary>
		static Delegate? cb_warning_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWarning_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_warning_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_warning_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Warning_Ljava_lang_String_Ljava_lang_String_);
			return cb_warning_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Inbound warning call, which converts both strings and forwards them to the managed
		/// Warning.
		/// </summary>
		static void n_Warning_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
		{
			IDobLog __this = global::Java.Lang.Object.GetObject<IDobLog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.Warning (tag, message);
		}
#pragma warning restore 0169

		IntPtr id_warning_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Outbound warning: deleting both local references at the end means each call leaves no
		/// string references behind in the current JNI frame.
		/// </summary>
		public unsafe void Warning (string? tag, string? message)
		{
			if (id_warning_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_warning_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "warning", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_tag = JNIEnv.NewString (tag);
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_tag);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod  (Handle, id_warning_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_tag);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}
}
