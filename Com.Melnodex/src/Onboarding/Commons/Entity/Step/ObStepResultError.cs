/*
 * Wraps a Java error result that holds an integer code and an optional text description, both set
 * at construction and afterwards only read. Each constructor creates the Java object and binds it
 * through the shared _members table. The properties call the Java getters on every read, so the
 * managed side keeps no copy of either value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step {
	/// <summary>
	/// <para>Class with the steps result data for the standard error.
	/// </para>
	/// </summary>
	[Register ("com/melnodex/onboarding/commons/entity/step/ObStepResultError", DoNotGenerateAcw = true)]
	public sealed class ObStepResultError : global::Java.Lang.Object {
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStepResultError", typeof (ObStepResultError));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds this wrapper to an existing Java object instead of creating a new one.
		/// </summary>
		internal ObStepResultError (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(I)V", "")]
		public unsafe ObStepResultError (int code)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(I)V";
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			// The int is passed by value, so unlike the string overload this constructor has no
			// reference to keep alive or release.
			args [0] = new JniArgumentValue (code);
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, args);
		}

		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe ObStepResultError (int code, string description)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(ILjava/lang/String;)V";
			// The description is turned into a new Java string whose local reference this
			// constructor owns; the finally block releases it even if the Java constructor throws.
			IntPtr nativeDescription = JNIEnv.NewString (description);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (code);
				args [1] = new JniArgumentValue (nativeDescription);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				// SetHandle sits between the start and finish calls so that the Java constructor
				// runs on the object already bound to this wrapper.
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				JNIEnv.DeleteLocalRef (nativeDescription);
			}
		}

		/// <summary>
		/// Calls getCode on every read; the nonvirtual call runs this class's own Java
		/// implementation.
		/// </summary>
		public unsafe int Code
		{
			[Register ("getCode", "()I", "")]
			get { return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCode.()I", this, null); }
		}

		public unsafe string Description
		{
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDescription.()Ljava/lang/String;", this, null);
				// Turns the Java string into a managed string and releases the local reference; a
				// Java null gives null.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
