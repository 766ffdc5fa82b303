/*
 * Declares Java-bound contracts for face capture and for the bundled peer-connection library.
 * These cover face-tracker queries, face-detection callbacks, SDP and statistics observers, video
 * codec factories and a deprecated workflow listener. Each Register attribute pairs a managed
 * member with a Java name, a JNI signature and a connector on the named Invoker type in
 * OnBoardingSDK. IFaceDetectorListener and IFaceDetectEvent share identical method signatures but
 * are distinct Java types, so an object implementing one does not satisfy the other. The codec
 * factories return binding types, so implementations hand Java peer objects back across the
 * boundary.
 */
using System;

using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Android.Graphics;
using Android.Views;
using Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection;

namespace Com.Melnodex.Onboarding.Facial
{
    /// <summary>
    /// Mixes two read-only boolean state queries with a lookup of a frame by integer id.
    /// </summary>
    [Register ("com/melnodex/onboarding/facial/GraphicFaceTrakerActions", "", "Com.Melnodex.Onboarding.Facial.IGraphicFaceTrakerActionsInvoker")]
    public interface IGraphicFaceTrakerActions : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        bool IsReadyToCapture
        {
            // The Register sits on the get accessor rather than the property, mapping Java's
            // getter isReadyToCapture()Z, where Z is boolean, to this read-only C# property.
            [Register ("isReadyToCapture", "()Z", "GetIsReadyToCaptureHandler:Com.Melnodex.Onboarding.Facial.IGraphicFaceTrakerActionsInvoker, OnBoardingSDK")]
            get;
        }

        bool IsStart
        {
            // Uses the same getter-to-property mapping for the Java method isStart()Z.
            [Register ("isStart", "()Z", "GetIsStartHandler:Com.Melnodex.Onboarding.Facial.IGraphicFaceTrakerActionsInvoker, OnBoardingSDK")]
            get;
        }

        /// <summary>
        /// (I)Landroid/graphics/YuvImage; takes a Java int frame id and returns a YuvImage object
        /// reference, so the contract itself does not exclude a null result.
        /// </summary>
        [Register ("getFrame", "(I)Landroid/graphics/YuvImage;", "GetGetFrame_IHandler:Com.Melnodex.Onboarding.Facial.IGraphicFaceTrakerActionsInvoker, OnBoardingSDK")]
        global::Android.Graphics.YuvImage GetFrame(int frameId);
    }
}

namespace Com.Melnodex.Onboarding.Facial.Presenter
{
    /// <summary>
    /// Receives a FaceState for each detection and a YuvImage when detection succeeds.
    /// </summary>
    [Register ("com/melnodex/onboarding/facial/presenter/FaceDetectorListener", "", "Com.Melnodex.Onboarding.Facial.Presenter.IFaceDetectorListenerInvoker")]
    public interface IFaceDetectorListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        [Register ("onDetection", "(Lcom/melnodex/onboarding/facial/entity/FaceState;)V", "GetOnDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IFaceDetectorListenerInvoker, OnBoardingSDK")]
        void OnDetection(Com.Melnodex.Onboarding.Facial.Entity.FaceState state);

        /// <summary>
        /// The frame arrives as an android.graphics.YuvImage, the same type returned by
        /// IGraphicFaceTrakerActions.GetFrame.
        /// </summary>
        [Register ("onSuccessFaceDetection", "(Landroid/graphics/YuvImage;)V", "GetOnSuccessFaceDetection_Landroid_graphics_YuvImage_Handler:Com.Melnodex.Onboarding.Facial.Presenter.IFaceDetectorListenerInvoker, OnBoardingSDK")]
        void OnSuccessFaceDetection(global::Android.Graphics.YuvImage frame);
    }
}

namespace Com.Melnodex.Onboarding.Facial.View
{
    /// <summary>
    /// Has the same method names and JNI signatures as IFaceDetectorListener, yet it is registered
    /// under a separate Java interface and Invoker.
    /// </summary>
    [Register ("com/melnodex/onboarding/facial/view/FaceDetectEvent", "", "Com.Melnodex.Onboarding.Facial.View.IFaceDetectEventInvoker")]
    public interface IFaceDetectEvent : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        [Register ("onDetection", "(Lcom/melnodex/onboarding/facial/entity/FaceState;)V", "GetOnDetection_Lcom_melnodex_onboarding_facial_entity_FaceState_Handler:Com.Melnodex.Onboarding.Facial.View.IFaceDetectEventInvoker, OnBoardingSDK")]
        void OnDetection(Com.Melnodex.Onboarding.Facial.Entity.FaceState state);

        [Register ("onSuccessFaceDetection", "(Landroid/graphics/YuvImage;)V", "GetOnSuccessFaceDetection_Landroid_graphics_YuvImage_Handler:Com.Melnodex.Onboarding.Facial.View.IFaceDetectEventInvoker, OnBoardingSDK")]
        void OnSuccessFaceDetection(global::Android.Graphics.YuvImage frame);
    }
}

namespace Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection
{
    /// <summary>
    /// Success and failure are split into separate callbacks for both creating and setting a
    /// session description, and each failure carries only a string.
    /// </summary>
    [Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/SdpObserver", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserverInvoker")]
    public interface ISdpObserver : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// (Ljava/lang/String;)V delivers failure detail as a single string argument.
        /// </summary>
        [Register ("onCreateFailure", "(Ljava/lang/String;)V", "GetOnCreateFailure_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserverInvoker, OnBoardingSDK")]
        void OnCreateFailure(string var1);
        /// <summary>
        /// Receives the created SessionDescription as a binding object.
        /// </summary>
        [Register ("onCreateSuccess", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/SessionDescription;)V", "GetOnCreateSuccess_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_SessionDescription_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserverInvoker, OnBoardingSDK")]
        void OnCreateSuccess(SessionDescription var1);
        [Register ("onSetFailure", "(Ljava/lang/String;)V", "GetOnSetFailure_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserverInvoker, OnBoardingSDK")]
        void OnSetFailure(string var1);
        /// <summary>
        /// ()V signals that setting succeeded, with no payload.
        /// </summary>
        [Register ("onSetSuccess", "()V", "GetOnSetSuccessHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.ISdpObserverInvoker, OnBoardingSDK")]
        void OnSetSuccess();
    }

    [Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/RTCStatsCollectorCallback", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IRTCStatsCollectorCallbackInvoker")]
    public interface IRTCStatsCollectorCallback : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// Receives a single RTCStatsReport, whereas IStatsObserver receives an array of
        /// StatsReport.
        /// </summary>
        [Register ("onStatsDelivered", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/RTCStatsReport;)V", "GetOnStatsDelivered_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_RTCStatsReport_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IRTCStatsCollectorCallbackInvoker, OnBoardingSDK")]
        void OnStatsDelivered(RTCStatsReport var1);
    }

    [Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/StatsObserver", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IStatsObserverInvoker")]
    public interface IStatsObserver : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// [L...StatsReport; is a Java array of StatsReport, exposed as a C# StatsReport[]. The
        /// signature permits an empty array.
        /// </summary>
        [Register ("onComplete", "([Lcom/melnodex/onboarding/libs/libjingle_peerconnection/StatsReport;)V", "GetOnComplete_arrayLcom_melnodex_onboarding_libs_libjingle_peerconnection_StatsReport_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IStatsObserverInvoker, OnBoardingSDK")]
        void OnComplete(StatsReport[] var1);
    }

    [Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoderFactory", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoDecoderFactoryInvoker")]
    public interface IVideoDecoderFactory : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        [Register ("createDecoder", "(Ljava/lang/String;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoDecoder;", "GetCreateDecoder_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoDecoderFactoryInvoker, OnBoardingSDK")]
        IVideoDecoder CreateDecoder(string var1);
    }

    [Register ("com/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoderFactory", "", "Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactoryInvoker")]
    public interface IVideoEncoderFactory : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// Takes a VideoCodecInfo and returns an IVideoEncoder, so the implementation decides which
        /// encoder matches the given codec info.
        /// </summary>
        [Register ("createEncoder", "(Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCodecInfo;)Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoEncoder;", "GetCreateEncoder_Lcom_melnodex_onboarding_libs_libjingle_peerconnection_VideoCodecInfo_Handler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactoryInvoker, OnBoardingSDK")]
        IVideoEncoder CreateEncoder(VideoCodecInfo var1);

        /// <summary>
        /// ()[L...VideoCodecInfo; takes no arguments and returns an array of VideoCodecInfo.
        /// </summary>
        [Register ("getSupportedCodecs", "()[Lcom/melnodex/onboarding/libs/libjingle_peerconnection/VideoCodecInfo;", "GetGetSupportedCodecsHandler:Com.Melnodex.Onboarding.Libs.Libjingle_peerconnection.IVideoEncoderFactoryInvoker, OnBoardingSDK")]
        VideoCodecInfo[] GetSupportedCodecs();
    }
}

namespace Com.Melnodex.Onboarding.Listeners
{
    /// <summary>
    /// Obsolete on the interface makes each use of IWorkflowListener raise a compiler warning.
    /// </summary>
    [Obsolete ("This class is obsoleted in this android platform")]
    [Register ("com/melnodex/onboarding/listeners/WorkflowListener", "", "Com.Melnodex.Onboarding.Listeners.IWorkflowListenerInvoker")]
    public interface IWorkflowListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// (Z)V passes a single Java boolean, mapped to a C# bool.
        /// </summary>
        [Obsolete ("deprecated")]
        [Register ("onWorkFlowFinish", "(Z)V", "GetOnWorkFlowFinish_ZHandler:Com.Melnodex.Onboarding.Listeners.IWorkflowListenerInvoker, OnBoardingSDK")]
        void OnWorkFlowFinish(bool isWorkFlowOk);
    }
}
