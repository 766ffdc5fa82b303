/*
 * Lets managed code use a Java object that implements the Java CodedCBlkDataSrcEnc interface
 * through the managed ICodedCBlkDataSrcEnc interface, and lets Java call managed implementations
 * of that interface. A managed call looks up the Java method ID the first time, keeps it in a
 * per-instance field, packs the arguments into a stack array of JValue and invokes the method on
 * the wrapped handle through JNIEnv. A Java call arrives at a static n_ method, which finds the
 * managed peer for the Java this pointer and forwards to the same interface member; each
 * Get...Handler method builds and caches the delegate for one n_ method. The constructor must
 * finish first, because it creates the global class reference that every method ID lookup uses,
 * and Dispose releases that reference. No result is cached, so each property read and method call
 * goes to the Java object again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder
{
	/// <summary>
	/// Maps the Java interface name to this invoker. DoNotGenerateAcw=true means no Java callable
	/// wrapper is produced for this class, so it only wraps Java instances that already exist and
	/// never stands in for a new Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc", DoNotGenerateAcw=true)]
	internal class ICodedCBlkDataSrcEncInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc {
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, set once in the
		/// constructor. Every GetMethodID below resolves against it, so methods are found on the
		/// object's concrete Java class and not only on the interface. It is IntPtr.Zero after
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the Java interface itself, read from the shared _members. Unlike
		/// class_ref it does not depend on any instance, and in this class only Validate reads it,
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed peer registered for handle, creating a wrapper if none exists.
		/// transfer decides who owns the incoming JNI reference: TransferLocalRef or
		/// TransferGlobalRef hand it to the wrapper, DoNotTransfer leaves it with the caller. The
		/// new modifier hides the inherited GetObject with a version typed to this interface.
		/// </summary>
		public static new global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc? GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor argument list, so a handle whose Java object does not
		/// implement the interface is rejected before the base class takes ownership of it. On
		/// success the same handle is returned unchanged to be passed on to base.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf checks against the interface class, not class_ref, because class_ref
			// does not exist yet at this point; the error text names the object's actual Java
			// class next to the expected interface name.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.entropy.encoder.CodedCBlkDataSrcEnc"));
			return handle;
		}

		/// <summary>
		/// Tears down in reverse of the constructor: the global class reference is deleted first,
		/// then the base class releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check together with the reset below makes a second Dispose call skip
			// DeleteGlobalRef, so the same global reference is never deleted twice. Method IDs in
			// the id_ fields are not references and need no release.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before base stores the handle, so by the time this body runs Handle is
		/// known to implement the interface.
		/// </summary>
		public ICodedCBlkDataSrcEncInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is only valid until control returns
			// from the current native frame.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
			// Promoting to a global reference lets class_ref outlive this constructor and serve
			// every later GetMethodID call on any thread.
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local reference is dropped at once because the global one now holds the class;
			// leaving it would use up a slot in the local reference table.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached callback delegate for Java getNextCodeBlock. It is static, so one delegate serves
		/// every instance; null until its handler getter first runs.
		/// </summary>
		static Delegate? cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call by wrapping n_GetNextCodeBlock... with
		/// JNINativeWrapper.CreateDelegate and returns the same object on every later call. The
		/// cast fixes the delegate type to match the n_ method's parameters: JNI environment, Java
		/// this, an int and an object handle, returning an object handle.
		/// </summary>
		static Delegate GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_Handler ()
		{
			if (cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ == null)
				cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_);
			return cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_;
		}

		/// <summary>
		/// Entry point for Java calling getNextCodeBlock on a managed implementation. Neither
		/// incoming handle is owned here, so both are resolved with DoNotTransfer and Java keeps
		/// its references.
		/// </summary>
		static IntPtr n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ (IntPtr jnienv, IntPtr native__this, int c, IntPtr native_ccb)
		{
			// native__this is the Java object whose method was invoked; GetObject finds the
			// managed object behind it, and the result is asserted non-null with the ! operator.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ccb is declared nullable, so a null Java argument reaches the managed member as
			// null.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats? ccb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (native_ccb, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats __ret = __this.GetNextCodeBlock (c, ccb);
			// The managed result leaves as a new local reference from ToLocalJniHandle, which
			// belongs to the Java side once this method returns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getNextCodeBlock, IntPtr.Zero until the first call. It is kept per
		/// instance because it is looked up on this object's own class_ref.
		/// </summary>
		IntPtr id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_;
		/// <summary>
		/// Calls Java getNextCodeBlock with c and ccb and wraps the returned Java object.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats? ccb)
		{
			// The JNI signature reads as one int and one CBlkRateDistStats in, CBlkRateDistStats
			// out, so it must match the argument array built below, both in count and in order.
			if (id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ == IntPtr.Zero)
				id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_ = JNIEnv.GetMethodID (class_ref, "getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;");
			// Two slots on the stack, valid only for this call; that is enough because JNI reads
			// the values during CallObjectMethod.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (ccb);
			// The local reference returned by CallObjectMethod is handed to GetObject with
			// TransferLocalRef, so the wrapper takes it over and the caller need not delete it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (JNIEnv.CallObjectMethod (Handle, id_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_encoder_CBlkRateDistStats_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getPPX callback, shared by all instances.
		/// </summary>
		static Delegate? cb_getPPX_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetPPX_III once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetPPX_IIIHandler ()
		{
			if (cb_getPPX_III == null)
				cb_getPPX_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetPPX_III);
			return cb_getPPX_III;
		}

		/// <summary>
		/// Ints cross JNI by value, so unlike the object callbacks there is nothing to convert or
		/// own except the Java this pointer, which is mapped to its managed peer.
		/// </summary>
		static int n_GetPPX_III (IntPtr jnienv, IntPtr native__this, int t, int c, int r)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetPPX (t, c, r);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getPPX, looked up on first use and kept for this instance.
		/// </summary>
		IntPtr id_getPPX_III;
		/// <summary>
		/// Calls Java getPPX and returns its int unchanged.
		/// </summary>
		public unsafe int GetPPX (int t, int c, int r)
		{
			if (id_getPPX_III == IntPtr.Zero)
				id_getPPX_III = JNIEnv.GetMethodID (class_ref, "getPPX", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (r);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getPPX_III, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getPPY callback.
		/// </summary>
		static Delegate? cb_getPPY_III;
#pragma warning disable 0169
		static Delegate GetGetPPY_IIIHandler ()
		{
			if (cb_getPPY_III == null)
				cb_getPPY_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetPPY_III);
			return cb_getPPY_III;
		}

		/// <summary>
		/// Same path as n_GetPPX_III but forwards to GetPPY, with t, c and r passed in the same
		/// order.
		/// </summary>
		static int n_GetPPY_III (IntPtr jnienv, IntPtr native__this, int t, int c, int r)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetPPY (t, c, r);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept apart from id_getPPX_III, so calling one of GetPPX and GetPPY never looks up the
		/// other's ID.
		/// </summary>
		IntPtr id_getPPY_III;
		/// <summary>
		/// Calls Java getPPY with signature (III)I; the arguments keep the t, c, r order used by
		/// GetPPX.
		/// </summary>
		public unsafe int GetPPY (int t, int c, int r)
		{
			if (id_getPPY_III == IntPtr.Zero)
				id_getPPY_III = JNIEnv.GetMethodID (class_ref, "getPPY", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (r);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getPPY_III, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the precinctPartitionUsed callback.
		/// </summary>
		static Delegate? cb_precinctPartitionUsed_II;
#pragma warning disable 0169
		static Delegate GetPrecinctPartitionUsed_IIHandler ()
		{
			if (cb_precinctPartitionUsed_II == null)
				cb_precinctPartitionUsed_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_Z) n_PrecinctPartitionUsed_II);
			return cb_precinctPartitionUsed_II;
		}

		/// <summary>
		/// Takes c before t, the reverse of GetPPX and GetAnSubbandTree; the pair is passed to the
		/// managed member in the order it arrived.
		/// </summary>
		static bool n_PrecinctPartitionUsed_II (IntPtr jnienv, IntPtr native__this, int c, int t)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.PrecinctPartitionUsed (c, t);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for precinctPartitionUsed, cached per instance.
		/// </summary>
		IntPtr id_precinctPartitionUsed_II;
		/// <summary>
		/// Calls Java precinctPartitionUsed with signature (II)Z: two ints in, a boolean out.
		/// </summary>
		public unsafe bool PrecinctPartitionUsed (int c, int t)
		{
			if (id_precinctPartitionUsed_II == IntPtr.Zero)
				id_precinctPartitionUsed_II = JNIEnv.GetMethodID (class_ref, "precinctPartitionUsed", "(II)Z");
			// c goes into the first slot and t into the second; PrecinctPartitionUsed(1, 0) sends
			// 1 then 0, and swapping the slots would query a different pair without raising any
			// error.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (t);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_precinctPartitionUsed_II, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCbULX callback.
		/// </summary>
		static Delegate? cb_getCbULX;
#pragma warning disable 0169
		static Delegate GetGetCbULXHandler ()
		{
			if (cb_getCbULX == null)
				cb_getCbULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULX);
			return cb_getCbULX;
		}

		/// <summary>
		/// Reads the managed CbULX property and returns its int straight to Java.
		/// </summary>
		static int n_GetCbULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.CbULX;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getCbULX, cached per instance.
		/// </summary>
		IntPtr id_getCbULX;
		/// <summary>
		/// Property getter mapped to Java getCbULX with signature ()I; with no arguments the
		/// CallIntMethod overload without an argument array is used, and the value is read from
		/// Java on every access.
		/// </summary>
		public unsafe int CbULX {
			get {
				if (id_getCbULX == IntPtr.Zero)
					id_getCbULX = JNIEnv.GetMethodID (class_ref, "getCbULX", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getCbULX);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getCbULY callback.
		/// </summary>
		static Delegate? cb_getCbULY;
#pragma warning disable 0169
		static Delegate GetGetCbULYHandler ()
		{
			if (cb_getCbULY == null)
				cb_getCbULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULY);
			return cb_getCbULY;
		}

		/// <summary>
		/// Reads the managed CbULY property and returns its int to Java.
		/// </summary>
		static int n_GetCbULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.CbULY;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCbULY;
		/// <summary>
		/// Same as CbULX but bound to getCbULY; each of the two properties keeps its own method ID.
		/// </summary>
		public unsafe int CbULY {
			get {
				if (id_getCbULY == IntPtr.Zero)
					id_getCbULY = JNIEnv.GetMethodID (class_ref, "getCbULY", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getCbULY);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getAnSubbandTree callback.
		/// </summary>
		static Delegate? cb_getAnSubbandTree_II;
#pragma warning disable 0169
		static Delegate GetGetAnSubbandTree_IIHandler ()
		{
			if (cb_getAnSubbandTree_II == null)
				cb_getAnSubbandTree_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetAnSubbandTree_II);
			return cb_getAnSubbandTree_II;
		}

		/// <summary>
		/// Entry point for Java getAnSubbandTree on a managed implementation, with t and c passed
		/// through in that order.
		/// </summary>
		static IntPtr n_GetAnSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn __ret = __this.GetAnSubbandTree (t, c);
			// A null result from the managed member becomes IntPtr.Zero, which Java receives as
			// null; any other result is a new local reference owned by the caller on the Java
			// side.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAnSubbandTree, cached per instance.
		/// </summary>
		IntPtr id_getAnSubbandTree_II;
		/// <summary>
		/// Calls Java getAnSubbandTree with t then c and wraps the returned SubbandAn.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree (int t, int c)
		{
			if (id_getAnSubbandTree_II == IntPtr.Zero)
				id_getAnSubbandTree_II = JNIEnv.GetMethodID (class_ref, "getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			// TransferLocalRef hands the returned local reference to the SubbandAn wrapper; the !
			// asserts the result is non-null.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (JNIEnv.CallObjectMethod (Handle, id_getAnSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getImgHeight callback.
		/// </summary>
		static Delegate? cb_getImgHeight;
#pragma warning disable 0169
		static Delegate GetGetImgHeightHandler ()
		{
			if (cb_getImgHeight == null)
				cb_getImgHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgHeight);
			return cb_getImgHeight;
		}

		/// <summary>
		/// Reads the managed ImgHeight property and returns it to Java.
		/// </summary>
		static int n_GetImgHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ImgHeight;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getImgHeight;
		/// <summary>
		/// ImgHeight, ImgULX, ImgULY and ImgWidth each map one to one to a Java getter with
		/// signature ()I, and each caches its own method ID.
		/// </summary>
		public unsafe int ImgHeight {
			get {
				if (id_getImgHeight == IntPtr.Zero)
					id_getImgHeight = JNIEnv.GetMethodID (class_ref, "getImgHeight", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getImgHeight);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getImgULX callback.
		/// </summary>
		static Delegate? cb_getImgULX;
#pragma warning disable 0169
		static Delegate GetGetImgULXHandler ()
		{
			if (cb_getImgULX == null)
				cb_getImgULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULX);
			return cb_getImgULX;
		}

		static int n_GetImgULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ImgULX;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getImgULX;
		/// <summary>
		/// Calls Java getImgULX on every read.
		/// </summary>
		public unsafe int ImgULX {
			get {
				if (id_getImgULX == IntPtr.Zero)
					id_getImgULX = JNIEnv.GetMethodID (class_ref, "getImgULX", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getImgULX);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getImgULY callback.
		/// </summary>
		static Delegate? cb_getImgULY;
#pragma warning disable 0169
		static Delegate GetGetImgULYHandler ()
		{
			if (cb_getImgULY == null)
				cb_getImgULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgULY);
			return cb_getImgULY;
		}

		static int n_GetImgULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ImgULY;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getImgULY;
		/// <summary>
		/// Calls Java getImgULY on every read.
		/// </summary>
		public unsafe int ImgULY {
			get {
				if (id_getImgULY == IntPtr.Zero)
					id_getImgULY = JNIEnv.GetMethodID (class_ref, "getImgULY", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getImgULY);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getImgWidth callback.
		/// </summary>
		static Delegate? cb_getImgWidth;
#pragma warning disable 0169
		static Delegate GetGetImgWidthHandler ()
		{
			if (cb_getImgWidth == null)
				cb_getImgWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetImgWidth);
			return cb_getImgWidth;
		}

		static int n_GetImgWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ImgWidth;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getImgWidth;
		/// <summary>
		/// Calls Java getImgWidth on every read.
		/// </summary>
		public unsafe int ImgWidth {
			get {
				if (id_getImgWidth == IntPtr.Zero)
					id_getImgWidth = JNIEnv.GetMethodID (class_ref, "getImgWidth", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getImgWidth);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getNomTileHeight callback.
		/// </summary>
		static Delegate? cb_getNomTileHeight;
#pragma warning disable 0169
		static Delegate GetGetNomTileHeightHandler ()
		{
			if (cb_getNomTileHeight == null)
				cb_getNomTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileHeight);
			return cb_getNomTileHeight;
		}

		static int n_GetNomTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.NomTileHeight;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileHeight;
		public unsafe int NomTileHeight {
			get {
				if (id_getNomTileHeight == IntPtr.Zero)
					id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getNomTileHeight);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getNomTileWidth callback.
		/// </summary>
		static Delegate? cb_getNomTileWidth;
#pragma warning disable 0169
		static Delegate GetGetNomTileWidthHandler ()
		{
			if (cb_getNomTileWidth == null)
				cb_getNomTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNomTileWidth);
			return cb_getNomTileWidth;
		}

		static int n_GetNomTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.NomTileWidth;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		public unsafe int NomTileWidth {
			get {
				if (id_getNomTileWidth == IntPtr.Zero)
					id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getNomTileWidth);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getNumComps callback.
		/// </summary>
		static Delegate? cb_getNumComps;
#pragma warning disable 0169
		static Delegate GetGetNumCompsHandler ()
		{
			if (cb_getNumComps == null)
				cb_getNumComps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumComps);
			return cb_getNumComps;
		}

		static int n_GetNumComps (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.NumComps;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getNumComps;
		/// <summary>
		/// Calls Java getNumComps on every read.
		/// </summary>
		public unsafe int NumComps {
			get {
				if (id_getNumComps == IntPtr.Zero)
					id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getNumComps);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the parameterless getNumTiles callback, separate from the
		/// Coord overload's cache further down.
		/// </summary>
		static Delegate? cb_getNumTiles;
#pragma warning disable 0169
		static Delegate GetGetNumTilesHandler ()
		{
			if (cb_getNumTiles == null)
				cb_getNumTiles = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumTiles);
			return cb_getNumTiles;
		}

		static int n_GetNumTiles (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.NumTiles;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles;
		/// <summary>
		/// Maps to getNumTiles with signature ()I. The Coord overload below shares the Java name
		/// but has a different signature, so JNI resolves them to different method IDs and each
		/// keeps its own field.
		/// </summary>
		public unsafe int NumTiles {
			get {
				if (id_getNumTiles == IntPtr.Zero)
					id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getNumTiles);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getTileHeight callback.
		/// </summary>
		static Delegate? cb_getTileHeight;
#pragma warning disable 0169
		static Delegate GetGetTileHeightHandler ()
		{
			if (cb_getTileHeight == null)
				cb_getTileHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileHeight);
			return cb_getTileHeight;
		}

		static int n_GetTileHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TileHeight;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTileHeight;
		/// <summary>
		/// Calls Java getTileHeight on every read; because nothing is cached here, a read made
		/// after NextTile or SetTile shows what the Java object reports at that moment.
		/// </summary>
		public unsafe int TileHeight {
			get {
				if (id_getTileHeight == IntPtr.Zero)
					id_getTileHeight = JNIEnv.GetMethodID (class_ref, "getTileHeight", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getTileHeight);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getTileIdx callback.
		/// </summary>
		static Delegate? cb_getTileIdx;
#pragma warning disable 0169
		static Delegate GetGetTileIdxHandler ()
		{
			if (cb_getTileIdx == null)
				cb_getTileIdx = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileIdx);
			return cb_getTileIdx;
		}

		static int n_GetTileIdx (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TileIdx;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// Calls Java getTileIdx on every read.
		/// </summary>
		public unsafe int TileIdx {
			get {
				if (id_getTileIdx == IntPtr.Zero)
					id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getTileIdx);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getTilePartULX callback.
		/// </summary>
		static Delegate? cb_getTilePartULX;
#pragma warning disable 0169
		static Delegate GetGetTilePartULXHandler ()
		{
			if (cb_getTilePartULX == null)
				cb_getTilePartULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULX);
			return cb_getTilePartULX;
		}

		static int n_GetTilePartULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TilePartULX;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		public unsafe int TilePartULX {
			get {
				if (id_getTilePartULX == IntPtr.Zero)
					id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getTilePartULX);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getTilePartULY callback.
		/// </summary>
		static Delegate? cb_getTilePartULY;
#pragma warning disable 0169
		static Delegate GetGetTilePartULYHandler ()
		{
			if (cb_getTilePartULY == null)
				cb_getTilePartULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTilePartULY);
			return cb_getTilePartULY;
		}

		static int n_GetTilePartULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TilePartULY;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		public unsafe int TilePartULY {
			get {
				if (id_getTilePartULY == IntPtr.Zero)
					id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getTilePartULY);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getTileWidth callback.
		/// </summary>
		static Delegate? cb_getTileWidth;
#pragma warning disable 0169
		static Delegate GetGetTileWidthHandler ()
		{
			if (cb_getTileWidth == null)
				cb_getTileWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTileWidth);
			return cb_getTileWidth;
		}

		static int n_GetTileWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.TileWidth;
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth;
		/// <summary>
		/// Calls Java getTileWidth on every read.
		/// </summary>
		public unsafe int TileWidth {
			get {
				if (id_getTileWidth == IntPtr.Zero)
					id_getTileWidth = JNIEnv.GetMethodID (class_ref, "getTileWidth", "()I");
				int __ret = JNIEnv.CallIntMethod (Handle, id_getTileWidth);
				return __ret;
			}
		}

		/// <summary>
		/// Static delegate cache for the getCompImgHeight callback.
		/// </summary>
		static Delegate? cb_getCompImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IHandler ()
		{
			if (cb_getCompImgHeight_I == null)
				cb_getCompImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgHeight_I);
			return cb_getCompImgHeight_I;
		}

		/// <summary>
		/// Forwards the single int c from Java to the managed GetCompImgHeight and returns its int.
		/// </summary>
		static int n_GetCompImgHeight_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompImgHeight (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_I;
		/// <summary>
		/// Calls Java getCompImgHeight with signature (I)I. GetCompImgHeight(2) puts 2 in the only
		/// slot and returns whatever int Java gives back.
		/// </summary>
		public unsafe int GetCompImgHeight (int c)
		{
			if (id_getCompImgHeight_I == IntPtr.Zero)
				id_getCompImgHeight_I = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCompImgWidth callback.
		/// </summary>
		static Delegate? cb_getCompImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IHandler ()
		{
			if (cb_getCompImgWidth_I == null)
				cb_getCompImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompImgWidth_I);
			return cb_getCompImgWidth_I;
		}

		static int n_GetCompImgWidth_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompImgWidth (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompImgWidth_I;
		public unsafe int GetCompImgWidth (int c)
		{
			if (id_getCompImgWidth_I == IntPtr.Zero)
				id_getCompImgWidth_I = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCompSubsX callback.
		/// </summary>
		static Delegate? cb_getCompSubsX_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsX_IHandler ()
		{
			if (cb_getCompSubsX_I == null)
				cb_getCompSubsX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsX_I);
			return cb_getCompSubsX_I;
		}

		static int n_GetCompSubsX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompSubsX (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Calls Java getCompSubsX with c as the only argument.
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCompSubsY callback.
		/// </summary>
		static Delegate? cb_getCompSubsY_I;
#pragma warning disable 0169
		static Delegate GetGetCompSubsY_IHandler ()
		{
			if (cb_getCompSubsY_I == null)
				cb_getCompSubsY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompSubsY_I);
			return cb_getCompSubsY_I;
		}

		static int n_GetCompSubsY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompSubsY (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// Calls Java getCompSubsY with c as the only argument.
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCompULX callback.
		/// </summary>
		static Delegate? cb_getCompULX_I;
#pragma warning disable 0169
		static Delegate GetGetCompULX_IHandler ()
		{
			if (cb_getCompULX_I == null)
				cb_getCompULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULX_I);
			return cb_getCompULX_I;
		}

		static int n_GetCompULX_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompULX (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompULX_I;
		/// <summary>
		/// Calls Java getCompULX with c as the only argument.
		/// </summary>
		public unsafe int GetCompULX (int c)
		{
			if (id_getCompULX_I == IntPtr.Zero)
				id_getCompULX_I = JNIEnv.GetMethodID (class_ref, "getCompULX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompULX_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getCompULY callback.
		/// </summary>
		static Delegate? cb_getCompULY_I;
#pragma warning disable 0169
		static Delegate GetGetCompULY_IHandler ()
		{
			if (cb_getCompULY_I == null)
				cb_getCompULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetCompULY_I);
			return cb_getCompULY_I;
		}

		static int n_GetCompULY_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetCompULY (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getCompULY_I;
		/// <summary>
		/// Calls Java getCompULY with c as the only argument.
		/// </summary>
		public unsafe int GetCompULY (int c)
		{
			if (id_getCompULY_I == IntPtr.Zero)
				id_getCompULY_I = JNIEnv.GetMethodID (class_ref, "getCompULY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getCompULY_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getNomRangeBits callback.
		/// </summary>
		static Delegate? cb_getNomRangeBits_I;
#pragma warning disable 0169
		static Delegate GetGetNomRangeBits_IHandler ()
		{
			if (cb_getNomRangeBits_I == null)
				cb_getNomRangeBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetNomRangeBits_I);
			return cb_getNomRangeBits_I;
		}

		static int n_GetNomRangeBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetNomRangeBits (c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getNomRangeBits_I;
		public unsafe int GetNomRangeBits (int c)
		{
			if (id_getNomRangeBits_I == IntPtr.Zero)
				id_getNomRangeBits_I = JNIEnv.GetMethodID (class_ref, "getNomRangeBits", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getNomRangeBits_I, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getNumTiles callback that takes a Coord.
		/// </summary>
		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Java-to-managed entry for getNumTiles(Coord). co arrives as a handle not owned here and
		/// is resolved with DoNotTransfer; a null Java argument reaches the managed member as null.
		/// </summary>
		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = __this.GetNumTiles (co);
			// The returned Coord goes back to Java as a new local reference.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the Coord overload of getNumTiles, kept apart from id_getNumTiles.
		/// </summary>
		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls Java getNumTiles(Coord), passing co by its JNI handle in the only slot and
		/// wrapping the Coord that Java returns.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			// TransferLocalRef gives the returned local reference to the Coord wrapper, so no
			// separate delete is needed.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getTile callback.
		/// </summary>
		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		/// <summary>
		/// Same path as the getNumTiles(Coord) callback but forwards to GetTile.
		/// </summary>
		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = __this.GetTile (co);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTile, cached per instance.
		/// </summary>
		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls Java getTile with signature taking and returning a Coord; the returned local
		/// reference is taken over by the wrapper.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getTileCompHeight callback.
		/// </summary>
		static Delegate? cb_getTileCompHeight_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIHandler ()
		{
			if (cb_getTileCompHeight_II == null)
				cb_getTileCompHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompHeight_II);
			return cb_getTileCompHeight_II;
		}

		/// <summary>
		/// Forwards t and c in that order to the managed GetTileCompHeight.
		/// </summary>
		static int n_GetTileCompHeight_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetTileCompHeight (t, c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_II;
		/// <summary>
		/// Calls Java getTileCompHeight with signature (II)I, t in the first slot and c in the
		/// second.
		/// </summary>
		public unsafe int GetTileCompHeight (int t, int c)
		{
			if (id_getTileCompHeight_II == IntPtr.Zero)
				id_getTileCompHeight_II = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_II, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the getTileCompWidth callback.
		/// </summary>
		static Delegate? cb_getTileCompWidth_II;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIHandler ()
		{
			if (cb_getTileCompWidth_II == null)
				cb_getTileCompWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetTileCompWidth_II);
			return cb_getTileCompWidth_II;
		}

		static int n_GetTileCompWidth_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.GetTileCompWidth (t, c);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getTileCompWidth_II;
		public unsafe int GetTileCompWidth (int t, int c)
		{
			if (id_getTileCompWidth_II == IntPtr.Zero)
				id_getTileCompWidth_II = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			int __ret = JNIEnv.CallIntMethod (Handle, id_getTileCompWidth_II, __args);
			return __ret;
		}

		/// <summary>
		/// Static delegate cache for the nextTile callback.
		/// </summary>
		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		/// <summary>
		/// Runs the managed NextTile for Java; with a void result there is nothing to send back.
		/// </summary>
		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.NextTile ();
		}
#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// Calls Java nextTile with signature ()V. CallVoidMethod only runs the Java method, so its
		/// effect can be seen only through later reads such as TileIdx.
		/// </summary>
		public unsafe void NextTile ()
		{
			if (id_nextTile == IntPtr.Zero)
				id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
			JNIEnv.CallVoidMethod (Handle, id_nextTile);
		}

		/// <summary>
		/// Static delegate cache for the setTile callback.
		/// </summary>
		static Delegate? cb_setTile_II;
#pragma warning disable 0169
		static Delegate GetSetTile_IIHandler ()
		{
			if (cb_setTile_II == null)
				cb_setTile_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetTile_II);
			return cb_setTile_II;
		}

		/// <summary>
		/// Forwards x and y in that order to the managed SetTile.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Calls Java setTile with signature (II)V. SetTile(1, 0) sends x = 1 in the first slot and
		/// y = 0 in the second; nothing is returned.
		/// </summary>
		public unsafe void SetTile (int x, int y)
		{
			if (id_setTile_II == IntPtr.Zero)
				id_setTile_II = JNIEnv.GetMethodID (class_ref, "setTile", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (x);
			__args [1] = new JValue (y);
			JNIEnv.CallVoidMethod (Handle, id_setTile_II, __args);
		}

		/// <summary>
		/// Peer members keyed by the Java interface name and this invoker type. Static, so all
		/// instances share it; java_class_ref, JniPeerMembers and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CodedCBlkDataSrcEnc", typeof (ICodedCBlkDataSrcEncInvoker));
		/// <summary>
		/// Hands the shared _members to base Java.Lang.Object code; kept out of debugger views and
		/// editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports class_ref to the base class as the Java class of this wrapper; it is IntPtr.Zero
		/// once Dispose has run.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed peer type from _members, paired with ThresholdClass above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
