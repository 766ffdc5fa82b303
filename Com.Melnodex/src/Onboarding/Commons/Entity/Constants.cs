/*
 * Publishes the fixed values of a Java class to .NET. These are scan result codes in the hundreds,
 * codes from 10001 to 10026 plus NoError at -4444, request codes, orientation and detection
 * values, two aspect-ratio floats and five string keys. The named values are C# constants: they
 * compile into callers as literals and never touch Java at run time. Only Instance reads a Java
 * static field, INSTANCE, through _members on every access. Values repeat across groups.
 * HoldPosition and OrientationLandscapeLeft are both 4, and ScanFrontResult and
 * UpAndDownAnimationDurantion are both 500, so a value has meaning only within its own group.
 */
#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Commons.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/Constants", DoNotGenerateAcw=true)]
	public sealed class Constants : global::Java.Lang.Object {
		/// <summary>
		/// Single shared table that ties the Java class name to typeof(Constants). class_ref, the
		/// Instance getter and the three overrides below all reach the Java class and its static
		/// fields through it. The name string must denote the same Java class as the Register
		/// attribute on the type; otherwise the handle and the INSTANCE lookup would point at a
		/// different class or not resolve at all. Being static readonly, it is built once and never
		/// replaced, so every Constants wrapper shares it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/commons/entity/Constants", typeof (Constants));

		/// <summary>
		/// Hides the inherited class_ref with this type's own JNI class handle. Internal code
		/// asking Constants for its class therefore gets the Java Constants class rather than the
		/// one Java.Lang.Object reports.
		/// </summary>
		internal static new nint class_ref {
			// Reads the handle through the peer type on each call instead of keeping a copy, so it
			// always equals what ThresholdClass below returns.
			get => _members.JniPeerType.PeerReference.Handle;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='ALL_DOCUMENTS_RESULT']"
		[global::Android.Runtime.Register ("ALL_DOCUMENTS_RESULT")]
		public const int AllDocumentsResult = (int) 300;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='AUDIO_PERMISSION_REJECTED']"
		[global::Android.Runtime.Register ("AUDIO_PERMISSION_REJECTED")]
		public const int AudioPermissionRejected = (int) 10021;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='CAMERA_PERMISSION_REJECTED']"
		[global::Android.Runtime.Register ("CAMERA_PERMISSION_REJECTED")]
		public const int CameraPermissionRejected = (int) 10020;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='CARD_ASPECT_RATIO']"
		[global::Android.Runtime.Register ("CARD_ASPECT_RATIO")]
		public const float CardAspectRatio = (float) 1.586F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='CERTIFICATE_SCAN_RESULT']"
		[global::Android.Runtime.Register ("CERTIFICATE_SCAN_RESULT")]
		public const int CertificateScanResult = (int) 850;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='CHECK_DOC_ERROR']"
		[global::Android.Runtime.Register ("CHECK_DOC_ERROR")]
		public const int CheckDocError = (int) 10012;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='DOC_DETECTED_ERROR_RESULT']"
		[global::Android.Runtime.Register ("DOC_DETECTED_ERROR_RESULT")]
		public const int DocDetectedErrorResult = (int) 10001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='DOC_FATAL_ERROR']"
		[global::Android.Runtime.Register ("DOC_FATAL_ERROR")]
		public const int DocFatalError = (int) 10013;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='DOC_SCAN_INTERRUPTED']"
		[global::Android.Runtime.Register ("DOC_SCAN_INTERRUPTED")]
		public const int DocScanInterrupted = (int) 10006;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='EXTRA_SCAN_OVERLAY_LAYOUT_ID']"
		[global::Android.Runtime.Register ("EXTRA_SCAN_OVERLAY_LAYOUT_ID")]
		public const string ExtraScanOverlayLayoutId = "com.melnodex.capture.scanOverlayLayoutId";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='EXTRA_SCAN_SIDE']"
		[global::Android.Runtime.Register ("EXTRA_SCAN_SIDE")]
		public const string ExtraScanSide = "scan_side_extra";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='EXTRA_SHOW_FLASH']"
		[global::Android.Runtime.Register ("EXTRA_SHOW_FLASH")]
		public const string ExtraShowFlash = "com.melnodex.capture.show flash";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='EXTRA_STEP']"
		[global::Android.Runtime.Register ("EXTRA_STEP")]
		public const string ExtraStep = "extra_step_code";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_CHANNEL_CONNECTION_ERROR']"
		[global::Android.Runtime.Register ("FACE_CHANNEL_CONNECTION_ERROR")]
		public const int FaceChannelConnectionError = (int) 10007;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_CHANNEL_INTERRUPTED']"
		[global::Android.Runtime.Register ("FACE_CHANNEL_INTERRUPTED")]
		public const int FaceChannelInterrupted = (int) 10008;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_DETECTION_UNAVAILABLE']"
		[global::Android.Runtime.Register ("FACE_DETECTION_UNAVAILABLE")]
		public const int FaceDetectionUnavailable = (int) 10018;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_NOT_ID_OR_TOKEN_FOUND']"
		[global::Android.Runtime.Register ("FACE_NOT_ID_OR_TOKEN_FOUND")]
		public const int FaceNotIdOrTokenFound = (int) 10004;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_SCAN_INTERRUPTED']"
		[global::Android.Runtime.Register ("FACE_SCAN_INTERRUPTED")]
		public const int FaceScanInterrupted = (int) 10002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACE_SCAN_TIMEOUT']"
		[global::Android.Runtime.Register ("FACE_SCAN_TIMEOUT")]
		public const int FaceScanTimeout = (int) 10003;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='FACIAL_SCAN_RESULT']"
		[global::Android.Runtime.Register ("FACIAL_SCAN_RESULT")]
		public const int FacialScanResult = (int) 400;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='HEIGHT_CONTENT_PROGRESSBAR']"
		[global::Android.Runtime.Register ("HEIGHT_CONTENT_PROGRESSBAR")]
		public const int HeightContentProgressbar = (int) 150;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='HOLD_POSITION']"
		[global::Android.Runtime.Register ("HOLD_POSITION")]
		public const int HoldPosition = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='IMAGE_HD_EXTRA']"
		[global::Android.Runtime.Register ("IMAGE_HD_EXTRA")]
		public const string ImageHdExtra = "image_hd";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='INSTANCE']"
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Constants Instance => 
			global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Constants> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/melnodex/onboarding/commons/entity/Constants;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='LOW_VIDEO_BPS']"
		[global::Android.Runtime.Register ("LOW_VIDEO_BPS")]
		public const int LowVideoBps = (int) 10011;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='MRZ_SCAN_TIMEOUT']"
		[global::Android.Runtime.Register ("MRZ_SCAN_TIMEOUT")]
		public const int MrzScanTimeout = (int) 10023;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='NEW_DEVICE_ERROR']"
		[global::Android.Runtime.Register ("NEW_DEVICE_ERROR")]
		public const int NewDeviceError = (int) 10016;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='NFC_SCAN_TIMEOUT']"
		[global::Android.Runtime.Register ("NFC_SCAN_TIMEOUT")]
		public const int NfcScanTimeout = (int) 10022;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='NO_ERROR']"
		[global::Android.Runtime.Register ("NO_ERROR")]
		public const int NoError = (int) -4444;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='ORIENTATION_LANDSCAPE_LEFT']"
		[global::Android.Runtime.Register ("ORIENTATION_LANDSCAPE_LEFT")]
		public const int OrientationLandscapeLeft = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='ORIENTATION_LANDSCAPE_RIGHT']"
		[global::Android.Runtime.Register ("ORIENTATION_LANDSCAPE_RIGHT")]
		public const int OrientationLandscapeRight = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='ORIENTATION_PORTRAIT']"
		[global::Android.Runtime.Register ("ORIENTATION_PORTRAIT")]
		public const int OrientationPortrait = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='ORIENTATION_PORTRAIT_UPSIDE_DOWN']"
		[global::Android.Runtime.Register ("ORIENTATION_PORTRAIT_UPSIDE_DOWN")]
		public const int OrientationPortraitUpsideDown = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='PASSPORT_ASPECT_RATIO']"
		[global::Android.Runtime.Register ("PASSPORT_ASPECT_RATIO")]
		public const float PassportAspectRatio = (float) 1.420454F;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='PASSPORT_SCAN_RESULT']"
		[global::Android.Runtime.Register ("PASSPORT_SCAN_RESULT")]
		public const int PassportScanResult = (int) 800;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='PERMISSIONS_CAMERA_STORAGE']"
		[global::Android.Runtime.Register ("PERMISSIONS_CAMERA_STORAGE")]
		public const int PermissionsCameraStorage = (int) 10026;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='PERMISSION_REQUEST_ID']"
		[global::Android.Runtime.Register ("PERMISSION_REQUEST_ID")]
		public const int PermissionRequestId = (int) 11;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='REQUEST_GOOGLE_PLAY_SERVICES']"
		[global::Android.Runtime.Register ("REQUEST_GOOGLE_PLAY_SERVICES")]
		public const int RequestGooglePlayServices = (int) 1003;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='REQUEST_PERMISSION_CAMERA']"
		[global::Android.Runtime.Register ("REQUEST_PERMISSION_CAMERA")]
		public const int RequestPermissionCamera = (int) 1001;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='REQUEST_RECORD_AUDIO']"
		[global::Android.Runtime.Register ("REQUEST_RECORD_AUDIO")]
		public const int RequestRecordAudio = (int) 1002;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='RESTORE_GUIDE_STATUS']"
		[global::Android.Runtime.Register ("RESTORE_GUIDE_STATUS")]
		public const int RestoreGuideStatus = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='RETRY_STEP_RESULT']"
		[global::Android.Runtime.Register ("RETRY_STEP_RESULT")]
		public const int RetryStepResult = (int) 900;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SCAN_ALMOST_DETECTION']"
		[global::Android.Runtime.Register ("SCAN_ALMOST_DETECTION")]
		public const int ScanAlmostDetection = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SCAN_BACK_RESULT']"
		[global::Android.Runtime.Register ("SCAN_BACK_RESULT")]
		public const int ScanBackResult = (int) 600;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SCAN_FRONT_RESULT']"
		[global::Android.Runtime.Register ("SCAN_FRONT_RESULT")]
		public const int ScanFrontResult = (int) 500;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SCAN_NO_DETECTION']"
		[global::Android.Runtime.Register ("SCAN_NO_DETECTION")]
		public const int ScanNoDetection = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SEND_DOC_ERROR']"
		[global::Android.Runtime.Register ("SEND_DOC_ERROR")]
		public const int SendDocError = (int) 10009;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SEND_EVIDENCES_FATAL_ERROR']"
		[global::Android.Runtime.Register ("SEND_EVIDENCES_FATAL_ERROR")]
		public const int SendEvidencesFatalError = (int) 10017;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='SEND_FACE_ERROR']"
		[global::Android.Runtime.Register ("SEND_FACE_ERROR")]
		public const int SendFaceError = (int) 10010;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='UNDEFINED_SCAN_RESULT']"
		[global::Android.Runtime.Register ("UNDEFINED_SCAN_RESULT")]
		public const int UndefinedScanResult = (int) 700;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='UP_AND_DOWN_ANIMATION_DURANTION']"
		[global::Android.Runtime.Register ("UP_AND_DOWN_ANIMATION_DURANTION")]
		public const int UpAndDownAnimationDurantion = (int) 500;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='Constants']/field[@name='WORKFLOW_ERROR']"
		[global::Android.Runtime.Register ("WORKFLOW_ERROR")]
		public const int WorkflowError = (int) 10015;
		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so base-class lookups of
		/// methods and fields target the Constants Java class. The attributes only hide the member
		/// from the debugger and from default editor completion; they do not change what it
		/// returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static table, so every Constants instance reports the same
			// object.
			get { return _members; }
		}
		/// <summary>
		/// Reports the JNI class handle of Constants to the base class; it is the same handle
		/// class_ref returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			// Computed from _members on each read, with no field of its own.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with the Java class, which is the typeof(Constants)
		/// passed when _members was built.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Any change to the type given to _members shows up here too, since this reads it back
			// rather than naming the type again.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor Constants has. It wraps an existing Java object handle and cannot
		/// create a new Java object, so managed instances only come from wrapping, such as when the
		/// Instance getter passes the INSTANCE field's handle to GetObject. The transfer argument
		/// says whether the wrapper takes over the given reference; with TransferLocalRef, as
		/// Instance uses, the wrapper becomes responsible for releasing that local reference.
		/// </summary>
		internal Constants (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
