#pragma warning disable 1591

namespace Org.Jmrtd.Cbeff {
	/// <summary>
	/// <para>A biometric data block (BDB) encoder. </para>
	/// </summary>
	/// <java-name>
	/// org/jmrtd/cbeff/BiometricDataBlockEncoder
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/BiometricDataBlockEncoder", "", "Org.Jmrtd.Cbeff.IBiometricDataBlockEncoderInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string[] { "B extends org.jmrtd.cbeff.BiometricDataBlock" })]
	public interface IBiometricDataBlockEncoder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>Encodes the given <c> bdb </c> to the output stream <c> out </c> .</para>
		/// </summary>
		/// <java-name>
		/// encode
		/// </java-name>
		[global::Android.Runtime.Register ("encode", "(Lorg/jmrtd/cbeff/BiometricDataBlock;Ljava/io/OutputStream;)V", "GetEncode_Lorg_jmrtd_cbeff_BiometricDataBlock_Ljava_io_OutputStream_Handler:Org.Jmrtd.Cbeff.IBiometricDataBlockEncoderInvoker, JMRTDBinding")]
		void Encode (global::Java.Lang.Object p0, global::System.IO.Stream p1);

	}

	/// <summary>
	/// <para>Utility data structure that represents an enhanced CBEFF 1.1 structure defined by and used in MRTDs.</para>
	/// </summary>
	/// <java-name>
	/// org/jmrtd/cbeff/CBEFFInfo
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/CBEFFInfo", "", "Org.Jmrtd.Cbeff.ICBEFFInfoInvoker")]
	public interface ICBEFFInfo : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_LEFT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_LEFT")]
		 const int BiometricSubtypeMaskLeft = 2;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_LITTLE_FINGER
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_LITTLE_FINGER")]
		 const int BiometricSubtypeMaskLittleFinger = 20;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_MIDDLE_FINGER
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_MIDDLE_FINGER")]
		 const int BiometricSubtypeMaskMiddleFinger = 12;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_POINTER_FINGER
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_POINTER_FINGER")]
		 const int BiometricSubtypeMaskPointerFinger = 8;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_RIGHT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_RIGHT")]
		 const int BiometricSubtypeMaskRight = 1;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_RING_FINGER
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_RING_FINGER")]
		 const int BiometricSubtypeMaskRingFinger = 16;

		/// <summary>
		/// <para>Mask bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_MASK_THUMB
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_MASK_THUMB")]
		 const int BiometricSubtypeMaskThumb = 4;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric subtype. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_NONE
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_NONE")]
		 const int BiometricSubtypeNone = 0;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_BODY_ODOR
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_BODY_ODOR")]
		 const int BiometricTypeBodyOdor = 8192;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_DNA
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_DNA")]
		 const int BiometricTypeDna = 16384;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_EAR_SHAPE
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_EAR_SHAPE")]
		 const int BiometricTypeEarShape = 32768;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_FACIAL_FEATURES
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_FACIAL_FEATURES")]
		 const int BiometricTypeFacialFeatures = 2;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_FINGERPRINT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_FINGERPRINT")]
		 const int BiometricTypeFingerprint = 8;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_FINGER_GEOMETRY
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_FINGER_GEOMETRY")]
		 const int BiometricTypeFingerGeometry = 65536;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_FOOT_PRINT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_FOOT_PRINT")]
		 const int BiometricTypeFootPrint = 524288;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_GAIT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_GAIT")]
		 const int BiometricTypeGait = 4096;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_HAND_GEOMETRY
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_HAND_GEOMETRY")]
		 const int BiometricTypeHandGeometry = 64;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_IRIS
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_IRIS")]
		 const int BiometricTypeIris = 16;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_KEYSTROKE_DYNAMICS
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_KEYSTROKE_DYNAMICS")]
		 const int BiometricTypeKeystrokeDynamics = 256;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_LIP_MOVEMENT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_LIP_MOVEMENT")]
		 const int BiometricTypeLipMovement = 512;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_MULTIPLE_BIOMETRICS_USED
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_MULTIPLE_BIOMETRICS_USED")]
		 const int BiometricTypeMultipleBiometricsUsed = 1;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_NO_INFORMATION_GIVEN
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_NO_INFORMATION_GIVEN")]
		 const int BiometricTypeNoInformationGiven = 0;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_PALM_PRINT
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_PALM_PRINT")]
		 const int BiometricTypePalmPrint = 131072;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_RETINA
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_RETINA")]
		 const int BiometricTypeRetina = 32;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_SIGNATURE_DYNAMICS
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_SIGNATURE_DYNAMICS")]
		 const int BiometricTypeSignatureDynamics = 128;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_THERMAL_FACE_IMAGE
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_THERMAL_FACE_IMAGE")]
		 const int BiometricTypeThermalFaceImage = 1024;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_THERMAL_HAND_IMAGE
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_THERMAL_HAND_IMAGE")]
		 const int BiometricTypeThermalHandImage = 2048;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_VEIN_PATTERN
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_VEIN_PATTERN")]
		 const int BiometricTypeVeinPattern = 262144;

		/// <summary>
		/// <para>Value of bit pattern which pertains to biometric type. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_VOICE
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_VOICE")]
		 const int BiometricTypeVoice = 4;

	}

	/// <summary>
	/// <para>ISO 781611 Defines</para>
	/// </summary>
	/// <java-name>
	/// org/jmrtd/cbeff/ISO781611
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/ISO781611", "", "Org.Jmrtd.Cbeff.ISO781611Invoker")]
	public interface ISO781611 : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>BDB constructed tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG")]
		 const int BiometricDataBlockConstructedTag = 32558;

		/// <summary>
		/// <para>BDB tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_DATA_BLOCK_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_DATA_BLOCK_TAG")]
		 const int BiometricDataBlockTag = 24366;

		/// <summary>
		/// <para>Base value for biometric header template constructed tag.</para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_HEADER_TEMPLATE_BASE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_HEADER_TEMPLATE_BASE_TAG")]
		 const int BiometricHeaderTemplateBaseTag = -95;

		/// <summary>
		/// <para>Biometric information group template constructed tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG")]
		 const int BiometricInformationGroupTemplateTag = 32609;

		/// <summary>
		/// <para>Biometric information template constructed tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_INFORMATION_TEMPLATE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_INFORMATION_TEMPLATE_TAG")]
		 const int BiometricInformationTemplateTag = 32608;

		/// <summary>
		/// <para>Biometric information count primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_INFO_COUNT_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_INFO_COUNT_TAG")]
		 const int BiometricInfoCountTag = 2;

		/// <summary>
		/// <para>Biometric subtype primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_SUBTYPE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_SUBTYPE_TAG")]
		 const int BiometricSubtypeTag = 130;

		/// <summary>
		/// <para>Biometric type primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// BIOMETRIC_TYPE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("BIOMETRIC_TYPE_TAG")]
		 const int BiometricTypeTag = 129;

		/// <summary>
		/// <para>Creation date and time primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// CREATION_DATE_AND_TIME_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("CREATION_DATE_AND_TIME_TAG")]
		 const int CreationDateAndTimeTag = 131;

		/// <summary>
		/// <para>Creator of the biometric reference data primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// CREATOR_OF_BIOMETRIC_REFERENCE_DATA
		/// </java-name>
		[global::Android.Runtime.Register ("CREATOR_OF_BIOMETRIC_REFERENCE_DATA")]
		 const int CreatorOfBiometricReferenceData = 134;

		/// <summary>
		/// <para>Discretionary data constructed tag. </para>
		/// </summary>
		/// <java-name>
		/// DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG")]
		 const int DiscretionaryDataForPayloadConstructedTag = 115;

		/// <summary>
		/// <para>Discretionary data tag. </para>
		/// </summary>
		/// <java-name>
		/// DISCRETIONARY_DATA_FOR_PAYLOAD_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_TAG")]
		 const int DiscretionaryDataForPayloadTag = 83;

		/// <summary>
		/// <para>Format owner primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// FORMAT_OWNER_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("FORMAT_OWNER_TAG")]
		 const int FormatOwnerTag = 135;

		/// <summary>
		/// <para>Format type primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// FORMAT_TYPE_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("FORMAT_TYPE_TAG")]
		 const int FormatTypeTag = 136;

		/// <summary>
		/// <para>Patron header version primitive data object tag. </para>
		/// </summary>
		/// <java-name>
		/// PATRON_HEADER_VERSION_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("PATRON_HEADER_VERSION_TAG")]
		 const int PatronHeaderVersionTag = 128;

		/// <java-name>
		/// SMT_DO_CC
		/// </java-name>
		[global::Android.Runtime.Register ("SMT_DO_CC")]
		 const int SmtDoCc = 142;

		/// <java-name>
		/// SMT_DO_CG
		/// </java-name>
		[global::Android.Runtime.Register ("SMT_DO_CG")]
		 const int SmtDoCg = 133;

		/// <summary>
		/// <para>Secure messaging template digital signature tag. </para>
		/// </summary>
		/// <java-name>
		/// SMT_DO_DS
		/// </java-name>
		[global::Android.Runtime.Register ("SMT_DO_DS")]
		 const int SmtDoDs = 158;

		/// <java-name>
		/// SMT_DO_PV
		/// </java-name>
		[global::Android.Runtime.Register ("SMT_DO_PV")]
		 const int SmtDoPv = 129;

		/// <summary>
		/// <para>Secure messaging template tag. </para>
		/// </summary>
		/// <java-name>
		/// SMT_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("SMT_TAG")]
		 const int SmtTag = 125;

		/// <summary>
		/// <para>Validity period tag. </para>
		/// </summary>
		/// <java-name>
		/// VALIDITY_PERIOD_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("VALIDITY_PERIOD_TAG")]
		 const int ValidityPeriodTag = 133;

	}
}

namespace Org.Jmrtd.Lds {
	/// <java-name>
	/// org/jmrtd/lds/ImageInfo
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/lds/ImageInfo", "", "Org.Jmrtd.Lds.IImageInfoInvoker")]
	public interface IImageInfo : global::Org.Jmrtd.Lds.ILDSElement, global::Java.IO.ISerializable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>MIME type for JPEG 2000 images. </para>
		/// </summary>
		/// <java-name>
		/// JPEG2000_MIME_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("JPEG2000_MIME_TYPE")]
		 const string Jpeg2000MimeType = "image/jp2";

		/// <summary>
		/// <para>MIME type for JPEG images. </para>
		/// </summary>
		/// <java-name>
		/// JPEG_MIME_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("JPEG_MIME_TYPE")]
		 const string JpegMimeType = "image/jpeg";

		/// <summary>
		/// <para>Finger. </para>
		/// </summary>
		/// <java-name>
		/// TYPE_FINGER
		/// </java-name>
		[global::Android.Runtime.Register ("TYPE_FINGER")]
		 const int TypeFinger = 2;

		/// <summary>
		/// <para>Iris(es). </para>
		/// </summary>
		/// <java-name>
		/// TYPE_IRIS
		/// </java-name>
		[global::Android.Runtime.Register ("TYPE_IRIS")]
		 const int TypeIris = 3;

		/// <summary>
		/// <para>Portrait(s). </para>
		/// </summary>
		/// <java-name>
		/// TYPE_PORTRAIT
		/// </java-name>
		[global::Android.Runtime.Register ("TYPE_PORTRAIT")]
		 const int TypePortrait = 0;

		/// <summary>
		/// <para>Signature or mark. </para>
		/// </summary>
		/// <java-name>
		/// TYPE_SIGNATURE_OR_MARK
		/// </java-name>
		[global::Android.Runtime.Register ("TYPE_SIGNATURE_OR_MARK")]
		 const int TypeSignatureOrMark = 1;

		/// <summary>
		/// <para>MIME type for WSQ images. </para>
		/// </summary>
		/// <java-name>
		/// WSQ_MIME_TYPE
		/// </java-name>
		[global::Android.Runtime.Register ("WSQ_MIME_TYPE")]
		 const string WsqMimeType = "image/x-wsq";

		/// <summary>
		/// Each getter here is tied to its Java method by the Register attribute, which holds the
		/// Java name, the JNI signature and the handler on IImageInfoInvoker. The C# property name
		/// can change. Those three strings are only resolved at run time, so the C# compiler does
		/// not catch a mismatch with the Java class or the invoker. The signature "()I" means no
		/// arguments and a Java int result, which arrives as a 32-bit C# int.
		/// </summary>
		int Height {
			/// <summary>
			/// <para>Returns the height of the image.</para>
			/// </summary>
			/// <java-name>
			/// getHeight
			/// </java-name>
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// The JNI signature returns a java.io.InputStream, which the binding hands back as a
		/// System.IO.Stream. Each read crosses JNI to the Java stream. Treat the stream as
		/// forward-only unless CanSeek says otherwise. Callers that need the bytes more than once
		/// should copy them out on the first pass.
		/// </summary>
		global::System.IO.Stream ImageInputStream {
			/// <summary>
			/// <para>Gets the image as the stream it was read from.</para>
			/// </summary>
			/// <java-name>
			/// getImageInputStream
			/// </java-name>
			[global::Android.Runtime.Register ("getImageInputStream", "()Ljava/io/InputStream;", "GetGetImageInputStreamHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// ImageLength counts bytes of encoded image data as a 32-bit int, not pixels. It is not
		/// derived from Width and Height, because compressed JPEG, JPEG 2000 or WSQ data has no
		/// fixed number of bytes per pixel. A 640 by 480 image is not expected to have an
		/// ImageLength of 307,200.
		/// </summary>
		int ImageLength {
			/// <summary>
			/// <para>Returns the length of the image data (in bytes).</para>
			/// </summary>
			/// <java-name>
			/// getImageLength
			/// </java-name>
			[global::Android.Runtime.Register ("getImageLength", "()I", "GetGetImageLengthHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// Compare the result with JpegMimeType ("image/jpeg"), Jpeg2000MimeType ("image/jp2") and
		/// WsqMimeType ("image/x-wsq") using an ordinal comparison. A Java String result can be
		/// null. Handle null or any other string as an unknown format rather than falling through
		/// to one of the three.
		/// </summary>
		string MimeType {
			/// <summary>
			/// <para>Returns the MIME type (JPEG, JPEG 2000, or WSQ) of the image.</para>
			/// </summary>
			/// <java-name>
			/// getMimeType
			/// </java-name>
			[global::Android.Runtime.Register ("getMimeType", "()Ljava/lang/String;", "GetGetMimeTypeHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// RecordLength has JNI type J, a Java long, so it is 64-bit, while ImageLength, Width,
		/// Height and ILDSFile.Length are 32-bit ints. Keep it in a long. An unchecked cast to int
		/// wraps silently past int.MaxValue (2,147,483,647). Its summary describes the length of
		/// the whole record, not of the image bytes alone, so it does not stand in for ImageLength.
		/// </summary>
		long RecordLength {
			/// <summary>
			/// <para>Returns the final length of the information in a dynamic structure as defined in ISO 39794 (biometric information record).</para>
			/// </summary>
			/// <java-name>
			/// getRecordLength
			/// </java-name>
			[global::Android.Runtime.Register ("getRecordLength", "()J", "GetGetRecordLengthHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// The value is one of the TYPE_ constants declared in this interface: 0 portrait, 1
		/// signature or mark, 2 finger, 3 iris. These are not the CBEFF biometric type bits in
		/// ICBEFFInfo, where 2 means facial features, 8 fingerprint and 16 iris. Testing a Type of
		/// 2 against BiometricTypeFacialFeatures would treat a finger image as a face, so compare
		/// against TypePortrait, TypeSignatureOrMark, TypeFinger and TypeIris rather than literals.
		/// </summary>
		int Type {
			/// <summary>
			/// <para>Returns the type of image. One of the <c> TYPE_ </c> values.</para>
			/// </summary>
			/// <java-name>
			/// getType
			/// </java-name>
			[global::Android.Runtime.Register ("getType", "()I", "GetGetTypeHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

		/// <summary>
		/// Width and Height are separate Java int getters. An area computed as Width * Height is
		/// int arithmetic and overflows past int.MaxValue. For example, 50,000 by 50,000 is
		/// 2,500,000,000, so widen one operand to long before multiplying.
		/// </summary>
		int Width {
			/// <summary>
			/// <para>Returns the width of the image.</para>
			/// </summary>
			/// <java-name>
			/// getWidth
			/// </java-name>
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler:Org.Jmrtd.Lds.IImageInfoInvoker, JMRTDBinding")]
			get;
		}

	}

	/// <summary>
	/// <para>Represents an LDS file. A wrapper around byte arrays that mainly exists for the possibility to compare LDS elements and put them in maps and similar structures. LDS Files are smaller chunks of data stored on the passport.</para>
	/// </summary>
	/// <java-name>
	/// org/jmrtd/lds/LDSElement
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/lds/LDSElement", "", "Org.Jmrtd.Lds.ILDSElementInvoker")]
	public interface ILDSElement : global::Java.IO.ISerializable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>Returns the encoded contents of this structure.</para>
		/// </summary>
		/// <java-name>
		/// getEncoded
		/// </java-name>
		[global::Android.Runtime.Register ("getEncoded", "()[B", "GetGetEncodedHandler:Org.Jmrtd.Lds.ILDSElementInvoker, JMRTDBinding")]
		byte[] GetEncoded ();

	}

	/// <summary>
	/// <para>Represents an LDS file.</para>
	/// </summary>
	/// <java-name>
	/// org/jmrtd/lds/LDSFile
	/// </java-name>
	[global::Android.Runtime.Register ("org/jmrtd/lds/LDSFile", "", "Org.Jmrtd.Lds.ILDSFileInvoker")]
	public interface ILDSFile : global::Org.Jmrtd.Lds.ILDSElement, global::Java.IO.ISerializable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// <para>Common data. </para>
		/// </summary>
		/// <java-name>
		/// EF_COM_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_COM_TAG")]
		 const int EfComTag = 96;

		/// <summary>
		/// <para>Signature image. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG10_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG10_TAG")]
		 const int EfDg10Tag = 106;

		/// <summary>
		/// <para>Additional personal details. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG11_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG11_TAG")]
		 const int EfDg11Tag = 107;

		/// <summary>
		/// <para>Additional document details. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG12_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG12_TAG")]
		 const int EfDg12Tag = 108;

		/// <summary>
		/// <para>Optional details. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG13_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG13_TAG")]
		 const int EfDg13Tag = 109;

		/// <summary>
		/// <para>Security options. In newer travel documents Security Infos.</para>
		/// </summary>
		/// <java-name>
		/// EF_DG14_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG14_TAG")]
		 const int EfDg14Tag = 110;

		/// <summary>
		/// <para>Public key used for Active Authentication. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG15_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG15_TAG")]
		 const int EfDg15Tag = 111;

		/// <summary>
		/// <para>Persons to notify. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG16_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG16_TAG")]
		 const int EfDg16Tag = 112;

		/// <summary>
		/// <para>Document type and issuing state. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG1_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG1_TAG")]
		 const int EfDg1Tag = 97;

		/// <summary>
		/// <para>Encoded face. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG2_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG2_TAG")]
		 const int EfDg2Tag = 117;

		/// <summary>
		/// <para>Encoded finger(s). </para>
		/// </summary>
		/// <java-name>
		/// EF_DG3_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG3_TAG")]
		 const int EfDg3Tag = 99;

		/// <summary>
		/// <para>Encoded iris. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG4_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG4_TAG")]
		 const int EfDg4Tag = 118;

		/// <summary>
		/// <para>Displayed portrait. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG5_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG5_TAG")]
		 const int EfDg5Tag = 101;

		/// <summary>
		/// <para>Deprecated personal (biometric?) data. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG6_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG6_TAG")]
		 const int EfDg6Tag = 102;

		/// <summary>
		/// <para>Displayed signature / mark. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG7_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG7_TAG")]
		 const int EfDg7Tag = 103;

		/// <summary>
		/// <para>Data features. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG8_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG8_TAG")]
		 const int EfDg8Tag = 104;

		/// <summary>
		/// <para>Structure features. </para>
		/// </summary>
		/// <java-name>
		/// EF_DG9_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_DG9_TAG")]
		 const int EfDg9Tag = 105;

		/// <summary>
		/// <para>Document security object. </para>
		/// </summary>
		/// <java-name>
		/// EF_SOD_TAG
		/// </java-name>
		[global::Android.Runtime.Register ("EF_SOD_TAG")]
		 const int EfSodTag = 119;

		/// <summary>
		/// Length is the file's size in its TLV encoding, as a 32-bit int from "()I". The file tags
		/// above do not follow data group order. EfDg1Tag is 97 (0x61), and 97 + 1 would give 98,
		/// yet EfDg2Tag is 117 (0x75) and EfDg3Tag is 99 (0x63). Look a tag up by its constant and
		/// never compute it from a data group number.
		/// </summary>
		int Length {
			/// <summary>
			/// <para>Returns the length of this file in Tag-Length-Value (TLV) encoding.</para>
			/// </summary>
			/// <java-name>
			/// getLength
			/// </java-name>
			[global::Android.Runtime.Register ("getLength", "()I", "GetGetLengthHandler:Org.Jmrtd.Lds.ILDSFileInvoker, JMRTDBinding")]
			get;
		}

	}
}

#pragma warning restore 1591
