/*
 * Exposes the Java Contractor interfaces to managed code: two logging contracts, LoggerInteractor
 * and Presenter, each with five log methods taking a tag and a message, and each with a nested
 * listener that has logSendedError and logSendedSuccessfull callbacks. Each interface has an
 * internal invoker class that wraps a Java object implementing it and forwards managed calls
 * through JNI, caching the object's runtime class and each method ID it looks up. The invokers
 * also hold static n_ entry points, reached through the Handler methods named in the Register
 * attributes, that turn calls arriving from Java into calls on a managed implementation. The
 * LoggerInteractor and Presenter halves follow the same pattern member for member.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Doblogger.Library.Entities;
using Java.Interop;

namespace Com.Melnodex.Doblogger.Library
{
	/// <summary>
	/// Maps this outer interface to the Java Contractor type and names an invoker type for wrapping
	/// Java instances of it; the interface declares no methods of its own and only nests the two
	/// contracts below.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor", "", "Com.Melnodex.Doblogger.Library.IContractorInvoker")]
	public interface IContractor : IJavaObject
	{
		/// <java-name>com/melnodex/doblogger/library/Contractor$LoggerInteractor</java-name>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$LoggerInteractor", DoNotGenerateAcw=true)]
		internal class ILoggerInteractorInvoker : Java.Lang.Object, IContractor.ILoggerInteractor {

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, created in the
			/// constructor and released in Dispose; every method ID below is looked up against it,
			/// so it must be set before any call is forwarded.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Handle of the Java LoggerInteractor interface class itself, read from _members;
			/// Validate tests incoming objects against this handle, not against class_ref.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Hands the Java.Lang.Object base the peer-member table for the interface type, so
			/// base-class lookups use the same type this invoker was registered for.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the wrapped object's own runtime class, not the interface class, to the base
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the managed peer type recorded in _members, which is
			/// ILoggerInteractorInvoker.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <java-name>
			/// com/melnodex/doblogger/library/Contractor$LoggerInteractor
			/// </java-name>
			public static IContractor.ILoggerInteractor? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the managed object for a JNI handle; transfer decides whether the
				// wrapper takes over the passed reference, as with TransferLocalRef, or leaves it
				// with the caller, as with DoNotTransfer.
				return global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor?> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base-constructor argument, so a handle whose object does not implement
			/// LoggerInteractor throws InvalidCastException before any wrapper state exists; the
			/// message names the object's real Java class so the mismatch can be traced.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.Contractor.LoggerInteractor"));
				return handle;
			}

			/// <summary>
			/// Releases the cached class reference before the base disposes the object handle;
			/// zeroing the field makes a second Dispose skip the delete instead of freeing the same
			/// global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Builds a wrapper over an existing Java object once Validate has accepted it;
			/// ownership of the handle follows transfer.
			/// </summary>
			public ILoggerInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference valid only in the current JNI frame, so
				// it is promoted to a global one that lives as long as the wrapper, and the local
				// one is released at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref); 
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate built once per type and given to the Java runtime as the native body of
			/// debug when a managed class implements this interface.
			/// </summary>
			static Delegate? cb_debug_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// Named in the Register attribute of ILoggerInteractor.Debug; the ??= makes every
			/// request return the same delegate, and holding it in a static field keeps it
			/// reachable while Java may still call it.
			/// </summary>
			static Delegate GetDebug_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_debug_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Debug_Ljava_lang_String_Ljava_lang_String_);
				return cb_debug_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Entry point when Java calls debug on an object backed by a managed implementation:
			/// the Java this is mapped to its managed peer and both Java strings are copied into
			/// managed strings, all with DoNotTransfer because those references belong to the
			/// calling JNI frame.
			/// </summary>
			static void n_Debug_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.ILoggerInteractor? __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Debug (tag, message);
			}

			/// <summary>
			/// Per-instance cache of the debug method ID, where zero means not yet looked up; it is
			/// per instance because it is resolved against class_ref, which is this object's own
			/// class.
			/// </summary>
			IntPtr id_debug_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls debug on the wrapped Java object. Example: Debug("Net", "retry") creates two
			/// Java strings, passes them as the two JValue arguments in tag, message order, then
			/// deletes both local references.
			/// </summary>
			public unsafe void Debug (string? tag, string? message)
			{
				// Resolved once by name and JNI signature; the signature must match the Java
				// method's two String parameters and void return exactly for the lookup to find
				// it.
				if (id_debug_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_debug_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "debug", "(Ljava/lang/String;Ljava/lang/String;)V");
				// Each NewString yields a local reference that this method owns and frees after
				// the call.
				IntPtr native_tag = JNIEnv.NewString (tag);
				IntPtr native_message = JNIEnv.NewString (message);
				// Stack buffer for exactly two arguments in parameter order; it disappears when
				// the method returns.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_tag);
				__args [1] = new JValue (native_message);
				// CallVoidMethod dispatches virtually, so the Java object's own implementation of
				// debug runs.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_debug_Ljava_lang_String_Ljava_lang_String_, __args);
				// Freeing both local references keeps repeated logging from filling the JNI local
				// reference table when many calls happen inside one native frame.
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Same once-only delegate cache as for debug, here serving the error method.
			/// </summary>
			static Delegate? cb_error_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// Handler named by the Register attribute on ILoggerInteractor.Error.
			/// </summary>
			static Delegate GetError_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_error_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Error_Ljava_lang_String_Ljava_lang_String_);
				return cb_error_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for error, mirroring the debug handler: peer and strings are
			/// obtained without taking ownership, then Error runs on the managed implementation.
			/// </summary>
			static void n_Error_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.ILoggerInteractor? __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Error (tag, message);
			}

			/// <summary>
			/// Method ID cache for error, filled on the first call.
			/// </summary>
			IntPtr id_error_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls error on the wrapped Java object with tag and message as two new Java strings,
			/// which are released once the call returns.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_error_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for the info callback, created on first request.
			/// </summary>
			static Delegate? cb_info_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetInfo_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_info_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Info_Ljava_lang_String_Ljava_lang_String_);
				return cb_info_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards a Java info call to the managed implementation after converting both string
			/// arguments.
			/// </summary>
			static void n_Info_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.ILoggerInteractor? __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Info (tag, message);
			}

			/// <summary>
			/// Lazily resolved ID of info on the wrapped object's class.
			/// </summary>
			IntPtr id_info_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Same marshaling sequence as Debug: create two Java strings, call info virtually,
			/// then delete both local references.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_info_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for the verbose callback.
			/// </summary>
			static Delegate? cb_verbose_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_verbose_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Verbose_Ljava_lang_String_Ljava_lang_String_);
				return cb_verbose_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java receiver and both strings, then dispatches to the managed Verbose.
			/// </summary>
			static void n_Verbose_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.ILoggerInteractor? __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Verbose (tag, message);
			}

			/// <summary>
			/// ID of verbose, looked up on first use against class_ref.
			/// </summary>
			IntPtr id_verbose_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Sends tag and message to the Java verbose method; the argument order in the buffer
			/// must match the Java parameter order.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_verbose_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for the warning callback, the last of the five log levels.
			/// </summary>
			static Delegate? cb_warning_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetWarning_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_warning_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Warning_Ljava_lang_String_Ljava_lang_String_);
				return cb_warning_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards a Java warning call to the managed implementation with both strings
			/// converted.
			/// </summary>
			static void n_Warning_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.ILoggerInteractor? __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Warning (tag, message);
			}

			/// <summary>
			/// ID of warning, cached after the first successful lookup.
			/// </summary>
			IntPtr id_warning_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls warning on the wrapped Java object, then frees the two temporary Java strings.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_warning_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <java-name>
			/// com/melnodex/doblogger/library/Contractor$LoggerInteractor
			/// </java-name>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/Contractor$LoggerInteractor", typeof (ILoggerInteractorInvoker));

		}

		/// <summary>
		/// Managed view of the Java LoggerInteractor contract: a managed class implementing it gets
		/// its five log methods bound to the Handler methods above, and a Java object arriving from
		/// Java is wrapped in ILoggerInteractorInvoker, the type named as the third Register
		/// argument.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$LoggerInteractor", "", "Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker")]
		public interface ILoggerInteractor : IJavaObject
		{
			/// <java-name>
			/// debug
			/// </java-name>
			[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker, OnBoardingSDK")]
			public void Debug (string? tag, string? message);

			/// <java-name>
			/// error
			/// </java-name>
			[global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/String;)V", "GetError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker, OnBoardingSDK")]
			public void Error (string? tag, string? message);

			/// <java-name>
			/// info
			/// </java-name>
			[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker, OnBoardingSDK")]
			public void Info (string? tag, string? message);

			/// <java-name>
			/// verbose
			/// </java-name>
			[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker, OnBoardingSDK")]
			public void Verbose (string? tag, string? message);

			/// <java-name>
			/// warning
			/// </java-name>
			[global::Android.Runtime.Register ("warning", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWarning_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractorInvoker, OnBoardingSDK")]
			public void Warning (string? tag, string? message);

			/// <java-name>com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner</java-name>
			[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner", DoNotGenerateAcw=true)]
			internal class ILoggerInteractorListennerInvoker : global::Java.Lang.Object, IContractor.ILoggerInteractor.ILoggerInteractorListenner {

				/// <summary>
				/// Global reference to the listener object's runtime class, set in the constructor
				/// and freed in Dispose, as in ILoggerInteractorInvoker.
				/// </summary>
				IntPtr class_ref;
				/// <summary>
				/// Class handle of the LoggerInteractorListenner interface, used only by Validate.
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
				/// As in the other invokers, the object's runtime class is what the base class is
				/// given here.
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

				/// <java-name>
				/// com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner
				/// </java-name>
				public static IContractor.ILoggerInteractor.ILoggerInteractorListenner? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					// Wraps a JNI handle as a LoggerInteractorListenner, honouring the requested
					// ownership transfer.
					return global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor.ILoggerInteractorListenner?> (handle, transfer);
				}

				/// <summary>
				/// Rejects handles that are not LoggerInteractorListenner instances with
				/// InvalidCastException before the base constructor keeps them.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.Contractor.LoggerInteractor.LoggerInteractorListenner"));
					return handle;
				}

				/// <summary>
				/// Frees the class reference once and clears it before the base disposes the object
				/// itself.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (class_ref);
					class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates the handle first, then caches a global reference to the listener's
				/// class for later method-ID lookups.
				/// </summary>
				public ILoggerInteractorListennerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					class_ref = JNIEnv.NewGlobalRef (local_ref); 
					JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Delegate for logSendedError, whose single object argument needs the
				/// one-reference marshal shape rather than the two-string one used by the log
				/// methods.
				/// </summary>
				static Delegate? cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;

				/// <summary>
				/// Named in the Register attribute of ILoggerInteractorListenner.LogSendedError;
				/// built on first request and reused after.
				/// </summary>
				static Delegate GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler ()
				{
					cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_);
					return cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Called from Java: the ErrorCode argument is resolved to its managed wrapper with
				/// DoNotTransfer, the same way the listener itself is, and then passed to
				/// LogSendedError.
				/// </summary>
				static void n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					IContractor.ILoggerInteractor.ILoggerInteractorListenner __this = global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor.ILoggerInteractorListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.LogSendedError (errorCode);
				}

				/// <summary>
				/// Cached ID of logSendedError, zero until the first call.
				/// </summary>
				IntPtr id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger.library']/interface[@name='Contractor.LoggerInteractor.LoggerInteractorListenner']/method[@name='logSendedError' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.library.entities.ErrorCode']]"
				public unsafe void LogSendedError (Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
				{
					// The lookup signature names the ErrorCode class by its JNI path, so it must
					// stay in step with that Java type.
					if (id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == IntPtr.Zero)
						id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V");
					// One-slot argument buffer for the single ErrorCode parameter.
					JValue* __args = stackalloc JValue [1];
					// A null errorCode is sent as a zero handle, which Java receives as null;
					// otherwise the wrapper's existing handle is passed, so no local reference is
					// created and none needs deleting afterwards.
					__args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					// Invokes logSendedError on the wrapped Java listener.
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_, __args);
				}

				/// <summary>
				/// Delegate for the argument-less logSendedSuccessfull callback.
				/// </summary>
				static Delegate? cb_logSendedSuccessfull;

				/// <summary>
				/// Handler named by the Register attribute on LogSendedSuccessfull; it uses the
				/// two-pointer marshal shape since there are no parameters.
				/// </summary>
				static Delegate GetLogSendedSuccessfullHandler ()
				{
					cb_logSendedSuccessfull ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogSendedSuccessfull);
					return cb_logSendedSuccessfull;
				}

				/// <summary>
				/// Java-to-managed path with no arguments to convert: only the Java this is mapped
				/// to its managed listener before the call.
				/// </summary>
				static void n_LogSendedSuccessfull (IntPtr jnienv, IntPtr native__this)
				{
					global::Java.Lang.Object.GetObject<IContractor.ILoggerInteractor.ILoggerInteractorListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LogSendedSuccessfull ();
				}

				/// <summary>
				/// Cached ID of logSendedSuccessfull.
				/// </summary>
				IntPtr id_logSendedSuccessfull;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger.library']/interface[@name='Contractor.LoggerInteractor.LoggerInteractorListenner']/method[@name='logSendedSuccessfull' and count(parameter)=0]"
				public void LogSendedSuccessfull ()
				{
					// Signature ()V: no parameters and void return.
					if (id_logSendedSuccessfull == IntPtr.Zero)
						id_logSendedSuccessfull = JNIEnv.GetMethodID (class_ref, "logSendedSuccessfull", "()V");
					// With no arguments, the call needs no JValue buffer and no cleanup.
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logSendedSuccessfull);
				}

				/// <summary>
				/// Peer table linking the Java LoggerInteractorListenner type to this invoker;
				/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner", typeof (ILoggerInteractorListennerInvoker));
			}

			/// <java-name>com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner</java-name>
			[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$LoggerInteractor$LoggerInteractorListenner", "", "Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractor/ILoggerInteractorListennerInvoker")]
			public interface ILoggerInteractorListenner : IJavaObject
			{
				/// <java-name>
				/// logSendedError
				/// </java-name>
				[global::Android.Runtime.Register ("logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", "GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractor/ILoggerInteractorListennerInvoker, OnBoardingSDK")]
				void LogSendedError (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode);

				/// <java-name>
				/// logSendedSuccessfull
				/// </java-name>
				[global::Android.Runtime.Register ("logSendedSuccessfull", "()V", "GetLogSendedSuccessfullHandler:Com.Melnodex.Doblogger.Library.IContractor/ILoggerInteractor/ILoggerInteractorListennerInvoker, OnBoardingSDK")]
				void LogSendedSuccessfull ();
			}
		}

		/// <java-name>com/melnodex/doblogger/library/Contractor$Presenter</java-name>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$Presenter", DoNotGenerateAcw=true)]
		internal class IPresenterInvoker : Java.Lang.Object, IContractor.IPresenter {

			/// <summary>
			/// Same role as class_ref in ILoggerInteractorInvoker, here for an object implementing
			/// Presenter.
			/// </summary>
			IntPtr class_ref;
			/// <summary>
			/// Presenter interface class handle, checked by Validate.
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

			/// <java-name>
			/// com/melnodex/doblogger/library/Contractor$Presenter
			/// </java-name>
			public static IContractor.IPresenter? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Wraps a JNI handle as an IPresenter with the given ownership.
				return global::Java.Lang.Object.GetObject<IContractor.IPresenter?> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the real Java class when the object is not a
			/// Presenter, before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.Contractor.Presenter"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once, then lets the base release the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then caches a global reference to the object's class for
			/// method-ID lookups.
			/// </summary>
			public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref); 
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Separate from the identically named field in ILoggerInteractorInvoker; the Presenter
			/// Register attributes point at this class's handlers, so each interface registers its
			/// own delegates.
			/// </summary>
			static Delegate? cb_debug_Ljava_lang_String_Ljava_lang_String_;

			/// <summary>
			/// Returns the cached delegate for Presenter's debug, creating it on the first request.
			/// </summary>
			static Delegate GetDebug_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_debug_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Debug_Ljava_lang_String_Ljava_lang_String_);
				return cb_debug_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Presenter counterpart of the LoggerInteractor debug handler; the Java this is looked
			/// up as IPresenter before dispatch.
			/// </summary>
			static void n_Debug_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.IPresenter? __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Debug (tag, message);
			}

			/// <summary>
			/// Per-instance debug method ID, resolved against this Presenter object's class.
			/// </summary>
			IntPtr id_debug_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Calls debug on the wrapped Presenter with two new Java strings and frees them after
			/// the call.
			/// </summary>
			public unsafe void Debug (string? tag, string? message)
			{
				if (id_debug_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_debug_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "debug", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_tag = JNIEnv.NewString (tag);
				IntPtr native_message = JNIEnv.NewString (message);
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_tag);
				__args [1] = new JValue (native_message);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_debug_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for Presenter's error callback.
			/// </summary>
			static Delegate? cb_error_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetError_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_error_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Error_Ljava_lang_String_Ljava_lang_String_);
				return cb_error_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts receiver and strings without taking ownership, then calls the managed
			/// Error.
			/// </summary>
			static void n_Error_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.IPresenter? __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Error (tag, message);
			}

			/// <summary>
			/// Lazily looked-up ID of error.
			/// </summary>
			IntPtr id_error_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Forwards Error to the Java Presenter; the two local string references are deleted
			/// after the call.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_error_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for Presenter's info callback.
			/// </summary>
			static Delegate? cb_info_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetInfo_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_info_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Info_Ljava_lang_String_Ljava_lang_String_);
				return cb_info_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for info on a Presenter.
			/// </summary>
			static void n_Info_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.IPresenter? __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Info (tag, message);
			}

			/// <summary>
			/// Cached ID of info, zero until first use.
			/// </summary>
			IntPtr id_info_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Passes tag then message to the Java info method and frees both strings.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_info_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for Presenter's verbose callback.
			/// </summary>
			static Delegate? cb_verbose_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_verbose_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Verbose_Ljava_lang_String_Ljava_lang_String_);
				return cb_verbose_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Dispatches a Java verbose call to the managed Presenter.
			/// </summary>
			static void n_Verbose_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.IPresenter? __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Verbose (tag, message);
			}

			/// <summary>
			/// Cached ID of verbose.
			/// </summary>
			IntPtr id_verbose_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Sends a verbose entry to the Java Presenter using the same two-string sequence as
			/// Debug.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_verbose_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <summary>
			/// Delegate cache for Presenter's warning callback.
			/// </summary>
			static Delegate? cb_warning_Ljava_lang_String_Ljava_lang_String_;

			static Delegate GetWarning_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				cb_warning_Ljava_lang_String_Ljava_lang_String_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Warning_Ljava_lang_String_Ljava_lang_String_);
				return cb_warning_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Dispatches a Java warning call to the managed Presenter.
			/// </summary>
			static void n_Warning_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message)
			{
				IContractor.IPresenter? __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? tag = JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer)!;
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				__this.Warning (tag, message);
			}

			/// <summary>
			/// Cached ID of warning.
			/// </summary>
			IntPtr id_warning_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Sends a warning entry to the Java Presenter and deletes the temporary strings
			/// afterwards.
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
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_warning_Ljava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_tag);
				JNIEnv.DeleteLocalRef (native_message);
			}

			/// <java-name>
			/// com/melnodex/doblogger/library/Contractor$Presenter
			/// </java-name>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/Contractor$Presenter", typeof (IPresenterInvoker));

		}

		/// <summary>
		/// Managed view of the Java Presenter contract; it carries the same five log methods as
		/// ILoggerInteractor, but its Register attributes bind them to IPresenterInvoker's handlers
		/// and Java objects are wrapped in IPresenterInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$Presenter", "", "Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker")]
		public interface IPresenter : IJavaObject
		{
			/// <java-name>
			/// debug
			/// </java-name>
			[global::Android.Runtime.Register ("debug", "(Ljava/lang/String;Ljava/lang/String;)V", "GetDebug_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker, OnBoardingSDK")]
			public void Debug (string? tag, string? message);

			/// <java-name>
			/// error
			/// </java-name>
			[global::Android.Runtime.Register ("error", "(Ljava/lang/String;Ljava/lang/String;)V", "GetError_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker, OnBoardingSDK")]
			public void Error (string? tag, string? message);

			/// <java-name>
			/// info
			/// </java-name>
			[global::Android.Runtime.Register ("info", "(Ljava/lang/String;Ljava/lang/String;)V", "GetInfo_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker, OnBoardingSDK")]
			public void Info (string? tag, string? message);

			/// <java-name>
			/// verbose
			/// </java-name>
			[global::Android.Runtime.Register ("verbose", "(Ljava/lang/String;Ljava/lang/String;)V", "GetVerbose_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker, OnBoardingSDK")]
			public void Verbose (string? tag, string? message);

			/// <java-name>
			/// warning
			/// </java-name>
			[global::Android.Runtime.Register ("warning", "(Ljava/lang/String;Ljava/lang/String;)V", "GetWarning_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenterInvoker, OnBoardingSDK")]
			public void Warning (string? tag, string? message);

			/// <java-name>com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner</java-name>
			[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner", DoNotGenerateAcw=true)]
			internal class IPresenterListennerInvoker : global::Java.Lang.Object, IContractor.IPresenter.IPresenterListenner {

				/// <summary>
				/// Global reference to the PresenterListenner object's class, owned by this
				/// wrapper.
				/// </summary>
				IntPtr class_ref;
				/// <summary>
				/// Class handle of the PresenterListenner interface, used only by Validate.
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

				/// <java-name>
				/// com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner
				/// </java-name>
				public static IContractor.IPresenter.IPresenterListenner? GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					// Wraps a JNI handle as an IPresenterListenner with the given ownership.
					return global::Java.Lang.Object.GetObject<IContractor.IPresenter.IPresenterListenner?> (handle, transfer);
				}

				static IntPtr Validate (IntPtr handle)
				{
					// A handle that is not a PresenterListenner is rejected here before the base
					// constructor keeps it.
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.doblogger.library.Contractor.Presenter.PresenterListenner"));
					return handle;
				}

				protected override void Dispose (bool disposing)
				{
					// Guarded so the global class reference is deleted at most once across
					// repeated Dispose calls.
					if (class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (class_ref);
					class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Same construction steps as the other invokers: validate, then cache the object's
				/// class as a global reference.
				/// </summary>
				public IPresenterListennerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
					class_ref = JNIEnv.NewGlobalRef (local_ref); 
					JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Delegate for Presenter's logSendedError callback, using the single-reference
				/// marshal shape.
				/// </summary>
				static Delegate? cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;

				static Delegate GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler ()
				{
					cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_);
					return cb_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
				}

				/// <summary>
				/// Maps the Java listener and its ErrorCode argument to managed objects without
				/// taking ownership, then calls LogSendedError.
				/// </summary>
				static void n_LogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
				{
					IContractor.IPresenter.IPresenterListenner __this = global::Java.Lang.Object.GetObject<IContractor.IPresenter.IPresenterListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode = global::Java.Lang.Object.GetObject<Com.Melnodex.Doblogger.Library.Entities.ErrorCode> (native_errorCode, JniHandleOwnership.DoNotTransfer)!;
					__this.LogSendedError (errorCode);
				}

				/// <summary>
				/// Cached ID of logSendedError on the Presenter listener.
				/// </summary>
				IntPtr id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger.library']/interface[@name='Contractor.Presenter.PresenterListenner']/method[@name='logSendedError' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.library.entities.ErrorCode']]"
				public unsafe void LogSendedError (Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
				{
					if (id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ == IntPtr.Zero)
						id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_ = JNIEnv.GetMethodID (class_ref, "logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V");
					JValue* __args = stackalloc JValue [1];
					// Null maps to a zero handle, which Java sees as null; a non-null errorCode
					// passes its own handle, so nothing needs deleting.
					__args [0] = new JValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_, __args);
				}

				static Delegate? cb_logSendedSuccessfull;

				static Delegate GetLogSendedSuccessfullHandler ()
				{
					// Delegate for Presenter's logSendedSuccessfull, created on first request.
					cb_logSendedSuccessfull ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_LogSendedSuccessfull);
					return cb_logSendedSuccessfull;
				}

				static void n_LogSendedSuccessfull (IntPtr jnienv, IntPtr native__this)
				{
					// Looks up the managed listener for the Java this and calls
					// LogSendedSuccessfull on it; there are no arguments to convert.
					global::Java.Lang.Object.GetObject<IContractor.IPresenter.IPresenterListenner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.LogSendedSuccessfull ();
				}

				IntPtr id_logSendedSuccessfull;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.doblogger.library']/interface[@name='Contractor.Presenter.PresenterListenner']/method[@name='logSendedSuccessfull' and count(parameter)=0]"
				public void LogSendedSuccessfull ()
				{
					// Resolved once with signature ()V against the listener's class.
					if (id_logSendedSuccessfull == IntPtr.Zero)
						id_logSendedSuccessfull = JNIEnv.GetMethodID (class_ref, "logSendedSuccessfull", "()V");
					// Argument-less virtual call, so no JValue buffer and no cleanup.
					JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_logSendedSuccessfull);
				}

				/// <summary>
				/// Peer table for the Java PresenterListenner type and this invoker, feeding
				/// java_class_ref, JniPeerMembers and ThresholdType.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner", typeof (IPresenterListennerInvoker));
			}

			/// <java-name>com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner</java-name>
			[global::Android.Runtime.Register ("com/melnodex/doblogger/library/Contractor$Presenter$PresenterListenner", "", "Com.Melnodex.Doblogger.Library.IContractor/IPresenter/IPresenterListennerInvoker")]
			public interface IPresenterListenner : IJavaObject
			{
				/// <java-name>
				/// logSendedError
				/// </java-name>
				[global::Android.Runtime.Register ("logSendedError", "(Lcom/melnodex/doblogger/library/entities/ErrorCode;)V", "GetLogSendedError_Lcom_melnodex_doblogger_library_entities_ErrorCode_Handler:Com.Melnodex.Doblogger.Library.IContractor/IPresenter/IPresenterListennerInvoker, OnBoardingSDK")]
				void LogSendedError (global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode);

				/// <java-name>
				/// logSendedSuccessfull
				/// </java-name>
				[global::Android.Runtime.Register ("logSendedSuccessfull", "()V", "GetLogSendedSuccessfullHandler:Com.Melnodex.Doblogger.Library.IContractor/IPresenter/IPresenterListennerInvoker, OnBoardingSDK")]
				void LogSendedSuccessfull ();
			}
		}
	}
}
