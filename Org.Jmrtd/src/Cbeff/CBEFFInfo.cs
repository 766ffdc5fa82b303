/*
 * Exposes the biometric type and subtype codes of the Java type org.jmrtd.cbeff.CBEFFInfo as
 * compile-time constants, each tied to its Java field name through Register. Every type code other
 * than 0 is a distinct power of two from 1 up to 524288, so codes can be combined and tested
 * bitwise: facial features (2) with fingerprint (8) gives 10, and 10 & 8 is nonzero. Subtype
 * values form a separate set, with 0 meaning no subtype, 1 and 2 for the sides and 4 to 20 for the
 * fingers. Because these are const, their values are copied into calling assemblies at build time,
 * so editing one here does not change code already compiled against it.
 */
using System;
using Android.Runtime;

namespace Org.Jmrtd.Cbeff {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']"
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/CBEFFInfo", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Org.Jmrtd.Cbeff.ICBEFFInfo' type. This class will be removed in a future release.")]
	public abstract class CBEFFInfo : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_LEFT']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_LEFT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskLeft'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskLeft = (int) (2);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_LITTLE_FINGER']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_LITTLE_FINGER")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskLittleFinger'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskLittleFinger = (int) (20);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_MIDDLE_FINGER']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_MIDDLE_FINGER")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskMiddleFinger'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskMiddleFinger = (int) (12);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_POINTER_FINGER']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_POINTER_FINGER")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskPointerFinger'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskPointerFinger = (int) (8);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_RIGHT']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_RIGHT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskRight'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskRight = (int) (1);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_RING_FINGER']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_RING_FINGER")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskRingFinger'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskRingFinger = (int) (16);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_MASK_THUMB']"
		[Register ("BIOMETRIC_SUBTYPE_MASK_THUMB")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeMaskThumb'. This class will be removed in a future release.")]
		public const int BiometricSubtypeMaskThumb = (int) (4);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_SUBTYPE_NONE']"
		[Register ("BIOMETRIC_SUBTYPE_NONE")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricSubtypeNone'. This class will be removed in a future release.")]
		public const int BiometricSubtypeNone = (int) (0);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_BODY_ODOR']"
		[Register ("BIOMETRIC_TYPE_BODY_ODOR")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeBodyOdor'. This class will be removed in a future release.")]
		public const int BiometricTypeBodyOdor = (int) (8192);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_DNA']"
		[Register ("BIOMETRIC_TYPE_DNA")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeDna'. This class will be removed in a future release.")]
		public const int BiometricTypeDna = (int) (16384);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_EAR_SHAPE']"
		[Register ("BIOMETRIC_TYPE_EAR_SHAPE")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeEarShape'. This class will be removed in a future release.")]
		public const int BiometricTypeEarShape = (int) (32768);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_FACIAL_FEATURES']"
		[Register ("BIOMETRIC_TYPE_FACIAL_FEATURES")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeFacialFeatures'. This class will be removed in a future release.")]
		public const int BiometricTypeFacialFeatures = (int) (2);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_FINGERPRINT']"
		[Register ("BIOMETRIC_TYPE_FINGERPRINT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeFingerprint'. This class will be removed in a future release.")]
		public const int BiometricTypeFingerprint = (int) (8);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_FINGER_GEOMETRY']"
		[Register ("BIOMETRIC_TYPE_FINGER_GEOMETRY")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeFingerGeometry'. This class will be removed in a future release.")]
		public const int BiometricTypeFingerGeometry = (int) (65536);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_FOOT_PRINT']"
		[Register ("BIOMETRIC_TYPE_FOOT_PRINT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeFootPrint'. This class will be removed in a future release.")]
		public const int BiometricTypeFootPrint = (int) (524288);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_GAIT']"
		[Register ("BIOMETRIC_TYPE_GAIT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeGait'. This class will be removed in a future release.")]
		public const int BiometricTypeGait = (int) (4096);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_HAND_GEOMETRY']"
		[Register ("BIOMETRIC_TYPE_HAND_GEOMETRY")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeHandGeometry'. This class will be removed in a future release.")]
		public const int BiometricTypeHandGeometry = (int) (64);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_IRIS']"
		[Register ("BIOMETRIC_TYPE_IRIS")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeIris'. This class will be removed in a future release.")]
		public const int BiometricTypeIris = (int) (16);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_KEYSTROKE_DYNAMICS']"
		[Register ("BIOMETRIC_TYPE_KEYSTROKE_DYNAMICS")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeKeystrokeDynamics'. This class will be removed in a future release.")]
		public const int BiometricTypeKeystrokeDynamics = (int) (256);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_LIP_MOVEMENT']"
		[Register ("BIOMETRIC_TYPE_LIP_MOVEMENT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeLipMovement'. This class will be removed in a future release.")]
		public const int BiometricTypeLipMovement = (int) (512);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_MULTIPLE_BIOMETRICS_USED']"
		[Register ("BIOMETRIC_TYPE_MULTIPLE_BIOMETRICS_USED")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeMultipleBiometricsUsed'. This class will be removed in a future release.")]
		public const int BiometricTypeMultipleBiometricsUsed = (int) (1);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_NO_INFORMATION_GIVEN']"
		[Register ("BIOMETRIC_TYPE_NO_INFORMATION_GIVEN")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeNoInformationGiven'. This class will be removed in a future release.")]
		public const int BiometricTypeNoInformationGiven = (int) (0);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_PALM_PRINT']"
		[Register ("BIOMETRIC_TYPE_PALM_PRINT")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypePalmPrint'. This class will be removed in a future release.")]
		public const int BiometricTypePalmPrint = (int) (131072);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_RETINA']"
		[Register ("BIOMETRIC_TYPE_RETINA")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeRetina'. This class will be removed in a future release.")]
		public const int BiometricTypeRetina = (int) (32);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_SIGNATURE_DYNAMICS']"
		[Register ("BIOMETRIC_TYPE_SIGNATURE_DYNAMICS")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeSignatureDynamics'. This class will be removed in a future release.")]
		public const int BiometricTypeSignatureDynamics = (int) (128);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_THERMAL_FACE_IMAGE']"
		[Register ("BIOMETRIC_TYPE_THERMAL_FACE_IMAGE")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeThermalFaceImage'. This class will be removed in a future release.")]
		public const int BiometricTypeThermalFaceImage = (int) (1024);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_THERMAL_HAND_IMAGE']"
		[Register ("BIOMETRIC_TYPE_THERMAL_HAND_IMAGE")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeThermalHandImage'. This class will be removed in a future release.")]
		public const int BiometricTypeThermalHandImage = (int) (2048);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_VEIN_PATTERN']"
		[Register ("BIOMETRIC_TYPE_VEIN_PATTERN")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeVeinPattern'. This class will be removed in a future release.")]
		public const int BiometricTypeVeinPattern = (int) (262144);

		// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='CBEFFInfo']/field[@name='BIOMETRIC_TYPE_VOICE']"
		[Register ("BIOMETRIC_TYPE_VOICE")]
		[global::System.Obsolete ("Use 'Org.Jmrtd.Cbeff.ICBEFFInfo.BiometricTypeVoice'. This class will be removed in a future release.")]
		public const int BiometricTypeVoice = (int) (4);

		/// <summary>
		/// With an internal constructor, code outside this assembly cannot derive from the class,
		/// and being abstract it cannot be created here either; the constants are read through the
		/// type name and need no instance.
		/// </summary>
		internal CBEFFInfo ()
		{
		}
	}
}
