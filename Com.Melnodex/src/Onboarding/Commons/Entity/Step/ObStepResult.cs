/*
 * Wraps a Java result object that carries an optional boxed integer result code and reaches it
 * through JNI. Every constructor and property goes through the shared _members table, so the
 * managed object holds only a handle to the Java instance. Each public constructor first creates
 * the Java object and then binds it to this wrapper, and only after that can ResultCode be read or
 * set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step {
	/// <summary>
	/// <para>Class with the steps result data.
	/// </para>
	/// </summary>
	[Register ("com/melnodex/onboarding/commons/entity/step/ObStepResult", DoNotGenerateAcw = true)]
	public class ObStepResult : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and its constructor and method lookups by JNI name and signature;
		/// every call in this class goes through it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/ObStepResult", typeof (ObStepResult));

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

		/// <summary>
		/// ThresholdClass and ThresholdType give the base class this peer's Java class and managed
		/// type, both taken from the same _members table as the calls.
		/// </summary>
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
		/// Binds this wrapper to a Java object that already exists; transfer tells whether the
		/// wrapper takes over the JNI reference.
		/// </summary>
		protected ObStepResult (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ObStepResult ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is bound, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "()V";
			// The Java object is allocated for the runtime type and bound by SetHandle, and only
			// then does FinishCreateInstance run the constructor on the now-bound object; the
			// three steps must keep this order.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		[Register (".ctor", "(Ljava/lang/Integer;)V", "")]
		public unsafe ObStepResult (global::Java.Lang.Integer resultCode)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null resultCode is passed as a Java null reference.
				args [0] = new JniArgumentValue (resultCode == null ? IntPtr.Zero : resultCode.Handle);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				// Keeps the argument's wrapper, and with it its Java reference, alive until the
				// constructor call has used its handle.
				GC.KeepAlive (resultCode);
			}
		}

		public unsafe global::Java.Lang.Integer ResultCode
		{
			[Register ("getResultCode", "()Ljava/lang/Integer;", "")]
			get {
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getResultCode.()Ljava/lang/Integer;", this, null);
				// The wrapper takes ownership of the returned local reference, and a Java null
				// comes back as null.
				return GetObject<global::Java.Lang.Integer> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResultCode", "(Ljava/lang/Integer;)V", "")]
			set {
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setResultCode.(Ljava/lang/Integer;)V", this, args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}
	}
}
