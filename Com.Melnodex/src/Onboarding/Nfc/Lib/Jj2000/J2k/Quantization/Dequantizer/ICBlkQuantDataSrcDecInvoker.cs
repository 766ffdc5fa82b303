/*
 * Wraps a handle to a Java object of the CBlkQuantDataSrcDec type so managed code can call its
 * methods, and provides static entry points through which Java can call into a managed
 * implementation of the same interface. For calls from managed code, the constructor validates the
 * handle and keeps a global reference to the object's runtime class. Each member then looks up its
 * JNI method ID against that class the first time it is used, caches it, and makes the call with
 * its arguments packed in signature order. For calls from Java, each static n_ method finds the
 * managed object behind the Java receiver, wraps any object arguments, calls the interface member
 * and returns a primitive or a new local reference. The delegate for each entry point is built on
 * first request and then kept in a static field. class_ref must be set before any method ID
 * lookup, and Dispose releases it.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Diagnostics;

using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer {
	// This class can be used to create instances of the interface
	// ICBlkQuantDataSrcDec. This IS NOT a normal binding to an extensible
	// (i.e. non-final class) Java.Lang.Object type with abstract members,
	// as Java supports default implementations of the "abstract" members.
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec", DoNotGenerateAcw=true)]
	internal class ICBlkQuantDataSrcDecInvoker : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec {
		/// <summary>
		/// Global JNI reference to the runtime class of the wrapped Java object, not to the
		/// interface type. Every GetMethodID lookup below resolves against it, so it must stay
		/// valid from the constructor until Dispose deletes it. Each invoker instance owns its own
		/// reference.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the interface type itself, taken from the shared peer-member table.
		/// Validate uses it for the instance-of test, while the instance calls use class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Delegates to the runtime's generic lookup, typed as the interface rather than as this
		/// invoker, so callers never depend on the concrete invoker type.
		/// </summary>
		public static ICBlkQuantDataSrcDec? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument of the base constructor call. A handle whose object is not an
		/// instance of the interface type therefore throws InvalidCastException before the base
		/// constructor sees the handle or its ownership mode. On success the handle is returned
		/// unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// The error message puts the object's actual Java class next to the expected dotted
			// interface name, so a mismatch shows both types at once.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.quantization.dequantizer.CBlkQuantDataSrcDec"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference before base disposal so it is not leaked. Zeroing it
		/// afterwards makes a second Dispose skip the delete instead of deleting an already
		/// released global reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Members must not be called after this point: class_ref is now zero, so any method ID
			// not yet cached could no longer be resolved.
			base.Dispose (disposing);
		}

		/// <summary>
		/// One static peer-member table shared by all instances, keyed by the JNI class path and
		/// this invoker type. It supplies java_class_ref, JniPeerMembers and ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/quantization/dequantizer/CBlkQuantDataSrcDec", typeof (ICBlkQuantDataSrcDecInvoker));

		/// <summary>
		/// Exposes the shared table to the base class. The attributes only hide it from debugger
		/// views and editor completion and change no behaviour.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the per-instance runtime class rather than the interface class. It
		/// reads zero after Dispose.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		/// <summary>
		/// Reports the managed type registered with the member table, which here is this invoker
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Validate runs first, through the base argument. Only after the base has accepted the
		/// handle does the body read Handle to fetch the object's class.
		/// </summary>
		public ICBlkQuantDataSrcDecInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only within the current JNI frame,
			// so it cannot be stored as it is.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoting it to a global reference lets the cached class outlive this call and serve
			// later method lookups, including on other threads.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is not needed once the global one exists. Deleting it keeps
			// local-reference slots from piling up when many invokers are built in one frame.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached marshalling delegate for Java-to-managed calls of getCodeBlock. It is static, so
		/// one delegate serves every instance. The suffix spells the JNI parameter list: three
		/// ints, a SubbandSyn and a DataBlk.
		/// </summary>
		static Delegate? cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request and returns the same one afterwards. The cast to
		/// _JniMarshal_PPIIILL_L fixes the native shape: two pointers, three ints and two object
		/// handles in, one object handle out. No code in this class calls this getter or the n_
		/// method directly, hence the suppressed never-used warning around them.
		/// </summary>
		static Delegate GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler ()
		{
			if (cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ == null)
				cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_L) n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_);
			return cb_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
		}

		/// <summary>
		/// Entry point when Java calls getCodeBlock on an object backed by a managed
		/// implementation. native__this is the Java receiver, native_sb and native_cblk are object
		/// handles, and the three ints pass through unchanged.
		/// </summary>
		static IntPtr n_GetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ (IntPtr jnienv, IntPtr native__this, int c, int m, int n, IntPtr native_sb, IntPtr native_cblk)
		{
			// Looks up the managed object behind the Java receiver with DoNotTransfer, because
			// Java still owns that reference during the call. The trailing ! only silences
			// nullable analysis and performs no runtime check.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (native_sb, JniHandleOwnership.DoNotTransfer)!;
			// Both object arguments are also wrapped with DoNotTransfer, so the managed side never
			// deletes references that Java passed in.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_cblk, JniHandleOwnership.DoNotTransfer)!;
			// Arguments reach the implementation in the order Java sent them: c, m, n, then sb and
			// cblk.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetCodeBlock (c, m, n, sb, cblk);
			// Converts the managed result to a fresh local reference, which Java receives as the
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the JNI method ID, where zero means not yet looked up. It is per
		/// instance because it is resolved against this instance's class_ref.
		/// </summary>
		IntPtr id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
		/// <summary>
		/// Calls getCodeBlock on the wrapped Java object: look up the method ID once, pack the five
		/// arguments, make the call and wrap the returned reference.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk)
		{
			// The descriptor must match the Java method exactly: three ints (III), then a
			// SubbandSyn and a DataBlk, returning a DataBlk. With a mismatched descriptor the
			// lookup fails rather than binding a different method.
			if (id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ == IntPtr.Zero)
				id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNIEnv.GetMethodID (class_ref, "getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;");
			// Five JValue slots on the stack, filled in descriptor order. The block lives only
			// until this method returns, and the JNI call below finishes before then.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (c);
			__args [1] = new JValue (m);
			__args [2] = new JValue (n);
			// sb and cblk go into the two object slots after the three int slots, matching the
			// descriptor's order.
			__args [3] = new JValue (sb);
			__args [4] = new JValue (cblk);
			// CallObjectMethod yields a new local reference. TransferLocalRef hands that reference
			// to the returned wrapper, which then takes over its release.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (JNIEnv.CallObjectMethod  (Handle, id_getCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// getInternCodeBlock uses the same machinery as getCodeBlock and has an identical JNI
		/// signature. Only the Java method name differs, so it needs its own delegate and method ID
		/// caches.
		/// </summary>
		static Delegate? cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
#pragma warning disable 0169
		static Delegate GetGetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler ()
		{
			if (cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ == null)
				cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIILL_L) n_GetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_);
			return cb_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
		}

		/// <summary>
		/// Mirrors n_GetCodeBlock step for step but forwards to GetInternCodeBlock, with the same
		/// ownership modes for the receiver and both object arguments.
		/// </summary>
		static IntPtr n_GetInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ (IntPtr jnienv, IntPtr native__this, int c, int m, int n, IntPtr native_sb, IntPtr native_cblk)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (native_sb, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_cblk, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk __ret = __this.GetInternCodeBlock (c, m, n, sb, cblk);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID cache. The descriptor string matches getCodeBlock's, but JNI method IDs are
		/// resolved by name and descriptor together, so the two cannot share one.
		/// </summary>
		IntPtr id_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? GetInternCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk? cblk)
		{
			// The lookup name here is getInternCodeBlock. The descriptor is copied from the
			// getCodeBlock lookup and must stay identical to the Java declaration.
			if (id_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ == IntPtr.Zero)
				id_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNIEnv.GetMethodID (class_ref, "getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;");
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (c);
			__args [1] = new JValue (m);
			__args [2] = new JValue (n);
			__args [3] = new JValue (sb);
			__args [4] = new JValue (cblk);
			// Same ownership handoff as GetCodeBlock: the returned wrapper takes the local
			// reference produced by the call.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (JNIEnv.CallObjectMethod  (Handle, id_getInternCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for getCbULX. _JniMarshal_PP_I marks a call that takes only the JNIEnv
		/// and receiver pointers and returns an int.
		/// </summary>
		static Delegate? cb_getCbULX;
#pragma warning disable 0169
		static Delegate GetGetCbULXHandler ()
		{
			if (cb_getCbULX == null)
				cb_getCbULX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULX);
			return cb_getCbULX;
		}

		static int n_GetCbULX (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver is fetched as the interface type but stored as IInvWTData. That
			// assignment compiles only because the interface inherits IInvWTData, which exposes
			// CbULX.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int result goes back to Java as a primitive, so no reference conversion is
			// needed, unlike in the object-returning entry points.
			return __this.CbULX;
		}
#pragma warning restore 0169

		IntPtr id_getCbULX;
		public unsafe int CbULX {
			get {
				if (id_getCbULX == IntPtr.Zero)
					id_getCbULX = JNIEnv.GetMethodID (class_ref, "getCbULX", "()I");
				// A zero-argument call needs no argument array. CallIntMethod returns the Java int
				// directly.
				return JNIEnv.CallIntMethod (Handle, id_getCbULX);
			}
		}

		/// <summary>
		/// Same plumbing as CbULX, but for getCbULY. Only the Java method name and the cache fields
		/// differ.
		/// </summary>
		static Delegate? cb_getCbULY;
#pragma warning disable 0169
		static Delegate GetGetCbULYHandler ()
		{
			if (cb_getCbULY == null)
				cb_getCbULY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCbULY);
			return cb_getCbULY;
		}

		static int n_GetCbULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CbULY;
		}
#pragma warning restore 0169

		IntPtr id_getCbULY;
		public unsafe int CbULY {
			get {
				if (id_getCbULY == IntPtr.Zero)
					id_getCbULY = JNIEnv.GetMethodID (class_ref, "getCbULY", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getCbULY);
			}
		}

		/// <summary>
		/// getSynSubbandTree takes two ints and returns an object, matching the _JniMarshal_PPII_L
		/// shape used below.
		/// </summary>
		static Delegate? cb_getSynSubbandTree_II;
#pragma warning disable 0169
		static Delegate GetGetSynSubbandTree_IIHandler ()
		{
			if (cb_getSynSubbandTree_II == null)
				cb_getSynSubbandTree_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_GetSynSubbandTree_II);
			return cb_getSynSubbandTree_II;
		}

		static IntPtr n_GetSynSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			// Like the CbULX and CbULY entry points, this one views the receiver as IInvWTData,
			// the inherited interface that exposes GetSynSubbandTree.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IInvWTData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn __ret = __this.GetSynSubbandTree (t, c);
			// The managed SubbandSyn becomes a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getSynSubbandTree_II;
		/// <summary>
		/// Fetches the SubbandSyn for the given t and c from the wrapped object. The result wrapper
		/// owns the returned local reference.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? GetSynSubbandTree (int t, int c)
		{
			// The descriptor has two ints in, in the order t then c, and one SubbandSyn out.
			if (id_getSynSubbandTree_II == IntPtr.Zero)
				id_getSynSubbandTree_II = JNIEnv.GetMethodID (class_ref, "getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (JNIEnv.CallObjectMethod  (Handle, id_getSynSubbandTree_II, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The entry points from here on belong to IMultiResImgData, another inherited interface.
		/// Each one follows the same pattern: cache the delegate, resolve the receiver, forward the
		/// call.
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
			// The receiver is typed as IMultiResImgData, which exposes NomTileHeight. The implicit
			// conversion from the interface type relies on that inheritance.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NomTileHeight;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileHeight;
		/// <summary>
		/// Calls getNomTileHeight on every access. Only the method ID is cached, so each read
		/// crosses into Java.
		/// </summary>
		public unsafe int NomTileHeight {
			get {
				if (id_getNomTileHeight == IntPtr.Zero)
					id_getNomTileHeight = JNIEnv.GetMethodID (class_ref, "getNomTileHeight", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNomTileHeight);
			}
		}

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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NomTileWidth;
		}
#pragma warning restore 0169

		IntPtr id_getNomTileWidth;
		/// <summary>
		/// Same pattern as NomTileHeight but calls getNomTileWidth. The two properties keep
		/// separate ID fields.
		/// </summary>
		public unsafe int NomTileWidth {
			get {
				if (id_getNomTileWidth == IntPtr.Zero)
					id_getNomTileWidth = JNIEnv.GetMethodID (class_ref, "getNomTileWidth", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNomTileWidth);
			}
		}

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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumComps;
		}
#pragma warning restore 0169

		IntPtr id_getNumComps;
		/// <summary>
		/// Returns getNumComps from the Java object, fetched again on each read.
		/// </summary>
		public unsafe int NumComps {
			get {
				if (id_getNumComps == IntPtr.Zero)
					id_getNumComps = JNIEnv.GetMethodID (class_ref, "getNumComps", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNumComps);
			}
		}

		/// <summary>
		/// Entry-point plumbing for the no-argument getNumTiles. The overload that takes a Coord is
		/// bound separately further down.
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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumTiles;
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles;
		/// <summary>
		/// Maps to getNumTiles with descriptor ()I. The Java type also has getNumTiles taking a
		/// Coord, bound below as the method GetNumTiles with its own ID field, because one method
		/// ID cannot cover both descriptors.
		/// </summary>
		public unsafe int NumTiles {
			get {
				if (id_getNumTiles == IntPtr.Zero)
					id_getNumTiles = JNIEnv.GetMethodID (class_ref, "getNumTiles", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getNumTiles);
			}
		}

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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TileIdx;
		}
#pragma warning restore 0169

		IntPtr id_getTileIdx;
		/// <summary>
		/// The value comes from getTileIdx on every read, so it is whatever the Java object reports
		/// at that moment.
		/// </summary>
		public unsafe int TileIdx {
			get {
				if (id_getTileIdx == IntPtr.Zero)
					id_getTileIdx = JNIEnv.GetMethodID (class_ref, "getTileIdx", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTileIdx);
			}
		}

		/// <summary>
		/// getTilePartULX and getTilePartULY below are bound identically, each with its own
		/// delegate and method ID cache.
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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULX;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULX;
		public unsafe int TilePartULX {
			get {
				if (id_getTilePartULX == IntPtr.Zero)
					id_getTilePartULX = JNIEnv.GetMethodID (class_ref, "getTilePartULX", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTilePartULX);
			}
		}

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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TilePartULY;
		}
#pragma warning restore 0169

		IntPtr id_getTilePartULY;
		public unsafe int TilePartULY {
			get {
				if (id_getTilePartULY == IntPtr.Zero)
					id_getTilePartULY = JNIEnv.GetMethodID (class_ref, "getTilePartULY", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getTilePartULY);
			}
		}

		/// <summary>
		/// Delegate for the two-int-in, int-out shape _JniMarshal_PPII_I, the same shape as the
		/// other two-int getters below.
		/// </summary>
		static Delegate? cb_getCompImgHeight_II;
#pragma warning disable 0169
		static Delegate GetGetCompImgHeight_IIHandler ()
		{
			if (cb_getCompImgHeight_II == null)
				cb_getCompImgHeight_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCompImgHeight_II);
			return cb_getCompImgHeight_II;
		}

		/// <summary>
		/// The parameters here are named n and rl, while the width counterpart uses c and rl.
		/// Either way the values pass straight through by position.
		/// </summary>
		static int n_GetCompImgHeight_II (IntPtr jnienv, IntPtr native__this, int n, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgHeight (n, rl);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgHeight_II;
		public unsafe int GetCompImgHeight (int n, int rl)
		{
			if (id_getCompImgHeight_II == IntPtr.Zero)
				id_getCompImgHeight_II = JNIEnv.GetMethodID (class_ref, "getCompImgHeight", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (n);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getCompImgHeight_II, __args);
		}

		static Delegate? cb_getCompImgWidth_II;
#pragma warning disable 0169
		static Delegate GetGetCompImgWidth_IIHandler ()
		{
			if (cb_getCompImgWidth_II == null)
				cb_getCompImgWidth_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetCompImgWidth_II);
			return cb_getCompImgWidth_II;
		}

		static int n_GetCompImgWidth_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompImgWidth (c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getCompImgWidth_II;
		/// <summary>
		/// Same as GetCompImgHeight but calls getCompImgWidth, with c in slot 0 and rl in slot 1.
		/// </summary>
		public unsafe int GetCompImgWidth (int c, int rl)
		{
			if (id_getCompImgWidth_II == IntPtr.Zero)
				id_getCompImgWidth_II = JNIEnv.GetMethodID (class_ref, "getCompImgWidth", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getCompImgWidth_II, __args);
		}

		/// <summary>
		/// The single-int shape _JniMarshal_PPI_I takes one int argument and returns an int.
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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsX (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsX_I;
		/// <summary>
		/// Calls getCompSubsX with one int. A one-element JValue array is still needed, because the
		/// argument-taking CallIntMethod overload reads its arguments from a pointer.
		/// </summary>
		public unsafe int GetCompSubsX (int c)
		{
			if (id_getCompSubsX_I == IntPtr.Zero)
				id_getCompSubsX_I = JNIEnv.GetMethodID (class_ref, "getCompSubsX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompSubsX_I, __args);
		}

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
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCompSubsY (c);
		}
#pragma warning restore 0169

		IntPtr id_getCompSubsY_I;
		/// <summary>
		/// The Y counterpart of GetCompSubsX, with its own cached ID.
		/// </summary>
		public unsafe int GetCompSubsY (int c)
		{
			if (id_getCompSubsY_I == IntPtr.Zero)
				id_getCompSubsY_I = JNIEnv.GetMethodID (class_ref, "getCompSubsY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (c);
			return JNIEnv.CallIntMethod (Handle, id_getCompSubsY_I, __args);
		}

		static Delegate? cb_getImgHeight_I;
#pragma warning disable 0169
		static Delegate GetGetImgHeight_IHandler ()
		{
			if (cb_getImgHeight_I == null)
				cb_getImgHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgHeight_I);
			return cb_getImgHeight_I;
		}

		static int n_GetImgHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgHeight (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgHeight_I;
		/// <summary>
		/// Passes only rl, with descriptor (I)I, and returns the int from getImgHeight.
		/// </summary>
		public unsafe int GetImgHeight (int rl)
		{
			if (id_getImgHeight_I == IntPtr.Zero)
				id_getImgHeight_I = JNIEnv.GetMethodID (class_ref, "getImgHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getImgHeight_I, __args);
		}

		/// <summary>
		/// GetImgULX, GetImgULY and GetImgWidth below each take one int and return an int. They
		/// differ only in the Java method name and the cache fields.
		/// </summary>
		static Delegate? cb_getImgULX_I;
#pragma warning disable 0169
		static Delegate GetGetImgULX_IHandler ()
		{
			if (cb_getImgULX_I == null)
				cb_getImgULX_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgULX_I);
			return cb_getImgULX_I;
		}

		static int n_GetImgULX_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgULX (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgULX_I;
		public unsafe int GetImgULX (int rl)
		{
			if (id_getImgULX_I == IntPtr.Zero)
				id_getImgULX_I = JNIEnv.GetMethodID (class_ref, "getImgULX", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getImgULX_I, __args);
		}

		static Delegate? cb_getImgULY_I;
#pragma warning disable 0169
		static Delegate GetGetImgULY_IHandler ()
		{
			if (cb_getImgULY_I == null)
				cb_getImgULY_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgULY_I);
			return cb_getImgULY_I;
		}

		static int n_GetImgULY_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgULY (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgULY_I;
		public unsafe int GetImgULY (int rl)
		{
			if (id_getImgULY_I == IntPtr.Zero)
				id_getImgULY_I = JNIEnv.GetMethodID (class_ref, "getImgULY", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getImgULY_I, __args);
		}

		static Delegate? cb_getImgWidth_I;
#pragma warning disable 0169
		static Delegate GetGetImgWidth_IHandler ()
		{
			if (cb_getImgWidth_I == null)
				cb_getImgWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetImgWidth_I);
			return cb_getImgWidth_I;
		}

		static int n_GetImgWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetImgWidth (rl);
		}
#pragma warning restore 0169

		IntPtr id_getImgWidth_I;
		public unsafe int GetImgWidth (int rl)
		{
			if (id_getImgWidth_I == IntPtr.Zero)
				id_getImgWidth_I = JNIEnv.GetMethodID (class_ref, "getImgWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getImgWidth_I, __args);
		}

		/// <summary>
		/// Delegate for the getNumTiles overload that takes a Coord. _JniMarshal_PPL_L means one
		/// object handle in and one out.
		/// </summary>
		static Delegate? cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		static IntPtr n_GetNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming Coord handle is wrapped without taking ownership, as with every object
			// argument in these entry points.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer)!;
			// This call resolves to the Coord overload by argument type, not to the NumTiles
			// property.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = __this.GetNumTiles (co);
			// The returned Coord goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Passes co as the single object slot and wraps the Coord that Java returns, taking over
		/// its local reference. The return type is declared nullable.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetNumTiles (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getNumTiles", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod  (Handle, id_getNumTiles_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// GetResULX and GetResULY below take c and rl and return ints, bound like the other
		/// two-int getters.
		/// </summary>
		static Delegate? cb_getResULX_II;
#pragma warning disable 0169
		static Delegate GetGetResULX_IIHandler ()
		{
			if (cb_getResULX_II == null)
				cb_getResULX_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetResULX_II);
			return cb_getResULX_II;
		}

		static int n_GetResULX_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetResULX (c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getResULX_II;
		public unsafe int GetResULX (int c, int rl)
		{
			if (id_getResULX_II == IntPtr.Zero)
				id_getResULX_II = JNIEnv.GetMethodID (class_ref, "getResULX", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getResULX_II, __args);
		}

		static Delegate? cb_getResULY_II;
#pragma warning disable 0169
		static Delegate GetGetResULY_IIHandler ()
		{
			if (cb_getResULY_II == null)
				cb_getResULY_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetResULY_II);
			return cb_getResULY_II;
		}

		static int n_GetResULY_II (IntPtr jnienv, IntPtr native__this, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetResULY (c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getResULY_II;
		public unsafe int GetResULY (int c, int rl)
		{
			if (id_getResULY_II == IntPtr.Zero)
				id_getResULY_II = JNIEnv.GetMethodID (class_ref, "getResULY", "(II)I");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (c);
			__args [1] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getResULY_II, __args);
		}

		/// <summary>
		/// getTile has the same Coord-in, Coord-out shape as the getNumTiles overload that takes a
		/// Coord, so it uses the same marshal delegate type.
		/// </summary>
		static Delegate? cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
#pragma warning disable 0169
		static Delegate GetGetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_Handler ()
		{
			if (cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == null)
				cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_);
			return cb_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		}

		static IntPtr n_GetTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_co)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord co = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (native_co, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord __ret = __this.GetTile (co);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		IntPtr id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_;
		/// <summary>
		/// Calls getTile with co and wraps the returned Coord with TransferLocalRef.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? GetTile (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord? co)
		{
			if (id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ == IntPtr.Zero)
				id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_ = JNIEnv.GetMethodID (class_ref, "getTile", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/Coord;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (co);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.Coord> (JNIEnv.CallObjectMethod  (Handle, id_getTile_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_Coord_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The three-int shape _JniMarshal_PPIII_I is used for both getTileCompHeight and
		/// getTileCompWidth.
		/// </summary>
		static Delegate? cb_getTileCompHeight_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompHeight_IIIHandler ()
		{
			if (cb_getTileCompHeight_III == null)
				cb_getTileCompHeight_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetTileCompHeight_III);
			return cb_getTileCompHeight_III;
		}

		static int n_GetTileCompHeight_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompHeight (t, c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompHeight_III;
		public unsafe int GetTileCompHeight (int t, int c, int rl)
		{
			if (id_getTileCompHeight_III == IntPtr.Zero)
				id_getTileCompHeight_III = JNIEnv.GetMethodID (class_ref, "getTileCompHeight", "(III)I");
			// Three slots in the order t, c, rl, matching (III)I. Swapping any two would pass the
			// wrong values with no JNI error, because all three are ints.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getTileCompHeight_III, __args);
		}

		static Delegate? cb_getTileCompWidth_III;
#pragma warning disable 0169
		static Delegate GetGetTileCompWidth_IIIHandler ()
		{
			if (cb_getTileCompWidth_III == null)
				cb_getTileCompWidth_III = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIII_I) n_GetTileCompWidth_III);
			return cb_getTileCompWidth_III;
		}

		static int n_GetTileCompWidth_III (IntPtr jnienv, IntPtr native__this, int t, int c, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileCompWidth (t, c, rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileCompWidth_III;
		/// <summary>
		/// Same as GetTileCompHeight, with the same slot order, but calls getTileCompWidth.
		/// </summary>
		public unsafe int GetTileCompWidth (int t, int c, int rl)
		{
			if (id_getTileCompWidth_III == IntPtr.Zero)
				id_getTileCompWidth_III = JNIEnv.GetMethodID (class_ref, "getTileCompWidth", "(III)I");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (t);
			__args [1] = new JValue (c);
			__args [2] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getTileCompWidth_III, __args);
		}

		/// <summary>
		/// getTileHeight and getTileWidth below each take a single int and return an int.
		/// </summary>
		static Delegate? cb_getTileHeight_I;
#pragma warning disable 0169
		static Delegate GetGetTileHeight_IHandler ()
		{
			if (cb_getTileHeight_I == null)
				cb_getTileHeight_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetTileHeight_I);
			return cb_getTileHeight_I;
		}

		static int n_GetTileHeight_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileHeight (rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileHeight_I;
		public unsafe int GetTileHeight (int rl)
		{
			if (id_getTileHeight_I == IntPtr.Zero)
				id_getTileHeight_I = JNIEnv.GetMethodID (class_ref, "getTileHeight", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getTileHeight_I, __args);
		}

		static Delegate? cb_getTileWidth_I;
#pragma warning disable 0169
		static Delegate GetGetTileWidth_IHandler ()
		{
			if (cb_getTileWidth_I == null)
				cb_getTileWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetTileWidth_I);
			return cb_getTileWidth_I;
		}

		static int n_GetTileWidth_I (IntPtr jnienv, IntPtr native__this, int rl)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetTileWidth (rl);
		}
#pragma warning restore 0169

		IntPtr id_getTileWidth_I;
		public unsafe int GetTileWidth (int rl)
		{
			if (id_getTileWidth_I == IntPtr.Zero)
				id_getTileWidth_I = JNIEnv.GetMethodID (class_ref, "getTileWidth", "(I)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (rl);
			return JNIEnv.CallIntMethod (Handle, id_getTileWidth_I, __args);
		}

		/// <summary>
		/// nextTile returns nothing, hence the _JniMarshal_PP_V shape: JNIEnv and receiver in, void
		/// out.
		/// </summary>
		static Delegate? cb_nextTile;
#pragma warning disable 0169
		static Delegate GetNextTileHandler ()
		{
			if (cb_nextTile == null)
				cb_nextTile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_NextTile);
			return cb_nextTile;
		}

		static void n_NextTile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards Java's nextTile to the managed implementation. There is no return value to
			// convert.
			__this.NextTile ();
		}
#pragma warning restore 0169

		IntPtr id_nextTile;
		/// <summary>
		/// Calls nextTile on the wrapped object through CallVoidMethod with no arguments. The
		/// descriptor ()V means it takes and returns nothing.
		/// </summary>
		public unsafe void NextTile ()
		{
			if (id_nextTile == IntPtr.Zero)
				id_nextTile = JNIEnv.GetMethodID (class_ref, "nextTile", "()V");
			JNIEnv.CallVoidMethod (Handle, id_nextTile);
		}

		/// <summary>
		/// setTile takes two ints and returns void, matching the _JniMarshal_PPII_V shape.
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
		/// x and y arrive as Java ints and are forwarded unchanged.
		/// </summary>
		static void n_SetTile_II (IntPtr jnienv, IntPtr native__this, int x, int y)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.IMultiResImgData __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTile (x, y);
		}
#pragma warning restore 0169

		IntPtr id_setTile_II;
		/// <summary>
		/// Calls setTile on the Java object. x must go in slot 0 and y in slot 1 to match (II)V.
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

	}
}
