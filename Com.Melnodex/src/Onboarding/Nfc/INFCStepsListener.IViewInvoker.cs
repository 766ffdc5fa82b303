/*
 * Wraps a Java object that implements the nested View interface so managed code can deliver
 * results to it, and routes Java calls made on a managed View back into C#. Each callback has a
 * managed-to-Java path, which fetches a JNI method ID from the wrapped object's runtime class on
 * first use and calls CallVoidMethod with the argument packed into a one-slot JValue array, and a
 * Java-to-managed path, a static n_ method reached through a delegate its Get...Handler method
 * creates once. Error callbacks carry an int code, the access-control success carries a bool and
 * the other success callbacks carry one object reference. The class_ref taken in the constructor
 * and released in Dispose is the state every outgoing call needs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Entity;
using Java.Interop;
using Org.Jmrtd;

namespace Com.Melnodex.Onboarding.Nfc
{
    public partial interface INFCStepsListener
    {
        /// <summary>
        /// DoNotGenerateAcw stops a Java callable wrapper from being built for this class, which
        /// only wraps Java objects that already exist.
        /// </summary>
        [Register("com/melnodex/onboarding/nfc/NFCStepsListener$View", DoNotGenerateAcw = true)]
        internal class IViewInvoker : Java.Lang.Object, IView
        {
            /// <summary>
            /// Binds the JNI name of the View interface to this class; Validate, JniPeerMembers and
            /// ThresholdType all read from this one static instance.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/nfc/NFCStepsListener$View", typeof(IViewInvoker));

            /// <summary>
            /// Handle of the View interface class, used only by Validate; method IDs come from the
            /// per-object class_ref.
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
                // Returns the wrapped object's runtime class, the same class the method IDs below
                // are taken from.
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Global reference to the wrapped object's runtime class, set in the constructor and
            /// cleared in Dispose; every GetMethodID call reads it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Returns the managed peer already registered for the handle, or wraps it; transfer
            /// says whether the caller's JNI reference passes to the peer.
            /// </summary>
            public static IView GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return Java.Lang.Object.GetObject<IView>(handle, transfer);
            }

            /// <summary>
            /// Called inside the base constructor argument, so a handle to an object that does not
            /// implement the Java View interface throws InvalidCastException before the wrapper is
            /// built.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.nfc.NFCStepsListener.View'.");
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference before the base disposal; the zero check and the
            /// reset make repeated Dispose calls delete it only once.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(class_ref);
                class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// The class reference from GetObjectClass is local to the current native frame, so it
            /// is turned into a global reference that outlives the constructor and the local copy
            /// is deleted right away.
            /// </summary>
            public IViewInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Static cache, so one delegate is shared by all View wrappers; null until first
            /// requested.
            /// </summary>
            static Delegate cb_onAccessControlError_I;
            /// <summary>
            /// Named by the Register attribute on IView.OnAccessControlError; the delegate shape is
            /// env, this and one int, with a void return, matching n_OnAccessControlError_I.
            /// </summary>
            static Delegate GetOnAccessControlError_IHandler()
            {
                if (cb_onAccessControlError_I == null)
                    cb_onAccessControlError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnAccessControlError_I));
                return cb_onAccessControlError_I;
            }

            /// <summary>
            /// Java passes the int by value, so only the View itself needs resolving; DoNotTransfer
            /// leaves its local reference to the JNI call.
            /// </summary>
            static void n_OnAccessControlError_I(IntPtr jnienv, IntPtr native__this, int errorCode)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnAccessControlError(errorCode);
            }

            /// <summary>
            /// Per-instance method ID; zero means not yet looked up.
            /// </summary>
            IntPtr id_onAccessControlError_I;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onAccessControlError' and count(parameter)=1 and parameter[1][@type='int']]"
            public unsafe void OnAccessControlError(int errorCode)
            {
                // "(I)V" is one int parameter and a void return; a mismatch with the Java method
                // makes the lookup fail.
                if (id_onAccessControlError_I == IntPtr.Zero)
                    id_onAccessControlError_I = JNIEnv.GetMethodID(class_ref, "onAccessControlError", "(I)V");
                JValue* __args = stackalloc JValue[1];
                // Primitive values go into the JValue directly, with no handle conversion.
                __args[0] = new JValue(errorCode);
                JNIEnv.CallVoidMethod(Handle, id_onAccessControlError_I, __args);
            }

            /// <summary>
            /// Static cache for the boolean success callback, filled on the first request.
            /// </summary>
            static Delegate cb_onAccessControlSuccess_Z;
            /// <summary>
            /// The delegate shape is env, this and one boolean, with a void return, matching
            /// n_OnAccessControlSuccess_Z.
            /// </summary>
            static Delegate GetOnAccessControlSuccess_ZHandler()
            {
                if (cb_onAccessControlSuccess_Z == null)
                    cb_onAccessControlSuccess_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(n_OnAccessControlSuccess_Z));
                return cb_onAccessControlSuccess_Z;
            }

            /// <summary>
            /// The bool arrives already converted from the JNI boolean, so it is forwarded as is to
            /// the managed View.
            /// </summary>
            static void n_OnAccessControlSuccess_Z(IntPtr jnienv, IntPtr native__this, bool result)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnAccessControlSuccess(result);
            }

            IntPtr id_onAccessControlSuccess_Z;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onAccessControlSuccess' and count(parameter)=1 and parameter[1][@type='boolean']]"
            public unsafe void OnAccessControlSuccess(bool result)
            {
                // "(Z)V" is the JNI signature for one boolean parameter and a void return.
                if (id_onAccessControlSuccess_Z == IntPtr.Zero)
                    id_onAccessControlSuccess_Z = JNIEnv.GetMethodID(class_ref, "onAccessControlSuccess", "(Z)V");
                JValue* __args = stackalloc JValue[1];
                // The bool is stored as a JNI boolean in the single argument slot.
                __args[0] = new JValue(result);
                JNIEnv.CallVoidMethod(Handle, id_onAccessControlSuccess_Z, __args);
            }

            /// <summary>
            /// Static cache for the chip-authentication error delegate, shared by every instance.
            /// </summary>
            static Delegate cb_onChipAuthenticationError_I;
            static Delegate GetOnChipAuthenticationError_IHandler()
            {
                // Uses the same env, this and int delegate shape as the access-control error
                // handler.
                if (cb_onChipAuthenticationError_I == null)
                    cb_onChipAuthenticationError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnChipAuthenticationError_I));
                return cb_onChipAuthenticationError_I;
            }

            /// <summary>
            /// Resolves the Java caller's managed peer and forwards the int code unchanged.
            /// </summary>
            static void n_OnChipAuthenticationError_I(IntPtr jnienv, IntPtr native__this, int errorCode)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnChipAuthenticationError(errorCode);
            }

            IntPtr id_onChipAuthenticationError_I;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onChipAuthenticationError' and count(parameter)=1 and parameter[1][@type='int']]"
            public unsafe void OnChipAuthenticationError(int errorCode)
            {
                // Looked up once per wrapper from the object's runtime class, then reused.
                if (id_onChipAuthenticationError_I == IntPtr.Zero)
                    id_onChipAuthenticationError_I = JNIEnv.GetMethodID(class_ref, "onChipAuthenticationError", "(I)V");
                JValue* __args = stackalloc JValue[1];
                // The error code is passed through unchanged; this wrapper gives it no meaning.
                __args[0] = new JValue(errorCode);
                JNIEnv.CallVoidMethod(Handle, id_onChipAuthenticationError_I, __args);
            }

            /// <summary>
            /// Static cache for the delegate that carries a ChipAuthenticationResult from Java into
            /// managed code.
            /// </summary>
            static Delegate cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
            static Delegate GetOnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_Handler()
            {
                // The delegate shape is env, this and one object reference, with a void return.
                if (cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ == null)
                    cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_));
                return cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
            }

            /// <summary>
            /// Both handles are wrapped with DoNotTransfer: the JNI call owns these local
            /// references, and taking ownership would let the wrapper delete them under Java.
            /// </summary>
            static void n_OnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_(IntPtr jnienv, IntPtr native__this, IntPtr native_chipAuthenticationResult)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var chipAuthenticationResult = Java.Lang.Object.GetObject<ChipAuthenticationResult>(native_chipAuthenticationResult, JniHandleOwnership.DoNotTransfer);
                __this.OnChipAuthenticationSucess(chipAuthenticationResult);
            }

            IntPtr id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onChipAuthenticationSucess' and count(parameter)=1 and parameter[1][@type='org.jmrtd.ChipAuthenticationResult']]"
            public unsafe void OnChipAuthenticationSucess(ChipAuthenticationResult chipAuthenticationResult)
            {
                // The signature names org.jmrtd.ChipAuthenticationResult exactly; another class
                // name in it makes the lookup fail.
                if (id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ == IntPtr.Zero)
                    id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ = JNIEnv.GetMethodID(class_ref, "onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V");
                JValue* __args = stackalloc JValue[1];
                // A null result is sent as a zero handle, which Java receives as null; otherwise
                // the object's Java handle is passed.
                __args[0] = new JValue(chipAuthenticationResult == null ? IntPtr.Zero : ((Java.Lang.Object)chipAuthenticationResult).Handle);
                JNIEnv.CallVoidMethod(Handle, id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_, __args);
            }

            /// <summary>
            /// Static cache for the facial error delegate, built once.
            /// </summary>
            static Delegate cb_onFacialError_I;
            static Delegate GetOnFacialError_IHandler()
            {
                // Same env, this and int shape as the other error handlers.
                if (cb_onFacialError_I == null)
                    cb_onFacialError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnFacialError_I));
                return cb_onFacialError_I;
            }

            /// <summary>
            /// Resolves the managed View and forwards the int code unchanged.
            /// </summary>
            static void n_OnFacialError_I(IntPtr jnienv, IntPtr native__this, int errorCode)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnFacialError(errorCode);
            }

            IntPtr id_onFacialError_I;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onFacialError' and count(parameter)=1 and parameter[1][@type='int']]"
            public unsafe void OnFacialError(int errorCode)
            {
                // "(I)V" matches the Java method's single int parameter and void return.
                if (id_onFacialError_I == IntPtr.Zero)
                    id_onFacialError_I = JNIEnv.GetMethodID(class_ref, "onFacialError", "(I)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(errorCode);
                JNIEnv.CallVoidMethod(Handle, id_onFacialError_I, __args);
            }

            /// <summary>
            /// Static cache for the delegate that carries an NFCPhotoFacial object from Java.
            /// </summary>
            static Delegate cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
            static Delegate GetOnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_Handler()
            {
                // Object-argument delegate shape: env, this and one reference, with a void return.
                if (cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ == null)
                    cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_));
                return cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
            }

            /// <summary>
            /// The photo handle is wrapped with DoNotTransfer, so the wrapper does not delete the
            /// caller's local reference.
            /// </summary>
            static void n_OnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_(IntPtr jnienv, IntPtr native__this, IntPtr native_nfcPhotoFacial)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var nfcPhotoFacial = Java.Lang.Object.GetObject<NFCPhotoFacial>(native_nfcPhotoFacial, JniHandleOwnership.DoNotTransfer);
                __this.OnFacialSucess(nfcPhotoFacial);
            }

            IntPtr id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onFacialSucess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPhotoFacial']]"
            public unsafe void OnFacialSucess(NFCPhotoFacial nfcPhotoFacial)
            {
                // The ID is fetched once from class_ref using the full JNI name of NFCPhotoFacial.
                if (id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ == IntPtr.Zero)
                    id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ = JNIEnv.GetMethodID(class_ref, "onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V");
                JValue* __args = stackalloc JValue[1];
                // A null argument becomes a zero handle, which Java receives as null.
                __args[0] = new JValue(nfcPhotoFacial == null ? IntPtr.Zero : nfcPhotoFacial.Handle);
                JNIEnv.CallVoidMethod(Handle, id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_, __args);
            }

            /// <summary>
            /// Static cache for the personal-data error delegate, built on first request.
            /// </summary>
            static Delegate cb_onPersonalDataError_I;
            static Delegate GetOnPersonalDataError_IHandler()
            {
                // Same env, this and int shape as the other error handlers.
                if (cb_onPersonalDataError_I == null)
                    cb_onPersonalDataError_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_OnPersonalDataError_I));
                return cb_onPersonalDataError_I;
            }

            /// <summary>
            /// Resolves the managed View without taking ownership and forwards the code unchanged.
            /// </summary>
            static void n_OnPersonalDataError_I(IntPtr jnienv, IntPtr native__this, int errorCode)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.OnPersonalDataError(errorCode);
            }

            IntPtr id_onPersonalDataError_I;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onPersonalDataError' and count(parameter)=1 and parameter[1][@type='int']]"
            public unsafe void OnPersonalDataError(int errorCode)
            {
                // Looked up once per wrapper, then reused for every later call.
                if (id_onPersonalDataError_I == IntPtr.Zero)
                    id_onPersonalDataError_I = JNIEnv.GetMethodID(class_ref, "onPersonalDataError", "(I)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(errorCode);
                JNIEnv.CallVoidMethod(Handle, id_onPersonalDataError_I, __args);
            }

            /// <summary>
            /// Static cache for the delegate that carries an NFCPersonalData object from Java.
            /// </summary>
            static Delegate cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
            static Delegate GetOnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_Handler()
            {
                // Object-argument delegate shape: env, this and one reference, with a void return.
                if (cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ == null)
                    cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_OnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_));
                return cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
            }

            /// <summary>
            /// Both references stay owned by the JNI call; the managed View receives wrappers
            /// around them.
            /// </summary>
            static void n_OnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_(IntPtr jnienv, IntPtr native__this, IntPtr native_nfcPersonalData)
            {
                var __this = Java.Lang.Object.GetObject<IView>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                var nfcPersonalData = Java.Lang.Object.GetObject<NFCPersonalData>(native_nfcPersonalData, JniHandleOwnership.DoNotTransfer);
                __this.OnPersonalDataSuccess(nfcPersonalData);
            }

            IntPtr id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener.View']/method[@name='onPersonalDataSuccess' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCPersonalData']]"
            public unsafe void OnPersonalDataSuccess(NFCPersonalData nfcPersonalData)
            {
                // The signature must name NFCPersonalData exactly as the Java method declares it.
                if (id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ == IntPtr.Zero)
                    id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ = JNIEnv.GetMethodID(class_ref, "onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V");
                JValue* __args = stackalloc JValue[1];
                // A null argument becomes a zero handle, so Java receives null rather than an
                // error here.
                __args[0] = new JValue(nfcPersonalData == null ? IntPtr.Zero : nfcPersonalData.Handle);
                // Runs the Java object's own implementation of onPersonalDataSuccess on the
                // calling thread.
                JNIEnv.CallVoidMethod(Handle, id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_, __args);
            }
        }
    }
}
