/*
 * Lets .NET for Android code hold and call Java objects that implement a contract type and its
 * nested Presenter, View and Interactor types. Each invoker class wraps a JNI handle and checks at
 * construction that the object is an instance of the matching Java type. It then keeps a global
 * reference to the object's runtime class and releases it on Dispose. IPresenterInvoker also
 * carries calls in both directions: its public methods call into Java through lazily cached method
 * IDs, while its static n_ methods take calls arriving from Java and forward them to the managed
 * IPresenter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol
{
	[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract", "", "Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContractInvoker")]
	public partial interface IStartEndInstructionsContract : IJavaObject, IDisposable, IJavaPeerable
	{
		/// <summary>
		/// The third Register argument names IPresenterInvoker as the managed type the runtime
		/// builds when a Java Presenter object has no managed peer yet.
		/// </summary>
		[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Presenter", "", "Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IPresenterInvoker")]
		public interface IPresenter : IJavaObject, IDisposable, IJavaPeerable
		{
			/// <summary>
			/// The connector names the static handler method in IPresenterInvoker and the assembly
			/// that supplies the native callback for this Java method, so renaming either side
			/// alone breaks the link.
			/// </summary>
			[Register("bindView", "(Lcom/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View;)V", "GetBindView_Lcom_melnodex_onboarding_instructions_startendinstructions_Protocol_StartEndInstructionsContract_View_Handler:Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IPresenterInvoker, OnBoardingSDK")]
			void BindView(IView view);

			[Register("onClickedButton", "()V", "GetOnClickedButtonHandler:Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IPresenterInvoker, OnBoardingSDK")]
			void OnClickedButton();

			[Register("onViewCreated", "()V", "GetOnViewCreatedHandler:Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IPresenterInvoker, OnBoardingSDK")]
			void OnViewCreated();

			[Register("unbindView", "()V", "GetUnbindViewHandler:Com.Melnodex.Onboarding.Instructions.Startendinstructions.Protocol.IStartEndInstructionsContract/IPresenterInvoker, OnBoardingSDK")]
			void UnbindView();
		}

		/// <summary>
		/// DoNotGenerateAcw = true means no Java callable wrapper is produced, so this class can
		/// only wrap Java objects that already exist.
		/// </summary>
		[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Interactor", DoNotGenerateAcw = true)]
		internal class IInteractorInvoker : Java.Lang.Object, IInteractor
		{
			/// <summary>
			/// Per-type JNI metadata keyed by the Java class name, shared by all instances;
			/// java_class_ref, JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers(
				"com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Interactor",
				typeof(IInteractorInvoker));

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object, set once in the
			/// constructor and released in Dispose.
			/// </summary>
			private IntPtr class_ref;

			/// <summary>
			/// The Java class of the interface itself, which Validate checks the incoming handle
			/// against.
			/// </summary>
			private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			/// <summary>
			/// ThresholdClass and ThresholdType tell the binding runtime which Java class and which
			/// managed type this wrapper stands for.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Validate runs as the base constructor argument, so a handle of the wrong type throws
			/// before the base class takes ownership of it.
			/// </summary>
			public IInteractorInvoker(IntPtr handle, JniHandleOwnership transfer)
				: base(Validate(handle), transfer)
			{
				IntPtr localClass = JNIEnv.GetObjectClass(Handle);
				// Local references are valid only during the current JNI frame, so the class is
				// promoted to a global reference and the local one is deleted at once.
				class_ref = JNIEnv.NewGlobalRef(localClass);
				JNIEnv.DeleteLocalRef(localClass);
			}

			/// <summary>
			/// Resolves the handle to its managed IInteractor peer through
			/// Java.Lang.Object.GetObject; transfer decides whether the caller's reference is
			/// released.
			/// </summary>
			public static IInteractor GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IInteractor>(handle, transfer);
			}

			private static IntPtr Validate(IntPtr handle)
			{
				// On a mismatch the exception message includes the actual Java class name of the
				// handle, which helps trace where the wrong object came from.
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				{
					throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.instructions.startendinstructions.Protocol.StartEndInstructionsContract.Interactor'.");
				}
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
				{
					JNIEnv.DeleteGlobalRef(class_ref);
				}
				// Zeroing class_ref after deleting it makes a second Dispose skip the delete;
				// base.Dispose runs last so the object handle is released after the class
				// reference.
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}
		}

		[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Presenter", DoNotGenerateAcw = true)]
		internal class IPresenterInvoker : Java.Lang.Object, IPresenter
		{
			private static readonly JniPeerMembers _members = new XAPeerMembers(
				"com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$Presenter",
				typeof(IPresenterInvoker));

			/// <summary>
			/// Each callback delegate is static, created on the first handler request and reused
			/// after that, so every lookup returns the same delegate.
			/// </summary>
			private static Delegate? cb_bindView;
			private static Delegate? cb_onClickedButton;
			private static Delegate? cb_onViewCreated;
			private static Delegate? cb_unbindView;

			private IntPtr class_ref;
			/// <summary>
			/// Per-instance JNI method IDs, zero until the first call of the matching method looks
			/// them up against class_ref.
			/// </summary>
			private IntPtr id_bindView;
			private IntPtr id_onClickedButton;
			private IntPtr id_onViewCreated;
			private IntPtr id_unbindView;

			private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType => _members.ManagedPeerType;

			public IPresenterInvoker(IntPtr handle, JniHandleOwnership transfer)
				: base(Validate(handle), transfer)
			{
				IntPtr localClass = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(localClass);
				JNIEnv.DeleteLocalRef(localClass);
			}

			public static IPresenter GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IPresenter>(handle, transfer);
			}

			private static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				{
					throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.instructions.startendinstructions.Protocol.StartEndInstructionsContract.Presenter'.");
				}
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
				{
					JNIEnv.DeleteGlobalRef(class_ref);
				}
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}

			/// <summary>
			/// Named in the Register connector on IPresenter.BindView; the runtime calls it to get
			/// the delegate it binds to the native bindView method.
			/// </summary>
			private static Delegate GetBindView_Lcom_melnodex_onboarding_instructions_startendinstructions_Protocol_StartEndInstructionsContract_View_Handler()
			{
				return cb_bindView ??= JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_BindView);
			}

			/// <summary>
			/// Entry point for calls made from Java. Both handles belong to the JNI call frame, so
			/// DoNotTransfer leaves them unreleased while the managed peers are resolved and the
			/// call is forwarded.
			/// </summary>
			private static void n_BindView(IntPtr jnienv, IntPtr native__this, IntPtr native_view)
			{
				IPresenter presenter = Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IView view = Java.Lang.Object.GetObject<IView>(native_view, JniHandleOwnership.DoNotTransfer);
				presenter.BindView(view);
			}

			/// <summary>
			/// Managed-to-Java call. CallVoidMethod dispatches virtually, so the implementation in
			/// the wrapped Java object runs.
			/// </summary>
			public unsafe void BindView(IView view)
			{
				if (id_bindView == IntPtr.Zero)
				{
					id_bindView = JNIEnv.GetMethodID(class_ref, "bindView", "(Lcom/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View;)V");
				}
				// One stack-allocated slot holds the single argument, which is valid only for this
				// call; a null view is passed as a null Java reference.
				JValue* args = stackalloc JValue[1];
				args[0] = new JValue(view == null ? IntPtr.Zero : ((Java.Lang.Object)view).Handle);
				JNIEnv.CallVoidMethod(Handle, id_bindView, args);
			}

			private static Delegate GetOnClickedButtonHandler()
			{
				// Same lazy caching as the bindView handler, but with the two-pointer signature,
				// because onClickedButton takes no arguments.
				return cb_onClickedButton ??= JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnClickedButton);
			}

			private static void n_OnClickedButton(IntPtr jnienv, IntPtr native__this)
			{
				// The presenter handle is owned by the JNI frame, hence DoNotTransfer; the lookup
				// and forwarding happen in one expression.
				Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnClickedButton();
			}

			public void OnClickedButton()
			{
				// The method ID is looked up only once per wrapper; later clicks reuse
				// id_onClickedButton.
				if (id_onClickedButton == IntPtr.Zero)
				{
					id_onClickedButton = JNIEnv.GetMethodID(class_ref, "onClickedButton", "()V");
				}
				JNIEnv.CallVoidMethod(Handle, id_onClickedButton);
			}

			private static Delegate GetOnViewCreatedHandler()
			{
				return cb_onViewCreated ??= JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnViewCreated);
			}

			private static void n_OnViewCreated(IntPtr jnienv, IntPtr native__this)
			{
				// Forwards a Java onViewCreated call to the managed presenter, borrowing the
				// frame-owned handle.
				Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnViewCreated();
			}

			public void OnViewCreated()
			{
				if (id_onViewCreated == IntPtr.Zero)
				{
					// Lazy lookup as in the other methods; the "()V" signature must match the Java
					// method exactly or GetMethodID fails.
					id_onViewCreated = JNIEnv.GetMethodID(class_ref, "onViewCreated", "()V");
				}
				JNIEnv.CallVoidMethod(Handle, id_onViewCreated);
			}

			private static Delegate GetUnbindViewHandler()
			{
				return cb_unbindView ??= JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_UnbindView);
			}

			private static void n_UnbindView(IntPtr jnienv, IntPtr native__this)
			{
				// Forwards a Java unbindView call to the managed presenter without taking
				// ownership of the handle.
				Java.Lang.Object.GetObject<IPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).UnbindView();
			}

			public void UnbindView()
			{
				if (id_unbindView == IntPtr.Zero)
				{
					// Looked up on first use and kept for the lifetime of this wrapper instance.
					id_unbindView = JNIEnv.GetMethodID(class_ref, "unbindView", "()V");
				}
				JNIEnv.CallVoidMethod(Handle, id_unbindView);
			}
		}

		/// <summary>
		/// Wrapper for the contract's View type. It exposes no callable methods and only
		/// type-checks and holds the handle.
		/// </summary>
		[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View", DoNotGenerateAcw = true)]
		internal class IViewInvoker : Java.Lang.Object, IView
		{
			private static readonly JniPeerMembers _members = new XAPeerMembers(
				"com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract$View",
				typeof(IViewInvoker));

			private IntPtr class_ref;

			private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			protected override Type ThresholdType => _members.ManagedPeerType;

			public IViewInvoker(IntPtr handle, JniHandleOwnership transfer)
				: base(Validate(handle), transfer)
			{
				// The class reference is made global for the same reason as in the other invokers
				// and is freed in Dispose.
				IntPtr localClass = JNIEnv.GetObjectClass(Handle);
				class_ref = JNIEnv.NewGlobalRef(localClass);
				JNIEnv.DeleteLocalRef(localClass);
			}

			public static IView GetObject(IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IView>(handle, transfer);
			}

			private static IntPtr Validate(IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				{
					throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.instructions.startendinstructions.Protocol.StartEndInstructionsContract.View'.");
				}
				return handle;
			}

			protected override void Dispose(bool disposing)
			{
				if (class_ref != IntPtr.Zero)
				{
					JNIEnv.DeleteGlobalRef(class_ref);
				}
				class_ref = IntPtr.Zero;
				base.Dispose(disposing);
			}
		}
	}

	/// <summary>
	/// Wrapper for the outer contract type, which declares no methods of its own, so it has only
	/// handle validation and class-reference upkeep.
	/// </summary>
	[Register("com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract", DoNotGenerateAcw = true)]
	internal class IStartEndInstructionsContractInvoker : Java.Lang.Object, IStartEndInstructionsContract
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers(
			"com/melnodex/onboarding/instructions/startendinstructions/Protocol/StartEndInstructionsContract",
			typeof(IStartEndInstructionsContractInvoker));

		private IntPtr class_ref;

		private static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers => _members;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass => class_ref;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType => _members.ManagedPeerType;

		public IStartEndInstructionsContractInvoker(IntPtr handle, JniHandleOwnership transfer)
			: base(Validate(handle), transfer)
		{
			IntPtr localClass = JNIEnv.GetObjectClass(Handle);
			class_ref = JNIEnv.NewGlobalRef(localClass);
			JNIEnv.DeleteLocalRef(localClass);
		}

		public static IStartEndInstructionsContract GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IStartEndInstructionsContract>(handle, transfer);
		}

		private static IntPtr Validate(IntPtr handle)
		{
			// Rejects a handle that is not an instance of the contract's Java class before the
			// base constructor takes it.
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
			{
				throw new InvalidCastException("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance(handle) + "' to type 'com.melnodex.onboarding.instructions.startendinstructions.Protocol.StartEndInstructionsContract'.");
			}
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			if (class_ref != IntPtr.Zero)
			{
				// The global class reference is deleted only if the constructor set it; zeroing it
				// afterwards makes repeated Dispose calls harmless.
				JNIEnv.DeleteGlobalRef(class_ref);
			}
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}
	}
}
