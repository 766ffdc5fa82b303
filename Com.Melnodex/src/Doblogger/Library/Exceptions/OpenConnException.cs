/*
 * Wraps three Java classes and their nested classes so managed code can build and query them over
 * JNI: an exception type, a connection-data entity with a nested Java enum, and an error-code
 * entity with integer constants. Each wrapper keeps one static JniPeerMembers table keyed by its
 * Java class name. Every constructor, property and method uses that table to find a Java member by
 * a name-and-signature string and invoke it on the instance's handle. Constructors skip work if a
 * handle already exists, convert arguments to JNI values, create the Java object and adopt its
 * reference, then release temporary Java strings in a finally block. Getters call the Java method
 * non-virtually and turn the returned local reference into a managed string, object or array that
 * takes ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Doblogger.Library.Exceptions;
using Com.Melnodex.Doblogger.Library.Entities;

namespace Com.Melnodex.Doblogger.Library.Exceptions 
{
    /// <summary>
    /// The Register attribute binds this type to the named Java class, and DoNotGenerateAcw stops a
    /// Java callable wrapper being produced, so the Java class itself must be present in the app.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/doblogger/library/exceptions/OpenConnException", DoNotGenerateAcw=true)]
	public sealed class OpenConnException : global::Java.Lang.Exception {

		/// <summary>
		/// One lookup table per type for the Java class and its members; the class name here must
		/// match the Register attribute exactly, or every member lookup resolves against the wrong
		/// class or fails.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/exceptions/OpenConnException", typeof (OpenConnException));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through the peer table on first use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Returning this type's own table makes the base class look up members on this Java class
		/// rather than on java.lang.Exception.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// The threshold type and class identify this wrapper's own managed type and Java class to
		/// the base object machinery.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the passed reference or makes its own.
		/// </summary>
		internal OpenConnException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe OpenConnException (string? msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If base construction already attached a Java instance, creating another here would
			// leave a second, unused Java object.
			if (Handle != IntPtr.Zero)
				return;

			// The message becomes a JNI local reference that must be released after the
			// constructor call.
			var native_msg = JNIEnv.NewString (msg);
			// JNI signature of the Java constructor taking one String and returning void; it has
			// to match the Register attribute above and the argument count below.
			const string __id = "(Ljava/lang/String;)V";
			try {
				// The stack buffer holds exactly one argument, matching the single String in the
				// signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_msg);
				// StartCreateInstance and FinishCreateInstance bracket Java construction, and
				// SetHandle between them adopts the returned local reference so the wrapper owns a
				// handle to the new object before creation completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Runs whether creation succeeded or threw, so the temporary string reference
				// never outlives this constructor; anything Java kept holds its own reference.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}
	};  
    
}

namespace Com.Melnodex.Doblogger.Library.Entities {

    /// <summary>
    /// Connection data held on the Java side: an environment plus two strings supplied at
    /// construction, read back through getters.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/doblogger/library/entities/DataConexion", DoNotGenerateAcw=true)]
	public sealed class DataConexion : global::Java.Lang.Object {

		/// <summary>
		/// Same per-type lookup table as in the exception wrapper, keyed by this entity's Java
		/// class name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/entities/DataConexion", typeof (DataConexion));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java DataConexion, for example when the runtime returns one from a
		/// Java call.
		/// </summary>
		internal DataConexion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// Nested Java enum; the public API only obtains its values from Java, through the static
		/// properties, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/entities/DataConexion$Environment", DoNotGenerateAcw=true)]

		public sealed class Environment : global::Java.Lang.Enum {

			/// <summary>
			/// The nested class has its own table because Java sees it as a separate class, named
			/// with the dollar separator.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/entities/DataConexion$Environment", typeof (DataConexion.Environment));

			/// <summary>
			/// Each constant reads the Java static field named in __id, the field name followed by
			/// its type descriptor, and wraps the returned local reference, taking ownership so no
			/// manual delete is needed.
			/// </summary>
			[global::Android.Runtime.Register ("API")]
			public static global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment Api {
				get {
					const string __id = "API.Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same static-field read as Api, for the DEMO field.
			/// </summary>
			[global::Android.Runtime.Register ("DEMO")]
			public static global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment Demo {
				get {
					const string __id = "DEMO.Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same static-field read, for the DES field; the names are used exactly as Java
			/// declares them.
			/// </summary>
			[global::Android.Runtime.Register ("DES")]
			public static global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment Des {
				get {
					const string __id = "DES.Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same static-field read, for the PRE field.
			/// </summary>
			[global::Android.Runtime.Register ("PRE")]
			public static global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment Pre {
				get {
					const string __id = "PRE.Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			/// <summary>
			/// Same static-field read, for the PRO field.
			/// </summary>
			[global::Android.Runtime.Register ("PRO")]
			public static global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment Pro {
				get {
					const string __id = "PRO.Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
				}
			}

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			/// <summary>
			/// Only used to wrap enum objects that already exist in Java.
			/// </summary>
			internal Environment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}


			/// <summary>
			/// Calls the Java enum's static valueOf; the name must match a constant exactly, so
			/// "API" works but "Api" makes Java throw IllegalArgumentException, which reaches
			/// managed code as an exception.
			/// </summary>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;", "")]
			public static unsafe global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment ValueOf (string? p0)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
				var native_p0 = JNIEnv.NewString (p0);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// The argument string reference is freed even when valueOf throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}


			/// <summary>
			/// Returns all constants in their Java declaration order as a new array on each call.
			/// </summary>
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;", "")]
			public static unsafe global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment[] Values ()
			{
				const string __id = "values.()[Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray copies the Java array into a managed array of wrappers and takes
					// ownership of the array's local reference.
					return (global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment));
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds the Java entity from an environment and two strings; any validation is done by
		/// the Java constructor.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DataConexion (global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment? environment, string? userId, string? bearer) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Two temporary Java strings are made before the try block, and both are deleted in
			// its finally clause.
			var native_userId = JNIEnv.NewString (userId);
			var native_bearer = JNIEnv.NewString (bearer);
			const string __id = "(Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;Ljava/lang/String;Ljava/lang/String;)V";
			try {
				var __args = stackalloc JniArgumentValue [3];
				// A null environment is sent as a null Java reference; otherwise the existing
				// wrapper's handle is passed without making a new reference.
				__args [0] = new JniArgumentValue ((environment == null) ? IntPtr.Zero : ((global::Java.Lang.Object) environment).Handle);
				__args [1] = new JniArgumentValue (native_userId);
				__args [2] = new JniArgumentValue (native_bearer);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_userId);
				JNIEnv.DeleteLocalRef (native_bearer);
				// Keeps the managed environment wrapper reachable until the Java call ends, so the
				// handle placed in the arguments cannot be released mid-call.
				GC.KeepAlive (environment);
			}
		}

		/// <summary>
		/// Calls getEnvironment directly on this instance and wraps the returned enum reference.
		/// </summary>
		[global::Android.Runtime.Register ("getEnvironment", "()Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;", "")]
		public unsafe global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment GetEnvironment ()
		{
			const string __id = "getEnvironment.()Lcom/melnodex/doblogger/library/entities/DataConexion$Environment;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.Library.Entities.DataConexion.Environment> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Read-only, and no constructor parameter is named for it, so its value comes entirely
		/// from the Java getter.
		/// </summary>
		public unsafe string? BasePath {
			[global::Android.Runtime.Register ("getBasePath", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBasePath.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed one and frees the local
					// reference; a null Java result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only view of the bearer string held by the Java object; there is no managed setter.
		/// </summary>
		public unsafe string? Bearer {
			[global::Android.Runtime.Register ("getBearer", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBearer.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only view of the user id string held by the Java object.
		/// </summary>
		public unsafe string? UserId {
			[global::Android.Runtime.Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUserId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
		/// <summary>
		/// Exposes no members beyond peer plumbing, so managed code can only hold and pass
		/// references to it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/entities/DataConexion$WhenMappings", DoNotGenerateAcw=true)]

		public sealed class WhenMappings : global::Java.Lang.Object {

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/entities/DataConexion$WhenMappings", typeof (DataConexion.WhenMappings));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}
		}
	};
}

namespace Com.Melnodex.Doblogger.Library.Entities {

    /// <summary>
    /// Wraps a Java error object carrying one integer code, plus helpers that turn codes into text
    /// using an Android context.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/doblogger/library/entities/ErrorCode", DoNotGenerateAcw=true)]
	public sealed class ErrorCode : global::Java.Lang.Object {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/entities/ErrorCode", typeof (ErrorCode));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		internal ErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}


		/// <summary>
		/// These are compile-time copies of the Java static finals; if the Java values change,
		/// these constants have to be updated to match.
		/// </summary>
		[global::Android.Runtime.Register ("NO_ERROR")]
		public const int NoError = (int) 0;

		[global::Android.Runtime.Register ("UNKNOWN_ERROR_CODE")]
		public const int UnknownErrorCode = (int) -1;

		[global::Android.Runtime.Register ("WRONG_INPUT_PARAMS_CODE")]
		public const int WrongInputParamsCode = (int) -2;

		[global::Android.Runtime.Register ("WRONG_TOKEN_CODE")]
		public const int WrongTokenCode = (int) -3;

		[global::Android.Runtime.Register ("UNKNOWN_USER_ID_CODE")]
		public const int UnknownUserIdCode = (int) -4;

		/// <summary>
		/// The codes are not contiguous: -5 to -10 and -23 to -29 are unused, and -30 and -31 come
		/// after -35, so code must not rely on declaration order or ranges.
		/// </summary>
		[global::Android.Runtime.Register ("EXISTING_TRANSACTION")]
		public const int ExistingTransaction = (int) -11;

		[global::Android.Runtime.Register ("DOCUMENT_NOT_IDENTIFIED")]
		public const int DocumentNotIdentified = (int) -12;

		[global::Android.Runtime.Register ("FORBIDDEN_EVIDENCE")]
		public const int ForbiddenEvidence = (int) -13;

		[global::Android.Runtime.Register ("NO_COINCIDENCE_BACK_FRONT")]
		public const int NoCoincidenceBackFront = (int) -14;

		[global::Android.Runtime.Register ("EXPIRED_DOCUMENT")]
		public const int ExpiredDocument = (int) -15;

		[global::Android.Runtime.Register ("BAD_QUALITY_IMAGE")]
		public const int BadQualityImage = (int) -16;

		[global::Android.Runtime.Register ("NEW_DEVICE_ERROR_MALFORMED_URL")]
		public const int NewDeviceErrorMalformedUrl = (int) -17;

		[global::Android.Runtime.Register ("NEW_DEVICE_ERROR_CONEXION_FAILED")]
		public const int NewDeviceErrorConexionFailed = (int) -18;

		[global::Android.Runtime.Register ("NEW_DEVICE_JSON_EXCEPTION")]
		public const int NewDeviceJsonException = (int) -19;

		[global::Android.Runtime.Register ("ID_SERVICE_MALFORMED_URL")]
		public const int IdServiceMalformedUrl = (int) -20;

		[global::Android.Runtime.Register ("ID_SERVICE_CONNEXION_FAILED")]
		public const int IdServiceConnexionFailed = (int) -21;

		[global::Android.Runtime.Register ("ID_SERVICE_YOUNGER_USER")]
		public const int IdServiceYoungerUser = (int) -22;

		[global::Android.Runtime.Register ("UPLOAD_MALFORMED_URL")]
		public const int UploadMalformedUrl = (int) -32;

		[global::Android.Runtime.Register ("METHOD_NOT_ALLOW")]
		public const int MethodNotAllow = (int) -33;

		[global::Android.Runtime.Register ("UPLOAD_CONEXION_FAILED")]
		public const int UploadConexionFailed = (int) -34;

		[global::Android.Runtime.Register ("UPLOAD_JSON_EXCEPTION")]
		public const int UploadJsonException = (int) -35;

		[global::Android.Runtime.Register ("COMPLETED_TRANSACTION")]
		public const int CompletedTransaction = (int) -30;

		[global::Android.Runtime.Register ("EVIDENCE_NOT_FOUND")]
		public const int EvidenceNotFound = (int) -31;

		/// <summary>
		/// Lies far outside the other values, so any range check over the codes has to allow for it
		/// separately.
		/// </summary>
		[global::Android.Runtime.Register ("NO_INTERNET_CONNECTION")]
		public const int NoInternetConnection = (int) -1000;


		/// <summary>
		/// The int is passed by value, so there are no temporary references to free afterwards.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(I)V", "")]
		public unsafe ErrorCode (int code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(I)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (code);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Read straight from Java as a 32-bit int; no reference handling is needed.
		/// </summary>
		public unsafe int Code {
			[global::Android.Runtime.Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// An instance method that also takes an ErrorCode; the result comes from the Java method,
		/// which may use the passed code rather than this instance's.
		/// </summary>
		[global::Android.Runtime.Register ("getMessageFromCode", "(Landroid/content/Context;Lcom/melnodex/doblogger/library/entities/ErrorCode;)Ljava/lang/String;", "")]
		public unsafe string? GetMessageFromCode (global::Android.Content.Context? context, global::Com.Melnodex.Doblogger.Library.Entities.ErrorCode? errorCode)
		{
			const string __id = "getMessageFromCode.(Landroid/content/Context;Lcom/melnodex/doblogger/library/entities/ErrorCode;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Null context or errorCode becomes a null Java reference; whether Java accepts
				// that is up to the Java method.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until the call returns so their handles remain
				// valid during it.
				GC.KeepAlive (context);
				GC.KeepAlive (errorCode);
			}
		}

		/// <summary>
		/// Unlike GetMessageFromCode it takes no ErrorCode, so the Java method works from this
		/// instance and the context alone.
		/// </summary>
		[global::Android.Runtime.Register ("getMessageFromOfErrorCode", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public unsafe string? GetMessageFromOfErrorCode (global::Android.Content.Context? context)
		{
			const string __id = "getMessageFromOfErrorCode.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive for the duration of the Java call.
				GC.KeepAlive (context);
			}
		}
		/// <summary>
		/// Wraps the Java ErrorCode$Companion class; it exposes only a constructor and peer
		/// plumbing here.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/entities/ErrorCode$Companion", DoNotGenerateAcw=true)]

		public sealed class Companion : global::Java.Lang.Object {

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/doblogger/library/entities/ErrorCode$Companion", typeof (ErrorCode.Companion));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
			}


			/// <summary>
			/// The marker argument only selects this Java constructor overload by signature; it is
			/// forwarded as a handle, or as a null reference when null.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the marker wrapper alive until the Java constructor has returned.
					GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
