/*
 * Declares the managed faces of a Java listener type with two nested roles: a Presenter that
 * receives requests for the NFC reading steps and a View that receives an error code or a result
 * for each step. Every Register attribute gives the Java method name, its JNI signature and a
 * connector naming the handler method and invoker type that carry calls across JNI. Because each
 * interface extends IJavaObject and IJavaPeerable, its implementations are Java peers, and Java
 * objects implementing it are wrapped by the named invoker.
 */
using System;

using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Entity;
using Java.Interop;
using Java.Lang;
using Net.SF.Scuba.Smartcards;
using Org.Jmrtd;

namespace Com.Melnodex.Onboarding.Nfc
{
    [Register("com/melnodex/onboarding/nfc/NFCStepsListener", "", "Com.Melnodex.Onboarding.Nfc.INFCStepsListenerInvoker")]
    public partial interface INFCStepsListener : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The third argument names IPresenterInvoker as the type used when a Java Presenter has to
        /// be exposed as a managed IPresenter.
        /// </summary>
        [Register("com/melnodex/onboarding/nfc/NFCStepsListener$Presenter", "", "Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IPresenterInvoker")]
        public interface IPresenter : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The connector, before the colon, names the static handler that builds the
            /// Java-to-managed delegate; after it comes the type and assembly that hold it.
            /// </summary>
            [Register("doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V", "GetDoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_Handler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IPresenterInvoker, OnBoardingSDK")]
            void DoAccessControl(CardService cs, NFCBACKey nfcbacKey);

            [Register("doChipAuthentication", "()V", "GetDoChipAuthenticationHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IPresenterInvoker, OnBoardingSDK")]
            void DoChipAuthentication();

            [Register("doFacialImage", "()V", "GetDoFacialImageHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IPresenterInvoker, OnBoardingSDK")]
            void DoFacialImage();

            [Register("doPersonalData", "()V", "GetDoPersonalDataHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IPresenterInvoker, OnBoardingSDK")]
            void DoPersonalData();
        }

        /// <summary>
        /// The third argument names IViewInvoker, which wraps any Java View handed to managed code.
        /// </summary>
        [Register("com/melnodex/onboarding/nfc/NFCStepsListener$View", "", "Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker")]
        public interface IView : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// Each step pairs an error callback taking an int code with a success callback; the
            /// code's meaning is not defined here.
            /// </summary>
            [Register("onAccessControlError", "(I)V", "GetOnAccessControlError_IHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnAccessControlError(int errorCode);

            /// <summary>
            /// Access-control success carries only a bool, while the other steps' success callbacks
            /// carry a result object.
            /// </summary>
            [Register("onAccessControlSuccess", "(Z)V", "GetOnAccessControlSuccess_ZHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnAccessControlSuccess(bool result);

            [Register("onChipAuthenticationError", "(I)V", "GetOnChipAuthenticationError_IHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnChipAuthenticationError(int errorCode);

            /// <summary>
            /// Connector and JNI names must stay identical to the Java method, including its
            /// spelling, or the runtime cannot bind the callback.
            /// </summary>
            [Register("onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "GetOnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_Handler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnChipAuthenticationSucess(ChipAuthenticationResult chipAuthenticationResult);

            [Register("onFacialError", "(I)V", "GetOnFacialError_IHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnFacialError(int errorCode);

            [Register("onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "GetOnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_Handler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnFacialSucess(NFCPhotoFacial nfcPhotoFacial);

            [Register("onPersonalDataError", "(I)V", "GetOnPersonalDataError_IHandler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnPersonalDataError(int errorCode);

            [Register("onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "GetOnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_Handler:Com.Melnodex.Onboarding.Nfc.INFCStepsListener/IViewInvoker, OnBoardingSDK")]
            void OnPersonalDataSuccess(NFCPersonalData nfcPersonalData);
        }
    }
}
