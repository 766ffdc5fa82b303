/*
 * Lets managed code call a Java object that implements the NFCInteractor interface, and lets Java
 * call back into a managed implementation. Each of the four interface methods caches a JNI method
 * ID the first time it is called, packs its arguments as JValues, and invokes the Java method. The
 * static n_ callbacks go the other way: they resolve the managed peer and its arguments from raw
 * handles, then forward the call. Construction checks the handle's Java type and keeps a global
 * reference to its class, which Dispose releases.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Interactor {
	/// <summary>
	/// DoNotGenerateAcw means no Java-side wrapper class is produced for this type, so it only
	/// wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/interactor/NFCInteractor", DoNotGenerateAcw=true)]
	internal class INFCInteractorInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor {
		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, set in the constructor.
		/// It is used to look up method IDs and is deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer for the handle, creating one if needed; transfer states whether
		/// the caller's reference is handed over.
		/// </summary>
		public static new  global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before any peer is registered. The message names the actual class
		/// and the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.interactor.NFCInteractor"));
			return handle;
		}

		/// <summary>
		/// Zeroing the field after deletion means a second Dispose does not delete the same global
		/// reference twice; the base then releases the instance handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INFCInteractorInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference so it survives across calls, then the
			// local one is freed so the local reference table does not fill.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by all instances; resolves the Java interface by its JNI name.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/interactor/NFCInteractor", typeof (INFCInteractorInvoker));
		/// <summary>
		/// Class found by name rather than from an instance, which lets the static Validate use it
		/// before any instance exists. It can differ from class_ref, which is the object's concrete
		/// class.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the wrapped object's concrete class and this binding's managed type to the
		/// Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The callback delegate is static and shared, while the method ID is per instance because
		/// it is resolved against that instance's class_ref.
		/// </summary>
		static Delegate cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
		IntPtr id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the marshalling delegate on the first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetDoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_Handler ()
		{
			if (cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ == null)
				cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_DoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_);
			return cb_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_;
		}

		/// <summary>
		/// Entry point for calls from Java. Peers are looked up with DoNotTransfer, so the Java
		/// caller keeps ownership of every handle. The ! operators suppress nullability only, so a
		/// null Java argument reaches the managed DoAccessControl as null.
		/// </summary>
		static void n_DoAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cs, IntPtr native_nfcbacKey)
		{
			global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Net.SF.Scuba.Smartcards.CardService? cs = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (native_cs, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey? nfcbacKey = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey> (native_nfcbacKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DoAccessControl (cs!, nfcbacKey!);
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature takes a CardService and an NFCBACKey and returns void; the ID is
		/// looked up once and reused.
		/// </summary>
		public unsafe void DoAccessControl (global::Net.SF.Scuba.Smartcards.CardService cs, global::Com.Melnodex.Onboarding.Nfc.Entity.NFCBACKey nfcbacKey)
		{
			if (id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ == IntPtr.Zero)
				id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_ = JNIEnv.GetMethodID (class_ref, "doAccessControl", "(Lnet/sf/scuba/smartcards/CardService;Lcom/melnodex/onboarding/nfc/entity/NFCBACKey;)V");
			// One JValue per parameter, in signature order. A null argument is sent as a zero
			// handle, which Java receives as null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (cs == null ? IntPtr.Zero : ((global::Java.Lang.Object) cs).Handle);
			__args [1] = new JValue (nfcbacKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) nfcbacKey).Handle);
			// Virtual dispatch on the Java object, so an override in its concrete class is the
			// method that runs.
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_doAccessControl_Lnet_sf_scuba_smartcards_CardService_Lcom_melnodex_onboarding_nfc_entity_NFCBACKey_, __args);
		}

		/// <summary>
		/// Cache pair for doChipAuthentication, laid out like the doAccessControl pair.
		/// </summary>
		static Delegate cb_doChipAuthentication_Lorg_jmrtd_PassportService_;
		IntPtr id_doChipAuthentication_Lorg_jmrtd_PassportService_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy one-time delegate creation, using the single-object-argument marshaller.
		/// </summary>
		static Delegate GetDoChipAuthentication_Lorg_jmrtd_PassportService_Handler ()
		{
			if (cb_doChipAuthentication_Lorg_jmrtd_PassportService_ == null)
				cb_doChipAuthentication_Lorg_jmrtd_PassportService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DoChipAuthentication_Lorg_jmrtd_PassportService_);
			return cb_doChipAuthentication_Lorg_jmrtd_PassportService_;
		}

		/// <summary>
		/// Forwards a Java call to the managed DoChipAuthentication; a null PassportService passes
		/// through as null.
		/// </summary>
		static void n_DoChipAuthentication_Lorg_jmrtd_PassportService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passportService)
		{
			global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Jmrtd.PassportService? passportService = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.PassportService> (native_passportService, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DoChipAuthentication (passportService!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Looks up the one-argument void method by signature on first use, then calls it on the
		/// wrapped object.
		/// </summary>
		public unsafe void DoChipAuthentication (global::Org.Jmrtd.PassportService passportService)
		{
			if (id_doChipAuthentication_Lorg_jmrtd_PassportService_ == IntPtr.Zero)
				id_doChipAuthentication_Lorg_jmrtd_PassportService_ = JNIEnv.GetMethodID (class_ref, "doChipAuthentication", "(Lorg/jmrtd/PassportService;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (passportService == null ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_doChipAuthentication_Lorg_jmrtd_PassportService_, __args);
		}

		/// <summary>
		/// Cache pair for doFacialImage; the method ID is resolved per instance, as for the others.
		/// </summary>
		static Delegate cb_doFacialImage_Lorg_jmrtd_PassportService_;
		IntPtr id_doFacialImage_Lorg_jmrtd_PassportService_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_DoFacialImage once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetDoFacialImage_Lorg_jmrtd_PassportService_Handler ()
		{
			if (cb_doFacialImage_Lorg_jmrtd_PassportService_ == null)
				cb_doFacialImage_Lorg_jmrtd_PassportService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DoFacialImage_Lorg_jmrtd_PassportService_);
			return cb_doFacialImage_Lorg_jmrtd_PassportService_;
		}

		/// <summary>
		/// Resolves the peers without taking ownership and forwards to the managed DoFacialImage.
		/// </summary>
		static void n_DoFacialImage_Lorg_jmrtd_PassportService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passportService)
		{
			global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Jmrtd.PassportService? passportService = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.PassportService> (native_passportService, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DoFacialImage (passportService!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the PassportService handle, or zero for null, to the Java doFacialImage.
		/// </summary>
		public unsafe void DoFacialImage (global::Org.Jmrtd.PassportService passportService)
		{
			if (id_doFacialImage_Lorg_jmrtd_PassportService_ == IntPtr.Zero)
				id_doFacialImage_Lorg_jmrtd_PassportService_ = JNIEnv.GetMethodID (class_ref, "doFacialImage", "(Lorg/jmrtd/PassportService;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (passportService == null ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_doFacialImage_Lorg_jmrtd_PassportService_, __args);
		}

		/// <summary>
		/// Cache pair for doPersonalData.
		/// </summary>
		static Delegate cb_doPersonalData_Lorg_jmrtd_PassportService_;
		IntPtr id_doPersonalData_Lorg_jmrtd_PassportService_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the delegate for n_DoPersonalData.
		/// </summary>
		static Delegate GetDoPersonalData_Lorg_jmrtd_PassportService_Handler ()
		{
			if (cb_doPersonalData_Lorg_jmrtd_PassportService_ == null)
				cb_doPersonalData_Lorg_jmrtd_PassportService_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_DoPersonalData_Lorg_jmrtd_PassportService_);
			return cb_doPersonalData_Lorg_jmrtd_PassportService_;
		}

		/// <summary>
		/// Java-to-managed bridge for doPersonalData; a null argument passes through as null.
		/// </summary>
		static void n_DoPersonalData_Lorg_jmrtd_PassportService_ (IntPtr jnienv, IntPtr native__this, IntPtr native_passportService)
		{
			global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Interactor.INFCInteractor> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Jmrtd.PassportService? passportService = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.PassportService> (native_passportService, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.DoPersonalData (passportService!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same pattern: resolve the method ID once, marshal one handle, and make a void call on
		/// the wrapped Java object.
		/// </summary>
		public unsafe void DoPersonalData (global::Org.Jmrtd.PassportService passportService)
		{
			if (id_doPersonalData_Lorg_jmrtd_PassportService_ == IntPtr.Zero)
				id_doPersonalData_Lorg_jmrtd_PassportService_ = JNIEnv.GetMethodID (class_ref, "doPersonalData", "(Lorg/jmrtd/PassportService;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (passportService == null ? IntPtr.Zero : ((global::Java.Lang.Object) passportService).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_doPersonalData_Lorg_jmrtd_PassportService_, __args);
		}

	}
}
