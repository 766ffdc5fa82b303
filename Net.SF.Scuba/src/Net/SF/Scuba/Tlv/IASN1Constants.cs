/*
 * Mirrors the Java ASN.1 constants as C# constants: tag class codes for the two top bits of an
 * identifier octet, and universal tag numbers for the built-in ASN.1 types. Each Register
 * attribute ties a constant to its Java field name, so the values must stay equal to the Java
 * side.
 */
using System;
using Android.Runtime;

namespace Net.SF.Scuba.Tlv
{
    /// <summary>
    /// The third argument names the invoker class used to wrap Java objects known only through this
    /// interface.
    /// </summary>
    [global::Android.Runtime.Register("net/sf/scuba/tlv/ASN1Constants", "", "Net.SF.Scuba.Tlv.IASN1ConstantsInvoker")]
    public interface IASN1Constants : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Class codes 0 to 3 fill the two top bits of an identifier octet, so context-specific tag
        /// 0 encodes as 2 &lt;&lt; 6 = 0x80.
        /// </summary>
        [Register ("UNIVERSAL_CLASS")]
        public const int UniversalClass = 0;
        [Register ("APPLICATION_CLASS")]
        public const int ApplicationClass = 1;
        [Register ("CONTEXT_SPECIFIC_CLASS")]
        public const int ContextSpecificClass = 2;
        [Register ("PRIVATE_CLASS")]
        public const int PrivateClass = 3;
        /// <summary>
        /// Universal tag numbers below 31 fit the low five bits of a single identifier octet.
        /// </summary>
        [Register ("BOOLEAN_TYPE_TAG")]
        public const int BooleanTypeTag = 1;
        [Register ("INTEGER_TYPE_TAG")]
        public const int IntegerTypeTag = 2;
        [Register ("BIT_STRING_TYPE_TAG")]
        public const int BitStringTypeTag = 3;
        [Register ("OCTET_STRING_TYPE_TAG")]
        public const int OctetStringTypeTag = 4;
        [Register ("NULL_TYPE_TAG")]
        public const int NullTypeTag = 5;
        [Register ("OBJECT_IDENTIFIER_TYPE_TAG")]
        public const int ObjectIdentifierTypeTag = 6;
        [Register ("OBJECT_DESCRIPTOR_TYPE_TAG")]
        public const int ObjectDescriptorTypeTag = 7;
        [Register ("EXTERNAL_TYPE_TAG")]
        public const int ExternalTypeTag = 8;
        [Register ("REAL_TYPE_TAG")]
        public const int RealTypeTag = 9;
        [Register ("ENUMERATED_TYPE_TAG")]
        public const int EnumeratedTypeTag = 10;
        [Register ("EMBEDDED_PDV_TYPE_TAG")]
        public const int EmbeddedPdvTypeTag = 11;
        [Register ("UTF8_STRING_TYPE_TAG")]
        public const int Utf8StringTypeTag = 12;
        /// <summary>
        /// Numbers 13 to 15 have no constant here; a constructed SEQUENCE encodes as 0x20 | 16 =
        /// 0x30.
        /// </summary>
        [Register ("SEQUENCE_TYPE_TAG")]
        public const int SequenceTypeTag = 16;
        [Register ("SET_TYPE_TAG")]
        public const int SetTypeTag = 17;
        [Register ("NUMERIC_STRING_TYPE_TAG")]
        public const int NumericStringTypeTag = 18;
        [Register ("PRINTABLE_STRING_TYPE_TAG")]
        public const int PrintableStringTypeTag = 19;
        [Register ("T61_STRING_TYPE_TAG")]
        public const int T61StringTypeTag = 20;
        /// <summary>
        /// Numbers 21 and 29 are also skipped, so these tag numbers are not contiguous.
        /// </summary>
        [Register ("IA5_STRING_TYPE_TAG")]
        public const int Ia5StringTypeTag = 22;
        [Register ("UTC_TIME_TYPE_TAG")]
        public const int UtcTimeTypeTag = 23;
        [Register ("GENERALIZED_TIME_TYPE_TAG")]
        public const int GeneralizedTimeTypeTag = 24;
        [Register ("GRAPHIC_STRING_TYPE_TAG")]
        public const int GraphicStringTypeTag = 25;
        [Register ("VISIBLE_STRING_TYPE_TAG")]
        public const int VisibleStringTypeTag = 26;
        [Register ("GENERAL_STRING_TYPE_TAG")]
        public const int GeneralStringTypeTag = 27;
        [Register ("UNIVERSAL_STRING_TYPE_TAG")]
        public const int UniversalStringTypeTag = 28;
        [Register ("BMP_STRING_TYPE_TAG")]
        public const int BmpStringTypeTag = 30;
    }
}
