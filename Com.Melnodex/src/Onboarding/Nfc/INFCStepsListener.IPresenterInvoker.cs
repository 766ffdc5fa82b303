/*
 * Wraps a Java object that implements the nested Presenter interface so managed code can call it,
 * and routes Java calls made on a managed Presenter back into C#. Outgoing calls look up a JNI
 * method ID on the wrapped object's runtime class once, pack any arguments into a stack-allocated
 * JValue array and call CallVoidMethod on the wrapped handle. Incoming calls arrive through the
 * static n_ methods, whose delegates the Get...Handler methods build once and hand to the runtime
 * through the Register connectors on IPresenter. The per-instance class_ref, taken in the
 * constructor and released in Dispose, is the state every outgoing call depends on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Entity;
using Java.Interop;
using Net.SF.Scuba.Smartcards;

namespace Com.Melnodex.Onboarding.Nfc
{
    public partial interface INFCStepsListener
    {
        /// <summary>
        /// DoNotGenerateAcw stops a Java callable wrapper from being built for this class, which
        /// only wraps Java objects that already exist.
        /// </summary>
        [Register("com/melnodex/onboarding/nfc/NFCStepsListener$Presenter", DoNotGenerateAcw = true)]
        internal class IPresenterInvoker : Java.Lang.Object, IPresenter
        {
            /// <summary>
            /// Binds the JNI name of the Presenter interface to this class; Validate,
            /// JniPeerMembers and ThresholdType all read from this one static instance.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/NFCStepsListener$Presenter", typeof(IPresenterInvoker));

            /// <summary>
            /// Handle of the interface class itself, used only by Validate for the instance check;
            /// outgoing calls look methods up on the per-object class_ref instead.
            /// </summary>
            static IntPtr java_class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                // Returns the wrapped object's own runtime class, not the interface class, so it
                // matches the class the method IDs come from.
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the runtime class of the wrapped object, set in the constructor
            /// and cleared in Dispose; every method ID lookup below reads it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer already registered for the handle, or wraps it; transfer
            /// says whether the caller's JNI reference passes to the new peer.
            /// </summary>
            public static IPresenter GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IPresenter>(handle, transfer);
            }

            /// <summary>
            /// Runs before the base constructor, so a handle whose object does not implement the
            /// Java Presenter interface fails with InvalidCastException before any peer is built
            /// around it.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.nfc.NFCStepsListener.Presenter'.");
                return handle;
            }

            /// <summary>
            /// Frees the class reference before the base disposes the peer; zeroing it after the
            /// check makes a second Dispose skip DeleteGlobalRef.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// GetObjectClass returns a local reference valid only in the current native frame, so
            /// it is promoted to a global reference kept for the object's lifetime and the local
            /// one is freed at once.
            /// </summary>
            public IPresenterInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Static, so one delegate serves every instance; it stays null until the runtime first
            /// asks for the handler.
            /// </summary>
            static Delegate cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
            /// <summary>
            /// Named by the Register attribute on IPresenter.DoAccessControl; the delegate shape
            /// takes the env pointer, the Java this and two object references and returns void,
            /// matching n_DoAccessControl.
            /// </summary>
            static Delegate GetDoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_Handler()
            {
                if (cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ == null)
                    cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_DoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_));
                return cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
            }

            /// <summary>
            /// Entry point when Java calls doAccessControl on a managed Presenter; every handle is
            /// resolved with DoNotTransfer because the JNI call still owns those local references,
            /// then the call is forwarded to the managed object.
            /// </summary>
            static void n_DoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_(IntPtr jnienv, IntPtr native__this, IntPtr native_cs, IntPtr native_nfcbacKey)
            {
                var __this = Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var cs = Java.Lang.Object.GetObject<CardService>(native_cs, JniHandleOwnership.DoNotTransfer);
                var nfcbacKey = Java.Lang.Object.GetObject<NFCBACKey>(native_nfcbacKey, JniHandleOwnership.DoNotTransfer);
                __this.DoAccessControl(cs, nfcbacKey);
            }

            /// <summary>
            /// Per-instance method ID; zero means it has not been looked up yet.
            /// </summary>
            IntPtr id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.Presenter']/method[@name='doAccessControl' and count(parameter)=2 and parameter[1][@type='net.sf.scuba.smartcards.CardService'] and parameter[2][@type='com.melnodex.onboarding.nfc.entity.NFCBACKey']]"
            public unsafe void DoAccessControl(CardService cs, NFCBACKey nfcbacKey)
            {
                // The signature string must match the Java method exactly, two object parameters
                // and a void return, or the lookup fails.
                if (id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ == IntPtr.Zero)
                    id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ = JNIEnv.GetMethodID(class_ref, "doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V");
                JValue* __args = stackalloc JValue[2];
                // A null argument is sent as a zero handle, which Java receives as null.
                __args[0] = new JValue(cs == null ? IntPtr.Zero : ((Java.Lang.Object)cs).Handle);
                __args[1] = new JValue(nfcbacKey == null ? IntPtr.Zero : nfcbacKey.Handle);
                // Calls through Handle, so the Java object's own implementation of doAccessControl
                // runs.
                JNIEnv.CallVoidMethod(Handle, id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_, __args);
            }

            static Delegate cb_doChipAuthentication;
            /// <summary>
            /// Same lazy pattern as the access-control handler, with the delegate shape for env and
            /// this only.
            /// </summary>
            static Delegate GetDoChipAuthenticationHandler()
            {
                if (cb_doChipAuthentication == null)
                    cb_doChipAuthentication = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_DoChipAuthentication));
                return cb_doChipAuthentication;
            }

            /// <summary>
            /// Resolves the managed peer for the Java caller and forwards the call with no
            /// arguments.
            /// </summary>
            static void n_DoChipAuthentication(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.DoChipAuthentication();
            }

            IntPtr id_doChipAuthentication;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.Presenter']/method[@name='doChipAuthentication' and count(parameter)=0]"
            public unsafe void DoChipAuthentication()
            {
                // No parameters, so no JValue array is needed; "()V" means no arguments and a void
                // return.
                if (id_doChipAuthentication == IntPtr.Zero)
                    id_doChipAuthentication = JNIEnv.GetMethodID(class_ref, "doChipAuthentication", "()V");
                JNIEnv.CallVoidMethod(Handle, id_doChipAuthentication);
            }

            static Delegate cb_doFacialImage;
            /// <summary>
            /// Builds the delegate once for Java calls to doFacialImage on a managed Presenter.
            /// </summary>
            static Delegate GetDoFacialImageHandler()
            {
                if (cb_doFacialImage == null)
                    cb_doFacialImage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_DoFacialImage));
                return cb_doFacialImage;
            }

            /// <summary>
            /// Resolves the caller's managed peer without taking ownership of its reference and
            /// forwards the call.
            /// </summary>
            static void n_DoFacialImage(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.DoFacialImage();
            }

            IntPtr id_doFacialImage;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.Presenter']/method[@name='doFacialImage' and count(parameter)=0]"
            public unsafe void DoFacialImage()
            {
                // The ID is fetched from class_ref on first use and reused on every later call
                // through this wrapper.
                if (id_doFacialImage == IntPtr.Zero)
                    id_doFacialImage = JNIEnv.GetMethodID(class_ref, "doFacialImage", "()V");
                JNIEnv.CallVoidMethod(Handle, id_doFacialImage);
            }

            static Delegate cb_doPersonalData;
            /// <summary>
            /// Builds the delegate once for Java calls to doPersonalData on a managed Presenter.
            /// </summary>
            static Delegate GetDoPersonalDataHandler()
            {
                if (cb_doPersonalData == null)
                    cb_doPersonalData = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_V(n_DoPersonalData));
                return cb_doPersonalData;
            }

            /// <summary>
            /// Resolves the caller's managed peer without taking ownership of its reference and
            /// forwards the call.
            /// </summary>
            static void n_DoPersonalData(IntPtr jnienv, IntPtr native__this)
            {
                var __this = Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.DoPersonalData();
            }

            IntPtr id_doPersonalData;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.Presenter']/method[@name='doPersonalData' and count(parameter)=0]"
            public unsafe void DoPersonalData()
            {
                // Looked up once per wrapper instance, then the void method is invoked on the
                // wrapped object.
                if (id_doPersonalData == IntPtr.Zero)
                    id_doPersonalData = JNIEnv.GetMethodID(class_ref, "doPersonalData", "()V");
                JNIEnv.CallVoidMethod(Handle, id_doPersonalData);
            }
        }
    }
}
