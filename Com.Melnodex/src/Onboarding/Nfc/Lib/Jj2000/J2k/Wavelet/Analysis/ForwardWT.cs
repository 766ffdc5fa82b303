/*
 * Abstract managed binding for a Java forward wavelet transform that acts as an image-data adapter
 * and an IForwWT source of transformed code blocks. Calls go in two directions. CreateInstance and
 * GetParameterInfo call Java static methods. The abstract members are implemented by managed
 * subclasses and reached from Java through the static n_ callbacks. Each callback's delegate is
 * built lazily by the Get...Handler method that the member's Register attribute names. Each
 * callback looks up the managed peer for the Java `this` without taking ownership of it, calls the
 * abstract member, and turns the result into a JNI value. Object references and arrays come back
 * as new local references.
 */
using System;

using Android.Runtime;
using Java.Interop;

using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	[Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwardWT", DoNotGenerateAcw=true)]
	public abstract class ForwardWT : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.IForwWT {
		/// <summary>
		/// Shared JNI lookup table for this Java class; it caches the class handle and method IDs
		/// used by every call below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwardWT", typeof (ForwardWT));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; used when the runtime surfaces a Java-created ForwardWT.
		/// </summary>
		protected ForwardWT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// This method is called by the constructor of this class*and* derived classes in .NET to construct the
		// thing on the Java side.
		[global::Android.Runtime.Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", "")]
		protected unsafe ForwardWT (IImgData? src)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java peer already exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The image source must be a Java.Lang.Object subclass, or the cast throws
				// InvalidCastException; null goes to Java as a JNI null.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/ImgData;)V", this, __args);
			} finally {
				// Keeps src alive until the Java constructor has read its handle.
				global::System.GC.KeepAlive (src);
			}
		}

		/// <summary>
		/// Mirrors a Java compile-time constant; as a C# const its value is copied into callers
		/// when they compile, so a change needs those callers rebuilt.
		/// </summary>
		[Register ("OPT_PREFIX")]
		public const char OptPrefix = 'W';

		/// <summary>
		/// Java constant mirrored as a C# const, with the same rebuild rule as OptPrefix.
		/// </summary>
		[Register ("WT_DECOMP_DYADIC")]
		public const int WtDecompDyadic = 0;

		/// <summary>
		/// Delegate cache for the getDataType callback; it stays null until Java first binds the
		/// method.
		/// </summary>
		static Delegate cb_getDataType_II;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in GetDataType's Register attribute;
		/// JNINativeWrapper.CreateDelegate wraps the callback so managed exceptions are handled at
		/// the JNI boundary.
		/// </summary>
		static Delegate GetGetDataType_IIHandler ()
		{
			if (cb_getDataType_II == null)
				cb_getDataType_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetDataType_II);
			return cb_getDataType_II;
		}

		/// <summary>
		/// Entry point Java uses for getDataType(t, c); both ints pass straight through to the
		/// managed override.
		/// </summary>
		static int n_GetDataType_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			// DoNotTransfer: the Java `this` reference is borrowed, so the wrapper lookup must not
			// free it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDataType (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getFixedPoint callback, built on first use.
		/// </summary>
		static Delegate cb_getFixedPoint_I;
#pragma warning disable 0169
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// Java calls this for getFixedPoint(c); the component index passes through and the int
		/// result returns unchanged.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getNextCodeBlock callback.
		/// </summary>
		static Delegate cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
#pragma warning disable 0169
		static Delegate GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler ()
		{
			if (cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == null)
				cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_);
			return cb_getNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
		}

		/// <summary>
		/// Java calls this for getNextCodeBlock(c, cblk); cblk is an existing block object the
		/// implementation may reuse, and the returned block goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ (IntPtr jnienv, IntPtr native__this, int c, IntPtr native_cblk)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming block reference is borrowed from the Java caller, so it is wrapped
			// without taking ownership.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData p1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData> (native_cblk, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData __ret = __this.GetNextCodeBlock (c, p1);
			// ToLocalJniHandle hands Java a fresh local reference, which Java then owns; a null
			// result becomes a JNI null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getNextInternCodeBlock callback.
		/// </summary>
		static Delegate cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
#pragma warning disable 0169
		static Delegate GetGetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler ()
		{
			if (cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ == null)
				cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr>) n_GetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_);
			return cb_getNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_;
		}

		/// <summary>
		/// Same marshalling as the getNextCodeBlock callback, but dispatches to
		/// GetNextInternCodeBlock.
		/// </summary>
		static IntPtr n_GetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_ (IntPtr jnienv, IntPtr native__this, int c, IntPtr native_cblk)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData p1 = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData> (native_cblk, JniHandleOwnership.DoNotTransfer);
			// The abstract signature marks this result as non-nullable, unlike GetNextCodeBlock;
			// that is only an annotation and nothing here checks it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData __ret = __this.GetNextInternCodeBlock (c, p1);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getAnSubbandTree callback.
		/// </summary>
		static Delegate cb_getAnSubbandTree_II;
#pragma warning disable 0169
		static Delegate GetGetAnSubbandTree_IIHandler ()
		{
			if (cb_getAnSubbandTree_II == null)
				cb_getAnSubbandTree_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetAnSubbandTree_II);
			return cb_getAnSubbandTree_II;
		}

		/// <summary>
		/// Java calls this for getAnSubbandTree(t, c); the returned SubbandAn root goes back as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetAnSubbandTree_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAnSubbandTree (t, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only abstract property; Java reaches it as getCbULX through the connector below.
		/// </summary>
		public abstract int CbULX {
			[Register ("getCbULX", "()I", "GetGetCbULXHandler")] get;
		}
		/// <summary>
		/// Delegate cache for the getCbULX callback.
		/// </summary>
		static Delegate cb_getCbULX;
#pragma warning disable 0169
		static Delegate GetGetCbULXHandler ()
		{
			if (cb_getCbULX == null)
				cb_getCbULX = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCbULX);
			return cb_getCbULX;
		}

		/// <summary>
		/// Java calls this for getCbULX(); it returns the managed property's value.
		/// </summary>
		static int n_GetCbULX (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CbULX;
		}
#pragma warning restore 0169

		/// <summary>
		/// Counterpart of CbULX for the other axis, exposed to Java as getCbULY.
		/// </summary>
		public abstract int CbULY {
			[Register ("getCbULY", "()I", "GetGetCbULYHandler")] get;
		}
		static Delegate cb_getCbULY;
#pragma warning disable 0169
		static Delegate GetGetCbULYHandler ()
		{
			if (cb_getCbULY == null)
				cb_getCbULY = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetCbULY);
			return cb_getCbULY;
		}

		/// <summary>
		/// Java calls this for getCbULY(); it returns the managed property's value.
		/// </summary>
		static int n_GetCbULY (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CbULY;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getDecomp callback.
		/// </summary>
		static Delegate cb_getDecomp_II;
#pragma warning disable 0169
		static Delegate GetGetDecomp_IIHandler ()
		{
			if (cb_getDecomp_II == null)
				cb_getDecomp_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetDecomp_II);
			return cb_getDecomp_II;
		}

		/// <summary>
		/// Java calls this for getDecomp(t, c); the int result returns unchanged.
		/// </summary>
		static int n_GetDecomp_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDecomp (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getDecompLevels callback.
		/// </summary>
		static Delegate cb_getDecompLevels_II;
#pragma warning disable 0169
		static Delegate GetGetDecompLevels_IIHandler ()
		{
			if (cb_getDecompLevels_II == null)
				cb_getDecompLevels_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int>) n_GetDecompLevels_II);
			return cb_getDecompLevels_II;
		}

		/// <summary>
		/// Java calls this for getDecompLevels(t, c); the int result returns unchanged.
		/// </summary>
		static int n_GetDecompLevels_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDecompLevels (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getHorAnWaveletFilters callback.
		/// </summary>
		static Delegate cb_getHorAnWaveletFilters_II;
#pragma warning disable 0169
		static Delegate GetGetHorAnWaveletFilters_IIHandler ()
		{
			if (cb_getHorAnWaveletFilters_II == null)
				cb_getHorAnWaveletFilters_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetHorAnWaveletFilters_II);
			return cb_getHorAnWaveletFilters_II;
		}

		/// <summary>
		/// Java calls this for getHorAnWaveletFilters(t, c), which returns an AnWTFilter array.
		/// </summary>
		static IntPtr n_GetHorAnWaveletFilters_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter[] __ret = __this.GetHorAnWaveletFilters (t, c);
			// NewArray builds a new Java array holding the filters' Java peers; Java gets that new
			// array, not the managed one.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getVertAnWaveletFilters callback.
		/// </summary>
		static Delegate cb_getVertAnWaveletFilters_II;
#pragma warning disable 0169
		static Delegate GetGetVertAnWaveletFilters_IIHandler ()
		{
			if (cb_getVertAnWaveletFilters_II == null)
				cb_getVertAnWaveletFilters_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr>) n_GetVertAnWaveletFilters_II);
			return cb_getVertAnWaveletFilters_II;
		}

		/// <summary>
		/// Java calls this for getVertAnWaveletFilters(t, c).
		/// </summary>
		static IntPtr n_GetVertAnWaveletFilters_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter[] __ret = __this.GetVertAnWaveletFilters (t, c);
			// Builds a new Java array holding the filters' Java peers, as in the horizontal case.
			return JNIEnv.NewArray (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getImplementationType callback.
		/// </summary>
		static Delegate cb_getImplementationType_I;
#pragma warning disable 0169
		static Delegate GetGetImplementationType_IHandler ()
		{
			if (cb_getImplementationType_I == null)
				cb_getImplementationType_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetImplementationType_I);
			return cb_getImplementationType_I;
		}

		/// <summary>
		/// Java calls this for getImplementationType(c); the int it returns is compared against
		/// InterfaceConsts values.
		/// </summary>
		static int n_GetImplementationType_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetImplementationType (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the isReversible callback.
		/// </summary>
		static Delegate cb_isReversible_II;
#pragma warning disable 0169
		static Delegate GetIsReversible_IIHandler ()
		{
			if (cb_isReversible_II == null)
				cb_isReversible_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_IsReversible_II);
			return cb_isReversible_II;
		}

		/// <summary>
		/// Java calls this for isReversible(t, c); the managed bool converts to a JNI boolean on
		/// return.
		/// </summary>
		static bool n_IsReversible_II (IntPtr jnienv, IntPtr native__this, int t, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsReversible (t, c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Constants from the Java IForwWT interface; a C# interface could not hold them, so they
		/// are mirrored here as consts.
		/// </summary>
		public static class InterfaceConsts {

			[Register ("WT_IMPL_FULL")]
			public const int WtImplFull = 2;

			[Register ("WT_IMPL_LINE")]
			public const int WtImplLine = 0;
		}

		/// <summary>
		/// Abstract members carry a connector name in their Register attribute, so Java calls on a
		/// managed subclass are sent to these overrides.
		/// </summary>
		[Register ("getDataType", "(II)I", "GetGetDataType_IIHandler")]
		public abstract int GetDataType (int t, int c);

		[Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public abstract int GetFixedPoint (int c);

		/// <summary>
		/// cblk may be null; the result is annotated as nullable.
		/// </summary>
		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;", "GetGetNextCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData? GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData? cblk);

		/// <summary>
		/// Same parameters as GetNextCodeBlock, but the return is declared non-nullable.
		/// </summary>
		[Register ("getNextInternCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/CBlkWTData;", "GetGetNextInternCodeBlock_ILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_analysis_CBlkWTData_Handler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData GetNextInternCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.CBlkWTData? cblk);

		[Register ("getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;", "GetGetAnSubbandTree_IIHandler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree (int t, int c);

		[Register ("getDecomp", "(II)I", "GetGetDecomp_IIHandler")]
		public abstract int GetDecomp (int t, int c);

		[Register ("getDecompLevels", "(II)I", "GetGetDecompLevels_IIHandler")]
		public abstract int GetDecompLevels (int t, int c);

		[Register ("getHorAnWaveletFilters", "(II)[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;", "GetGetHorAnWaveletFilters_IIHandler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter[] GetHorAnWaveletFilters (int t, int c);

		[Register ("getVertAnWaveletFilters", "(II)[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter;", "GetGetVertAnWaveletFilters_IIHandler")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter[] GetVertAnWaveletFilters (int t, int c);

		[Register ("getImplementationType", "(I)I", "GetGetImplementationType_IHandler")]
		public abstract int GetImplementationType (int c);

		[Register ("isReversible", "(II)Z", "GetIsReversible_IIHandler")]
		public abstract bool IsReversible (int t, int c);

		/// <summary>
		/// Static factory that runs entirely in Java; it is given the block image source, the
		/// parameter list and the encoder specs, and returns the Java-chosen ForwardWT wrapped for
		/// managed use.
		/// </summary>
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwardWT;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Encoder.EncoderSpecs? encSpec)
		{
			const string __id = "createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/encoder/EncoderSpecs;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/ForwardWT;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument must be a Java.Lang.Object subclass for the cast to work; each
				// null becomes a JNI null, even for src, whose type is not marked nullable.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				__args [2] = new JniArgumentValue ((encSpec == null) ? IntPtr.Zero : ((global::Java.Lang.Object) encSpec).Handle);
				// The result comes back as a local reference that GetObject adopts and frees,
				// giving a managed wrapper, or null when Java returns null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.ForwardWT> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps all three arguments reachable until the static call has finished with
				// their handles.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (pl);
				global::System.GC.KeepAlive (encSpec);
			}
		}

		/// <summary>
		/// Static Java call returning a two-dimensional String table.
		/// </summary>
		[Register ("getParameterInfo", "()[[Ljava/lang/String;", "")]
		public static unsafe string[][] GetParameterInfo ()
		{
			const string __id = "getParameterInfo.()[[Ljava/lang/String;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Converts the Java String[][] into a managed string[][], one string[] per row, and
			// releases the local reference.
			return (string[][]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string []));
		}
	}
}
