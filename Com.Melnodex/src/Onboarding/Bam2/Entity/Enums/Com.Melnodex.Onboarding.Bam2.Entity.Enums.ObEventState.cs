/*
 * Exposes four constants of a Java enum class to C# and forwards its code, valueOf and values
 * methods over JNI. Every property and method finds its target through the one static _members
 * table, which is tied to the Java class path and to this managed type. That path and each field
 * or method signature string must therefore match the Java class exactly. The type keeps no
 * managed state. Each read goes to the Java side again, and instances come only from wrapping Java
 * references that those calls return.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Bam2.Entity.Enums {
	/// <summary>
	/// The registered name ties this sealed wrapper to the existing Java class. DoNotGenerateAcw
	/// keeps the build from emitting an Android callable wrapper for it, since the Java class
	/// already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/bam2/entity/enums/ObEventState", DoNotGenerateAcw=true)]
	public sealed class ObEventState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/field[@name='UNCOMPLETE']"
		[Register ("UNCOMPLETE")]
		public static ObEventState Uncomplete {
			get {
				// The lookup key is the Java field name, a dot, then the field's JNI type
				// descriptor. TransferLocalRef gives the local reference from the field read to
				// the returned wrapper, so this getter deletes nothing itself. Nothing is cached,
				// so every access is a fresh JNI read.
				return global::Java.Lang.Object.GetObject<ObEventState> (_members.StaticFields.GetObjectValue ("UNCOMPLETE.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/field[@name='PENDING']"
		[Register ("PENDING")]
		public static ObEventState Pending {
			get {
				// A Java enum constant is a single object, so ValueOf("PENDING") returns the same
				// Java constant this field holds.
				return global::Java.Lang.Object.GetObject<ObEventState> (_members.StaticFields.GetObjectValue ("PENDING.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/field[@name='READY']"
		[Register ("READY")]
		public static ObEventState Ready {
			get {
				// The field ID is resolved by key when first read, so a typo before the dot fails
				// on that read, not when the type loads.
				return global::Java.Lang.Object.GetObject<ObEventState> (_members.StaticFields.GetObjectValue ("READY.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/field[@name='SEND']"
		[Register ("SEND")]
		public static ObEventState Send {
			get {
				return global::Java.Lang.Object.GetObject<ObEventState> (_members.StaticFields.GetObjectValue ("SEND.Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Created once with the Java class path and this type; every field and method below is
		/// looked up through it by its key string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/entity/enums/ObEventState", typeof (ObEventState));

		internal static IntPtr class_ref {
			// The JNI handle of the Java class held by _members, the same value ThresholdClass
			// reports.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base Java.Lang.Object this class's member table, so base-class calls
			// resolve against the same Java class.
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
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object with the given ownership mode. Being internal, it keeps
		/// outside code from creating constants that Java does not hold.
		/// </summary>
		internal ObEventState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/method[@name='code' and count(parameter)=0]"
		[Register ("code", "()I", "")]
		public unsafe int Code ()
		{
			const string __id = "code.()I";
			try {
				// Calls the Java code() method virtually on the wrapped object, so a
				// constant-specific Java body, if any, is what runs.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;", "")]
		public static unsafe ObEventState ValueOf (string name)
		{
			// A Java string holding the name, as a local reference this method owns and must
			// delete.
			var native_name = global::Android.Runtime.JNIEnv.NewString (name);
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Java's valueOf matches the exact constant name: "READY" gives the Ready
				// constant, while "ready" makes Java throw.
				return global::Java.Lang.Object.GetObject<ObEventState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when Java throws, so the temporary string never lingers in the
				// thread's local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.bam2.entity.enums']/class[@name='ObEventState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;", "")]
		public static unsafe ObEventState[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/bam2/entity/enums/ObEventState;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the Java array from values() into a new managed array of wrappers and
				// releases the array reference. Java returns constants in declaration order.
				return (ObEventState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObEventState));
			} finally {
			}
		}
	}
}
