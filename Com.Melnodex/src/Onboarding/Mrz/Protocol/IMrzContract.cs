/*
 * Binds the Java MrzContract contract to C# so each side can call the other. The IPresenter, IView
 * and IProcessImageInteractor interfaces, and the listener interfaces nested in them, each pair
 * with an invoker class that wraps a Java object implementing that interface. For C# calls into
 * Java, an invoker method looks up a method ID once on the object's runtime class, caches it, and
 * then calls through JNI. For Java calls into a C# implementation, static n_ callbacks turn the
 * raw handles into managed peers and forward the call. The runtime reaches these callbacks by the
 * handler names written in each Register attribute. Each invoker holds a global reference to its
 * object's class from construction until Dispose. The two listener implementor classes turn Java
 * callbacks into .NET delegate calls that carry a fixed sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Mrz.Protocol
{
    /// <summary>
    /// The first string ties the interface to the Java type of that name. The third string names
    /// the invoker class the runtime uses when a Java object of this type has to be presented as
    /// IMrzContract.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContractInvoker")]
    public interface IMrzContract : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Lookup data for the Java interface type, built once with the interface's statics.
        /// isInterface marks the name as a Java interface rather than a class. The nested classes
        /// declare their own _members, which hide this one inside them.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/mrz/protocol/MrzContract", typeof(IMrzContract), isInterface: true);

        /// <summary>
        /// Register maps the constant to the Java field of the same name, so C# and Java refer to
        /// the same key text.
        /// </summary>
        [global::Android.Runtime.Register("MRZ_STEP_DATAOBJECT")]
        const global::System.String MrzStepDataobject = (global::System.String) "mrz_step_dataobject";


        /// <summary>
        /// Wraps the Java MrzContract$Companion object. DoNotGenerateAcw means no Java-side class
        /// is produced for this type, so an instance can only wrap an existing Java object through
        /// the internal constructor.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object
        {

            /// <summary>
            /// Resolves to Companion's own _members, the nearer static field, so the handle is the
            /// jclass of MrzContract$Companion and not of the outer interface.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Only wraps an existing handle. transfer decides whether this wrapper takes over the
            /// reference and deletes it later, or leaves it with the caller.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/mrz/protocol/MrzContract$Companion", typeof(Companion));

            /// <summary>
            /// Holds the same text as the interface-level constant and is registered again on the
            /// Companion, so C# code reaches the key from either type. The two literals must be
            /// kept equal by hand.
            /// </summary>
            [global::Android.Runtime.Register("MRZ_STEP_DATAOBJECT")]
            public const global::System.String MrzStepDataobject = (global::System.String) "mrz_step_dataobject";
        }

        /// <summary>
        /// Wraps a Java object that implements MrzContract$Presenter so C# can call it as
        /// IPresenter. The runtime also finds the static Get...Handler methods here by name when
        /// Java calls into a C# IPresenter implementation.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$Presenter", DoNotGenerateAcw = true)]
        internal class IPresenterInvoker : global::Java.Lang.Object, IMrzContract.IPresenter
        {
            /// <summary>
            /// Global reference to the wrapped object's runtime class, not the Presenter interface,
            /// so GetMethodID resolves the implementation's methods. It is valid from the
            /// constructor until Dispose clears it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// jclass of the Presenter interface itself. Validate uses it to check an incoming
            /// object before any instance state exists.
            /// </summary>
            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// One member lookup for the Presenter interface, shared by all invoker instances. Its
            /// ManagedPeerType is IPresenterInvoker, which ThresholdType returns.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/protocol/MrzContract$Presenter", typeof (IPresenterInvoker));

            /// <summary>
            /// Resolves the handle to its managed IPresenter peer through the base lookup. new
            /// hides the base GetObject so callers get the typed interface back directly.
            /// </summary>
            public static new IMrzContract.IPresenter? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IMrzContract.IPresenter> (handle, transfer);
            }

            /// <summary>
            /// Runs as the argument to the base constructor, so a handle whose object does not
            /// implement Presenter throws InvalidCastException before the base class takes
            /// ownership of it. The message names the object's actual Java class, taken from the
            /// instance.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.mrz.protocol.MrzContract.Presenter"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference only if one is held, then zeroes the field so a
            /// repeated Dispose skips the delete. base.Dispose releases the object reference
            /// afterwards.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// By this point Validate has passed, so Handle is a checked Presenter object.
            /// GetObjectClass returns a local reference that is valid only during the current
            /// native frame. It is therefore promoted to a global reference and the local copy is
            /// deleted at once, so it does not take a slot in the local-reference table.
            /// </summary>
            public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Marshaling delegate for Java-to-C# calls of finished. A static field keeps it
            /// reachable, so the garbage collector cannot collect it while native code holds its
            /// function pointer.
            /// </summary>
            static Delegate? cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
#pragma warning disable 0169
            /// <summary>
            /// Called by name from the Register attribute on IPresenter.Finished. The delegate is
            /// built on the first request and reused for every later one.
            /// </summary>
            static Delegate GetFinished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_Handler ()
            {
                if (cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ == null)
                    cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_);
                return cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
            }

            /// <summary>
            /// Runs when Java calls finished on a C#-implemented Presenter. Both object handles
            /// belong to the JNI call frame, so DoNotTransfer leaves their deletion to Java; the
            /// managed peers are then used for the forwarded call.
            /// </summary>
            static void n_Finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode? error = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode> (native_error, JniHandleOwnership.DoNotTransfer)!;
                __this.Finished (error);
            }
#pragma warning restore 0169

            /// <summary>
            /// Per-instance cache for the finished method ID, where IntPtr.Zero means not yet
            /// looked up. It is per instance because different wrapped objects can have different
            /// runtime classes in class_ref.
            /// </summary>
            IntPtr id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
            public unsafe void Finished (global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode? error)
            {
                if (id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ == IntPtr.Zero)
                    id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ = JNIEnv.GetMethodID (class_ref, "finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V");
                // One JValue for each Java parameter, allocated on the stack so a call needs no
                // heap array. The ObErrorCode wrapper contributes its existing Java handle.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (error);
                // Virtual call on the wrapped object. The signature string in the lookup above
                // must match the Java method exactly, or GetMethodID cannot resolve it.
                JNIEnv.CallVoidMethod (Handle, id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_, __args);
            }

            /// <summary>
            /// flashButtonClick uses the same lazy delegate cache as finished. Its native signature
            /// carries only the environment and receiver handles.
            /// </summary>
            static Delegate? cb_flashButtonClick;
#pragma warning disable 0169
            static Delegate GetFlashButtonClickHandler ()
            {
                if (cb_flashButtonClick == null)
                    cb_flashButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FlashButtonClick);
                return cb_flashButtonClick;
            }

            static void n_FlashButtonClick (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                // No arguments are converted; only the receiver handle is turned into its managed
                // IPresenter before the call.
                __this.FlashButtonClick ();
            }
#pragma warning restore 0169

            IntPtr id_flashButtonClick;
            public void FlashButtonClick ()
            {
                if (id_flashButtonClick == IntPtr.Zero)
                    id_flashButtonClick = JNIEnv.GetMethodID (class_ref, "flashButtonClick", "()V");
                // With no parameters there is no JValue array, so the cached ID and the handle are
                // all the call needs.
                JNIEnv.CallVoidMethod (Handle, id_flashButtonClick);
            }

            /// <summary>
            /// Delegate for getGuideFrame. Unlike the void callbacks, its native function returns a
            /// handle, which Java receives as the Rect result.
            /// </summary>
            static Delegate? cb_getGuideFrame_IIF;
#pragma warning disable 0169
            static Delegate GetGetGuideFrame_IIFHandler ()
            {
                if (cb_getGuideFrame_IIF == null)
                    cb_getGuideFrame_IIF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIF_L) n_GetGuideFrame_IIF);
                return cb_getGuideFrame_IIF;
            }

            /// <summary>
            /// The two ints and the float arrive as primitives and need no conversion. The managed
            /// Rect result goes back to Java as a new local reference, which the Java caller owns
            /// after return.
            /// </summary>
            static IntPtr n_GetGuideFrame_IIF (IntPtr jnienv, IntPtr native__this, int previewWidth, int previewHeight, float documentAspectRatio)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.ToLocalJniHandle (__this.GetGuideFrame (previewWidth, previewHeight, documentAspectRatio));
            }
#pragma warning restore 0169

            /// <summary>
            /// Cached getGuideFrame method ID, resolved on first use against the runtime class held
            /// in class_ref.
            /// </summary>
            IntPtr id_getGuideFrame_IIF;
            public unsafe global::Android.Graphics.Rect? GetGuideFrame (int previewWidth, int previewHeight, float documentAspectRatio)
            {
                if (id_getGuideFrame_IIF == IntPtr.Zero)
                    id_getGuideFrame_IIF = JNIEnv.GetMethodID (class_ref, "getGuideFrame", "(IIF)Landroid/graphics/Rect;");
                // Three slots filled in the order of the Java signature. Example: a 1080 by 1920
                // preview with ratio 1.42 puts 1080 in slot 0, 1920 in slot 1 and 1.42 in slot 2;
                // swapping width and height here would silently hand Java the wrong values.
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (previewWidth);
                __args [1] = new JValue (previewHeight);
                __args [2] = new JValue (documentAspectRatio);
                // CallObjectMethod returns a local reference. TransferLocalRef lets the Rect
                // wrapper take it over and delete it, so no local reference is left once the
                // caller drops the wrapper.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Rect> (JNIEnv.CallObjectMethod (Handle, id_getGuideFrame_IIF, __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// The four lifecycle members (create, destroy, pause, resume) repeat one pattern: a
            /// static delegate for Java-to-C# dispatch and a per-instance method ID for C#-to-Java
            /// calls.
            /// </summary>
            static Delegate? cb_onActivityCreate;
#pragma warning disable 0169
            static Delegate GetOnActivityCreateHandler ()
            {
                if (cb_onActivityCreate == null)
                    cb_onActivityCreate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnActivityCreate);
                return cb_onActivityCreate;
            }

            static void n_OnActivityCreate (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnActivityCreate ();
            }
#pragma warning restore 0169

            IntPtr id_onActivityCreate;
            /// <summary>
            /// Forwards straight to the Java Presenter. The wrapper keeps no lifecycle state, so it
            /// neither enforces nor checks the order of the create, resume, pause and destroy
            /// calls.
            /// </summary>
            public void OnActivityCreate ()
            {
                if (id_onActivityCreate == IntPtr.Zero)
                    id_onActivityCreate = JNIEnv.GetMethodID (class_ref, "onActivityCreate", "()V");
                JNIEnv.CallVoidMethod (Handle, id_onActivityCreate);
            }

            static Delegate? cb_onDestroyActivity;
#pragma warning disable 0169
            static Delegate GetOnDestroyActivityHandler ()
            {
                if (cb_onDestroyActivity == null)
                    cb_onDestroyActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDestroyActivity);
                return cb_onDestroyActivity;
            }

            /// <summary>
            /// Only the receiver is converted, with DoNotTransfer, because Java still owns that
            /// reference.
            /// </summary>
            static void n_OnDestroyActivity (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnDestroyActivity ();
            }
#pragma warning restore 0169

            IntPtr id_onDestroyActivity;
            public void OnDestroyActivity ()
            {
                if (id_onDestroyActivity == IntPtr.Zero)
                    id_onDestroyActivity = JNIEnv.GetMethodID (class_ref, "onDestroyActivity", "()V");
                // onDestroyActivity is called on the Java object's own implementation. Dispose of
                // this wrapper is separate and does not follow from this call.
                JNIEnv.CallVoidMethod (Handle, id_onDestroyActivity);
            }

            static Delegate? cb_onPauseActivity;
#pragma warning disable 0169
            static Delegate GetOnPauseActivityHandler ()
            {
                if (cb_onPauseActivity == null)
                    cb_onPauseActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnPauseActivity);
                return cb_onPauseActivity;
            }

            /// <summary>
            /// Entry point for Java calls of onPauseActivity on a C# implementation.
            /// </summary>
            static void n_OnPauseActivity (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnPauseActivity ();
            }
#pragma warning restore 0169

            IntPtr id_onPauseActivity;
            public void OnPauseActivity ()
            {
                // The ID lookup is guarded so GetMethodID runs once per instance; later calls
                // reuse the cached value.
                if (id_onPauseActivity == IntPtr.Zero)
                    id_onPauseActivity = JNIEnv.GetMethodID (class_ref, "onPauseActivity", "()V");
                JNIEnv.CallVoidMethod (Handle, id_onPauseActivity);
            }

            /// <summary>
            /// The native function for this callback takes an int and two array handles, for
            /// requestCode, permissions and grantResults in that order.
            /// </summary>
            static Delegate? cb_onRequestPermisionResult_IarrayLjava_lang_String_arrayI;
#pragma warning disable 0169
            static Delegate GetOnRequestPermisionResult_IarrayLjava_lang_String_arrayIHandler ()
            {
                if (cb_onRequestPermisionResult_IarrayLjava_lang_String_arrayI == null)
                    cb_onRequestPermisionResult_IarrayLjava_lang_String_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnRequestPermisionResult_IarrayLjava_lang_String_arrayI);
                return cb_onRequestPermisionResult_IarrayLjava_lang_String_arrayI;
            }

            /// <summary>
            /// The Java arrays arrive as handles and are copied into new managed arrays. The
            /// managed implementation may change their elements, so afterwards the changes are
            /// copied back into the same Java arrays and the Java caller sees them. An array that
            /// comes out null skips its copy-back.
            /// </summary>
            static void n_OnRequestPermisionResult_IarrayLjava_lang_String_arrayI (IntPtr jnienv, IntPtr native__this, int requestCode, IntPtr native_permissions, IntPtr native_grantResults)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string[]? permissions = (string[]?) JNIEnv.GetArray (native_permissions, JniHandleOwnership.DoNotTransfer, typeof (string));
                int[]? grantResults = (int[]?) JNIEnv.GetArray (native_grantResults, JniHandleOwnership.DoNotTransfer, typeof (int));
                __this.OnRequestPermisionResult (requestCode, permissions, grantResults);
                if (permissions != null)
                    JNIEnv.CopyArray (permissions, native_permissions);
                if (grantResults != null)
                    JNIEnv.CopyArray (grantResults, native_grantResults);
            }
#pragma warning restore 0169

            IntPtr id_onRequestPermisionResult_IarrayLjava_lang_String_arrayI;
            /// <summary>
            /// The managed arrays are copied into new Java arrays for the call, and after Java
            /// returns, element changes are copied back into the caller's arrays. Example:
            /// grantResults {0} that Java sets to {-1} reads {-1} here afterwards.
            /// </summary>
            public unsafe void OnRequestPermisionResult (int requestCode, string[]? permissions, int[]? grantResults)
            {
                if (id_onRequestPermisionResult_IarrayLjava_lang_String_arrayI == IntPtr.Zero)
                    id_onRequestPermisionResult_IarrayLjava_lang_String_arrayI = JNIEnv.GetMethodID (class_ref, "onRequestPermisionResult", "(I[Ljava/lang/String;[I)V");
                IntPtr native_permissions = JNIEnv.NewArray (permissions);
                IntPtr native_grantResults = JNIEnv.NewArray (grantResults);
                JValue* __args = stackalloc JValue [3];
                __args [0] = new JValue (requestCode);
                __args [1] = new JValue (native_permissions);
                __args [2] = new JValue (native_grantResults);
                JNIEnv.CallVoidMethod (Handle, id_onRequestPermisionResult_IarrayLjava_lang_String_arrayI, __args);
                // Copy-back and deletion of the local array references happen only for the arrays
                // the caller passed as non-null.
                if (permissions != null) {
                    JNIEnv.CopyArray (native_permissions, permissions);
                    JNIEnv.DeleteLocalRef (native_permissions);
                }
                if (grantResults != null) {
                    JNIEnv.CopyArray (native_grantResults, grantResults);
                    JNIEnv.DeleteLocalRef (native_grantResults);
                }
            }

            /// <summary>
            /// onResumeActivity follows the same two-way pattern as the other lifecycle members.
            /// </summary>
            static Delegate? cb_onResumeActivity;
#pragma warning disable 0169
            static Delegate GetOnResumeActivityHandler ()
            {
                if (cb_onResumeActivity == null)
                    cb_onResumeActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnResumeActivity);
                return cb_onResumeActivity;
            }

            static void n_OnResumeActivity (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IPresenter? __this = global::Java.Lang.Object.GetObject<IMrzContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnResumeActivity ();
            }
#pragma warning restore 0169

            IntPtr id_onResumeActivity;
            /// <summary>
            /// Looks up the method ID only on the first call, then invokes onResumeActivity on the
            /// wrapped object.
            /// </summary>
            public void OnResumeActivity ()
            {
                if (id_onResumeActivity == IntPtr.Zero)
                    id_onResumeActivity = JNIEnv.GetMethodID (class_ref, "onResumeActivity", "()V");
                JNIEnv.CallVoidMethod (Handle, id_onResumeActivity);
            }
        }
        /// <summary>
        /// Java contract with two methods: processImage, which takes a bitmap, six ints and a
        /// float, and stopProcess, which takes none. Results come back through the nested
        /// IProcessImageListener; the third Register string names the invoker used for Java
        /// instances.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractorInvoker")]
        public interface IProcessImageInteractor : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector points at the static handler in IProcessImageInteractorInvoker.
            /// Arguments are passed by position, so the C# parameter order must stay identical to
            /// the Java signature.
            /// </summary>
            [global::Android.Runtime.Register("processImage", "(Landroid/graphics/Bitmap;IIIIIIF)V", "GetProcessImage_Landroid_graphics_Bitmap_IIIIIIFHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractorInvoker, OnBoardingSDK")]
            void ProcessImage(global::Android.Graphics.Bitmap? originalImage, int cropX, int cropY, int imageWidth, int imageHeight, int cropWidth, int cropHeight, float rotation);

            [global::Android.Runtime.Register("stopProcess", "()V", "GetStopProcessHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractorInvoker, OnBoardingSDK")]
            void StopProcess();

            /// <summary>
            /// Carries the error string from OnErrorProcess to delegate subscribers. The value is
            /// set once in the constructor and can only be read afterwards.
            /// </summary>
            public class ErrorProcessEventArgs : global::System.EventArgs
            {
            
            	public ErrorProcessEventArgs (string error)
            	{
                    this.error = error;
            	}
            	string error;
                public string Error {
                    get { return error; }
                }
            }
            
            /// <summary>
            /// Carries the DocumentResult from OnProcess to subscribers, read-only after
            /// construction like ErrorProcessEventArgs.
            /// </summary>
            public class ProcessEventArgs : global::System.EventArgs
            {
            
            	public ProcessEventArgs (global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult result)
            	{
                    this.result = result;
            	}
            	global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult result;
                public global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult Result {
                    get { return result; }
                }
            }
            
            /// <summary>
            /// A Java-visible listener whose callbacks call C# delegates. The runtime builds the
            /// Java class named in Register, and each Java call lands in OnErrorProcess or
            /// OnProcess, which calls the matching handler with the stored sender.
            /// </summary>
            [global::Android.Runtime.Register("mono/com/melnodex/onboarding/mrz/protocol/MrzContract_ProcessImageInteractor_ProcessImageListenerImplementor")]
            internal sealed class IProcessImageListenerImplementor : global::Java.Lang.Object, IProcessImageInteractor.IProcessImageListener {
            
            	object sender;
            	/// <summary>
            	/// StartCreateInstance runs the Java no-argument constructor and returns a local
            	/// reference, which TransferLocalRef hands to the base class. FinishCreateInstance
            	/// then completes construction once the managed side holds the handle.
            	/// </summary>
            	public IProcessImageListenerImplementor (object sender):
            		base (
            			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/mrz/protocol/MrzContract_ProcessImageInteractor_ProcessImageListenerImplementor", "()V"),
            			JniHandleOwnership.TransferLocalRef)
            	{
            		global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
            		// Reported as sender to every handler, and never changed after construction.
            		this.sender = sender;
            	}
            
            
                #pragma warning disable 0649
            	/// <summary>
            	/// A public delegate field rather than an event, so callers assign it directly.
            	/// When it is null, OnErrorProcess does nothing.
            	/// </summary>
            	public EventHandler<ErrorProcessEventArgs> OnErrorProcessHandler;
                #pragma warning restore 0649
            
            	public void OnErrorProcess (string error)
            	{
            		// Copying the field to a local first means another thread clearing it between
            		// the null test and the call cannot lead to invoking null.
            		var __h = OnErrorProcessHandler;
            		if (__h != null)
            			__h (sender, new ErrorProcessEventArgs (error));
            	}
            
                #pragma warning disable 0649
            	public EventHandler<ProcessEventArgs> OnProcessHandler;
                #pragma warning restore 0649
            
            	public void OnProcess (global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult result)
            	{
            		// Success path with the same local-copy guard. Every call builds a fresh
            		// ProcessEventArgs around the result.
            		var __h = OnProcessHandler;
            		if (__h != null)
            			__h (sender, new ProcessEventArgs (result));
            	}
            
            	/// <summary>
            	/// True only when neither handler is set. Example: both null gives true, while
            	/// setting only OnProcessHandler gives false.
            	/// </summary>
            	internal static bool __IsEmpty (IProcessImageListenerImplementor value)
            	{
            		return value.OnErrorProcessHandler == null && value.OnProcessHandler == null;
            	}
            }
            
            /// <summary>
            /// Java listener with onErrorProcess, which receives a String, and onProcess, which
            /// receives a DocumentResult. Calls from Java on a C# implementation go through the
            /// handlers in IProcessImageListenerInvoker.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor$ProcessImageListener", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractor/IProcessImageListenerInvoker")]
            public interface IProcessImageListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
            {
            	[global::Android.Runtime.Register ("onErrorProcess", "(Ljava/lang/String;)V", "GetOnErrorProcess_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractor/IProcessImageListenerInvoker, OnBoardingSDK")]
            	void OnErrorProcess (string error);
            	[global::Android.Runtime.Register ("onProcess", "(Lcom/melnodex/onboarding/mrz/model/DocumentResult;)V", "GetOnProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_Handler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IProcessImageInteractor/IProcessImageListenerInvoker, OnBoardingSDK")]
            	void OnProcess (global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult result);
            }

            /// <summary>
            /// The same wrapper scheme as IPresenterInvoker, for Java objects that implement
            /// ProcessImageListener.
            /// </summary>
            [global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor$ProcessImageListener", DoNotGenerateAcw=true)]
            internal class IProcessImageListenerInvoker : global::Java.Lang.Object, IProcessImageListener {
            
            	/// <summary>
            	/// Global reference to the listener object's runtime class, taken in the
            	/// constructor and released in Dispose.
            	/// </summary>
            	IntPtr class_ref;
            
            	static IntPtr java_class_ref {
            		get { return _members.JniPeerType.PeerReference.Handle; }
            	}
            
            	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            		get { return _members; }
            	}
            
            	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            	protected override IntPtr ThresholdClass {
            		get { return class_ref; }
            	}
            
            	[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            	protected override global::System.Type ThresholdType {
            		get { return _members.ManagedPeerType; }
            	}
            
            	/// <summary>
            	/// Shared lookup for the ProcessImageListener interface; java_class_ref reads its
            	/// class handle.
            	/// </summary>
            	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor$ProcessImageListener", typeof (IProcessImageListenerInvoker));
            
            	public static new IProcessImageListener GetObject (IntPtr handle, JniHandleOwnership transfer)
            	{
            		return GetObject<IProcessImageListener>(handle, transfer);
            	}
            
            	/// <summary>
            	/// Rejects handles whose object does not implement ProcessImageListener, before the
            	/// base constructor keeps them.
            	/// </summary>
            	static IntPtr Validate (IntPtr handle)
            	{
            		if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
            			throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
            					JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.mrz.protocol.MrzContract.ProcessImageInteractor.ProcessImageListener"));
            		return handle;
            	}
            
            	/// <summary>
            	/// Releases the class reference once and zeroes it before the base class disposes
            	/// the object reference.
            	/// </summary>
            	protected override void Dispose (bool disposing)
            	{
            		if (class_ref != IntPtr.Zero)
            			JNIEnv.DeleteGlobalRef (class_ref);
            		class_ref = IntPtr.Zero;
            		base.Dispose (disposing);
            	}
            
            	/// <summary>
            	/// Promotes the runtime class to a global reference and drops the local one at
            	/// once, the same order as in the other invokers.
            	/// </summary>
            	public IProcessImageListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            	{
            		IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            		class_ref = JNIEnv.NewGlobalRef (local_ref);
            		JNIEnv.DeleteLocalRef (local_ref);
            	}
            
            	/// <summary>
            	/// Static, so the delegate stays alive for as long as native code may call it.
            	/// </summary>
            	static Delegate? cb_onErrorProcess_Ljava_lang_String_;
#pragma warning disable 0169
            	static Delegate GetOnErrorProcess_Ljava_lang_String_Handler ()
            	{
            		if (cb_onErrorProcess_Ljava_lang_String_ == null)
            			cb_onErrorProcess_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnErrorProcess_Ljava_lang_String_);
            		return cb_onErrorProcess_Ljava_lang_String_;
            	}
            
            	/// <summary>
            	/// Converts the jstring into a .NET string before forwarding. The Java string stays
            	/// owned by the caller because of DoNotTransfer.
            	/// </summary>
            	static void n_OnErrorProcess_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            	{
            		IProcessImageInteractor.IProcessImageListener? __this = global::Java.Lang.Object.GetObject<IProcessImageInteractor.IProcessImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            		string? error = JNIEnv.GetString (native_error, JniHandleOwnership.DoNotTransfer)!;
            		__this.OnErrorProcess (error);
            	}
#pragma warning restore 0169
            
            	IntPtr id_onErrorProcess_Ljava_lang_String_;
            	public unsafe void OnErrorProcess (string? error)
            	{
            		if (id_onErrorProcess_Ljava_lang_String_ == IntPtr.Zero)
            			id_onErrorProcess_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onErrorProcess", "(Ljava/lang/String;)V");
            		// NewString makes a Java string as a local reference. It is deleted right
            		// after the call, so repeated calls do not pile up local references.
            		IntPtr native_error = JNIEnv.NewString (error);
            		JValue* __args = stackalloc JValue [1];
            		__args [0] = new JValue (native_error);
            		JNIEnv.CallVoidMethod  (Handle, id_onErrorProcess_Ljava_lang_String_, __args);
            		JNIEnv.DeleteLocalRef (native_error);
            	}
            
            	static Delegate? cb_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_;
#pragma warning disable 0169
            	static Delegate GetOnProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_Handler ()
            	{
            		if (cb_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_ == null)
            			cb_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_);
            		return cb_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_;
            	}
            
            	/// <summary>
            	/// Wraps the DocumentResult handle without taking ownership, then passes it to the
            	/// managed listener.
            	/// </summary>
            	static void n_OnProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
            	{
            		IMrzContract.IProcessImageInteractor.IProcessImageListener? __this = global::Java.Lang.Object.GetObject<IMrzContract.IProcessImageInteractor.IProcessImageListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            		global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult? result = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
            		__this.OnProcess (result);
            	}
#pragma warning restore 0169
            
            	IntPtr id_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_;
            	public unsafe void OnProcess (global::Com.Melnodex.Onboarding.Mrz.Model.DocumentResult? result)
            	{
            		if (id_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_ == IntPtr.Zero)
            			id_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_ = JNIEnv.GetMethodID (class_ref, "onProcess", "(Lcom/melnodex/onboarding/mrz/model/DocumentResult;)V");
            		JValue* __args = stackalloc JValue [1];
            		// Passes the DocumentResult's existing handle, so no new reference is created
            		// and nothing needs deleting after the call.
            		__args [0] = new JValue (result);
            		JNIEnv.CallVoidMethod (Handle, id_onProcess_Lcom_melnodex_onboarding_mrz_model_DocumentResult_, __args);
            	}
            
            }
        }

        /// <summary>
        /// Wraps a Java object implementing ProcessImageInteractor so C# can call processImage and
        /// stopProcess on it. Its static handlers serve the reverse direction.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor", DoNotGenerateAcw = true)]
        internal class IProcessImageInteractorInvoker : global::Java.Lang.Object, IMrzContract.IProcessImageInteractor
        {
            /// <summary>
            /// Runtime class of the wrapped interactor, kept as a global reference for method ID
            /// lookups.
            /// </summary>
            IntPtr class_ref;

            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/protocol/MrzContract$ProcessImageInteractor", typeof (IProcessImageInteractorInvoker));

            /// <summary>
            /// Typed lookup that resolves a handle to its IProcessImageInteractor peer.
            /// </summary>
            public static new IMrzContract.IProcessImageInteractor? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IMrzContract.IProcessImageInteractor> (handle, transfer);
            }

            /// <summary>
            /// The check runs before the base constructor, so an object that does not implement
            /// ProcessImageInteractor is never wrapped.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.mrz.protocol.MrzContract.ProcessImageInteractor"));
                return handle;
            }

            /// <summary>
            /// The global class reference is freed here. The method ID fields keep their values,
            /// but nothing below uses them after Dispose.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Same class-reference setup as the other invokers: take the local reference, promote
            /// it to global, delete the local one.
            /// </summary>
            public IProcessImageInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Delegate whose native function takes, after the environment and receiver, one object
            /// handle, six ints and a float.
            /// </summary>
            static Delegate? cb_processImage_Landroid_graphics_Bitmap_IIIIIIF;
#pragma warning disable 0169
            static Delegate GetProcessImage_Landroid_graphics_Bitmap_IIIIIIFHandler ()
            {
                if (cb_processImage_Landroid_graphics_Bitmap_IIIIIIF == null)
                    cb_processImage_Landroid_graphics_Bitmap_IIIIIIF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIIIIF_V) n_ProcessImage_Landroid_graphics_Bitmap_IIIIIIF);
                return cb_processImage_Landroid_graphics_Bitmap_IIIIIIF;
            }

            /// <summary>
            /// Wraps the Bitmap handle without taking ownership and forwards all eight values, in
            /// order, to the managed implementation.
            /// </summary>
            static void n_ProcessImage_Landroid_graphics_Bitmap_IIIIIIF (IntPtr jnienv, IntPtr native__this, IntPtr native_originalImage, int cropX, int cropY, int imageWidth, int imageHeight, int cropWidth, int cropHeight, float rotation)
            {
                IMrzContract.IProcessImageInteractor? __this = global::Java.Lang.Object.GetObject<IMrzContract.IProcessImageInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Graphics.Bitmap? originalImage = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_originalImage, JniHandleOwnership.DoNotTransfer)!;
                __this.ProcessImage (originalImage, cropX, cropY, imageWidth, imageHeight, cropWidth, cropHeight, rotation);
            }
#pragma warning restore 0169

            IntPtr id_processImage_Landroid_graphics_Bitmap_IIIIIIF;
            public unsafe void ProcessImage (global::Android.Graphics.Bitmap? originalImage, int cropX, int cropY, int imageWidth, int imageHeight, int cropWidth, int cropHeight, float rotation)
            {
                if (id_processImage_Landroid_graphics_Bitmap_IIIIIIF == IntPtr.Zero)
                    id_processImage_Landroid_graphics_Bitmap_IIIIIIF = JNIEnv.GetMethodID (class_ref, "processImage", "(Landroid/graphics/Bitmap;IIIIIIF)V");
                // Eight slots for the bitmap, the six ints and the float. Slots are matched to
                // Java parameters by position, so cropX 10 and cropY 20 must go in slots 1 and 2;
                // exchanging them would move the crop origin.
                JValue* __args = stackalloc JValue [8];
                __args [0] = new JValue (originalImage);
                __args [1] = new JValue (cropX);
                __args [2] = new JValue (cropY);
                __args [3] = new JValue (imageWidth);
                __args [4] = new JValue (imageHeight);
                __args [5] = new JValue (cropWidth);
                __args [6] = new JValue (cropHeight);
                __args [7] = new JValue (rotation);
                JNIEnv.CallVoidMethod (Handle, id_processImage_Landroid_graphics_Bitmap_IIIIIIF, __args);
            }

            /// <summary>
            /// stopProcess takes no arguments, so its delegate carries only the two leading
            /// handles.
            /// </summary>
            static Delegate? cb_stopProcess;
#pragma warning disable 0169
            static Delegate GetStopProcessHandler ()
            {
                if (cb_stopProcess == null)
                    cb_stopProcess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopProcess);
                return cb_stopProcess;
            }

            /// <summary>
            /// Converts only the receiver and forwards the call to the managed interactor.
            /// </summary>
            static void n_StopProcess (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IProcessImageInteractor? __this = global::Java.Lang.Object.GetObject<IMrzContract.IProcessImageInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.StopProcess ();
            }
#pragma warning restore 0169

            IntPtr id_stopProcess;
            /// <summary>
            /// Calls stopProcess on the Java object once the method ID is cached. This wrapper does
            /// not wait for or track any work that processImage started.
            /// </summary>
            public void StopProcess ()
            {
                if (id_stopProcess == IntPtr.Zero)
                    id_stopProcess = JNIEnv.GetMethodID (class_ref, "stopProcess", "()V");
                JNIEnv.CallVoidMethod (Handle, id_stopProcess);
            }
        }

        /// <summary>
        /// Java View contract with one call, finishView, plus the nested ViewListener, which
        /// reports onFlashButtonEnabled and onFlashButtonDisabled.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$View", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IViewInvoker")]
        public interface IView : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.Register("finishView", "()V", "GetFinishViewHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IViewInvoker, OnBoardingSDK")]
            void FinishView();

            /// <summary>
            /// Listener implementor for the View. It uses plain EventHandler with empty EventArgs
            /// because neither callback carries data.
            /// </summary>
            [global::Android.Runtime.Register ("mono/com/melnodex/onboarding/mrz/protocol/MrzContract_View_ViewListenerImplementor")]
            internal sealed class IViewListenerImplementor : global::Java.Lang.Object, IViewListener
            {
                object sender;

                /// <summary>
                /// Creates the Java peer with its no-argument constructor and binds it to this
                /// object, in the same two steps as the interactor's listener implementor.
                /// </summary>
                public IViewListenerImplementor (object sender) :
                    base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/mrz/protocol/MrzContract_View_ViewListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
                {
                    global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                    this.sender = sender;
                }

#pragma warning disable 0649
                public EventHandler OnFlashButtonDisabledHandler;
#pragma warning restore 0649

                public void OnFlashButtonDisabled ()
                {
                    // Reads the field once into a local, so a concurrent reset cannot null it
                    // between the test and the call.
                    var __h = OnFlashButtonDisabledHandler;
                    if (__h != null)
                        __h (sender, new EventArgs ());
                }

#pragma warning disable 0649
                public EventHandler OnFlashButtonEnabledHandler;
#pragma warning restore 0649

                public void OnFlashButtonEnabled ()
                {
                    // A fresh EventArgs is created for each call rather than being shared.
                    var __h = OnFlashButtonEnabledHandler;
                    if (__h != null)
                        __h (sender, new EventArgs ());
                }

                /// <summary>
                /// True only if neither flash handler is set. Setting either one makes it false.
                /// </summary>
                internal static bool __IsEmpty (IViewListenerImplementor value)
                {
                    return value.OnFlashButtonDisabledHandler == null && value.OnFlashButtonEnabledHandler == null;
                }
            }

            /// <summary>
            /// Two callbacks without arguments. The connectors route Java calls on a C#
            /// implementation through IViewListenerInvoker.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IView/IViewListenerInvoker")]
            public interface IViewListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
            {
                [global::Android.Runtime.Register ("onFlashButtonDisabled", "()V", "GetOnFlashButtonDisabledHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IView/IViewListenerInvoker, OnBoardingSDK")]
                void OnFlashButtonDisabled ();

                [global::Android.Runtime.Register ("onFlashButtonEnabled", "()V", "GetOnFlashButtonEnabledHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IView/IViewListenerInvoker, OnBoardingSDK")]
                void OnFlashButtonEnabled ();
            }

            /// <summary>
            /// Wraps a Java ViewListener for calls from C#, and supplies the static handlers for
            /// calls from Java.
            /// </summary>
            [global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener", DoNotGenerateAcw=true)]
            internal class IViewListenerInvoker : global::Java.Lang.Object, IViewListener {

                IntPtr class_ref;

                static IntPtr java_class_ref {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                protected override IntPtr ThresholdClass {
                    get { return class_ref; }
                }

                [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/protocol/MrzContract$View$ViewListener", typeof (IViewListenerInvoker));

                /// <summary>
                /// Resolves a handle to its IViewListener peer, creating a wrapper when needed.
                /// </summary>
                public static new IViewListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
                {
                    return GetObject<IMrzContract.IView.IViewListener>(handle, transfer);
                }

                /// <summary>
                /// Guards the constructor: a handle that is not a ViewListener throws before the
                /// base class keeps it.
                /// </summary>
                static IntPtr Validate (IntPtr handle)
                {
                    if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                        throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.mrz.protocol.MrzContract.View.ViewListener"));
                    return handle;
                }

                protected override void Dispose (bool disposing)
                {
                    if (class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef (class_ref);
                    class_ref = IntPtr.Zero;
                    base.Dispose (disposing);
                }

                /// <summary>
                /// Obtains the runtime class of the listener and keeps it as a global reference for
                /// the two method lookups below.
                /// </summary>
                public IViewListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
                {
                    IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                    class_ref = JNIEnv.NewGlobalRef (local_ref);
                    JNIEnv.DeleteLocalRef (local_ref);
                }

                /// <summary>
                /// The cached delegate is shared by all instances, since the handler is static and
                /// chooses the target from native__this.
                /// </summary>
                static Delegate? cb_onFlashButtonDisabled;
#pragma warning disable 0169
                static Delegate GetOnFlashButtonDisabledHandler ()
                {
                    if (cb_onFlashButtonDisabled == null)
                        cb_onFlashButtonDisabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFlashButtonDisabled);
                    return cb_onFlashButtonDisabled;
                }

                /// <summary>
                /// The receiver is converted with DoNotTransfer and the call is forwarded.
                /// </summary>
                static void n_OnFlashButtonDisabled (IntPtr jnienv, IntPtr native__this)
                {
                    IMrzContract.IView.IViewListener? __this = global::Java.Lang.Object.GetObject<IMrzContract.IView.IViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    __this.OnFlashButtonDisabled ();
                }
#pragma warning restore 0169

                IntPtr id_onFlashButtonDisabled;
                /// <summary>
                /// Resolves onFlashButtonDisabled once per instance, then calls it on the wrapped
                /// listener.
                /// </summary>
                public void OnFlashButtonDisabled ()
                {
                    if (id_onFlashButtonDisabled == IntPtr.Zero)
                        id_onFlashButtonDisabled = JNIEnv.GetMethodID (class_ref, "onFlashButtonDisabled", "()V");
                    JNIEnv.CallVoidMethod (Handle, id_onFlashButtonDisabled);
                }

                static Delegate? cb_onFlashButtonEnabled;
#pragma warning disable 0169
                static Delegate GetOnFlashButtonEnabledHandler ()
                {
                    if (cb_onFlashButtonEnabled == null)
                        cb_onFlashButtonEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnFlashButtonEnabled);
                    return cb_onFlashButtonEnabled;
                }

                /// <summary>
                /// Same dispatch as the disabled callback, for onFlashButtonEnabled.
                /// </summary>
                static void n_OnFlashButtonEnabled (IntPtr jnienv, IntPtr native__this)
                {
                    IMrzContract.IView.IViewListener? __this = global::Java.Lang.Object.GetObject<IMrzContract.IView.IViewListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    __this.OnFlashButtonEnabled ();
                }
#pragma warning restore 0169

                IntPtr id_onFlashButtonEnabled;
                /// <summary>
                /// Uses the per-instance ID cache, so GetMethodID runs only on the first call.
                /// </summary>
                public void OnFlashButtonEnabled ()
                {
                    if (id_onFlashButtonEnabled == IntPtr.Zero)
                        id_onFlashButtonEnabled = JNIEnv.GetMethodID (class_ref, "onFlashButtonEnabled", "()V");
                    JNIEnv.CallVoidMethod (Handle, id_onFlashButtonEnabled);
                }
            }
        }

        /// <summary>
        /// Wraps a Java object implementing MrzContract$View so C# can call finishView on it.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$View", DoNotGenerateAcw = true)]
        internal class IViewInvoker : global::Java.Lang.Object, IMrzContract.IView
        {
            IntPtr class_ref;

            static IntPtr java_class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return class_ref;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/mrz/protocol/MrzContract$View", typeof (IViewInvoker));

            public static new IMrzContract.IView? GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IMrzContract.IView> (handle, transfer);
            }

            /// <summary>
            /// Checks that the object implements View, naming its actual class in the exception
            /// otherwise.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.mrz.protocol.MrzContract.View"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Sets up class_ref, which the finishView lookup below depends on, so it has to be in
            /// place before any call.
            /// </summary>
            public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (local_ref);
                JNIEnv.DeleteLocalRef (local_ref);
            }

            static Delegate? cb_finishView;
#pragma warning disable 0169
            static Delegate GetFinishViewHandler ()
            {
                if (cb_finishView == null)
                    cb_finishView = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_FinishView);
                return cb_finishView;
            }

            /// <summary>
            /// Runs when Java calls finishView on a C# View implementation, and forwards to that
            /// implementation.
            /// </summary>
            static void n_FinishView (IntPtr jnienv, IntPtr native__this)
            {
                IMrzContract.IView? __this = global::Java.Lang.Object.GetObject<IMrzContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.FinishView ();
            }
#pragma warning restore 0169

            IntPtr id_finishView;
            /// <summary>
            /// Looks up finishView on the runtime class on first use, then calls it with no
            /// arguments.
            /// </summary>
            public void FinishView ()
            {
                if (id_finishView == IntPtr.Zero)
                    id_finishView = JNIEnv.GetMethodID (class_ref, "finishView", "()V");
                JNIEnv.CallVoidMethod (Handle, id_finishView);
            }
        }
        /// <summary>
        /// Eight Java methods bound as C# members. Each Register gives the Java name, the JNI
        /// signature, and the IPresenterInvoker handler used when Java calls into a C#
        /// implementation.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/mrz/protocol/MrzContract$Presenter", "", "Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker")]
        public interface IPresenter : global::Android.Runtime.IJavaObject, global::System.IDisposable, IJavaPeerable
        {
            [global::Android.Runtime.Register("finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", "GetFinished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_Handler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void Finished(global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode? error);

            [global::Android.Runtime.Register("flashButtonClick", "()V", "GetFlashButtonClickHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void FlashButtonClick();

            /// <summary>
            /// The result type is nullable, so an implementation may return no Rect.
            /// </summary>
            [global::Android.Runtime.Register("getGuideFrame", "(IIF)Landroid/graphics/Rect;", "GetGetGuideFrame_IIFHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            global::Android.Graphics.Rect? GetGuideFrame(int previewWidth, int previewHeight, float documentAspectRatio);

            [global::Android.Runtime.Register("onActivityCreate", "()V", "GetOnActivityCreateHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void OnActivityCreate();

            [global::Android.Runtime.Register("onDestroyActivity", "()V", "GetOnDestroyActivityHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void OnDestroyActivity();

            [global::Android.Runtime.Register("onPauseActivity", "()V", "GetOnPauseActivityHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void OnPauseActivity();

            /// <summary>
            /// The Java array arguments travel by copy in both directions through the invoker, so
            /// changes to their elements reach the other side only after the call returns.
            /// </summary>
            [global::Android.Runtime.Register("onRequestPermisionResult", "(I[Ljava/lang/String;[I)V", "GetOnRequestPermisionResult_IarrayLjava_lang_String_arrayIHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void OnRequestPermisionResult(int requestCode, string[]? permissions, int[]? grantResults);

            [global::Android.Runtime.Register("onResumeActivity", "()V", "GetOnResumeActivityHandler:Com.Melnodex.Onboarding.Mrz.Protocol.IMrzContract/IPresenterInvoker, OnBoardingSDK")]
            void OnResumeActivity();
        }
    }
}
