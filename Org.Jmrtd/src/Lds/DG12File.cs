/*
 * Exposes the Java org.jmrtd.lds.DG12File class to managed code through JNI; the constants mirror
 * tag values of the Java class. Each property or Get method calls the matching Java getter through
 * the shared _members table and converts the result (Date, String, List or byte[]) to a managed
 * type. Next to each such member, a lazily built static delegate and an n_ method form the
 * opposite path, so Java can reach a managed override in a subclass. ReadContent and WriteContent
 * adapt System.IO.Stream to java.io streams in both directions. The public constructors create the
 * Java object from a stream or from nine values, releasing the local references they made in
 * finally blocks, while the IntPtr constructor wraps an existing Java object instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System.IO;
using Java.Util;

namespace Org.Jmrtd.Lds {
	/// <summary>
	/// <para>File structure for the EF_DG12 file.</para><para>This file contains optional data including the date on which document was issued, details of any other persons whose details are in the document, endorsements and observations, or tax/control information. Data is recorded in a display format.</para><para>The EF_DG12 file could be read and written via the <see cref="T:Org.Jmrtd.PassportService" /> using the <see cref="M:Org.Jmrtd.PassportService.ReadFile(int, string)" /> and <see cref="M:Org.Jmrtd.PassportService.SendUpdateBinaryPlain(int, string)" /> methods or via the <see cref="T:Org.Jmrtd.Lds.CardFile" /> object using the <see cref="M:Org.Jmrtd.Lds.CardFile.Read(int)" /> and and <see cref="M:Org.Jmrtd.Lds.CardFile.Write(int,Java.Io.InputStream,long)" /> methods. Or via the <see cref="T:Net.SF.Scuba.Smartcards.CardFileInputStream" /> or <see cref="T:Net.SF.Scuba.Smartcards.CardFileOutputStream" /> streams.</para>
	/// </summary>
	/// <since>1.1.0</since>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']"
	[global::Android.Runtime.Register ("org/jmrtd/lds/DG12File", DoNotGenerateAcw=true)]
	public class DG12File : global::Org.Jmrtd.Lds.DataGroup {
		/// <summary>Tag for content specific <see cref="!:org.jmrtd.lds.DG12File.ContentSpecificConstructedTag" />.</summary>
		[Register ("CONTENT_SPECIFIC_CONSTRUCTED_TAG")]
		public const int ContentSpecificConstructedTag = 160;

		/// <summary>Tag for number of data entries for _attributeFID.COUNT.</summary>
		[Register ("COUNT_TAG")]
		public const int CountTag = 2;

		/// <summary>Tag for date/time of document personalization.</summary>
		[Register ("DATE_OF_ISSUE_TAG")]
		public const int DateOfIssueTag = 24358;

		/// <summary>Tag for endorsements and observations.</summary>
		[Register ("ENDORSEMENTS_AND_OBSERVATIONS_TAG")]
		public const int EndorsementsAndObservationsTag = 24347;

		/// <summary>Tag for image of front of document.</summary>
		[Register ("IMAGE_OF_FRONT_TAG")]
		public const int ImageOfFrontTag = 24349;

		/// <summary>Tag for image of rear of document.</summary>
		[Register ("IMAGE_OF_REAR_TAG")]
		public const int ImageOfRearTag = 24350;

		/// <summary>Tag for document issuing authority.</summary>
		[Register ("ISSUING_AUTHORITY_TAG")]
		public const int IssuingAuthorityTag = 24345;

		/// <summary>Tag for names of other persons.</summary>
		[Register ("NAME_OF_OTHER_PERSON_TAG")]
		public const int NameOfOtherPersonTag = 24346;

		/// <summary>Tag for personalization system serial number.</summary>
		[Register ("PERSONALIZATION_SYSTEM_SERIAL_NUMBER_TAG")]
		public const int PersonalizationSystemSerialNumberTag = 24406;

		/// <summary>Tag for tax, exit requirements.</summary>
		[Register ("TAX_OR_EXIT_REQUIREMENTS_TAG")]
		public const int TaxOrExitRequirementsTag = 24348;

		/// <summary>
		/// One JniPeerMembers for the Java class "org/jmrtd/lds/DG12File"; every getter, both
		/// stream methods and both public constructors look up their Java members through it by a
		/// "name.signature" key, so each key string below must match the Java declaration exactly
		/// or the lookup fails when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/lds/DG12File", typeof (DG12File));

		/// <summary>Gets the class reference for the associated Java class.</summary>
		internal static IntPtr class_ref {
			// Returns the raw JNI class handle held by _members; the property only reads it and
			// creates no new reference.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>Gets the public and protected members of the class associated with this peer.</summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this makes instance calls made through the inherited members resolve
			// against DG12File's Java class rather than the base class's.
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members come from _members, so they describe this exact Java class and
		/// managed type; the runtime compares against them to tell an instance of DG12File itself
		/// from one of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as the one GetObject finds for
		/// native__this in the n_ methods; transfer decides whether this wrapper takes over the
		/// given reference, and no Java constructor runs.
		/// </summary>
		protected DG12File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getDateAndTimeOfPersonalization; it
		/// stays null until the handler below is first asked for it.
		/// </summary>
		static Delegate? cb_getDateAndTimeOfPersonalization;
		/// <summary>
		/// Named in the Register attribute on the getter; the runtime calls it when Java methods
		/// are bound for a managed subclass. It builds the delegate once and returns that same
		/// delegate afterwards; with no lock, concurrent first calls may each build one, all
		/// pointing at the same n_ method.
		/// </summary>
		static Delegate GetGetDateAndTimeOfPersonalizationHandler ()
		{
			if (cb_getDateAndTimeOfPersonalization is null)
				cb_getDateAndTimeOfPersonalization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateAndTimeOfPersonalization);
			return cb_getDateAndTimeOfPersonalization;
		}

		/// <summary>
		/// Runs when Java calls getDateAndTimeOfPersonalization on an object whose managed type
		/// overrides the property: it finds the managed peer for native__this without taking that
		/// reference, reads the virtual property, and hands the Date back to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetDateAndTimeOfPersonalization (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateAndTimeOfPersonalization);
		}

#pragma warning disable 0649 // Field 'DateAndTimeOfPersonalization' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getDateAndTimeOfPersonalization()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getDateAndTimeOfPersonalization' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? DateAndTimeOfPersonalization {
			[Register ("getDateAndTimeOfPersonalization", "()Ljava/util/Date;", "GetGetDateAndTimeOfPersonalizationHandler")]
			get {
				// The key is the Java method name, a dot, and its JNI signature;
				// "()Ljava/util/Date;" means no arguments and a java.util.Date result.
				const string __id = "getDateAndTimeOfPersonalization.()Ljava/util/Date;";

				// A virtual Java call with a null argument pointer, since the method takes
				// nothing; an override in a Java subclass is the one that runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the returned wrapper take over the local reference from
				// the call; a null Java result comes back as null, which the nullable type allows.
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Same lazy cache pattern as above, for getDateOfIssue.
		/// </summary>
		static Delegate? cb_getDateOfIssue;
		static Delegate GetGetDateOfIssueHandler ()
		{
			if (cb_getDateOfIssue is null)
				cb_getDateOfIssue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDateOfIssue);
			return cb_getDateOfIssue;
		}

		/// <summary>
		/// Same reverse path as n_GetDateAndTimeOfPersonalization, but it returns the managed
		/// DateOfIssue, which an override may supply.
		/// </summary>
		static IntPtr n_GetDateOfIssue (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DateOfIssue);
		}

#pragma warning disable 0649 // Field 'DateOfIssue' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getDateOfIssue()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getDateOfIssue' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? DateOfIssue {
			[Register ("getDateOfIssue", "()Ljava/util/Date;", "GetGetDateOfIssueHandler")]
			get {
				const string __id = "getDateOfIssue.()Ljava/util/Date;";

				// Both date properties read from the Java object on every access; no managed field
				// holds the value, so each read crosses JNI again.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		static Delegate? cb_getEndorsementsAndObservations;
		static Delegate GetGetEndorsementsAndObservationsHandler ()
		{
			if (cb_getEndorsementsAndObservations is null)
				cb_getEndorsementsAndObservations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndorsementsAndObservations);
			return cb_getEndorsementsAndObservations;
		}

		/// <summary>
		/// String results use a different conversion on this path: NewString builds a fresh
		/// java.lang.String from the managed value instead of passing an existing handle.
		/// </summary>
		static IntPtr n_GetEndorsementsAndObservations (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndorsementsAndObservations);
		}

#pragma warning disable 0649 // Field 'EndorsementsAndObservations' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getEndorsementsAndObservations()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getEndorsementsAndObservations' and count(parameter)=0]"
		public virtual unsafe string? EndorsementsAndObservations {
			[Register ("getEndorsementsAndObservations", "()Ljava/lang/String;", "GetGetEndorsementsAndObservationsHandler")]
			get {
				// "()Ljava/lang/String;" is a method with no arguments returning java.lang.String.
				const string __id = "getEndorsementsAndObservations.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString turns the returned Java string into a managed string and, with
				// TransferLocalRef, also releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getIssuingAuthority, filled by the handler below on first
		/// request.
		/// </summary>
		static Delegate? cb_getIssuingAuthority;
		static Delegate GetGetIssuingAuthorityHandler ()
		{
			if (cb_getIssuingAuthority is null)
				cb_getIssuingAuthority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIssuingAuthority);
			return cb_getIssuingAuthority;
		}

		/// <summary>
		/// Reverse path for getIssuingAuthority; the managed string is converted with NewString
		/// before going back to Java.
		/// </summary>
		static IntPtr n_GetIssuingAuthority (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IssuingAuthority);
		}

#pragma warning disable 0649 // Field 'IssuingAuthority' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getIssuingAuthority()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getIssuingAuthority' and count(parameter)=0]"
		public virtual unsafe string? IssuingAuthority {
			[Register ("getIssuingAuthority", "()Ljava/lang/String;", "GetGetIssuingAuthorityHandler")]
			get {
				const string __id = "getIssuingAuthority.()Ljava/lang/String;";

				// Plain virtual call through _members; the result takes the same GetString
				// conversion as EndorsementsAndObservations.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getNamesOfOtherPersons.
		/// </summary>
		static Delegate? cb_getNamesOfOtherPersons;
		static Delegate GetGetNamesOfOtherPersonsHandler ()
		{
			if (cb_getNamesOfOtherPersons is null)
				cb_getNamesOfOtherPersons = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNamesOfOtherPersons);
			return cb_getNamesOfOtherPersons;
		}

		/// <summary>
		/// The IList returned by the managed getter is turned into a java.util.List handle by
		/// JavaList&lt;string&gt;.ToLocalJniHandle before Java receives it.
		/// </summary>
		static IntPtr n_GetNamesOfOtherPersons (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JavaList<string>.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NamesOfOtherPersons);
		}

#pragma warning disable 0649 // Field 'NamesOfOtherPersons' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getNamesOfOtherPersons()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getNamesOfOtherPersons' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<string>? NamesOfOtherPersons {
			[Register ("getNamesOfOtherPersons", "()Ljava/util/List;", "GetGetNamesOfOtherPersonsHandler")]
			get {
				// The JNI signature names only the raw java.util.List; the string element type is
				// asserted on the managed side and JNI does not check it.
				const string __id = "getNamesOfOtherPersons.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// FromJniHandle presents the returned Java list as an IList<string> and takes over
				// its local reference.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getPersonalizationSystemSerialNumber.
		/// </summary>
		static Delegate? cb_getPersonalizationSystemSerialNumber;
		static Delegate GetGetPersonalizationSystemSerialNumberHandler ()
		{
			if (cb_getPersonalizationSystemSerialNumber is null)
				cb_getPersonalizationSystemSerialNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPersonalizationSystemSerialNumber);
			return cb_getPersonalizationSystemSerialNumber;
		}

		/// <summary>
		/// Reverse path for the serial-number getter, converted with NewString like the other
		/// string getters.
		/// </summary>
		static IntPtr n_GetPersonalizationSystemSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).PersonalizationSystemSerialNumber);
		}

#pragma warning disable 0649 // Field 'PersonalizationSystemSerialNumber' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getPersonalizationSystemSerialNumber()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getPersonalizationSystemSerialNumber' and count(parameter)=0]"
		public virtual unsafe string? PersonalizationSystemSerialNumber {
			[Register ("getPersonalizationSystemSerialNumber", "()Ljava/lang/String;", "GetGetPersonalizationSystemSerialNumberHandler")]
			get {
				const string __id = "getPersonalizationSystemSerialNumber.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same no-argument, string-returning pattern, converted by GetString.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getTagPresenceList.
		/// </summary>
		static Delegate? cb_getTagPresenceList;
		static Delegate GetGetTagPresenceListHandler ()
		{
			if (cb_getTagPresenceList is null)
				cb_getTagPresenceList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTagPresenceList);
			return cb_getTagPresenceList;
		}

		/// <summary>
		/// The managed list of boxed integers goes back to Java as a java.util.List through
		/// JavaList&lt;Java.Lang.Integer&gt;.
		/// </summary>
		static IntPtr n_GetTagPresenceList (IntPtr jnienv, IntPtr native__this)
		{
			return Android.Runtime.JavaList<Java.Lang.Integer>.ToLocalJniHandle (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TagPresenceList);
		}

#pragma warning disable 0649 // Field 'TagPresenceList' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getTagPresenceList()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getTagPresenceList' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<Java.Lang.Integer>? TagPresenceList {
			[Register ("getTagPresenceList", "()Ljava/util/List;", "GetGetTagPresenceListHandler")]
			get {
				const string __id = "getTagPresenceList.()Ljava/util/List;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Elements are Java.Lang.Integer objects, not int, so testing for a tag needs
				// IntValue(): for example, to see whether DateOfIssueTag (24358) is listed,
				// compare each element's IntValue() with 24358.
				return global::Android.Runtime.JavaList<Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getTaxOrExitRequirements.
		/// </summary>
		static Delegate? cb_getTaxOrExitRequirements;
		static Delegate GetGetTaxOrExitRequirementsHandler ()
		{
			if (cb_getTaxOrExitRequirements is null)
				cb_getTaxOrExitRequirements = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTaxOrExitRequirements);
			return cb_getTaxOrExitRequirements;
		}

		static IntPtr n_GetTaxOrExitRequirements (IntPtr jnienv, IntPtr native__this)
		{
			// Reverse path for the tax getter, converted with NewString.
			return JNIEnv.NewString (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TaxOrExitRequirements);
		}

#pragma warning disable 0649 // Field 'TaxOrExitRequirements' is never assigned to, and will always have its default value
		/// <summary>Access javadoc: <java-name>getTaxOrExitRequirements()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getTaxOrExitRequirements' and count(parameter)=0]"
		public virtual unsafe string? TaxOrExitRequirements {
			[Register ("getTaxOrExitRequirements", "()Ljava/lang/String;", "GetGetTaxOrExitRequirementsHandler")]
			get {
				const string __id = "getTaxOrExitRequirements.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same GetString conversion as the other string properties.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore 0649

		/// <summary>
		/// Lazy delegate cache for getImageOfFront; this member is a Get method rather than a
		/// property, but the callback mechanism is the same.
		/// </summary>
		static Delegate? cb_getImageOfFront;
		static Delegate GetGetImageOfFrontHandler ()
		{
			if (cb_getImageOfFront is null)
				cb_getImageOfFront = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageOfFront);
			return cb_getImageOfFront;
		}

		static IntPtr n_GetImageOfFront (IntPtr jnienv, IntPtr native__this)
		{
			// NewArray makes a new Java byte[] from the managed array that the override returns.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetImageOfFront ());
		}

		/// <summary>Access javadoc: <java-name>getImageOfFront()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getImageOfFront' and count(parameter)=0]"
		[Register ("getImageOfFront", "()[B", "GetGetImageOfFrontHandler")]
		public virtual unsafe byte[]? GetImageOfFront ()
		{
			// "()[B" is the JNI signature of a no-argument method returning byte[].
			const string __id = "getImageOfFront.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed byte[] from the returned Java array and releases the local
			// reference; the cast is needed because GetArray is typed to return a general Array.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Lazy delegate cache for getImageOfRear, built in the same way as the front-image one.
		/// </summary>
		static Delegate? cb_getImageOfRear;
		static Delegate GetGetImageOfRearHandler ()
		{
			if (cb_getImageOfRear is null)
				cb_getImageOfRear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageOfRear);
			return cb_getImageOfRear;
		}

		static IntPtr n_GetImageOfRear (IntPtr jnienv, IntPtr native__this)
		{
			// Reverse path for the rear image, converted with NewArray like the front image.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetImageOfRear ());
		}

		/// <summary>Access javadoc: <java-name>getImageOfRear()</java-name></summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='getImageOfRear' and count(parameter)=0]"
		[Register ("getImageOfRear", "()[B", "GetGetImageOfRearHandler")]
		public virtual unsafe byte[]? GetImageOfRear ()
		{
			const string __id = "getImageOfRear.()[B";

			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same byte[] conversion as GetImageOfFront.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Cache for the readContent callback, whose delegate takes one extra pointer, the Java
		/// stream, and returns nothing.
		/// </summary>
		static Delegate? cb_readContent_Ljava_io_InputStream_;
		static Delegate GetReadContent_Ljava_io_InputStream_Handler ()
		{
			if (cb_readContent_Ljava_io_InputStream_ is null)
				cb_readContent_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ReadContent_Ljava_io_InputStream_);
			return cb_readContent_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Java calling readContent on a managed subclass lands here with the Java stream in
		/// native_p0.
		/// </summary>
		static void n_ReadContent_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// InputStreamInvoker presents the Java InputStream as a System.IO.Stream;
			// DoNotTransfer leaves the reference with the Java caller.
			var p0 = Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual ReadContent, so a managed override receives the wrapped stream.
			__this.ReadContent (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='readContent' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("readContent", "(Ljava/io/InputStream;)V", "GetReadContent_Ljava_io_InputStream_Handler")]
		protected override unsafe void ReadContent (global::System.IO.Stream p0)
		{
			const string __id = "readContent.(Ljava/io/InputStream;)V";
			// InputStreamAdapter goes the other way from InputStreamInvoker: it exposes the
			// managed Stream p0 to Java as a java.io.InputStream local reference.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				// One argument slot allocated on the stack, which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Runs the Java readContent on this object; if it throws, the finally block still
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local reference is deleted whether or not the call threw, so repeated calls
				// do not pile up references in the current JNI frame.
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0 reachable until the Java call has returned, since during the call Java
				// sees it only through the adapter handle.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the writeContent callback, built the same way as the readContent one.
		/// </summary>
		static Delegate? cb_writeContent_Ljava_io_OutputStream_;
		static Delegate GetWriteContent_Ljava_io_OutputStream_Handler ()
		{
			if (cb_writeContent_Ljava_io_OutputStream_ is null)
				cb_writeContent_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContent_Ljava_io_OutputStream_);
			return cb_writeContent_Ljava_io_OutputStream_;
		}

		static void n_WriteContent_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Jmrtd.Lds.DG12File> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OutputStreamInvoker presents the Java OutputStream as a Stream, so a managed
			// override of WriteContent gets a System.IO.Stream.
			var p0 = Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteContent (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/method[@name='writeContent' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register ("writeContent", "(Ljava/io/OutputStream;)V", "GetWriteContent_Ljava_io_OutputStream_Handler")]
		protected override unsafe void WriteContent (global::System.IO.Stream p0)
		{
			const string __id = "writeContent.(Ljava/io/OutputStream;)V";
			// OutputStreamAdapter exposes p0 to Java as a java.io.OutputStream local reference,
			// released in finally.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Runs Java writeContent on this object with the adapted stream as its only
				// argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Same release pattern as ReadContent: delete the local reference, then keep p0
				// alive up to this point.
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/constructor[@name='DG12File' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe DG12File (global::System.IO.Stream p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when this managed object is being created for a Java object
			// that exists already; making a second Java object would then be wrong, so the
			// constructor returns at once.
			if (Handle != IntPtr.Zero)
				return;

			// Same InputStreamAdapter conversion as in ReadContent; the local reference is deleted
			// in finally.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Passing GetType() lets the runtime pick the Java class for the actual managed
				// type, so a managed subclass gets its own Java peer rather than a plain DG12File.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
				// SetHandle binds the new Java object to this wrapper between the two creation
				// steps, so the peer is in place before FinishCreateInstance completes;
				// TransferLocalRef lets the wrapper take over the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.lds']/class[@name='DG12File']/constructor[@name='DG12File' and count(parameter)=9 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Date'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='byte[]'] and parameter[7][@type='byte[]'] and parameter[8][@type='java.util.Date'] and parameter[9][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Date;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;[B[BLjava/util/Date;Ljava/lang/String;)V", "")]
		public unsafe DG12File (string? p0, global::Java.Util.Date? p1, global::System.Collections.Generic.IList<string>? p2, string? p3, string? p4, byte[]? p5, byte[]? p6, global::Java.Util.Date? p7, string? p8)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The strings, the list and the arrays get new local references, made before try; the
			// two Date arguments are already Java objects and are passed by their existing
			// handles.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = Android.Runtime.JavaList<string>.ToLocalJniHandle (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p5 = JNIEnv.NewArray (p5);
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Date is passed as a null Java reference (IntPtr.Zero); otherwise its own
				// Handle is used, so no reference is created or deleted for it.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue (native_p4);
				__args [5] = new JniArgumentValue (native_p5);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue ((p7 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p7).Handle);
				__args [8] = new JniArgumentValue (native_p8);
				// Same two-step creation as the stream constructor, with the nine-argument
				// signature; the order of __args must follow that signature: String, Date, List,
				// String, String, byte[], byte[], Date, String.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Date;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;[B[BLjava/util/Date;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Date;Ljava/util/List;Ljava/lang/String;Ljava/lang/String;[B[BLjava/util/Date;Ljava/lang/String;)V", this, __args);
			} finally {
				// After the call the contents of the Java array are copied back into p5, so a
				// change the Java constructor made to the array shows in the caller's array; both
				// steps are guarded by p5 being non-null.
				if (p5 is not null) {
					JNIEnv.CopyArray (native_p5, p5);
					JNIEnv.DeleteLocalRef (native_p5);
				}
				// Same copy-back and release for the second byte array, p6.
				if (p6 is not null) {
					JNIEnv.CopyArray (native_p6, p6);
					JNIEnv.DeleteLocalRef (native_p6);
				}
				// The other local references are released unconditionally, even if creation threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p8);
				// Keeps the managed arguments reachable until the Java constructor has returned;
				// p1 and p7 reached Java only as raw handles taken from their own objects.
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p5);
				GC.KeepAlive (p6);
				GC.KeepAlive (p7);
			}
		}

	}
}
