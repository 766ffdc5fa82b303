/*
 * Declares Java-callable listener and view contracts for the onboarding SDK binding. They cover
 * network-state changes, MRZ detection results, document-check progress, native edge updates,
 * overlay autofocus, status changes, and workflow step, error and finish events. Each interface
 * extends IJavaObject and IJavaPeerable so a managed implementation can cross into Java. Each
 * Register attribute ties a managed member to a Java name and JNI signature, plus a connector
 * naming a handler on the given Invoker type in the OnBoardingSDK assembly.
 */
using System;

using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Java.IO;
using Android.Graphics;
using Android.Views;

namespace Com.Melnodex.Onboarding.Bam2.Interactor.Network
{
    /// <summary>
    /// The first argument is the Java interface name in slash form, and the empty second argument
    /// carries no type-level signature. The third names the managed Invoker type used to wrap a
    /// Java-side implementation of this interface.
    /// </summary>
    [global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/interactor/network/NetworkChangeListener", "", "Com.Melnodex.Onboarding.Bam2.Interactor.Network.INetworkChangeListenerInvoker")]
    public interface INetworkChangeListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// The JNI signature (L...NetworkState;)V means one NetworkState object argument and a void
        /// return. Renaming the method or changing its parameter type without updating this string
        /// breaks the Java-to-managed binding.
        /// </summary>
        [Register ("onNetWorkChange", "(Lcom/melnodex/onboarding/bam2/interactor/network/NetworkState;)V", "GetOnNetWorkChange_Lcom_melnodex_onboarding_bam2_interactor_network_NetworkState_Handler:Com.Melnodex.Onboarding.Bam2.Interactor.Network.INetworkChangeListenerInvoker, OnBoardingSDK")]
        void OnNetWorkChange(NetworkState state);
    }
}

namespace Com.Melnodex.Onboarding.Capturer.Presenter
{
    [global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/presenter/MRZDetectorPresenter", "", "Com.Melnodex.Onboarding.Capturer.Presenter.IMRZDetectorPresenterInvoker")]
    public interface IMRZDetectorPresenter : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// (Landroid/graphics/Rect;)V takes a single android.graphics.Rect and returns nothing.
        /// </summary>
        [Register ("onMRZCandidate", "(Landroid/graphics/Rect;)V", "GetOnMRZCandidate_Landroid_graphics_Rect_Handler:Com.Melnodex.Onboarding.Capturer.Presenter.IMRZDetectorPresenterInvoker, OnBoardingSDK")]
        void OnMRZCandidate(global::Android.Graphics.Rect bbox);

        /// <summary>
        /// The arguments must stay in the order MRZData, Rect, MRZTypes to match the JNI signature,
        /// and the method returns void.
        /// </summary>
        [Register ("onMRZValidate", "(Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;Landroid/graphics/Rect;Lcom/melnodex/onboarding/capturer/entity/mrz/MRZTypes;)V", "GetOnMRZValidate_Lcom_melnodex_onboarding_capturer_entity_mrz_MRZData_Landroid_graphics_Rect_Lcom_melnodex_onboarding_capturer_entity_mrz_MRZTypes_Handler:Com.Melnodex.Onboarding.Capturer.Presenter.IMRZDetectorPresenterInvoker, OnBoardingSDK")]
        void OnMRZValidate(Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZData mrzData, global::Android.Graphics.Rect bbox, Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZTypes mrzType);
    }
}

namespace Com.Melnodex.Onboarding.Capturer.View.Fragments
{
    [global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/view/fragments/DocumentCheckFragment", "", "Com.Melnodex.Onboarding.Capturer.View.Fragments.IDocumentCheckFragmentInvoker")]
    public interface IDocumentCheckFragment : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// (I)V takes one Java int, mapped to a 32-bit C# int, and nothing at this layer checks its
        /// range.
        /// </summary>
        [Register ("setProgress", "(I)V", "GetSetProgress_IHandler:Com.Melnodex.Onboarding.Capturer.View.Fragments.IDocumentCheckFragmentInvoker, OnBoardingSDK")]
        void SetProgress(int percentage);
    }
}

namespace Com.Melnodex.Onboarding.Capturer
{
    [global::Android.Runtime.Register ("com/melnodex/onboarding/capturer/JNIEventsListener", "", "Com.Melnodex.Onboarding.Capturer.IJNIEventsListenerInvoker")]
    public interface IJNIEventsListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// The DetectionInfo argument comes from the capturer entity detector package, and the call
        /// returns nothing.
        /// </summary>
        [Register ("onEdgeUpdate", "(Lcom/melnodex/onboarding/capturer/entity/detector/DetectionInfo;)V", "GetOnEdgeUpdate_Lcom_melnodex_onboarding_capturer_entity_detector_DetectionInfo_Handler:Com.Melnodex.Onboarding.Capturer.IJNIEventsListenerInvoker, OnBoardingSDK")]
        void OnEdgeUpdate(Com.Melnodex.Onboarding.Capturer.Entity.Detector.DetectionInfo dInfo);
    }
}

namespace Com.Melnodex.Onboarding.Mrz.Interactors
{
    [global::Android.Runtime.Register ("com/melnodex/onboarding/mrz/interactors/OverlayListener", "", "Com.Melnodex.Onboarding.Mrz.Interactors.IOverlayListenerInvoker")]
    public interface IOverlayListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// ()V takes no arguments and returns no value, so the call carries no data beyond the
        /// signal itself.
        /// </summary>
        [Register ("triggerAutoFocus", "()V", "GetTriggerAutoFocusHandler:Com.Melnodex.Onboarding.Mrz.Interactors.IOverlayListenerInvoker, OnBoardingSDK")]
        void TriggerAutoFocus();
    }
}

namespace Com.Melnodex.Onboarding.Commons.Entity
{
    [global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/ObStatusChanged", "", "Com.Melnodex.Onboarding.Commons.Entity.IObStatusChangedInvoker")]
    public interface IObStatusChanged : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// Passes a single ObStatusInfo from the commons entity package and returns void.
        /// </summary>
        [Register ("onStatusChanged", "(Lcom/melnodex/onboarding/commons/entity/ObStatusInfo;)V", "GetOnStatusChanged_Lcom_melnodex_onboarding_commons_entity_ObStatusInfo_Handler:Com.Melnodex.Onboarding.Commons.Entity.IObStatusChangedInvoker, OnBoardingSDK")]
        void OnStatusChanged(ObStatusInfo obStatusInfo);
    }
}

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow
{
    [Register ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener", "", "Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerInvoker")]
    public interface IObWorkflowListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// JavaTypeParameters declares the Java method as generic in T. Because Java erases T,
        /// evidence arrives as Java.Lang.Object and must be cast by the implementer. The first
        /// argument is a boxed java.lang.Boolean, not a primitive, so it is a reference that may be
        /// null. ObStep$ObStepType is the nested Java type, exposed in C# as ObStep.ObStepType.
        /// </summary>
        [Register ("onStepFinish", "(Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "GetOnStepFinish_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerInvoker, OnBoardingSDK")]
        [global::Java.Interop.JavaTypeParameters (new string [] { "T" })]
        void OnStepFinish(Java.Lang.Boolean p0, ObStep.ObStepType step, Java.Lang.Object evidence);

        /// <summary>
        /// The description is a java.lang.String surfaced as a C# string, alongside an
        /// ObWorkflowError value.
        /// </summary>
        [Register ("onWorkFlowError", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;Ljava/lang/String;)V", "GetOnWorkFlowError_Lcom_melnodex_onboarding_commons_entity_workflow_ObWorkflowError_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerInvoker, OnBoardingSDK")]
        void OnWorkFlowError(ObWorkflowError errorCode, string description);

        /// <summary>
        /// ()V carries no payload, unlike the deprecated IWorkflowListener variant of the same Java
        /// method name, which takes a boolean.
        /// </summary>
        [Register ("onWorkFlowFinish", "()V", "GetOnWorkFlowFinishHandler:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerInvoker, OnBoardingSDK")]
        void OnWorkFlowFinish();
    }
}
