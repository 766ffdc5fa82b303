/*
 * Holds, as constants, the tag values of the Java interface org.jmrtd.cbeff.ISO781611, each tied
 * to its Java field name through Register; the values match ISO781611Decoder.InterfaceConsts one
 * for one. Some tags share a value: 129 is both BiometricTypeTag and SmtDoPv, and 133 both SmtDoCg
 * and ValidityPeriodTag, so one C# switch cannot use both names of a pair as case labels.
 * BiometricHeaderTemplateBaseTag is -95 as an int; a byte read as 0 to 255 equals it only after
 * masking, since -95 & 0xFF is 161.
 */
using System;
using Android.Runtime;

namespace Org.Jmrtd.Cbeff {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']"
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/ISO781611", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Org.Jmrtd.Cbeff.ISO781611' type. This class will be removed in a future release.")]
	public abstract class SO781611 : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG']"
		[Register ("BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricDataBlockConstructedTag'. This class will be removed in a future release.")]
		public const int BiometricDataBlockConstructedTag = (int) (32558);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_DATA_BLOCK_TAG']"
		[Register ("BIOMETRIC_DATA_BLOCK_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricDataBlockTag'. This class will be removed in a future release.")]
		public const int BiometricDataBlockTag = (int) (24366);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_HEADER_TEMPLATE_BASE_TAG']"
		[Register ("BIOMETRIC_HEADER_TEMPLATE_BASE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricHeaderTemplateBaseTag'. This class will be removed in a future release.")]
		public const int BiometricHeaderTemplateBaseTag = (int) (-95);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG']"
		[Register ("BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricInformationGroupTemplateTag'. This class will be removed in a future release.")]
		public const int BiometricInformationGroupTemplateTag = (int) (32609);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFORMATION_TEMPLATE_TAG']"
		[Register ("BIOMETRIC_INFORMATION_TEMPLATE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricInformationTemplateTag'. This class will be removed in a future release.")]
		public const int BiometricInformationTemplateTag = (int) (32608);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFO_COUNT_TAG']"
		[Register ("BIOMETRIC_INFO_COUNT_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricInfoCountTag'. This class will be removed in a future release.")]
		public const int BiometricInfoCountTag = (int) (2);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_SUBTYPE_TAG']"
		[Register ("BIOMETRIC_SUBTYPE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricSubtypeTag'. This class will be removed in a future release.")]
		public const int BiometricSubtypeTag = (int) (130);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_TYPE_TAG']"
		[Register ("BIOMETRIC_TYPE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.BiometricTypeTag'. This class will be removed in a future release.")]
		public const int BiometricTypeTag = (int) (129);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='CREATION_DATE_AND_TIME_TAG']"
		[Register ("CREATION_DATE_AND_TIME_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.CreationDateAndTimeTag'. This class will be removed in a future release.")]
		public const int CreationDateAndTimeTag = (int) (131);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='CREATOR_OF_BIOMETRIC_REFERENCE_DATA']"
		[Register ("CREATOR_OF_BIOMETRIC_REFERENCE_DATA")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.CreatorOfBiometricReferenceData'. This class will be removed in a future release.")]
		public const int CreatorOfBiometricReferenceData = (int) (134);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG']"
		[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.DiscretionaryDataForPayloadConstructedTag'. This class will be removed in a future release.")]
		public const int DiscretionaryDataForPayloadConstructedTag = (int) (115);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='DISCRETIONARY_DATA_FOR_PAYLOAD_TAG']"
		[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.DiscretionaryDataForPayloadTag'. This class will be removed in a future release.")]
		public const int DiscretionaryDataForPayloadTag = (int) (83);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='FORMAT_OWNER_TAG']"
		[Register ("FORMAT_OWNER_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.FormatOwnerTag'. This class will be removed in a future release.")]
		public const int FormatOwnerTag = (int) (135);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='FORMAT_TYPE_TAG']"
		[Register ("FORMAT_TYPE_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.FormatTypeTag'. This class will be removed in a future release.")]
		public const int FormatTypeTag = (int) (136);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='PATRON_HEADER_VERSION_TAG']"
		[Register ("PATRON_HEADER_VERSION_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.PatronHeaderVersionTag'. This class will be removed in a future release.")]
		public const int PatronHeaderVersionTag = (int) (128);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_CC']"
		[Register ("SMT_DO_CC")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.SmtDoCc'. This class will be removed in a future release.")]
		public const int SmtDoCc = (int) (142);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_CG']"
		[Register ("SMT_DO_CG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.SmtDoCg'. This class will be removed in a future release.")]
		public const int SmtDoCg = (int) (133);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_DS']"
		[Register ("SMT_DO_DS")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.SmtDoDs'. This class will be removed in a future release.")]
		public const int SmtDoDs = (int) (158);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_PV']"
		[Register ("SMT_DO_PV")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.SmtDoPv'. This class will be removed in a future release.")]
		public const int SmtDoPv = (int) (129);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_TAG']"
		[Register ("SMT_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.SmtTag'. This class will be removed in a future release.")]
		public const int SmtTag = (int) (125);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='VALIDITY_PERIOD_TAG']"
		[Register ("VALIDITY_PERIOD_TAG")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ISO781611.ValidityPeriodTag'. This class will be removed in a future release.")]
		public const int ValidityPeriodTag = (int) (133);

		/// <summary>
		/// Since the constructor is internal and the class abstract, no code outside this assembly
		/// can derive from or create it. The constants are reached through the type name alone.
		/// </summary>
		internal SO781611 ()
		{
		}
	}
}
