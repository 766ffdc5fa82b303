/*
 * Exposes thirty-six constants of a Java enum class to C# and forwards its code, description,
 * type, valueOf and values methods over JNI. Each property reads one static field of that class
 * through the shared _members table, keyed by field name and JNI type descriptor. Each method is
 * found there by its name and signature, so those strings are the contract with the Java class and
 * must stay exact. The wrapper keeps no managed state. Every read or call crosses into Java again,
 * and instances appear only when a Java reference returned by one of these calls is wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity.Enums {
	/// <summary>
	/// DoNotGenerateAcw: the Java class exists already, so the build emits no Android callable
	/// wrapper for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/entity/enums/ObScreen", DoNotGenerateAcw=true)]
	public sealed class ObScreen : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='ATTACH']"
		[Register ("ATTACH")]
		public static ObScreen Attach {
			get {
				// The key reads as field name ATTACH, a dot, then the JNI descriptor of ObScreen.
				// JNI finds a static field only when both the name and the type match.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("ATTACH.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='ATTACH_DOC_INSTRUCTIONS']"
		[Register ("ATTACH_DOC_INSTRUCTIONS")]
		public static ObScreen AttachDocInstructions {
			get {
				// The Register attribute and the lookup key each carry the Java name separately,
				// so a renamed Java field means changing both strings.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("ATTACH_DOC_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='BYE']"
		[Register ("BYE")]
		public static ObScreen Bye {
			get {
				// No caching: each read of Bye is a new static-field read over JNI, so repeated
				// use in a loop repeats that cost.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("BYE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='CERTIFICATE_CAPTURE']"
		[Register ("CERTIFICATE_CAPTURE")]
		public static ObScreen CertificateCapture {
			get {
				// TransferLocalRef hands the local reference from the field read to the wrapper,
				// so this getter deletes no reference itself.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("CERTIFICATE_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='CHECK_DATA']"
		[Register ("CHECK_DATA")]
		public static ObScreen CheckData {
			get {
				// The field ID is resolved by key when first read, so a wrong key fails on that
				// read rather than when the type loads.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("CHECK_DATA.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='CONDITIONS']"
		[Register ("CONDITIONS")]
		public static ObScreen Conditions {
			get {
				// ValueOf("CONDITIONS") yields this same Java object, since each Java enum
				// constant exists once.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("CONDITIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='CONTACT_DATA']"
		[Register ("CONTACT_DATA")]
		public static ObScreen ContactData {
			get {
				// The C# name is only the managed alias; the Java side is found solely through the
				// CONTACT_DATA key.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("CONTACT_DATA.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='DOWNLOAD_CONTRACTS']"
		[Register ("DOWNLOAD_CONTRACTS")]
		public static ObScreen DownloadContracts {
			get {
				// The underscores belong to the Java name DOWNLOAD_CONTRACTS and must stay in the
				// key even though the C# name drops them.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("DOWNLOAD_CONTRACTS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='ECONOMIC_DATA']"
		[Register ("ECONOMIC_DATA")]
		public static ObScreen EconomicData {
			get {
				// Calling Code() on the returned constant calls back into Java, so its number is
				// whatever this Java constant's code() returns.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("ECONOMIC_DATA.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='ERROR']"
		[Register ("ERROR")]
		public static ObScreen Error {
			get {
				// Error is an enum constant read from Java, not an exception type; its key is
				// ERROR.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='FACE_CAPTURE']"
		[Register ("FACE_CAPTURE")]
		public static ObScreen FaceCapture {
			get {
				// The getter returns a wrapper around a Java object, and each Description() or
				// Type() call on it is a further JNI call.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("FACE_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='FACIAL_INSTRUCTIONS']"
		[Register ("FACIAL_INSTRUCTIONS")]
		public static ObScreen FacialInstructions {
			get {
				// The descriptor after the dot must name ObScreen itself, because the Java field
				// is declared with that type.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("FACIAL_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='FINAL_INSTRUCTIONS']"
		[Register ("FINAL_INSTRUCTIONS")]
		public static ObScreen FinalInstructions {
			get {
				// ValueOf accepts the Java name "FINAL_INSTRUCTIONS", not the C# name
				// FinalInstructions.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("FINAL_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='HOME_DATA']"
		[Register ("HOME_DATA")]
		public static ObScreen HomeData {
			get {
				// ValueOf("HomeData") would not find this constant: Java matches only the exact
				// name HOME_DATA.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("HOME_DATA.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='IDENTIFICATION_COMPLETE']"
		[Register ("IDENTIFICATION_COMPLETE")]
		public static ObScreen IdentificationComplete {
			get {
				// If the Java class lacked IDENTIFICATION_COMPLETE, this read would fail with a
				// Java field error rather than return null.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("IDENTIFICATION_COMPLETE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='INITIAL_INSTRUCTIONS']"
		[Register ("INITIAL_INSTRUCTIONS")]
		public static ObScreen InitialInstructions {
			get {
				// Reads INITIAL_INSTRUCTIONS; ValueOf("INITIAL_INSTRUCTIONS") returns the same
				// Java object.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("INITIAL_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='LOGIN']"
		[Register ("LOGIN")]
		public static ObScreen Login {
			get {
				// The key LOGIN is the full Java name; ValueOf("LOGIN") reaches this same
				// constant.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("LOGIN.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MANUAL']"
		[Register ("MANUAL")]
		public static ObScreen Manual {
			get {
				// MANUAL and MANUAL_INSTRUCTIONS are separate Java fields, so ValueOf("MANUAL")
				// returns this constant and never ManualInstructions.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MANUAL.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MANUAL_INSTRUCTIONS']"
		[Register ("MANUAL_INSTRUCTIONS")]
		public static ObScreen ManualInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MANUAL_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MRZ_ID_CAPTURE']"
		[Register ("MRZ_ID_CAPTURE")]
		public static ObScreen MrzIdCapture {
			get {
				// The C# name splits MRZ_ID_CAPTURE into words, but ValueOf needs the Java form
				// "MRZ_ID_CAPTURE".
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MRZ_ID_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MRZ_ID_INSTRUCTIONS']"
		[Register ("MRZ_ID_INSTRUCTIONS")]
		public static ObScreen MrzIdInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MRZ_ID_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MRZ_PASSPORT_CAPTURE']"
		[Register ("MRZ_PASSPORT_CAPTURE")]
		public static ObScreen MrzPassportCapture {
			get {
				// Key MRZ_PASSPORT_CAPTURE; it differs from the MRZ_ID keys only in the middle
				// word, so a copy-paste slip there would read the wrong constant.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MRZ_PASSPORT_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='MRZ_PASSPORT_INSTRUCTIONS']"
		[Register ("MRZ_PASSPORT_INSTRUCTIONS")]
		public static ObScreen MrzPassportInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("MRZ_PASSPORT_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='NFC']"
		[Register ("NFC")]
		public static ObScreen Nfc {
			get {
				// C# Nfc maps to the Java field NFC. The key is case-sensitive, so "Nfc" would not
				// resolve on the Java side.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("NFC.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='NFC_INSTRUCTIONS']"
		[Register ("NFC_INSTRUCTIONS")]
		public static ObScreen NfcInstructions {
			get {
				// NFC_INSTRUCTIONS is a distinct field from NFC, and each has its own lookup key.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("NFC_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='OBVERSE_CAPTURE']"
		[Register ("OBVERSE_CAPTURE")]
		public static ObScreen ObverseCapture {
			get {
				// Reads OBVERSE_CAPTURE; ValueOf("OBVERSE_CAPTURE") gives the same Java object.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("OBVERSE_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='OBVERSE_INSTRUCTIONS']"
		[Register ("OBVERSE_INSTRUCTIONS")]
		public static ObScreen ObverseInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("OBVERSE_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='PASSPORT_CAPTURE']"
		[Register ("PASSPORT_CAPTURE")]
		public static ObScreen PassportCapture {
			get {
				// PASSPORT_CAPTURE and MRZ_PASSPORT_CAPTURE are different Java fields; only the
				// exact key selects this one.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("PASSPORT_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='PASSPORT_INSTRUCTIONS']"
		[Register ("PASSPORT_INSTRUCTIONS")]
		public static ObScreen PassportInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("PASSPORT_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='REVERSE_CAPTURE']"
		[Register ("REVERSE_CAPTURE")]
		public static ObScreen ReverseCapture {
			get {
				// Reads REVERSE_CAPTURE through the same per-read JNI lookup as every other
				// constant here.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("REVERSE_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='REVERSE_INSTRUCTIONS']"
		[Register ("REVERSE_INSTRUCTIONS")]
		public static ObScreen ReverseInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("REVERSE_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='SIGN']"
		[Register ("SIGN")]
		public static ObScreen Sign {
			get {
				// Key SIGN; ValueOf("SIGN") returns this same Java constant.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("SIGN.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='VIDEO_CAPTURE']"
		[Register ("VIDEO_CAPTURE")]
		public static ObScreen VideoCapture {
			get {
				// VIDEO_CAPTURE and VIDEO_INSTRUCTIONS are read by separate keys, one field per
				// getter.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("VIDEO_CAPTURE.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='VIDEO_INSTRUCTIONS']"
		[Register ("VIDEO_INSTRUCTIONS")]
		public static ObScreen VideoInstructions {
			get {
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("VIDEO_INSTRUCTIONS.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='WAIT_DICTAMINATION']"
		[Register ("WAIT_DICTAMINATION")]
		public static ObScreen WaitDictamination {
			get {
				// The key must match the Java field WAIT_DICTAMINATION letter for letter.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("WAIT_DICTAMINATION.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/field[@name='WELCOME']"
		[Register ("WELCOME")]
		public static ObScreen Welcome {
			get {
				// Listed last here, but its place in Values() follows the Java declaration order,
				// not the order of these properties.
				return global::Java.Lang.Object.GetObject<ObScreen> (_members.StaticFields.GetObjectValue ("WELCOME.Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Created once from the Java class path and this type. It holds the class reference and
		/// resolves the field and method IDs that every member here uses, keyed by the strings they
		/// pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/enums/ObScreen", typeof (ObScreen));

		internal static IntPtr class_ref {
			// Returns the same JNI class handle that ThresholdClass reports.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object this member table, so base-class calls resolve
			// against the ObScreen Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this class's JNI handle to the base class as its threshold class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members, ObScreen, as the threshold type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, taking or sharing its reference according to
		/// transfer. Being internal, it keeps outside code from making constants that Java does not
		/// hold.
		/// </summary>
		internal ObScreen (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/method[@name='code' and count(parameter)=0]"
		[Register ("code", "()I", "")]
		public unsafe int Code ()
		{
			const string __id = "code.()I";
			try {
				// A virtual Java call on this object, so a constant-specific code() body, if Java
				// defines one, supplies the integer.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/method[@name='description' and count(parameter)=0]"
		[Register ("description", "()Ljava/lang/String;", "")]
		public unsafe string Description ()
		{
			const string __id = "description.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the returned Java string into a new managed string and takes over its
				// local reference. Repeated calls repeat the JNI trip and the allocation.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Ljava/lang/String;", "")]
		public unsafe string Type ()
		{
			const string __id = "type.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Same conversion as Description, with the text from Java's type() method. This is
				// a method on the constant and is unrelated to System.Type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;", "")]
		public static unsafe ObScreen ValueOf (string name)
		{
			// A Java copy of the name as a local reference. This method owns it until the finally
			// block deletes it.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;";
			try {
				// One JNI argument slot on the stack, valid only while the call below runs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java matches the exact constant name: "NFC" returns Nfc, while "nfc" or an
				// unknown name makes Java throw before anything is wrapped.
				return global::Java.Lang.Object.GetObject<ObScreen> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when valueOf throws, so the temporary string never stays in the
				// thread's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObScreen']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;", "")]
		public static unsafe ObScreen[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array from values() into a new managed array of ObScreen
				// wrappers, in Java declaration order, and releases the array reference.
				return (ObScreen[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObScreen));
			} finally {
			}
		}
	}
}
