/*
 * Binds the Java DocumentIOContract interface, its View and Presenter interfaces, the presenter's
 * listener, and the Kotlin Companion and DefaultImpls classes, so that managed and Java code can
 * call each other through JNI. A managed call on an invoker resolves and caches a JNI method ID on
 * the wrapped object's class, then calls Java. A call from Java enters a static n_ method, which
 * finds the managed peer and calls the interface member. Register connector strings name each
 * Get...Handler, which builds its native delegate once and keeps it in a static field. Each
 * invoker holds a global class reference from construction until Dispose.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Java.Interop;
using Com.Melnodex.Onboarding.Bam2.Entity.Enums;
using Com.Melnodex.Onboarding.Capturer.Entity.Detector;
using Com.Melnodex.Onboarding.Capturer.View.Custom;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Router;
using Com.Melnodex.Onboarding.Speech_synthesizer;

namespace Com.Melnodex.Onboarding.Capturer.Protocol
{
    /// <summary>
    /// Names the Java interface and the managed invoker type. The runtime builds that invoker when
    /// Java hands back an object of this interface that has no managed peer.
    /// </summary>
    [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract", "", "Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContractInvoker")]
    public interface IDocumentIOContract : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Shared JNI member table for the contract. A static field inside an interface needs C# 8
        /// or later.
        /// </summary>
        private static readonly JniPeerMembers _members;

        /// <summary>
        /// These keys are compile-time copies of the Java constants. The Register attribute names
        /// the Java field, but the value is never read from Java, so both sides must be changed
        /// together.
        /// </summary>
        [Android.Runtime.Register("HAS_DOCUMENT_CHECK_EXTRA")]
        public const string HasDocumentCheckExtra = "has_document_check_extra";
        [Android.Runtime.Register("IS_PREVIEW_DOCUMENT")]
        public const string IsPreviewDocument = "is_preview_document";
        [Android.Runtime.Register("DOC_CAPTURE_OBJECT")]
        public const string DocCaptureObject = "doc_capture_object";

        /// <summary>
        /// An interface static constructor runs once, before the first access to one of its
        /// non-const static members. Reading the const keys never triggers it, because their values
        /// are compiled into the calling code.
        /// </summary>
        static IDocumentIOContract()
        {
            // The final true marks the Java type as an interface for the member lookups made
            // through _members.
            _members = new XAPeerMembers("com/melnodex/onboarding/capturer/protocol/DocumentIOContract", typeof(IDocumentIOContract), true);
        }

        /// <summary>
        /// DoNotGenerateAcw: the Java class already exists in the bound library, so no Android
        /// callable wrapper is generated for it.
        /// </summary>
        [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : global::Java.Lang.Object
        {
            /// <summary>
            /// These hold the same values as the constants on the outer interface. Keep the two
            /// sets identical, since callers may use either.
            /// </summary>
            [Android.Runtime.Register("DOC_CAPTURE_OBJECT")]
            public const string DocCaptureObject = "doc_capture_object";
            [Android.Runtime.Register("HAS_DOCUMENT_CHECK_EXTRA")]
            public const string HasDocumentCheckExtra = "has_document_check_extra";
            [Android.Runtime.Register("IS_PREVIEW_DOCUMENT")]
            public const string IsPreviewDocument = "is_preview_document";

            /// <summary>
            /// `new` hides the inherited member. The handle belongs to _members and must not be
            /// released here.
            /// </summary>
            internal static new IntPtr class_ref {
                // This _members is the Companion's own field, declared at the end of the class.
                // Inside the nested type that name hides the interface's private field of the same
                // name.
                get {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Returns the same table that backs class_ref. Member lookups made through this object
            /// therefore target the Companion class rather than the interface.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// ThresholdClass and ThresholdType mark where this bound type sits, so the runtime can
            /// tell it apart from a managed subclass.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// The runtime uses this to wrap an existing Java instance. transfer decides whether
            /// this wrapper takes over the passed reference.
            /// </summary>
            internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Static field initializers run before the type's static members are first used, so it
            /// does not matter that this comes after the properties that read it. The typeof
            /// argument makes ManagedPeerType report Companion itself.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Companion", typeof (IDocumentIOContract.Companion));
        }

        /// <summary>
        /// The third argument is the invoker type the runtime builds when Java hands over a View
        /// object with no managed peer. The slash marks that invoker as nested inside
        /// IDocumentIOContract.
        /// </summary>
        [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$View", "", "Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker")]
        public interface IView : IJavaObject, IDisposable, IJavaPeerable
        {            
            /// <summary>
            /// The third Register argument names the connector method and the type that holds it.
            /// It is looked up by reflection, so it must match the Get...Handler in IViewInvoker
            /// exactly.
            /// </summary>
            [Android.Runtime.Register("onFirstFrame", "(I)V", "GetOnFirstFrame_IHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void OnFirstFrame(int orientation);
            /// <summary>
            /// Java signature (Landroid/graphics/Bitmap;)V means one Bitmap reference and no
            /// result. The invoker sends a null bitmap as a null reference.
            /// </summary>
            [Android.Runtime.Register("onCardDetected", "(Landroid/graphics/Bitmap;)V", "GetOnCardDetected_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void OnCardDetected(Android.Graphics.Bitmap imageCaptured);

            /// <summary>
            /// Takes no arguments and returns nothing. A managed implementer is reached through
            /// n_SetUiToDetectionSuccess, and a Java implementer through the invoker's forwarding
            /// method.
            /// </summary>
            [Android.Runtime.Register("setUiToDetectionSuccess", "()V", "GetSetUiToDetectionSuccessHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void SetUiToDetectionSuccess();
            [Android.Runtime.Register("showCameraButtonInstructions", "()V", "GetShowCameraButtonInstructionsHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void ShowCameraButtonInstructions();
            /// <summary>
            /// J in the JNI signature is a Java long, which matches the 64-bit C# parameter.
            /// </summary>
            [Android.Runtime.Register("onTick", "(J)V", "GetOnTick_JHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void OnTick(long ticks);
            /// <summary>
            /// The DetectionInfo argument crosses as a Java object reference. On calls from Java,
            /// the managed side wraps it without taking ownership.
            /// </summary>
            [Android.Runtime.Register("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "GetOnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void OnEdgeUpdate(DetectionInfo detectionInfo);
            /// <summary>
            /// Has no arguments, so the invoker calls Java without building an argument buffer.
            /// </summary>
            [Android.Runtime.Register("finishView", "()V", "GetFinishViewHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void FinishView();
            /// <summary>
            /// Java exposes only a getter, so the managed property is read-only. Changes go through
            /// ChangeBottomBarFragmentMode.
            /// </summary>
            BottomBarMode BottomBarFragmentMode {
                // The Register sits on the get accessor because Java has only the method
                // getBottomBarFragmentMode. The invoker wraps the returned reference as a
                // BottomBarMode, or returns null when Java returns null.
                [Android.Runtime.Register("getBottomBarFragmentMode", "()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;", "GetGetBottomBarFragmentModeHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
                get;
            }
            /// <summary>
            /// Bound as a method, not as a property setter, because the Java name does not follow
            /// the set prefix. The mode reference is passed as is, null included.
            /// </summary>
            [Android.Runtime.Register("changeBottomBarFragmentMode", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V", "GetChangeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void ChangeBottomBarFragmentMode(BottomBarMode bottomBarMode);
            /// <summary>
            /// The leading underscore exists only on the managed side, and Java sees
            /// fragmentActive. The connector "Get_FragmentActive..." must match the method at 1001
            /// character for character.
            /// </summary>
            [Android.Runtime.Register("fragmentActive", "(Landroid/graphics/Bitmap;)V", "Get_FragmentActive_Landroid_graphics_Bitmap_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void _FragmentActive(Android.Graphics.Bitmap imageCaptured);
            /// <summary>
            /// View and the listener both declare onUploadFinish. Each Register points to its own
            /// invoker's GetOnUploadFinishHandler, so the two must keep separate handlers.
            /// </summary>
            [Android.Runtime.Register("onUploadFinish", "()V", "GetOnUploadFinishHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IViewInvoker, OnBoardingSDK")]
            void OnUploadFinish();
        }

        /// <summary>
        /// Names the Presenter invoker that the runtime builds around Java Presenter objects
        /// without a managed peer. Every connector string in this interface points into that
        /// invoker.
        /// </summary>
        [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter", "", "Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker")]
        public interface IPresenter : IJavaObject, IDisposable, IJavaPeerable
        {            
            /// <summary>
            /// The Java name string, not the managed name, decides the binding. It must match the
            /// Java method as spelled, here and in the lookup at 654.
            /// </summary>
            [Android.Runtime.Register("onCrateActivity", "()V", "GetOnCrateActivityHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void OnCrateActivity();
            /// <summary>
            /// onStartActivity, onPauseActivity, onDestroyActivity and onFinishActivity share the
            /// ()V shape of onCrateActivity. Each has its own connector, delegate field and cached
            /// method ID, so one can be renamed without touching the others.
            /// </summary>
            [Android.Runtime.Register("onStartActivity", "()V", "GetOnStartActivityHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void OnStartActivity();
            [Android.Runtime.Register("onPauseActivity", "()V", "GetOnPauseActivityHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void OnPauseActivity();
            [Android.Runtime.Register("onDestroyActivity", "()V", "GetOnDestroyActivityHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void OnDestroyActivity();
            [Android.Runtime.Register("onFinishActivity", "()V", "GetOnFinishActivityHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void OnFinishActivity();
            /// <summary>
            /// The order in the signature matters: ObEvents comes first and java.lang.String
            /// second, matching the managed parameters. The invoker converts description into a new
            /// Java string on every call.
            /// </summary>
            [Android.Runtime.Register("sendBAMEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", "GetSendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void SendBAMEvent(ObEvents e, string description);
            /// <summary>
            /// startTimer and stopTimer carry no arguments. The managed binding keeps no timer
            /// state, so any timing lives in the implementing object.
            /// </summary>
            [Android.Runtime.Register("startTimer", "()V", "GetStartTimerHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void StartTimer();
            [Android.Runtime.Register("stopTimer", "()V", "GetStopTimerHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void StopTimer();  
            /// <summary>
            /// The two Java overloads named finished are kept apart only by their JNI signatures,
            /// "()V" and the ObErrorCode form. Each has its own connector, delegate and cached
            /// method ID.
            /// </summary>
            [Android.Runtime.Register("finished", "()V", "GetFinishedHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void Finished();
            /// <summary>
            /// A null error still selects this overload and reaches Java as null; see 632.
            /// </summary>
            [Android.Runtime.Register("finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", "GetFinished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void Finished(ObErrorCode error);
            /// <summary>
            /// The nested Java class is written SpeechSynthesizer$VoiceStep in the signature and
            /// SpeechSynthesizer.VoiceStep in the managed type. Both must keep naming the same
            /// class.
            /// </summary>
            [Android.Runtime.Register("speech", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "GetSpeech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void Speech(SpeechSynthesizer.VoiceStep voiceStep);  
            /// <summary>
            /// The getter and setter each carry their own Register because Java sees two methods.
            /// Values cross as plain int with no range check on the managed side.
            /// </summary>
            int FrameOrientation {
                [Android.Runtime.Register("getFrameOrientation", "()I", "GetGetFrameOrientationHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                get;
                [Android.Runtime.Register("setFrameOrientation", "(I)V", "GetSetFrameOrientation_IHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                set;
            }
            /// <summary>
            /// Same shape as FrameOrientation: two Java methods bound as one int property, with no
            /// check on the value.
            /// </summary>
            int InteractiveMessageType {
                [Android.Runtime.Register("getInteractiveMessageType", "()I", "GetGetInteractiveMessageTypeHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                get;
                [Android.Runtime.Register("setInteractiveMessageType", "(I)V", "GetSetInteractiveMessageType_IHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                set;
            }
            /// <summary>
            /// Read-only here. Kotlin keeps a default body in DefaultImpls.getObRouter, but the C#
            /// interface declares no body, so every C# implementer must supply this property
            /// itself.
            /// </summary>
            ObRouter ObRouter {
                // The invoker adopts the local reference Java returns and gives null when Java
                // returns null. No router is cached on the managed side.
                [Android.Runtime.Register("getObRouter", "()Lcom/melnodex/onboarding/commons/router/ObRouter;", "GetGetObRouterHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                get;
            }
            /// <summary>
            /// Bound from getCapturedImage and setCapturedImage with JNI type Z, so the value
            /// crosses as a Java boolean.
            /// </summary>
            bool CapturedImage {
                [Android.Runtime.Register("getCapturedImage", "()Z", "GetGetCapturedImageHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                get;
                [Android.Runtime.Register("setCapturedImage", "(Z)V", "GetSetCapturedImage_ZHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                set;
            }
            /// <summary>
            /// The property name follows the Java getter getDocummentScanner as spelled. Changing
            /// only the managed name or only the string breaks the lookup at 465.
            /// </summary>
            DocumentScanner DocummentScanner {
                // Java declares only getDocummentScanner, so the property has a getter and no
                // setter.
                [Android.Runtime.Register("getDocummentScanner", "()Lcom/melnodex/onboarding/capturer/view/custom/DocumentScanner;", "GetGetDocummentScannerHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
                get;
            }
            /// <summary>
            /// Same ()V shape as the lifecycle methods. The invoker resolves it by the Java name
            /// sendEvidence on the first call.
            /// </summary>
            [Android.Runtime.Register("sendEvidence", "()V", "GetSendEvidenceHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenterInvoker, OnBoardingSDK")]
            void SendEvidence();

            /// <summary>
            /// Callback interface for upload progress. C# code can attach to it through the
            /// implementor below instead of writing its own Java.Lang.Object subclass.
            /// </summary>
            [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener", "", "Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenter/ICardIOActivityPresenterListenerInvoker")]
            public interface ICardIOActivityPresenterListener : IJavaObject, IDisposable, IJavaPeerable
            {
                /// <summary>
                /// Each progress value is a plain Java int. In the implementor it reaches
                /// UpdateProgressEventArgs unchanged.
                /// </summary>
                [Android.Runtime.Register("onUpdateProgress", "(I)V", "GetOnUpdateProgress_IHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenter/ICardIOActivityPresenterListenerInvoker, OnBoardingSDK")]
                void OnUpdateProgress(int percentage);
                /// <summary>
                /// This connector names the listener invoker, not IViewInvoker. The type after the
                /// colon is what sends each of the two onUploadFinish bindings to its own handler
                /// method.
                /// </summary>
                [Android.Runtime.Register("onUploadFinish", "()V", "GetOnUploadFinishHandler:Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract/IPresenter/ICardIOActivityPresenterListenerInvoker, OnBoardingSDK")]
                void OnUploadFinish();
            }

            /// <summary>
            /// Immutable carrier for the value given to onUpdateProgress. Nothing checks its range;
            /// it holds whatever Java sent.
            /// </summary>
            public class UpdateProgressEventArgs : EventArgs
            {
                /// <summary>
                /// Stores the value Java sent. The object cannot be changed afterwards, because
                /// only a getter is exposed.
                /// </summary>
                public UpdateProgressEventArgs(int percentage)
                {
                    this.percentage = percentage;
                }
                private int percentage;
                public int Percentage { get { return percentage; } }
            }

            /// <summary>
            /// The Java-side class is generated under the mono/ package name in the Register. It
            /// forwards both callbacks to the handler fields below.
            /// </summary>
            [global::Android.Runtime.Register("mono/com/melnodex/onboarding/capturer/protocol/DocumentIOContract_Presenter_CardIOActivityPresenterListenerImplementor")]
            internal sealed class ICardIOActivityPresenterListenerImplementor : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener
            {
                /// <summary>
                /// Handed to every handler as the sender argument. It is a plain managed object and
                /// never crosses into Java.
                /// </summary>
                object sender;

                /// <summary>
                /// StartCreateInstance allocates the Java object for its no-argument constructor.
                /// The base constructor takes over that local reference.
                /// </summary>
                public ICardIOActivityPresenterListenerImplementor(object sender)
                    : base(
                        global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/melnodex/onboarding/capturer/protocol/DocumentIOContract_Presenter_CardIOActivityPresenterListenerImplementor", "()V"),
                        JniHandleOwnership.TransferLocalRef)
                {
                    // FinishCreateInstance runs the Java constructor once the managed peer exists,
                    // so Java code in that constructor already finds this object.
                    global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
                    // sender becomes the first argument every handler receives. It is assigned
                    // only after the Java constructor has run.
                    this.sender = sender;
                }

                /// <summary>
                /// Runs when Java calls onUpdateProgress on the Java-side implementor class. It
                /// raises OnUpdateProgressHandler with a new UpdateProgressEventArgs that holds the
                /// same percentage.
                /// </summary>
                public void OnUpdateProgress(int percentage)
                {
                    // The field is copied to a local first. A handler cleared on another thread
                    // between the check and the call then cannot cause a NullReferenceException.
                    EventHandler<UpdateProgressEventArgs> __h = OnUpdateProgressHandler;
                    // With no handler attached, the callback from Java is dropped silently.
                    if (__h != null) __h(sender, new UpdateProgressEventArgs(percentage));
                }

                /// <summary>
                /// Follows the same copy-then-check pattern as OnUpdateProgress. Each call builds a
                /// new EventArgs instance, which carries no data.
                /// </summary>
                public void OnUploadFinish()
                {
                    EventHandler __h = OnUploadFinishHandler;
                    if (__h != null) __h(sender, new EventArgs());
                }

                /// <summary>
                /// These are plain public delegate fields, not events. += adds a handler, while =
                /// replaces every handler attached before.
                /// </summary>
                public EventHandler<UpdateProgressEventArgs> OnUpdateProgressHandler;

                /// <summary>
                /// Read once per callback into a local. Replacing the field while a callback runs
                /// affects only later calls.
                /// </summary>
                public EventHandler OnUploadFinishHandler;

                /// <summary>
                /// Returns true only when neither callback has a handler. value must not be null,
                /// or the field access throws.
                /// </summary>
                internal static bool __IsEmpty(ICardIOActivityPresenterListenerImplementor value)
                {
                    // The && short-circuits, so the finish handler is only read when no progress
                    // handler is set. For example, with only OnUploadFinishHandler set this
                    // returns false.
                    return value.OnUpdateProgressHandler == null && value.OnUploadFinishHandler == null;
                }
            }

            /// <summary>
            /// Kotlin compiles interface default bodies into this static class. Its getObRouter
            /// takes the presenter explicitly as the first argument.
            /// </summary>
            [global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$DefaultImpls", DoNotGenerateAcw=true)]
            public sealed class DefaultImpls : global::Java.Lang.Object {

                /// <summary>
                /// Reads the DefaultImpls table declared at the end of this class, which hides the
                /// interface field of the same name.
                /// </summary>
                internal static new IntPtr class_ref {
                    get {
                        return _members.JniPeerType.PeerReference.Handle;
                    }
                }

                /// <summary>
                /// Member lookups made through this object use the DefaultImpls class, not the
                /// Presenter interface.
                /// </summary>
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                protected override IntPtr ThresholdClass {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Only the runtime builds instances, each around an existing Java handle.
                /// </summary>
                internal DefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

                /// <summary>
                /// The connector is empty because the method is static and Java never calls back
                /// into it.
                /// </summary>
                [global::Android.Runtime.Register ("getObRouter", "(Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter;)Lcom/melnodex/onboarding/commons/router/ObRouter;", "")]
                public static unsafe global::Com.Melnodex.Onboarding.Commons.Router.ObRouter GetObRouter (IDocumentIOContract.IPresenter @this) {
                    // The finally block runs on every path, including when the JNI call throws, so
                    // @this is kept alive in that case too.
                    try {
                        // One slot is enough for the single Presenter argument. The buffer lives
                        // on the stack and ends with the method.
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        // A null @this is passed to Java as a null reference.
                        __args [0] = new JniArgumentValue ((@this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @this).Handle);
                        // The key joins the Java name and the JNI signature with a dot.
                        // StaticMethods resolves the static method from that key on the
                        // DefaultImpls class, and the call returns its result as a local
                        // reference.
                        var __rm = _members.StaticMethods.InvokeObjectMethod ("getObRouter.(Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter;)Lcom/melnodex/onboarding/commons/router/ObRouter;", __args);
                        // TransferLocalRef makes the returned wrapper own and free the local
                        // reference. A null Java result gives null.
                        return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Router.ObRouter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    } finally {
                        // GC.KeepAlive keeps @this reachable until the JNI call returns. Without
                        // it the collector could finalize the wrapper and release its Java
                        // reference while the raw handle in __args is still in use.
                        GC.KeepAlive (@this);
                    }
                }

                /// <summary>
                /// typeof names DefaultImpls, so ManagedPeerType reports it. The Java name uses $
                /// once for each level of nesting.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$DefaultImpls", typeof (IDocumentIOContract.IPresenter.DefaultImpls));
            }

            /// <summary>
            /// Registered under the listener interface's Java name, so the runtime picks this class
            /// to wrap listener objects from Java that have no managed peer.
            /// </summary>
            [global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener", DoNotGenerateAcw=true)]
            internal class ICardIOActivityPresenterListenerInvoker : global::Java.Lang.Object, IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener {
                /// <summary>
                /// This is the interface's own class and is used only by Validate. class_ref below
                /// is the concrete class of the wrapped instance.
                /// </summary>
                static IntPtr java_class_ref {
                    // The handle of the interface class itself, owned by _members. Dispose does
                    // not delete it.
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                /// <summary>
                /// Global reference to the concrete runtime class. It is owned by this invoker and
                /// released in Dispose.
                /// </summary>
                IntPtr class_ref;

                /// <summary>
                /// Shared by all listener invokers. Per-instance data lives in class_ref and in the
                /// cached method IDs.
                /// </summary>
                public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                    get { return _members; }
                }

                protected override IntPtr ThresholdClass {
                    // Returns the class cached at construction, or zero after Dispose.
                    get { return class_ref; }
                }

                protected override global::System.Type ThresholdType {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Returns the existing managed peer for handle when there is one, otherwise builds
                /// a wrapper. transfer decides who frees the reference.
                /// </summary>
                public static IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener GetObject (IntPtr handle, JniHandleOwnership transfer)
                {
                    return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener> (handle, transfer);
                }

                /// <summary>
                /// Runs before the base constructor, so it can only use static state. That is why
                /// java_class_ref is static.
                /// </summary>
                static IntPtr Validate (IntPtr handle)
                {
                    // IsInstanceOf accepts any Java class that implements the listener interface,
                    // including subclasses of such a class.
                    if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                        throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.protocol.DocumentIOContract.Presenter.CardIOActivityPresenterListener"));
                    // Returned unchanged so that the check can sit inline in the base-constructor
                    // call.
                    return handle;
                }

                protected override void Dispose (bool disposing)
                {
                    // The global class reference is deleted once. Zeroing it afterwards makes a
                    // second Dispose a no-op instead of deleting an already freed reference.
                    if (this.class_ref != IntPtr.Zero)
                        JNIEnv.DeleteGlobalRef (this.class_ref);

                    this.class_ref = IntPtr.Zero;
                    // The base disposal runs last, after the class reference is gone. From here on
                    // ThresholdClass returns IntPtr.Zero.
                    base.Dispose (disposing);
                }

                /// <summary>
                /// Validate runs as the base-constructor argument. A handle of the wrong Java type
                /// therefore throws InvalidCastException before this invoker is built around it.
                /// </summary>
                public ICardIOActivityPresenterListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
                {
                    // GetObjectClass yields the runtime class of the wrapped object, not the
                    // interface. The method IDs below are resolved against that class and cached
                    // on this invoker.
                    var lrefc = JNIEnv.GetObjectClass (Handle);
                    // The class is promoted to a global reference because a local one becomes
                    // invalid when the current native frame returns, while method lookups happen
                    // on later calls.
                    class_ref = JNIEnv.NewGlobalRef (lrefc);
                    // The local class reference is freed right away. Otherwise each invoker built
                    // inside one long native frame would hold a slot in the local reference table
                    // until that frame ends.
                    JNIEnv.DeleteLocalRef (lrefc);
                }

                /// <summary>
                /// Delegates are kept in static fields so the function pointer handed to Java stays
                /// reachable. A collected delegate would leave Java calling into freed memory on
                /// the next callback.
                /// </summary>
                static Delegate cb_onUpdateProgress_I;
#pragma warning disable 0169
                /// <summary>
                /// The runtime finds this method by name through the connector string in the
                /// Register at 158. Renaming either side breaks native registration at runtime, and
                /// the compiler does not catch it.
                /// </summary>
                static Delegate GetOnUpdateProgress_IHandler ()
                {
                    // Built on the first request and reused. Later requests return the cached
                    // delegate, so repeated registrations reuse one function pointer.
                    if (cb_onUpdateProgress_I == null)
                        cb_onUpdateProgress_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnUpdateProgress_I);
                    return cb_onUpdateProgress_I;
                }

                /// <summary>
                /// Java-to-managed entry point. It uses DoNotTransfer because native__this is a
                /// local reference owned by the calling Java frame, so the wrapper must not delete
                /// it.
                /// </summary>
                static void n_OnUpdateProgress_I (IntPtr jnienv, IntPtr native__this, int percentage)
                {
                    // native__this is the Java object that onUpdateProgress was called on.
                    // GetObject maps it back to the managed object registered for it, or wraps it
                    // in an invoker.
                    global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    // Dispatches through the interface, so a managed implementer such as
                    // ICardIOActivityPresenterListenerImplementor receives the call.
                    __this.OnUpdateProgress (percentage);
                }

                /// <summary>
                /// Zero until the first OnUpdateProgress call. It is kept per instance because it
                /// is resolved against this object's own class.
                /// </summary>
                IntPtr id_onUpdateProgress_I;
                public unsafe void OnUpdateProgress (int percentage)
                {
                    // The method ID is resolved on first call and cached per instance. Zero means
                    // it has not been looked up yet.
                    if (id_onUpdateProgress_I == IntPtr.Zero)
                        id_onUpdateProgress_I = JNIEnv.GetMethodID (class_ref, "onUpdateProgress", "(I)V");
                    // Java reads the argument array only during the call, so a stack buffer that
                    // ends with the method is enough.
                    JValue* __args = stackalloc JValue [1];
                    // A primitive int travels in the JValue as-is, so there is no reference to
                    // create or free.
                    __args [0] = new JValue (percentage);
                    // Dispatch on the Java side is virtual, so the object's own onUpdateProgress
                    // body runs, whichever class implements it.
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUpdateProgress_I, __args);
                }

                /// <summary>
                /// Stays null until the runtime first asks for the onUploadFinish handler of the
                /// listener interface.
                /// </summary>
                static Delegate cb_onUploadFinish;
#pragma warning disable 0169
                /// <summary>
                /// The connector on the listener's OnUploadFinish names this method on this class.
                /// The IViewInvoker method with the same name serves the View interface.
                /// </summary>
                static Delegate GetOnUploadFinishHandler ()
                {
                    if (cb_onUploadFinish == null)
                        cb_onUploadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUploadFinish);
                    return cb_onUploadFinish;
                }

                /// <summary>
                /// Entry point from Java for the listener's onUploadFinish. Apart from the
                /// environment and the target object, it receives no arguments.
                /// </summary>
                static void n_OnUploadFinish (IntPtr jnienv, IntPtr native__this)
                {
                    global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                    __this.OnUploadFinish ();
                }

                /// <summary>
                /// Resolved lazily, like id_onUpdateProgress_I. The ()V signature matches the
                /// interface declaration.
                /// </summary>
                IntPtr id_onUploadFinish;
                public void OnUploadFinish ()
                {
                    if (id_onUploadFinish == IntPtr.Zero)
                        id_onUploadFinish = JNIEnv.GetMethodID (class_ref, "onUploadFinish", "()V");
                    // With no arguments, CallVoidMethod is called without a JValue buffer.
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUploadFinish);
                }

                /// <summary>
                /// Typed with the listener invoker, so ManagedPeerType and ThresholdType report
                /// ICardIOActivityPresenterListenerInvoker.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener", typeof (IDocumentIOContract.IPresenter.ICardIOActivityPresenterListenerInvoker));
            }
        }

        /// <summary>
        /// Wraps Java Presenter objects that have no managed peer. Each managed member resolves its
        /// Java method on first use, and each n_ method lets Java call into a managed implementer.
        /// </summary>
        [Android.Runtime.Register("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter", DoNotGenerateAcw = true)]
        internal class IPresenterInvoker : Java.Lang.Object, IDocumentIOContract.IPresenter
        {
            /// <summary>
            /// The Presenter interface class from _members, used only by Validate. Calls on a
            /// wrapped object use class_ref instead.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Global reference to the wrapped object's concrete class. It is created in the
            /// constructor and deleted in Dispose, and every method ID below is resolved against
            /// it.
            /// </summary>
            IntPtr class_ref;

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            /// <summary>
            /// Reports the concrete class held in class_ref, which is zero after Dispose.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Returns the existing managed peer when the handle already has one, so a managed
            /// Presenter implementer comes back as itself and not as an invoker.
            /// </summary>
            public static IDocumentIOContract.IPresenter GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException when the object does not implement Presenter. The
            /// message names the actual Java class of the handle.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.protocol.DocumentIOContract.Presenter"));
                return handle;
            }

            /// <summary>
            /// Deletes the class global reference at most once, then lets the base class release
            /// the object handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);

                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Validate runs first, as the base-constructor argument, so no class reference is ever
            /// taken for a handle of the wrong type.
            /// </summary>
            public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // Handle is usable here because the base constructor has already adopted the
                // validated handle.
                var lrefc = JNIEnv.GetObjectClass (Handle);
                // A global reference keeps the class from being unloaded, and under JNI rules that
                // also keeps the cached method IDs valid.
                class_ref = JNIEnv.NewGlobalRef (lrefc);
                // Once the global copy exists, the local reference is no longer needed.
                JNIEnv.DeleteLocalRef (lrefc);
            }

            /// <summary>
            /// Cached delegate for Java calls into getCapturedImage. It is null until
            /// GetGetCapturedImageHandler first runs.
            /// </summary>
            static Delegate cb_getCapturedImage;
#pragma warning disable 0169
            /// <summary>
            /// Named in the connector string of the CapturedImage getter. The setter has its own
            /// handler and its own delegate.
            /// </summary>
            static Delegate GetGetCapturedImageHandler ()
            {
                if (cb_getCapturedImage == null)
                    cb_getCapturedImage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCapturedImage);
                return cb_getCapturedImage;
            }

            /// <summary>
            /// Returns the managed implementation's value to Java as a jboolean.
            /// </summary>
            static bool n_GetCapturedImage (IntPtr jnienv, IntPtr native__this)
            {
                // Wraps the caller without owning its reference, then reads the property through
                // the interface, so the managed implementer's getter runs.
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.CapturedImage;
            }

            static Delegate cb_setCapturedImage_Z;
#pragma warning disable 0169
            static Delegate GetSetCapturedImage_ZHandler ()
            {
                if (cb_setCapturedImage_Z == null)
                    cb_setCapturedImage_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetCapturedImage_Z);
                return cb_setCapturedImage_Z;
            }

            /// <summary>
            /// Called from Java for setCapturedImage(Z). value is the Java boolean, already
            /// converted to bool.
            /// </summary>
            static void n_SetCapturedImage_Z (IntPtr jnienv, IntPtr native__this, bool value)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.CapturedImage = value;
            }

            /// <summary>
            /// The getter and the setter each cache their own method ID, because Java sees two
            /// distinct methods.
            /// </summary>
            IntPtr id_getCapturedImage;
            IntPtr id_setCapturedImage_Z;
            /// <summary>
            /// Both accessors call into Java on every access. Only the method IDs are cached.
            /// </summary>
            public unsafe bool CapturedImage {
                get {
                    if (id_getCapturedImage == IntPtr.Zero)
                        id_getCapturedImage = JNIEnv.GetMethodID (class_ref, "getCapturedImage", "()Z");
                    // CallBooleanMethod is used because the signature's return type is Z.
                    return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_getCapturedImage);
                }
                set {
                    if (id_setCapturedImage_Z == IntPtr.Zero)
                        id_setCapturedImage_Z = JNIEnv.GetMethodID (class_ref, "setCapturedImage", "(Z)V");
                    // One slot holds the boolean argument, which JValue stores as a Java boolean.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setCapturedImage_Z, __args);
                }
            }

            /// <summary>
            /// Delegate for Java calls into getDocummentScanner. Its name follows the Java
            /// spelling.
            /// </summary>
            static Delegate cb_getDocummentScanner;
#pragma warning disable 0169
            static Delegate GetGetDocummentScannerHandler ()
            {
                if (cb_getDocummentScanner == null)
                    cb_getDocummentScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDocummentScanner);
                return cb_getDocummentScanner;
            }

            /// <summary>
            /// Returns an IntPtr because the Java method returns an object reference.
            /// </summary>
            static IntPtr n_GetDocummentScanner (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // ToLocalJniHandle returns a new local reference that Java owns once this returns.
                // A null managed result becomes a null reference.
                return JNIEnv.ToLocalJniHandle (__this.DocummentScanner);
            }

            IntPtr id_getDocummentScanner;
            /// <summary>
            /// Each read calls Java and wraps the returned DocumentScanner reference. It returns
            /// null when Java returns null.
            /// </summary>
            public Com.Melnodex.Onboarding.Capturer.View.Custom.DocumentScanner DocummentScanner {
                get {
                    if (id_getDocummentScanner == IntPtr.Zero)
                        id_getDocummentScanner = JNIEnv.GetMethodID (class_ref, "getDocummentScanner", "()Lcom/melnodex/onboarding/capturer/view/custom/DocumentScanner;");
                    // Same ownership rule as 239: the wrapper adopts the returned local reference
                    // and releases it.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.View.Custom.DocumentScanner> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getDocummentScanner), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// getFrameOrientation and setFrameOrientation are bound as separate native methods
            /// with separate delegates, even though they share one property.
            /// </summary>
            static Delegate cb_getFrameOrientation;
#pragma warning disable 0169
            static Delegate GetGetFrameOrientationHandler ()
            {
                if (cb_getFrameOrientation == null)
                    cb_getFrameOrientation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFrameOrientation);
                return cb_getFrameOrientation;
            }

            static int n_GetFrameOrientation (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.FrameOrientation;
            }

            static Delegate cb_setFrameOrientation_I;
#pragma warning disable 0169
            static Delegate GetSetFrameOrientation_IHandler ()
            {
                if (cb_setFrameOrientation_I == null)
                    cb_setFrameOrientation_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFrameOrientation_I);
                return cb_setFrameOrientation_I;
            }

            /// <summary>
            /// Java passes the new orientation as a plain int, and it is handed to the managed
            /// setter with no conversion.
            /// </summary>
            static void n_SetFrameOrientation_I (IntPtr jnienv, IntPtr native__this, int orientation)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.FrameOrientation = orientation;
            }

            IntPtr id_getFrameOrientation;
            IntPtr id_setFrameOrientation_I;
            /// <summary>
            /// Each get calls getFrameOrientation on the Java object and each set calls
            /// setFrameOrientation. No value is kept on the managed side.
            /// </summary>
            public unsafe int FrameOrientation {
                get {
                    if (id_getFrameOrientation == IntPtr.Zero)
                        id_getFrameOrientation = JNIEnv.GetMethodID (class_ref, "getFrameOrientation", "()I");
                    return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getFrameOrientation);
                }
                set {
                    if (id_setFrameOrientation_I == IntPtr.Zero)
                        id_setFrameOrientation_I = JNIEnv.GetMethodID (class_ref, "setFrameOrientation", "(I)V");
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setFrameOrientation_I, __args);
                }
            }

            /// <summary>
            /// InteractiveMessageType follows the FrameOrientation pattern, with its own delegates
            /// and method IDs.
            /// </summary>
            static Delegate cb_getInteractiveMessageType;
#pragma warning disable 0169
            static Delegate GetGetInteractiveMessageTypeHandler ()
            {
                if (cb_getInteractiveMessageType == null)
                    cb_getInteractiveMessageType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInteractiveMessageType);
                return cb_getInteractiveMessageType;
            }

            static int n_GetInteractiveMessageType (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.InteractiveMessageType;
            }

            static Delegate cb_setInteractiveMessageType_I;
#pragma warning disable 0169
            static Delegate GetSetInteractiveMessageType_IHandler ()
            {
                if (cb_setInteractiveMessageType_I == null)
                    cb_setInteractiveMessageType_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetInteractiveMessageType_I);
                return cb_setInteractiveMessageType_I;
            }

            /// <summary>
            /// The parameter is called value here and orientation in the FrameOrientation setter.
            /// Both carry the raw int from Java.
            /// </summary>
            static void n_SetInteractiveMessageType_I (IntPtr jnienv, IntPtr native__this, int value)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.InteractiveMessageType = value;
            }

            IntPtr id_getInteractiveMessageType;
            IntPtr id_setInteractiveMessageType_I;
            /// <summary>
            /// The managed side keeps no copy. For example, setting 3 and then reading returns what
            /// the Java getInteractiveMessageType reports, not a stored 3.
            /// </summary>
            public unsafe int InteractiveMessageType {
                get {
                    if (id_getInteractiveMessageType == IntPtr.Zero)
                        id_getInteractiveMessageType = JNIEnv.GetMethodID (class_ref, "getInteractiveMessageType", "()I");
                    return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getInteractiveMessageType);
                }
                set {
                    if (id_setInteractiveMessageType_I == IntPtr.Zero)
                        id_setInteractiveMessageType_I = JNIEnv.GetMethodID (class_ref, "setInteractiveMessageType", "(I)V");
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setInteractiveMessageType_I, __args);
                }
            }

            /// <summary>
            /// Delegate used when Java calls getObRouter on a managed Presenter implementer.
            /// </summary>
            static Delegate cb_getObRouter;
#pragma warning disable 0169
            static Delegate GetGetObRouterHandler ()
            {
                if (cb_getObRouter == null)
                    cb_getObRouter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetObRouter);
                return cb_getObRouter;
            }

            /// <summary>
            /// Converts the value the same way as n_GetDocummentScanner: the returned handle is a
            /// fresh local reference, or a null reference for a null router.
            /// </summary>
            static IntPtr n_GetObRouter (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.ObRouter);
            }

            IntPtr id_getObRouter;
            /// <summary>
            /// Each read calls getObRouter on the wrapped Java object and adopts the local
            /// reference it returns.
            /// </summary>
            public Com.Melnodex.Onboarding.Commons.Router.ObRouter ObRouter {
                get {
                    if (id_getObRouter == IntPtr.Zero)
                        id_getObRouter = JNIEnv.GetMethodID (class_ref, "getObRouter", "()Lcom/melnodex/onboarding/commons/router/ObRouter;");
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Router.ObRouter> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getObRouter), JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Delegate for the finished overload that takes no arguments. The ObErrorCode overload
            /// keeps its own field.
            /// </summary>
            static Delegate cb_finished;
#pragma warning disable 0169
            static Delegate GetFinishedHandler ()
            {
                if (cb_finished == null)
                    cb_finished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Finished);
                return cb_finished;
            }

            /// <summary>
            /// Reached when Java calls finished() with no arguments. The overload with an error
            /// arrives through a different n_ method.
            /// </summary>
            static void n_Finished (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Finished ();
            }

            /// <summary>
            /// Method ID for finished with signature ()V only. It never resolves to the ObErrorCode
            /// overload.
            /// </summary>
            IntPtr id_finished;
            public void Finished ()
            {
                if (id_finished == IntPtr.Zero)
                    id_finished = JNIEnv.GetMethodID (class_ref, "finished", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_finished);
            }

            /// <summary>
            /// The field and handler names spell out the JNI signature, which keeps the two
            /// finished overloads apart in managed code as well.
            /// </summary>
            static Delegate cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
#pragma warning disable 0169
            static Delegate GetFinished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_Handler ()
            {
                if (cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ == null)
                    cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_);
                return cb_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
            }

            static void n_Finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The argument reference belongs to the Java frame (DoNotTransfer). error is null
                // when Java passed null.
                global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode error = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode> (native_error, JniHandleOwnership.DoNotTransfer);
                // error has the static type ObErrorCode, so C# overload resolution picks
                // Finished(ObErrorCode) even when error is null.
                __this.Finished (error);
            }

            IntPtr id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_;
            /// <summary>
            /// Passes the error object's existing handle without creating a new reference. The
            /// caller's wrapper still owns it.
            /// </summary>
            public unsafe void Finished (global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode error)
            {
                if (id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ == IntPtr.Zero)
                    id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_ = JNIEnv.GetMethodID (class_ref, "finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V");
                JValue* __args = stackalloc JValue [1];
                // Null maps to a Java null. Because the method ID was resolved with the
                // ObErrorCode signature, the overload with the error parameter is still the one
                // called.
                __args [0] = new JValue (error == null ? IntPtr.Zero : ((Java.Lang.Object) error).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_finished_Lcom_melnodex_onboarding_commons_entity_ObErrorCode_, __args);
            }

            /// <summary>
            /// onCrateActivity is bound with its Java spelling, and the connector and n_ names
            /// follow that spelling.
            /// </summary>
            static Delegate cb_onCrateActivity;
#pragma warning disable 0169
            static Delegate GetOnCrateActivityHandler ()
            {
                if (cb_onCrateActivity == null)
                    cb_onCrateActivity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCrateActivity);
                return cb_onCrateActivity;
            }

            /// <summary>
            /// Entry point when Java calls onCrateActivity on a managed Presenter.
            /// </summary>
            static void n_OnCrateActivity (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnCrateActivity ();
            }

            IntPtr id_onCrateActivity;
            /// <summary>
            /// Forwards to onCrateActivity on the wrapped Java object, resolving the method ID on
            /// the first call.
            /// </summary>
            public void OnCrateActivity ()
            {
                if (id_onCrateActivity == IntPtr.Zero)
                    id_onCrateActivity = JNIEnv.GetMethodID (class_ref, "onCrateActivity", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCrateActivity);
            }

            /// <summary>
            /// onDestroyActivity, onFinishActivity, onPauseActivity and onStartActivity repeat the
            /// onCrateActivity pattern: a static delegate, an n_ entry point, a per-instance method
            /// ID and a forwarding method.
            /// </summary>
            static Delegate cb_onDestroyActivity;
#pragma warning disable 0169
            static Delegate GetOnDestroyActivityHandler ()
            {
                if (cb_onDestroyActivity == null)
                    cb_onDestroyActivity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroyActivity);
                return cb_onDestroyActivity;
            }

            static void n_OnDestroyActivity (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnDestroyActivity ();
            }

            IntPtr id_onDestroyActivity;
            /// <summary>
            /// Only forwards the call. The invoker keeps its class reference until Dispose is
            /// called.
            /// </summary>
            public void OnDestroyActivity ()
            {
                if (id_onDestroyActivity == IntPtr.Zero)
                    id_onDestroyActivity = JNIEnv.GetMethodID (class_ref, "onDestroyActivity", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDestroyActivity);
            }

            /// <summary>
            /// Delegate for Java calls into onFinishActivity on a managed Presenter.
            /// </summary>
            static Delegate cb_onFinishActivity;
#pragma warning disable 0169
            static Delegate GetOnFinishActivityHandler ()
            {
                if (cb_onFinishActivity == null)
                    cb_onFinishActivity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFinishActivity);
                return cb_onFinishActivity;
            }

            static void n_OnFinishActivity (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnFinishActivity ();
            }

            IntPtr id_onFinishActivity;
            /// <summary>
            /// Forwards to onFinishActivity on the wrapped Java object.
            /// </summary>
            public void OnFinishActivity ()
            {
                if (id_onFinishActivity == IntPtr.Zero)
                    id_onFinishActivity = JNIEnv.GetMethodID (class_ref, "onFinishActivity", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFinishActivity);
            }

            /// <summary>
            /// Delegate for Java calls into onPauseActivity on a managed Presenter.
            /// </summary>
            static Delegate cb_onPauseActivity;
#pragma warning disable 0169
            static Delegate GetOnPauseActivityHandler ()
            {
                if (cb_onPauseActivity == null)
                    cb_onPauseActivity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPauseActivity);
                return cb_onPauseActivity;
            }

            static void n_OnPauseActivity (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPauseActivity ();
            }

            IntPtr id_onPauseActivity;
            /// <summary>
            /// Forwards to onPauseActivity, resolving the ()V method on first use.
            /// </summary>
            public void OnPauseActivity ()
            {
                if (id_onPauseActivity == IntPtr.Zero)
                    id_onPauseActivity = JNIEnv.GetMethodID (class_ref, "onPauseActivity", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onPauseActivity);
            }

            /// <summary>
            /// Delegate for Java calls into onStartActivity on a managed Presenter.
            /// </summary>
            static Delegate cb_onStartActivity;
#pragma warning disable 0169
            static Delegate GetOnStartActivityHandler ()
            {
                if (cb_onStartActivity == null)
                    cb_onStartActivity = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnStartActivity);
                return cb_onStartActivity;
            }

            static void n_OnStartActivity (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnStartActivity ();
            }

            IntPtr id_onStartActivity;
            /// <summary>
            /// Forwards to onStartActivity on the wrapped Java object.
            /// </summary>
            public void OnStartActivity ()
            {
                if (id_onStartActivity == IntPtr.Zero)
                    id_onStartActivity = JNIEnv.GetMethodID (class_ref, "onStartActivity", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStartActivity);
            }

            /// <summary>
            /// Handler field for sendBAMEvent, the method that takes an ObEvents and a String
            /// argument.
            /// </summary>
            static Delegate cb_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
#pragma warning disable 0169
            static Delegate GetSendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler ()
            {
                if (cb_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ == null)
                    cb_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_);
                return cb_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
            }

            /// <summary>
            /// Java passes both arguments as references. The ObEvents is wrapped, and the String is
            /// read into a managed string.
            /// </summary>
            static void n_SendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_description)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Both arguments are borrowed from the Java frame and are not freed here.
                global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (native_e, JniHandleOwnership.DoNotTransfer);
                // A null Java string gives a null description.
                string description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
                __this.SendBAMEvent (e, description);
            }

            IntPtr id_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
            /// <summary>
            /// Builds a Java string from description for this call alone and frees it afterwards.
            /// The first argument is passed by its existing handle.
            /// </summary>
            public unsafe void SendBAMEvent (Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents e, string description)
            {
                if (id_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ == IntPtr.Zero)
                    id_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendBAMEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V");
                // NewString creates a Java string as a local reference owned by this method. It is
                // freed at 778 after Java returns.
                IntPtr native_description = JNIEnv.NewString (description);
                // Two slots, in the order of the JNI signature: first the ObEvents reference, then
                // the string.
                JValue* __args = stackalloc JValue [2];
                // A null event is passed to Java as a null reference.
                __args [0] = new JValue (e == null ? IntPtr.Zero : ((Java.Lang.Object) e).Handle);
                __args [1] = new JValue (native_description);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sendBAMEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_, __args);
                // Without this delete, each call would leave one local reference behind until the
                // enclosing native frame ends.
                JNIEnv.DeleteLocalRef (native_description);
            }
            /// <summary>
            /// Delegate for Java calls into sendEvidence on a managed Presenter.
            /// </summary>
            static Delegate cb_sendEvidence;
#pragma warning disable 0169
            static Delegate GetSendEvidenceHandler()
            {
                if (cb_sendEvidence == null)
                    cb_sendEvidence = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_SendEvidence);
                return cb_sendEvidence;
            }

            /// <summary>
            /// Entry point for sendEvidence from Java. It takes no arguments and returns nothing.
            /// </summary>
            static void n_SendEvidence(IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SendEvidence();
            }

            IntPtr id_sendEvidence;
            /// <summary>
            /// Forwards to sendEvidence on the wrapped Java object. No value comes back.
            /// </summary>
            public void SendEvidence()
            {
                if (id_sendEvidence == IntPtr.Zero)
                    id_sendEvidence = JNIEnv.GetMethodID(class_ref, "sendEvidence", "()V");
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_sendEvidence);
            }
            /// <summary>
            /// The handler name spells out SpeechSynthesizer$VoiceStep with underscores in place of
            /// each separator.
            /// </summary>
            static Delegate cb_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
#pragma warning disable 0169
            static Delegate GetSpeech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_Handler()
            {
                if (cb_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ == null)
                    cb_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_Speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_);
                return cb_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
            }

            /// <summary>
            /// native_voiceStep is borrowed from Java and wrapped as a SpeechSynthesizer.VoiceStep,
            /// or null.
            /// </summary>
            static void n_Speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_(IntPtr jnienv, IntPtr native__this, IntPtr native_voiceStep)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voiceStep = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep>(native_voiceStep, JniHandleOwnership.DoNotTransfer);
                __this.Speech(voiceStep);
            }

            IntPtr id_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_;
            /// <summary>
            /// Passes the voice step's existing handle without creating a new reference.
            /// </summary>
            public unsafe void Speech(Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voiceStep)
            {
                if (id_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ == IntPtr.Zero)
                    id_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_ = JNIEnv.GetMethodID(class_ref, "speech", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V");
                JValue* __args = stackalloc JValue[1];
                // A null voiceStep reaches Java as null.
                __args[0] = new JValue(voiceStep == null ? IntPtr.Zero : ((Java.Lang.Object)voiceStep).Handle);
                JNIEnv.CallVoidMethod(((global::Java.Lang.Object)this).Handle, id_speech_Lcom_melnodex_onboarding_speech_synthesizer_SpeechSynthesizer_VoiceStep_, __args);
            }
            /// <summary>
            /// startTimer and stopTimer are bound separately, and each keeps its own delegate and
            /// method ID.
            /// </summary>
            static Delegate cb_startTimer;
#pragma warning disable 0169
            static Delegate GetStartTimerHandler ()
            {
                if (cb_startTimer == null)
                    cb_startTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartTimer);
                return cb_startTimer;
            }

            /// <summary>
            /// Entry point when Java calls startTimer on a managed Presenter.
            /// </summary>
            static void n_StartTimer (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.StartTimer ();
            }

            IntPtr id_startTimer;
            /// <summary>
            /// Forwards to startTimer on the wrapped Java object.
            /// </summary>
            public void StartTimer ()
            {
                if (id_startTimer == IntPtr.Zero)
                    id_startTimer = JNIEnv.GetMethodID (class_ref, "startTimer", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_startTimer);
            }

            static Delegate cb_stopTimer;
#pragma warning disable 0169
            static Delegate GetStopTimerHandler ()
            {
                if (cb_stopTimer == null)
                    cb_stopTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTimer);
                return cb_stopTimer;
            }

            /// <summary>
            /// Entry point when Java calls stopTimer on a managed Presenter.
            /// </summary>
            static void n_StopTimer (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.StopTimer ();
            }

            IntPtr id_stopTimer;
            /// <summary>
            /// Forwards to stopTimer on the wrapped Java object.
            /// </summary>
            public void StopTimer ()
            {
                if (id_stopTimer == IntPtr.Zero)
                    id_stopTimer = JNIEnv.GetMethodID (class_ref, "stopTimer", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_stopTimer);
            }

            /// <summary>
            /// Typed with the invoker, so ManagedPeerType and ThresholdType report
            /// IPresenterInvoker.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter", typeof (IDocumentIOContract.IPresenterInvoker));
        }

        /// <summary>
        /// Registered under the View interface's Java name. The runtime builds this invoker for
        /// View objects from Java that have no managed peer.
        /// </summary>
        [Android.Runtime.Register ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$View", DoNotGenerateAcw=true)]
        internal class IViewInvoker : Java.Lang.Object, Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView
        {
            /// <summary>
            /// The View interface class from _members. Validate checks incoming handles against it.
            /// </summary>
            static IntPtr java_class_ref {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Global reference to the wrapped view's concrete class. The method IDs below are
            /// looked up on it.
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

            /// <summary>
            /// Returns the managed View registered for the handle if there is one, otherwise an
            /// invoker built around it.
            /// </summary>
            public static Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView GetObject (IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose Java object does not implement View. The exception message
            /// names the actual Java class.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.capturer.protocol.DocumentIOContract.View"));
                return handle;
            }

            /// <summary>
            /// Follows the same order as the other invokers: free the class reference, zero it,
            /// then dispose the base.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef (this.class_ref);

                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Takes the class reference once at construction, so later calls can look up their
            /// method IDs without asking Java for the class again.
            /// </summary>
            public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                var lrefc = JNIEnv.GetObjectClass (Handle);
                class_ref = JNIEnv.NewGlobalRef (lrefc);
                JNIEnv.DeleteLocalRef (lrefc);
            }

            /// <summary>
            /// Delegate used when Java calls getBottomBarFragmentMode on a managed View.
            /// </summary>
            static Delegate cb_getBottomBarFragmentMode;
#pragma warning disable 0169
            static Delegate GetGetBottomBarFragmentModeHandler ()
            {
                if (cb_getBottomBarFragmentMode == null)
                    cb_getBottomBarFragmentMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBottomBarFragmentMode);
                return cb_getBottomBarFragmentMode;
            }

            /// <summary>
            /// Returns the managed mode to Java as a new local reference, or as a null reference.
            /// </summary>
            static IntPtr n_GetBottomBarFragmentMode (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle (__this.BottomBarFragmentMode);
            }

            IntPtr id_getBottomBarFragmentMode;
            /// <summary>
            /// Each read calls Java. The returned BottomBarMode is wrapped, or null is returned
            /// when Java returns null.
            /// </summary>
            public Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode BottomBarFragmentMode {
                get {
                    if (id_getBottomBarFragmentMode == IntPtr.Zero)
                        id_getBottomBarFragmentMode = JNIEnv.GetMethodID (class_ref, "getBottomBarFragmentMode", "()Lcom/melnodex/onboarding/commons/entity/BottomBarMode;");
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBottomBarFragmentMode), JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Handler field for changeBottomBarFragmentMode, named after its BottomBarMode
            /// signature.
            /// </summary>
            static Delegate cb_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_;
#pragma warning disable 0169
            static Delegate GetChangeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_Handler ()
            {
                if (cb_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_ == null)
                    cb_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ChangeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_);
                return cb_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_;
            }

            /// <summary>
            /// The mode argument is borrowed from Java and wrapped without ownership before the
            /// managed method runs.
            /// </summary>
            static void n_ChangeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bottomBarMode)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode bottomBarMode = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode> (native_bottomBarMode, JniHandleOwnership.DoNotTransfer);
                __this.ChangeBottomBarFragmentMode (bottomBarMode);
            }

            IntPtr id_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_;
            /// <summary>
            /// Sends the mode's handle, or a null reference, to changeBottomBarFragmentMode in
            /// Java.
            /// </summary>
            public unsafe void ChangeBottomBarFragmentMode (Com.Melnodex.Onboarding.Commons.Entity.BottomBarMode bottomBarMode)
            {
                if (id_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_ == IntPtr.Zero)
                    id_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_ = JNIEnv.GetMethodID (class_ref, "changeBottomBarFragmentMode", "(Lcom/melnodex/onboarding/commons/entity/BottomBarMode;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (bottomBarMode == null ? IntPtr.Zero : ((Java.Lang.Object) bottomBarMode).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_changeBottomBarFragmentMode_Lcom_melnodex_onboarding_commons_entity_BottomBarMode_, __args);
            }

            /// <summary>
            /// Delegate for Java calls into finishView on a managed View.
            /// </summary>
            static Delegate cb_finishView;
#pragma warning disable 0169
            static Delegate GetFinishViewHandler ()
            {
                if (cb_finishView == null)
                    cb_finishView = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_FinishView);
                return cb_finishView;
            }

            /// <summary>
            /// Entry point when Java calls finishView. It takes no arguments.
            /// </summary>
            static void n_FinishView (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.FinishView ();
            }

            IntPtr id_finishView;
            /// <summary>
            /// Forwards to finishView on the wrapped Java object.
            /// </summary>
            public void FinishView ()
            {
                if (id_finishView == IntPtr.Zero)
                    id_finishView = JNIEnv.GetMethodID (class_ref, "finishView", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_finishView);
            }

            /// <summary>
            /// The field name follows the Java name fragmentActive and has no managed underscore.
            /// </summary>
            static Delegate cb_fragmentActive_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
            /// <summary>
            /// The method name must match the connector string in the Register at 95, including the
            /// underscore after Get.
            /// </summary>
            static Delegate Get_FragmentActive_Landroid_graphics_Bitmap_Handler ()
            {
                if (cb_fragmentActive_Landroid_graphics_Bitmap_ == null)
                    cb_fragmentActive_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__FragmentActive_Landroid_graphics_Bitmap_);
                return cb_fragmentActive_Landroid_graphics_Bitmap_;
            }

            /// <summary>
            /// The double underscore after n comes from the n_ prefix followed by the managed name
            /// _FragmentActive.
            /// </summary>
            static void n__FragmentActive_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageCaptured)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The bitmap reference is borrowed from Java, and imageCaptured is null when Java
                // passed null.
                global::Android.Graphics.Bitmap imageCaptured = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_imageCaptured, JniHandleOwnership.DoNotTransfer);
                __this._FragmentActive (imageCaptured);
            }

            IntPtr id_fragmentActive_Landroid_graphics_Bitmap_;
            /// <summary>
            /// GetMethodID uses the Java name without the underscore, even though the managed
            /// method carries one.
            /// </summary>
            public unsafe void _FragmentActive (Android.Graphics.Bitmap imageCaptured)
            {
                if (id_fragmentActive_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                    id_fragmentActive_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "fragmentActive", "(Landroid/graphics/Bitmap;)V");
                JValue* __args = stackalloc JValue [1];
                // A null bitmap reaches Java as null.
                __args [0] = new JValue (imageCaptured == null ? IntPtr.Zero : ((Java.Lang.Object) imageCaptured).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_fragmentActive_Landroid_graphics_Bitmap_, __args);
            }

            /// <summary>
            /// onCardDetected has the same Bitmap signature as fragmentActive, but its own
            /// delegate, entry point and method ID.
            /// </summary>
            static Delegate cb_onCardDetected_Landroid_graphics_Bitmap_;
#pragma warning disable 0169
            static Delegate GetOnCardDetected_Landroid_graphics_Bitmap_Handler ()
            {
                if (cb_onCardDetected_Landroid_graphics_Bitmap_ == null)
                    cb_onCardDetected_Landroid_graphics_Bitmap_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCardDetected_Landroid_graphics_Bitmap_);
                return cb_onCardDetected_Landroid_graphics_Bitmap_;
            }

            /// <summary>
            /// Wraps the target object and the bitmap without owning either reference, then calls
            /// the managed OnCardDetected.
            /// </summary>
            static void n_OnCardDetected_Landroid_graphics_Bitmap_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imageCaptured)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Graphics.Bitmap imageCaptured = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_imageCaptured, JniHandleOwnership.DoNotTransfer);
                __this.OnCardDetected (imageCaptured);
            }

            IntPtr id_onCardDetected_Landroid_graphics_Bitmap_;
            /// <summary>
            /// Passes the bitmap's existing handle, or null, to onCardDetected.
            /// </summary>
            public unsafe void OnCardDetected (Android.Graphics.Bitmap imageCaptured)
            {
                if (id_onCardDetected_Landroid_graphics_Bitmap_ == IntPtr.Zero)
                    id_onCardDetected_Landroid_graphics_Bitmap_ = JNIEnv.GetMethodID (class_ref, "onCardDetected", "(Landroid/graphics/Bitmap;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (imageCaptured == null ? IntPtr.Zero : ((Java.Lang.Object) imageCaptured).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCardDetected_Landroid_graphics_Bitmap_, __args);
            }

            /// <summary>
            /// Handler field for onEdgeUpdate, the method that takes a DetectionInfo argument.
            /// </summary>
            static Delegate cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
#pragma warning disable 0169
            static Delegate GetOnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler ()
            {
                if (cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ == null)
                    cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_);
                return cb_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
            }

            /// <summary>
            /// Wraps the DetectionInfo reference without owning it, then calls the managed
            /// OnEdgeUpdate.
            /// </summary>
            static void n_OnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detectionInfo)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo detectionInfo = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo> (native_detectionInfo, JniHandleOwnership.DoNotTransfer);
                __this.OnEdgeUpdate (detectionInfo);
            }

            IntPtr id_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_;
            /// <summary>
            /// Forwards the detection info's handle, or null, to onEdgeUpdate in Java.
            /// </summary>
            public unsafe void OnEdgeUpdate (Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo detectionInfo)
            {
                if (id_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ == IntPtr.Zero)
                    id_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_ = JNIEnv.GetMethodID (class_ref, "onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V");
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (detectionInfo == null ? IntPtr.Zero : ((Java.Lang.Object) detectionInfo).Handle);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_, __args);
            }

            /// <summary>
            /// Delegate for onFirstFrame, whose single argument is an int.
            /// </summary>
            static Delegate cb_onFirstFrame_I;
#pragma warning disable 0169
            static Delegate GetOnFirstFrame_IHandler ()
            {
                if (cb_onFirstFrame_I == null)
                    cb_onFirstFrame_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnFirstFrame_I);
                return cb_onFirstFrame_I;
            }

            /// <summary>
            /// The int orientation arrives by value, so only the target object needs wrapping.
            /// </summary>
            static void n_OnFirstFrame_I (IntPtr jnienv, IntPtr native__this, int orientation)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnFirstFrame (orientation);
            }

            IntPtr id_onFirstFrame_I;
            public unsafe void OnFirstFrame (int orientation)
            {
                if (id_onFirstFrame_I == IntPtr.Zero)
                    id_onFirstFrame_I = JNIEnv.GetMethodID (class_ref, "onFirstFrame", "(I)V");
                JValue* __args = stackalloc JValue [1];
                // Passed to Java unchanged. Nothing on the managed side checks the orientation
                // value.
                __args [0] = new JValue (orientation);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFirstFrame_I, __args);
            }

            /// <summary>
            /// Delegate for onTick, whose native signature takes a 64-bit long.
            /// </summary>
            static Delegate cb_onTick_J;
#pragma warning disable 0169
            static Delegate GetOnTick_JHandler ()
            {
                if (cb_onTick_J == null)
                    cb_onTick_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_OnTick_J);
                return cb_onTick_J;
            }

            /// <summary>
            /// ticks arrives as a Java long and is passed on unchanged.
            /// </summary>
            static void n_OnTick_J (IntPtr jnienv, IntPtr native__this, long ticks)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnTick (ticks);
            }

            IntPtr id_onTick_J;
            public unsafe void OnTick (long ticks)
            {
                if (id_onTick_J == IntPtr.Zero)
                    id_onTick_J = JNIEnv.GetMethodID (class_ref, "onTick", "(J)V");
                JValue* __args = stackalloc JValue [1];
                // Java long (J) and C# long are both 64-bit, so the tick count is not narrowed.
                __args [0] = new JValue (ticks);
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onTick_J, __args);
            }

            /// <summary>
            /// This is separate from the listener invoker's cb_onUploadFinish despite the same
            /// name. Each class holds its own static delegate.
            /// </summary>
            static Delegate cb_onUploadFinish;
#pragma warning disable 0169
            /// <summary>
            /// Named in the connector of IView.OnUploadFinish. The listener invoker has a method
            /// with the same name for its own interface.
            /// </summary>
            static Delegate GetOnUploadFinishHandler ()
            {
                if (cb_onUploadFinish == null)
                    cb_onUploadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUploadFinish);
                return cb_onUploadFinish;
            }

            /// <summary>
            /// Entry point when Java calls onUploadFinish on a managed View.
            /// </summary>
            static void n_OnUploadFinish (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnUploadFinish ();
            }

            IntPtr id_onUploadFinish;
            /// <summary>
            /// Forwards to onUploadFinish on the wrapped Java view.
            /// </summary>
            public void OnUploadFinish ()
            {
                if (id_onUploadFinish == IntPtr.Zero)
                    id_onUploadFinish = JNIEnv.GetMethodID (class_ref, "onUploadFinish", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onUploadFinish);
            }

            /// <summary>
            /// Delegate for Java calls into setUiToDetectionSuccess on a managed View.
            /// </summary>
            static Delegate cb_setUiToDetectionSuccess;
#pragma warning disable 0169
            static Delegate GetSetUiToDetectionSuccessHandler ()
            {
                if (cb_setUiToDetectionSuccess == null)
                    cb_setUiToDetectionSuccess = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetUiToDetectionSuccess);
                return cb_setUiToDetectionSuccess;
            }

            /// <summary>
            /// Entry point for setUiToDetectionSuccess from Java. It takes no arguments.
            /// </summary>
            static void n_SetUiToDetectionSuccess (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.SetUiToDetectionSuccess ();
            }

            IntPtr id_setUiToDetectionSuccess;
            /// <summary>
            /// Forwards to setUiToDetectionSuccess on the wrapped Java object.
            /// </summary>
            public void SetUiToDetectionSuccess ()
            {
                if (id_setUiToDetectionSuccess == IntPtr.Zero)
                    id_setUiToDetectionSuccess = JNIEnv.GetMethodID (class_ref, "setUiToDetectionSuccess", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUiToDetectionSuccess);
            }

            /// <summary>
            /// Delegate for Java calls into showCameraButtonInstructions on a managed View.
            /// </summary>
            static Delegate cb_showCameraButtonInstructions;
#pragma warning disable 0169
            static Delegate GetShowCameraButtonInstructionsHandler ()
            {
                if (cb_showCameraButtonInstructions == null)
                    cb_showCameraButtonInstructions = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowCameraButtonInstructions);
                return cb_showCameraButtonInstructions;
            }

            /// <summary>
            /// Entry point for showCameraButtonInstructions from Java.
            /// </summary>
            static void n_ShowCameraButtonInstructions (IntPtr jnienv, IntPtr native__this)
            {
                Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.ShowCameraButtonInstructions ();
            }

            IntPtr id_showCameraButtonInstructions;
            /// <summary>
            /// Forwards to showCameraButtonInstructions, resolving the ()V method on the first
            /// call.
            /// </summary>
            public void ShowCameraButtonInstructions ()
            {
                if (id_showCameraButtonInstructions == IntPtr.Zero)
                    id_showCameraButtonInstructions = JNIEnv.GetMethodID (class_ref, "showCameraButtonInstructions", "()V");
                JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showCameraButtonInstructions);
            }

            /// <summary>
            /// Typed with IViewInvoker, as at 873, so the peer type reported is the invoker.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/capturer/protocol/DocumentIOContract$View", typeof (IDocumentIOContract.IViewInvoker));
        }
    }
}
