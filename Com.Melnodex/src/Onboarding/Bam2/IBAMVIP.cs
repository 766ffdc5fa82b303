/*
 * Binds a Java contract and its nested View, Presenter, Interactor and Interactor.OnFinish types
 * to managed interfaces, so C# code can both call Java implementations and implement the contracts
 * itself. Each nested contract has a public interface whose Register attributes give the Java
 * method name, the JNI signature and a connector method. Each also has an internal invoker class
 * that wraps a Java object reference. Managed-to-Java calls go through the invoker: it holds a
 * global reference to the object's runtime class, looks up each method ID on first use, packs
 * arguments into JValue slots and calls through JNIEnv. Java-to-managed calls run the other way,
 * through a cached delegate around a static n_ method that finds the managed peer and calls the
 * interface method on it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Melnodex.Onboarding.Bam2.Entity.Enums;
using Com.Melnodex.Onboarding.Bam2.Entity;

namespace Com.Melnodex.Onboarding.Bam2
{
    /// <summary>
    /// Maps this managed contract onto the Java type com/melnodex/onboarding/bam2/BAMVIP. The
    /// nested View, Presenter and Interactor contracts below map to its '$'-nested Java types, so
    /// every Java binary name in the Register strings must match the Java side exactly.
    /// </summary>
    [Register("com/melnodex/onboarding/bam2/BAMVIP", "", "Com.Melnodex.Onboarding.Bam2.IBAMVIPInvoker")]
	public interface IBAMVIP : IJavaObject
	{
        #region View
        /// <summary>
        /// The invoker shares the Java name of the View contract. DoNotGenerateAcw stops the build
        /// from emitting a Java callable wrapper for it, because it only wraps objects that Java
        /// has already created.
        /// </summary>
        [Register("com/melnodex/onboarding/bam2/BAMVIP$View", DoNotGenerateAcw = true)]
        internal class IViewInvoker : Java.Lang.Object,
                                        IView
        {
            /// <summary>
            /// Global reference to the wrapped object's runtime class, not to the interface class.
            /// Every method ID below is looked up against it, and Dispose releases it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Turns a raw handle into an IView. The runtime either reuses an existing managed peer
            /// or builds an invoker, and transfer says whether the caller's reference is handed
            /// over.
            /// </summary>
            public static IView GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                // Resolves to the generic GetObject inherited from Java.Lang.Object, with IView as
                // the requested type.
                return GetObject<IView>(handle, transfer);
            }

            /// <summary>
            /// Runs as the argument to the base constructor, so a handle whose object does not
            /// implement the Java View interface is rejected before any wrapper state exists.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // java_class_ref is the interface class held by the static _members. The exception
                // message puts the object's actual Java class name beside the expected one.
                if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.bam2.BAMVIP.View"));
                // On success the same handle is returned unchanged and passed on to the base
                // constructor.
                return handle;
            }

            /// <summary>
            /// Releases the class reference first and the object handle afterwards, through the
            /// base.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // The guard keeps Dispose from deleting a reference that was never created or has
                // already been freed.
                if (this.class_ref != IntPtr.Zero)
                    Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroing the field means that a second Dispose skips the delete above instead of
                // freeing the same global reference twice.
                this.class_ref = IntPtr.Zero;
                // The base call runs whether or not a class reference existed, so the object
                // handle itself is still released.
                base.Dispose (disposing);
            }

			
			/// <summary>
			/// Validate runs first, and then the base takes the handle according to transfer. The
			/// class lookup in the body reads Handle, so it has to come after base construction.
			/// </summary>
			public IViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is only valid in the current JNI
				// frame, so it cannot be stored as it is.
				IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(Handle);
				// The global reference stays valid across threads and calls until Dispose deletes
				// it.
				this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
				// The local reference is freed immediately because the global reference now keeps
				// the class alive.
				Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
			}

			/// <summary>
			/// Delegate for Java-to-managed calls of onSendEventError. The connector named in
			/// IView's Register attribute builds it on first request, and later requests reuse it.
			/// </summary>
			static Delegate cb_onSendEventError;
			/// <summary>
			/// The runtime calls this connector when it registers native methods for a managed
			/// class that implements IView. The _JniMarshal_PP_V cast fixes the native shape as an
			/// environment pointer, a this pointer and a void result.
			/// </summary>
			static Delegate GetOnSendEventErrorHandler ()
			{
				if (cb_onSendEventError == null)
					cb_onSendEventError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSendEventError);
				// Later calls return the delegate built on the first call rather than wrapping the
				// method again.
				return cb_onSendEventError;
			}

			/// <summary>
			/// Entry point when Java calls onSendEventError on a managed implementer. The incoming
			/// reference belongs to the JNI frame, so it is wrapped with DoNotTransfer and is not
			/// released here.
			/// </summary>
			static void n_OnSendEventError (IntPtr jnienv, IntPtr native__this)
			{
				// The null-forgiving operator asserts that the peer lookup succeeds. The call
				// below would throw if it returned null.
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches through the interface, so the implementer's own method runs and not
				// the invoker's.
				__this.OnSendEventError ();
			}

			/// <summary>
			/// Method ID cached per invoker instance after its first use. Zero means the method has
			/// not been looked up yet.
			/// </summary>
			IntPtr id_onSendEventError;
			/// <summary>
			/// Calls the Java object's onSendEventError with the signature ()V, that is with no
			/// arguments and no result.
			/// </summary>
			public void OnSendEventError ()
			{
				// The lookup is lazy, so an invoker whose method is never called never pays for a
				// lookup.
				if (id_onSendEventError == IntPtr.Zero)
					id_onSendEventError = JNIEnv.GetMethodID (class_ref, "onSendEventError", "()V");
				// CallVoidMethod goes through the wrapped instance's Handle, which Dispose
				// invalidates. Calling this after disposal has no live object to call.
				JNIEnv.CallVoidMethod(Handle, id_onSendEventError);
			}

			/// <summary>
			/// Same connector, trampoline and lazy-ID pattern as onSendEventError, here for
			/// onSendEventOk.
			/// </summary>
			static Delegate cb_onSendEventOk;
			static Delegate GetOnSendEventOkHandler ()
			{
				if (cb_onSendEventOk == null)
					cb_onSendEventOk = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSendEventOk);
				return cb_onSendEventOk;
			}

			/// <summary>
			/// Java-to-managed path for onSendEventOk. It looks up the peer without taking
			/// ownership and then calls the interface method.
			/// </summary>
			static void n_OnSendEventOk (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IView __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSendEventOk ();
			}

			IntPtr id_onSendEventOk;
			/// <summary>
			/// Managed-to-Java call of onSendEventOk on the wrapped object, with no arguments.
			/// </summary>
			public void OnSendEventOk ()
			{
				if (id_onSendEventOk == IntPtr.Zero)
					id_onSendEventOk = JNIEnv.GetMethodID (class_ref, "onSendEventOk", "()V");
				JNIEnv.CallVoidMethod(Handle, id_onSendEventOk);
			}

			/// <summary>
			/// Class reference of the Java interface itself, owned by _members. Unlike class_ref,
			/// one reference is shared by all instances, and it is the class Validate tests
			/// against.
			/// </summary>
			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			/// <summary>
			/// Peer member table that the Java.Interop base uses for this type. It returns the
			/// static _members and not a per-instance table.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			/// <summary>
			/// ThresholdClass reports the per-instance runtime class, while ThresholdType below
			/// reports the invoker type registered in _members.
			/// </summary>
			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Static readonly, so type initialization builds it before any static member is used.
			/// This is why java_class_ref is available to Validate before the first constructor
			/// body runs.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/BAMVIP$View", typeof (IViewInvoker));
		}

		/// <summary>
		/// The third Register argument names the invoker that the runtime uses whenever a Java
		/// object has to be surfaced as IView and has no managed peer yet.
		/// </summary>
		[Register ("com/melnodex/onboarding/bam2/BAMVIP$View", "", "Com.Melnodex.Onboarding.Bam2.IBAMVIP/IViewInvoker")]
		public interface IView : IJavaObject
		{
			/// <summary>
			/// A connector string has the form handler method, colon, invoker type with '/' for
			/// nesting, comma, assembly. Renaming a Get...Handler method or the invoker breaks
			/// Java-to-managed dispatch for managed implementers.
			/// </summary>
			[Register ("onSendEventError", "()V", "GetOnSendEventErrorHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IViewInvoker, OnBoardingSDK")]
			void OnSendEventError ();

			/// <summary>
			/// The ()V signature must stay in step with the ID lookup in OnSendEventOk, or
			/// registration and calls would target different Java methods.
			/// </summary>
			[Register ("onSendEventOk", "()V", "GetOnSendEventOkHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IViewInvoker, OnBoardingSDK")]
			void OnSendEventOk ();
		}
        #endregion

        #region Presenter
        /// <summary>
        /// Same wrapper design as the View invoker. The Presenter contract adds object, enum-type
        /// and string arguments, and overloads that Java tells apart only by their signature.
        /// </summary>
        [Register("com/melnodex/onboarding/bam2/BAMVIP$Presenter", DoNotGenerateAcw = true)]
        internal class IPresenterInvoker : Java.Lang.Object,
                                        IPresenter
        {
            /// <summary>
            /// Per-instance runtime class reference, used for every Presenter method ID lookup and
            /// freed in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Wraps a handle as IPresenter and reuses a live managed peer when one exists.
            /// </summary>
            public static IPresenter GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IPresenter>(handle, transfer);
            }

            /// <summary>
            /// Throws InvalidCastException naming the Presenter interface when the handle's object
            /// does not implement it.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.bam2.BAMVIP.Presenter"));
                return handle;
            }

            /// <summary>
            /// The order matches the other invokers: the class reference is released first, then
            /// the base releases the object.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

			
			/// <summary>
			/// Each Presenter invoker takes its own global class reference, so many instances mean
			/// as many global references until each is disposed.
			/// </summary>
			public IPresenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(Handle);
				this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
				Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
			}

			/// <summary>
			/// Connector delegate for addCustomEvent. _JniMarshal_PPL_V adds one object reference
			/// parameter after the environment and this pointers.
			/// </summary>
			static Delegate cb_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			static Delegate GetAddCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_Handler ()
			{
				if (cb_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ == null)
					cb_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_);
				return cb_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			}

			/// <summary>
			/// Both handles arrive with DoNotTransfer because the JNI frame owns them. A zero
			/// native_e gives a null e, which is passed on unchanged.
			/// </summary>
			static void n_AddCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent>(native_e, JniHandleOwnership.DoNotTransfer);
				__this.AddCustomEvent (e);
			}

			IntPtr id_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			/// <summary>
			/// The single argument goes in a stack-allocated JValue array. It lives only until this
			/// method returns, which is long enough for the synchronous CallVoidMethod.
			/// </summary>
			public unsafe void AddCustomEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent e)
			{
				if (id_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ == IntPtr.Zero)
					id_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ = JNIEnv.GetMethodID (class_ref, "addCustomEvent", "(Lcom/melnodex/onboarding/bam2/entity/BAMEvent;)V");
				JValue* __args = stackalloc JValue [1];
				// A null event becomes Java null through IntPtr.Zero. Otherwise the peer's own
				// handle is passed without creating a new reference, so nothing has to be freed
				// afterwards.
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				JNIEnv.CallVoidMethod(Handle, id_addCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_, __args);
			}

			/// <summary>
			/// Connector for the Presenter's addEvent, whose two parameters need the
			/// _JniMarshal_PPLL_V shape.
			/// </summary>
			static Delegate cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
			static Delegate GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler ()
			{
				if (cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ == null)
					cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_);
				return cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
			}

			/// <summary>
			/// ObEvents is bound as a Java object type, not a C# enum, so it arrives as a handle
			/// and is wrapped. The description handle is copied into a managed string.
			/// </summary>
			static void n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e, IntPtr native_description)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents>(native_e, JniHandleOwnership.DoNotTransfer);
				string? description = JNIEnv.GetString (native_description, JniHandleOwnership.DoNotTransfer);
				__this.AddEvent (e, description);
			}

			IntPtr id_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_;
			/// <summary>
			/// The Java string is created as a local reference before the call and deleted right
			/// after it, so each call frees the one local reference it made.
			/// </summary>
			public unsafe void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents e, string? description)
			{
				if (id_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ == IntPtr.Zero)
					id_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V");
				IntPtr native_description = JNIEnv.NewString (description);
				// Slot order follows the signature: slot 0 holds the ObEvents handle and slot 1
				// holds the string. Swapping them would hand Java arguments of the wrong type.
				JValue* __args = stackalloc JValue [2];
				// The cast to Java.Lang.Object exposes Handle on the bound type. A null e is sent
				// as Java null.
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				__args [1] = new JValue (native_description);
				JNIEnv.CallVoidMethod (Handle, id_addEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_, __args);
				// Deleted only after CallVoidMethod returns. Freeing it earlier would hand Java an
				// invalid reference.
				JNIEnv.DeleteLocalRef (native_description);
			}

			/// <summary>
			/// First of two finish overloads. Every field and connector name carries its JNI
			/// signature so that the two do not collide.
			/// </summary>
			static Delegate cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			static Delegate GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler ()
			{
				if (cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == null)
					cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_);
				return cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			}

			/// <summary>
			/// The runtime reaches this trampoline for the Java finish overload that takes
			/// ObBamComponent, because the Register signature of the matching interface method
			/// names that type.
			/// </summary>
			static void n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_component)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var component = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent>(native_component, JniHandleOwnership.DoNotTransfer);
				__this.Finish (component);
			}

			IntPtr id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			/// <summary>
			/// The JNI signature names ObBamComponent, so this call reaches the Java finish
			/// overload for that type and never the ObScreen one.
			/// </summary>
			public unsafe void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent component)
			{
				if (id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == IntPtr.Zero)
					id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNIEnv.GetMethodID (class_ref, "finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V");
				JValue* __args = stackalloc JValue [1];
				// No new reference is made for the component, so there is nothing to delete after
				// the call.
				__args [0] = new JValue (component == null ? IntPtr.Zero : ((global::Java.Lang.Object) component).Handle);
				JNIEnv.CallVoidMethod(Handle, id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_, __args);
			}

			/// <summary>
			/// Connector for the ObScreen overload of finish, kept apart from the ObBamComponent
			/// one by its signature-suffixed name.
			/// </summary>
			static Delegate cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			static Delegate GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler ()
			{
				if (cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == null)
					cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_);
				return cb_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			}

			static void n_Finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screen)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var screen = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen>(native_screen, JniHandleOwnership.DoNotTransfer);
				__this.Finish (screen);
			}

			IntPtr id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			/// <summary>
			/// The ObScreen overload of finish. A null screen is sent as Java null.
			/// </summary>
			public unsafe void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen screen)
			{
				if (id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == IntPtr.Zero)
					id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNIEnv.GetMethodID (class_ref, "finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (screen == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen).Handle);
				JNIEnv.CallVoidMethod(Handle, id_finish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_, __args);
			}

			/// <summary>
			/// Connector for initialize, which takes a single string.
			/// </summary>
			static Delegate cb_initialize_Ljava_lang_String_;
			static Delegate GetInitialize_Ljava_lang_String_Handler ()
			{
				if (cb_initialize_Ljava_lang_String_ == null)
					cb_initialize_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Ljava_lang_String_);
				return cb_initialize_Ljava_lang_String_;
			}

			/// <summary>
			/// processID is declared nullable, so a Java null reaches Initialize as null without
			/// any check here.
			/// </summary>
			static void n_Initialize_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_processID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? processID = JNIEnv.GetString (native_processID, JniHandleOwnership.DoNotTransfer);
				__this.Initialize (processID);
			}

			IntPtr id_initialize_Ljava_lang_String_;
			/// <summary>
			/// Same create, call and delete order for the string argument as in AddEvent.
			/// </summary>
			public unsafe void Initialize (string? processID)
			{
				if (id_initialize_Ljava_lang_String_ == IntPtr.Zero)
					id_initialize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Ljava/lang/String;)V");
				IntPtr native_processID = JNIEnv.NewString (processID);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_processID);
				JNIEnv.CallVoidMethod(Handle, id_initialize_Ljava_lang_String_, __args);
				// Freed right after the call. Java keeps its own references if it stores the
				// string.
				JNIEnv.DeleteLocalRef (native_processID);
			}

			/// <summary>
			/// Connector for the start overload that takes ObBamComponent. Its pattern matches the
			/// finish connectors.
			/// </summary>
			static Delegate cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			static Delegate GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler ()
			{
				if (cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == null)
					cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_);
				return cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			}

			/// <summary>
			/// The component handle is borrowed from the JNI frame and wrapped without taking
			/// ownership.
			/// </summary>
			static void n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_component)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var component = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent>(native_component, JniHandleOwnership.DoNotTransfer);
				__this.Start (component);
			}

			IntPtr id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_;
			/// <summary>
			/// Looks up start with the ObBamComponent signature. The Java method name alone would
			/// not tell the two overloads apart.
			/// </summary>
			public unsafe void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent component)
			{
				if (id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ == IntPtr.Zero)
					id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (component == null ? IntPtr.Zero : ((global::Java.Lang.Object) component).Handle);
				JNIEnv.CallVoidMethod(Handle, id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_, __args);
			}

			/// <summary>
			/// Connector for the start overload that takes ObScreen.
			/// </summary>
			static Delegate cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			static Delegate GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler ()
			{
				if (cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == null)
					cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_);
				return cb_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			}

			static void n_Start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ (IntPtr jnienv, IntPtr native__this, IntPtr native_screen)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var screen = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen>(native_screen, JniHandleOwnership.DoNotTransfer);
				__this.Start (screen);
			}

			IntPtr id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_;
			/// <summary>
			/// Mirrors Start with ObBamComponent. Only the JNI signature in the ID lookup differs.
			/// </summary>
			public unsafe void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen screen)
			{
				if (id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ == IntPtr.Zero)
					id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_ = JNIEnv.GetMethodID (class_ref, "start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (screen == null ? IntPtr.Zero : ((global::Java.Lang.Object) screen).Handle);
				JNIEnv.CallVoidMethod(Handle, id_start_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_, __args);
			}

			/// <summary>
			/// Class of the Java Presenter interface, which Validate uses for its instance check.
			/// </summary>
			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Names the Presenter Java type. It must match the Register attribute above or
			/// Validate would test against the wrong class.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/BAMVIP$Presenter", typeof (IPresenterInvoker));
		}

		/// <summary>
		/// The nested Java type is written with '$', while the managed invoker path uses '/' to
		/// separate the outer interface from the nested class.
		/// </summary>
		[Register ("com/melnodex/onboarding/bam2/BAMVIP$Presenter", "", "Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker")]
		public interface IPresenter : IJavaObject
		{
			/// <summary>
			/// Handler strings end with the assembly name. Moving the invoker to another assembly
			/// without updating them breaks callback registration.
			/// </summary>
			[Register ("addCustomEvent", "(Lcom/melnodex/onboarding/bam2/entity/BAMEvent;)V", "GetAddCustomEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void AddCustomEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent e);

			[Register ("addEvent", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObEvents;Ljava/lang/String;)V", "GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_enums_ObEvents_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObEvents e, string? description);

			/// <summary>
			/// Both finish registrations share the Java name and differ only in signature. The
			/// managed overloads differ by parameter type in the same way.
			/// </summary>
			[Register ("finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", "GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent component);

			[Register ("finish", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", "GetFinish_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void Finish (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen screen);

			[Register ("initialize", "(Ljava/lang/String;)V", "GetInitialize_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void Initialize (string? processID);

			[Register ("start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObBamComponent;)V", "GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObBamComponent_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObBamComponent component);

			[Register ("start", "(Lcom/melnodex/onboarding/bam2/entity/enums/ObScreen;)V", "GetStart_Lcom_melnodex_onboarding_bam2_entity_enums_ObScreen_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IPresenterInvoker, OnBoardingSDK")]
			void Start (global::Com.Melnodex.Onboarding.Bam2.Entity.Enums.ObScreen screen);
		}
        #endregion

        #region Interactor
        /// <summary>
        /// Wraps the Interactor contract. Unlike the others, it has methods that return objects, a
        /// signature that starts with an int, and a nested OnFinish callback contract.
        /// </summary>
        [Register("com/melnodex/onboarding/bam2/BAMVIP$Interactor", DoNotGenerateAcw = true)]
        internal class IInteractorInvoker : Java.Lang.Object,
                                        IInteractor
        {
            /// <summary>
            /// Runtime class of the wrapped Interactor object, which every Interactor method ID is
            /// resolved against.
            /// </summary>
            IntPtr class_ref;

            public static IInteractor GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IInteractor>(handle, transfer);
            }

            /// <summary>
            /// Rejects handles whose object does not implement the Java Interactor interface.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.bam2.BAMVIP.Interactor"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

			
			/// <summary>
			/// Same construction order as the other invokers: validate, base construction, then the
			/// class reference.
			/// </summary>
			public IInteractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(Handle);
				this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
				Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
			}

			/// <summary>
			/// Connector for addComponent. _JniMarshal_PPILL_V means the environment, this, an int,
			/// two object references and a void result.
			/// </summary>
			static Delegate cb_addComponent_ILjava_lang_String_Ljava_lang_String_;
			static Delegate GetAddComponent_ILjava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_addComponent_ILjava_lang_String_Ljava_lang_String_ == null)
					cb_addComponent_ILjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_AddComponent_ILjava_lang_String_Ljava_lang_String_);
				return cb_addComponent_ILjava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// code arrives as a Java int by value, so only the two string handles need converting.
			/// </summary>
			static void n_AddComponent_ILjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, int code, IntPtr native_name, IntPtr native_spanID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
				string? spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer);
				__this.AddComponent (code, name, spanID);
			}

			IntPtr id_addComponent_ILjava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Both strings become local references before the call, and both are deleted after it.
			/// </summary>
			public unsafe void AddComponent (int code, string? name, string? spanID)
			{
				if (id_addComponent_ILjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_addComponent_ILjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addComponent", "(ILjava/lang/String;Ljava/lang/String;)V");
				IntPtr native_name = JNIEnv.NewString (name);
				IntPtr native_spanID = JNIEnv.NewString (spanID);
				// For AddComponent(3, "a", "b"), slot 0 holds the int 3, slot 1 the handle of "a"
				// and slot 2 the handle of "b", which is the order that
				// (ILjava/lang/String;Ljava/lang/String;) requires.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (code);
				__args [1] = new JValue (native_name);
				__args [2] = new JValue (native_spanID);
				JNIEnv.CallVoidMethod(Handle, id_addComponent_ILjava_lang_String_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_spanID);
			}

			/// <summary>
			/// The Interactor's addEvent takes a BAMEvent, while the Presenter's addEvent takes
			/// ObEvents and a string. Each invoker keeps its own fields, so they do not clash.
			/// </summary>
			static Delegate cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			static Delegate GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_Handler ()
			{
				if (cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ == null)
					cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_);
				return cb_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			}

			/// <summary>
			/// The event handle is borrowed, and a zero handle reaches AddEvent as null.
			/// </summary>
			static void n_AddEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var e = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent>(native_e, JniHandleOwnership.DoNotTransfer);
				__this.AddEvent (e);
			}

			IntPtr id_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_;
			/// <summary>
			/// Passes the event's existing handle, or Java null, with no reference to free
			/// afterwards.
			/// </summary>
			public unsafe void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent e)
			{
				if (id_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ == IntPtr.Zero)
					id_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_ = JNIEnv.GetMethodID (class_ref, "addEvent", "(Lcom/melnodex/onboarding/bam2/entity/BAMEvent;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (e == null ? IntPtr.Zero : ((global::Java.Lang.Object) e).Handle);
				JNIEnv.CallVoidMethod(Handle, id_addEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_, __args);
			}

			/// <summary>
			/// Connector for checkCurrentComponent. _JniMarshal_PP_L returns an object reference to
			/// Java.
			/// </summary>
			static Delegate cb_checkCurrentComponent;
			static Delegate GetCheckCurrentComponentHandler ()
			{
				if (cb_checkCurrentComponent == null)
					cb_checkCurrentComponent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CheckCurrentComponent);
				return cb_checkCurrentComponent;
			}

			/// <summary>
			/// The managed result is handed to Java as a new local reference, which becomes the
			/// Java method's return value.
			/// </summary>
			static IntPtr n_CheckCurrentComponent (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.CheckCurrentComponent ());
			}

			IntPtr id_checkCurrentComponent;
			/// <summary>
			/// CallObjectMethod returns a local reference. TransferLocalRef gives it to GetObject,
			/// which takes ownership, so nothing here deletes it. A Java null result gives null,
			/// hence the nullable return type.
			/// </summary>
			public global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? CheckCurrentComponent ()
			{
				if (id_checkCurrentComponent == IntPtr.Zero)
					id_checkCurrentComponent = JNIEnv.GetMethodID (class_ref, "checkCurrentComponent", "()Lcom/melnodex/onboarding/bam2/entity/BAMComponent;");
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent>(JNIEnv.CallObjectMethod(Handle, id_checkCurrentComponent), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Connector for closeComponent, which takes a single string.
			/// </summary>
			static Delegate cb_closeComponent_Ljava_lang_String_;
			static Delegate GetCloseComponent_Ljava_lang_String_Handler ()
			{
				if (cb_closeComponent_Ljava_lang_String_ == null)
					cb_closeComponent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseComponent_Ljava_lang_String_);
				return cb_closeComponent_Ljava_lang_String_;
			}

			/// <summary>
			/// spanID is copied out of the borrowed handle before dispatch.
			/// </summary>
			static void n_CloseComponent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer);
				__this.CloseComponent (spanID);
			}

			IntPtr id_closeComponent_Ljava_lang_String_;
			/// <summary>
			/// Builds a local Java string from spanID, calls closeComponent, then frees the string.
			/// </summary>
			public unsafe void CloseComponent (string? spanID)
			{
				if (id_closeComponent_Ljava_lang_String_ == IntPtr.Zero)
					id_closeComponent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "closeComponent", "(Ljava/lang/String;)V");
				IntPtr native_spanID = JNIEnv.NewString (spanID);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_spanID);
				JNIEnv.CallVoidMethod(Handle, id_closeComponent_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_spanID);
			}

			/// <summary>
			/// Connector for closeEvents, which has the same shape as closeComponent.
			/// </summary>
			static Delegate cb_closeEvents_Ljava_lang_String_;
			static Delegate GetCloseEvents_Ljava_lang_String_Handler ()
			{
				if (cb_closeEvents_Ljava_lang_String_ == null)
					cb_closeEvents_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_CloseEvents_Ljava_lang_String_);
				return cb_closeEvents_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the borrowed spanID handle to a managed string and calls CloseEvents on the
			/// peer.
			/// </summary>
			static void n_CloseEvents_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer);
				__this.CloseEvents (spanID);
			}

			IntPtr id_closeEvents_Ljava_lang_String_;
			/// <summary>
			/// Same string lifetime as CloseComponent: create, call, delete.
			/// </summary>
			public unsafe void CloseEvents (string? spanID)
			{
				if (id_closeEvents_Ljava_lang_String_ == IntPtr.Zero)
					id_closeEvents_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "closeEvents", "(Ljava/lang/String;)V");
				IntPtr native_spanID = JNIEnv.NewString (spanID);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_spanID);
				JNIEnv.CallVoidMethod(Handle, id_closeEvents_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_spanID);
			}

			/// <summary>
			/// Connector for getComponentBySourceId. _JniMarshal_PPI_L takes an int and returns an
			/// object reference.
			/// </summary>
			static Delegate cb_getComponentBySourceId_I;
			static Delegate GetGetComponentBySourceId_IHandler ()
			{
				if (cb_getComponentBySourceId_I == null)
					cb_getComponentBySourceId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_GetComponentBySourceId_I);
				return cb_getComponentBySourceId_I;
			}

			/// <summary>
			/// The int needs no conversion. The returned component is handed back to Java as a new
			/// local reference.
			/// </summary>
			static IntPtr n_GetComponentBySourceId_I (IntPtr jnienv, IntPtr native__this, int sourceID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.GetComponentBySourceId (sourceID));
			}

			IntPtr id_getComponentBySourceId_I;
			/// <summary>
			/// The int goes straight into the JValue slot, so no reference needs freeing. The
			/// result follows the same TransferLocalRef rule as CheckCurrentComponent.
			/// </summary>
			public unsafe global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? GetComponentBySourceId (int sourceID)
			{
				if (id_getComponentBySourceId_I == IntPtr.Zero)
					id_getComponentBySourceId_I = JNIEnv.GetMethodID (class_ref, "getComponentBySourceId", "(I)Lcom/melnodex/onboarding/bam2/entity/BAMComponent;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (sourceID);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent>(JNIEnv.CallObjectMethod(Handle, id_getComponentBySourceId_I, __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Connector for getComponentBySpanID: a string goes in and an object reference comes
			/// out.
			/// </summary>
			static Delegate cb_getComponentBySpanID_Ljava_lang_String_;
			static Delegate GetGetComponentBySpanID_Ljava_lang_String_Handler ()
			{
				if (cb_getComponentBySpanID_Ljava_lang_String_ == null)
					cb_getComponentBySpanID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetComponentBySpanID_Ljava_lang_String_);
				return cb_getComponentBySpanID_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the spanID handle, calls the implementer, and hands the result to Java as a
			/// new local reference.
			/// </summary>
			static IntPtr n_GetComponentBySpanID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_spanID)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? spanID = JNIEnv.GetString (native_spanID, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.GetComponentBySpanID (spanID));
			}

			IntPtr id_getComponentBySpanID_Ljava_lang_String_;
			/// <summary>
			/// The result is held in __ret so that the string's local reference can be freed after
			/// the call and before returning. Returning straight from the GetObject line would skip
			/// the DeleteLocalRef.
			/// </summary>
			public unsafe global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? GetComponentBySpanID (string? spanID)
			{
				if (id_getComponentBySpanID_Ljava_lang_String_ == IntPtr.Zero)
					id_getComponentBySpanID_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getComponentBySpanID", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/BAMComponent;");
				IntPtr native_spanID = JNIEnv.NewString (spanID);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_spanID);
				var __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent>(JNIEnv.CallObjectMethod(Handle, id_getComponentBySpanID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_spanID);
				return __ret;
			}

			/// <summary>
			/// Connector for sendEvents, which has neither arguments nor result.
			/// </summary>
			static Delegate cb_sendEvents;
			static Delegate GetSendEventsHandler ()
			{
				if (cb_sendEvents == null)
					cb_sendEvents = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SendEvents);
				return cb_sendEvents;
			}

			/// <summary>
			/// Looks up the managed peer without taking ownership and calls SendEvents.
			/// </summary>
			static void n_SendEvents (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SendEvents ();
			}

			IntPtr id_sendEvents;
			/// <summary>
			/// Takes no arguments and returns nothing, so only the cached method ID is needed.
			/// </summary>
			public void SendEvents ()
			{
				if (id_sendEvents == IntPtr.Zero)
					id_sendEvents = JNIEnv.GetMethodID (class_ref, "sendEvents", "()V");
				JNIEnv.CallVoidMethod(Handle, id_sendEvents);
			}

			/// <summary>
			/// Interface class of the Java Interactor type, taken from _members.
			/// </summary>
			static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass => class_ref;

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType => _members.ManagedPeerType;

			/// <summary>
			/// Names the Interactor Java type. The name must match this invoker's Register
			/// attribute.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/BAMVIP$Interactor", typeof (IInteractorInvoker));
		}

		/// <summary>
		/// The interface nests IOnFinish, so OnFinish's managed path runs through IInteractor, as
		/// its connector strings show.
		/// </summary>
		[Register ("com/melnodex/onboarding/bam2/BAMVIP$Interactor", "", "Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker")]
		public interface IInteractor : IJavaObject
		{
			[Register ("addComponent", "(ILjava/lang/String;Ljava/lang/String;)V", "GetAddComponent_ILjava_lang_String_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			void AddComponent (int code, string? name, string? spanID);

			[Register ("addEvent", "(Lcom/melnodex/onboarding/bam2/entity/BAMEvent;)V", "GetAddEvent_Lcom_melnodex_onboarding_bam2_entity_BAMEvent_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			void AddEvent (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMEvent e);

			/// <summary>
			/// The return signature names BAMComponent. The invoker maps a Java null result to a
			/// null managed value.
			/// </summary>
			[Register ("checkCurrentComponent", "()Lcom/melnodex/onboarding/bam2/entity/BAMComponent;", "GetCheckCurrentComponentHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? CheckCurrentComponent ();

			[Register ("closeComponent", "(Ljava/lang/String;)V", "GetCloseComponent_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			void CloseComponent (string? spanID);

			[Register ("closeEvents", "(Ljava/lang/String;)V", "GetCloseEvents_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			void CloseEvents (string? spanID);

			[Register ("getComponentBySourceId", "(I)Lcom/melnodex/onboarding/bam2/entity/BAMComponent;", "GetGetComponentBySourceId_IHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? GetComponentBySourceId (int sourceID);

			[Register ("getComponentBySpanID", "(Ljava/lang/String;)Lcom/melnodex/onboarding/bam2/entity/BAMComponent;", "GetGetComponentBySpanID_Ljava_lang_String_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			global::Com.Melnodex.Onboarding.Bam2.Entity.BAMComponent? GetComponentBySpanID (string? spanID);

			[Register ("sendEvents", "()V", "GetSendEventsHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractorInvoker, OnBoardingSDK")]
			void SendEvents ();

			#region Interactor.OnFinish
            /// <summary>
            /// The Java binary name uses '$' twice because OnFinish is nested inside Interactor,
            /// which is nested inside the outer type. On the managed side the invoker is nested in
            /// IInteractor, so its connector strings use two '/' separators.
            /// </summary>
            [Register ("com/melnodex/onboarding/bam2/BAMVIP$Interactor$OnFinish", DoNotGenerateAcw=true)]
            internal class IOnFinishInvoker : Java.Lang.Object,
                                            IOnFinish
            {
                /// <summary>
                /// Runtime class of the wrapped OnFinish object, freed in Dispose like the other
                /// invokers.
                /// </summary>
                IntPtr class_ref;

                public static IOnFinish GetObject(IntPtr handle, JniHandleOwnership transfer)
                {
                    return GetObject<IOnFinish>(handle, transfer);
                }

                /// <summary>
                /// Rejects handles whose object does not implement the Java OnFinish interface,
                /// naming that interface in the error.
                /// </summary>
                static IntPtr Validate (IntPtr handle)
                {
                    if (!Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                        throw new InvalidCastException(string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                                Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.bam2.BAMVIP.Interactor.OnFinish"));
                    return handle;
                }

                protected override void Dispose (bool disposing)
                {
                    if (this.class_ref != IntPtr.Zero)
                        Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                    this.class_ref = IntPtr.Zero;
                    base.Dispose (disposing);
                }

                /// <summary>
                /// Validates the handle, lets the base take it, then promotes the object's class to
                /// a global reference.
                /// </summary>
                public IOnFinishInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
                {
                    IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(Handle);
                    this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
                    Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
                }

                /// <summary>
                /// This onSendEventError takes a BAMRequest, unlike the View's onSendEventError,
                /// which takes no parameters. The field name carries the signature so both can
                /// exist.
                /// </summary>
                static Delegate cb_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_;
                static Delegate GetOnSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_Handler ()
                {
                    if (cb_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_ == null)
                        cb_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_);
                    return cb_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_;
                }

                /// <summary>
                /// The request handle belongs to the JNI frame, so it is wrapped with DoNotTransfer
                /// and may be null.
                /// </summary>
                static void n_OnSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_request)
                {
                    global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor.IOnFinish __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor.IOnFinish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    var request = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Entity.BAMRequest>(native_request, JniHandleOwnership.DoNotTransfer);
                    __this.OnSendEventError (request);
                }

                IntPtr id_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_;
                /// <summary>
                /// Passes the request's handle, or Java null, to the Java onSendEventError that
                /// takes a BAMRequest.
                /// </summary>
                public unsafe void OnSendEventError (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMRequest request)
                {
                    if (id_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_ == IntPtr.Zero)
                        id_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_ = JNIEnv.GetMethodID (class_ref, "onSendEventError", "(Lcom/melnodex/onboarding/bam2/entity/BAMRequest;)V");
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (request == null ? IntPtr.Zero : ((global::Java.Lang.Object) request).Handle);
                    JNIEnv.CallVoidMethod(Handle, id_onSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_, __args);
                }

                /// <summary>
                /// This field has the same name as one in the View invoker, but each invoker class
                /// has its own static field, so the two delegates stay separate.
                /// </summary>
                static Delegate cb_onSendEventOk;
                static Delegate GetOnSendEventOkHandler ()
                {
                    if (cb_onSendEventOk == null)
                        cb_onSendEventOk = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSendEventOk);
                    return cb_onSendEventOk;
                }

                /// <summary>
                /// Java-to-managed path for OnFinish's onSendEventOk. The peer is borrowed and not
                /// owned.
                /// </summary>
                static void n_OnSendEventOk (IntPtr jnienv, IntPtr native__this)
                {
                    global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor.IOnFinish __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.IBAMVIP.IInteractor.IOnFinish> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                    __this.OnSendEventOk ();
                }

                IntPtr id_onSendEventOk;
                /// <summary>
                /// Calls the parameterless onSendEventOk on the wrapped OnFinish object, using the
                /// ID cached after its first use.
                /// </summary>
                public void OnSendEventOk ()
                {
                    if (id_onSendEventOk == IntPtr.Zero)
                        id_onSendEventOk = JNIEnv.GetMethodID (class_ref, "onSendEventOk", "()V");
                    JNIEnv.CallVoidMethod(Handle, id_onSendEventOk);
                }

                /// <summary>
                /// Interface class of the nested Java OnFinish type, used by Validate.
                /// </summary>
                static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override IntPtr ThresholdClass => class_ref;

                [DebuggerBrowsable (DebuggerBrowsableState.Never)]
                [EditorBrowsable (EditorBrowsableState.Never)]
                protected override global::System.Type ThresholdType => _members.ManagedPeerType;

                /// <summary>
                /// Its Java name must match the '$'-nested form in this invoker's Register
                /// attribute.
                /// </summary>
                static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/bam2/BAMVIP$Interactor$OnFinish", typeof (IOnFinishInvoker));
            }

            /// <summary>
            /// The third argument names the nested invoker path that the runtime uses to wrap Java
            /// OnFinish objects that have no managed peer.
            /// </summary>
            [Register ("com/melnodex/onboarding/bam2/BAMVIP$Interactor$OnFinish", "", "Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractor/IOnFinishInvoker")]
			public interface IOnFinish : IJavaObject
			{
				/// <summary>
				/// The BAMRequest signature here is what separates this callback from the View's
				/// parameterless one when native methods are registered.
				/// </summary>
				[Register ("onSendEventError", "(Lcom/melnodex/onboarding/bam2/entity/BAMRequest;)V", "GetOnSendEventError_Lcom_melnodex_onboarding_bam2_entity_BAMRequest_Handler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractor/IOnFinishInvoker, OnBoardingSDK")]
				void OnSendEventError (global::Com.Melnodex.Onboarding.Bam2.Entity.BAMRequest request);

				[Register ("onSendEventOk", "()V", "GetOnSendEventOkHandler:Com.Melnodex.Onboarding.Bam2.IBAMVIP/IInteractor/IOnFinishInvoker, OnBoardingSDK")]
				void OnSendEventOk ();
			}
            #endregion
        }
        #endregion
    }
}
