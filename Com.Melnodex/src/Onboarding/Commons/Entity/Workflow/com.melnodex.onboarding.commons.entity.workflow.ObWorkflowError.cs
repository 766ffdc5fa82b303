/*
 * Exposes the Java enum of workflow error kinds to C#, with one static property per constant plus
 * the enum's description, valueOf and values methods. Each property reads the matching Java static
 * field by name and signature through the shared _members table. It then wraps the returned
 * reference as an ObWorkflowError peer. These are the codes that OnWorkFlowError receives
 * alongside a text description.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Workflow {
	/// <summary>
	/// Bound to the existing Java enum class with no Java wrapper produced; deriving from
	/// Java.Lang.Enum gives it the Java enum's base members.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflowError", DoNotGenerateAcw=true)]
	public sealed class ObWorkflowError : global::Java.Lang.Enum {

		/// <summary>
		/// Each read performs a JNI static field lookup and wraps the result, taking over the local
		/// reference, so store the value if it is needed several times.
		/// </summary>
		[Register ("INVALID_MRZ")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError InvalidMrz {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("INVALID_MRZ.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The field name and type signature in the lookup string must match the Java enum exactly;
		/// renaming only the C# property leaves the lookup intact, while changing the string breaks
		/// it.
		/// </summary>
		[Register ("MAX_RETRIES_EXCEDEED")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError MaxRetriesExcedeed {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("MAX_RETRIES_EXCEDEED.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NEW_DEVICE_ERROR")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError NewDeviceError {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("NEW_DEVICE_ERROR.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NFC_EMPTY_BAC")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError NfcEmptyBac {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("NFC_EMPTY_BAC.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NFC_NOT_AVAILABLE")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError NfcNotAvailable {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("NFC_NOT_AVAILABLE.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NFC_PERMISSION_INVALID")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError NfcPermissionInvalid {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("NFC_PERMISSION_INVALID.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read the same way as the other constants; only the field name in the lookup string
		/// differs.
		/// </summary>
		[Register ("STEP_ERROR_IN_WORKFLOW")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError StepErrorInWorkflow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("STEP_ERROR_IN_WORKFLOW.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("STEP_NOT_FOUND_EXCEPTION")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError StepNotFoundException {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("STEP_NOT_FOUND_EXCEPTION.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("STEP_NOT_HANDLED_EXCEPTION")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError StepNotHandledException {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("STEP_NOT_HANDLED_EXCEPTION.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("STEP_OUT_OF_BOUNDS_IN_WORKFLOW")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError StepOutOfBoundsInWorkflow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("STEP_OUT_OF_BOUNDS_IN_WORKFLOW.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("UNKNOWN_ERROR_ON_FINISH_SDK")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError UnknownErrorOnFinishSdk {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("UNKNOWN_ERROR_ON_FINISH_SDK.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("USER_CANCEL_FLOW")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError UserCancelFlow {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("USER_CANCEL_FLOW.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Like every constant here, this returns a wrapper for the Java enum value, not a managed
		/// enum, so compare with Equals.
		/// </summary>
		[Register ("WORKFLOW_NOT_FOUND")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError WorkflowNotFound {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("WORKFLOW_NOT_FOUND.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("WORKFLOW_NOT_STARTED")]
		public static global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError WorkflowNotStarted {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (_members.StaticFields.GetObjectValue ("WORKFLOW_NOT_STARTED.Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Raw JNI handle of the enum's Java class, taken from the member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type that member
		/// lookups are resolved against.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Activation constructor that lets the runtime wrap a Java enum reference in a managed
		/// peer, such as inside the GetObject calls in this class.
		/// </summary>
		internal ObWorkflowError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Declared after the properties that use it, but as a static field initializer it is set
		/// before any of them can read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/workflow/ObWorkflowError", typeof (ObWorkflowError));
		/// <summary>
		/// Calls the Java description method nonvirtually and converts the returned Java string to
		/// a managed string, releasing the local reference.
		/// </summary>
		[Register ("description", "()Ljava/lang/String;", "")]
		public unsafe string Description ()
		{
			const string __id = "description.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Wraps the Java enum valueOf: p0 must be a constant's exact name, so "USER_CANCEL_FLOW"
		/// returns UserCancelFlow, while a name with no match makes Java throw
		/// IllegalArgumentException.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;";
			// p0 becomes a new local Java string, deleted in finally whether or not the call
			// throws.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static call, so no instance is passed; the result is wrapped as a peer that
				// takes over the returned reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns every constant in Java declaration order, and each call builds a new array.
		/// </summary>
		[Register ("values", "()[Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowError;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the Java array into a managed array typed as ObWorkflowError and
			// takes over the local reference.
			return (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflowError));
		}

	}
}
