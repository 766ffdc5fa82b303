/*
 * Exposes a Java backend interface and its callback listeners to managed Android code through JNI.
 * Requests go out through the IDoBBackend methods, each of which takes a listener, and results
 * come back when Java calls a method on that listener. Each listener interface has two bridge
 * classes. An invoker wraps an existing Java object so managed code can call it. An implementor is
 * a Java-visible object that turns Java calls into managed EventHandler invocations, carried by
 * small read-only EventArgs holders. Two Java enums, Environment and TypeFile, are wrapped as
 * classes whose constants are read from Java static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Dobbackend
{
    /// <summary>
    /// Binds this interface to the Java type named in the first argument. The third argument names
    /// the managed type that wraps a Java object of this type when one crosses into managed code.
    /// Every method below returns void, so a call gives no result directly; outcomes arrive only
    /// through the listener argument.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend", "", "Com.Melnodex.Dobbackend.IDoBBackendInvoker")]
    public interface IDoBBackend : IJavaObject, IJavaPeerable
    {
        /// <summary>
        /// Passes tokenDbo to the Java newDevice method together with the listener. The JNI
        /// signature in the attribute must list the parameters in the same order and with the same
        /// types as the C# declaration (listener first, then the string), or the Java method will
        /// not be found. Success is reported through OnNewDeviceFinish with a JSON string and
        /// tokenAuth, and failure through OnNewDeviceError with an ErrorCode.
        /// </summary>
        [global::Android.Runtime.Register("newDevice", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener;Ljava/lang/String;)V", "GetNewDevice_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewDeviceListener_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackendInvoker, OnBoardingSDK")]
        void NewDevice(global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener listener, string tokenDbo);

        /// <summary>
        /// Hands the NewTransactionRequest wrapper to Java newTransaction as an object reference.
        /// Success comes back through OnNewTransactionOk as three strings (jsonResponse, userID,
        /// tokenDbo), and failure through OnNewTransactionError as an ErrorCode.
        /// </summary>
        [global::Android.Runtime.Register("newTransaction", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener;Lcom/melnodex/dobbackend/library/entities/NewTransactionRequest;)V", "GetNewTransaction_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_NewTransactionListener_Lcom_melnodex_dobbackend_library_entities_NewTransactionRequest_Handler:Com.Melnodex.Dobbackend.IDoBBackendInvoker, OnBoardingSDK")]
        void NewTransaction(global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener listener, global::Com.Melnodex.Dobbackend.Library.Entities.NewTransactionRequest transactionRequest);

        /// <summary>
        /// Asks Java for results keyed by userID. The answer comes back through IResultsListener,
        /// either as one JSON string in OnResults or as an ErrorCode in OnResultsError.
        /// </summary>
        [global::Android.Runtime.Register("results", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener;Ljava/lang/String;)V", "GetResults_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_ResultsListener_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackendInvoker, OnBoardingSDK")]
        void Results(global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener listener, string userID);

        /// <summary>
        /// The identifiers list is typed IList&lt;string&gt; here but java.util.ArrayList in the
        /// JNI signature, so it crosses the boundary as an ArrayList. The six signature entries
        /// follow the C# order: listener, TypeFile, data string, list, userID, tokenAuth. The
        /// listener can receive a reset notification, int progress updates, and then either a JSON
        /// response or an ErrorCode.
        /// </summary>
        [global::Android.Runtime.Register("uploadAndCheckFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/util/ArrayList;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadAndCheckFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadAndCheckFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_util_ArrayList_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackendInvoker, OnBoardingSDK")]
        void UploadAndCheckFile(global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string dataInBase64, IList<string> identifiers, string userID, string tokenAuth);

        /// <summary>
        /// Has the same shape as UploadAndCheckFile without the identifiers list, which leaves five
        /// parameters. The three trailing strings all share the JNI type java.lang.String, so a
        /// swapped argument would not be caught by the signature.
        /// </summary>
        [global::Android.Runtime.Register("uploadFile", "(Lcom/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener;Lcom/melnodex/dobbackend/DoBBackend$TypeFile;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetUploadFile_Lcom_melnodex_dobbackend_DoBBackend_DoBBackendListener_UploadFileListener_Lcom_melnodex_dobbackend_DoBBackend_TypeFile_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackendInvoker, OnBoardingSDK")]
        void UploadFile(global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener listener, global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile typeFile, string dataInBase64, string userID, string tokenAuth);

        /// <summary>
        /// Declares no methods of its own. It is the Java enclosing type of the five callback
        /// interfaces nested inside it, and its invoker and implementor below only manage
        /// references.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListenerInvoker")]
        public interface IDoBBackendListener : IJavaObject, IJavaPeerable
        {
            /// <summary>
            /// Lets managed code call a Java object that implements NewDeviceListener.
            /// DoNotGenerateAcw means no Java-side class is produced for this type, because the
            /// Java object already exists and this class only forwards calls to it.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener", DoNotGenerateAcw = true)]
            internal class INewDeviceListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener
            {
                /// <summary>
                /// Peer-member table for the Java listener interface, shared by all instances. It
                /// supplies the interface class handle used by Validate and the managed type
                /// reported by ThresholdType.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener", typeof(INewDeviceListenerInvoker));

                /// <summary>
                /// Handle of the interface class itself, not of the class that implements it.
                /// Validate checks incoming handles against it.
                /// </summary>
                static IntPtr java_class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Returns the shared peer-member table, so member lookups made through this
                /// wrapper resolve against the listener interface.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                /// <summary>
                /// Reports the wrapped object's concrete runtime class, captured in the
                /// constructor, rather than the interface class. The method IDs below are resolved
                /// against this same class.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Global reference to the wrapped object's runtime class. It is set once in the
                /// constructor and becomes IntPtr.Zero after Dispose. The callback methods below
                /// pass it to GetMethodID, so call them only while the wrapper is undisposed.
                /// </summary>
                IntPtr class_ref;

                /// <summary>
                /// Returns the managed object already registered for the handle, or creates one.
                /// transfer decides who owns the JNI reference: with DoNotTransfer the caller keeps
                /// it, with TransferLocalRef or TransferGlobalRef the wrapper takes it over.
                /// </summary>
                public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener>(handle, transfer);
                }

                /// <summary>
                /// Runs inside the base-constructor argument, so the type check happens before the
                /// Java.Lang.Object base stores the handle. For example, a handle to a
                /// java.lang.String throws InvalidCastException naming java.lang.String as the
                /// source type, and no wrapper is built.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewDeviceListener'.");
                    return handle;
                }

                /// <summary>
                /// Releases the class reference before the base disposes the object reference.
                /// Zeroing the field afterwards makes a second Dispose skip DeleteGlobalRef instead
                /// of deleting the same reference twice.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Handle is usable here because the base constructor has already accepted the
                /// validated reference. GetObjectClass returns a local reference that becomes
                /// invalid when the current native frame ends. It is therefore promoted to a global
                /// reference that lives as long as the wrapper, and the local one is released at
                /// once.
                /// </summary>
                public INewDeviceListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// Delegate cached for the whole process and shared by every instance. The static
                /// field also keeps the delegate reachable, so the garbage collector cannot reclaim
                /// it while native code still holds a pointer to it.
                /// </summary>
                static Delegate cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Named as the connector in the Register attribute on
                /// INewDeviceListener.OnNewDeviceError. The runtime calls it when it registers the
                /// native method for a Java class implemented in managed code, and receives a
                /// wrapper around n_OnNewDeviceError. The null check builds the wrapper on the
                /// first call and reuses it after that.
                /// </summary>
                static Delegate GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler()
                {
                    if (cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                        cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
                    return cb_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                }

                /// <summary>
                /// Java lands here when onNewDeviceError runs on a managed-backed listener. Both
                /// incoming references belong to the calling native frame, hence DoNotTransfer: the
                /// wrappers must not delete them. The call is dispatched through the interface, so
                /// whatever managed class sits behind native__this, such as
                /// INewDeviceListenerImplementor, handles it.
                /// </summary>
                static void n_OnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode>(native_errorCode, JniHandleOwnership.DoNotTransfer);
                    __this.OnNewDeviceError(errorCode);
                }

                /// <summary>
                /// Java method ID, looked up on the first call and reused afterwards. It is an
                /// instance field because it is resolved against this object's own class_ref, not a
                /// shared class.
                /// </summary>
                IntPtr id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Calls Java onNewDeviceError on the wrapped object. A null errorCode is sent as a
                /// null Java reference instead of being dereferenced. The argument array can live
                /// on the stack because CallVoidMethod uses it only for the duration of the call.
                /// </summary>
                public unsafe void OnNewDeviceError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    if (id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                        id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID(class_ref, "onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
                }

                /// <summary>
                /// Cached the same way as the error callback. The PPLL marshal shape stands for the
                /// environment pointer, this, and two object references, matching the two string
                /// parameters.
                /// </summary>
                static Delegate cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
                static Delegate GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler()
                {
                    if (cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == null)
                        cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_));
                    return cb_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
                }

                /// <summary>
                /// Converts both Java strings to managed strings before dispatch, so handlers
                /// receive ordinary .NET strings. The Java references stay with the caller.
                /// </summary>
                static void n_OnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_tokenAuth)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var jsonResponse = JNIEnv.GetString(native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                    var tokenAuth = JNIEnv.GetString(native_tokenAuth, JniHandleOwnership.DoNotTransfer);
                    __this.OnNewDeviceFinish(jsonResponse, tokenAuth);
                }

                IntPtr id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_;
                /// <summary>
                /// Creates two new Java strings from the managed arguments, passes them
                /// positionally (jsonResponse first, tokenAuth second), then deletes both local
                /// references. Without the deletes, each string would stay in the JNI local
                /// reference table until the enclosing native frame returns. That frame may never
                /// return on a thread that calls repeatedly.
                /// </summary>
                public unsafe void OnNewDeviceFinish(string jsonResponse, string tokenAuth)
                {
                    if (id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                        id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V");
                    IntPtr native_jsonResponse = JNIEnv.NewString(jsonResponse);
                    IntPtr native_tokenAuth = JNIEnv.NewString(tokenAuth);
                    JValue* __args = stackalloc JValue[2];
                    __args[0] = new JValue(native_jsonResponse);
                    __args[1] = new JValue(native_tokenAuth);
                    JNIEnv.CallVoidMethod(Handle, id_onNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_, __args);
                    JNIEnv.DeleteLocalRef(native_jsonResponse);
                    JNIEnv.DeleteLocalRef(native_tokenAuth);
                }
            }

            /// <summary>
            /// Read-only holder passed to OnNewDeviceErrorHandler. It carries exactly the ErrorCode
            /// wrapper that the implementor received.
            /// </summary>
            public class NewDeviceErrorEventArgs : EventArgs
            {
                public NewDeviceErrorEventArgs(Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    this.errorCode = errorCode;
                }

                private Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
                public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode { get { return this.errorCode; } }
            }

            /// <summary>
            /// Java-visible object that implements NewDeviceListener on the managed side. Java
            /// calls land in its methods, which raise the matching handler fields. Passing an
            /// instance to IDoBBackend.NewDevice lets a caller receive results as EventHandler
            /// calls without writing a listener class.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_NewDeviceListenerImplementor")]
            internal sealed class INewDeviceListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener
            {

                /// <summary>
                /// Object reported as sender to every handler. It is fixed at construction and is
                /// whatever the creator passed, possibly null.
                /// </summary>
                object sender;

                /// <summary>
                /// Construction takes two steps. StartCreateInstance allocates the Java object of
                /// the class named here and returns a local reference, which the base takes over
                /// through TransferLocalRef. FinishCreateInstance then runs the Java no-argument
                /// constructor once the managed peer exists. The sender is stored last.
                /// </summary>
                public INewDeviceListenerImplementor(object sender) : base(
					global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_NewDeviceListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
					this.sender = sender;
				}

                /// <summary>
                /// Public delegate field rather than an event, so holders combine handlers with +=
                /// and remove them with -= directly. A null value means nobody is listening.
                /// </summary>
                public EventHandler<NewDeviceErrorEventArgs> OnNewDeviceErrorHandler;
                /// <summary>
                /// Copies the field into a local before testing it. A handler removed on another
                /// thread between the null test and the call therefore cannot cause a
                /// NullReferenceException. With no handler attached, the Java callback is dropped
                /// silently.
                /// </summary>
                public void OnNewDeviceError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    var __h = OnNewDeviceErrorHandler;
                    if (__h != null)
                        __h(sender, new NewDeviceErrorEventArgs(errorCode));
                }

                public EventHandler<NewDeviceFinishEventArgs> OnNewDeviceFinishHandler;
                /// <summary>
                /// Wraps both strings unchanged in NewDeviceFinishEventArgs; jsonResponse is not
                /// parsed at this layer.
                /// </summary>
                public void OnNewDeviceFinish(string jsonResponse, string tokenAuth)
                {
                    var __h = OnNewDeviceFinishHandler;
                    if (__h != null)
                        __h(sender, new NewDeviceFinishEventArgs(jsonResponse, tokenAuth));
                }

                /// <summary>
                /// True only when both handler fields are null. For example, after a finish handler
                /// is added and then removed, the field returns to null and the result is true,
                /// which tells a caller that the listener no longer serves anyone.
                /// </summary>
                internal static bool __IsEmpty(INewDeviceListenerImplementor value)
                {
                    return value.OnNewDeviceErrorHandler == null && value.OnNewDeviceFinishHandler == null;
                }
            }

            /// <summary>
            /// Read-only holder for OnNewDeviceFinishHandler. JsonResponse and TokenAuth are the
            /// exact strings the implementor was called with.
            /// </summary>
            public class NewDeviceFinishEventArgs : EventArgs
            {
                public NewDeviceFinishEventArgs(string jsonResponse, string tokenAuth)
                {
                    this.jsonResponse = jsonResponse;
                    this.tokenAuth = tokenAuth;
                }

                private string jsonResponse;
                public string JsonResponse { get { return this.jsonResponse; } }

                private string tokenAuth;
                public string TokenAuth { get { return this.tokenAuth; } }
            }

            /// <summary>
            /// Wrapper for a Java NewTransactionListener, built like the NewDevice invoker. It
            /// differs only in its two callbacks, the success one carrying three strings instead of
            /// two.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener", DoNotGenerateAcw = true)]
            internal class INewTransactionListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener
            {
                /// <summary>
                /// Peer-member table keyed by the NewTransactionListener Java name, distinct from
                /// the table used by the other listener wrappers.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener", typeof(INewTransactionListenerInvoker));

                static IntPtr java_class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    // Returns the runtime class captured in the constructor, the same class used
                    // for method ID lookups below.
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                IntPtr class_ref;

                public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener>(handle, transfer);
                }

                /// <summary>
                /// A handle whose object does not implement NewTransactionListener is rejected here
                /// with InvalidCastException, before the base constructor keeps it.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener.NewTransactionListener'.");
                    return handle;
                }

                /// <summary>
                /// Deletes the global class reference at most once, because the zeroed field makes
                /// repeat calls skip the delete, then lets the base release the object reference.
                /// </summary>
                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Promotes the object's class to a global reference so that method IDs resolved
                /// against it stay valid for the wrapper's lifetime.
                /// </summary>
                public INewTransactionListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// Process-wide delegate for the error entry point, created lazily by the connector
                /// below.
                /// </summary>
                static Delegate cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                static Delegate GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler()
                {
                    if (cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                        cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
                    return cb_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                }

                /// <summary>
                /// Wraps the Java error object without taking ownership, then dispatches through
                /// the interface to the managed listener behind native__this.
                /// </summary>
                static void n_OnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode>(native_errorCode, JniHandleOwnership.DoNotTransfer);
                    __this.OnNewTransactionError(errorCode);
                }

                IntPtr id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Passes errorCode's handle, or a null Java reference when errorCode is null, to
                /// Java onNewTransactionError. No local reference is created here, so none needs
                /// deleting.
                /// </summary>
                public unsafe void OnNewTransactionError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    if (id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                        id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID(class_ref, "onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
                }

                /// <summary>
                /// The PPLLL shape stands for the environment pointer, this, and three object
                /// references, one per string of onNewTransactionOk.
                /// </summary>
                static Delegate cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
                static Delegate GetOnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler()
                {
                    if (cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
                        cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(n_OnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
                    return cb_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
                }

                /// <summary>
                /// Converts the three Java strings in the order jsonResponse, userID, tokenDbo. All
                /// three share one JNI type, so only this positional order ties each value to its
                /// name; a swap would compile and still run.
                /// </summary>
                static void n_OnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse, IntPtr native_userID, IntPtr native_tokenDbo)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var jsonResponse = JNIEnv.GetString(native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                    var userID = JNIEnv.GetString(native_userID, JniHandleOwnership.DoNotTransfer);
                    var tokenDbo = JNIEnv.GetString(native_tokenDbo, JniHandleOwnership.DoNotTransfer);
                    __this.OnNewTransactionOk(jsonResponse, userID, tokenDbo);
                }

                IntPtr id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
                /// <summary>
                /// Creates three local string references before the call and deletes each after it
                /// returns, keeping the JNI local reference table from growing with every
                /// invocation.
                /// </summary>
                public unsafe void OnNewTransactionOk(string jsonResponse, string userID, string tokenDbo)
                {
                    if (id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
                        id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onNewTransactionOk", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
                    IntPtr native_jsonResponse = JNIEnv.NewString(jsonResponse);
                    IntPtr native_userID = JNIEnv.NewString(userID);
                    IntPtr native_tokenDbo = JNIEnv.NewString(tokenDbo);
                    JValue* __args = stackalloc JValue[3];
                    __args[0] = new JValue(native_jsonResponse);
                    __args[1] = new JValue(native_userID);
                    __args[2] = new JValue(native_tokenDbo);
                    JNIEnv.CallVoidMethod(Handle, id_onNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
                    JNIEnv.DeleteLocalRef(native_jsonResponse);
                    JNIEnv.DeleteLocalRef(native_userID);
                    JNIEnv.DeleteLocalRef(native_tokenDbo);
                }
            }

            /// <summary>
            /// Read-only holder passed to OnNewTransactionErrorHandler with the ErrorCode received
            /// from Java.
            /// </summary>
            public class NewTransactionErrorEventArgs : EventArgs
            {
                public NewTransactionErrorEventArgs(Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    this.errorCode = errorCode;
                }

                private Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
                public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode { get { return this.errorCode; } }
            }

            /// <summary>
            /// Managed-side NewTransactionListener that Java can call. Each incoming callback is
            /// turned into an invocation of one of the two handler fields below.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_NewTransactionListenerImplementor")]
            internal sealed class INewTransactionListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewTransactionListener
            {

                object sender;

                /// <summary>
                /// Allocates the Java peer of the mono-named class, runs its no-argument Java
                /// constructor, then records the sender.
                /// </summary>
                public INewTransactionListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_NewTransactionListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
                {
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    this.sender = sender;
                }

                /// <summary>
                /// Handlers for failures. The field is read once per callback, so changes made
                /// during an invocation take effect on the next callback.
                /// </summary>
                public EventHandler<NewTransactionErrorEventArgs> OnNewTransactionErrorHandler;
                public void OnNewTransactionError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    var __h = OnNewTransactionErrorHandler;
                    if (__h != null)
                        __h(sender, new NewTransactionErrorEventArgs(errorCode));
                }

                public EventHandler<NewTransactionOkEventArgs> OnNewTransactionOkHandler;
                /// <summary>
                /// Takes a snapshot of the handler field, then raises it with all three strings
                /// packed into one NewTransactionOkEventArgs; nothing happens if no handler is
                /// attached.
                /// </summary>
                public void OnNewTransactionOk(string jsonResponse, string userID, string tokenDbo)
                {
                    var __h = OnNewTransactionOkHandler;
                    if (__h != null)
                        __h(sender, new NewTransactionOkEventArgs(jsonResponse, userID, tokenDbo));
                }

                /// <summary>
                /// Reports whether both the error and the OK handler fields are null, which is the
                /// case right after construction and after every attached handler is removed.
                /// </summary>
                internal static bool __IsEmpty(INewTransactionListenerImplementor value)
                {
                    return value.OnNewTransactionErrorHandler == null && value.OnNewTransactionOkHandler == null;
                }
            }

            /// <summary>
            /// Read-only holder for the three success strings. UserID and TokenDbo are kept exactly
            /// as received, with no checks.
            /// </summary>
            public class NewTransactionOkEventArgs : EventArgs
            {
                public NewTransactionOkEventArgs(string jsonResponse, string userID, string tokenDbo)
                {
                    this.jsonResponse = jsonResponse;
                    this.userID = userID;
                    this.tokenDbo = tokenDbo;
                }

                private string jsonResponse;
                public string JsonResponse { get { return this.jsonResponse; } }

                private string userID;
                public string UserID { get { return this.userID; } }

                private string tokenDbo;
               public string TokenDbo { get { return this.tokenDbo; } }
            }

            /// <summary>
            /// Wrapper for a Java ResultsListener. Its Java methods are onResults, taking one
            /// string, and onResultsError, taking an ErrorCode.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener", DoNotGenerateAcw = true)]
            internal class IResultsListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener
            {
                /// <summary>
                /// Peer-member table for ResultsListener. Its class handle is what Validate tests
                /// against.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener", typeof(IResultsListenerInvoker));

                static IntPtr java_class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                IntPtr class_ref;

                public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener>(handle, transfer);
                }

                /// <summary>
                /// Rejects any handle whose Java object is not a ResultsListener, naming the
                /// object's actual Java class in the exception message.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener.ResultsListener'.");
                    return handle;
                }

                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Same reference handling as the other invokers: a local class reference is
                /// promoted to global and released right away.
                /// </summary>
                public IResultsListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// Delegate for onResults, built on the first request and then shared by all
                /// instances.
                /// </summary>
                static Delegate cb_onResults_Ljava_lang_String_;
                static Delegate GetOnResults_Ljava_lang_String_Handler()
                {
                    if (cb_onResults_Ljava_lang_String_ == null)
                        cb_onResults_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnResults_Ljava_lang_String_));
                    return cb_onResults_Ljava_lang_String_;
                }

                /// <summary>
                /// Turns the single Java string into a managed string and hands it to the managed
                /// OnResults implementation.
                /// </summary>
                static void n_OnResults_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var jsonResponse = JNIEnv.GetString(native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                    __this.OnResults(jsonResponse);
                }

                IntPtr id_onResults_Ljava_lang_String_;
                /// <summary>
                /// One string argument: created as a Java string, passed in a one-slot stack array,
                /// and deleted after the call.
                /// </summary>
                public unsafe void OnResults(string jsonResponse)
                {
                    if (id_onResults_Ljava_lang_String_ == IntPtr.Zero)
                        id_onResults_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onResults", "(Ljava/lang/String;)V");
                    IntPtr native_jsonResponse = JNIEnv.NewString(jsonResponse);
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_jsonResponse);
                    JNIEnv.CallVoidMethod(Handle, id_onResults_Ljava_lang_String_, __args);
                    JNIEnv.DeleteLocalRef(native_jsonResponse);
                }

                /// <summary>
                /// Delegate for onResultsError. It uses the same single-object PPL shape as
                /// onResults because an ErrorCode also crosses as one reference.
                /// </summary>
                static Delegate cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                static Delegate GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler()
                {
                    if (cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                        cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
                    return cb_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                }

                /// <summary>
                /// The error wrapper is obtained with DoNotTransfer, so the Java reference remains
                /// owned by the native frame that called in.
                /// </summary>
                static void n_OnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode>(native_errorCode, JniHandleOwnership.DoNotTransfer);
                    __this.OnResultsError(errorCode);
                }

                IntPtr id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Sends the ErrorCode's handle, or a null reference for a null argument, to Java
                /// onResultsError on the wrapped object.
                /// </summary>
                public unsafe void OnResultsError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    if (id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                        id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID(class_ref, "onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
                }
            }

            /// <summary>
            /// Managed-side ResultsListener whose Java callbacks are turned into OnResultsHandler
            /// and OnResultsErrorHandler invocations.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_ResultsListenerImplementor")]
            internal sealed class IResultsListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IResultsListener
            {

                object sender;

                /// <summary>
                /// StartCreateInstance and FinishCreateInstance must run in this order. The first
                /// creates the Java object and hands its reference to the base; the second runs its
                /// Java constructor.
                /// </summary>
                public IResultsListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_ResultsListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
				{
					global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
					this.sender = sender;
				}

                /// <summary>
                /// Receives the JSON string from a successful results call; null means the callback
                /// is ignored.
                /// </summary>
                public EventHandler<ResultsEventArgs> OnResultsHandler;
                public void OnResults(string jsonResponse)
                {
                    var __h = OnResultsHandler;
                    if (__h != null)
                        __h(sender, new ResultsEventArgs(jsonResponse));
                }

                /// <summary>
                /// Handlers for results failures, each raised with a new ResultsErrorEventArgs per
                /// callback.
                /// </summary>
                public EventHandler<ResultsErrorEventArgs> OnResultsErrorHandler;
                public void OnResultsError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    var __h = OnResultsErrorHandler;
                    if (__h != null)
                        __h(sender, new ResultsErrorEventArgs(errorCode));
                }

                /// <summary>
                /// True when neither the success nor the error handler is attached.
                /// </summary>
                internal static bool __IsEmpty(IResultsListenerImplementor value)
                {
                    return value.OnResultsHandler == null && value.OnResultsErrorHandler == null;
                }
            }

            /// <summary>
            /// Read-only holder for the JSON text delivered by onResults.
            /// </summary>
            public class ResultsEventArgs : EventArgs
            {
                public ResultsEventArgs(string jsonResponse)
                {
                    this.jsonResponse = jsonResponse;
                }

                private string jsonResponse;
                public string JsonResponse { get { return this.jsonResponse; } }
            }

            /// <summary>
            /// Read-only holder for the ErrorCode delivered by onResultsError.
            /// </summary>
            public class ResultsErrorEventArgs : EventArgs
            {
                public ResultsErrorEventArgs(Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    this.errorCode = errorCode;
                }

                private Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
                public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode { get { return this.errorCode; } }
            }

            /// <summary>
            /// Wrapper for a Java UploadAndCheckFileListener. It has four callbacks: a
            /// parameterless reset, an int progress update, a string finish, and an ErrorCode
            /// failure.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener", DoNotGenerateAcw = true)]
            internal class IUploadAndCheckFileListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener
            {
                /// <summary>
                /// Peer-member table for UploadAndCheckFileListener, used for class lookup and type
                /// reporting.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener", typeof(IUploadAndCheckFileListenerInvoker));

                static IntPtr java_class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                IntPtr class_ref;

                public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener>(handle, transfer);
                }

                /// <summary>
                /// Ensures the wrapped object really implements UploadAndCheckFileListener before
                /// any of the four callbacks can be invoked on it.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadAndCheckFileListener'.");
                    return handle;
                }

                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Holds the object's class as a global reference because all four method ID
                /// lookups below resolve against it.
                /// </summary>
                public IUploadAndCheckFileListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// The PP shape stands for just the environment pointer and this, since
                /// onResetProgressUploadAndCheckFile takes no arguments.
                /// </summary>
                static Delegate cb_onResetProgressUploadAndCheckFile;
                static Delegate GetOnResetProgressUploadAndCheckFileHandler()
                {
                    if (cb_onResetProgressUploadAndCheckFile == null)
                        cb_onResetProgressUploadAndCheckFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnResetProgressUploadAndCheckFile));
                    return cb_onResetProgressUploadAndCheckFile;
                }

                /// <summary>
                /// Nothing to convert: it resolves the managed listener and calls its reset method.
                /// </summary>
                static void n_OnResetProgressUploadAndCheckFile(IntPtr jnienv, IntPtr native__this)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    __this.OnResetProgressUploadAndCheckFile();
                }

                IntPtr id_onResetProgressUploadAndCheckFile;
                /// <summary>
                /// Calls the Java reset method with no argument array. That is why this method is
                /// not unsafe while the others, which use stackalloc, are.
                /// </summary>
                public void OnResetProgressUploadAndCheckFile()
                {
                    if (id_onResetProgressUploadAndCheckFile == IntPtr.Zero)
                        id_onResetProgressUploadAndCheckFile = JNIEnv.GetMethodID(class_ref, "onResetProgressUploadAndCheckFile", "()V");
                    JNIEnv.CallVoidMethod(Handle, id_onResetProgressUploadAndCheckFile);
                }

                /// <summary>
                /// Delegate for the upload-and-check error entry point, created on first use.
                /// </summary>
                static Delegate cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                static Delegate GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler()
                {
                    if (cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                        cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
                    return cb_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                }

                /// <summary>
                /// Wraps the incoming ErrorCode without taking ownership and forwards it to the
                /// managed listener.
                /// </summary>
                static void n_OnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode>(native_errorCode, JniHandleOwnership.DoNotTransfer);
                    __this.OnUploadAndCheckFileError(errorCode);
                }

                IntPtr id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Passes the error wrapper's handle, or a null reference, as the single argument
                /// of Java onUploadAndCheckFileError.
                /// </summary>
                public unsafe void OnUploadAndCheckFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    if (id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                        id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID(class_ref, "onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
                }

                /// <summary>
                /// Delegate for the finish entry point, which carries one string.
                /// </summary>
                static Delegate cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
                static Delegate GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler()
                {
                    if (cb_onUploadAndCheckFileFinish_Ljava_lang_String_ == null)
                        cb_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUploadAndCheckFileFinish_Ljava_lang_String_));
                    return cb_onUploadAndCheckFileFinish_Ljava_lang_String_;
                }

                /// <summary>
                /// Converts the finish JSON from a Java string before handing it on.
                /// </summary>
                static void n_OnUploadAndCheckFileFinish_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var jsonResponse = JNIEnv.GetString(native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                    __this.OnUploadAndCheckFileFinish(jsonResponse);
                }

                IntPtr id_onUploadAndCheckFileFinish_Ljava_lang_String_;
                /// <summary>
                /// Creates one Java string, calls onUploadAndCheckFileFinish, and releases the
                /// string's local reference.
                /// </summary>
                public unsafe void OnUploadAndCheckFileFinish(string jsonResponse)
                {
                    if (id_onUploadAndCheckFileFinish_Ljava_lang_String_ == IntPtr.Zero)
                        id_onUploadAndCheckFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onUploadAndCheckFileFinish", "(Ljava/lang/String;)V");
                    IntPtr native_jsonResponse = JNIEnv.NewString(jsonResponse);
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_jsonResponse);
                    JNIEnv.CallVoidMethod(Handle, id_onUploadAndCheckFileFinish_Ljava_lang_String_, __args);
                    JNIEnv.DeleteLocalRef(native_jsonResponse);
                }

                /// <summary>
                /// The PPI shape passes the percentage as a plain 32-bit int, not as a JNI
                /// reference.
                /// </summary>
                static Delegate cb_updateProgressUploadAndCheckFile_I;
                static Delegate GetUpdateProgressUploadAndCheckFile_IHandler()
                {
                    if (cb_updateProgressUploadAndCheckFile_I == null)
                        cb_updateProgressUploadAndCheckFile_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_UpdateProgressUploadAndCheckFile_I));
                    return cb_updateProgressUploadAndCheckFile_I;
                }

                /// <summary>
                /// The percentage arrives as a Java int and is forwarded unchanged. Nothing here
                /// clamps it to 0–100, so any int value reaches the listener.
                /// </summary>
                static void n_UpdateProgressUploadAndCheckFile_I(IntPtr jnienv, IntPtr native__this, int percentage)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    __this.UpdateProgressUploadAndCheckFile(percentage);
                }

                IntPtr id_updateProgressUploadAndCheckFile_I;
                /// <summary>
                /// Stores the int directly in a JValue; no local reference is created, so nothing
                /// is released after the call.
                /// </summary>
                public unsafe void UpdateProgressUploadAndCheckFile(int percentage)
                {
                    if (id_updateProgressUploadAndCheckFile_I == IntPtr.Zero)
                        id_updateProgressUploadAndCheckFile_I = JNIEnv.GetMethodID(class_ref, "updateProgressUploadAndCheckFile", "(I)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(percentage);
                    JNIEnv.CallVoidMethod(Handle, id_updateProgressUploadAndCheckFile_I, __args);
                }
            }

            /// <summary>
            /// Read-only holder for the ErrorCode of a failed upload-and-check.
            /// </summary>
            public class UploadAndCheckFileErrorEventArgs : EventArgs
            {
                public UploadAndCheckFileErrorEventArgs(Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    this.errorCode = errorCode;
                }

                private Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
                public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode { get { return this.errorCode; } }
            }


            /// <summary>
            /// Read-only holder for the JSON returned when an upload-and-check finishes.
            /// </summary>
            public class UploadAndCheckFileFinishEventArgs : EventArgs
            {
                public UploadAndCheckFileFinishEventArgs(string jsonResponse)
                {
                    this.jsonResponse = jsonResponse;
                }

                private string jsonResponse;
                public string JsonResponse { get { return this.jsonResponse; } }
            }

            /// <summary>
            /// Read-only holder for one progress value, stored exactly as received.
            /// </summary>
            public class UpdateProgressUploadAndCheckFileEventArgs : EventArgs
            {
                public UpdateProgressUploadAndCheckFileEventArgs(int percentage)
                {
                    this.percentage = percentage;
                }

                private int percentage;
                public int Percentage { get { return this.percentage; } }
            }

            /// <summary>
            /// Managed-side UploadAndCheckFileListener that Java calls into. Each of its four
            /// callbacks raises its own handler field.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_UploadAndCheckFileListenerImplementor")]
            internal sealed class IUploadAndCheckFileListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener
            {

                object sender;

                /// <summary>
                /// Creates and constructs the Java peer in two steps, then keeps the sender for all
                /// four handler types.
                /// </summary>
                public IUploadAndCheckFileListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_UploadAndCheckFileListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
                {
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    this.sender = sender;
                }

                /// <summary>
                /// Plain EventHandler because the reset callback carries no data.
                /// </summary>
                public EventHandler OnResetProgressUploadAndCheckFileHandler;
                /// <summary>
                /// Raises the reset handler with a new empty EventArgs each time, after the usual
                /// local snapshot and null check.
                /// </summary>
                public void OnResetProgressUploadAndCheckFile()
                {
                    var __h = OnResetProgressUploadAndCheckFileHandler;
                    if (__h != null)
                        __h(sender, new EventArgs());
                }

                /// <summary>
                /// Handlers for upload-and-check failures; null means errors are dropped.
                /// </summary>
                public EventHandler<UploadAndCheckFileErrorEventArgs> OnUploadAndCheckFileErrorHandler;
                public void OnUploadAndCheckFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    var __h = OnUploadAndCheckFileErrorHandler;
                    if (__h != null)
                        __h(sender, new UploadAndCheckFileErrorEventArgs(errorCode));
                }

                /// <summary>
                /// Handlers for the finish JSON; null means the result is dropped.
                /// </summary>
                public EventHandler<UploadAndCheckFileFinishEventArgs> OnUploadAndCheckFileFinishHandler;
                public void OnUploadAndCheckFileFinish(string jsonResponse)
                {
                    var __h = OnUploadAndCheckFileFinishHandler;
                    if (__h != null)
                        __h(sender, new UploadAndCheckFileFinishEventArgs(jsonResponse));
                }

                /// <summary>
                /// Handlers for progress values; each Java progress call produces one invocation
                /// with its own event args.
                /// </summary>
                public EventHandler<UpdateProgressUploadAndCheckFileEventArgs> UpdateProgressUploadAndCheckFileHandler;
                public void UpdateProgressUploadAndCheckFile(int percentage)
                {
                    var __h = UpdateProgressUploadAndCheckFileHandler;
                    if (__h != null)
                        __h(sender, new UpdateProgressUploadAndCheckFileEventArgs(percentage));
                }

                /// <summary>
                /// True only when all four handler fields are null. A single remaining handler of
                /// any kind makes it false.
                /// </summary>
                internal static bool __IsEmpty(IUploadAndCheckFileListenerImplementor value)
                {
                    return value.OnResetProgressUploadAndCheckFileHandler == null && value.OnUploadAndCheckFileErrorHandler == null && value.OnUploadAndCheckFileFinishHandler == null && value.UpdateProgressUploadAndCheckFileHandler == null;
                }
            }

            /// <summary>
            /// Wrapper for a Java UploadFileListener, mirroring the upload-and-check wrapper with
            /// the same four callback kinds under different Java method names.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener", DoNotGenerateAcw = true)]
            internal class IUploadFileListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener
            {
                /// <summary>
                /// Peer-member table for UploadFileListener, separate from the upload-and-check
                /// table even though the callback shapes match.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener", typeof(IUploadFileListenerInvoker));

                static IntPtr java_class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                public override JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass
                {
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                protected override Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                IntPtr class_ref;

                public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener>(handle, transfer);
                }

                /// <summary>
                /// Rejects handles that are not UploadFileListener objects. An
                /// UploadAndCheckFileListener object would also be rejected unless its Java class
                /// implements both interfaces.
                /// </summary>
                static IntPtr Validate(IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                        throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener.UploadFileListener'.");
                    return handle;
                }

                protected override void Dispose(bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef(this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose(disposing);
                }

                /// <summary>
                /// Captures the concrete class as a global reference for the lazy method ID lookups
                /// that follow.
                /// </summary>
                public IUploadFileListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                    this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                    JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// Argument-free delegate shape for the upload reset callback.
                /// </summary>
                static Delegate cb_onResetProgressUploadFile;
                static Delegate GetOnResetProgressUploadFileHandler()
                {
                    if (cb_onResetProgressUploadFile == null)
                        cb_onResetProgressUploadFile = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_OnResetProgressUploadFile));
                    return cb_onResetProgressUploadFile;
                }

                /// <summary>
                /// Resolves the managed listener for native__this and runs its reset method, with
                /// no arguments to convert.
                /// </summary>
                static void n_OnResetProgressUploadFile(IntPtr jnienv, IntPtr native__this)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    __this.OnResetProgressUploadFile();
                }

                IntPtr id_onResetProgressUploadFile;
                /// <summary>
                /// Looks up onResetProgressUploadFile once per instance, then calls it with no
                /// arguments.
                /// </summary>
                public void OnResetProgressUploadFile()
                {
                    if (id_onResetProgressUploadFile == IntPtr.Zero)
                        id_onResetProgressUploadFile = JNIEnv.GetMethodID(class_ref, "onResetProgressUploadFile", "()V");
                    JNIEnv.CallVoidMethod(Handle, id_onResetProgressUploadFile);
                }

                /// <summary>
                /// Process-wide delegate for the upload error entry point.
                /// </summary>
                static Delegate cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                static Delegate GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler()
                {
                    if (cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == null)
                        cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_));
                    return cb_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                }

                /// <summary>
                /// Forwards the ErrorCode wrapper to the managed listener; ownership of the Java
                /// reference stays with the caller.
                /// </summary>
                static void n_OnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorCode)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var errorCode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode>(native_errorCode, JniHandleOwnership.DoNotTransfer);
                    __this.OnUploadFileError(errorCode);
                }

                IntPtr id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_;
                /// <summary>
                /// Sends the error's handle, or a null reference when errorCode is null, to Java
                /// onUploadFileError.
                /// </summary>
                public unsafe void OnUploadFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    if (id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ == IntPtr.Zero)
                        id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_ = JNIEnv.GetMethodID(class_ref, "onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue((errorCode == null) ? IntPtr.Zero : errorCode.Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_, __args);
                }

                /// <summary>
                /// Delegate for the upload finish entry point, carrying one string.
                /// </summary>
                static Delegate cb_onUploadFileFinish_Ljava_lang_String_;
                static Delegate GetOnUploadFileFinish_Ljava_lang_String_Handler()
                {
                    if (cb_onUploadFileFinish_Ljava_lang_String_ == null)
                        cb_onUploadFileFinish_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnUploadFileFinish_Ljava_lang_String_));
                    return cb_onUploadFileFinish_Ljava_lang_String_;
                }

                /// <summary>
                /// Turns the finish JSON into a managed string before dispatch.
                /// </summary>
                static void n_OnUploadFileFinish_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_jsonResponse)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    var jsonResponse = JNIEnv.GetString(native_jsonResponse, JniHandleOwnership.DoNotTransfer);
                    __this.OnUploadFileFinish(jsonResponse);
                }

                IntPtr id_onUploadFileFinish_Ljava_lang_String_;
                /// <summary>
                /// Allocates the Java string, passes it, and deletes its local reference once the
                /// call returns.
                /// </summary>
                public unsafe void OnUploadFileFinish(string jsonResponse)
                {
                    if (id_onUploadFileFinish_Ljava_lang_String_ == IntPtr.Zero)
                        id_onUploadFileFinish_Ljava_lang_String_ = JNIEnv.GetMethodID(class_ref, "onUploadFileFinish", "(Ljava/lang/String;)V");
                    IntPtr native_jsonResponse = JNIEnv.NewString(jsonResponse);
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(native_jsonResponse);
                    JNIEnv.CallVoidMethod(Handle, id_onUploadFileFinish_Ljava_lang_String_, __args);
                    JNIEnv.DeleteLocalRef(native_jsonResponse);
                }

                /// <summary>
                /// Int-argument delegate shape for upload progress.
                /// </summary>
                static Delegate cb_updateProgressUploadFile_I;
                static Delegate GetUpdateProgressUploadFile_IHandler()
                {
                    if (cb_updateProgressUploadFile_I == null)
                        cb_updateProgressUploadFile_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_UpdateProgressUploadFile_I));
                    return cb_updateProgressUploadFile_I;
                }

                /// <summary>
                /// Passes the Java int through unchanged; no range is enforced here.
                /// </summary>
                static void n_UpdateProgressUploadFile_I(IntPtr jnienv, IntPtr native__this, int percentage)
                {
                    var __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    __this.UpdateProgressUploadFile(percentage);
                }

                IntPtr id_updateProgressUploadFile_I;
                /// <summary>
                /// Places the percentage directly in the argument slot; no reference cleanup is
                /// needed.
                /// </summary>
                public unsafe void UpdateProgressUploadFile(int percentage)
                {
                    if (id_updateProgressUploadFile_I == IntPtr.Zero)
                        id_updateProgressUploadFile_I = JNIEnv.GetMethodID(class_ref, "updateProgressUploadFile", "(I)V");
                    JValue* __args = stackalloc JValue[1];
                    __args[0] = new JValue(percentage);
                    JNIEnv.CallVoidMethod(Handle, id_updateProgressUploadFile_I, __args);
                }
            }

            /// <summary>
            /// Read-only holder for a failed upload's ErrorCode.
            /// </summary>
            public class UploadFileErrorEventArgs : EventArgs
            {
                public UploadFileErrorEventArgs(Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    this.errorCode = errorCode;
                }

                private Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode;
                public Com.Melnodex.Dobbackend.Library.Entities.ErrorCode ErrorCode { get { return this.errorCode; } }
            }


            /// <summary>
            /// Read-only holder for the JSON returned when an upload finishes.
            /// </summary>
            public class UploadFileFinishEventArgs : EventArgs
            {
                public UploadFileFinishEventArgs(string jsonResponse)
                {
                    this.jsonResponse = jsonResponse;
                }

                private string jsonResponse;
                public string JsonResponse { get { return this.jsonResponse; } }
            }

            /// <summary>
            /// Read-only holder for one upload progress value.
            /// </summary>
            public class UpdateProgressUploadFileEventArgs : EventArgs
            {
                public UpdateProgressUploadFileEventArgs(int percentage)
                {
                    this.percentage = percentage;
                }

                private int percentage;
                public int Percentage { get { return this.percentage; } }
            }

            /// <summary>
            /// Managed-side UploadFileListener. Java callbacks become invocations of the four
            /// handler fields below.
            /// </summary>
            [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_UploadFileListenerImplementor")]
            internal sealed class IUploadFileListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener
            {

                object sender;

                /// <summary>
                /// Runs the two-step Java construction of the mono-named class, then stores the
                /// sender.
                /// </summary>
                public IUploadFileListenerImplementor(object sender) : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListener_UploadFileListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
                {
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
                    this.sender = sender;
                }

                /// <summary>
                /// Plain EventHandler for the data-free reset notification.
                /// </summary>
                public EventHandler OnResetProgressUploadFileHandler;
                /// <summary>
                /// Snapshots the field, then raises it with a fresh empty EventArgs if a handler is
                /// attached.
                /// </summary>
                public void OnResetProgressUploadFile()
                {
                    var __h = OnResetProgressUploadFileHandler;
                    if (__h != null)
                        __h(sender, new EventArgs());
                }

                /// <summary>
                /// Handlers for upload failures.
                /// </summary>
                public EventHandler<UploadFileErrorEventArgs> OnUploadFileErrorHandler;
                public void OnUploadFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
                {
                    var __h = OnUploadFileErrorHandler;
                    if (__h != null)
                        __h(sender, new UploadFileErrorEventArgs(errorCode));
                }

                /// <summary>
                /// Handlers for the upload finish JSON.
                /// </summary>
                public EventHandler<UploadFileFinishEventArgs> OnUploadFileFinishHandler;
                public void OnUploadFileFinish(string jsonResponse)
                {
                    var __h = OnUploadFileFinishHandler;
                    if (__h != null)
                        __h(sender, new UploadFileFinishEventArgs(jsonResponse));
                }

                /// <summary>
                /// Handlers for upload progress values.
                /// </summary>
                public EventHandler<UpdateProgressUploadFileEventArgs> UpdateProgressUploadFileHandler;
                public void UpdateProgressUploadFile(int percentage)
                {
                    var __h = UpdateProgressUploadFileHandler;
                    if (__h != null)
                        __h(sender, new UpdateProgressUploadFileEventArgs(percentage));
                }

                /// <summary>
                /// True when none of the four upload handler fields holds a delegate.
                /// </summary>
                internal static bool __IsEmpty(IUploadFileListenerImplementor value)
                {
                    return value.OnResetProgressUploadFileHandler == null && value.OnUploadFileErrorHandler == null && value.OnUploadFileFinishHandler == null && value.UpdateProgressUploadFileHandler == null;
                }
            }

            /// <summary>
            /// The third attribute argument names the invoker used when Java hands managed code an
            /// object of this type. Each method attribute gives the Java method name, its JNI
            /// signature, and the connector as "handler method:declaring type, assembly".
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewDeviceListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewDeviceListenerInvoker")]
            public interface INewDeviceListener : IJavaObject, IJavaPeerable
            {
                /// <summary>
                /// The connector here must name GetOnNewDeviceError...Handler exactly, because the
                /// runtime looks that method up by this string.
                /// </summary>
                [global::Android.Runtime.Register("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewDeviceError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewDeviceListenerInvoker, OnBoardingSDK")]
                void OnNewDeviceError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

                /// <summary>
                /// Two strings in the order jsonResponse, tokenAuth, matching the JNI signature
                /// "(String;String)V".
                /// </summary>
                [global::Android.Runtime.Register("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewDeviceFinish_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewDeviceListenerInvoker, OnBoardingSDK")]
                void OnNewDeviceFinish(string jsonResponse, string tokenAuth);
            }

            /// <summary>
            /// Callback contract for the newTransaction request. Its invoker and implementor above
            /// are its two bridges.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$NewTransactionListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewTransactionListenerInvoker")]
            public interface INewTransactionListener : IJavaObject, IJavaPeerable
            {
                [global::Android.Runtime.Register("onNewTransactionError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnNewTransactionError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewTransactionListenerInvoker, OnBoardingSDK")]
                void OnNewTransactionError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

                /// <summary>
                /// Three strings whose order (jsonResponse, userID, tokenDbo) is fixed by the JNI
                /// signature.
                /// </summary>
                [global::Android.Runtime.Register("onNewTransactionOk", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnNewTransactionOk_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/INewTransactionListenerInvoker, OnBoardingSDK")]
                void OnNewTransactionOk(string jsonResponse, string userID, string tokenDbo);
            }

            /// <summary>
            /// Callback contract for the results request: one success and one failure method.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$ResultsListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IResultsListenerInvoker")]
            public interface IResultsListener : IJavaObject, IJavaPeerable
            {
                [global::Android.Runtime.Register("onResults", "(Ljava/lang/String;)V", "GetOnResults_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IResultsListenerInvoker, OnBoardingSDK")]
                void OnResults(string jsonResponse);

                [global::Android.Runtime.Register("onResultsError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnResultsError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IResultsListenerInvoker, OnBoardingSDK")]
                void OnResultsError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);
            }

            /// <summary>
            /// Callback contract for upload-and-check, with four methods. Java method names differ
            /// from the C# ones only in the capitalised first letter.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadAndCheckFileListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadAndCheckFileListenerInvoker")]
            public interface IUploadAndCheckFileListener : IJavaObject, IJavaPeerable
            {
                /// <summary>
                /// Takes no arguments; its signature is "()V".
                /// </summary>
                [global::Android.Runtime.Register("onResetProgressUploadAndCheckFile", "()V", "GetOnResetProgressUploadAndCheckFileHandler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
                void OnResetProgressUploadAndCheckFile();

                [global::Android.Runtime.Register("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadAndCheckFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
                void OnUploadAndCheckFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

                [global::Android.Runtime.Register("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "GetOnUploadAndCheckFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
                void OnUploadAndCheckFileFinish(string jsonResponse);

                /// <summary>
                /// Receives a Java int; the signature "(I)V" passes it by value.
                /// </summary>
                [global::Android.Runtime.Register("updateProgressUploadAndCheckFile", "(I)V", "GetUpdateProgressUploadAndCheckFile_IHandler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadAndCheckFileListenerInvoker, OnBoardingSDK")]
                void UpdateProgressUploadAndCheckFile(int percentage);
            }

            /// <summary>
            /// Callback contract for the plain upload, with the same four method kinds as the
            /// upload-and-check contract.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener$UploadFileListener", "", "Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadFileListenerInvoker")]
            public interface IUploadFileListener : IJavaObject, IJavaPeerable
            {
                [global::Android.Runtime.Register("onResetProgressUploadFile", "()V", "GetOnResetProgressUploadFileHandler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadFileListenerInvoker, OnBoardingSDK")]
                void OnResetProgressUploadFile();

                [global::Android.Runtime.Register("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "GetOnUploadFileError_Lcom_melnodex_dobbackend_library_entities_ErrorCode_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadFileListenerInvoker, OnBoardingSDK")]
                void OnUploadFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode);

                [global::Android.Runtime.Register("onUploadFileFinish", "(Ljava/lang/String;)V", "GetOnUploadFileFinish_Ljava_lang_String_Handler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadFileListenerInvoker, OnBoardingSDK")]
                void OnUploadFileFinish(string jsonResponse);

                /// <summary>
                /// Progress for the plain upload, passed as a Java int.
                /// </summary>
                [global::Android.Runtime.Register("updateProgressUploadFile", "(I)V", "GetUpdateProgressUploadFile_IHandler:Com.Melnodex.Dobbackend.IDoBBackend/IDoBBackendListener/IUploadFileListenerInvoker, OnBoardingSDK")]
                void UpdateProgressUploadFile(int percentage);
            }
        }

        /// <summary>
        /// Wraps a Java object of the outer listener type. With no methods to call, it only
        /// validates the handle and manages the class reference.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$DoBBackendListener", DoNotGenerateAcw = true)]
        internal class IDoBBackendListenerInvoker : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$DoBBackendListener", typeof(IDoBBackendListenerInvoker));

            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            IntPtr class_ref;

            public static global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener>(handle, transfer);
            }

            /// <summary>
            /// Checks the handle against the outer listener class. Any of the nested listener
            /// objects passes only if its Java class also implements this outer type.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.dobbackend.DoBBackend.DoBBackendListener'.");
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Promotes the object's class to a global reference, like the other invokers, even
            /// though no method IDs are looked up here.
            /// </summary>
            public IDoBBackendListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }
        }

        /// <summary>
        /// Java-visible object implementing the method-less outer listener. It has no handlers and
        /// no sender.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListenerImplementor")]
        internal sealed class IDoBBackendListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener
        {

            public IDoBBackendListenerImplementor() : base(
                    global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/dobbackend/DoBBackend_DoBBackendListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance(Handle, "()V");
            }

            /// <summary>
            /// Always true, since this implementor has no handler fields that could ever be set.
            /// </summary>
            internal static bool __IsEmpty(IDoBBackendListenerImplementor value)
            {
                return true;
            }
        }

        /// <summary>
        /// Wraps the Java enum nested in the backend type. The two SuppressMessage attributes only
        /// silence naming analyzers and do not change behaviour.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "XA0004:Use naming conventions prescribed by JNI.NET", Justification = "Enum values can't follow conventions.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "XA0009:Application and library names should not begin with java", Justification = "Legacy support.")]
        [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$Environment", DoNotGenerateAcw = true)]
        public sealed class Environment : global::Java.Lang.Enum
        {
            /// <summary>
            /// Each access reads the Java static field API through JNI and wraps the result;
            /// nothing is cached on the managed side.
            /// </summary>
            [global::Android.Runtime.Register("API")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.Environment Api
            {
                get
                {
                    // The field key is the Java field name, a dot, then the field's JNI type
                    // signature; StaticFields looks the field up by this key.
                    const string __id = "API.Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    // TransferLocalRef hands the local reference from GetObjectValue to the
                    // returned wrapper, so this getter deletes nothing itself.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Reads the Java DEMO constant on every access, in the same way as Api.
            /// </summary>
            [global::Android.Runtime.Register("DEMO")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.Environment Demo
            {
                get
                {
                    const string __id = "DEMO.Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("DES")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.Environment Des
            {
                get
                {
                    const string __id = "DES.Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("PRE")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.Environment Pre
            {
                get
                {
                    const string __id = "PRE.Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("PRO")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.Environment Pro
            {
                get
                {
                    const string __id = "PRO.Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Static peer-member table for the enum class. The constant getters above use it for
            /// field reads, and ValueOf and Values use it for static calls.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$Environment", typeof(Environment));

            /// <summary>
            /// Handle of the enum's Java class, taken from the peer table and not cached
            /// separately.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Unlike the listener invokers, this uses the peer table's class rather than a
            /// per-instance class captured at construction.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so managed code cannot create new constants. Wrappers come only from the
            /// runtime wrapping Java enum objects.
            /// </summary>
            internal Environment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Maps a constant name to its wrapper through Java's valueOf. The name must match
            /// exactly, so "DEMO" yields Demo while "demo" makes Java throw
            /// IllegalArgumentException, which reaches the caller as an exception.
            /// </summary>
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend$Environment;", "")]
            public static unsafe global::Com.Melnodex.Dobbackend.IDoBBackend.Environment ValueOf(string p0)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                // Creates a Java string from the name argument; the finally block below deletes it
                // whether or not valueOf throws.
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Invokes the static Java method through the peer table using the key built
                    // from name and signature.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.Environment>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Runs on both success and exception, so the local string reference is always
                    // released.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Returns every constant in Java declaration order as a new managed array.
            /// </summary>
            [global::Android.Runtime.Register("values", "()[Lcom/melnodex/dobbackend/DoBBackend$Environment;", "")]
            public static unsafe global::Com.Melnodex.Dobbackend.IDoBBackend.Environment[] Values()
            {
                const string __id = "values.()[Lcom/melnodex/dobbackend/DoBBackend$Environment;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray takes ownership of the Java array reference and builds a managed array
                // of wrappers of the requested element type.
                return (global::Com.Melnodex.Dobbackend.IDoBBackend.Environment[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Dobbackend.IDoBBackend.Environment));
            }
        }

        /// <summary>
        /// Wraps the Java enum used as the file kind argument of UploadFile and UploadAndCheckFile.
        /// Its constants are read the same way as Environment's.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "XA0004:Use naming conventions prescribed by JNI.NET", Justification = "Enum values can't follow conventions.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Naming", "XA0009:Application and library names should not begin with java", Justification = "Legacy support.")]
        [global::Android.Runtime.Register("com/melnodex/dobbackend/DoBBackend$TypeFile", DoNotGenerateAcw = true)]
        public sealed class TypeFile : global::Java.Lang.Enum
        {
            /// <summary>
            /// Reads TYPE_CERTIFICATE from Java on every access and returns it wrapped; no wrapper
            /// is cached here.
            /// </summary>
            [global::Android.Runtime.Register("TYPE_CERTIFICATE")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeCertificate
            {
                get
                {
                    const string __id = "TYPE_CERTIFICATE.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java TYPE_FILE_BACK constant, fetched fresh on each access.
            /// </summary>
            [global::Android.Runtime.Register("TYPE_FILE_BACK")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileBack
            {
                get
                {
                    const string __id = "TYPE_FILE_BACK.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_DATA_MRZ")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileDataMrz
            {
                get
                {
                    const string __id = "TYPE_FILE_DATA_MRZ.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_DATA_NFC")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileDataNfc
            {
                get
                {
                    const string __id = "TYPE_FILE_DATA_NFC.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_FRONT")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileFront
            {
                get
                {
                    const string __id = "TYPE_FILE_FRONT.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_PASSPORT")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFilePassport
            {
                get
                {
                    const string __id = "TYPE_FILE_PASSPORT.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_SELFIE")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileSelfie
            {
                get
                {
                    const string __id = "TYPE_FILE_SELFIE.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [global::Android.Runtime.Register("TYPE_FILE_VIDEO_SELFIE")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile TypeFileVideoSelfie
            {
                get
                {
                    const string __id = "TYPE_FILE_VIDEO_SELFIE.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Java UNKNOWN constant. Like the others, it is looked up by name and JNI type
            /// signature.
            /// </summary>
            [global::Android.Runtime.Register("UNKNOWN")]
            public static global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile Unknown
            {
                get
                {
                    const string __id = "UNKNOWN.Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Peer-member table for the TypeFile enum, shared by the constant getters, ValueOf and
            /// Values.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/dobbackend/DoBBackend$TypeFile", typeof(TypeFile));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal constructor that wraps an existing Java TypeFile object; managed code
            /// cannot create new constants.
            /// </summary>
            internal TypeFile(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Looks up a constant by its exact Java name, for example "TYPE_FILE_SELFIE" yields
            /// TypeFileSelfie. The Java string made for the name is deleted in the finally block
            /// even if valueOf throws.
            /// </summary>
            [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend$TypeFile;", "")]
            public static unsafe global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile ValueOf(string p0)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }

            /// <summary>
            /// Fetches all TypeFile constants from Java in declaration order and converts the Java
            /// array into a managed array of wrappers.
            /// </summary>
            [global::Android.Runtime.Register("values", "()[Lcom/melnodex/dobbackend/DoBBackend$TypeFile;", "")]
            public static unsafe global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile[] Values()
            {
                const string __id = "values.()[Lcom/melnodex/dobbackend/DoBBackend$TypeFile;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return (global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Dobbackend.IDoBBackend.TypeFile));
            }
        }
    }

}
