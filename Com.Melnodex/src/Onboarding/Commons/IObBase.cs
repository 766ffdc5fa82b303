/*
 * These declarations let managed code and Java share the nested ObBase contracts Presenter,
 * Router, View and Interactor. Each interface has an invoker class that wraps a Java object
 * implementing that contract. Calls from managed code to Java go through the invoker methods,
 * which look up a JNI method ID on first use, cache it per instance and call the Java method on
 * the wrapped handle. Calls from Java to managed code enter through the static n_ callbacks. The
 * runtime finds those callbacks through the Get…Handler methods named in each interface method's
 * Register attribute. Every invoker holds a global class reference from construction until
 * Dispose, and its constructor rejects handles whose object is not of the expected Java type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Commons {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons']/interface[@name='ObBase']"
	[Register ("com/melnodex/onboarding/commons/ObBase", "", "Com.Melnodex.Onboarding.Commons.IObBaseInvoker")]
	public partial interface IObBase : IJavaObject {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons']/interface[@name='ObBase']/interface[@name='Interactor']"
		[Register ("com/melnodex/onboarding/commons/ObBase$Interactor", DoNotGenerateAcw=true)]
		internal class IInteractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.IObBase.IInteractor {

			/// <summary>
			/// Global JNI reference to the concrete Java class of the wrapped object, which can
			/// differ from the ObBase$Interactor interface itself. The constructor sets it, method
			/// lookups resolve against it, and Dispose releases it and resets it to zero.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java interface type itself, taken from _members. Validate uses it to
			/// check that an incoming object implements the interface. It is not the object's
			/// concrete class, which class_ref holds.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Hands the runtime the concrete class captured at construction, so member
				// resolution works against the object's real Java class rather than the interface.
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type registered in _members, which is IInteractorInvoker itself.
				get { return _members.ManagedPeerType; }
			}

			public static global::Com.Melnodex.Onboarding.Commons.IObBase.IInteractor? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				// Returns the managed object already bound to this Java handle, or creates a
				// wrapper for it. The transfer argument says whether the caller's JNI reference is
				// taken over or left with the caller.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IInteractor> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Called inside the base-constructor initializer, so the check runs before any
				// peer state exists. A handle whose object does not implement the interface throws
				// InvalidCastException naming its actual Java class, and no invoker is built.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.ObBase.Interactor"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset that follows let Dispose run more than once without
				// deleting the same global reference twice. The base class is disposed only after
				// the class reference is gone.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference so later calls on any thread can use
				// it. The local reference is then deleted so it does not occupy the local
				// reference table.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Binds the Java name ObBase$Interactor to this invoker type. JniPeerMembers,
			/// ThresholdType and java_class_ref all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/ObBase$Interactor", typeof (IInteractorInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons']/interface[@name='ObBase']/interface[@name='Presenter']"
		[Register ("com/melnodex/onboarding/commons/ObBase$Presenter", DoNotGenerateAcw=true)]
		internal class IPresenterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter {

			/// <summary>
			/// Same role as in IInteractorInvoker: the global reference to the wrapped object's
			/// concrete class. Back, Error and Next resolve their method IDs against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Java interface handle for ObBase$Presenter, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Reuses an existing managed peer for the handle, or wraps it in an IPresenterInvoker
			/// when none exists.
			/// </summary>
			public static global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not ObBase$Presenter instances by throwing
			/// InvalidCastException before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.ObBase.Presenter"));
				return handle;
			}

			/// <summary>
			/// Releases the class reference once. The zero reset makes a repeated Dispose skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already passed when this body runs. The body promotes the object's
			/// class to a global reference and frees the temporary local one.
			/// </summary>
			public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached callback for Java's back. It stays null until GetBackHandler first runs and
			/// is then reused for every later registration.
			/// </summary>
			static Delegate? cb_back;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on IPresenter.Back names this method. The runtime calls it to
			/// get the delegate bound to the Java native back method when a managed IPresenter
			/// implementation is exposed to Java.
			/// </summary>
			static Delegate GetBackHandler ()
			{
				if (cb_back == null)
					cb_back = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Back);
				return cb_back;
			}

			/// <summary>
			/// Entry point when Java calls back on a managed implementation. The this-reference is
			/// borrowed with DoNotTransfer because it belongs to the JNI caller. The call then
			/// dispatches to the managed object's own Back.
			/// </summary>
			static void n_Back (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Back ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for back, cached per instance. It is zero until the first Back call and
			/// then reused.
			/// </summary>
			IntPtr id_back;
			/// <summary>
			/// Signature ()V means no arguments and a void return. The ID is resolved once against
			/// class_ref, then the method is invoked on the wrapped Java object.
			/// </summary>
			public void Back ()
			{
				if (id_back == IntPtr.Zero)
					id_back = JNIEnv.GetMethodID (class_ref, "back", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_back);
			}

			/// <summary>
			/// Cached callback for Java's error(ObStepResultError). It is created lazily by the
			/// handler method below.
			/// </summary>
			static Delegate? cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on IPresenter.Error. It wraps n_Error… as a
			/// one-reference-argument delegate, hence the PPL_V marshal type.
			/// </summary>
			static Delegate GetError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler ()
			{
				if (cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == null)
					cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_);
				return cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			}

			/// <summary>
			/// Converts both the receiver and the error argument to managed objects without taking
			/// ownership of either reference. A Java null error yields a null managed argument.
			/// </summary>
			static void n_Error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError> (native_error, JniHandleOwnership.DoNotTransfer)!;
				__this.Error (error);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache for the error method ID, looked up on the first Error call.
			/// </summary>
			IntPtr id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			/// <summary>
			/// Passes the error through a one-slot argument array on the stack. A null error is
			/// sent as a null JNI reference. A non-null error contributes its existing Handle, so
			/// no new reference is created and nothing needs deleting afterwards.
			/// </summary>
			public unsafe void Error (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error)
			{
				if (id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == IntPtr.Zero)
					id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNIEnv.GetMethodID (class_ref, "error", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_, __args);
			}

			/// <summary>
			/// Cached callback for Java's next(ObStepResult), filled by the handler below on first
			/// request.
			/// </summary>
			static Delegate? cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
#pragma warning disable 0169
			/// <summary>
			/// Named by the Register attribute on IPresenter.Next. It builds the delegate once and
			/// returns the same instance on later calls.
			/// </summary>
			static Delegate GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler ()
			{
				if (cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ == null)
					cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_);
				return cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
			}

			/// <summary>
			/// Wraps the receiver and the result argument, both borrowed from the caller, then
			/// forwards to the managed Next.
			/// </summary>
			static void n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
				__this.Next (result);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for next(ObStepResult), resolved lazily and kept for the life of the
			/// invoker.
			/// </summary>
			IntPtr id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_;
			/// <summary>
			/// Same calling pattern as Error: one argument slot, null becomes a null reference, and
			/// the result's existing handle is passed without creating a new local reference.
			/// </summary>
			public unsafe void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result)
			{
				if (id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ == IntPtr.Zero)
					id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_ = JNIEnv.GetMethodID (class_ref, "next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_, __args);
			}

			/// <summary>
			/// Binds ObBase$Presenter to IPresenterInvoker. It also supplies the interface handle
			/// that Validate checks against.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/ObBase$Presenter", typeof (IPresenterInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons']/interface[@name='ObBase']/interface[@name='Router']"
		[Register ("com/melnodex/onboarding/commons/ObBase$Router", DoNotGenerateAcw=true)]
		internal class IRouterInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter {

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped router, released in
			/// Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Java interface handle for ObBase$Router, used when validating incoming handles.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException for handles whose object is not an ObBase$Router, before
			/// the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.ObBase.Router"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference at most once and then lets the base class release the
			/// object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Turns the local class reference from GetObjectClass into a global one so the method
			/// lookups in Error and Next can use it on later calls.
			/// </summary>
			public IRouterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached callback for the router's error method. It is separate from the Presenter
			/// cache of the same name because each invoker class has its own static fields.
			/// </summary>
			static Delegate? cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
#pragma warning disable 0169
			static Delegate GetError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler ()
			{
				if (cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == null)
					cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_);
				return cb_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			}

			/// <summary>
			/// Java-to-managed path for IRouter.Error. The receiver and error are borrowed, not
			/// owned, and a Java null error arrives as null.
			/// </summary>
			static void n_Error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError> (native_error, JniHandleOwnership.DoNotTransfer)!;
				__this.Error (error);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID for the router's error(ObStepResultError).
			/// </summary>
			IntPtr id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_;
			/// <summary>
			/// Sends the error as a single reference argument. Passing null is allowed and becomes
			/// a null JNI reference.
			/// </summary>
			public unsafe void Error (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error)
			{
				if (id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ == IntPtr.Zero)
					id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_ = JNIEnv.GetMethodID (class_ref, "error", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (error == null ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_error_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_, __args);
			}

			/// <summary>
			/// Cached callback for the four-argument next. The PPLLLL_V marshal type means four
			/// reference arguments after the environment and receiver pointers.
			/// </summary>
			static Delegate? cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler ()
			{
				if (cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == null)
					cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_);
				return cb_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
			}

			/// <summary>
			/// Converts each of the four JNI references in signature order. p1 is a boxed
			/// java.lang.Boolean and can be null. evidence becomes a plain Java.Lang.Object because
			/// the Java parameter is the type variable T.
			/// </summary>
			static void n_Next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result, IntPtr native_p1, IntPtr native_step, IntPtr native_evidence)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IRouter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult> (native_result, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Boolean? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType> (native_step, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? evidence = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_evidence, JniHandleOwnership.DoNotTransfer)!;
				__this.Next (result, p1, step, evidence);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for the four-argument next, looked up once per invoker. It is distinct
			/// from the Presenter's one-argument next.
			/// </summary>
			IntPtr id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_;
			/// <summary>
			/// The four argument slots must follow the JNI signature order: result, Boolean, step
			/// type, evidence. For example, passing null for p1 puts IntPtr.Zero in slot 1 and Java
			/// receives a null Boolean.
			/// </summary>
			public unsafe void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result, global::Java.Lang.Boolean? p1, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step, global::Java.Lang.Object? evidence)
			{
				if (id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ == IntPtr.Zero)
					id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V");
				// evidence goes through ToLocalJniHandle, which creates a new local reference for
				// it, unlike the other three arguments, which lend their existing handles.
				IntPtr native_evidence = JNIEnv.ToLocalJniHandle (evidence);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (step == null ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [3] = new JValue (native_evidence);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_next_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_, __args);
				// Releases the local reference created for evidence. The other arguments need no
				// cleanup because no new references were made for them.
				JNIEnv.DeleteLocalRef (native_evidence);
			}

			/// <summary>
			/// Binds ObBase$Router to IRouterInvoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/ObBase$Router", typeof (IRouterInvoker));
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.commons']/interface[@name='ObBase']/interface[@name='View']"
		[Register ("com/melnodex/onboarding/commons/ObBase$View", DoNotGenerateAcw=true)]
		internal class IViewInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Commons.IObBase.IView {

			/// <summary>
			/// Global reference to the wrapped view's concrete Java class. The four view methods
			/// resolve their IDs against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Java interface handle for ObBase$View, checked in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static global::Com.Melnodex.Onboarding.Commons.IObBase.IView? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IView> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles that are not ObBase$View instances with InvalidCastException.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.commons.ObBase.View"));
				return handle;
			}

			/// <summary>
			/// Single release of the class reference, safe to repeat, followed by the base Dispose.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate has already run by this point. The body keeps a global reference to the
			/// object's class and drops the temporary local one.
			/// </summary>
			public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached callback for Java's dismissProgress, created on first request.
			/// </summary>
			static Delegate? cb_dismissProgress;
#pragma warning disable 0169
			static Delegate GetDismissProgressHandler ()
			{
				if (cb_dismissProgress == null)
					cb_dismissProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DismissProgress);
				return cb_dismissProgress;
			}

			/// <summary>
			/// Java-to-managed entry for DismissProgress. The receiver is borrowed and the call
			/// forwards to the managed implementation.
			/// </summary>
			static void n_DismissProgress (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IView? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.DismissProgress ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for dismissProgress()V, zero until the first call.
			/// </summary>
			IntPtr id_dismissProgress;
			public void DismissProgress ()
			{
				if (id_dismissProgress == IntPtr.Zero)
					id_dismissProgress = JNIEnv.GetMethodID (class_ref, "dismissProgress", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_dismissProgress);
			}

			/// <summary>
			/// Cached callback for Java's hideBar.
			/// </summary>
			static Delegate? cb_hideBar;
#pragma warning disable 0169
			static Delegate GetHideBarHandler ()
			{
				if (cb_hideBar == null)
					cb_hideBar = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideBar);
				return cb_hideBar;
			}

			/// <summary>
			/// Resolves the managed view for the Java receiver and calls its HideBar.
			/// </summary>
			static void n_HideBar (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IView? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.HideBar ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for hideBar()V, resolved on first use.
			/// </summary>
			IntPtr id_hideBar;
			public void HideBar ()
			{
				if (id_hideBar == IntPtr.Zero)
					id_hideBar = JNIEnv.GetMethodID (class_ref, "hideBar", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideBar);
			}

			/// <summary>
			/// Cached callback for showCancelProcessdialog. The managed name keeps the same
			/// lowercase spelling as the Java method.
			/// </summary>
			static Delegate? cb_showCancelProcessdialog;
#pragma warning disable 0169
			static Delegate GetShowCancelProcessdialogHandler ()
			{
				if (cb_showCancelProcessdialog == null)
					cb_showCancelProcessdialog = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowCancelProcessdialog);
				return cb_showCancelProcessdialog;
			}

			/// <summary>
			/// Forwards a Java showCancelProcessdialog call to the managed view.
			/// </summary>
			static void n_ShowCancelProcessdialog (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IView? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowCancelProcessdialog ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for showCancelProcessdialog()V, cached after the first lookup.
			/// </summary>
			IntPtr id_showCancelProcessdialog;
			public void ShowCancelProcessdialog ()
			{
				if (id_showCancelProcessdialog == IntPtr.Zero)
					id_showCancelProcessdialog = JNIEnv.GetMethodID (class_ref, "showCancelProcessdialog", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showCancelProcessdialog);
			}

			/// <summary>
			/// Cached callback for showProgress(String), created lazily by the handler below.
			/// </summary>
			static Delegate? cb_showProgress_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetShowProgress_Ljava_lang_String_Handler ()
			{
				if (cb_showProgress_Ljava_lang_String_ == null)
					cb_showProgress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowProgress_Ljava_lang_String_);
				return cb_showProgress_Ljava_lang_String_;
			}

			/// <summary>
			/// GetString copies the Java string into a managed string without taking ownership of
			/// the caller's reference, then the text is forwarded to the managed ShowProgress.
			/// </summary>
			static void n_ShowProgress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
			{
				global::Com.Melnodex.Onboarding.Commons.IObBase.IView? __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.IObBase.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
				__this.ShowProgress (text);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance ID for showProgress(String)V.
			/// </summary>
			IntPtr id_showProgress_Ljava_lang_String_;
			/// <summary>
			/// NewString creates a Java string as a new local reference from the managed text. That
			/// reference is the only argument, and it is deleted right after the call so repeated
			/// calls do not accumulate local references.
			/// </summary>
			public unsafe void ShowProgress (string? text)
			{
				if (id_showProgress_Ljava_lang_String_ == IntPtr.Zero)
					id_showProgress_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "showProgress", "(Ljava/lang/String;)V");
				IntPtr native_text = JNIEnv.NewString (text);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_text);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showProgress_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_text);
			}

			/// <summary>
			/// Binds ObBase$View to IViewInvoker.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/ObBase$View", typeof (IViewInvoker));
		}

		/// <summary>
		/// The third Register value names the invoker used to wrap a Java Presenter that has no
		/// managed peer. Each method's Register gives the Java name, the JNI signature and the
		/// handler method plus assembly used for callbacks from Java.
		/// </summary>
		[Register ("com/melnodex/onboarding/commons/ObBase$Presenter", "", "Com.Melnodex.Onboarding.Commons.IObBase/IPresenterInvoker")]
		public interface IPresenter : IJavaObject, IDisposable {

			/// <summary>
			/// A Java call to back()V reaches a managed implementation through GetBackHandler on
			/// IPresenterInvoker.
			/// </summary>
			[Register ("back", "()V", "GetBackHandler:Com.Melnodex.Onboarding.Commons.IObBase/IPresenterInvoker, OnBoardingSDK")]
			void Back ();

			[Register ("error", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V", "GetError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler:Com.Melnodex.Onboarding.Commons.IObBase/IPresenterInvoker, OnBoardingSDK")]
			void Error (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error);

			[Register ("next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;)V", "GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Handler:Com.Melnodex.Onboarding.Commons.IObBase/IPresenterInvoker, OnBoardingSDK")]
			void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result);

		}

		/// <summary>
		/// Java objects implementing ObBase$Router without a managed peer are wrapped in
		/// IRouterInvoker.
		/// </summary>
		[Register ("com/melnodex/onboarding/commons/ObBase$Router", "", "Com.Melnodex.Onboarding.Commons.IObBase/IRouterInvoker")]
		public interface IRouter : IJavaObject, IDisposable {

			[Register ("error", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V", "GetError_Lcom_melnodex_onboarding_commons_entity_step_ObStepResultError_Handler:Com.Melnodex.Onboarding.Commons.IObBase/IRouterInvoker, OnBoardingSDK")]
			void Error (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError? error);

			/// <summary>
			/// JavaTypeParameters records that the Java method is generic in T. T appears here as
			/// the evidence parameter, typed Java.Lang.Object.
			/// </summary>
			[Register ("next", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "GetNext_Lcom_melnodex_onboarding_commons_entity_step_ObStepResult_Ljava_lang_Boolean_Lcom_melnodex_onboarding_commons_entity_step_ObStep_ObStepType_Ljava_lang_Object_Handler:Com.Melnodex.Onboarding.Commons.IObBase/IRouterInvoker, OnBoardingSDK")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
			void Next (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult? result, global::Java.Lang.Boolean? p1, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType? step, global::Java.Lang.Object? evidence);

		}

		/// <summary>
		/// Java ObBase$View objects without a managed peer are wrapped in IViewInvoker. Each view
		/// method's Register points at that invoker's handler for callbacks.
		/// </summary>
		[Register ("com/melnodex/onboarding/commons/ObBase$View", "", "Com.Melnodex.Onboarding.Commons.IObBase/IViewInvoker")]
		public interface IView : IJavaObject, IDisposable {

			[Register ("dismissProgress", "()V", "GetDismissProgressHandler:Com.Melnodex.Onboarding.Commons.IObBase/IViewInvoker, OnBoardingSDK")]
			void DismissProgress ();

			[Register ("hideBar", "()V", "GetHideBarHandler:Com.Melnodex.Onboarding.Commons.IObBase/IViewInvoker, OnBoardingSDK")]
			void HideBar ();

			[Register ("showCancelProcessdialog", "()V", "GetShowCancelProcessdialogHandler:Com.Melnodex.Onboarding.Commons.IObBase/IViewInvoker, OnBoardingSDK")]
			void ShowCancelProcessdialog ();

			[Register ("showProgress", "(Ljava/lang/String;)V", "GetShowProgress_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Commons.IObBase/IViewInvoker, OnBoardingSDK")]
			void ShowProgress (string? text);

		}
	}
}
