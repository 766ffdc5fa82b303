/*
 * Exposes a Java enum nested in the OBEventsDelegate interface to .NET code, and its constants are
 * the values InvokeCurrentEvent receives. Each static property reads one enum constant from the
 * Java class through JNI by field name and wraps the returned handle in a CurrentEvent peer.
 * StepName, ValueOf and Values call the matching Java methods instead. All of these lookups go
 * through the static _members table, which ties the managed type to the Java class by its JNI
 * name. The nested Companion wraps the Java companion object, and its GetFromName needs a
 * Companion instance that holds a live Java handle.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity.Workflow;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow
{
    [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate", "", "Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegateInvoker")]
    public partial interface IOBEventsDelegate : IJavaObject, IJavaPeerable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/interface[@name='OBEventsDelegate']/method[@name='currentError' and count(parameter)=1]"
        [Register("currentError", "(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;)V", "GetCurrentError_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_OBError_Handler:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegateInvoker, OnBoardingSDK")]
        void CurrentError(global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError obError);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/interface[@name='OBEventsDelegate']/method[@name='currentEvent' and count(parameter)=1]"
        [Register("currentEvent", "(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;)V", "GetInvokeCurrentEvent_Lcom_melnodex_onboarding_commons_entity_workflow_OBEventsDelegate_CurrentEvent_Handler:Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegateInvoker, OnBoardingSDK")]
        void InvokeCurrentEvent(global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent currentEvent);

        /// <summary>
        /// DoNotGenerateAcw stops the Android build from emitting a Java callable wrapper, because
        /// the Java class named here already exists and this type only wraps its instances. The $
        /// in the name marks CurrentEvent as a class nested inside OBEventsDelegate.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent", DoNotGenerateAcw = true)]
        public sealed class CurrentEvent : global::Java.Lang.Enum
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ERROR_OPEN']"
            [Register("ERROR_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent ErrorOpen
            {
                // This runs on every access. Nothing in this class caches a constant, so each read
                // does a fresh JNI static-field lookup. Code that tests many events in a loop can
                // hold the value in a local.
                get
                {
                    // GetObjectValue reads the static field and returns a JNI local reference.
                    // TransferLocalRef hands that reference to GetObject, which adopts it for the
                    // managed peer and releases the local, so no DeleteLocalRef is needed here.
                    // The key is the Java field name and its JNI type descriptor joined by a dot.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ERROR_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='SELFIE_OPEN_AUTO']"
            [Register("SELFIE_OPEN_AUTO")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent SelfieOpenAuto
            {
                get
                {
                    // Under JNI rules, resolving a static field ID initializes the Java class if
                    // it has not been initialized yet. So the enum constants are already set when
                    // the first of these getters reads one.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("SELFIE_OPEN_AUTO.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='INITIAL_INSTRUCTIONS_OPEN']"
            [Register("INITIAL_INSTRUCTIONS_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent InitialInstructionsOpen
            {
                get
                {
                    // Field names are resolved only at run time. A key whose name part does not
                    // exist in the Java class still compiles and fails only when this getter runs.
                    // Adding a constant by copying a getter means changing both the Register name
                    // and the key string.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("INITIAL_INSTRUCTIONS_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='OBVERSE_INSTRUCTIONS_OPEN']"
            [Register("OBVERSE_INSTRUCTIONS_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent ObverseInstructionsOpen
            {
                get
                {
                    // Java.Lang.Enum supplies Name() and Ordinal() on the returned object. For
                    // this constant, Name() gives OBVERSE_INSTRUCTIONS_OPEN, the same text that
                    // comes before the dot in the key.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("OBVERSE_INSTRUCTIONS_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='PROCESS_FINISH_OPEN']"
            [Register("PROCESS_FINISH_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent ProcessFinishOpen
            {
                get
                {
                    // ProcessFinishOpen here and OnProcessFinish further down read two different
                    // Java fields, PROCESS_FINISH_OPEN and ON_PROCESS_FINISH, so they give two
                    // distinct constants.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("PROCESS_FINISH_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='FRONT_OPEN_MANUAL']"
            [Register("FRONT_OPEN_MANUAL")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent FrontOpenManual
            {
                get
                {
                    // The descriptor after the dot must name the field's declared Java type
                    // exactly. Every key in this class uses OBEventsDelegate$CurrentEvent, so JNI
                    // finds a field only if it is declared as this enum.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("FRONT_OPEN_MANUAL.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_BACK_CAPTURED']"
            [Register("ON_BACK_CAPTURED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnBackCaptured
            {
                get
                {
                    // The back-side and front-side fields are read separately, for example
                    // ON_BACK_CAPTURED here and ON_FRONT_CAPTURED below. A handler that treats
                    // both sides alike has to test both constants.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_BACK_CAPTURED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_BACK_CAPTURE_ERROR']"
            [Register("ON_BACK_CAPTURE_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnBackCaptureError
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_BACK_CAPTURE_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_BACK_CAPTURE_SENT']"
            [Register("ON_BACK_CAPTURE_SENT")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnBackCaptureSent
            {
                get
                {
                    // ON_BACK_CAPTURE_SENT and ON_BACK_CAPTURE_ERROR share a prefix but are
                    // separate fields. JNI matches the whole field name and never a prefix.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_BACK_CAPTURE_SENT.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_BACK_PREVIEW']"
            [Register("ON_BACK_PREVIEW")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnBackPreview
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_BACK_PREVIEW.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_FRONT_CAPTURED']"
            [Register("ON_FRONT_CAPTURED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnFrontCaptured
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_FRONT_CAPTURED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_FRONT_CAPTURE_ERROR']"
            [Register("ON_FRONT_CAPTURE_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnFrontCaptureError
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_FRONT_CAPTURE_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_FRONT_CAPTURE_SENT']"
            [Register("ON_FRONT_CAPTURE_SENT")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnFrontCaptureSent
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_FRONT_CAPTURE_SENT.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_FRONT_PREVIEW']"
            [Register("ON_FRONT_PREVIEW")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnFrontPreview
            {
                get
                {
                    // All properties share _members, so each field they read is resolved against
                    // the one Java class named in its initializer.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_FRONT_PREVIEW.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_GENERIC_ERROR']"
            [Register("ON_GENERIC_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnGenericError
            {
                get
                {
                    // OnGenericError is a CurrentEvent constant, not an OBError. OBError values
                    // travel through CurrentError instead, and a value of one enum type never
                    // equals a constant of the other.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_GENERIC_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_PROCCESS_START']"
            [Register("ON_PROCCESS_START")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnProccessStart
            {
                get
                {
                    // ValueOf returns this constant only for the text ON_PROCCESS_START, spelled
                    // letter for letter as the Java field is, because Java enum lookup compares
                    // names exactly.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_PROCCESS_START.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_PROCESS_FINISH']"
            [Register("ON_PROCESS_FINISH")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnProcessFinish
            {
                get
                {
                    // Java ordinals follow the Java declaration order, not the order of these
                    // properties. Code that relies on ordinals should read Ordinal() from the
                    // object or iterate Values().
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_PROCESS_FINISH.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_SELFIE_UPLOADED']"
            [Register("ON_VIDEO_SELFIE_UPLOADED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoSelfieUploaded
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_SELFIE_UPLOADED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_SELFIE_UPLOADED_SOME_RETRIES']"
            [Register("ON_VIDEO_SELFIE_UPLOADED_SOME_RETRIES")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoSelfieUploadedSomeRetries
            {
                get
                {
                    // OnVideoSelfieUploaded and OnVideoSelfieUploadedSomeRetries read separate
                    // fields. ValueOf("ON_VIDEO_SELFIE_UPLOADED") returns only the shorter-named
                    // constant, because whole names are compared.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_SELFIE_UPLOADED_SOME_RETRIES.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_SELFIE_START']"
            [Register("ON_VIDEO_SELFIE_START")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoSelfieStart
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_SELFIE_START.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_FRONT_START']"
            [Register("ON_VIDEO_FRONT_START")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoFrontStart
            {
                get
                {
                    // OnVideoFrontStart, OnVideoBackStart and OnVideoSelfieStart each read their
                    // own field, and none of them is the same constant as OnVideoStart below.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_FRONT_START.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_BACK_START']"
            [Register("ON_VIDEO_BACK_START")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoBackStart
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_BACK_START.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='RECORD_VIDEO_OPEN']"
            [Register("RECORD_VIDEO_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent RecordVideoOpen
            {
                get
                {
                    // Each call makes a new read and may return a new wrapper object. A Java enum
                    // constant field still holds one instance for the life of the loaded class, so
                    // every read refers to the same Java object.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("RECORD_VIDEO_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_START']"
            [Register("ON_VIDEO_START")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoStart
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_START.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_FRONT_OK']"
            [Register("ON_VIDEO_FRONT_OK")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoFrontOk
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_FRONT_OK.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_BACK_OK']"
            [Register("ON_VIDEO_BACK_OK")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoBackOk
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_BACK_OK.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_ERROR']"
            [Register("ON_VIDEO_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoError
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='ON_VIDEO_TIMEOUT_ERROR']"
            [Register("ON_VIDEO_TIMEOUT_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent OnVideoTimeoutError
            {
                get
                {
                    // OnVideoError and OnVideoTimeoutError are distinct constants. Code that
                    // handles video failures in one way has to test for both.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("ON_VIDEO_TIMEOUT_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='VIDEO_INSTRUCTIONS_OPEN']"
            [Register("VIDEO_INSTRUCTIONS_OPEN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent VideoInstructionsOpen
            {
                get
                {
                    // Any constant read from these properties can be passed to InvokeCurrentEvent,
                    // whose parameter is this enum type.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("VIDEO_INSTRUCTIONS_OPEN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='BACK_OPEN_AUTO']"
            [Register("BACK_OPEN_AUTO")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent BackOpenAuto
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("BACK_OPEN_AUTO.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='BACK_OPEN_MANUAL']"
            [Register("BACK_OPEN_MANUAL")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent BackOpenManual
            {
                get
                {
                    // BackOpenAuto and BackOpenManual read different fields, as do the matching
                    // Selfie and Front pairs, so the auto and manual variants are never the same
                    // constant.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("BACK_OPEN_MANUAL.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='SELFIE_OPEN_MANUAL']"
            [Register("SELFIE_OPEN_MANUAL")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent SelfieOpenManual
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("SELFIE_OPEN_MANUAL.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/field[@name='FRONT_OPEN_AUTO']"
            [Register("FRONT_OPEN_AUTO")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent FrontOpenAuto
            {
                get
                {
                    // This is the last constant property. The members after it link the type to
                    // JNI, and every getter above depends on them through _members.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(_members.StaticFields.GetObjectValue("FRONT_OPEN_AUTO.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// Returns the raw JNI handle of the Java class, taken from the class reference that
            /// _members holds. It is internal, so only code in this assembly can use it.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Hands this class's own member table to the Java.Lang.Object machinery. Inherited
            /// Java.Lang.Enum members called on a CurrentEvent then resolve against the
            /// CurrentEvent Java class instead of a base class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// The runtime compares an object's type with ThresholdClass and ThresholdType to
            /// choose between virtual and non-virtual JNI dispatch for inherited members. The class
            /// is sealed, so the runtime type is always CurrentEvent.
            /// </summary>
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// This is the only constructor, and it is internal, so outside code cannot create new
            /// constants and can only receive wrappers around existing Java ones. GetObject uses it
            /// to wrap a handle, and the transfer value tells the base class whether to take over
            /// or copy the reference.
            /// </summary>
            internal CurrentEvent(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// This table maps the managed type to the Java class named by the JNI string. The
            /// static field getters, StepName, ValueOf and Values all go through it, so the string
            /// must match the Java class name exactly or every one of them fails when first used.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent", typeof(CurrentEvent));
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/method[@name='getStepName' and count(parameter)=0]"
            public unsafe string StepName
            {
                // The empty connector string means Java has no managed override callback to route
                // here. The getter is bound one way only, as a call into Java's getStepName.
                [Register("getStepName", "()Ljava/lang/String;", "")]
                get
                {
                    // The key joins the Java method name and its JNI signature: no parameters, and
                    // a java.lang.String result.
                    const string __id = "getStepName.()Ljava/lang/String;";
                    // The call is non-virtual against the CurrentEvent class with no arguments,
                    // which is why null is passed in place of an argument array.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // GetString copies the Java string into a .NET string and frees the local
                    // reference. The ! only silences the nullable warning and adds no check at run
                    // time.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent? ValueOf(string p0)
            {
                // The signature takes one java.lang.String and returns this enum type. It is the
                // standard valueOf that every Java enum class has.
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;";
                // NewString creates a Java string as a local reference. This method owns that
                // reference and has to delete it itself.
                IntPtr native_p0 = JNIEnv.NewString(p0);

                // The try block makes sure the finally clause frees the string even when valueOf
                // throws. An unknown name raises IllegalArgumentException on the Java side, and it
                // surfaces here as a managed exception.
                try
                {
                    // The argument array lives on the stack only for this call, which is why the
                    // method is marked unsafe.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // Static method calls need no instance, so only the class from _members and
                    // the argument list are used.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    // The result is declared nullable because GetObject can yield null. When a
                    // match is found, the returned handle is adopted and its local reference
                    // released, as in the field getters.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deleting the local reference to the argument string does not affect the
                    // returned constant, which has its own reference. For example,
                    // ValueOf("ERROR_OPEN") yields the same Java object as ErrorOpen, while
                    // ValueOf("error_open") throws because the match is case-sensitive.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent[] Values()
            {
                const string __id = "values.()[Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;";
                // values takes no arguments, so null replaces the argument array.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // A Java enum's values() builds a fresh array in declaration order on every call.
                // GetArray copies it into a managed CurrentEvent array and releases the local
                // array reference, so changing the returned array never affects Java.
                return (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent));
            }

            /// <summary>
            /// This is the Kotlin companion object class of the Java enum, marked by $Companion. As
            /// with CurrentEvent, no callable wrapper is emitted, because the Java class already
            /// exists.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : global::Java.Lang.Object
            {

                /// <summary>
                /// The new modifier hides the same-named static inherited from Java.Lang.Object, so
                /// code in this assembly gets the Companion class handle instead of a base-class
                /// one.
                /// </summary>
                internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                /// <summary>
                /// Ties base-class Java calls on a Companion to the Companion member table rather
                /// than to CurrentEvent's.
                /// </summary>
                public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

                /// <summary>
                /// Companion is sealed, so the threshold checks always see the exact type and
                /// choose non-virtual dispatch.
                /// </summary>
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                protected override global::System.Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// This constructor wraps a Java handle that already exists. The public constructor
                /// below instead creates a new Java object.
                /// </summary>
                internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// This is a separate table from CurrentEvent's _members, because the companion is
                /// its own Java class with its own constructor and methods.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent$Companion", typeof(Companion));
                // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent.Companion']/constructor[@name='OBEventsDelegate.CurrentEvent.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
                [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // The base call passes IntPtr.Zero, so Handle is normally zero here. A
                    // non-zero Handle means the peer is already bound to a Java object, and
                    // creating a second one is skipped.
                    if (Handle != IntPtr.Zero)
                        return;

                    // The finally clause keeps the marker alive even when creation throws.
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        // A null marker becomes IntPtr.Zero, which JNI passes as a Java null.
                        // Otherwise the marker's own handle is passed, which requires casting it
                        // to Java.Lang.Object.
                        __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);
                        // StartCreateInstance and FinishCreateInstance together create the Java
                        // object and run the Java constructor with these arguments. Both must
                        // receive the same signature string that the Register attribute above
                        // declares.
                        var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object)this).GetType(), __args);
                        // SetHandle sits between the two calls so the managed peer is bound to the
                        // new Java object before creation finishes. TransferLocalRef lets the peer
                        // take over the local reference.
                        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                    }
                    finally
                    {
                        // Only the raw handle of the marker reached JNI. KeepAlive stops the
                        // managed marker from being collected, which would free that handle,
                        // before the call completes.
                        global::System.GC.KeepAlive(_constructor_marker);
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.CurrentEvent.Companion']/method[@name='getFromName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [Register("getFromName", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;", "")]
                public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent GetFromName(string stepName)
                {
                    // The key is for Java getFromName, which takes a String and returns this enum
                    // type.
                    const string __id = "getFromName.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$CurrentEvent;";
                    // As in ValueOf, the string is a local reference that the finally clause below
                    // must delete.
                    IntPtr native_stepName = JNIEnv.NewString(stepName);
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_stepName);
                        // This is an instance method, so it is called non-virtually on this
                        // Companion's handle. The instance must be bound to a Java object first,
                        // through the public constructor or the wrapping one.
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                        // The returned handle is adopted as a CurrentEvent peer and its local
                        // reference is released.
                        return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.CurrentEvent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        // Freeing the name string here leaves the returned constant untouched,
                        // because that constant holds its own reference.
                        JNIEnv.DeleteLocalRef(native_stepName);
                    }
                }
            }
        }
    }
}
