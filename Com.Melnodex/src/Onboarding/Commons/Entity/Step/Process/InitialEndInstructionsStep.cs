/*
 * Wraps a Java step that is built from an ObStepType, holds an InitialEndInstructionObject, and is
 * run by Execute against an ObBaseActivity. Calls from Java into execute arrive at
 * OnNativeExecute, which forwards them to the virtual Execute so that a managed override can
 * handle them. InitialEndInstructionObject implements IParcelable, and its nested CREATOR rebuilds
 * instances from a Parcel and allocates typed arrays. InitialEndInstructionObjectResponse extends
 * ObStepResult with a read-only finish flag. Each nested type declares its own _members, so its
 * calls bind to its own Java class and never to the outer step class.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Process {
	/// <summary>
	/// <para>Step that displays a message before and after the instructions.
	/// </para>
	/// </summary>
	[Register ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep", DoNotGenerateAcw = true)]
	public class InitialEndInstructionsStep : global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep {
		/// <summary>
		/// Lookup table for the outer step class; the nested types each declare a _members that
		/// hides this one inside their bodies.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep", typeof (InitialEndInstructionsStep));

		/// <summary>
		/// Holds the marshalling delegate for native execute callbacks; it is created on the first
		/// request and then reused.
		/// </summary>
		private static Delegate executeCallback;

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
		/// Binds this wrapper to an existing Java step without creating one.
		/// </summary>
		protected InitialEndInstructionsStep (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
		public unsafe InitialEndInstructionsStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType obStepType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null step type is passed as a Java null, and the finally block keeps its
				// wrapper alive until the constructor has used the handle.
				args [0] = new JniArgumentValue (obStepType == null ? IntPtr.Zero : obStepType.Handle);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			} finally {
				GC.KeepAlive (obStepType);
			}
		}

		/// <summary>
		/// The Register attribute on Execute names this method, and the runtime uses it to obtain
		/// the native entry point for execute; the null check builds the delegate only while the
		/// field is still empty.
		/// </summary>
		private static Delegate GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler ()
		{
			if (executeCallback == null)
				executeCallback = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) OnNativeExecute);
			return executeCallback;
		}

		/// <summary>
		/// Both handles are borrowed from the JNI call, hence DoNotTransfer, so the wrappers do not
		/// release references that Java still owns; calling the virtual Execute lets a managed
		/// override take the call.
		/// </summary>
		private static void OnNativeExecute (IntPtr jnienv, IntPtr nativeThis, IntPtr nativeBaseActivity)
		{
			InitialEndInstructionsStep step = GetObject<InitialEndInstructionsStep> (jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.ObBaseActivity baseActivity = GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (nativeBaseActivity, JniHandleOwnership.DoNotTransfer);
			step.Execute (baseActivity);
		}

		/// <summary>
		/// Calls execute with Java virtual dispatch, so an override in a Java subclass runs; a null
		/// activity is passed as a Java null.
		/// </summary>
		[Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler")]
		public override unsafe void Execute (global::Com.Melnodex.Onboarding.ObBaseActivity baseActivity)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (baseActivity == null ? IntPtr.Zero : baseActivity.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/melnodex/onboarding/ObBaseActivity;)V", this, args);
			} finally {
				GC.KeepAlive (baseActivity);
			}
		}

		[Register ("getInitialEndInstructionObject", "()Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", "")]
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.Process.InitialEndInstructionsStep.InitialEndInstructionObject GetInitialEndInstructionObject ()
		{
			// The returned wrapper owns the local reference, and a Java null comes back as null.
			JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInitialEndInstructionObject.()Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", this, null);
			return GetObject<InitialEndInstructionObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("setInitialEndInstructionObject", "(Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;)V", "")]
		public unsafe void SetInitialEndInstructionObject (global::Com.Melnodex.Onboarding.Commons.Entity.Step.Process.InitialEndInstructionsStep.InitialEndInstructionObject value)
		{
			// Passes the new data object to the Java setter, keeping its wrapper alive until the
			// call has used the handle; null is sent as a Java null.
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInitialEndInstructionObject.(Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;)V", this, args);
			} finally {
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// <para>Data to display on the InitialEndInstructionsStep.
		/// </para>
		/// </summary>
		[Register ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject", DoNotGenerateAcw = true)]
		public sealed class InitialEndInstructionObject : global::Java.Lang.Object, IParcelable {
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject", typeof (InitialEndInstructionObject));

			/// <summary>
			/// Reads the static CREATOR field from Java on each access and wraps it; Android's
			/// Parcel API looks for a field by this name to rebuild Parcelable objects.
			/// </summary>
			[Register ("CREATOR")]
			public static global::Com.Melnodex.Onboarding.Commons.Entity.Step.Process.InitialEndInstructionsStep.InitialEndInstructionObject.CREATOR Creator
			{
				get {
					JniObjectReference @field = _members.StaticFields.GetObjectValue ("CREATOR.Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject$CREATOR;");
					return GetObject<CREATOR> (@field.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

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
			/// Binds this wrapper to an existing Java data object.
			/// </summary>
			internal InitialEndInstructionObject (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates the object by handing the Parcel to the Java constructor that takes one; the
			/// parcel wrapper stays alive for the length of the call.
			/// </summary>
			[Register (".ctor", "(Landroid/os/Parcel;)V", "")]
			public unsafe InitialEndInstructionObject (global::Android.OS.Parcel parcel)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string signature = "(Landroid/os/Parcel;)V";
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
					JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
					SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (signature, this, args);
				} finally {
					GC.KeepAlive (parcel);
				}
			}

			/// <summary>
			/// Creates the object from an int passed by value, so there is nothing to keep alive in
			/// a finally block.
			/// </summary>
			[Register (".ctor", "(I)V", "")]
			public unsafe InitialEndInstructionObject (int stepTypeValue)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string signature = "(I)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (stepTypeValue);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			}

			/// <summary>
			/// Read from Java on every access; with no setter, this wrapper cannot change the
			/// value.
			/// </summary>
			public unsafe int StepTypeValue
			{
				[Register ("getStepTypeValue", "()I", "")]
				get { return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getStepTypeValue.()I", this, null); }
			}

			[Register ("describeContents", "()I", "")]
			public unsafe int DescribeContents ()
			{
				// Called as an interface method, so it dispatches on the Java object's actual
				// class.
				return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
			}

			/// <summary>
			/// The flags enum is cast to its int value because the Java signature takes an int; the
			/// Parcel wrapper stays alive until Java has written into it.
			/// </summary>
			[Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
			public unsafe void WriteToParcel (global::Android.OS.Parcel parcel, [global::Android.Runtime.GeneratedEnum] global::Android.OS.ParcelableWriteFlags flags)
			{
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
					args [1] = new JniArgumentValue ((int) flags);
					_members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
				} finally {
					GC.KeepAlive (parcel);
				}
			}

			/// <summary>
			/// Factory that Android's Parcel machinery uses to turn a Parcel back into an
			/// InitialEndInstructionObject and to allocate arrays of that type.
			/// </summary>
			[Register ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject$CREATOR", DoNotGenerateAcw = true)]
			public sealed class CREATOR : global::Java.Lang.Object, IParcelableCreator {
				private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject$CREATOR", typeof (CREATOR));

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

				internal CREATOR (IntPtr javaReference, JniHandleOwnership transfer)
					: base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Takes the Kotlin DefaultConstructorMarker parameter; a null marker is passed as
				/// a Java null.
				/// </summary>
				[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
				public unsafe CREATOR (global::Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
					: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
						JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
						SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance (signature, this, args);
					} finally {
						GC.KeepAlive (_constructor_marker);
					}
				}

				[Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", "")]
				public unsafe global::Java.Lang.Object CreateFromParcel (global::Android.OS.Parcel parcel)
				{
					try {
						JniArgumentValue* args = stackalloc JniArgumentValue [1];
						args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
						JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", this, args);
						// The result is typed as Java.Lang.Object to satisfy IParcelableCreator,
						// although the Java method is declared to return an
						// InitialEndInstructionObject.
						return GetObject<global::Java.Lang.Object> (result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						GC.KeepAlive (parcel);
					}
				}

				[Register ("newArray", "(I)[Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", "")]
				public unsafe global::Java.Lang.Object[] NewArray (int size)
				{
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (size);
					JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod ("newArray.(I)[Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", this, args);
					// JNIEnv.GetArray builds a managed array of InitialEndInstructionObject
					// wrappers with one element for each element of the returned Java array and
					// takes over the local reference; the cast then exposes it as the interface's
					// Java.Lang.Object array.
					return (InitialEndInstructionObject[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (InitialEndInstructionObject));
				}
			}
		}

		/// <summary>
		/// <para>Step result host data.
		/// </para>
		/// </summary>
		[Register ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObjectResponse", DoNotGenerateAcw = true)]
		public sealed class InitialEndInstructionObjectResponse : global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult {
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObjectResponse", typeof (InitialEndInstructionObjectResponse));

			/// <summary>
			/// The new modifier hides ObStepResult.class_ref, so this type reports its own Java
			/// class rather than the base one.
			/// </summary>
			internal static new IntPtr class_ref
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
			/// Binds this wrapper to an existing Java response object.
			/// </summary>
			internal InitialEndInstructionObjectResponse (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			[Register (".ctor", "(Z)V", "")]
			public unsafe InitialEndInstructionObjectResponse (bool finish)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				const string signature = "(Z)V";
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// The bool is marshalled as a JNI boolean, which matches the Z in the signature.
				args [0] = new JniArgumentValue (finish);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
				SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (signature, this, args);
			}

			/// <summary>
			/// Calls getFinish on every read; the inherited ResultCode property still goes through
			/// ObStepResult's own lookup table.
			/// </summary>
			public unsafe bool Finish
			{
				[Register ("getFinish", "()Z", "")]
				get { return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getFinish.()Z", this, null); }
			}
		}
	}
}
