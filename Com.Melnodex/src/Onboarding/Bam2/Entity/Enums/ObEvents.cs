/*
 * Exposes a Java enum of onboarding events and errors to C# by looking each constant up through
 * JNI rather than keeping copies in managed memory. Every static property passes its Java field
 * name to GetEnumField, which reads that static field through the shared _members cache and wraps
 * the returned handle as an ObEvents. Instance methods such as Code, Description, Level and
 * EventType forward to the Java methods of the constant they are called on. ValueOf and Values
 * call the enum's own static methods. All JNI access goes through the one _members object, so the
 * Java class path it names must match the Java side exactly.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Bam2.Entity.Enums;

/// <summary>
/// The Register path ties this managed type to the existing Java enum class, and DoNotGenerateAcw
/// stops a Java wrapper class from being produced, because the Java class already exists; the class
/// is sealed because a Java enum cannot be subclassed.
/// </summary>
[global::Android.Runtime.Register("com/melnodex/onboarding/bam2/entity/enums/ObEvents", DoNotGenerateAcw = true)]
public sealed class ObEvents : global::Java.Lang.Enum
{
	/// <summary>
	/// The string in each Register attribute and in the GetEnumField call must equal the Java field
	/// name exactly, including case and spelling. The C# property name is free to differ, but a
	/// wrong string compiles and only fails when the property is read. Each read makes a fresh JNI
	/// field lookup and wraps the result, so repeated reads of the same property return wrappers
	/// for the same Java constant.
	/// </summary>
	[global::Android.Runtime.Register ("ANIM_VISUALIZATION_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? AnimVisualizationError {
		get { return GetEnumField ("ANIM_VISUALIZATION_ERROR"); }
	}

	[global::Android.Runtime.Register ("BUTTON_CLICK")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? ButtonClick {
		get { return GetEnumField ("BUTTON_CLICK"); }
	}

	[global::Android.Runtime.Register ("CRITICAL_CAMERA_EXCEPTION")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? CriticalCameraException {
		get { return GetEnumField ("CRITICAL_CAMERA_EXCEPTION"); }
	}

	[global::Android.Runtime.Register ("CUSTOM_DEBUG_EVENT")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? CustomDebugEvent {
		get { return GetEnumField ("CUSTOM_DEBUG_EVENT"); }
	}

	[global::Android.Runtime.Register ("CUSTOM_ERROR_EVENT")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? CustomErrorEvent {
		get { return GetEnumField ("CUSTOM_ERROR_EVENT"); }
	}

	[global::Android.Runtime.Register ("CUSTOM_TRACE_EVENT")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? CustomTraceEvent {
		get { return GetEnumField ("CUSTOM_TRACE_EVENT"); }
	}

	[global::Android.Runtime.Register ("EXTERNAL_SERVER_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? ExternalServerError {
		get { return GetEnumField ("EXTERNAL_SERVER_ERROR"); }
	}

	[global::Android.Runtime.Register ("FLOW_INTERRUPTION")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? FlowInterruption {
		get { return GetEnumField ("FLOW_INTERRUPTION"); }
	}

	[global::Android.Runtime.Register ("GENERIC_EXCEPTION")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? GenericException {
		get { return GetEnumField ("GENERIC_EXCEPTION"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_BAD_QUALITY")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerBadQuality {
		get { return GetEnumField ("MELNODEX_SERVER_BAD_QUALITY"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerError {
		get { return GetEnumField ("MELNODEX_SERVER_ERROR"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_EVIDENCE_TOO_LARGE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerEvidenceTooLarge {
		get { return GetEnumField ("MELNODEX_SERVER_EVIDENCE_TOO_LARGE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INCORRECT_DOC_SIDE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerIncorrectDocSide {
		get { return GetEnumField ("MELNODEX_SERVER_INCORRECT_DOC_SIDE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INCORRECT_MRZ")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerIncorrectMrz {
		get { return GetEnumField ("MELNODEX_SERVER_INCORRECT_MRZ"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INVALID_CLIENTID")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerInvalidClientid {
		get { return GetEnumField ("MELNODEX_SERVER_INVALID_CLIENTID"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INVALID_DOC_TYPE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerInvalidDocType {
		get { return GetEnumField ("MELNODEX_SERVER_INVALID_DOC_TYPE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INVALID_EVIDENCE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerInvalidEvidence {
		get { return GetEnumField ("MELNODEX_SERVER_INVALID_EVIDENCE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_INVALID_UID")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerInvalidUid {
		get { return GetEnumField ("MELNODEX_SERVER_INVALID_UID"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_PENDING_TRANSACTION")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerPendingTransaction {
		get { return GetEnumField ("MELNODEX_SERVER_PENDING_TRANSACTION"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_UNAVAILABLE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerUnavailable {
		get { return GetEnumField ("MELNODEX_SERVER_UNAVAILABLE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_UNKNOWN_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerUnknownError {
		get { return GetEnumField ("MELNODEX_SERVER_UNKNOWN_ERROR"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_UNRECOGNIZED_DOC_TYPE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerUnrecognizedDocType {
		get { return GetEnumField ("MELNODEX_SERVER_UNRECOGNIZED_DOC_TYPE"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_WRONG_TOKEN")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerWrongToken {
		get { return GetEnumField ("MELNODEX_SERVER_WRONG_TOKEN"); }
	}

	[global::Android.Runtime.Register ("MELNODEX_SERVER_YOUNGER_USER")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerYoungerUser {
		get { return GetEnumField ("MELNODEX_SERVER_YOUNGER_USER"); }
	}

	/// <summary>
	/// The Java field name has two underscores before EXPIRY while the property name has none; the
	/// lookup string has to keep the Java spelling for the field to be found.
	/// </summary>
	[global::Android.Runtime.Register ("MELNODEX_SERVER__EXPIRY_DOC")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MelnodexServerExpiryDoc {
		get { return GetEnumField ("MELNODEX_SERVER__EXPIRY_DOC"); }
	}

	[global::Android.Runtime.Register ("NORBEVAN_SERVER_TRANSACTION_COMPLETED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NorbevanServerTransactionCompleted {
		get { return GetEnumField ("NORBEVAN_SERVER_TRANSACTION_COMPLETED"); }
	}

	[global::Android.Runtime.Register ("INCOMPATIBLE_DEVICE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? IncompatibleDevice {
		get { return GetEnumField ("INCOMPATIBLE_DEVICE"); }
	}

	/// <summary>
	/// The string keeps the Java field's own spelling, since GetEnumField matches it character for
	/// character against the Java class.
	/// </summary>
	[global::Android.Runtime.Register ("INVALID_BUSSINES_CRITERIA")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? InvalidBussinesCriteria {
		get { return GetEnumField ("INVALID_BUSSINES_CRITERIA"); }
	}

	[global::Android.Runtime.Register ("INVALID_DATA")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? InvalidData {
		get { return GetEnumField ("INVALID_DATA"); }
	}

	[global::Android.Runtime.Register ("INVALID_HARDWARE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? InvalidHardware {
		get { return GetEnumField ("INVALID_HARDWARE"); }
	}

	[global::Android.Runtime.Register ("LIBRARY_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? LibraryError {
		get { return GetEnumField ("LIBRARY_ERROR"); }
	}

	[global::Android.Runtime.Register ("MAX_RETRIES_EXCEEDED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? MaxRetriesExceeded {
		get { return GetEnumField ("MAX_RETRIES_EXCEEDED"); }
	}

	[global::Android.Runtime.Register ("NCF_DISABLED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NcfDisabled {
		get { return GetEnumField ("NCF_DISABLED"); }
	}

	[global::Android.Runtime.Register ("NEW_DEVICE_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NewDeviceError {
		get { return GetEnumField ("NEW_DEVICE_ERROR"); }
	}

	[global::Android.Runtime.Register ("NFC_NOT_FOUND")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NfcNotFound {
		get { return GetEnumField ("NFC_NOT_FOUND"); }
	}

	[global::Android.Runtime.Register ("NOT_FOUND_DEVICE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NotFoundDevice {
		get { return GetEnumField ("NOT_FOUND_DEVICE"); }
	}

	[global::Android.Runtime.Register ("NOT_READABLE_DEVICE")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? NotReadableDevice {
		get { return GetEnumField ("NOT_READABLE_DEVICE"); }
	}

	[global::Android.Runtime.Register ("OCR_VALIDATION_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? OcrValidationError {
		get { return GetEnumField ("OCR_VALIDATION_ERROR"); }
	}

	[global::Android.Runtime.Register ("PROCESS_COMPLETED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? ProcessCompleted {
		get { return GetEnumField ("PROCESS_COMPLETED"); }
	}

	[global::Android.Runtime.Register ("REGISTERED_USER")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? RegisteredUser {
		get { return GetEnumField ("REGISTERED_USER"); }
	}

	[global::Android.Runtime.Register ("REJECT_PERMISSIONS")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? RejectPermissions {
		get { return GetEnumField ("REJECT_PERMISSIONS"); }
	}

	[global::Android.Runtime.Register ("SIGN_CANCEL")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? SignCancel {
		get { return GetEnumField ("SIGN_CANCEL"); }
	}

	[global::Android.Runtime.Register ("SIGN_REJECTED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? SignRejected {
		get { return GetEnumField ("SIGN_REJECTED"); }
	}

	[global::Android.Runtime.Register ("SIGN_UNDEFINED_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? SignUndefinedError {
		get { return GetEnumField ("SIGN_UNDEFINED_ERROR"); }
	}

	[global::Android.Runtime.Register ("STORAGE_SAVE_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? StorageSaveError {
		get { return GetEnumField ("STORAGE_SAVE_ERROR"); }
	}

	[global::Android.Runtime.Register ("TECHNICAL_REQUIREMENTS_EXCEEDED")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? TechnicalRequirementsExceeded {
		get { return GetEnumField ("TECHNICAL_REQUIREMENTS_EXCEEDED"); }
	}

	[global::Android.Runtime.Register ("TIMEOUT")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? Timeout {
		get { return GetEnumField ("TIMEOUT"); }
	}

	[global::Android.Runtime.Register ("UNSUPPORTED_LOCAL_STREAM")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? UnsupportedLocalStream {
		get { return GetEnumField ("UNSUPPORTED_LOCAL_STREAM"); }
	}

	[global::Android.Runtime.Register ("UNUPDATE_BROWSER")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? UnupdateBrowser {
		get { return GetEnumField ("UNUPDATE_BROWSER"); }
	}

	[global::Android.Runtime.Register ("USER_CONDITIONS_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? UserConditionsError {
		get { return GetEnumField ("USER_CONDITIONS_ERROR"); }
	}

	[global::Android.Runtime.Register ("WARN_NO_DETECTION")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? WarnNoDetection {
		get { return GetEnumField ("WARN_NO_DETECTION"); }
	}

	[global::Android.Runtime.Register ("WEBRTC_ERROR")]
	public static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? WebrtcError {
		get { return GetEnumField ("WEBRTC_ERROR"); }
	}

	/// <summary>
	/// All the static properties share this one helper, so a change to the descriptor or to the
	/// ownership handling affects every constant at once.
	/// </summary>
	private static global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? GetEnumField (string fieldName)
	{
		// The lookup key is the field name, a dot, then the field's JNI type descriptor. For
		// example, "TIMEOUT" becomes
		// "TIMEOUT.Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;". If either part differs
		// from the Java class, the lookup fails at run time rather than at build time.
		var __v = _members.StaticFields.GetObjectValue (fieldName + ".Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;");
		// TransferLocalRef hands the JNI local reference to the managed wrapper, which releases
		// it, so no DeleteLocalRef is needed here; the result type is nullable because a null Java
		// field value gives back null rather than a wrapper.
		return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Caches the JNI class lookup and the method and field IDs for every call in this type; the
	/// slash-separated path must match the Java class, and the static readonly field is set once
	/// when the type is first used.
	/// </summary>
	private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/enums/ObEvents", typeof(ObEvents));

	/// <summary>
	/// Gives other code in the same assembly the raw JNI class handle held by _members, for calls
	/// that need a jclass rather than an object.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Hands the base Java.Lang.Object machinery this type's own member cache, so calls made
	/// through the base class resolve against this Java class.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1720:Identifier contains type name", Justification = "Preserving Java API name")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the JNI class handle of this binding to the base class; it is read from the same
	/// _members cache as class_ref, so both always name the same Java class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Reports the managed type bound to the Java class, taken from the same _members instance, so
	/// the type and the class handle cannot drift apart.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime calls this constructor when it wraps a Java handle, for example inside GetObject
	/// above. The transfer value tells the base class whether it takes over the reference, so
	/// callers never use it to create new constants.
	/// </summary>
	internal ObEvents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// The signature "()Z" means no arguments and a Java boolean result, which the call below
	/// returns as a C# bool.
	/// </summary>
	[global::Android.Runtime.Register ("blocker", "()Z", "")]
	public unsafe bool Blocker ()
	{
		// The abstract-style invoke makes a virtual call on the Java object, so if a constant
		// supplies its own body for the method, that body runs; the null argument pointer matches
		// the empty parameter list.
		return _members.InstanceMethods.InvokeAbstractBooleanMethod ("blocker.()Z", this, null);
	}

	/// <summary>
	/// The signature "()I" maps a Java int to a C# int; the value comes straight from the Java
	/// constant and is not checked or cached here.
	/// </summary>
	[global::Android.Runtime.Register ("code", "()I", "")]
	public unsafe int Code ()
	{
		return _members.InstanceMethods.InvokeAbstractInt32Method ("code.()I", this, null);
	}

	[global::Android.Runtime.Register ("description", "()Ljava/lang/String;", "")]
	public unsafe string? Description ()
	{
		// JNIEnv.GetString turns the returned java.lang.String into a C# string and, through
		// TransferLocalRef, frees the local reference; a null Java string yields null, which is
		// why the result is nullable.
		return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("description.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Returns the constant's ObEventType as a managed wrapper; the JNI descriptor in the lookup
	/// string must name the exact Java return type, or the method ID lookup fails at run time.
	/// </summary>
	[global::Android.Runtime.Register ("eventType", "()Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;", "")]
	public unsafe ObEventType? EventType ()
	{
		return global::Java.Lang.Object.GetObject<ObEventType> (_members.InstanceMethods.InvokeAbstractObjectMethod ("eventType.()Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Works the same way as EventType but wraps the Java result as an ObBamLevel, with the same
	/// need for the descriptor to match the Java return type.
	/// </summary>
	[global::Android.Runtime.Register ("level", "()Lcom/melnodex/onboarding/bam2/entity/enums/ObBamLevel;", "")]
	public unsafe ObBamLevel? Level ()
	{
		return global::Java.Lang.Object.GetObject<ObBamLevel> (_members.InstanceMethods.InvokeAbstractObjectMethod ("level.()Lcom/melnodex/onboarding/bam2/entity/enums/ObBamLevel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Calls the Java method named type, which returns a Java string; the result is plain text and
	/// has nothing to do with System.Type.
	/// </summary>
	[global::Android.Runtime.Register ("type", "()Ljava/lang/String;", "")]
	public unsafe string? Type ()
	{
		return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("type.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// Expects the Java constant name, for example "TIMEOUT", not the C# property name "Timeout".
	/// Java's Enum.valueOf throws for a name that matches no constant and for a null name, and that
	/// exception reaches the caller; on success it returns a wrapper for the matching constant.
	/// </summary>
	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;", "")]
	public static unsafe Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? ValueOf (string? name)
	{
		// The Java string created here is a local reference owned by this method, unlike the call
		// results elsewhere in this type, whose ownership passes to a wrapper.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			// A one-slot argument buffer on the stack carries the single string argument to JNI
			// without a heap allocation; this is why the method is marked unsafe.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;", __args);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Deleting the local reference in finally frees it even when the Java call throws, so
			// repeated calls with bad names do not pile up local references.
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	/// <summary>
	/// Java's values() returns the constants in declaration order and creates a new array on each
	/// call, so changing the returned array does not affect the enum.
	/// </summary>
	[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;", "")]
	public static unsafe Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? [] Values ()
	{
		// JNIEnv.GetArray copies the Java array into a managed array whose elements are ObEvents
		// wrappers and frees the local array reference; the cast is needed because GetArray is
		// typed to return a plain Array.
		return (Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents? []) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (ObEvents));
	}
}
