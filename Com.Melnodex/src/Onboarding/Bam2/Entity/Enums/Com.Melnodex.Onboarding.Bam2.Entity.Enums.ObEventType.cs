/*
 * Exposes seven constants of a Java enum class to C# and forwards its code, description, type,
 * valueOf and values methods over JNI. All access runs through the static _members table bound to
 * the Java class path, so every field key and method signature string below is the contract with
 * the Java class and must match it. Nothing is cached on the managed side. Each property read or
 * method call is a new JNI call, and the two string methods build a fresh managed string every
 * time.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity.Enums {
	/// <summary>
	/// DoNotGenerateAcw: the Java class already exists, so no Android callable wrapper is emitted
	/// for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/entity/enums/ObEventType", DoNotGenerateAcw=true)]
	public sealed class ObEventType : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='USER']"
		[Register ("USER")]
		public static ObEventType User {
			get {
				// The key is the field name USER, a dot, then the JNI descriptor of this enum
				// class; JNI finds a static field by name and type together. TransferLocalRef
				// passes the local reference to the wrapper, so nothing is deleted here.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("USER.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='EXTERNAL_LOGIC']"
		[Register ("EXTERNAL_LOGIC")]
		public static ObEventType ExternalLogic {
			get {
				// The C# name drops the underscore, but the key and ValueOf both need the Java
				// form "EXTERNAL_LOGIC".
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("EXTERNAL_LOGIC.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='EXTERNAL_TECHNIQUE']"
		[Register ("EXTERNAL_TECHNIQUE")]
		public static ObEventType ExternalTechnique {
			get {
				// ValueOf("EXTERNAL_TECHNIQUE") reaches this same Java object, because each Java
				// enum constant exists once.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("EXTERNAL_TECHNIQUE.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='MELNODEX_TECHNIQUE']"
		[Register ("MELNODEX_TECHNIQUE")]
		public static ObEventType MelnodexTechnique {
			get {
				// Resolved by key on first read; a misspelled key shows up as a Java field error
				// on that read.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("MELNODEX_TECHNIQUE.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='OPERATOR']"
		[Register ("OPERATOR")]
		public static ObEventType Operator {
			get {
				// No caching: each access to Operator performs a new static-field read over JNI.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("OPERATOR.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='DOB_LOGIC']"
		[Register ("DOB_LOGIC")]
		public static ObEventType DobLogic {
			get {
				// Java name DOB_LOGIC; the match is case-sensitive, so ValueOf("DobLogic") would
				// not find it.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("DOB_LOGIC.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/field[@name='NO_CATALOGED']"
		[Register ("NO_CATALOGED")]
		public static ObEventType NoCataloged {
			get {
				// Reads NO_CATALOGED; the key must match the Java field letter for letter.
				return global::Java.Lang.Object.GetObject<ObEventType> (_members.StaticFields.GetObjectValue ("NO_CATALOGED.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the class reference and resolves the field and method IDs for every member in this
		/// type, keyed by the strings they pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/enums/ObEventType", typeof (ObEventType));

		internal static IntPtr class_ref {
			// Same JNI class handle that ThresholdClass returns.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets base-class calls resolve against this Java class through the same member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type registered in _members, ObEventType.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. Being internal, it prevents outside code from
		/// creating constants Java does not hold.
		/// </summary>
		internal ObEventType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/method[@name='code' and count(parameter)=0]"
		[Register ("code", "()I", "")]
		public unsafe int Code ()
		{
			const string __id = "code.()I";
			try {
				// A virtual Java call, so a constant-specific code() body on the Java side is what
				// produces the value.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/method[@name='description' and count(parameter)=0]"
		[Register ("description", "()Ljava/lang/String;", "")]
		public unsafe string Description ()
		{
			const string __id = "description.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the Java string to a managed one and takes over its local reference.
				// Each call repeats the JNI trip and allocates a new string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/method[@name='type' and count(parameter)=0]"
		[Register ("type", "()Ljava/lang/String;", "")]
		public unsafe string Type ()
		{
			const string __id = "type.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Same conversion as Description, with the text coming from Java's type() method.
				// This method belongs to the constant and is unrelated to System.Type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;", "")]
		public static unsafe ObEventType ValueOf (string name)
		{
			// Temporary Java copy of the name, owned by this method until the finally block
			// deletes it.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;";
			try {
				// A single JNI argument slot on the stack, valid only during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Exact-name match on the Java side: "OPERATOR" returns Operator, while an unknown
				// or differently cased name makes Java throw.
				return global::Java.Lang.Object.GetObject<ObEventType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not Java threw, so the temporary string is always released.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;", "")]
		public static unsafe ObEventType[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEventType;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Builds a new managed array of wrappers from the Java array, in Java declaration
				// order, and releases the array reference.
				return (ObEventType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObEventType));
			} finally {
			}
		}
	}
}
