/*
 * Binds a Java NFC document-reading interface and its nested result listener to .NET through JNI.
 * INFCInteractor declares four operations that take a scuba CardService or a jmrtd
 * PassportService. IFinishListener declares eight callbacks: an error with an int code and a
 * success with a result object for each of access control, chip authentication, facial image and
 * personal data. IFinishListenerInvoker lets managed code call a listener that lives in Java, and
 * its static n_ methods carry calls arriving from Java onto a managed listener.
 * IFinishListenerImplementor goes the other way, as a Java-visible peer that raises one
 * EventHandler per callback with a matching EventArgs class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Interactor {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/interface[@name='NFCInteractor']"
	[Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractor", "", "Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractorInvoker")]
	public interface INFCInteractor : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// <para>Execute <c>BAC</c> or <c>PACE</c> depending on support and data available. </para>
		/// </summary>
		/// <param name="cs">This indicates the configuration of the device to be queried, connected and supporting nfc. </param>
		/// <param name="nfcbacKey">This indicates the BAC key required for the interaction in the reading. </param>
		/// <java-name>
		/// doAccessControl
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey" +
		";)V", "GetDoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractorInvoker, OnBoardingSDK")]
		void DoAccessControl (global::Net.SF.Scuba.Smartcards.CardService cs, global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey nfcbacKey);
		/// <summary>
		/// <para>Execute chip authentication to validate chip integrity. </para>
		/// </summary>
		/// <param name="passportService">This indicates the service to which requests are connected once support is obtained. </param>
		/// <java-name>
		/// doChipAuthentication
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("doChipAuthentication", "(Lorg/jmrtd/PassportService;)V", "GetDoChipAuthentication_Lorg_jmrtd_PassportService_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractorInvoker, OnBoardingSDK")]
		void DoChipAuthentication (global::Org.Jmrtd.PassportService passportService);
		/// <summary>
		/// <para>Perform image capture from user document </para>
		/// </summary>
		/// <param name="passportService">This indicates the service to which requests are connected once support is obtained. </param>
		/// <java-name>
		/// doFacialImage
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("doFacialImage", "(Lorg/jmrtd/PassportService;)V", "GetDoFacialImage_Lorg_jmrtd_PassportService_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractorInvoker, OnBoardingSDK")]
		void DoFacialImage (global::Org.Jmrtd.PassportService passportService);
		/// <summary>
		/// <para>Extract all data from user connected to chip </para>
		/// </summary>
		/// <param name="passportService">This indicates the service to which requests are connected once support is obtained. </param>
		/// <java-name>
		/// doPersonalData
		/// </java-name>
		[global::Android.Runtime.RegisterAttribute ("doPersonalData", "(Lorg/jmrtd/PassportService;)V", "GetDoPersonalData_Lorg_jmrtd_PassportService_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractorInvoker, OnBoardingSDK")]
		void DoPersonalData (global::Org.Jmrtd.PassportService passportService);
		/// <summary>
		/// Managed proxy for a Java object that implements NFCInteractor$FinishListener. Each
		/// public method forwards to the Java method of the same name through JNI. Each static n_
		/// method receives a call from Java and hands it to whatever managed IFinishListener owns
		/// the target handle.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener", DoNotGenerateAcw=true)]
		internal class IFinishListenerInvoker : global::Java.Lang.Object, IFinishListener {
			/// <summary>
			/// Global JNI reference to the runtime class of the wrapped Java object, not the
			/// interface class. It is set in the constructor and released in Dispose, and every
			/// method ID below is resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Handle of the Java listener interface class, taken from the static _members table.
			/// Validate uses it to check that an incoming object implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Exposes the static member table so the Java.Lang.Object base can resolve the Java
			/// type behind this peer.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The base class reads this to learn the Java class of this peer; it returns the
			/// concrete class held in class_ref rather than the interface.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Managed type paired with ThresholdClass, read from the same member table as
			/// JniPeerMembers.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a raw JNI handle as an IFinishListener, reusing an existing managed peer when
			/// one is registered. The transfer argument decides whether the wrapper takes over the
			/// reference.
			/// </summary>
			public static IFinishListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (handle, transfer);
			}

			/// <summary>
			/// Returns the handle unchanged when its Java object implements FinishListener, and
			/// throws InvalidCastException otherwise. The message names the object's actual Java
			/// class and the expected interface.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.interactor.NFCInteractor.FinishListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before the base releases the object handle.
			/// Zeroing class_ref makes a second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs inside the base initializer, so a handle of the wrong Java type throws
			/// before any peer is created or registered.
			/// </summary>
			public IFinishListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid for the current
				// JNI frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoting the class to a global reference keeps it usable from later calls on
				// other frames and threads.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists; freeing it
				// keeps the JNI local reference table from filling.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed path of onAccessControlError. It is static,
			/// so a single delegate serves every instance and stays reachable while Java may call
			/// it.
			/// </summary>
			static Delegate cb_onAccessControlError_I;
#pragma warning disable 0169
			/// <summary>
			/// Named in the connector string of OnAccessControlError's RegisterAttribute, the
			/// runtime calls this when binding the native method. It creates the delegate on first
			/// use and returns the cached one afterwards.
			/// </summary>
			static Delegate GetOnAccessControlError_IHandler ()
			{
				if (cb_onAccessControlError_I == null)
					cb_onAccessControlError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnAccessControlError_I);
				return cb_onAccessControlError_I;
			}

			/// <summary>
			/// Entry point for a Java call. It finds the managed listener behind native__this
			/// without taking ownership of that reference, then calls its OnAccessControlError with
			/// the int passed through unchanged.
			/// </summary>
			static void n_OnAccessControlError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAccessControlError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onAccessControlError. Zero means it has not been looked up; it is per
			/// instance because it depends on this instance's class_ref.
			/// </summary>
			IntPtr id_onAccessControlError_I;
			/// <summary>
			/// Calls the Java onAccessControlError on the wrapped object. The method ID is looked
			/// up once with signature (I)V and reused on later calls.
			/// </summary>
			public unsafe void OnAccessControlError (int errorCode)
			{
				if (id_onAccessControlError_I == IntPtr.Zero)
					id_onAccessControlError_I = JNIEnv.GetMethodID (class_ref, "onAccessControlError", "(I)V");
				// One JValue slot per parameter in the JNI signature, allocated on the stack and
				// gone when the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (errorCode);
				JNIEnv.CallVoidMethod  (Handle, id_onAccessControlError_I, __args);
			}

			/// <summary>
			/// Cached delegate for onAccessControlFinish, whose marshal type takes the two JNI
			/// pointers, a bool and an object reference.
			/// </summary>
			static Delegate cb_onAccessControlFinish_ZLorg_jmrtd_PassportService_;
#pragma warning disable 0169
			/// <summary>
			/// Returns the onAccessControlFinish delegate, creating it on first call as with the
			/// other handler getters.
			/// </summary>
			static Delegate GetOnAccessControlFinish_ZLorg_jmrtd_PassportService_Handler ()
			{
				if (cb_onAccessControlFinish_ZLorg_jmrtd_PassportService_ == null)
					cb_onAccessControlFinish_ZLorg_jmrtd_PassportService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_OnAccessControlFinish_ZLorg_jmrtd_PassportService_);
				return cb_onAccessControlFinish_ZLorg_jmrtd_PassportService_;
			}

			/// <summary>
			/// Receives result and a raw PassportService handle from Java and wraps the handle
			/// before calling the managed listener.
			/// </summary>
			static void n_OnAccessControlFinish_ZLorg_jmrtd_PassportService_ (IntPtr jnienv, IntPtr native__this, bool result, IntPtr native_passportService)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The handle is wrapped without taking ownership. The later ! only silences the
				// nullable warning and performs no check, so a null from Java reaches the listener
				// as null.
				global::Org.Jmrtd.PassportService? passportService = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.PassportService> (native_passportService, JniHandleOwnership.DoNotTransfer);
				__this.OnAccessControlFinish (result, passportService!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onAccessControlFinish; zero means not yet resolved.
			/// </summary>
			IntPtr id_onAccessControlFinish_ZLorg_jmrtd_PassportService_;
			/// <summary>
			/// Forwards both arguments to the Java onAccessControlFinish. The signature
			/// (ZLorg/jmrtd/PassportService;)V gives two slots: the boolean first, then the object
			/// handle.
			/// </summary>
			public unsafe void OnAccessControlFinish (bool result, global::Org.Jmrtd.PassportService passportService)
			{
				if (id_onAccessControlFinish_ZLorg_jmrtd_PassportService_ == IntPtr.Zero)
					id_onAccessControlFinish_ZLorg_jmrtd_PassportService_ = JNIEnv.GetMethodID (class_ref, "onAccessControlFinish", "(ZLorg/jmrtd/PassportService;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (result);
				// A null passportService is sent as IntPtr.Zero, which Java sees as null.
				// Otherwise the peer's existing handle is passed and no new reference is created.
				__args [1] = new JValue (passportService == null ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onAccessControlFinish_ZLorg_jmrtd_PassportService_, __args);
			}

			/// <summary>
			/// Cached delegate for onChipAuthenticationError, built from the same pointer, pointer,
			/// int marshal shape as onAccessControlError.
			/// </summary>
			static Delegate cb_onChipAuthenticationError_I;
#pragma warning disable 0169
			static Delegate GetOnChipAuthenticationError_IHandler ()
			{
				if (cb_onChipAuthenticationError_I == null)
					cb_onChipAuthenticationError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnChipAuthenticationError_I);
				return cb_onChipAuthenticationError_I;
			}

			/// <summary>
			/// Looks up the managed listener for the Java target and passes the error code straight
			/// to OnChipAuthenticationError.
			/// </summary>
			static void n_OnChipAuthenticationError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnChipAuthenticationError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onChipAuthenticationError, filled on first call.
			/// </summary>
			IntPtr id_onChipAuthenticationError_I;
			public unsafe void OnChipAuthenticationError (int errorCode)
			{
				if (id_onChipAuthenticationError_I == IntPtr.Zero)
					id_onChipAuthenticationError_I = JNIEnv.GetMethodID (class_ref, "onChipAuthenticationError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (errorCode);
				JNIEnv.CallVoidMethod  (Handle, id_onChipAuthenticationError_I, __args);
			}

			/// <summary>
			/// Cached delegate for onChipAuthenticationSucess, which receives one object reference
			/// after the two JNI pointers.
			/// </summary>
			static Delegate cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
#pragma warning disable 0169
			static Delegate GetOnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_Handler ()
			{
				if (cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ == null)
					cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_);
				return cb_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
			}

			/// <summary>
			/// Wraps the incoming ChipAuthenticationResult handle without taking ownership and
			/// hands it to the managed listener. A null handle passes through as null.
			/// </summary>
			static void n_OnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_chipAuthenticationResult)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Jmrtd.ChipAuthenticationResult? chipAuthenticationResult = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.ChipAuthenticationResult> (native_chipAuthenticationResult, JniHandleOwnership.DoNotTransfer);
				__this.OnChipAuthenticationSucess (chipAuthenticationResult!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onChipAuthenticationSucess.
			/// </summary>
			IntPtr id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_;
			public unsafe void OnChipAuthenticationSucess (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult)
			{
				if (id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ == IntPtr.Zero)
					id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_ = JNIEnv.GetMethodID (class_ref, "onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V");
				JValue* __args = stackalloc JValue [1];
				// Packs the result object as its JNI handle, or IntPtr.Zero when it is null, into
				// the single argument slot.
				__args [0] = new JValue (chipAuthenticationResult == null ? IntPtr.Zero : ((global::Java.Lang.Object) chipAuthenticationResult).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_, __args);
			}

			/// <summary>
			/// Cached delegate for onFacialError, which follows the int-only error pattern.
			/// </summary>
			static Delegate cb_onFacialError_I;
#pragma warning disable 0169
			static Delegate GetOnFacialError_IHandler ()
			{
				if (cb_onFacialError_I == null)
					cb_onFacialError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnFacialError_I);
				return cb_onFacialError_I;
			}

			/// <summary>
			/// Dispatches a Java onFacialError call to the managed listener with the same error
			/// code.
			/// </summary>
			static void n_OnFacialError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnFacialError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onFacialError, resolved with signature (I)V.
			/// </summary>
			IntPtr id_onFacialError_I;
			public unsafe void OnFacialError (int errorCode)
			{
				if (id_onFacialError_I == IntPtr.Zero)
					id_onFacialError_I = JNIEnv.GetMethodID (class_ref, "onFacialError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (errorCode);
				JNIEnv.CallVoidMethod  (Handle, id_onFacialError_I, __args);
			}

			/// <summary>
			/// Cached delegate for onFacialSucess, which carries one NFCPhotoFacial object
			/// reference.
			/// </summary>
			static Delegate cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
#pragma warning disable 0169
			static Delegate GetOnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_Handler ()
			{
				if (cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ == null)
					cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_);
				return cb_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
			}

			/// <summary>
			/// Wraps the NFCPhotoFacial handle coming from Java and calls OnFacialSucess on the
			/// managed listener. Java null arrives as null.
			/// </summary>
			static void n_OnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nfcPhotoFacial)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial? nfcPhotoFacial = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial> (native_nfcPhotoFacial, JniHandleOwnership.DoNotTransfer);
				__this.OnFacialSucess (nfcPhotoFacial!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onFacialSucess. The lookup uses the full
			/// NFCPhotoFacial class path in its signature.
			/// </summary>
			IntPtr id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_;
			public unsafe void OnFacialSucess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial)
			{
				if (id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ == IntPtr.Zero)
					id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_ = JNIEnv.GetMethodID (class_ref, "onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (nfcPhotoFacial == null ? IntPtr.Zero : ((global::Java.Lang.Object) nfcPhotoFacial).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_, __args);
			}

			/// <summary>
			/// Cached delegate for onPersonalDataError, the last of the four int-only error
			/// callbacks.
			/// </summary>
			static Delegate cb_onPersonalDataError_I;
#pragma warning disable 0169
			static Delegate GetOnPersonalDataError_IHandler ()
			{
				if (cb_onPersonalDataError_I == null)
					cb_onPersonalDataError_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnPersonalDataError_I);
				return cb_onPersonalDataError_I;
			}

			/// <summary>
			/// Passes the error code from a Java onPersonalDataError call to the managed listener.
			/// </summary>
			static void n_OnPersonalDataError_I (IntPtr jnienv, IntPtr native__this, int errorCode)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnPersonalDataError (errorCode);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onPersonalDataError.
			/// </summary>
			IntPtr id_onPersonalDataError_I;
			public unsafe void OnPersonalDataError (int errorCode)
			{
				if (id_onPersonalDataError_I == IntPtr.Zero)
					id_onPersonalDataError_I = JNIEnv.GetMethodID (class_ref, "onPersonalDataError", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (errorCode);
				JNIEnv.CallVoidMethod  (Handle, id_onPersonalDataError_I, __args);
			}

			/// <summary>
			/// Cached delegate for onPersonalDataSuccess, which carries one NFCPersonalData object
			/// reference.
			/// </summary>
			static Delegate cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
#pragma warning disable 0169
			static Delegate GetOnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_Handler ()
			{
				if (cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ == null)
					cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_);
				return cb_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
			}

			/// <summary>
			/// Wraps the NFCPersonalData handle without taking ownership and forwards it to the
			/// managed listener.
			/// </summary>
			static void n_OnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nfcPersonalData)
			{
				global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor.IFinishListener __this = global::Java.Lang.Object.GetObject<INFCInteractor.IFinishListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData? nfcPersonalData = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData> (native_nfcPersonalData, JniHandleOwnership.DoNotTransfer);
				__this.OnPersonalDataSuccess (nfcPersonalData!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance method ID cache for onPersonalDataSuccess. Like the others it is
			/// cleared only by discarding the instance.
			/// </summary>
			IntPtr id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_;
			public unsafe void OnPersonalDataSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData)
			{
				if (id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ == IntPtr.Zero)
					id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_ = JNIEnv.GetMethodID (class_ref, "onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (nfcPersonalData == null ? IntPtr.Zero : ((global::Java.Lang.Object) nfcPersonalData).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_, __args);
			}

			/// <summary>
			/// Member table tied to the Java listener interface name. java_class_ref,
			/// JniPeerMembers and ThresholdType all read from it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener", typeof (IFinishListenerInvoker));
		}

		/// <summary>
		/// Carries the int code of an onAccessControlError callback to event subscribers. It is set
		/// once in the constructor and read-only afterwards.
		/// </summary>
		public class AccessControlErrorEventArgs : global::System.EventArgs {

			public AccessControlErrorEventArgs (int errorCode)
			{
				this.errorCode = errorCode;
			}

			int errorCode;
			public int ErrorCode {
				get { return errorCode; }
			}
		}

		/// <summary>
		/// Holds both onAccessControlFinish arguments. The PassportService reference is stored as
		/// given and may be null.
		/// </summary>
		public class AccessControlFinishEventArgs : global::System.EventArgs {

			public AccessControlFinishEventArgs (bool result, global::Org.Jmrtd.PassportService passportService)
			{
				this.result = result;
				this.passportService = passportService;
			}

			bool result;
			public bool Result {
				get { return result; }
			}

			global::Org.Jmrtd.PassportService passportService;
			public global::Org.Jmrtd.PassportService PassportService {
				get { return passportService; }
			}
		}

		/// <summary>
		/// Carries the int code of an onChipAuthenticationError callback, read-only after
		/// construction.
		/// </summary>
		public class ChipAuthenticationErrorEventArgs : global::System.EventArgs {

			public ChipAuthenticationErrorEventArgs (int errorCode)
			{
				this.errorCode = errorCode;
			}

			int errorCode;
			public int ErrorCode {
				get { return errorCode; }
			}
		}

		/// <summary>
		/// Wraps the ChipAuthenticationResult from onChipAuthenticationSucess as passed in, with no
		/// null check.
		/// </summary>
		public class ChipAuthenticationSucessEventArgs : global::System.EventArgs {

			public ChipAuthenticationSucessEventArgs (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult)
			{
				this.chipAuthenticationResult = chipAuthenticationResult;
			}

			global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult;
			public global::Org.Jmrtd.ChipAuthenticationResult ChipAuthenticationResult {
				get { return chipAuthenticationResult; }
			}
		}

		/// <summary>
		/// Carries the int code of an onFacialError callback, read-only after construction.
		/// </summary>
		public class FacialErrorEventArgs : global::System.EventArgs {

			public FacialErrorEventArgs (int errorCode)
			{
				this.errorCode = errorCode;
			}

			int errorCode;
			public int ErrorCode {
				get { return errorCode; }
			}
		}

		/// <summary>
		/// Wraps the NFCPhotoFacial object delivered by onFacialSucess, stored unchecked.
		/// </summary>
		public class FacialSucessEventArgs : global::System.EventArgs {

			public FacialSucessEventArgs (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial)
			{
				this.nfcPhotoFacial = nfcPhotoFacial;
			}

			global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial;
			public global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial NfcPhotoFacial {
				get { return nfcPhotoFacial; }
			}
		}

		/// <summary>
		/// Carries the int code of an onPersonalDataError callback, read-only after construction.
		/// </summary>
		public class PersonalDataErrorEventArgs : global::System.EventArgs {

			public PersonalDataErrorEventArgs (int errorCode)
			{
				this.errorCode = errorCode;
			}

			int errorCode;
			public int ErrorCode {
				get { return errorCode; }
			}
		}

		/// <summary>
		/// Wraps the NFCPersonalData object delivered by onPersonalDataSuccess, stored unchecked.
		/// </summary>
		public class PersonalDataSuccessEventArgs : global::System.EventArgs {

			public PersonalDataSuccessEventArgs (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData)
			{
				this.nfcPersonalData = nfcPersonalData;
			}

			global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData;
			public global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData NfcPersonalData {
				get { return nfcPersonalData; }
			}
		}

		/// <summary>
		/// Java-visible listener whose callbacks raise managed events. Each of the eight interface
		/// methods invokes its own public handler field with the stored sender and a fresh
		/// EventArgs holding the callback arguments.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/nfc/interactor/NFCInteractor_FinishListenerImplementor")]
		internal sealed class IFinishListenerImplementor : global::Java.Lang.Object, IFinishListener {
			/// <summary>
			/// Constructs the Java side in two steps. StartCreateInstance allocates the Java object
			/// through its no-argument constructor, and the base takes over that local reference.
			/// </summary>
			public IFinishListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/nfc/interactor/NFCInteractor_FinishListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java construction once the managed peer is bound to Handle, using
				// the same ()V signature as the start call.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				// The sender is stored after the Java object exists. A callback that arrives
				// before this assignment would raise its event with a null sender.
				this.sender = sender;
			}

			/// <summary>
			/// Object passed as the sender of every event this implementor raises; it is fixed at
			/// construction.
			/// </summary>
			object sender;

			/// <summary>
			/// Subscribers to onAccessControlError. The field is public, so callers add and remove
			/// delegates directly, and a null value means the callback is dropped.
			/// </summary>
			public global::System.EventHandler<INFCInteractor.AccessControlErrorEventArgs> OnAccessControlErrorHandler;
			public void OnAccessControlError (int errorCode)
			{
				// Copying the field to a local before the null check means a handler removed on
				// another thread between the check and the call cannot cause a null invoke.
				var __h = OnAccessControlErrorHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.AccessControlErrorEventArgs (errorCode));
			}

			/// <summary>
			/// Subscribers to onAccessControlFinish. This handler and the six after it follow the
			/// same copy, check and raise pattern as OnAccessControlError.
			/// </summary>
			public global::System.EventHandler<INFCInteractor.AccessControlFinishEventArgs> OnAccessControlFinishHandler;
			public void OnAccessControlFinish (bool result, global::Org.Jmrtd.PassportService passportService)
			{
				var __h = OnAccessControlFinishHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.AccessControlFinishEventArgs (result, passportService));
			}

			public global::System.EventHandler<INFCInteractor.ChipAuthenticationErrorEventArgs> OnChipAuthenticationErrorHandler;
			public void OnChipAuthenticationError (int errorCode)
			{
				var __h = OnChipAuthenticationErrorHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.ChipAuthenticationErrorEventArgs (errorCode));
			}

			public global::System.EventHandler<INFCInteractor.ChipAuthenticationSucessEventArgs> OnChipAuthenticationSucessHandler;
			public void OnChipAuthenticationSucess (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult)
			{
				var __h = OnChipAuthenticationSucessHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.ChipAuthenticationSucessEventArgs (chipAuthenticationResult));
			}

			public global::System.EventHandler<INFCInteractor.FacialErrorEventArgs> OnFacialErrorHandler;
			public void OnFacialError (int errorCode)
			{
				var __h = OnFacialErrorHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.FacialErrorEventArgs (errorCode));
			}

			public global::System.EventHandler<INFCInteractor.FacialSucessEventArgs> OnFacialSucessHandler;
			public void OnFacialSucess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial)
			{
				var __h = OnFacialSucessHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.FacialSucessEventArgs (nfcPhotoFacial));
			}

			public global::System.EventHandler<INFCInteractor.PersonalDataErrorEventArgs> OnPersonalDataErrorHandler;
			public void OnPersonalDataError (int errorCode)
			{
				var __h = OnPersonalDataErrorHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.PersonalDataErrorEventArgs (errorCode));
			}

			public global::System.EventHandler<INFCInteractor.PersonalDataSuccessEventArgs> OnPersonalDataSuccessHandler;
			public void OnPersonalDataSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData)
			{
				var __h = OnPersonalDataSuccessHandler;
				if (__h != null)
					__h (sender, new INFCInteractor.PersonalDataSuccessEventArgs (nfcPersonalData));
			}
			/// <summary>
			/// Reports whether the implementor has no subscribers at all.
			/// </summary>
			internal static bool __IsEmpty (IFinishListenerImplementor value)
			{
				// Returns true only when all eight handler fields are null. A single remaining
				// subscriber on any callback makes it false.
				return value.OnAccessControlErrorHandler == null && value.OnAccessControlFinishHandler == null && value.OnChipAuthenticationErrorHandler == null && value.OnChipAuthenticationSucessHandler == null && value.OnFacialErrorHandler == null && value.OnFacialSucessHandler == null && value.OnPersonalDataErrorHandler == null && value.OnPersonalDataSuccessHandler == null;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.interactor']/interface[@name='NFCInteractor']/interface[@name='FinishListener']"
		[Register ("com/melnodex/onboarding/nfc/interactor/NFCInteractor$FinishListener", "", "Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker")]
		public interface IFinishListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// <para>indicates when a failure occurs within the security established by the code </para>
			/// </summary>
			/// <param name="errorCode">This is the result of executing the operation </param>
			/// <java-name>
			/// onAccessControlError
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onAccessControlError", "(I)V", "GetOnAccessControlError_IHandler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnAccessControlError (int errorCode);

			/// <summary>
			/// <para>It is executed when initializing the reading with verification keys. </para>
			/// </summary>
			/// <param name="result">This is the result of executing the operation </param>
			/// <param name="passportService">This indicates the service to which requests are connected once support is obtained. </param>
			/// <java-name>
			/// onAccessControlFinish
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onAccessControlFinish", "(ZLorg/jmrtd/PassportService;)V", "GetOnAccessControlFinish_ZLorg_jmrtd_PassportService_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnAccessControlFinish (bool result, global::Org.Jmrtd.PassportService passportService);

			/// <summary>
			/// <para>Indicates that an error occurred while authenticating the chip </para>
			/// </summary>
			/// <param name="errorCode">This is the result of executing the operation </param>
			/// <java-name>
			/// onChipAuthenticationError
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onChipAuthenticationError", "(I)V", "GetOnChipAuthenticationError_IHandler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnChipAuthenticationError (int errorCode);

			/// <summary>
			/// <para>denotes successful authentication is completed </para>
			/// </summary>
			/// <param name="chipAuthenticationResult">This is the result of executing the operation </param>
			/// <java-name>
			/// onChipAuthenticationSucess
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onChipAuthenticationSucess", "(Lorg/jmrtd/ChipAuthenticationResult;)V", "GetOnChipAuthenticationSucess_Lorg_jmrtd_ChipAuthenticationResult_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnChipAuthenticationSucess (global::Org.Jmrtd.ChipAuthenticationResult chipAuthenticationResult);

			/// <summary>
			/// <para>It is executed when an error occurs when trying to get image from reading chip. </para>
			/// </summary>
			/// <param name="errorCode">This is the result of executing the operation </param>
			/// <java-name>
			/// onFacialError
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onFacialError", "(I)V", "GetOnFacialError_IHandler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnFacialError (int errorCode);

			/// <summary>
			/// <para>It is executed when the face image has been read from the national identity document chip. </para>
			/// </summary>
			/// <param name="nfcPhotoFacial">This is the data stored by the user's chip </param>
			/// <java-name>
			/// onFacialSucess
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onFacialSucess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPhotoFacial;)V", "GetOnFacialSucess_Lcom_melnodex_onboarding_nfc_entity_NFCPhotoFacial_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnFacialSucess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPhotoFacial nfcPhotoFacial);

			/// <summary>
			/// <para>It is executed when an error occurs when trying to reading the data from the national identity document chip. </para>
			/// </summary>
			/// <param name="errorCode">This is the result of executing the operation </param>
			/// <java-name>
			/// onPersonalDataError
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onPersonalDataError", "(I)V", "GetOnPersonalDataError_IHandler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnPersonalDataError (int errorCode);

			/// <summary>
			/// <para>It is executed when when reading all the data stored by user's chip </para>
			/// </summary>
			/// <param name="nfcPersonalData">This is the data stored by the user's chip </param>
			/// <java-name>
			/// onPersonalDataSuccess
			/// </java-name>
			[global::Android.Runtime.RegisterAttribute ("onPersonalDataSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCPersonalData;)V", "GetOnPersonalDataSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCPersonalData_Handler:Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor/IFinishListenerInvoker, OnBoardingSDK")]
			void OnPersonalDataSuccess (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCPersonalData nfcPersonalData);
		}
	}
}
