/*
 * Adds to IOBEventsDelegate a wrapper for the Java enum OBEventsDelegate$OBError, the type of the
 * argument CurrentError receives. Each static property reads one constant from the Java class by
 * field name through JNI and wraps it in an OBError peer. StepName and the integer Value read data
 * stored on each constant, while ValueOf and Values use the standard Java enum lookups. All of
 * these go through the single _members table that binds this managed type to the Java class. The
 * nested Companion wraps the Java companion object, and its GetFromName and GetFromValue turn a
 * string or an int into a constant on the Java side.
 */
using System;
using Android.Runtime;
using Com.Melnodex.Onboarding.Commons.Entity.Workflow;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow
{
    public partial interface IOBEventsDelegate
    {
        /// <summary>
        /// No callable wrapper is emitted, because the Java class OBEventsDelegate$OBError already
        /// exists. The $ marks it as nested inside the OBEventsDelegate interface, the same as
        /// CurrentEvent.
        /// </summary>
        [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError", DoNotGenerateAcw = true)]
        public sealed class OBError : global::Java.Lang.Enum
        {
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='CONNECTION_ERROR']"
            [Register("CONNECTION_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError ConnectionError
            {
                // As in CurrentEvent, the getter performs a fresh JNI static-field read on every
                // access, and this class keeps no cached copy of any constant.
                get
                {
                    // The key is the Java field name, a dot, and the OBEventsDelegate$OBError
                    // descriptor. GetObject adopts the local reference returned by the read, so
                    // this getter leaves no JNI reference behind.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("CONNECTION_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='CARD_BACKGROUND']"
            [Register("CARD_BACKGROUND")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError CardBackground
            {
                get
                {
                    // CardBackground and SelfieBackground, further down, read different Java
                    // fields, so the card and selfie cases can be told apart.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("CARD_BACKGROUND.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='CANNOT_IDENTIFY_DOCUMENT_TYPE']"
            [Register("CANNOT_IDENTIFY_DOCUMENT_TYPE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError CannotIdentifyDocumentType
            {
                get
                {
                    // The field name is resolved only when the getter runs. A key that names no
                    // field of the Java class compiles without complaint and fails at this point.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("CANNOT_IDENTIFY_DOCUMENT_TYPE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='DOCUMENT_CHECK_ERROR']"
            [Register("DOCUMENT_CHECK_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError DocumentCheckError
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("DOCUMENT_CHECK_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EMPTY_DATABASE_QUERY_RESULT']"
            [Register("EMPTY_DATABASE_QUERY_RESULT")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError EmptyDatabaseQueryResult
            {
                get
                {
                    // Each OBError is a Java enum constant, so every read of this field refers to
                    // the same Java object for as long as the class stays loaded.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EMPTY_DATABASE_QUERY_RESULT.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EVIDENCE_NOT_AVAILABLE']"
            [Register("EVIDENCE_NOT_AVAILABLE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError EvidenceNotAvailable
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EVIDENCE_NOT_AVAILABLE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EVIDENCE_NOT_ALLOWED']"
            [Register("EVIDENCE_NOT_ALLOWED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError EvidenceNotAllowed
            {
                get
                {
                    // EvidenceNotAllowed and EvidenceNotAvailable, just above, are separate fields
                    // even though their names start alike. JNI compares whole field names.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EVIDENCE_NOT_ALLOWED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EVIDENCE_SENT_NOT_CORRESPOND_TO_THE_PREVIOUS']"
            [Register("EVIDENCE_SENT_NOT_CORRESPOND_TO_THE_PREVIOUS")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError EvidenceSentNotCorrespondToThePrevious
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EVIDENCE_SENT_NOT_CORRESPOND_TO_THE_PREVIOUS.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EXPIRED_DOCUMENT']"
            [Register("EXPIRED_DOCUMENT")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError ExpiredDocument
            {
                get
                {
                    // Name() from Java.Lang.Enum on this object returns EXPIRED_DOCUMENT, the text
                    // before the dot in the key, and ValueOf("EXPIRED_DOCUMENT") gives the
                    // constant back.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EXPIRED_DOCUMENT.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='FILE_SIZE_TOO_BIG']"
            [Register("FILE_SIZE_TOO_BIG")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError FileSizeTooBig
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("FILE_SIZE_TOO_BIG.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='INCORRECT_INPUT_PARAMS']"
            [Register("INCORRECT_INPUT_PARAMS")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError IncorrectInputParams
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("INCORRECT_INPUT_PARAMS.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='INCORRECT_MRZ_READING']"
            [Register("INCORRECT_MRZ_READING")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError IncorrectMrzReading
            {
                get
                {
                    // The property name is the Java field name in camel case, so
                    // INCORRECT_MRZ_READING becomes IncorrectMrzReading. ValueOf still needs the
                    // upper-case Java form.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("INCORRECT_MRZ_READING.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='INVALID_CLIENT_ID']"
            [Register("INVALID_CLIENT_ID")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError InvalidClientId
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("INVALID_CLIENT_ID.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='INVALID_UID']"
            [Register("INVALID_UID")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError InvalidUid
            {
                get
                {
                    // InvalidUid and WrongUid, further down, are distinct constants, so a check
                    // for one does not match the other.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("INVALID_UID.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='LEAVE_PROCESS']"
            [Register("LEAVE_PROCESS")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError LeaveProcess
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("LEAVE_PROCESS.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='LOW_IMAGE_QUALITY']"
            [Register("LOW_IMAGE_QUALITY")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError LowImageQuality
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("LOW_IMAGE_QUALITY.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='NFC_READ_ERROR']"
            [Register("NFC_READ_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError NfcReadError
            {
                get
                {
                    // NfcReadError and NfcNotAvailable read different fields. A handler for NFC
                    // problems has to test both.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("NFC_READ_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='NFC_NOT_AVAILABLE']"
            [Register("NFC_NOT_AVAILABLE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError NfcNotAvailable
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("NFC_NOT_AVAILABLE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='NONE']"
            [Register("NONE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError None
            {
                get
                {
                    // None is an ordinary enum constant, not a C# null. A test for "no error" has
                    // to compare against this object, because the reference passed to CurrentError
                    // for it is non-null.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("NONE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='PERMISSIONS_REJECTED']"
            [Register("PERMISSIONS_REJECTED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError PermissionsRejected
            {
                get
                {
                    // This getter depends on _members like all the others. If the Java class name
                    // in that table were wrong, every constant read would fail, not only this one.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("PERMISSIONS_REJECTED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='ZIP_NOT_AVAILABLE']"
            [Register("ZIP_NOT_AVAILABLE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError ZipNotAvailable
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("ZIP_NOT_AVAILABLE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='SELFIE_BACKGROUND']"
            [Register("SELFIE_BACKGROUND")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError SelfieBackground
            {
                get
                {
                    // SelfieBackground reads its own field and is not the same constant as
                    // CardBackground, although both names end in BACKGROUND.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("SELFIE_BACKGROUND.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='SELFIE_NO_FACE']"
            [Register("SELFIE_NO_FACE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError SelfieNoFace
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("SELFIE_NO_FACE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='TIMEOUT_FACIL_ERROR']"
            [Register("TIMEOUT_FACIL_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError TimeoutFacilError
            {
                get
                {
                    // The C# name keeps the Java field name word for word, so ValueOf needs
                    // TIMEOUT_FACIL_ERROR exactly to return this constant.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("TIMEOUT_FACIL_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='TOKEN_ERROR']"
            [Register("TOKEN_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError TokenError
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("TOKEN_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='TRANSACTION_NOT_PROCESSED_YET']"
            [Register("TRANSACTION_NOT_PROCESSED_YET")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError TransactionNotProcessedYet
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("TRANSACTION_NOT_PROCESSED_YET.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='UNRECOGNIZED_ACTION']"
            [Register("UNRECOGNIZED_ACTION")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError UnrecognizedAction
            {
                get
                {
                    // UnrecognizedAction and UnrecognizedSignId are separate fields, and neither
                    // is the same constant as Unknown at the end of the list.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("UNRECOGNIZED_ACTION.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='UNRECOGNIZED_SIGN_ID']"
            [Register("UNRECOGNIZED_SIGN_ID")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError UnrecognizedSignId
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("UNRECOGNIZED_SIGN_ID.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='UNSUPPORTED_DOCUMENT_TYPE']"
            [Register("UNSUPPORTED_DOCUMENT_TYPE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError UnsupportedDocumentType
            {
                get
                {
                    // CannotIdentifyDocumentType and this constant come from different fields, so
                    // code that treats document-type failures alike has to test for both.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("UNSUPPORTED_DOCUMENT_TYPE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='VERIFICATION_DATA_CONFIGURATION_DISABLED']"
            [Register("VERIFICATION_DATA_CONFIGURATION_DISABLED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError VerificationDataConfigurationDisabled
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("VERIFICATION_DATA_CONFIGURATION_DISABLED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='WRONG_UID']"
            [Register("WRONG_UID")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError WrongUid
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("WRONG_UID.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='YOUNGER_USER']"
            [Register("YOUNGER_USER")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError YoungerUser
            {
                get
                {
                    // Property order here is not the Java declaration order that Ordinal() and
                    // Values() use. Code that relies on position should ask the Java side rather
                    // than count properties.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("YOUNGER_USER.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='DOCUMENT_NOT_RECEIVE_CORRECTLY']"
            [Register("DOCUMENT_NOT_RECEIVE_CORRECTLY")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError DocumentNotReceiveCorrectly
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("DOCUMENT_NOT_RECEIVE_CORRECTLY.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='DOCUMENT_TYPE_DOES_NOT_MATCH_EVIDENCE_TYPE']"
            [Register("DOCUMENT_TYPE_DOES_NOT_MATCH_EVIDENCE_TYPE")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError DocumentTypeDoesNotMatchEvidenceType
            {
                get
                {
                    // DocumentTypeDoesNotMatchEvidenceType and DocumentNotReceiveCorrectly, above,
                    // are distinct constants despite the shared DOCUMENT prefix.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("DOCUMENT_TYPE_DOES_NOT_MATCH_EVIDENCE_TYPE.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='EVIDENCE_ALREADY_LOADED']"
            [Register("EVIDENCE_ALREADY_LOADED")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError EvidenceAlreadyLoaded
            {
                get
                {
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("EVIDENCE_ALREADY_LOADED.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='VIDEO_SELFIE_CONNECTION_ERROR']"
            [Register("VIDEO_SELFIE_CONNECTION_ERROR")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError VideoSelfieConnectionError
            {
                get
                {
                    // VideoSelfieConnectionError reads a different field from ConnectionError, the
                    // first constant in this class. A handler for connection problems that treats
                    // them alike has to test both.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("VIDEO_SELFIE_CONNECTION_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            // Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/field[@name='UNKNOWN']"
            [Register("UNKNOWN")]
            public static Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError Unknown
            {
                get
                {
                    // Unknown is a normal constant like None, not a missing value. A CurrentError
                    // argument equal to Unknown is still a valid, non-null reference.
                    return Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
            /// <summary>
            /// This is the JNI handle of the OBError Java class. It is internal to this assembly.
            /// </summary>
            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Inherited Java.Lang.Enum members, such as Name() and Ordinal(), resolve through this
            /// table against the OBError class.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// ThresholdClass and ThresholdType let the runtime choose non-virtual dispatch when
            /// the object is exactly this type. That always holds, because OBError is sealed.
            /// </summary>
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Outside code cannot create new OBError constants. This internal constructor is used
            /// to wrap handles of constants that already exist on the Java side.
            /// </summary>
            internal OBError(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// All constant getters, StepName, Value, ValueOf and Values look up members through
            /// this table. The JNI class name must match the Java class or each of them fails when
            /// first used.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError", typeof(OBError));
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/method[@name='getStepName' and count(parameter)=0]"
            public unsafe string StepName
            {
                // The getter maps to Java getStepName with no parameters and a String result. The
                // empty connector means Java has no managed override to call back into.
                [Register("getStepName", "()Ljava/lang/String;", "")]
                get
                {
                    const string __id = "getStepName.()Ljava/lang/String;";
                    // The call is non-virtual on this object with no arguments, so null stands in
                    // for the argument array.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                    // GetString copies the result and releases its local reference. The ! is a
                    // compile-time nullable annotation only.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/method[@name='getValue' and count(parameter)=0]"
            public unsafe int Value
            {
                // This maps to Java getValue, which returns a primitive int with the signature
                // ()I.
                [Register("getValue", "()I", "")]
                get
                {
                    // Because the key ends in I, the call below must use the Int32 variant of the
                    // invoke methods.
                    const string __id = "getValue.()I";
                    // The int comes back by value, so there is no JNI reference to release. It
                    // comes from getValue, not from Ordinal(), and nothing here ties the two
                    // together.
                    return _members.InstanceMethods.InvokeNonvirtualInt32Method(__id, this, null);
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError? ValueOf(string p0)
            {
                const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;";
                // The name string is a local reference that this method owns until the finally
                // clause deletes it.
                IntPtr native_p0 = JNIEnv.NewString(p0);

                // The try block makes sure the finally clause frees the string even when Java
                // throws IllegalArgumentException for a name that no constant has. That exception
                // surfaces here as a managed exception.
                try
                {
                    // This one-slot argument array lives on the stack for this call only.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    // valueOf is static, so the call carries no instance and uses only the class
                    // from _members.
                    var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                    // The declared result is nullable. A found constant is wrapped, and its local
                    // reference is released.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deleting the argument string leaves the returned constant untouched. For
                    // example, ValueOf("NONE") gives the same Java object as None.
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError']/method[@name='values' and count(parameter)=0]"
            [Register("values", "()[Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;", "")]
            public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError[] Values()
            {
                const string __id = "values.()[Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;";
                // values takes no arguments, so null is passed in place of an argument array.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // Java values() returns a new array in declaration order on every call. GetArray
                // copies it into an OBError array and frees the local reference, so later edits to
                // the result stay on the managed side.
                return (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError));
            }

            /// <summary>
            /// This is the Kotlin companion object class of OBError, named with $Companion. It is a
            /// class separate from both OBError and CurrentEvent's companion.
            /// </summary>
            [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : global::Java.Lang.Object
            {

                /// <summary>
                /// The new modifier hides the inherited static of the same name, so this returns
                /// the OBError companion's own class handle.
                /// </summary>
                internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

                /// <summary>
                /// Calls made through the base class on this object use the companion's member
                /// table, not OBError's.
                /// </summary>
                public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

                /// <summary>
                /// The class is sealed, so the type checks that use ThresholdClass and
                /// ThresholdType always see Companion exactly.
                /// </summary>
                protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

                protected override global::System.Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// This constructor wraps an existing Java companion handle. It is the counterpart
                /// of the public constructor, which creates a new Java object.
                /// </summary>
                internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
                {
                }

                /// <summary>
                /// This table is separate from OBError's _members because its constructor and
                /// methods belong to the companion class.
                /// </summary>
                static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError$Companion", typeof(Companion));
                // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError.Companion']/constructor[@name='OBEventsDelegate.OBError.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
                [Register(".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
                public unsafe Companion(global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
                {
                    // Handle is zero after the base call unless the peer has already been bound.
                    // In that case no second Java object is created.
                    if (Handle != IntPtr.Zero)
                        return;

                    // The finally clause below holds the marker alive whether or not creation
                    // succeeds.
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        // A null marker is passed to JNI as a Java null. Otherwise its handle is
                        // passed, which is read through a cast to Java.Lang.Object.
                        __args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object)_constructor_marker).Handle);
                        // Creation is split into start and finish steps, and both take the same
                        // constructor signature and arguments.
                        var __r = _members.InstanceMethods.StartCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object)this).GetType(), __args);
                        // Binding the handle before FinishCreateInstance ties the managed peer to
                        // the Java object before creation completes.
                        SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                        _members.InstanceMethods.FinishCreateInstance("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
                    }
                    finally
                    {
                        // JNI received only the marker's raw handle, so the managed marker must
                        // stay alive until the call returns.
                        global::System.GC.KeepAlive(_constructor_marker);
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError.Companion']/method[@name='getFromName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
                [Register("getFromName", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;", "")]
                public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError GetFromName(string stepName)
                {
                    // The key is for Java getFromName, which takes a String and returns an
                    // OBError.
                    const string __id = "getFromName.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;";
                    IntPtr native_stepName = JNIEnv.NewString(stepName);
                    // The finally clause deletes the name string even when the Java call throws.
                    try
                    {
                        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                        __args[0] = new JniArgumentValue(native_stepName);
                        // This is an instance call on the companion, so this object must already
                        // be bound to a Java companion.
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                        // The returned handle is adopted as an OBError peer, and its local
                        // reference is released.
                        return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        // Freeing the argument string does not touch the returned constant, which
                        // keeps its own reference.
                        JNIEnv.DeleteLocalRef(native_stepName);
                    }
                }

                // Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.workflow']/class[@name='OBEventsDelegate.OBError.Companion']/method[@name='getFromValue' and count(parameter)=1 and parameter[1][@type='int']]"
                [Register("getFromValue", "(I)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;", "")]
                public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError GetFromValue(int value)
                {
                    // The signature (I) takes a primitive int, so no Java object has to be created
                    // for the argument.
                    const string __id = "getFromValue.(I)Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate$OBError;";
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // The int is stored directly in the argument slot. Unlike GetFromName, there
                    // is no local reference to delete, which is why there is no try/finally here.
                    __args[0] = new JniArgumentValue(value);
                    // This is a non-virtual instance call on the companion's handle, with the
                    // single int argument.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, __args);
                    // The returned handle is wrapped as an OBError, and its local reference is
                    // released. Whatever constant Java picks for the given int is returned as is.
                    return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate.OBError>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }
        }
    }
}
