/*
 * Lets .NET code use a Java presenter object for the document-capture screen. Each property and
 * method packs its arguments into JNI argument slots and calls the matching Java method on the
 * wrapped instance, so all behaviour lives in Java. The shared static _members table resolves
 * every call by a "name.signature" key. The public constructor first allocates the Java object,
 * then attaches it to this wrapper, then runs its Java constructor. Callers then route lifecycle
 * events, detection results, timer ticks and upload results into the Java presenter through the
 * interfaces it implements, and the two nested classes wrap inner Java classes the same way.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Android.Graphics;
using Java.Interop;
using Com.Melnodex.Onboarding.Capturer.View.Custom;


namespace Com.Melnodex.Onboarding.Capturer.Presenter;

[Register("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp", DoNotGenerateAcw = true)]
public sealed partial class DocumentIOActivityPresenterImp : global::Java.Lang.Object,
    global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadAndCheckFileListener,
    global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.IUploadFileListener,
    ICapturer.IView,
    global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter,
    global::Com.Melnodex.Onboarding.Commons.Presenter.ObTimerTask.ITimerTaskListener
{
    /// <summary>
    /// JNI signature of the Java constructor: four object parameters (view, context, capture
    /// object, listener) and a void return. The constructor's args array must fill slots 0 to 3 in
    /// exactly this order, because JNI matches arguments by position and type, not by name.
    /// </summary>
    private const string ConstructorSignature = "(Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$View;Landroid/content/Context;Lcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject;Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener;)V";

    /// <summary>
    /// Binds this managed type to the Java class by its slash-separated name. Every call below
    /// looks up its Java method through this one shared table, so the class name must match the
    /// Java class exactly or every lookup fails.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp", typeof(DocumentIOActivityPresenterImp));

    /// <summary>
    /// Raw JNI handle of the bound Java class, available to other binding code in the assembly.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Hands the base Java.Lang.Object this type's member table, so inherited plumbing resolves
    /// methods against the right Java class.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Paired with ThresholdType, this names the Java class and managed type at this binding's
    /// level of the hierarchy. The runtime compares the instance's actual type against them when it
    /// chooses how to dispatch.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java instance that already exists, such as one returned from a Java call. The
    /// transfer value says whether the wrapper takes over the given reference or must make its own.
    /// </summary>
    internal DocumentIOActivityPresenterImp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    /// <summary>
    /// Creates a new Java presenter. Any argument may be null and reaches Java as a null reference.
    /// </summary>
    [Register(".ctor", ConstructorSignature, "")]
    public unsafe DocumentIOActivityPresenterImp(
        global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView view,
        global::Android.Content.Context context,
        global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.DocCaptureObject docCaptureObject,
        global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener listener)
        : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle here means the Java side already created this object and attached it
        // to this wrapper. Returning early keeps one Java object per wrapper instead of building a
        // second one.
        if (Handle != IntPtr.Zero)
            return;

        try
        {
            // stackalloc puts the four argument slots on the stack, so they are released when the
            // constructor returns and need no freeing.
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            // Each parameter is declared as an interface, so it is cast to Java.Lang.Object to
            // reach its handle; null becomes IntPtr.Zero.
            args[0] = new JniArgumentValue(view == null ? IntPtr.Zero : ((global::Java.Lang.Object)view).Handle);
            args[1] = new JniArgumentValue(context == null ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
            args[2] = new JniArgumentValue(docCaptureObject == null ? IntPtr.Zero : docCaptureObject.Handle);
            args[3] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((global::Java.Lang.Object)listener).Handle);
            // Allocates the Java object for the wrapper's actual runtime type before any Java
            // constructor code has run.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
            // TransferLocalRef makes the wrapper take ownership of the returned local reference,
            // so it is not leaked. The handle must be set between the start and finish steps, so
            // keep these three calls in this order.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor, with the same signature and arguments, on the object just
            // attached.
            _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
        }
        finally
        {
            // The argument slots hold raw handles that the garbage collector does not track. Each
            // managed wrapper is therefore kept alive until the Java call has returned; otherwise
            // a collected wrapper could release its reference mid-call.
            GC.KeepAlive(view);
            GC.KeepAlive(context);
            GC.KeepAlive(docCaptureObject);
            GC.KeepAlive(listener);
        }
    }

    /// <summary>
    /// A boolean held on the Java side. Both accessors use virtual Java dispatch, so an override in
    /// a Java subclass is the one that runs.
    /// </summary>
    public unsafe bool CapturedImage
    {
        [Register("getCapturedImage", "()Z", "")]
        get => _members.InstanceMethods.InvokeAbstractBooleanMethod("getCapturedImage.()Z", this, null);
        [Register("setCapturedImage", "(Z)V", "")]
        set
        {
            // One slot, matching the single boolean in the "(Z)V" signature.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setCapturedImage.(Z)V", this, args);
        }
    }

    /// <summary>
    /// Returns the Java-side value as a wrapper; a null Java reference yields null.
    /// TransferLocalRef makes the wrapper take over the returned local reference.
    /// </summary>
    public unsafe global::Android.Content.Context Context
    {
        // Nonvirtual invocation calls exactly this Java class's getter and skips any Java subclass
        // override, unlike the virtual calls used by CapturedImage and similar accessors.
        [Register("getContext", "()Landroid/content/Context;", "")]
        get => global::Java.Lang.Object.GetObject<global::Android.Content.Context>(
            _members.InstanceMethods.InvokeNonvirtualObjectMethod("getContext.()Landroid/content/Context;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Same nonvirtual call, reference ownership and null handling as Context.
    /// </summary>
    public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.DocCaptureObject DocCaptureObject
    {
        [Register("getDocCaptureObject", "()Lcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject;", "")]
        get => global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.DocCaptureObject>(
            _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDocCaptureObject.()Lcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$DocCaptureObject;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Fetched through virtual dispatch, so it returns whatever the Java object's own
    /// implementation yields; the DocumentScanner type comes from the imported custom view
    /// namespace.
    /// </summary>
    public unsafe DocumentScanner DocummentScanner
    {
        [Register("getDocummentScanner", "()Lcom/melnodex/onboarding/capturer/view/custom/DocumentScanner;", "")]
        get => global::Java.Lang.Object.GetObject<DocumentScanner>(
            _members.InstanceMethods.InvokeAbstractObjectMethod("getDocummentScanner.()Lcom/melnodex/onboarding/capturer/view/custom/DocumentScanner;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// An integer stored on the Java side; the setter packs the value into the single int slot of
    /// "(I)V" before the call.
    /// </summary>
    public unsafe int FrameOrientation
    {
        [Register("getFrameOrientation", "()I", "")]
        get => _members.InstanceMethods.InvokeAbstractInt32Method("getFrameOrientation.()I", this, null);
        [Register("setFrameOrientation", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setFrameOrientation.(I)V", this, args);
        }
    }

    /// <summary>
    /// Same int round trip as FrameOrientation; what each integer code means is decided by the Java
    /// implementation.
    /// </summary>
    public unsafe int InteractiveMessageType
    {
        [Register("getInteractiveMessageType", "()I", "")]
        get => _members.InstanceMethods.InvokeAbstractInt32Method("getInteractiveMessageType.()I", this, null);
        [Register("setInteractiveMessageType", "(I)V", "")]
        set
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(value);
            _members.InstanceMethods.InvokeAbstractVoidMethod("setInteractiveMessageType.(I)V", this, args);
        }
    }

    /// <summary>
    /// Read-only from .NET. It returns whatever listener the Java object holds at the moment of the
    /// call.
    /// </summary>
    public unsafe global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener Listener
    {
        [Register("getListener", "()Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener;", "")]
        get => global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IPresenter.ICardIOActivityPresenterListener>(
            _members.InstanceMethods.InvokeNonvirtualObjectMethod("getListener.()Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$Presenter$CardIOActivityPresenterListener;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Virtual dispatch, with the same reference ownership and null handling as the other object
    /// getters.
    /// </summary>
    public unsafe global::Com.Melnodex.Onboarding.Commons.Router.ObRouter ObRouter
    {
        [Register("getObRouter", "()Lcom/melnodex/onboarding/commons/router/ObRouter;", "")]
        get => global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Router.ObRouter>(
            _members.InstanceMethods.InvokeAbstractObjectMethod("getObRouter.()Lcom/melnodex/onboarding/commons/router/ObRouter;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// The only object property here with a setter; both directions call this exact Java class's
    /// methods, nonvirtually.
    /// </summary>
    public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType TypeStep
    {
        [Register("getTypeStep", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
        get => global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType>(
            _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTypeStep.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
        [Register("setTypeStep", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
        set
        {
            // try/finally keeps value alive even if the Java call throws.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null value is passed to Java as a null reference.
                args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTypeStep.(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }
    }

    /// <summary>
    /// Read-only view reference, fetched nonvirtually like Context.
    /// </summary>
    public unsafe global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView View
    {
        [Register("getView", "()Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$View;", "")]
        get => global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Protocol.IDocumentIOContract.IView>(
            _members.InstanceMethods.InvokeNonvirtualObjectMethod("getView.()Lcom/melnodex/onboarding/capturer/protocol/DocumentIOContract$View;", this, null).Handle,
            JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Java has two overloads named finished, and JNI tells them apart only by signature, "()V"
    /// here and the ObErrorCode form below. The lookup key must therefore carry the full signature.
    /// </summary>
    [Register("finished", "()V", "")]
    public unsafe void Finished()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("finished.()V", this, null);
    }

    /// <summary>
    /// Overload that hands an error code to Java; null is passed as a null reference.
    /// </summary>
    [Register("finished", "(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", "")]
    public unsafe void Finished(global::Com.Melnodex.Onboarding.Commons.Entity.ObErrorCode error)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(error == null ? IntPtr.Zero : ((global::Java.Lang.Object)error).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("finished.(Lcom/melnodex/onboarding/commons/entity/ObErrorCode;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(error);
        }
    }

    /// <summary>
    /// Passes the detected bitmap's reference to Java; the managed wrapper is kept alive until the
    /// call returns.
    /// </summary>
    [Register("onCardDetected", "(Landroid/graphics/Bitmap;)V", "")]
    public unsafe void OnCardDetected(Bitmap detectedBitmap)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(detectedBitmap == null ? IntPtr.Zero : ((global::Java.Lang.Object)detectedBitmap).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onCardDetected.(Landroid/graphics/Bitmap;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(detectedBitmap);
        }
    }

    [Register("onCardDetectedError", "(Ljava/lang/String;)V", "")]
    public unsafe void OnCardDetectedError(string msg)
    {
        // Strings cross JNI as Java String objects, so the .NET text is first turned into a new
        // local reference. It is created before the try so the finally block only deletes a
        // reference that exists.
        IntPtr nativeMsg = JNIEnv.NewString(msg);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeMsg);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onCardDetectedError.(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            // Each native frame has a limited number of local references, so the converted string
            // is deleted right after the call rather than left until the frame ends.
            JNIEnv.DeleteLocalRef(nativeMsg);
        }
    }

    /// <summary>
    /// Relays one activity lifecycle event to Java with no arguments. Nothing here enforces the
    /// order of the create, start, pause, finish and destroy calls; the caller decides it.
    /// </summary>
    [Register("onCrateActivity", "()V", "")]
    public unsafe void OnCrateActivity()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onCrateActivity.()V", this, null);
    }

    [Register("onDestroyActivity", "()V", "")]
    public unsafe void OnDestroyActivity()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onDestroyActivity.()V", this, null);
    }

    /// <summary>
    /// dInfo is a class wrapper, so its Handle is read directly without the cast that interface
    /// parameters need.
    /// </summary>
    [Register("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "")]
    public unsafe void OnEdgeUpdate(global::Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo dInfo)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(dInfo == null ? IntPtr.Zero : dInfo.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onEdgeUpdate.(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(dInfo);
        }
    }

    /// <summary>
    /// Timer callback with no arguments, part of the timer listener interface.
    /// </summary>
    [Register("onExpired", "()V", "")]
    public unsafe void OnExpired()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onExpired.()V", this, null);
    }

    [Register("onFinishActivity", "()V", "")]
    public unsafe void OnFinishActivity()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onFinishActivity.()V", this, null);
    }

    /// <summary>
    /// One int slot, matching the "(I)V" signature.
    /// </summary>
    [Register("onFirstFrame", "(I)V", "")]
    public unsafe void OnFirstFrame(int orientation)
    {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(orientation);
        _members.InstanceMethods.InvokeAbstractVoidMethod("onFirstFrame.(I)V", this, args);
    }

    [Register("onPauseActivity", "()V", "")]
    public unsafe void OnPauseActivity()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onPauseActivity.()V", this, null);
    }

    /// <summary>
    /// Progress resets come in two separate callbacks, one for the upload-and-check path and one
    /// for the plain upload path.
    /// </summary>
    [Register("onResetProgressUploadAndCheckFile", "()V", "")]
    public unsafe void OnResetProgressUploadAndCheckFile()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onResetProgressUploadAndCheckFile.()V", this, null);
    }

    [Register("onResetProgressUploadFile", "()V", "")]
    public unsafe void OnResetProgressUploadFile()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onResetProgressUploadFile.()V", this, null);
    }

    [Register("onStartActivity", "()V", "")]
    public unsafe void OnStartActivity()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("onStartActivity.()V", this, null);
    }

    /// <summary>
    /// The long overload of JniArgumentValue fills a 64-bit slot, matching the J in "(J)V".
    /// </summary>
    [Register("onTick", "(J)V", "")]
    public unsafe void OnTick(long ticks)
    {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(ticks);
        _members.InstanceMethods.InvokeAbstractVoidMethod("onTick.(J)V", this, args);
    }

    /// <summary>
    /// Backend failure callback. This ErrorCode is the backend library's type, distinct from the
    /// ObErrorCode taken by Finished.
    /// </summary>
    [Register("onUploadAndCheckFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
    public unsafe void OnUploadAndCheckFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(errorCode == null ? IntPtr.Zero : errorCode.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onUploadAndCheckFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(errorCode);
        }
    }

    /// <summary>
    /// The response text is handed to Java as a new String; any parsing of it happens on the Java
    /// side.
    /// </summary>
    [Register("onUploadAndCheckFileFinish", "(Ljava/lang/String;)V", "")]
    public unsafe void OnUploadAndCheckFileFinish(string jsonResponse)
    {
        IntPtr nativeJsonResponse = JNIEnv.NewString(jsonResponse);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeJsonResponse);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onUploadAndCheckFileFinish.(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeJsonResponse);
        }
    }

    /// <summary>
    /// Same shape as OnUploadAndCheckFileError, for the plain upload path.
    /// </summary>
    [Register("onUploadFileError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
    public unsafe void OnUploadFileError(global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(errorCode == null ? IntPtr.Zero : errorCode.Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onUploadFileError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(errorCode);
        }
    }

    /// <summary>
    /// Same string handling as OnUploadAndCheckFileFinish, for the plain upload path.
    /// </summary>
    [Register("onUploadFileFinish", "(Ljava/lang/String;)V", "")]
    public unsafe void OnUploadFileFinish(string jsonResponse)
    {
        IntPtr nativeJsonResponse = JNIEnv.NewString(jsonResponse);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeJsonResponse);
            _members.InstanceMethods.InvokeAbstractVoidMethod("onUploadFileFinish.(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeJsonResponse);
        }
    }

    [Register("processingImage", "()V", "")]
    public unsafe void ProcessingImage()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("processingImage.()V", this, null);
    }

    /// <summary>
    /// Two slots in signature order: the event object first, then the description string.
    /// </summary>
    [Register("sendBAMEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", "")]
    public unsafe void SendBAMEvent(global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents e, string description)
    {
        IntPtr nativeDescription = JNIEnv.NewString(description);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(e == null ? IntPtr.Zero : ((global::Java.Lang.Object)e).Handle);
            args[1] = new JniArgumentValue(nativeDescription);
            _members.InstanceMethods.InvokeAbstractVoidMethod("sendBAMEvent.(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", this, args);
        }
        finally
        {
            // The cleanup releases the string reference and keeps the event wrapper alive; both
            // steps run even if the Java call throws.
            JNIEnv.DeleteLocalRef(nativeDescription);
            GC.KeepAlive(e);
        }
    }

    [Register("sendEvidence", "()V", "")]
    public unsafe void SendEvidence()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("sendEvidence.()V", this, null);
    }

    /// <summary>
    /// The integer is passed through unchanged; its meaning is kept on the Java side.
    /// </summary>
    [Register("setUiInteractiveMessages", "(I)V", "")]
    public unsafe void SetUiInteractiveMessages(int code)
    {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(code);
        _members.InstanceMethods.InvokeAbstractVoidMethod("setUiInteractiveMessages.(I)V", this, args);
    }

    [Register("setUiToDetectionSuccess", "()V", "")]
    public unsafe void SetUiToDetectionSuccess()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("setUiToDetectionSuccess.()V", this, null);
    }

    /// <summary>
    /// The voice step is forwarded like the other object arguments, and null becomes a null
    /// reference.
    /// </summary>
    [Register("speech", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "")]
    public unsafe void Speech(global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep voiceStep)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(voiceStep == null ? IntPtr.Zero : ((global::Java.Lang.Object)voiceStep).Handle);
            _members.InstanceMethods.InvokeAbstractVoidMethod("speech.(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(voiceStep);
        }
    }

    /// <summary>
    /// Starting and stopping are separate Java calls. Nothing here tracks whether a timer is
    /// running, so pairing the two is up to the caller.
    /// </summary>
    [Register("startTimer", "()V", "")]
    public unsafe void StartTimer()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("startTimer.()V", this, null);
    }

    [Register("stopTimer", "()V", "")]
    public unsafe void StopTimer()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("stopTimer.()V", this, null);
    }

    /// <summary>
    /// The percentage is passed unchanged with no range check, so valid bounds are whatever the
    /// Java side accepts.
    /// </summary>
    [Register("updateProgressUploadAndCheckFile", "(I)V", "")]
    public unsafe void UpdateProgressUploadAndCheckFile(int percentage)
    {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(percentage);
        _members.InstanceMethods.InvokeAbstractVoidMethod("updateProgressUploadAndCheckFile.(I)V", this, args);
    }

    [Register("updateProgressUploadFile", "(I)V", "")]
    public unsafe void UpdateProgressUploadFile(int percentage)
    {
        JniArgumentValue* args = stackalloc JniArgumentValue[1];
        args[0] = new JniArgumentValue(percentage);
        _members.InstanceMethods.InvokeAbstractVoidMethod("updateProgressUploadFile.(I)V", this, args);
    }

    [Register("vibrate", "()V", "")]
    public unsafe void Vibrate()
    {
        _members.InstanceMethods.InvokeAbstractVoidMethod("vibrate.()V", this, null);
    }

    /// <summary>
    /// Wraps the nested Java class whose name ends in "$Companion", with its own member table and
    /// handles, separate from the outer class's.
    /// </summary>
    [Register("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : global::Java.Lang.Object
    {
        /// <summary>
        /// The constructor takes only a marker object and returns void.
        /// </summary>
        private const string ConstructorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

        /// <summary>
        /// A separate table, so this class's lookups resolve against the nested Java class and not
        /// the outer one.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp$Companion", typeof(Companion));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds a new instance with the same start, attach and finish steps as the outer
        /// constructor.
        /// </summary>
        [Register(".ctor", ConstructorSignature, "")]
        public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in the outer constructor, an existing handle means the Java object is already
            // attached, so no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);
                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(ConstructorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(ConstructorSignature, this, args);
            }
            finally
            {
                GC.KeepAlive(_constructor_marker);
            }
        }

        /// <summary>
        /// JNIEnv.GetString copies the Java text into a .NET string and, with TransferLocalRef,
        /// releases the returned local reference; a null Java string gives null.
        /// </summary>
        public unsafe string TAG
        {
            [Register("getTAG", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(
                _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTAG.()Ljava/lang/String;", this, null).Handle,
                JniHandleOwnership.TransferLocalRef);
        }
    }

    /// <summary>
    /// Wraps another nested Java class. Only type plumbing and the wrapping constructor are
    /// exposed, with no callable Java methods.
    /// </summary>
    [Register("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp$WhenMappings", DoNotGenerateAcw = true)]
    public sealed class WhenMappings : global::Java.Lang.Object
    {
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/capturer/presenter/DocumentIOActivityPresenterImp$WhenMappings", typeof(WhenMappings));

        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// With no public constructor, the only way to get an instance from .NET is to wrap an
        /// existing Java reference.
        /// </summary>
        internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
