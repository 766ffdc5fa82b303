/*
 * Wraps a Java activity class that implements the contract's View, so .NET code can create it and
 * read or set its presenter and instruction data. Each member forwards to the Java method of the
 * same name through a nonvirtual JNI call looked up in the shared _members table. Object results
 * come back as local references whose ownership passes to the new managed wrapper, and a Java null
 * becomes a .NET null.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Com.Melnodex.Onboarding.Commons.Entity.Step.Process;
using Com.Melnodex.Onboarding.Instructions.Startendinstructions.Presenter;
using Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.View
{
	[Register("com/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity", DoNotGenerateAcw = true)]
	public sealed class StartEndInstructionsActivity : ObBaseActivity, IStartEndInstructionsContract.IView
	{
		/// <summary>
		/// JNI metadata for the Java activity class; the method ID strings below are resolved
		/// through its InstanceMethods table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers(
			"com/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity",
			typeof(StartEndInstructionsActivity));

		internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers => _members;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance instead of creating a new one.
		/// </summary>
		internal StartEndInstructionsActivity(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe StartEndInstructionsActivity()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means a Java object is attached to this peer, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
			{
				return;
			}
			const string constructorSignature = "()V";
			// The Java object is allocated first and attached with SetHandle, taking over the
			// local reference. Only then does FinishCreateInstance run the Java no-argument
			// constructor, so the handle is in place before that constructor runs.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(constructorSignature, GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(constructorSignature, this, null);
		}

		public unsafe StartEndInstructionsPresenter? Presenter
		{
			[Register("getPresenter", "()Lcom/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter;", "")]
			get
			{
				const string methodId = "getPresenter.()Lcom/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter;";
				// A nonvirtual call to the Java getter. TransferLocalRef makes the returned
				// wrapper own and free the local reference.
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
				return Java.Lang.Object.GetObject<StartEndInstructionsPresenter>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setPresenter", "(Lcom/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter;)V", "")]
			set
			{
				const string methodId = "setPresenter.(Lcom/melnodex/onboarding/instructions/startendinstructions/Presenter/StartEndInstructionsPresenter;)V";
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					// A null presenter is sent to Java as a null reference.
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod(methodId, this, args);
				}
				finally
				{
					// Keeps the managed wrapper alive until the JNI call has finished, so its
					// handle cannot be collected while Java is still reading it.
					GC.KeepAlive(value);
				}
			}
		}

		public unsafe InitialEndInstructionsStep.InitialEndInstructionObject? InitialEndInstructionObject
		{
			[Register("getInitialEndInstructionObject", "()Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;", "")]
			get
			{
				const string methodId = "getInitialEndInstructionObject.()Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;";
				// Same pattern as Presenter, returning the nested InitialEndInstructionObject type
				// of InitialEndInstructionsStep.
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
				return Java.Lang.Object.GetObject<InitialEndInstructionsStep.InitialEndInstructionObject>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register("setInitialEndInstructionObject", "(Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;)V", "")]
			set
			{
				const string methodId = "setInitialEndInstructionObject.(Lcom/melnodex/onboarding/commons/entity/step/process/InitialEndInstructionsStep$InitialEndInstructionObject;)V";
				try
				{
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod(methodId, this, args);
				}
				finally
				{
					// Holds the argument's wrapper alive across the setter call, as in the
					// Presenter setter.
					GC.KeepAlive(value);
				}
			}
		}

		/// <summary>
		/// Read-only, with no setter bound on the managed side.
		/// </summary>
		public unsafe ObStep.ObStepType? StepType
		{
			[Register("getStepType", "()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;", "")]
			get
			{
				const string methodId = "getStepType.()Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;";
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
				return Java.Lang.Object.GetObject<ObStep.ObStepType>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string? STARTEND_INSTRUCTIONS_OBJECT
		{
			[Register("getSTARTEND_INSTRUCTIONS_OBJECT", "()Ljava/lang/String;", "")]
			get
			{
				const string methodId = "getSTARTEND_INSTRUCTIONS_OBJECT.()Ljava/lang/String;";
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod(methodId, this, null);
				// Converts the returned Java string into a .NET string and frees the local
				// reference; a null result gives null.
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("initView", "()V", "")]
		public unsafe void InitView()
		{
			const string methodId = "initView.()V";
			// The call passes no arguments, so null is given for the argument pointer.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod(methodId, this, null);
		}

		/// <summary>
		/// Nested Java class exposed only through its wrapping constructor, with no callable
		/// members on the managed side.
		/// </summary>
		[Register("com/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity$WhenMappings", DoNotGenerateAcw = true)]
		public sealed class WhenMappings : Java.Lang.Object
		{
			private static readonly JniPeerMembers _members = new XAPeerMembers(
				"com/melnodex/onboarding/instructions/startendinstructions/View/StartEndInstructionsActivity$WhenMappings",
				typeof(WhenMappings));

			internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType => _members.ManagedPeerType;

			internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer)
				: base(javaReference, transfer)
			{
			}
		}
	}
}
